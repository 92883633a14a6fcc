/*
 * Drives one melee fighter in an arena. It picks a random target among the player and eleven other
 * fighters, chases that target with a NavMeshAgent, and strikes at a fixed interval while the
 * target's collider is inside its trigger. Start draws the first target, sets base stats and finds
 * the shared world, stats and player scripts by tag. It caches each other fighter's script only
 * when the player script's matching Enable flag is set, then scales its stats to the player level.
 * Each Update mirrors the state flags into the Animator, pays out rewards and destroys the object
 * at zero health, redraws a lost target, and runs the chase-or-attack step. RandomTarget always
 * sets _target and _collider as a pair, so the trigger callbacks react only to the current
 * target's collider.
 */
using UnityEngine;
using UnityEngine.AI;

public class AI_Enemy_Fat_Hight_Brown : MonoBehaviour
{
    #region SERIALIZE FIELD TARGETS
    /// <summary>
    /// Each target Transform pairs with the Collider of the same name below. RandomTarget assigns
    /// them together, and Atack identifies the victim by comparing _target against these fields.
    /// </summary>
    [SerializeField] private Transform _targetPlayer;
    [SerializeField] private Transform _targetEnemySlimHightPurple;
    [SerializeField] private Transform _targetEnemyFatHightRed;
    [SerializeField] private Transform _targetEnemyFatHightBlue;
    [SerializeField] private Transform _targetEnemyFatLowBlue;
    [SerializeField] private Transform _targetEnemyFatLowBlack;
    [SerializeField] private Transform _targetEnemyFatLowOrange;
    [SerializeField] private Transform _targetEnemySlimHightRed;
    [SerializeField] private Transform _targetEnemySlimHightGreen;
    [SerializeField] private Transform _targetEnemySlimLowGray;
    [SerializeField] private Transform _targetEnemySlimLowYellow;
    [SerializeField] private Transform _targetEnemySlimLowWhite;
    #endregion

    #region SERIALIZE FIELD COLLIDERS
    /// <summary>
    /// Compared by reference in OnTriggerEnter and OnTriggerExit, so each must be the exact
    /// collider that enters this object's trigger.
    /// </summary>
    [SerializeField] private Collider _colliderPlayer;
    [SerializeField] private Collider _colliderEnemySlimHightPurple;
    [SerializeField] private Collider _colliderEnemyFatHightRed;
    [SerializeField] private Collider _colliderEnemyFatHightBlue;
    [SerializeField] private Collider _colliderEnemyFatLowBlue;
    [SerializeField] private Collider _colliderEnemyFatLowBlack;
    [SerializeField] private Collider _colliderEnemyFatLowOrange;
    [SerializeField] private Collider _colliderEnemySlimHightRed;
    [SerializeField] private Collider _colliderEnemySlimHightGreen;
    [SerializeField] private Collider _colliderEnemySlimLowGray;
    [SerializeField] private Collider _colliderEnemySlimLowYellow;
    [SerializeField] private Collider _colliderEnemySlimLowWhite;
    #endregion

    #region PRIVATE_FORM
    /// <summary>
    /// Filled in Start only when the player script's matching Enable flag is true, otherwise left
    /// null. Update guards its uses of these fields with the same flag.
    /// </summary>
    private AI_Enemy_Slim_Hight_Purple _enemySlimHightPurple;
    private AI_Enemy_Fat_Hight_Red _enemyFatHightRed;
    private AI_Enemy_Fat_Hight_Blue _enemyFatHightBlue;
    private AI_Enemy_Slim_Hight_Red _enemySlimHightRed;
    private AI_Enemy_Slim_Hight_Green _enemySlimHightGreen;
    private AI_Enemy_Fat_Low_Blue _enemyFatLowBlue;
    private AI_Enemy_Fat_Low_Black _enemyFatLowBlack;
    private AI_Enemy_Fat_Low_Orange _enemyFatLowOrange;
    private AI_Enemy_Slim_Low_Gray _enemySlimLowGray;
    private AI_Enemy_Slim_Low_Yellow _enemySlimLowYellow;
    private AI_Enemy_Slim_Low_White _enemySlimLowWhite;
    #endregion

    private Animator _animator;

    #region PUBLIC_PROPERTY
    /// <summary>
    /// Writable from outside, in the same way Atack writes these properties on the other fighters'
    /// scripts.
    /// </summary>
    public int EnemyHP { get => _hp; set => _hp = value; }
    public bool GetHitL { get => _getHitL; set => _getHitL = value; }
    public bool GetHitR { get => _getHitR; set => _getHitR = value; }
    #endregion

    #region PRIVATE_DATA
    private bool _run;
    private bool _atackL;
    private bool _atackR;
    private bool _getHitL;
    private bool _getHitR;
    private int _damage;
    private int _hp;
    private float _moveSpeed;
    /// <summary>
    /// _atackSpeed is the interval in seconds between strikes, not a rate. Update strikes once
    /// _timer reaches it, so a lower value means more frequent attacks.
    /// </summary>
    private float _atackSpeed;
    private Transform _target;
    private Transform _thisPosition;
    private NavMeshAgent _agent;
    private Collider _collider;
    /// <summary>
    /// True while the current _collider is inside this object's trigger volume.
    /// </summary>
    private bool _trigger;
    private Stats _stats;
    private PlayerAtack _pa;
    private WLSystem _wlSystem;
    /// <summary>
    /// _timer counts seconds only while _timerBool is true. Clearing _timerBool makes the next
    /// Update reset the timer to zero.
    /// </summary>
    private float _timer;
    private bool _timerBool;
    private int _rand;
    private int _randDefence;
    private int _randTarget;
    #endregion

    void Start()
    {
        // Integer Random.Range excludes the upper bound, so this draws 1 to 12, one value for each
        // case in RandomTarget.
        _rand = Random.Range(1, 13);
        RandomTarget(_rand);

        _run = false;
        _atackL = false;
        _atackR = false;
        _getHitL = false;
        _getHitR = false;
        // Base values. EnemyStatsPlayerLevel adds level bonuses on top of them, so they must be
        // assigned before it runs.
        _damage = 17;
        _hp = 150;
        _moveSpeed = 4.3f;
        _atackSpeed = 3f;
        // If no object carries the tag, the lookup yields null and the GetComponent call on it
        // throws.
        _wlSystem = GameObject.FindGameObjectWithTag("World").GetComponent<WLSystem>();
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        _pa = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAtack>();
        // The Animator is looked up by object name through GameObject.Find rather than by
        // GetComponent on this object.
        _animator = GameObject.Find("Fat_Hight_Brown").GetComponent<Animator>();
        // Only fighters enabled on the player script are cached, and the rest stay null.
        if (_pa.EnableFatLowOrange)
        {
            _enemyFatLowOrange = GameObject.Find("Fat_Low_Orange").GetComponent<AI_Enemy_Fat_Low_Orange>();
        }
        if (_pa.EnableFatHightRed)
        {
            _enemyFatHightRed = GameObject.Find("Fat_Hight_Red").GetComponent<AI_Enemy_Fat_Hight_Red>();
        }
        if (_pa.EnableFatHightBlue)
        {
            _enemyFatHightBlue = GameObject.Find("Fat_Hight_Blue").GetComponent<AI_Enemy_Fat_Hight_Blue>();
        }
        if (_pa.EnableSlimHightPurple)
        {
            _enemySlimHightPurple = GameObject.Find("Slim_Hight_Purple").GetComponent<AI_Enemy_Slim_Hight_Purple>();
        }
        if (_pa.EnableFatLowBlack)
        {
            _enemyFatLowBlack = GameObject.Find("Fat_Low_Black").GetComponent<AI_Enemy_Fat_Low_Black>();
        }
        if (_pa.EnableSlimHightRed)
        {
            _enemySlimHightRed = GameObject.Find("Slim_Hight_Red").GetComponent<AI_Enemy_Slim_Hight_Red>();
        }
        if (_pa.EnableSlimHightGreen)
        {
            _enemySlimHightGreen = GameObject.Find("Slim_Hight_Green").GetComponent<AI_Enemy_Slim_Hight_Green>();
        }
        if (_pa.EnableSlimLowYellow)
        {
            _enemySlimLowYellow = GameObject.Find("Slim_Low_Yellow").GetComponent<AI_Enemy_Slim_Low_Yellow>();
        }
        if (_pa.EnableSlimLowGray)
        {
            _enemySlimLowGray = GameObject.Find("Slim_Low_Gray").GetComponent<AI_Enemy_Slim_Low_Gray>();
        }
        if (_pa.EnableFatLowBlue)
        {
            _enemyFatLowBlue = GameObject.Find("Fat_Low_Blue").GetComponent<AI_Enemy_Fat_Low_Blue>();
        }
        if (_pa.EnableSlimLowWhite)
        {
            _enemySlimLowWhite = GameObject.Find("Slim_Low_White").GetComponent<AI_Enemy_Slim_Low_White>();
        }
        // Must run after _stats is fetched and the base values are set, because it reads the
        // player level and adds onto those values.
        EnemyStatsPlayerLevel();

        _agent = GetComponent<NavMeshAgent>();
        _thisPosition = GetComponent<Transform>();

        // The speed is copied once here, so later changes to _moveSpeed do not reach the agent
        // unless they are copied again.
        _agent.speed = _moveSpeed;

        _timer = 0;
        _timerBool = false;
    }

    void Update()
    {
        // The flags are pushed at the start of each frame, so changes made later in this Update
        // reach the Animator on the next frame.
        _animator.SetBool("Run", _run);
        _animator.SetBool("Atack_L", _atackL);
        _animator.SetBool("Atack_R", _atackR);
        _animator.SetBool("Get_Hit_L", _getHitL);
        _animator.SetBool("Get_Hit_R", _getHitR);

        // Exactly one call in each group below matches the player level. A kill at level 3 adds
        // 300 experience and 30 coins, and a level outside 1 to 15 earns nothing.
        if (_hp <= 0)
        {
            // Unity's Destroy takes effect at the end of the frame, so the rest of this Update
            // still runs after it.
            _wlSystem.CurrCountWin++;
            EnemyXPPerLevel(1, 100);
            EnemyXPPerLevel(2, 200);
            EnemyXPPerLevel(3, 300);
            EnemyXPPerLevel(4, 400);
            EnemyXPPerLevel(5, 500);
            EnemyXPPerLevel(6, 600);
            EnemyXPPerLevel(7, 700);
            EnemyXPPerLevel(8, 800);
            EnemyXPPerLevel(9, 900);
            EnemyXPPerLevel(10, 1000);
            EnemyXPPerLevel(11, 1100);
            EnemyXPPerLevel(12, 1200);
            EnemyXPPerLevel(13, 1300);
            EnemyXPPerLevel(14, 1400);
            EnemyXPPerLevel(15, 1500);

            EnemyCoinsPerLevel(1, 10);
            EnemyCoinsPerLevel(2, 20);
            EnemyCoinsPerLevel(3, 30);
            EnemyCoinsPerLevel(4, 40);
            EnemyCoinsPerLevel(5, 50);
            EnemyCoinsPerLevel(6, 60);
            EnemyCoinsPerLevel(7, 70);
            EnemyCoinsPerLevel(8, 80);
            EnemyCoinsPerLevel(9, 90);
            EnemyCoinsPerLevel(10, 100);
            EnemyCoinsPerLevel(11, 110);
            EnemyCoinsPerLevel(12, 120);
            EnemyCoinsPerLevel(13, 130);
            EnemyCoinsPerLevel(14, 140);
            EnemyCoinsPerLevel(15, 150);
            Destroy(this.gameObject);
        }
        if (_timerBool)
        {
            _timer += Time.deltaTime;
        }
        // While no attack is pending, both swing flags are cleared, the hit flags of every cached
        // fighter are reset, and the timer returns to zero. The Enable checks ensure that only
        // cached fighters are touched.
        if (_timerBool == false)
        {
            _atackR = false;
            _atackL = false;
            if (_pa.EnableFatHightBlue)
            {
                _enemyFatHightBlue.GetHitL = false;
                _enemyFatHightBlue.GetHitR = false;
            }
            if (_pa.EnableFatHightRed)
            {
                _enemyFatHightRed.GetHitL = false;
                _enemyFatHightRed.GetHitR = false;
            }
            if (_pa.EnableFatLowOrange)
            {
                _enemyFatLowOrange.GetHitL = false;
                _enemyFatLowOrange.GetHitR = false;
            }
            if (_pa.EnableSlimHightPurple)
            {
                _enemySlimHightPurple.GetHitL = false;
                _enemySlimHightPurple.GetHitR = false;
            }
            if (_pa.EnableFatLowBlack)
            {
                _enemyFatLowBlack.GetHitL = false;
                _enemyFatLowBlack.GetHitR = false;
            }
            if (_pa.EnableSlimHightRed)
            {
                _enemySlimHightRed.GetHitL = false;
                _enemySlimHightRed.GetHitR = false;
            }
            if (_pa.EnableSlimHightGreen)
            {
                _enemySlimHightGreen.GetHitL = false;
                _enemySlimHightGreen.GetHitR = false;
            }
            if (_pa.EnableSlimLowYellow)
            {
                _enemySlimLowYellow.GetHitL = false;
                _enemySlimLowYellow.GetHitR = false;
            }
            if (_pa.EnableSlimLowGray)
            {
                _enemySlimLowGray.GetHitL = false;
                _enemySlimLowGray.GetHitR = false;
            }
            if (_pa.EnableFatLowBlue)
            {
                _enemyFatLowBlue.GetHitL = false;
                _enemyFatLowBlue.GetHitR = false;
            }
            if (_pa.EnableSlimLowWhite)
            {
                _enemySlimLowWhite.GetHitL = false;
                _enemySlimLowWhite.GetHitR = false;
            }
            _timer = 0;
        }
        //если у этого врага кончилсь мишень, выбираетсярандомная другая мишень
        if (_target == null)
        {
            // Unity compares a destroyed Transform as equal to null, so this also catches a target
            // that has been killed.
            CheckTarget();
        }
        // Beyond 2 units the agent chases, and the destination is refreshed every frame so it
        // follows a moving target.
        if (Vector3.Distance(_target.position, _thisPosition.position) >= 2f)
        {
            _agent.SetDestination(_target.position);
            _run = true;

        }
        else
        {
            // Within 2 units the fighter turns to face the target. It starts counting toward a
            // strike only while the target's collider is inside the trigger.
            transform.LookAt(_target.position);
            _run = false;
            if (_trigger)
            {
                _timerBool = true;
                // With player level 5, the interval is 3 − 0.5 = 2.5 seconds of continuous contact
                // before a strike.
                if (_timer >= _atackSpeed)
                {
                    // Draws 1 or 2, so left and right swings are equally likely. The side chosen
                    // here also decides which hit flag Atack raises on the victim.
                    var animationAtack = Random.Range(1, 3);
                    if (animationAtack == 1)
                    {
                        _atackL = true;
                    }
                    if (animationAtack == 2)
                    {
                        _atackR = true;
                    }
                    Atack();
                    // Clearing _timerBool makes the next frame reset the timer and both swing
                    // flags. As a result, the Animator receives the swing flag on exactly one
                    // frame.
                    _timerBool = false;
                }

            }
            else if (!_trigger)
            {
                // Losing contact cancels the pending count, and the timer is zeroed on the next
                // frame.
                _timerBool = false;
            }
        }
    }

    /// <summary>
    /// Applies one strike to whichever fighter _target points at, matched by reference against the
    /// serialized target fields. If no branch matches, nothing happens.
    /// </summary>
    private void Atack()
    {
        if (_target == _targetPlayer)
        {
            // The roll is 1 to 99, and the strike lands when PlayerDefence is at or below it and
            // the player is not blocking this fighter. With PlayerDefence 30, that is 70 of the 99
            // possible rolls.
            _randDefence = Random.Range(1, 100);
            if (_stats.PlayerDefence <= _randDefence && _pa.BlockFatHightBrown == false)
            {
                _stats.PlayerHP -= _damage;
                if (_atackL)
                {
                    _pa.Get_Hit_L = true;
                }
                if (_atackR)
                {
                    _pa.Get_Hit_R = true;
                }
            }
            // The loss check runs after every strike at the player, including strikes that were
            // blocked or missed.
            if (_stats.PlayerHP <= 0)
            {
                _wlSystem.Loose = true;
            }
        }
        else if (_target == _targetEnemyFatHightBlue)
        {
            if (_targetEnemyFatHightBlue == null)
            {
                CheckTarget();
            }
            // Damage is subtracted from the cached script for this fighter, and the hit flag
            // matching the swing side is raised on it. The branches below repeat this pattern for
            // each fighter.
            _enemyFatHightBlue.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemyFatHightBlue.GetHitL = true;
            }
            if (_atackR)
            {
                _enemyFatHightBlue.GetHitR = true;
            }
        }
        else if (_target == _targetEnemyFatHightRed)
        {
            if (_targetEnemyFatHightRed == null)
            {
                CheckTarget();
            }
            _enemyFatHightRed.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemyFatHightRed.GetHitL = true;
            }
            if (_atackR)
            {
                _enemyFatHightRed.GetHitR = true;
            }
        }
        else if (_target == _targetEnemySlimLowGray)
        {
            if (_targetEnemySlimLowGray == null)
            {
                CheckTarget();
            }
            _enemySlimLowGray.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemySlimLowGray.GetHitL = true;
            }
            if (_atackR)
            {
                _enemySlimLowGray.GetHitR = true;
            }
        }
        else if (_target == _targetEnemySlimHightRed)
        {
            if (_targetEnemySlimHightRed == null)
            {
                CheckTarget();
            }
            _enemySlimHightRed.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemySlimHightRed.GetHitL = true;
            }
            if (_atackR)
            {
                _enemySlimHightRed.GetHitR = true;
            }
        }
        else if (_target == _targetEnemySlimHightGreen)
        {
            if (_targetEnemySlimHightGreen == null)
            {
                CheckTarget();
            }
            _enemySlimHightGreen.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemySlimHightGreen.GetHitL = true;
            }
            if (_atackR)
            {
                _enemySlimHightGreen.GetHitR = true;
            }
        }
        else if (_target == _targetEnemyFatLowBlue)
        {
            if (_targetEnemyFatLowBlue == null)
            {
                CheckTarget();
            }
            _enemyFatLowBlue.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemyFatLowBlue.GetHitL = true;
            }
            if (_atackR)
            {
                _enemyFatLowBlue.GetHitR = true;
            }
        }
        else if (_target == _targetEnemyFatLowBlack)
        {
            if (_targetEnemyFatLowBlack == null)
            {
                CheckTarget();
            }
            _enemyFatLowBlack.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemyFatLowBlack.GetHitL = true;
            }
            if (_atackR)
            {
                _enemyFatLowBlack.GetHitR = true;
            }
        }
        else if (_target == _targetEnemyFatLowOrange)
        {
            if (_targetEnemyFatLowOrange == null)
            {
                CheckTarget();
            }
            _enemyFatLowOrange.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemyFatLowOrange.GetHitL = true;
            }
            if (_atackR)
            {
                _enemyFatLowOrange.GetHitR = true;
            }
        }
        else if (_target == _targetEnemySlimHightPurple)
        {
            if (_targetEnemySlimHightPurple == null)
            {
                CheckTarget();
            }
            _enemySlimHightPurple.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemySlimHightPurple.GetHitL = true;
            }
            if (_atackR)
            {
                _enemySlimHightPurple.GetHitR = true;
            }
        }
        else if (_target == _targetEnemySlimLowYellow)
        {
            if (_targetEnemySlimLowYellow == null)
            {
                CheckTarget();
            }
            _enemySlimLowYellow.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemySlimLowYellow.GetHitL = true;
            }
            if (_atackR)
            {
                _enemySlimLowYellow.GetHitR = true;
            }
        }
        else if (_target == _targetEnemySlimLowWhite)
        {
            if (_targetEnemySlimLowWhite == null)
            {
                CheckTarget();
            }
            _enemySlimLowWhite.EnemyHP -= _damage;
            if (_atackL)
            {
                _enemySlimLowWhite.GetHitL = true;
            }
            if (_atackR)
            {
                _enemySlimLowWhite.GetHitR = true;
            }
        }
    }

    /// <summary>
    /// Redraws the target when at least one of the eleven fighter target fields reads null; the
    /// player field is not tested. When none is null, the current target is kept. RandomTarget
    /// calls back here whenever its draw lands on a null field, so the pair keep redrawing while
    /// that happens.
    /// </summary>
    private void CheckTarget()
    {
        if (_targetEnemySlimHightPurple == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemyFatHightRed == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemyFatHightBlue == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemyFatLowBlue == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemyFatLowBlack == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemyFatLowOrange == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemySlimHightRed == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemySlimHightGreen == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemySlimLowGray == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemySlimLowYellow == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
        else if (_targetEnemySlimLowWhite == null)
        {
            _rand = Random.Range(1, 13);
            RandomTarget(_rand);
        }
    }

    //распределение случайных целей
    private void RandomTarget(int i)
    {
        // 1 maps to the player and 2 to 12 map to the other fighters. Here 8 is the slim green and
        // 9 the slim red, which differs from the field order. A value outside 1 to 12 leaves
        // _target and _collider unchanged.
        if (i == 1)
        {
            _target = _targetPlayer;
            _collider = _colliderPlayer;
        }
        else if (i == 2)
        {
            _target = _targetEnemySlimHightPurple;
            _collider = _colliderEnemySlimHightPurple;
        }
        else if (i == 3)
        {
            _target = _targetEnemyFatHightRed;
            _collider = _colliderEnemyFatHightRed;
        }
        else if (i == 4)
        {
            _target = _targetEnemyFatHightBlue;
            _collider = _colliderEnemyFatHightBlue;
        }
        else if (i == 5)
        {
            _target = _targetEnemyFatLowBlue;
            _collider = _colliderEnemyFatLowBlue;
        }
        else if (i == 6)
        {
            _target = _targetEnemyFatLowBlack;
            _collider = _colliderEnemyFatLowBlack;
        }
        else if (i == 7)
        {
            _target = _targetEnemyFatLowOrange;
            _collider = _colliderEnemyFatLowOrange;
        }
        else if (i == 8)
        {
            _target = _targetEnemySlimHightGreen;
            _collider = _colliderEnemySlimHightGreen;
        }
        else if (i == 9)
        {
            _target = _targetEnemySlimHightRed;
            _collider = _colliderEnemySlimHightRed;
        }
        else if (i == 10)
        {
            _target = _targetEnemySlimLowGray;
            _collider = _colliderEnemySlimLowGray;
        }
        else if (i == 11)
        {
            _target = _targetEnemySlimLowYellow;
            _collider = _colliderEnemySlimLowYellow;
        }
        else if (i == 12)
        {
            _target = _targetEnemySlimLowWhite;
            _collider = _colliderEnemySlimLowWhite;
        }
        // A drawn fighter that has already been destroyed reads as null, which sends control back
        // to CheckTarget for another draw.
        if (_target == null)
        {
            CheckTarget();
        }
    }


    #region ENEMY_XP_COINS_STATSPLAYERLEVEL
    /// <summary>
    /// Adds exp only when the player level equals level. Update calls this once per level, so just
    /// the matching amount is added.
    /// </summary>
    private void EnemyXPPerLevel(int level, int exp)
    {
        if (_stats.PlayerLevel == level)
        {
            _stats.GetExpiriencePerLevel += exp;
        }
    }

    /// <summary>
    /// Same level match as EnemyXPPerLevel, but adds to the coin total instead.
    /// </summary>
    private void EnemyCoinsPerLevel(int level, int coins)
    {
        if (_stats.PlayerLevel == level)
        {
            _stats.GetCoinPerLevel += coins;
        }
    }

    /// <summary>
    /// Level n adds 5n health and 2n damage and takes 0.1n seconds off the strike interval. At
    /// level 10 that gives 200 health, 37 damage and a 2 second interval; at level 15 it gives 225,
    /// 47 and 1.5. Other levels keep the base values.
    /// </summary>
    private void EnemyStatsPlayerLevel()
    {
        if (_stats.PlayerLevel == 1)
        {
            _hp += 5;
            _damage += 2;
            _atackSpeed += -0.1f;
        }
        else if (_stats.PlayerLevel == 2)
        {
            _hp += 10;
            _damage += 4;
            _atackSpeed += -0.2f;
        }
        else if (_stats.PlayerLevel == 3)
        {
            _hp += 15;
            _damage += 6;
            _atackSpeed += -0.3f;
        }
        else if (_stats.PlayerLevel == 4)
        {
            _hp += 20;
            _damage += 8;
            _atackSpeed += -0.4f;
        }
        else if (_stats.PlayerLevel == 5)
        {
            _hp += 25;
            _damage += 10;
            _atackSpeed += -0.5f;
        }
        else if (_stats.PlayerLevel == 6)
        {
            _hp += 30;
            _damage += 12;
            _atackSpeed += -0.6f;
        }
        else if (_stats.PlayerLevel == 7)
        {
            _hp += 35;
            _damage += 14;
            _atackSpeed += -0.7f;
        }
        else if (_stats.PlayerLevel == 8)
        {
            _hp += 40;
            _damage += 16;
            _atackSpeed += -0.8f;
        }
        else if (_stats.PlayerLevel == 9)
        {
            _hp += 45;
            _damage += 18;
            _atackSpeed += -0.9f;
        }
        else if (_stats.PlayerLevel == 10)
        {
            _hp += 50;
            _damage += 20;
            _atackSpeed += -1f;
        }
        else if (_stats.PlayerLevel == 11)
        {
            _hp += 55;
            _damage += 22;
            _atackSpeed += -1.1f;
        }
        else if (_stats.PlayerLevel == 12)
        {
            _hp += 60;
            _damage += 24;
            _atackSpeed += -1.2f;
        }
        else if (_stats.PlayerLevel == 13)
        {
            _hp += 65;
            _damage += 26;
            _atackSpeed += -1.3f;
        }
        else if (_stats.PlayerLevel == 14)
        {
            _hp += 70;
            _damage += 28;
            _atackSpeed += -1.4f;
        }
        else if (_stats.PlayerLevel == 15)
        {
            _hp += 75;
            _damage += 30;
            _atackSpeed += -1.5f;
        }
    }
    #endregion

    #region TRIGGER
    /// <summary>
    /// Only the current target's collider counts, and any other collider entering the trigger is
    /// ignored.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other == _collider)
        {
            _trigger = true;
        }
    }

    /// <summary>
    /// Leaving clears contact, which cancels the pending strike count in Update.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other == _collider)
        {
            _trigger = false;
        }
    }
    #endregion
}
