/*
 * Runs one enemy: at start it picks a random target (the player or one of six other enemies), sets
 * its stats from its type flag and the player's level, and then each frame chases that target with
 * a NavMeshAgent. It attacks on a timer while the target's collider is inside its trigger. Other
 * instances lower its HP through EnemyHP, and each frame it checks whether that HP has reached
 * zero. On death it counts a win, pays XP and coins for the player's level, may grant a boss item
 * through PlayerPrefs, and destroys itself. Target choice is shared state: _rand picks a slot,
 * RandTarget copies it into _target, _collider and _targetEnemy, and CheckTarget rerolls when a
 * target is gone.
 */
using UnityEngine;
using UnityEngine.UI; 

public class AI_Enemy_01: MonoBehaviour {

    /// <summary>
    /// Target slots chosen by _rand: 1 is the player and 2 to 7 are enemies One to Six; each slot
    /// has a matching collider below.
    /// </summary>
    [SerializeField]
    private Transform _targetPlayer, _targetEnemyOne, _targetEnemyTwo, _targetEnemyThree, _targetEnemyFour, _targetEnemyFive, _targetEnemySix;
    private Transform _target, _thisPosition;
    /// <summary>
    /// The AI_Enemy_01 component on the current target, if it has one; Atack damages the target
    /// through it, and CurrentEnemyHP resets it on every target change.
    /// </summary>
    private AI_Enemy_01 _targetEnemy;
    private UnityEngine.AI.NavMeshAgent _agent;
    /// <summary>
    /// Type flags; EnemyStats uses the first true one in the order FatLow, FatHight, SlimLow,
    /// SlimHight, FarmBoss, BarnBoss, and the same order picks the reward branch on death.
    /// </summary>
    [SerializeField]
    private bool _enemyFatLow, _enemySlimLow, _enemyFatHight, _enemySlimHight, _enemyFarmBoss, _enemyBarnBoss;
    /// <summary>
    /// Paired with the target transforms slot by slot; _collider holds the one for the current
    /// target and is the only collider the trigger callbacks react to.
    /// </summary>
    [SerializeField]
    private Collider _colliderPlayer, _colliderOne, _colliderTwo, _colliderThree, _colliderFour, _colliderFive, _colliderSix;
    private Collider _collider;
    /// <summary>
    /// True while the current target's collider is inside this object's trigger; attacks happen
    /// only while it is set and the target is under 2.5 units away.
    /// </summary>
    private bool _trigger;
    private Stats _stats;
    /// <summary>
    /// Seconds gathered while _timerBool is true; an attack fires when this reaches _atackSpeed.
    /// </summary>
    private float _timer;
    private bool _timerBool;
    private WLSystem _wlSystem;
    private int  _playerHP, _randDefence, _randDrop;
    private int _farmBossItemChance, _barnBossItemChance, _randBossFarm, _randBossBarn, _randItem;
    [SerializeField]
    private Text _itemGetText;

    /// <summary>
    /// Per-type base values; the plain _damage, _hp, _moveSpeed and _atackSpeed are the live
    /// values, with these defaults kept only when no type flag is set.
    /// </summary>
    private int _damageFatLow = 15, _damageSlimLow = 10 ,_damageFatHight = 20, _damageSlimHight = 15, _damageFarmBoss = 25, _damageBarnBoss = 30, _damage = 10;
    private int _hpFatLow = 150, _hpSlimLow = 100, _hpFatHight = 200, _hpSlimHight = 150, _hpFarmBoss = 300, _hpBarnBoss = 400, _hp = 100;

    private float _moveSpeedFatLow = 4.5f, _moveSpeedSlimLow = 6, _moveSpeedFatHight = 4, _moveSpeedSlimHight = 6.5f, _moveSpeedFarmBoss = 4.5f, _moveSpeedBarnBoss = 4.5f, _moveSpeed = 1;
    /// <summary>
    /// Attack speed is a wait in seconds between hits, so a lower value attacks more often.
    /// </summary>
    private float _atackSpeedFatLow = 3, _atackSpeedSlimLow = 2, _atackSpeedFatHight = 3.5f, _atackSpeedSlimHight = 2.5f, _atackSpeedFarmBoss = 3, _atackSpeedBarnBoss = 3, _atackSpeed = 1;

    private UnityEngine.Animator _animator;

    /// <summary>
    /// Animator flags pushed to the Animator every frame; the hit flags are changed only through
    /// GetHitL and GetHitR.
    /// </summary>
    private bool _run, _atackL, _atackR, _getHitL, _getHitR;

   
    /// <summary>
    /// Target slot from 1 to 7, read by RandTarget.
    /// </summary>
    private int _rand;

    /// <summary>
    /// Order matters here: the target and components are resolved first, and the stats are computed
    /// before they are copied into the agent.
    /// </summary>
    void Start()
    {

        // The int overload excludes the upper bound, so this yields 1 to 7.
        _rand = Random.Range(1, 8);        
        // Each call reads the same _rand, so the calls only pick again when the chosen slot is
        // null and CheckTarget rerolls.
        RandTarget(1);
        RandTarget(2);
        RandTarget(3);
        RandTarget(4);
        RandTarget(5);
        RandTarget(6);
        RandTarget(7);

        _animator = GetComponent<UnityEngine.Animator>(); 

        // Needs one object tagged World holding WLSystem and one tagged Stats holding Stats in the
        // scene.
        _wlSystem = GameObject.FindGameObjectWithTag("World").GetComponent<WLSystem>();

        _agent = GetComponent<UnityEngine.AI.NavMeshAgent>();

        _thisPosition = GetComponent<Transform>();

        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();

        // EnemyStats overwrites the live values, so it must run before the level bonus is added.
        // Example: FatLow at player level 3 gives HP 150+15=165, damage 15+6=21 and attack wait
        // 3-0.3=2.7 s.
        EnemyStats();
        EnemyStatsPlayerLevel();
        _agent.speed = _moveSpeed;

        _timer = 0;
        _timerBool = false;

        _farmBossItemChance = 10;
        _barnBossItemChance = 20;

        // Cleared at spawn; the boss-drop text stays on this shared UI element after the enemy
        // itself is destroyed.
        _itemGetText.text = string.Empty;

        _run = false;

        _atackL = false;
        _atackR = false;

        _getHitL = false;
        _getHitR = false;
    }

    void Update()
    {
        // Flags set at the end of the previous frame reach the Animator here, before the timer
        // block below can clear the attack flags.
        _animator.SetBool("Run", _run);

        _animator.SetBool("Atack_L", _atackL);
        _animator.SetBool("Atack_R", _atackR);

        _animator.SetBool("Get_Hit_L", _getHitL);
        _animator.SetBool("Get_Hit_R", _getHitR);

        // Death is checked every frame because other enemies lower _hp from their own Atack.
        if (_hp <= 0)
        {
            // Counted for any death, including when no type flag is set and so no reward is paid.
            _wlSystem.CurrCountWin += 1;

            // Every type pays the same amounts: 100 XP and 10 coins per player level, given only
            // for levels 1 to 15 (at level 4, 400 XP and 40 coins). Each call pays only when its
            // level matches.
            if (_enemyFatLow)
            {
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
            }
            else if (_enemyFatHight)
            {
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
            }
            else if (_enemySlimLow)
            {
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
            }
            else if (_enemySlimHight)
            {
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
            }
            else if (_enemyFarmBoss)
            {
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

                // Both rolls give 1 to 99, so the drop happens on 10 of 99 values here and on 20
                // of 99 for the barn boss.
                _randBossFarm = Random.Range(1, 100);
                _randItem = Random.Range(1, 100);

                if (_randBossFarm <= _farmBossItemChance)
                {
                    // Item bands: 1–24 boots, 25–49 helmet, 50–74 chest, 75–99 pants. The
                    // PlayerPrefs key is set to 1 and the message is shown.
                    if (_randItem < 25)
                    {
                        PlayerPrefs.SetInt("CurrentOneBootsBuy", 1);
                        _itemGetText.text = "Congratulations : Your booty Boots";
                    }
                    else if (_randItem >= 25 && _randItem < 50)
                    {
                        PlayerPrefs.SetInt("CurrentOneHelmetBuy", 1);
                        _itemGetText.text = "Congratulations : Your booty Helmet";
                    }
                    else if (_randItem >= 50 && _randItem < 75)
                    {
                        PlayerPrefs.SetInt("CurrentOneChestBuy", 1);
                        _itemGetText.text = "Congratulations : Your booty Chest";
                    }
                    else if (_randItem >= 75 && _randItem < 100)
                    {
                        PlayerPrefs.SetInt("CurrentOnePantsBuy", 1);
                        _itemGetText.text = "Congratulations : Your booty Pants";
                    }
                }
            }
            else if (_enemyBarnBoss)
            {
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

                _randBossBarn = Random.Range(1, 100);
                _randItem = Random.Range(1, 100);

                if (_randBossBarn <= _barnBossItemChance)
                {
                    if (_randItem < 25)
                    {
                        PlayerPrefs.SetInt("CurrentOneBootsBuy", 1);
                        _itemGetText.text = "Congratulations : Your booty Boots";
                    }
                    else if (_randItem >= 25 && _randItem < 50)
                    {
                        PlayerPrefs.SetInt("CurrentOneHelmetBuy", 1);
                        _itemGetText.text = "Congratulations : Your booty Helmet";
                    }
                    else if (_randItem >= 50 && _randItem < 75)
                    {
                        PlayerPrefs.SetInt("CurrentOneChestBuy", 1);
                        _itemGetText.text = "Congratulations : Your booty Chest";
                    }
                    else if (_randItem >= 75 && _randItem < 100)
                    {
                        PlayerPrefs.SetInt("CurrentOnePantsBuy", 1);
                        _itemGetText.text = "Congratulations : Your booty Pants";
                    }
                }
            }
            // Unity's Destroy takes effect after the current frame, so the rest of this Update
            // still runs once more.
            Destroy(gameObject);
        }

        // Attack flags last one frame. When an attack fires, _timerBool goes false; on the next
        // frame the flags are pushed to the Animator first, then this block clears them and resets
        // the timer, and the in-range code starts counting again.
        if(_timerBool == true)
        {
            _timer += Time.deltaTime;
        }
        if(_timerBool == false)
        {
            _atackR = false;
            _atackL = false;
            _timer = 0;
        }

       // A destroyed target's Transform compares equal to null in Unity, so killing the current
       // target leads to a new pick here.
       if (_target == null)
        {          
            CheckTarget();
            CurrentEnemyHP();
        }

        // Beyond 2.5 units the agent keeps getting a new destination each frame; inside that range
        // it stops running and may attack.
        if (Vector3.Distance(_target.position, _thisPosition.position) >= 2.5f)
        {
            _agent.SetDestination(_target.position);
            _run = true;
        }
        else
        {
            _run = false;
            // Leaving the trigger stops and clears the timer, so a target that steps out and back
            // in waits the full _atackSpeed again.
            if (_trigger == true)
            {
                _timerBool = true;
                if (_timer >= _atackSpeed)
                {
                    Atack();
                    // Gives 1 or 2 and picks which attack animation plays.
                    int animationAtack = Random.Range(1, 3);
                    if (animationAtack == 1)
                    {
                        _atackL = true;
                    }
                    if (animationAtack == 2)
                    {
                        _atackR = true;
                    }
                    _timerBool = false;
                }
            }
            else if(_trigger == false)
            {
                _timerBool = false;
            }
        }
    }

    /// <summary>
    /// Finds the first enemy slot from One to Six that has gone null, rerolls _rand and picks again
    /// through RandTarget. The player slot is never checked, and nothing happens when all six enemy
    /// slots are still set.
    /// </summary>
    void CheckTarget()
    {
        if(_targetEnemyOne == null)
        {
            _rand = Random.Range(1, 8);
            RandTarget(1);
            RandTarget(3);
            RandTarget(4);
            RandTarget(5);
            RandTarget(6);
            RandTarget(7);
        }
        else if (_targetEnemyTwo == null)
        {
            _rand = Random.Range(1, 8);
            RandTarget(1);
            RandTarget(2);
            RandTarget(4);
            RandTarget(5);
            RandTarget(6);
            RandTarget(7);
        }
        else if (_targetEnemyThree == null)
        {
            _rand = Random.Range(1, 8);
            RandTarget(1);
            RandTarget(3);
            RandTarget(2);
            RandTarget(5);
            RandTarget(6);
            RandTarget(7);
        }
        else if (_targetEnemyFour == null)
        {
            _rand = Random.Range(1, 8);
            RandTarget(1);
            RandTarget(3);
            RandTarget(4);
            RandTarget(2);
            RandTarget(6);
            RandTarget(7);
        }
        else if (_targetEnemyFive == null)
        {
            _rand = Random.Range(1, 8);
            RandTarget(1);
            RandTarget(3);
            RandTarget(4);
            RandTarget(5);
            RandTarget(2);
            RandTarget(7);
        }
        else if (_targetEnemySix == null)
        {
            _rand = Random.Range(1, 8);
            RandTarget(1);
            RandTarget(3);
            RandTarget(4);
            RandTarget(5);
            RandTarget(6);
            RandTarget(2);
        }
    }

    /// <summary>
    /// Deals one hit to the current target. The player is damaged through Stats with a defence
    /// roll; another enemy is damaged through its EnemyHP, and its own Update handles the death.
    /// </summary>
    void Atack()
    {
        if (_target == _targetPlayer)
        {
            _randDefence = Random.Range(1, 100);
            // The hit lands when the roll is at least PlayerDefence. Example: with defence 30,
            // rolls 30 to 99 hit (70 of 99) and rolls 1 to 29 are blocked.
            if (_stats.PlayerDefence <= _randDefence)
            {
                _stats.PlayerHP -= _damage;
            }
            // Checked after every player attack, blocked or not, so the loss flag follows any HP
            // already at or below zero.
            if (_stats.PlayerHP <= 0)
            {
                _wlSystem.Loose = true;
            }
        }
        else if (_targetEnemy != null)
        {
            _targetEnemy.EnemyHP -= _damage;
        }
    }

    /// <summary>
    /// Clears the cached component first, so an old target's component is never kept after a
    /// switch.
    /// </summary>
    void CurrentEnemyHP()
    {
        _targetEnemy = null;
        if (_target != null)
        {
            _targetEnemy = _target.GetComponent<AI_Enemy_01>();
        }
    }


    /// <summary>
    /// Maps _rand to a target and its paired collider, then refreshes _targetEnemy. The argument is
    /// not read; the choice comes only from _rand.
    /// </summary>
    void RandTarget(int i)
    {
        if (_rand == 1)
        {
            _target = _targetPlayer;
            _collider = _colliderPlayer;
            CurrentEnemyHP();
        }
        else if (_rand == 2)
        {
            _target = _targetEnemyOne;
            _collider = _colliderOne;
            CurrentEnemyHP();
        }
        else if (_rand == 3)
        {
            _target = _targetEnemyTwo;
            _collider = _colliderTwo;
            CurrentEnemyHP();
        }
        else if (_rand == 4)
        {
            _target = _targetEnemyThree;
            _collider = _colliderThree;
            CurrentEnemyHP();
        }
        else if (_rand == 5)
        {
            _target = _targetEnemyFour;
            _collider = _colliderFour;
            CurrentEnemyHP();
        }
        else if (_rand == 6)
        {
            _target = _targetEnemyFive;
            _collider = _colliderFive;
            CurrentEnemyHP();
        }
        else if (_rand == 7)
        {
            _target = _targetEnemySix;
            _collider = _colliderSix;
            CurrentEnemyHP();
        }
        // An empty slot sends control to CheckTarget, which rerolls _rand and calls back here.
        if (_target == null)
        {
            CheckTarget();
        }
    }

    /// <summary>
    /// Adds exp only when the player's level equals level, so of the fifteen calls made on death
    /// only one pays. The coin method below works the same way.
    /// </summary>
    void EnemyXPPerLevel(int level, int exp)
    {
        if (_stats.PlayerLevel == level)
        {
            _stats.PlayerEXP += exp;
        }
    }

    void EnemyCoinsPerLevel(int level, int coins)
    {
        if (_stats.PlayerLevel == level)
        {
            _stats.PlayerCoins += coins;
        }
    }

    /// <summary>
    /// Adds a bonus that grows in steps of 5 HP, 2 damage and 0.1 s less attack wait per player
    /// level, for levels 1 to 15 only. Example: at level 10, +50 HP, +20 damage and 1 s less wait.
    /// Other levels get no bonus.
    /// </summary>
    void EnemyStatsPlayerLevel()
    {
        if (_stats.PlayerLevel == 1)
        {
            _hp += 5;
            _damage += 2;
            _atackSpeed -= 0.1F;
        }
        else if (_stats.PlayerLevel == 2)
        {
            _hp += 10;
            _damage += 4;
            _atackSpeed -= 0.2F;
        }
        else if (_stats.PlayerLevel == 3)
        {
            _hp += 15;
            _damage += 6;
            _atackSpeed -= 0.3F;
        }
        else if (_stats.PlayerLevel == 4)
        {
            _hp += 20;
            _damage += 8;
            _atackSpeed -= 0.4F;
        }
        else if (_stats.PlayerLevel == 5)
        {
            _hp += 25;
            _damage += 10;
            _atackSpeed -= 0.5F;
        }
        else if (_stats.PlayerLevel == 6)
        {
            _hp += 30;
            _damage += 12;
            _atackSpeed -= 0.6F;
        }
        else if (_stats.PlayerLevel == 7)
        {
            _hp += 35;
            _damage += 14;
            _atackSpeed -= 0.7F;
        }
        else if (_stats.PlayerLevel == 8)
        {
            _hp += 40;
            _damage += 16;
            _atackSpeed -= 0.8F;
        }
        else if (_stats.PlayerLevel == 9)
        {
            _hp += 45;
            _damage += 18;
            _atackSpeed -= 0.9F;
        }
        else if (_stats.PlayerLevel == 10)
        {
            _hp += 50;
            _damage += 20;
            _atackSpeed -= 1F;
        }
        else if (_stats.PlayerLevel == 11)
        {
            _hp += 55;
            _damage += 22;
            _atackSpeed -= 1.1F;
        }
        else if (_stats.PlayerLevel == 12)
        {
            _hp += 60;
            _damage += 24;
            _atackSpeed -= 1.2F;
        }
        else if (_stats.PlayerLevel == 13)
        {
            _hp += 65;
            _damage += 26;
            _atackSpeed -= 1.3F;
        }
        else if (_stats.PlayerLevel == 14)
        {
            _hp += 70;
            _damage += 28;
            _atackSpeed -= 1.4F;
        }
        else if (_stats.PlayerLevel == 15)
        {
            _hp += 75;
            _damage += 30;
            _atackSpeed -= 1.5F;
        }
    }

    /// <summary>
    /// Copies the stats of the first true type flag into the live values; with no flag set, the
    /// field defaults (100 HP, 10 damage, speed 1, wait 1 s) stay.
    /// </summary>
    void EnemyStats() 
    {
        if (_enemyFatLow == true)
        {
            _damage = _damageFatLow;
            _hp = _hpFatLow;
            _moveSpeed = _moveSpeedFatLow;
            _atackSpeed = _atackSpeedFatLow;
        }
        else if (_enemyFatHight == true)
        {
            _damage = _damageFatHight;
            _hp = _hpFatHight;
            _moveSpeed = _moveSpeedFatHight;
            _atackSpeed = _atackSpeedFatHight;
        }
        else if (_enemySlimLow == true)
        {
            _damage = _damageSlimLow;
            _hp = _hpSlimLow;
            _moveSpeed = _moveSpeedSlimLow;
            _atackSpeed = _atackSpeedSlimLow;
        }
        else if (_enemySlimHight == true)
        {
            _damage = _damageSlimHight;
            _hp = _hpSlimHight;
            _moveSpeed = _moveSpeedSlimHight;
            _atackSpeed = _atackSpeedSlimHight;
        }
        else if (_enemyFarmBoss == true)
        {
            _damage = _damageFarmBoss;
            _hp = _hpFarmBoss;
            _moveSpeed = _moveSpeedFarmBoss;
            _atackSpeed = _atackSpeedFarmBoss;
        }
        else if (_enemyBarnBoss == true)
        {
            _damage = _damageBarnBoss;
            _hp = _hpBarnBoss;
            _moveSpeed = _moveSpeedBarnBoss;
            _atackSpeed = _atackSpeedBarnBoss;
        }

    }

    /// <summary>
    /// Only the current target's collider counts, so other bodies passing through the trigger do
    /// not enable attacks.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(other == _collider)
        {
            _trigger = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other == _collider)
        {
            _trigger = false;
        }
    }

    /// <summary>
    /// Read and written by other enemies' Atack; a value at or below zero makes this enemy die on
    /// its next Update.
    /// </summary>
    public int EnemyHP
    {
        get
        {
            return _hp;
        }
        set
        {
            _hp = value;
        }
    }

    /// <summary>
    /// Set from outside and sent to the Animator's Get_Hit_L parameter every frame; GetHitR works
    /// the same way for Get_Hit_R.
    /// </summary>
    public bool GetHitL
    {
        get
        {
            return _getHitL;
        }
        set
        {
            _getHitL = value;
        }
    }

    public bool GetHitR
    {
        get
        {
            return _getHitR;
        }
        set
        {
            _getHitR = value;
        }
    }
}
