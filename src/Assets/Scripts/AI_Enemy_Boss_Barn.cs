/*
 * Drives a melee boss that chases the player on a NavMesh, strikes on a timer while the player is
 * both within 2 units and inside its trigger, and grants level-based rewards when its HP reaches
 * zero. Start finds the shared Stats, WLSystem and PlayerAtack objects by tag and scales the base
 * stats to the player's level once. Each Update pushes the state bools to the Animator, then
 * handles death, then the attack timer, then either chasing or attacking. Hits go straight into
 * Stats.PlayerHP, and WLSystem receives the loss flag, the win count and the boss-dead flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class AI_Enemy_Boss_Barn : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector; Update reads its position every frame to chase and face the
    /// player.
    /// </summary>
    [SerializeField] private Transform _targetPlayer;
    /// <summary>
    /// Only this collider changes _trigger in the trigger callbacks; any other collider entering or
    /// leaving is ignored.
    /// </summary>
    [SerializeField] private Collider _colliderPlayer;
    private Animator _animator;
    private bool _run;
    private bool _atackL;
    private bool _atackR;
    private bool _atackLegL;
    private bool _atackLegR;
    private bool _getHitL;
    private bool _getHitR;
    private int _damage;
    private int _hp;
    private float _moveSpeed;
    private float _atackSpeed;
    private int _randDrop;
    private int _barnBossItemChance;
    private int _randBossBarn;
    [SerializeField] private Text _itemGetText;
    private int _randItem;
    //                             BOSS >>>>>>>>>>>>
    private Transform _thisPosition;
    private UnityEngine.AI.NavMeshAgent _agent;
    private bool _trigger;
    private Stats _stats;
    private WLSystem _wlSystem;
    private PlayerAtack _pa;
    /// <summary>
    /// Seconds counted toward the next strike; compared against _atackSpeed and set back to 0 on
    /// any frame where _timerBool is false.
    /// </summary>
    private float _timer;
    /// <summary>
    /// True while a strike is being timed. Setting it false stops the count and, on the next
    /// Update, clears all four attack flags.
    /// </summary>
    private bool _timerBool;
    private int _rand;
    private int _randDefence;
    private int _randTarget;
    //   <<<<<<<<<<<<< BOSS
    public int EnemyHP
    {
        get
        {
            // Update checks this every frame, so setting it to 0 or below kills the boss on the
            // next Update.
            return _hp;
        }
        set
        {
            _hp = value;
        }
    }
    public bool GetHitL
    {
        get
        {
            // This class clears the flag only in Start; once something sets it, Get_Hit_L stays on
            // in the Animator until that code clears it.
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
    //                             BOSS >>>>>>>>>>>>
    private void Start()
    {
        _run = false;
        _atackL = false;
        _atackR = false;
        _getHitL = false;
        _getHitR = false;
        _damage = 35;
        _hp = 350;
        _moveSpeed = 4.4f;
        _atackSpeed = 2.5f;
        // Each lookup needs an object with that tag carrying that component when the scene starts.
        _pa = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAtack>();
        _wlSystem = GameObject.FindGameObjectWithTag("World").GetComponent<WLSystem>();
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        // The Animator is found by scene object name rather than on this GameObject, so the model
        // object must be named exactly Boss_Barn.
        _animator = GameObject.Find("Boss_Barn").GetComponent<Animator>();
        // Must come after _stats is assigned, because the scaling reads PlayerLevel; it changes
        // HP, damage and the attack interval but not move speed.
        EnemyStatsPlayerLevel();
        _agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        _thisPosition = GetComponent<Transform>();
        // The speed is copied once here, so later changes to _moveSpeed don't reach the agent.
        _agent.speed = _moveSpeed;
        _timer = 0;
        _timerBool = false;
    }
    private void Update()
    {
        // The flags are sent before this frame's logic changes them, so the Animator always gets
        // the state left by the previous Update.
        _animator.SetBool("Run", _run);
        _animator.SetBool("Atack_L", _atackL);
        _animator.SetBool("Atack_R", _atackR);
        _animator.SetBool("Atack_Leg_L", _atackLegL);
        _animator.SetBool("Atack_Leg_R", _atackLegR);
        _animator.SetBool("Get_Hit_L", _getHitL);
        _animator.SetBool("Get_Hit_R", _getHitR);
        // Rewards and the win count are granted in this same frame. Destroy takes effect at the
        // end of the frame, so the rest of this Update still runs once.
        if (_hp <= 0)
        {
            _wlSystem.CurrCountWin += 1;
            // Each call adds only when its level equals PlayerLevel, so at most one XP amount and
            // one coin amount apply. For example, level 3 gives 750 XP and 75 coins, and a level
            // outside 1 to 15 gives nothing.
            EnemyXPPerLevel(2, 500);
            EnemyXPPerLevel(1, 250);
            EnemyXPPerLevel(3, 750);
            EnemyXPPerLevel(4, 1000);
            EnemyXPPerLevel(5, 1250);
            EnemyXPPerLevel(6, 1500);
            EnemyXPPerLevel(7, 1750);
            EnemyXPPerLevel(8, 2000);
            EnemyXPPerLevel(9, 2250);
            EnemyXPPerLevel(10, 2500);
            EnemyXPPerLevel(11, 2750);
            EnemyXPPerLevel(12, 3000);
            EnemyXPPerLevel(13, 3250);
            EnemyXPPerLevel(14, 3500);
            EnemyXPPerLevel(15, 3750);
            EnemyCoinsPerLevel(1, 25);
            EnemyCoinsPerLevel(2, 50);
            EnemyCoinsPerLevel(3, 75);
            EnemyCoinsPerLevel(4, 100);
            EnemyCoinsPerLevel(5, 125);
            EnemyCoinsPerLevel(6, 150);
            EnemyCoinsPerLevel(7, 175);
            EnemyCoinsPerLevel(8, 200);
            EnemyCoinsPerLevel(9, 225);
            EnemyCoinsPerLevel(10, 250);
            EnemyCoinsPerLevel(11, 275);
            EnemyCoinsPerLevel(12, 300);
            EnemyCoinsPerLevel(13, 325);
            EnemyCoinsPerLevel(14, 350);
            EnemyCoinsPerLevel(15, 375);
            _wlSystem.BossBarnDead = true;
            Destroy(gameObject);
        }
        if (_timerBool)
        {
            _timer += Time.deltaTime;
        }
        // Runs on the frame after a strike. The attack bools were true for one Update, which was
        // enough to reach the Animator at the top of this frame, and the timer restarts from 0.
        if (!_timerBool)
        {
            _atackR = false;
            _atackL = false;
            _atackLegR = false;
            _atackLegL = false;
            _timer = 0;
        }
        // Beyond 2 units the boss chases and leaves _timerBool as it is, so a timer that is
        // already running keeps counting.
        if (Vector3.Distance(_targetPlayer.position, _thisPosition.position) >= 2)
        {
            _agent.SetDestination(_targetPlayer.position);
            _run = true;
        }
        else
        {
            transform.LookAt(_targetPlayer.position);
            _run = false;
            // Both conditions must hold: the player is closer than 2 units and the player collider
            // is inside this trigger.
            if (_trigger)
            {
                _timerBool = true;
                if (_timer >= _atackSpeed)
                {
                    // Integer Random.Range excludes its upper bound, so this gives 1 to 9, and 1
                    // to 3 picks the leg attack: a one-in-three chance.
                    int _randAtack = Random.Range(1, 10);
                    if (_randAtack <= 3)
                    {
                        // Damage is applied when the strike starts; the animation flag only shows
                        // it.
                        AtackLeg();
                        // Gives 1 or 2, so exactly one side is chosen.
                        int _randLeg = Random.Range(1, 3);
                        if (_randLeg == 1)
                        {
                            _atackLegL = true;
                        }
                        if (_randLeg == 2)
                        {
                            _atackLegR = true;
                        }
                    }
                    else
                    {
                        Atack();
                        int _randArm = Random.Range(1, 3);
                        if (_randArm == 1)
                        {
                            _atackL = true;
                        }
                        if (_randArm == 2)
                        {
                            _atackR = true;
                        }
                    }
                    // Ends this cycle. The next Update resets the timer and, if the player is
                    // still close, starts counting again, so strikes come roughly every
                    // _atackSpeed seconds.
                    _timerBool = false;
                }
            }
            else if (!_trigger)
            {
                _timerBool = false;
            }
        }
    }
    /// <summary>
    /// The roll is 1 to 99, and the hit lands when PlayerDefence is at or below it. With defence
    /// 30, 70 of 99 rolls land. The Barn block flag on PlayerAtack cancels the hit.
    /// </summary>
    private void Atack()
    {
        _randDefence = Random.Range(1, 100);
        if (_stats.PlayerDefence <= _randDefence && !_pa.BlockBossBarn)
        {
            _stats.PlayerHP = _stats.PlayerHP - _damage;
        }
        // This checks current HP whether or not this hit landed.
        if (_stats.PlayerHP <= 0)
        {
            _wlSystem.Loose = true;
        }
    }
    /// <summary>
    /// Uses the same roll and block rule as Atack but deals 15 more; at player level 5 that is 55 +
    /// 15 = 70.
    /// </summary>
    private void AtackLeg()
    {
        _randDefence = Random.Range(1, 100);
        if (_stats.PlayerDefence <= _randDefence && !_pa.BlockBossBarn)
        {
            _stats.PlayerHP = _stats.PlayerHP - (_damage + 15);
        }
        if (_stats.PlayerHP <= 0)
        {
            _wlSystem.Loose = true;
        }
    }
    private void EnemyXPPerLevel(int level, int exp)
    {
        // Only the call whose level matches adds anything, so the order of the calls in Update
        // makes no difference.
        if (_stats.PlayerLevel == level)
        {
            _stats.GetExpiriencePerLevel += exp;
        }
    }
    private void EnemyCoinsPerLevel(int level, int coins)
    {
        if (_stats.PlayerLevel == level)
        {
            _stats.GetCoinPerLevel += coins;
        }
    }
    /// <summary>
    /// Runs once from Start on the base values. Each level sets its own bonus rather than stacking:
    /// level 5 gives HP 400, damage 55 and a 2.0 s interval; level 15 gives 750, 125 and 1.0 s. Any
    /// other level keeps 350, 35 and 2.5 s.
    /// </summary>
    private void EnemyStatsPlayerLevel()
    {
        if (_stats.PlayerLevel == 1)
        {
            _hp = _hp + 10;
            _damage = _damage + 4;
            _atackSpeed = _atackSpeed - 0.1f;
        }
        else if (_stats.PlayerLevel == 2)
        {
            _hp = _hp + 20;
            _damage = _damage + 8;
            _atackSpeed = _atackSpeed - 0.2f;
        }
        else if (_stats.PlayerLevel == 3)
        {
            _hp = _hp + 30;
            _damage = _damage + 12;
            _atackSpeed = _atackSpeed - 0.3f;
        }
        else if (_stats.PlayerLevel == 4)
        {
            _hp = _hp + 40;
            _damage = _damage + 16;
            _atackSpeed = _atackSpeed - 0.4f;
        }
        else if (_stats.PlayerLevel == 5)
        {
            _hp = _hp + 50;
            _damage = _damage + 20;
            _atackSpeed = _atackSpeed - 0.5f;
        }
        else if (_stats.PlayerLevel == 6)
        {
            _hp = _hp + 75;
            _damage = _damage + 25;
            _atackSpeed = _atackSpeed - 0.6f;
        }
        else if (_stats.PlayerLevel == 7)
        {
            _hp = _hp + 100;
            _damage = _damage + 30;
            _atackSpeed = _atackSpeed - 0.7f;
        }
        else if (_stats.PlayerLevel == 8)
        {
            _hp = _hp + 125;
            _damage = _damage + 35;
            _atackSpeed = _atackSpeed - 0.8f;
        }
        else if (_stats.PlayerLevel == 9)
        {
            _hp = _hp + 150;
            _damage = _damage + 40;
            _atackSpeed = _atackSpeed - 0.9f;
        }
        else if (_stats.PlayerLevel == 10)
        {
            _hp = _hp + 175;
            _damage = _damage + 45;
            _atackSpeed = _atackSpeed - 1;
        }
        else if (_stats.PlayerLevel == 11)
        {
            _hp = _hp + 200;
            _damage = _damage + 50;
            _atackSpeed = _atackSpeed - 1.1f;
        }
        else if (_stats.PlayerLevel == 12)
        {
            _hp = _hp + 250;
            _damage = _damage + 60;
            _atackSpeed = _atackSpeed - 1.2f;
        }
        else if (_stats.PlayerLevel == 13)
        {
            _hp = _hp + 300;
            _damage = _damage + 70;
            _atackSpeed = _atackSpeed - 1.3f;
        }
        else if (_stats.PlayerLevel == 14)
        {
            _hp = _hp + 350;
            _damage = _damage + 80;
            _atackSpeed = _atackSpeed - 1.4f;
        }
        else if (_stats.PlayerLevel == 15)
        {
            _hp = _hp + 400;
            _damage = _damage + 90;
            _atackSpeed = _atackSpeed - 1.5f;
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        // Setting the flag alone doesn't start attacks; Update also requires the 2-unit distance
        // check.
        if (other == _colliderPlayer)
        {
            _trigger = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        // Leaving the trigger makes Update drop _timerBool, which restarts the attack countdown
        // from zero.
        if (other == _colliderPlayer)
        {
            _trigger = false;
        }
    }
    //   <<<<<<<<<<<<< BOSS
}
