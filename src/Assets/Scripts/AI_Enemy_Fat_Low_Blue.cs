/*
 * Runs one AI fighter that picks a random target, which is the player or one of eleven other enemy
 * scripts, chases it on the NavMesh, and hits it on a timer. Start sets the base stats, finds the
 * shared Stats, PlayerAtack and WLSystem objects, and fetches only the enemies whose Enable flags
 * are set on PlayerAtack. It then scales the stats by the player's level. Each frame, Update
 * pushes the state flags to the Animator, handles death and rewards, runs the attack timer and
 * moves or attacks. Other scripts damage this one through EnemyHP and start its hit animations
 * through GetHitL and GetHitR.
 */
using UnityEngine;
using UnityEngine.AI;

public class AI_Enemy_Fat_Low_Blue : MonoBehaviour 
{
    /// <summary>
    /// There are twelve possible targets, set in the Inspector: the player and eleven other
    /// enemies. RandomTarget picks one by index and takes the collider with the same name below it.
    /// </summary>
    [SerializeField]
    Transform _targetPlayer;
    [SerializeField]
    Transform _targetEnemyFatHightBrown;
    [SerializeField]
    Transform _targetEnemyFatHightRed;
    [SerializeField]
    Transform _targetEnemyFatHightBlue;
    [SerializeField]
    Transform _targetEnemySlimHightPurple;
    [SerializeField]
    Transform _targetEnemyFatLowBlack;
    [SerializeField]
    Transform _targetEnemyFatLowOrange;
    [SerializeField]
    Transform _targetEnemySlimHightRed;
    [SerializeField]
    Transform _targetEnemySlimHightGreen;
    [SerializeField]
    Transform _targetEnemySlimLowGray;
    [SerializeField]
    Transform _targetEnemySlimLowYellow;
    [SerializeField]
    Transform _targetEnemySlimLowWhite;

    /// <summary>
    /// Each collider pairs with the target above of the same name. Only the one chosen with the
    /// current target counts in OnTriggerEnter and OnTriggerExit.
    /// </summary>
    [SerializeField]
    Collider _colliderPlayer;
    [SerializeField]
    Collider _colliderEnemyFatHightBrown;
    [SerializeField]
    Collider _colliderEnemyFatHightRed;
    [SerializeField]
    Collider _colliderEnemyFatHightBlue;
    [SerializeField]
    Collider _colliderEnemySlimHightPurple;
    [SerializeField]
    Collider _colliderEnemyFatLowBlack;
    [SerializeField]
    Collider _colliderEnemyFatLowOrange;
    [SerializeField]
    Collider _colliderEnemySlimHightRed;
    [SerializeField]
    Collider _colliderEnemySlimHightGreen;
    [SerializeField]
    Collider _colliderEnemySlimLowGray;
    [SerializeField]
    Collider _colliderEnemySlimLowYellow;
    [SerializeField]
    Collider _colliderEnemySlimLowWhite;

    /// <summary>
    /// These are filled in Start only when the matching Enable flag on PlayerAtack is true. Every
    /// later use is guarded by that same flag.
    /// </summary>
    AI_Enemy_Fat_Hight_Brown _enemyFatHightBrown;
    AI_Enemy_Fat_Hight_Red _enemyFatHightRed;
    AI_Enemy_Fat_Hight_Blue _enemyFatHightBlue;
    AI_Enemy_Slim_Hight_Red _enemySlimHightRed;
    AI_Enemy_Slim_Hight_Green _enemySlimHightGreen;
    AI_Enemy_Slim_Hight_Purple _enemySlimHightPurple;
    AI_Enemy_Fat_Low_Black _enemyFatLowBlack;
    AI_Enemy_Fat_Low_Orange _enemyFatLowOrange;
    AI_Enemy_Slim_Low_Gray _enemySlimLowGray;
    AI_Enemy_Slim_Low_Yellow _enemySlimLowYellow;
    AI_Enemy_Slim_Low_White _enemySlimLowWhite;
    Animator _animator;

    /// <summary>
    /// These hold the Animator parameter values, which Update copies into the Animator at the start
    /// of every frame.
    /// </summary>
    bool _run;
    bool _atackL;
    bool _atackR;
    bool _getHitL;
    bool _getHitR;

    int _damage;
    int _hp;

    /// <summary>
    /// _moveSpeed is given to the NavMeshAgent in Start. _atackSpeed is the number of seconds the
    /// timer must reach between attacks.
    /// </summary>
    float _moveSpeed;
    float _atackSpeed;

    Transform _target;
    Transform _thisPosition;

    NavMeshAgent _agent;

    /// <summary>
    /// This is the collider paired with _target. The trigger callbacks compare against it, so
    /// _trigger refers to the current target only.
    /// </summary>
    Collider _collider;

    /// <summary>
    /// This is true while the current target's collider is inside this object's trigger, and it is
    /// the gate for attacking.
    /// </summary>
    bool _trigger;

    Stats _stats;
    PlayerAtack _pa;
    WLSystem _wlSystem;
    /// <summary>
    /// _timer counts seconds only while _timerBool is true. Clearing _timerBool zeroes the timer
    /// and the attack flags on the next frame.
    /// </summary>
    float _timer;
    bool _timerBool;
    int _rand;
    int _randDefence;
    int _randTarget;

    void Start()
    {
        // Unity's integer Random.Range excludes its upper bound, so this gives 1 to 12, one value
        // for each case in RandomTarget.
        _rand = Random.Range(1, 13);
        RandomTarget(_rand);

        _run = false;
        _atackL = false;
        _atackR = false;
        _getHitL = false;
        _getHitR = false;
        // These are the base values before EnemyStatsPlayerLevel adds the per-level bonus.
        _damage = 17;
        _hp = 175;
        _moveSpeed = 4;
        _atackSpeed = 3.5f;

        // The scene must contain objects tagged World, Stats and Player with these components.
        // Otherwise GetComponent is called on null and throws here.
        _wlSystem = GameObject.FindGameObjectWithTag("World").GetComponent<WLSystem>();
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        _pa = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAtack>();
        // The Animator is found by scene object name, not taken from this object.
        _animator = GameObject.Find("Fat_Low_Blue").GetComponent<Animator>();

        // Each reference is looked up by object name only when its flag is set. An enabled enemy
        // whose object is missing would leave a null reference that Update then uses.
        if (_pa.EnableFatHightBrown == true)
        {
            _enemyFatHightBrown = GameObject.Find("Fat_Hight_Brown").GetComponent<AI_Enemy_Fat_Hight_Brown>();
        }
        if (_pa.EnableFatHightRed == true)
        {
            _enemyFatHightRed = GameObject.Find("Fat_Hight_Red").GetComponent<AI_Enemy_Fat_Hight_Red>();
        }
        if (_pa.EnableFatHightBlue == true)
        {
            _enemyFatHightBlue = GameObject.Find("Fat_Hight_Blue").GetComponent<AI_Enemy_Fat_Hight_Blue>();
        }
        if (_pa.EnableSlimHightPurple == true)
        {
            _enemySlimHightPurple = GameObject.Find("Slim_Hight_Purple").GetComponent<AI_Enemy_Slim_Hight_Purple>();
        }
        if (_pa.EnableFatLowBlack == true)
        {
            _enemyFatLowBlack = GameObject.Find("Fat_Low_Black").GetComponent<AI_Enemy_Fat_Low_Black>();
        }
        if (_pa.EnableSlimHightRed == true)
        {
            _enemySlimHightRed = GameObject.Find("Slim_Hight_Red").GetComponent<AI_Enemy_Slim_Hight_Red>();
        }
        if (_pa.EnableSlimHightGreen == true)
        {
            _enemySlimHightGreen = GameObject.Find("Slim_Hight_Green").GetComponent<AI_Enemy_Slim_Hight_Green>();
        }
        if (_pa.EnableSlimLowYellow == true)
        {
            _enemySlimLowYellow = GameObject.Find("Slim_Low_Yellow").GetComponent<AI_Enemy_Slim_Low_Yellow>();
        }
        if (_pa.EnableSlimLowGray == true)
        {
            _enemySlimLowGray = GameObject.Find("Slim_Low_Gray").GetComponent<AI_Enemy_Slim_Low_Gray>();
        }
        if (_pa.EnableFatLowOrange == true)
        {
            _enemyFatLowOrange = GameObject.Find("Fat_Low_Orange").GetComponent<AI_Enemy_Fat_Low_Orange>();
        }
        if (_pa.EnableSlimLowWhite == true)
        {
            _enemySlimLowWhite = GameObject.Find("Slim_Low_White").GetComponent<AI_Enemy_Slim_Low_White>();
        }

        // This has to run after _stats is assigned, because it reads PlayerLevel.
        EnemyStatsPlayerLevel();

        _agent = GetComponent<NavMeshAgent>();
        _thisPosition = GetComponent<Transform>();

        _agent.speed = _moveSpeed;

        _timer = 0;
        _timerBool = false;
    }

    /// <summary>
    /// The Animator receives the flags as they stood at the end of the previous frame. This lets an
    /// attack flag set in one frame reach the Animator before the reset block clears it.
    /// </summary>
    void Update() 
    {
        _animator.SetBool("Run", _run);
        _animator.SetBool("Atack_L", _atackL);
        _animator.SetBool("Atack_R", _atackR);
        _animator.SetBool("Get_Hit_L", _getHitL);
        _animator.SetBool("Get_Hit_R", _getHitR);

        // Death adds a win and awards XP and coins for the player's current level. Destroy takes
        // effect only after this frame's updates, so the rest of this Update still runs once more.
        if (_hp <= 0)
        {
            _wlSystem.CurrCountWin += 1;

            // At most one of these calls matches PlayerLevel, and that one adds 100 times the
            // level. For example, at level 7 the player gets 700 XP. Levels outside 1 to 15 add
            // nothing.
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


            // Coins follow the same pattern at 10 per level, so level 7 gives 70.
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

            Destroy(gameObject);
        }

        if (_timerBool == true)
        {
            _timer += Time.deltaTime;
        }

        // When no attack is pending, this clears the attack flags and the hit flags on every
        // enabled enemy, so hit animations stay on for about one frame. It also zeroes the timer,
        // which restarts the next wind-up from 0.
        if (_timerBool == false)
        {
            _atackR = false;
            _atackL = false;

            if (_pa.EnableFatHightBrown == true)
            {
                _enemyFatHightBrown.GetHitL = false;
                _enemyFatHightBrown.GetHitR = false;
            }
            if (_pa.EnableFatHightRed == true)
            {
                _enemyFatHightRed.GetHitL = false;
                _enemyFatHightRed.GetHitR = false;
            }
            if (_pa.EnableFatLowOrange == true)
            {
                _enemyFatLowOrange.GetHitL = false;
                _enemyFatLowOrange.GetHitR = false;
            }
            if (_pa.EnableSlimHightPurple == true)
            {
                _enemySlimHightPurple.GetHitL = false;
                _enemySlimHightPurple.GetHitR = false;
            }
            if (_pa.EnableFatLowBlack == true)
            {
                _enemyFatLowBlack.GetHitL = false;
                _enemyFatLowBlack.GetHitR = false;
            }
            if (_pa.EnableSlimHightRed == true)
            {
                _enemySlimHightRed.GetHitL = false;
                _enemySlimHightRed.GetHitR = false;
            }
            if (_pa.EnableSlimHightGreen == true)
            {
                _enemySlimHightGreen.GetHitL = false;
                _enemySlimHightGreen.GetHitR = false;
            }
            if (_pa.EnableSlimLowYellow == true)
            {
                _enemySlimLowYellow.GetHitL = false;
                _enemySlimLowYellow.GetHitR = false;
            }
            if (_pa.EnableSlimLowGray == true)
            {
                _enemySlimLowGray.GetHitL = false;
                _enemySlimLowGray.GetHitR = false;
            }
            if (_pa.EnableFatHightBlue == true)
            {
                _enemyFatHightBlue.GetHitL = false;
                _enemyFatHightBlue.GetHitR = false;
            }
            if (_pa.EnableSlimLowWhite == true)
            {
                _enemySlimLowWhite.GetHitL = false;
                _enemySlimLowWhite.GetHitR = false;
            }
            _timer = 0;
        }

        // A destroyed target compares equal to null in Unity, so a dead target triggers a new
        // random pick here.
        if (_target == null)
        {
            CheckTarget();
        }

        // Beyond 2 units, the agent is sent toward the target's current position every frame.
        // Inside 2 units, this object turns to face the target and stops the run animation.
        if (Vector3.Distance(_target.position, _thisPosition.position) >= 2.0f)
        {
            _agent.SetDestination(_target.position);
            _run = true;
        }
        else
        {
            transform.LookAt(_target.position);
            _run = false;

            // Attacking needs both closeness and the paired trigger contact. Losing contact stops
            // the timer, and the reset block then zeroes it.
            if(_trigger == true)
            {
                _timerBool = true;

                // For example, at level 10 _atackSpeed is 2.5, so the target is hit every 2.5
                // seconds of continuous contact.
                if (_timer >= _atackSpeed)
                {
                    // The upper bound is excluded, so this is 1 or 2: left or right.
                    int animationAtack = Random.Range(1, 3);
                    if (animationAtack == 1)
                    {
                        _atackL = true;
                    }
                    if (animationAtack == 2)
                    {
                        _atackR = true;
                    }
                    // Atack reads _atackL and _atackR to choose which hit flag to set on the
                    // victim, so the side has to be chosen before this call.
                    Atack();
                    // Clearing the flag here makes the next frame run the reset block, which
                    // zeroes the timer and the attack flags.
                    _timerBool = false;
                }
            }
            else if (_trigger == false)
            {
                _timerBool = false;
            }
        }
    }

    /// <summary>
    /// Atack applies _damage to whichever known target _target currently refers to, and sets that
    /// victim's hit flag for the side chosen in Update. The player branch rolls against
    /// PlayerDefence and honours the player's block flag. The enemy branches always land.
    /// </summary>
    void Atack()
    {
        if(_target == _targetPlayer)
        {
            // The roll is 1 to 99, and the hit lands when PlayerDefence is at most the roll. For
            // example, with a defence of 30, rolls 30 to 99 hit, which is 70 of the 99 values.
            _randDefence = Random.Range(1, 100);

            if (_stats.PlayerDefence <= _randDefence && _pa.BlockFatLowBlue == false)
            {
                _stats.PlayerHP -= _damage;
                if(_atackL == true) 
                {
                    _pa.Get_Hit_L = true;
                }
                if (_atackR == true) 
                {
                    _pa.Get_Hit_R = true;
                }
            }
            // This check runs after every attack on the player, even one that missed or was
            // blocked.
            if (_stats.PlayerHP <= 0)
            {
                _wlSystem.Loose = true;
            }
        }
        else if (_target == _targetEnemyFatHightBrown)
        {
            // Each enemy branch works the same way: it subtracts _damage from that script's
            // EnemyHP and sets its GetHitL or GetHitR. That enemy then shows the hit and checks
            // its own death.
            if (_targetEnemyFatHightBrown == null)
            {
                CheckTarget();
            }

            _enemyFatHightBrown.EnemyHP -= _damage;
            if(_atackL == true)
            {
                _enemyFatHightBrown.GetHitL = true;
            }
            if(_atackR == true)
            {
                _enemyFatHightBrown.GetHitR = true;
            }
        }
        else if (_target == _targetEnemyFatHightRed)
        {
            if (_targetEnemyFatHightRed == null)
            {
                CheckTarget();
            }

            _enemyFatHightRed.EnemyHP -= _damage;
            if (_atackL == true)
            {
                _enemyFatHightRed.GetHitL = true;
            }
            if (_atackR == true)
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
            if (_atackL == true)
            {
                _enemySlimLowGray.GetHitL = true;
            }
            if (_atackR == true)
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
            if (_atackL == true)
            {
                _enemySlimHightRed.GetHitL = true;
            }
            if (_atackR == true)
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
            if (_atackL == true)
            {
                _enemySlimHightGreen.GetHitL = true;
            }
            if (_atackR == true)
            {
                _enemySlimHightGreen.GetHitR = true;
            }
        }
        else if (_target == _targetEnemyFatHightBlue)
        {
            if (_targetEnemyFatHightBlue == null)
            {
                CheckTarget();
            }

            _enemyFatHightBlue.EnemyHP -= _damage;
            if (_atackL == true)
            {
                _enemyFatHightBlue.GetHitL = true;
            }
            if (_atackR == true)
            {
                _enemyFatHightBlue.GetHitR = true;
            }
        }
        else if (_target == _targetEnemyFatLowBlack)
        {
            if (_targetEnemyFatLowBlack == null)
            {
                CheckTarget();
            }

            _enemyFatLowBlack.EnemyHP -= _damage;
            if (_atackL == true)
            {
                _enemyFatLowBlack.GetHitL = true;
            }
            if (_atackR == true)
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
            if (_atackL == true)
            {
                _enemyFatLowOrange.GetHitL = true;
            }
            if (_atackR == true)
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
            if (_atackL == true)
            {
                _enemySlimHightPurple.GetHitL = true;
            }
            if (_atackR == true)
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
            if (_atackL == true)
            {
                _enemySlimLowYellow.GetHitL = true;
            }
            if (_atackR == true)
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
            if (_atackL == true)
            {
                _enemySlimLowWhite.GetHitL = true;
            }
            if (_atackR == true)
            {
                _enemySlimLowWhite.GetHitR = true;
            }
        }
    }

    /// <summary>
    /// CheckTarget rerolls only when at least one of the eleven enemy target fields is null; the
    /// player field is never checked. Each branch does the same thing, so only whether some enemy
    /// is gone matters, not which one.
    /// </summary>
    void CheckTarget()
    {
        if (_targetEnemyFatHightBrown == null)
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
        else if (_targetEnemySlimHightPurple == null)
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

    /// <summary>
    /// RandomTarget maps 1 to 12 to a target and its collider. It then keeps calling CheckTarget
    /// while the picked target is null, such as an enemy already destroyed or left unset in the
    /// Inspector.
    /// </summary>
    void RandomTarget(int i)
    {
        if (i == 1)
        {
            _target = _targetPlayer;
            _collider = _colliderPlayer;
        }
        if (i == 2)
        {
            _target = _targetEnemyFatHightBrown;
            _collider = _colliderEnemyFatHightBrown;
        }
        if (i == 3)
        {
            _target = _targetEnemyFatHightRed;
            _collider = _colliderEnemyFatHightRed;
        }
        if (i == 4)
        {
            _target = _targetEnemyFatHightBlue;
            _collider = _colliderEnemyFatHightBlue;
        }
        if (i == 5)
        {
            _target = _targetEnemySlimHightPurple;
            _collider = _colliderEnemySlimHightPurple;
        }
        if (i == 6)
        {
            _target = _targetEnemyFatLowBlack;
            _collider = _colliderEnemyFatLowBlack;
        }
        if (i == 7)
        {
            _target = _targetEnemyFatLowOrange;
            _collider = _colliderEnemyFatLowOrange;
        }
        if (i == 8)
        {
            _target = _targetEnemySlimHightGreen;
            _collider = _colliderEnemySlimHightGreen;
        }
        if (i == 9)
        {
            _target = _targetEnemySlimHightRed;
            _collider = _colliderEnemySlimHightRed;
        }
        if (i == 10)
        {
            _target = _targetEnemySlimLowGray;
            _collider = _colliderEnemySlimLowGray;
        }
        if (i == 11)
        {
            _target = _targetEnemySlimLowYellow;
            _collider = _colliderEnemySlimLowYellow;
        }
        if (i == 12)
        {
            _target = _targetEnemySlimLowWhite;
            _collider = _colliderEnemySlimLowWhite;
        }
        if (_target == null)
        {
            CheckTarget();
        }
    }
    /// <summary>
    /// XP is added to a per-level total on Stats only when the given level equals PlayerLevel. The
    /// Update calls rely on this so that only one table entry applies.
    /// </summary>
    void EnemyXPPerLevel(int level, int exp)
    {
        if (_stats.PlayerLevel == level)
        {
            _stats.GetExpiriencePerLevel += exp;
        }
    }

    void EnemyCoinsPerLevel(int level, int coins)
    {
        if (_stats.PlayerLevel == level)
        {
            _stats.GetCoinPerLevel += coins;
        }
    }

    /// <summary>
    /// At level L, hp gains 5L, damage gains 2L and the attack interval drops by 0.1L seconds. For
    /// example, level 15 gives 250 hp, 47 damage and an interval of 2.0. Any other level keeps the
    /// base 175, 17 and 3.5.
    /// </summary>
    void EnemyStatsPlayerLevel()
    {
        if (_stats.PlayerLevel == 1)
        {
            _hp += 5;
            _damage += 2;
            _atackSpeed -= 0.1f;
        }
        else if (_stats.PlayerLevel == 2)
        {
            _hp += 10;
            _damage += 4;
            _atackSpeed -= 0.2f;
        }
        else if (_stats.PlayerLevel == 3)
        {
            _hp += 15;
            _damage += 6;
            _atackSpeed -= 0.3f;
        }
        else if (_stats.PlayerLevel == 4)
        {
            _hp += 20;
            _damage += 8;
            _atackSpeed -= 0.4f;
        }
        else if (_stats.PlayerLevel == 5)
        {
            _hp += 25;
            _damage += 10;
            _atackSpeed -= 0.5f;
        }
        else if (_stats.PlayerLevel == 6)
        {
            _hp += 30;
            _damage += 12;
            _atackSpeed -= 0.6f;
        }
        else if (_stats.PlayerLevel == 7)
        {
            _hp += 35;
            _damage += 14;
            _atackSpeed -= 0.7f;
        }
        else if (_stats.PlayerLevel == 8)
        {
            _hp += 40;
            _damage += 16;
            _atackSpeed -= 0.8f;
        }
        else if (_stats.PlayerLevel == 9)
        {
            _hp += 45;
            _damage += 18;
            _atackSpeed -= 0.9f;
        }
        else if (_stats.PlayerLevel == 10)
        {
            _hp += 50;
            _damage += 20;
            _atackSpeed -= 1.0f;
        }
        else if (_stats.PlayerLevel == 11)
        {
            _hp += 55;
            _damage += 22;
            _atackSpeed -= 1.1f;
        }
        else if (_stats.PlayerLevel == 12)
        {
            _hp += 60;
            _damage += 24;
            _atackSpeed -= 1.2f;
        }
        else if (_stats.PlayerLevel == 13)
        {
            _hp += 65;
            _damage += 26;
            _atackSpeed -= 1.3f;
        }
        else if (_stats.PlayerLevel == 14)
        {
            _hp += 70;
            _damage += 28;
            _atackSpeed -= 1.4f;
        }
        else if (_stats.PlayerLevel == 15)
        {
            _hp += 75;
            _damage += 30;
            _atackSpeed -= 1.5f;
        }
    }

    /// <summary>
    /// This only sets the flag when the entering collider is the current target's. Other bodies
    /// brushing the trigger do not start attacks.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other == _collider)
        {
            _trigger = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if(other == _collider)
        {
            _trigger = false;
        }
    }

    /// <summary>
    /// Attackers subtract damage through this property, and this object's Update checks for a value
    /// of zero or less to decide death.
    /// </summary>
    public int EnemyHP
    {
        get { return _hp; }
        set { _hp = value; }
    }

    /// <summary>
    /// Attackers set this true to start the hit animation, Update copies it into the Animator, and
    /// the attacker's reset block clears it.
    /// </summary>
    public bool GetHitL
    {
        get { return _getHitL; }
        set { _getHitL = value; }
    }

    public bool GetHitR
    {
        get { return _getHitR; }
        set { _getHitR = value; }
    }
}
