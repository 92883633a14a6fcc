/*
 * Drives one melee enemy. It picks a random target from the player and eleven other enemies, walks
 * to it on the NavMesh, and strikes on a timer while that target's collider is inside its trigger.
 * Start reads the player level from a shared Stats object to scale health, damage and attack
 * interval. It also looks up the other enemies' scripts, but only for those whose PlayerAtack flag
 * is enabled. Each Update pushes animation flags, handles death rewards, runs the attack timer,
 * then moves or attacks. Hits write shared state directly: the player's HP and hit flags, or
 * another enemy's EnemyHP and GetHit flags.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Other scripts can reach only the public EnemyHP, GetHitL and GetHitR at the bottom. Damage
/// applied from elsewhere lands in _hp and is acted on in this enemy's following Update.
/// </summary>
public class AI_Enemy_Slim_Hight_Red : MonoBehaviour
{
    //Обьявление переменных
    //Цели
    [SerializeField]
    private Transform _targetPlayer;
    [SerializeField]
    private Transform _targetEnemyFatHightBrown;
    [SerializeField]
    private Transform _targetEnemyFatHightRed;
    [SerializeField]
    private Transform _targetEnemyFatHightBlue;
    [SerializeField]
    private Transform _targetEnemyFatLowBlue;
    [SerializeField]
    private Transform _targetEnemyFatLowBlack;
    [SerializeField]
    private Transform _targetEnemyFatLowOrange;
    [SerializeField]
    private Transform _targetEnemySlimHightPurple;
    [SerializeField]
    private Transform _targetEnemySlimHightGreen;
    [SerializeField]
    private Transform _targetEnemySlimLowGray;
    [SerializeField]
    private Transform _targetEnemySlimLowYellow;
    [SerializeField]
    private Transform _targetEnemySlimLowWhite;
    //Коллаедры
    [SerializeField]
    private Collider _colliderPlayer;
    [SerializeField]
    private Collider _colliderEnemyFatHightBrown;
    [SerializeField]
    private Collider _colliderEnemyFatHightRed;
    [SerializeField]
    private Collider _colliderEnemyFatHightBlue;
    [SerializeField]
    private Collider _colliderEnemyFatLowBlue;
    [SerializeField]
    private Collider _colliderEnemyFatLowBlack;
    [SerializeField]
    private Collider _colliderEnemyFatLowOrange;
    [SerializeField]
    private Collider _colliderEnemySlimHightPurple;
    [SerializeField]
    private Collider _colliderEnemySlimHightGreen;
    [SerializeField]
    private Collider _colliderEnemySlimLowGray;
    [SerializeField]
    private Collider _colliderEnemySlimLowYellow;
    [SerializeField]
    private Collider _colliderEnemySlimLowWhite;
    //Другие скрипты Враги
    private AI_Enemy_Fat_Hight_Brown _enemyFatHightBrown;
    private AI_Enemy_Fat_Hight_Red _enemyFatHightRed;
    private AI_Enemy_Fat_Hight_Blue _enemyFatHightBlue;
    private AI_Enemy_Slim_Hight_Purple _enemySlimHightPurple;
    private AI_Enemy_Slim_Hight_Green _enemySlimHightGreen;
    private AI_Enemy_Fat_Low_Blue _enemyFatLowBlue;
    private AI_Enemy_Fat_Low_Black _enemyFatLowBlack;
    private AI_Enemy_Fat_Low_Orange _enemyFatLowOrange;
    private AI_Enemy_Slim_Low_Gray _enemySlimLowGray;
    private AI_Enemy_Slim_Low_Yellow _enemySlimLowYellow;
    private AI_Enemy_Slim_Low_White _enemySlimLowWhite;
    //Аниматор
    private Animator _animator;
    //Анимации
    private bool _run;
    private bool _atackL;
    private bool _atackR;
    private bool _getHitL;
    private bool _getHitR;
    //Параметры врага
    private int _damage;
    private int _hp;
    private float _moveSpeed;
    private float _atackSpeed;
    //Цели
    private Transform _target;
    //Собственых позиция
    private Transform _thisPosition;
    //Навигация
    private NavMeshAgent _agent;
    //Текущий Коллайдер
    private Collider _collider;
    //Объявление переменных
    private bool _trigger;
    /// <summary>
    /// Found by tag in Start. Stats holds the player's level, HP, defence and reward totals.
    /// PlayerAtack holds the Enable and block flags and the player's hit flags. WLSystem holds the
    /// win count and the loss flag.
    /// </summary>
    private Stats _stats;
    private PlayerAtack _pa;
    private WLSystem _wlSystem;
    /// <summary>
    /// _timer counts seconds only while _timerBool is true. Whenever _timerBool is false, Update
    /// zeroes it and clears the attack flags, so leaving the target's trigger throws away any
    /// partial wait.
    /// </summary>
    private float _timer;
    private bool _timerBool;
    /// <summary>
    /// _rand holds the last 1..12 draw passed to RandomTarget. _randDefence is the roll made
    /// against the player's defence in Atack.
    /// </summary>
    private int _rand;
    private int _randDefence;
    private int _randTarget;
    /// <summary>
    /// Order matters here: the base stats must be set before EnemyStatsPlayerLevel adds to them,
    /// and _agent.speed is taken from _moveSpeed after both. The target can be drawn before the
    /// scene lookups because RandomTarget and CheckTarget read only serialized fields.
    /// </summary>
    void Start()
    {
        //Определение цели
        _rand = Random.Range(1, 13);
        RandomTarget(_rand);
        //Объявление переменных
        _run = false;
        _atackL = false;
        _atackR = false;
        _getHitL = false;
        _getHitR = false;
        _damage = 14;
        _hp = 140;
        _moveSpeed = 4.6f;
        _atackSpeed = 2.9f;
        //Статистика
        _wlSystem = GameObject.FindGameObjectWithTag("World").GetComponent<WLSystem>();
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        _pa = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAtack>();
        //Аниматора
        _animator = GameObject.Find("Slim_Hight_Red").GetComponent<Animator>();
        //Враги Ии
        if(_pa.EnableFatHightBrown == true)
        {
            _enemyFatHightBrown = GameObject.Find("Fat_Hight_Brown").GetComponent<AI_Enemy_Fat_Hight_Brown>();
        }
        //Враги Ии
        if (_pa.EnableFatHightRed == true)
        {
            _enemyFatHightRed = GameObject.Find("Fat_Hight_Red").GetComponent<AI_Enemy_Fat_Hight_Red>();
        }
        //Враги Ии
        if (_pa.EnableFatHightBlue == true)
        {
            _enemyFatHightBlue = GameObject.Find("Fat_Hight_Blue").GetComponent<AI_Enemy_Fat_Hight_Blue>();
        }
        //Враги Ии
        if (_pa.EnableSlimHightPurple == true)
        {
            _enemySlimHightPurple = GameObject.Find("Slim_Hight_Purple").GetComponent<AI_Enemy_Slim_Hight_Purple>();
        }
        //Враги Ии
        if (_pa.EnableFatLowBlack == true)
        {
            _enemyFatLowBlack = GameObject.Find("Fat_Low_Black").GetComponent<AI_Enemy_Fat_Low_Black>();
        }
        //Враги Ии
        if (_pa.EnableFatLowOrange == true)
        {
            _enemyFatLowOrange = GameObject.Find("Fat_Low_Orange").GetComponent<AI_Enemy_Fat_Low_Orange>();
        }
        //Враги Ии
        if (_pa.EnableSlimHightGreen == true)
        {
            _enemySlimHightGreen = GameObject.Find("Slim_Hight_Green").GetComponent<AI_Enemy_Slim_Hight_Green>();
        }
        //Враги Ии
        if (_pa.EnableSlimLowYellow == true)
        {
            _enemySlimLowYellow = GameObject.Find("Slim_Low_Yellow").GetComponent<AI_Enemy_Slim_Low_Yellow>();
        }
        //Враги Ии
        if (_pa.EnableSlimLowGray == true)
        {
            _enemySlimLowGray = GameObject.Find("Slim_Low_Gray").GetComponent<AI_Enemy_Slim_Low_Gray>();
        }
        //Враги Ии
        if (_pa.EnableFatLowBlue == true)
        {
            _enemyFatLowBlue = GameObject.Find("Fat_Low_Blue").GetComponent<AI_Enemy_Fat_Low_Blue>();
        }
        //Враги Ии
        if (_pa.EnableSlimLowWhite == true)
        {
            _enemySlimLowWhite = GameObject.Find("Slim_Low_White").GetComponent<AI_Enemy_Slim_Low_White>();
        }
        //Параметры
        EnemyStatsPlayerLevel();
        //Навигация врага
        _agent = GetComponent<NavMeshAgent>();
        //Собственая позиция
        _thisPosition = GetComponent<Transform>();
        //Добавление скорости к врагу
        _agent.speed = _moveSpeed;
        //Таймер
        _timer = 0;
        _timerBool = false;
    }
    /// <summary>
    /// Runs in a fixed order each frame: animator sync, death check, timer, timer reset, target
    /// check, then movement or attack. Because the animator is fed first, an attack flag set at the
    /// end of one frame reaches the Animator at the start of the next. The reset branch clears it
    /// again in that same frame.
    /// </summary>
    void Update()
    {
        //Аниматции
        _animator.SetBool("Run", _run);
        _animator.SetBool("Atack_L", _atackL);
        _animator.SetBool("Atack_R", _atackR);
        _animator.SetBool("Get_Hit_L", _getHitL);
        _animator.SetBool("Get_Hit_R", _getHitR);
        //Сбор статистики
        if (_hp <= 0)
        {
            // Death is judged on HP as it stands now, including damage written through EnemyHP by
            // other scripts. Destroy takes effect only after the current frame, so the rest of
            // this Update still runs once.
            _wlSystem.CurrCountWin += 1;
            // Only the call whose level equals Stats.PlayerLevel adds anything, giving 100 XP per
            // player level. At level 3 only EnemyXPPerLevel(3, 300) matches, adding 300. Levels
            // outside 1..15 get no XP.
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
            //Монеты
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
            // Unity's overloaded == makes references to a destroyed object compare equal to null.
            // The _target == null checks in this class rely on this to notice dead targets.
            Destroy(gameObject);
        }
        //таймер
        if (_timerBool == true)
        {
            // Adds real frame time, so the attack interval is measured in seconds whatever the
            // frame rate.
            _timer += Time.deltaTime;
        }
        //Сброс таймера
        if (_timerBool == false)
        {
            // This branch runs on every frame the timer is stopped, not just once. Each time, it
            // clears this enemy's attack flags and the hit flags of every enabled enemy, so a hit
            // flag set by Atack stays true only until the next frame this branch runs.
            _atackR = false;
            _atackL = false;
            //Враги Ии
            if (_pa.EnableFatHightBrown == true)
            {
                // Guarded by the same flag as the lookup in Start, since the script reference
                // stays null when that enemy is disabled.
                _enemyFatHightBrown.GetHitL = false;
                _enemyFatHightBrown.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableFatHightRed == true)
            {
                _enemyFatHightRed.GetHitL = false;
                _enemyFatHightRed.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableFatLowOrange == true)
            {
                _enemyFatLowOrange.GetHitL = false;
                _enemyFatLowOrange.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableSlimHightPurple == true)
            {
                _enemySlimHightPurple.GetHitL = false;
                _enemySlimHightPurple.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableFatLowBlack == true)
            {
                _enemyFatLowBlack.GetHitL = false;
                _enemyFatLowBlack.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableFatHightBlue == true)
            {
                _enemyFatHightBlue.GetHitL = false;
                _enemyFatHightBlue.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableSlimHightGreen == true)
            {
                _enemySlimHightGreen.GetHitL = false;
                _enemySlimHightGreen.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableSlimLowYellow == true)
            {
                _enemySlimLowYellow.GetHitL = false;
                _enemySlimLowYellow.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableSlimLowGray == true)
            {
                _enemySlimLowGray.GetHitL = false;
                _enemySlimLowGray.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableFatLowBlue == true)
            {
                _enemyFatLowBlue.GetHitL = false;
                _enemyFatLowBlue.GetHitR = false;
            }
            //Враги Ии
            if (_pa.EnableSlimLowWhite == true)
            {
                _enemySlimLowWhite.GetHitL = false;
                _enemySlimLowWhite.GetHitR = false;
            }
            // Zeroing here means the next strike needs a full _atackSpeed of counted time again.
            _timer = 0;
        }
        //Если цели нет, выбираем новую
        if (_target == null)
        {
            // CheckTarget redraws only while at least one enemy target field is null. A destroyed
            // target compares equal to null, which is how a kill leads to a new pick.
            CheckTarget();
        }
        //Ходьба до цели
        if (Vector3.Distance(_target.position, _thisPosition.position) >= 2.0f)
        {
            // Beyond 2 units the agent re-paths to the target's current position every frame, so a
            // moving target is followed.
            _agent.SetDestination(_target.transform.position);
            _run = true;
        }
        //Если в радиусе врага, враг перестает идти и начинает атаковать
        else
        {
            // Within 2 units the enemy faces the target and stops its run animation.
            // SetDestination is no longer called, so the agent keeps its last destination.
            transform.LookAt(_target.position);
            _run = false;
            // Being in range is not enough: OnTriggerEnter must also have seen the current
            // target's collider before the timer starts counting.
            if(_trigger == true)
            {
                _timerBool = true;
                // Example: at player level 4, _atackSpeed is 2.9 - 0.4 = 2.5, so one strike lands
                // after 2.5 seconds of counted contact. The timer is then stopped, and the reset
                // branch zeroes it on the next frame.
                if (_timer >= _atackSpeed)
                {
                    // The exclusive upper bound makes this 1 or 2 with equal odds. The result
                    // picks the left or right attack animation, and Atack passes the same side on
                    // as the target's hit side.
                    int animationAtack = Random.Range(1, 3);
                    if (animationAtack == 1)
                    {
                        _atackL = true;
                    }
                    if (animationAtack == 2)
                    {
                        _atackR = true;
                    }
                    // Atack reads _atackL and _atackR, so they have to be set before this call.
                    Atack();
                    _timerBool = false;
                }
            }
            else if (_trigger == false)
            {
                // Leaving the target's trigger stops the timer, and the reset branch then discards
                // the partial wait.
                _timerBool = false;
            }
        }
    }
    //Метод атака
    private void Atack()
    {
        //Атакавать игрока
        if (_target == _targetPlayer)
        {
            // Atack compares _target by reference against each target field and handles only the
            // first match. Each enemy branch subtracts the full damage, while the player branch
            // first rolls against defence. This roll falls in the range 1..99.
            _randDefence = Random.Range(1, 100);
            //Если защита игрока почти наносит урон
            if (_stats.PlayerDefence <= _randDefence && _pa.BlockSlimHightRed == false)
            {
                // The hit lands when PlayerDefence is at or below the roll and the player is not
                // blocking this enemy. Example: with defence 30, a roll of 45 deals _damage and a
                // roll of 20 deals nothing, so 29 of the 99 possible rolls miss.
                _stats.PlayerHP -= _damage;
                //Если было выбрано что враг ударит левым ударом
                if (_atackL == true)
                {
                    // Sets the Get_Hit flag on PlayerAtack that matches the attack side chosen in
                    // Update.
                    _pa.Get_Hit_L = true;
                }
                //Если было выбрано что враг ударит правым ударом
                if (_atackR == true)
                {
                    _pa.Get_Hit_R = true;
                }
            }
            //Проверка на проигрышь
            if (_stats.PlayerHP <= 0)
            {
                // This loss check runs after every strike on the player, including those that
                // dealt no damage, so it also catches HP lowered by other sources.
                _wlSystem.Loose = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemyFatHightBrown)
        {
            //Если цель не назначен
            if (_targetEnemyFatHightBrown == null)
            {
                // The null check can redraw _target, but the damage below still goes to the script
                // reference cached in Start for this branch.
                CheckTarget();
            }
            //Нанесение урона
            _enemyFatHightBrown.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                // The hit side copies the attack side chosen in Update. Update's reset branch
                // clears the flag again on the next frame.
                _enemyFatHightBrown.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemyFatHightBrown.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemyFatHightRed)
        {
            //Если цель не назначен
            if (_targetEnemyFatHightRed == null)
            {
                // These branches run in a different order from RandomTarget's numbering. The order
                // only matters if two target fields refer to the same Transform, in which case the
                // earlier branch wins.
                CheckTarget();
            }
            //Нанесение урона
            _enemyFatHightRed.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemyFatHightRed.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemyFatHightRed.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemySlimLowGray)
        {
            //Если цель не назначен
            if (_targetEnemySlimLowGray == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemySlimLowGray.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemySlimLowGray.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemySlimLowGray.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemyFatHightBlue)
        {
            //Если цель не назначен
            if (_targetEnemyFatHightBlue == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemyFatHightBlue.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemyFatHightBlue.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemyFatHightBlue.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemySlimHightGreen)
        {
            //Если цель не назначен
            if (_targetEnemySlimHightGreen == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemySlimHightGreen.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemySlimHightGreen.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemySlimHightGreen.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemyFatLowBlue)
        {
            //Если цель не назначен
            if (_targetEnemyFatLowBlue == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemyFatLowBlue.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemyFatLowBlue.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemyFatLowBlue.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemyFatLowBlack)
        {
            //Если цель не назначен
            if (_targetEnemyFatLowBlack == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemyFatLowBlack.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemyFatLowBlack.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemyFatLowBlack.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemyFatLowOrange)
        {
            //Если цель не назначен
            if (_targetEnemyFatLowOrange == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemyFatLowOrange.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemyFatLowOrange.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemyFatLowOrange.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemySlimHightPurple)
        {
            //Если цель не назначен
            if (_targetEnemySlimHightPurple == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemySlimHightPurple.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemySlimHightPurple.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemySlimHightPurple.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemySlimLowYellow)
        {
            //Если цель не назначен
            if (_targetEnemySlimLowYellow == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemySlimLowYellow.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemySlimLowYellow.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemySlimLowYellow.GetHitR = true;
            }
        }
        //Атакавать врага
        else if (_target == _targetEnemySlimLowWhite)
        {
            //Если цель не назначен
            if (_targetEnemySlimLowWhite == null)
            {
                CheckTarget();
            }
            //Нанесение урона
            _enemySlimLowWhite.EnemyHP -= _damage;
            //Если было выбрано что враг ударит левым ударом
            if (_atackL == true)
            {
                _enemySlimLowWhite.GetHitL = true;
            }
            //Если было выбрано что враг ударит правым ударом
            if (_atackR == true)
            {
                _enemySlimLowWhite.GetHitR = true;
            }
        }
    }
    //Метод определение цели
    private void CheckTarget()
    {
        // Tests the eleven enemy target fields in order and draws a new target on the first null
        // one. If all of them are set, _target is left unchanged. The player field is not tested
        // here.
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
        else if (_targetEnemySlimHightPurple == null)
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
    /// Maps 1 to the player and 2..12 to the eleven enemies, setting _target and _collider together
    /// so the trigger methods watch the chosen target's collider. Values outside 1..12 leave both
    /// unchanged.
    /// </summary>
    private void RandomTarget(int i)
    {
        if (i == 1)
        {
            _target = _targetPlayer;
            _collider = _colliderPlayer;
        }
        else if (i == 2)
        {
            _target = _targetEnemyFatHightBrown;
            _collider = _colliderEnemyFatHightBrown;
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
            _target = _targetEnemySlimHightPurple;
            _collider = _colliderEnemySlimHightPurple;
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
        // A null pick means that slot's target is gone or unassigned. Handing off to CheckTarget
        // draws again, so the two methods keep calling each other until a non-null target is
        // chosen or no enemy field is null.
        if (_target == null)
        {
            CheckTarget();
        }
    }
    //Статистика
    private void EnemyXPPerLevel(int level, int exp)
    {
        // Adds exp only when level equals the player's current level. Update calls this once for
        // each level from 1 to 15, so exactly one call matches for a player in that range.
        if (_stats.PlayerLevel == level)
        {
            _stats.GetExpiriencePerLevel += exp;
        }
    }
    private void EnemyCoinsPerLevel(int level, int coins)
    {
        // Uses the same matching rule as EnemyXPPerLevel, adding to the coin total instead.
        if (_stats.PlayerLevel == level)
        {
            _stats.GetCoinPerLevel += coins;
        }
    }
    //Параметры врага от уровня игрока
    private void EnemyStatsPlayerLevel()
    {
        //Если уровень 1
        if (_stats.PlayerLevel == 1)
        {
            // Each level L adds 5L HP and 2L damage and takes 0.1L seconds off the attack
            // interval. At level 15 this gives 215 HP, 44 damage and a 1.4 second interval. Levels
            // outside 1..15 keep the base 140, 14 and 2.9.
            _hp += 5;
            _damage += 2;
            _atackSpeed -= 0.1f;
        }
        //Если уровень 2
        else if (_stats.PlayerLevel == 2)
        {
            _hp += 10;
            _damage += 4;
            _atackSpeed -= 0.2f;
        }
        //Если уровень 3
        else if (_stats.PlayerLevel == 3)
        {
            _hp += 15;
            _damage += 6;
            _atackSpeed -= 0.3f;
        }
        //Если уровень 4
        else if (_stats.PlayerLevel == 4)
        {
            _hp += 20;
            _damage += 8;
            _atackSpeed -= 0.4f;
        }
        //Если уровень 5
        else if (_stats.PlayerLevel == 5)
        {
            _hp += 25;
            _damage += 10;
            _atackSpeed -= 0.5f;
        }
        //Если уровень 6
        else if (_stats.PlayerLevel == 6)
        {
            _hp += 30;
            _damage += 12;
            _atackSpeed -= 0.6f;
        }
        //Если уровень 7
        else if (_stats.PlayerLevel == 7)
        {
            _hp += 35;
            _damage += 14;
            _atackSpeed -= 0.7f;
        }
        //Если уровень 8
        else if (_stats.PlayerLevel == 8)
        {
            _hp += 40;
            _damage += 16;
            _atackSpeed -= 0.8f;
        }
        //Если уровень 9
        else if (_stats.PlayerLevel == 9)
        {
            _hp += 45;
            _damage += 18;
            _atackSpeed -= 0.9f;
        }
        //Если уровень 10
        else if (_stats.PlayerLevel == 10)
        {
            _hp += 50;
            _damage += 20;
            _atackSpeed -= 1;
        }
        //Если уровень 11
        else if (_stats.PlayerLevel == 11)
        {
            _hp += 55;
            _damage += 22;
            _atackSpeed -= 1.1f;
        }
        //Если уровень 12
        else if (_stats.PlayerLevel == 12)
        {
            _hp += 60;
            _damage += 24;
            _atackSpeed -= 1.2f;
        }
        //Если уровень 13
        else if (_stats.PlayerLevel == 13)
        {
            _hp += 65;
            _damage += 26;
            _atackSpeed -= 1.3f;
        }
        //Если уровень 14
        else if (_stats.PlayerLevel == 14)
        {
            _hp += 70;
            _damage += 28;
            _atackSpeed -= 1.4f;
        }
        //Если уровень 15
        else if (_stats.PlayerLevel == 15)
        {
            _hp += 75;
            _damage += 30;
            _atackSpeed -= 1.5f;
        }
    }
    //Методы
    //При контакте с целью включается атака
    private void OnTriggerEnter(Collider other)
    {
        // Only the current target's collider counts; contact with any other collider, including
        // other enemies, leaves _trigger unchanged. Unity raises these events only when one of the
        // colliders is a trigger and one of the objects has a Rigidbody.
        if (other == _collider)
        {
            _trigger = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        // Exit for the current target clears _trigger, which makes Update stop and reset the
        // attack timer.
        if (other == _collider)
        {
            _trigger = false;
        }
    }
    /// <summary>
    /// Other scripts read and write this enemy's HP through this property. A value at or below zero
    /// triggers the death rewards and Destroy on this enemy's following Update.
    /// </summary>
    public int EnemyHP
    {
        get => _hp;
        set => _hp = value;
    }
    /// <summary>
    /// Hit flags set from outside are pushed to the Get_Hit animator parameters at the top of this
    /// enemy's next Update.
    /// </summary>
    public bool GetHitL
    {
        get => _getHitL;
        set => _getHitL = value;
    }
    public bool GetHitR
    {
        get => _getHitR;
        set => _getHitR = value;
    }
}
