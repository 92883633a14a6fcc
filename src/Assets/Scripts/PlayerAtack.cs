/*
 * Runs the player's combat. Several cameras cast a ray through the screen center to find a target
 * or an obstacle within 1.2 units. Public action methods cover the base attack, three skills, two
 * forks moves, two shovel moves, four dodges and a block. Each attack subtracts damage directly
 * from the hit enemy's component and shows that enemy's HP in a target widget. Every action clears
 * its own ready flag; Update then counts that cooldown down, drains its UI bar, clears the
 * action's animator flags and moves the player during a dodge. Start must run first, and Update
 * finds and hides the action buttons only once the UI reports StopTimer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Each enemy type is a separate component class, so the class keeps a parallel set of fields per
/// type: a reference, a max HP, a block flag and an enable flag. Every hit test walks the same
/// fourteen-way else-if chain over those types, and the first component found on the hit object
/// decides the branch.
/// </summary>
public class PlayerAtack : MonoBehaviour
{
    /// <summary>
    /// Found by tag in Start. Attacks read PlayerDamage and the three skill damages from it at the
    /// moment of each hit, and the drop methods write PlayerDamage back when a weapon is removed.
    /// </summary>
    private Stats _stats;
    /// <summary>
    /// The attack camera's screen-center ray aims every attack and the block target test. Each
    /// dodge camera's center ray is used twice: first to check for an obstacle before a dodge, then
    /// by Update as the direction the player slides in.
    /// </summary>
    [SerializeField] private Camera _cameraAtack, _cameraDodjeUp, _cameraDodjeDown, _cameraDodjeLeft, _cameraDodjeRight;
    /// <summary>
    /// _layerMask limits attack and block rays to what they may hit. _dodjeLayerMask limits the
    /// obstacle test that can veto a dodge.
    /// </summary>
    [SerializeField] private LayerMask _layerMask, _dodjeLayerMask;
    [SerializeField] private Collider _colliderFatHightBrown, _colliderFatHightRed, _colliderFatHightBlue, _colliderSlimHightPurple, _colliderSlimHightRed, _colliderSlimHightGreen, _colliderFatLowBlue, _colliderFatLowBlack, _colliderFatLowOrange, _colliderSlimLowGray, _colliderSlimLowYellow, _colliderSlimLowWhite, _colliderBossFarm, _colliderBossBarn;
    /// <summary>
    /// Each of these references is set in Start when the matching enable flag is on. Every hit
    /// replaces it with the component actually struck, so it always points at the last enemy of
    /// that type that was hit.
    /// </summary>
    private AI_Enemy_Fat_Hight_Brown _enemyFatHightBrown;
    private AI_Enemy_Fat_Hight_Red _enemyFatHightRed;
    private AI_Enemy_Fat_Hight_Blue _enemyFatHightBlue;
    private AI_Enemy_Slim_Hight_Purple _enemySlimHightPurple;
    private AI_Enemy_Slim_Hight_Red _enemySlimHightRed;
    private AI_Enemy_Slim_Hight_Green _enemySlimHightGreen;
    private AI_Enemy_Fat_Low_Blue _enemyFatLowBlue;
    private AI_Enemy_Fat_Low_Black _enemyFatLowBlack;
    private AI_Enemy_Fat_Low_Orange _enemyFatLowOrange;
    private AI_Enemy_Slim_Low_Gray _enemySlimLowGray;
    private AI_Enemy_Slim_Low_Yellow _enemySlimLowYellow;
    private AI_Enemy_Slim_Low_White _enemySlimLowWhite;
    private AI_Enemy_Boss_Farm _enemyBossFarm;
    private AI_Enemy_Boss_Barn _enemyBossBarn;
    /// <summary>
    /// Max HP per enemy type, copied once in Start from the enemy's EnemyHP at that moment. Later
    /// hits divide by it for the bar fill, and it forms the right-hand side of the "current/max"
    /// text.
    /// </summary>
    private int _enemyFatHightBrownHP, _enemyFatHightRedHP, _enemyFatHightBlueHP, _enemySlimHightPurpleHP, _enemySlimHightRedHP, _enemySlimHightGreenHP, _enemyFatLowBlueHP, _enemyFatLowBlackHP, _enemyFatLowOrangeHP, _enemySlimLowGrayHP, _enemySlimLowYellowHP, _enemySlimLowWhiteHP, _enemyBossFarmHP, _enemyBossBarnHP;
    private Transform _playerTransform; 
    /// <summary>
    /// Cooldown bars. While an action cools down, Update writes remaining/total into the bar, so
    /// the bar drains from 1 toward 0. Start sets every bar to 0, which is the ready state.
    /// </summary>
    [SerializeField] private Image _atackBar, _blockBar, _dodjeBar, _skill01Bar, _skill02Bar, _skill03Bar, _skill01ForksBar, _skill02ForksBar, _skill01ShovelBar, _skill02ShovelBar;
    /// <summary>
    /// Set to true by Block() for the enemy type the block was aimed at. All of them are cleared
    /// together when the 3-second block window ends. A flag marks the type, not a single enemy
    /// instance.
    /// </summary>
    bool _blockFatHightBrown, _blockFatHightRed, _blockFatHightBlue, _blockSlimHightPurple, _blockSlimHightRed, _blockSlimHightGreen, _blockFatLowBlue, _blockFatLowBlack, _blockFatLowOrange, _blockSlimLowGray, _blockSlimLowYellow, _blockSlimLowWhite, _blockBossFarm, _blockBossBarn;
    /// <summary>
    /// Inspector switches, one per enemy type. When a switch is on, Start looks up the scene object
    /// with the matching fixed name and reads its max HP, so that object has to exist and be active
    /// when Start runs.
    /// </summary>
    [SerializeField] bool _enableFatHightBrown;
    [SerializeField] bool _enableFatHightRed;
    [SerializeField] bool _enableFatHightBlue;
    [SerializeField] bool _enableSlimHightPurple;
    [SerializeField] bool _enableSlimHightRed;
    [SerializeField] bool _enableSlimHightGreen;
    [SerializeField] bool _enableFatLowBlue;
    [SerializeField] bool _enableFatLowBlack;
    [SerializeField] bool _enableFatLowOrange;
    [SerializeField] bool _enableSlimLowGray;
    [SerializeField] bool _enableSlimLowYellow;
    [SerializeField] bool _enableSlimLowWhite;
    [SerializeField] bool _enableBossFarm;
    [SerializeField] bool _enableBossBarn;
    /// <summary>
    /// Target HP widget: background, fill bar and text. It is hidden in Start, shown by any hit on
    /// an enemy, and hidden again when that hit brings the enemy to zero or below.
    /// </summary>
    [SerializeField] private Image _hpBg, _hpBar;
    [SerializeField] private Text _hpText;
    /// <summary>
    /// Scratch value. After each hit it holds the current HP and then the current/max fraction that
    /// goes into the bar.
    /// </summary>
    private float _currHP;
    /// <summary>
    /// Bonus values for the held weapons, set to 25 and 15 in Start. The drop methods subtract them
    /// from PlayerDamage; no method here adds them.
    /// </summary>
    private int _damageForks;
    private int _damageShovel;
    /// <summary>
    /// True while the forks or the shovel is held. The drop methods subtract the matching bonus
    /// only when the flag is true, so dropping twice does not remove the bonus twice.
    /// </summary>
    private bool _boolForks;
    private bool _boolShovel;
    /// <summary>
    /// Drop-item buttons, found by name in Update's one-time setup and hidden or shown from there
    /// and from the drop methods.
    /// </summary>
    private GameObject _buttonDropItemShovel;
    private GameObject _buttonDropItemFork;
    /// <summary>
    /// Writable from outside, so other code can mark a weapon as held; the drop methods depend on
    /// these flags.
    /// </summary>
    public bool Forks { get => _boolForks; set => _boolForks = value; }
    public bool Shovel { get => _boolShovel; set => _boolShovel = value; }
    /// <summary>
    /// Block flags exposed read-only: the setter throws away any value, so only Block() and
    /// Update's window reset can change them.
    /// </summary>
    public bool BlockFatHightBrown { get => _blockFatHightBrown; set { } }
    public bool BlockFatHightBlue { get => _blockFatHightBlue; set { } }
    public bool BlockFatHightRed { get => _blockFatHightRed; set { } }
    public bool BlockFatLowBlack { get => _blockFatLowBlack; set { } }
    public bool BlockFatLowBlue { get => _blockFatLowBlue; set { } }
    public bool BlockFatLowOrange { get => _blockFatLowOrange; set { } }
    public bool BlockSlimHightGreen { get => _blockSlimHightGreen; set { } }
    public bool BlockSlimHightPurple { get => _blockSlimHightPurple; set { } }
    public bool BlockSlimHightRed { get => _blockSlimHightRed; set { } }
    public bool BlockSlimLowGray { get => _blockSlimLowGray; set { } }
    public bool BlockSlimLowWhite { get => _blockSlimLowWhite; set { } }
    public bool BlockSlimLowYellow { get => _blockSlimLowYellow; set { } }
    public bool BlockBossBarn { get => _blockBossBarn; set { } }
    public bool BlockBossFarm { get => _blockBossFarm; set { } }
    /// <summary>
    /// Mirrors of the inspector enable switches. The setters throw away the value, so the switches
    /// can only be changed in the inspector.
    /// </summary>
    public bool EnableFatHightBrown { get => _enableFatHightBrown; set { } }
    public bool EnableFatHightBlue { get => _enableFatHightBlue; set { } }
    public bool EnableFatHightRed { get => _enableFatHightRed; set { } }
    public bool EnableFatLowBlack { get => _enableFatLowBlack; set { } }
    public bool EnableFatLowBlue { get => _enableFatLowBlue; set { } }
    public bool EnableFatLowOrange { get => _enableFatLowOrange; set { } }
    public bool EnableSlimHightGreen { get => _enableSlimHightGreen; set { } }
    public bool EnableSlimHightPurple { get => _enableSlimHightPurple; set { } }
    public bool EnableSlimHightRed { get => _enableSlimHightRed; set { } }
    public bool EnableSlimLowGray { get => _enableSlimLowGray; set { } }
    public bool EnableSlimLowWhite { get => _enableSlimLowWhite; set { } }
    public bool EnableSlimLowYellow { get => _enableSlimLowYellow; set { } }
    public bool EnableBossBarn { get => _enableBossBarn; set { } }
    public bool EnableBossFarm { get => _enableBossFarm; set { } }

    /// <summary>
    /// Button and model objects exposed for reading and replacing. The buttons are null until
    /// Update's one-time setup has run. The two models are found by tag in Start.
    /// </summary>
    public GameObject Enable_Skill01 { get => _skill_01_Button; set => _skill_01_Button = value; }
    public GameObject Enable_Skill02 { get => _skill_02_Button; set => _skill_02_Button = value; }
    public GameObject Enable_Skill03 { get => _skill_03_Button; set => _skill_03_Button = value; }
    public GameObject Enable_Shovel01 { get => _shovel_01_Button; set => _shovel_01_Button = value; }
    public GameObject Enable_Shovel02 { get => _shovel_02_Button; set => _shovel_02_Button = value; }
    public GameObject Enable_Forks01 { get => _forks_01_Button; set => _forks_01_Button = value; }
    public GameObject Enable_Forks02 { get => _forks_02_Button; set => _forks_02_Button = value; }
    public GameObject Enable_ForksModel { get => _forksModel; set => _forksModel = value; }
    public GameObject Enable_ShovelModel { get => _shovelModel; set => _shovelModel = value; }
    public GameObject Enable_AtackButton { get => _atack_Button; set => _atack_Button = value; }
    /// <summary>
    /// Weapon bonus values that the drop methods subtract from the shared player damage.
    /// </summary>
    public int DamageForks { get => _damageForks; set => _damageForks = value; }
    public int DamageShovel { get => _damageShovel; set => _damageShovel = value; }
    /// <summary>
    /// DropItem checks these flags before looking up the drop buttons by name, so they should be
    /// true only while the matching button is active.
    /// </summary>
    public bool ActiveShovel { get => _buttonDropItemShovelBool; set => _buttonDropItemShovelBool  = value; }
    public bool ActiveForks { get => _buttonDropItemForksBool; set => _buttonDropItemForksBool  = value; }
    /// <summary>
    /// Hit-reaction animator flags as read by Update. The setters throw away the value.
    /// </summary>
    public bool Get_Hit_L { get => _get_Hit_LAnim; set { } }
    public bool Get_Hit_R { get => _get_Hit_RAnim; set { } }

    /// <summary>
    /// When set, the one-time setup in Update hides both drop-item buttons.
    /// </summary>
    [SerializeField] private bool _enableSF;
    
    private bool _buttonDropItemShovelBool, _buttonDropItemForksBool;
    private Sounds _sounds;
    /// <summary>
    /// Single raycast result shared by every method. It is overwritten on each cast and can be
    /// relied on only straight after a Raycast call that returned true.
    /// </summary>
    private RaycastHit _hit;
    /// <summary>
    /// Reach of every attack, block and dodge ray, set to 1.2 world units in Start.
    /// </summary>
    private float _maxDistance;
    /// <summary>
    /// Each action's cooldown follows the same pattern: the first float is the time remaining,
    /// counted down from the full duration; the second is the end threshold, 0; the bool is true
    /// when the action is ready and false while it cools down.
    /// </summary>
    private float _timerAtack, _endTimerAtack;
    bool _timerBoolAtack;
    private float _timerSkill01, _endTimerSkill01;
    bool _timerBoolSkill01;
    private float _timerSkill02, _endTimerSkill02;
    bool _timerBoolSkill02;
    private float _timerSkill03, _endTimerSkill03;
    bool _timerBoolSkill03;
    private float _timerBlock, _endTimerBlock;
    bool _timerBoolBlock;
    private float _timerDodje, _endTimerDodje;
    bool _timerBoolDodje;
    /// <summary>
    /// Length of the block window, 3 seconds, during which _block stays true.
    /// </summary>
    private float _timerBlockEnable, _endTimerBlockEnable;
    bool _timerBoolBlockEnable;
    private float _timerForks01, _endTimerForks01;
    bool _timerBoolForks01;
    private float _timerForks02, _endTimerForks02;
    bool _timerBoolForks02;
    private float _timerShovel01, _endTimerShovel01;
    bool _timerBoolShovel01;
    private float _timerShovel02, _endTimerShovel02;
    bool _timerBoolShovel02;
    /// <summary>
    /// True while a block is held. Every attack, skill and dodge requires it to be false.
    /// </summary>
    bool _block;
    private Animator _animator;
    private UI _ui;
    /// <summary>
    /// Guards Update's button lookup so it runs only once, and only after the UI's StopTimer has
    /// become true.
    /// </summary>
    private bool _useOneTime;
    /// <summary>
    /// One-shot animator flags. An action sets one to true, and the running cooldown block in
    /// Update clears it again.
    /// </summary>
    private bool _blockAnim, _dodjeAnim, _atack_LAnim, _atack_RAnim, _atack_Skill01_LAnim, _atack_Skill01_RAnim, _atack_Skill02_LAnim, _atack_Skill02_RAnim, _atack_Skill03_LAnim, _atack_Skill03_RAnim, _atack_ShovelAnim, _atack_ForkAnim, _get_Hit_LAnim, _get_Hit_RAnim, _dodgeLeftAnim, _dodgeRightAnim, _dodgeUpAnim, _dodgeDownAnim;
    private GameObject _shovel_01_Button, _shovel_02_Button, _forks_01_Button, _forks_02_Button, _skill_01_Button, _skill_02_Button, _skill_03_Button, _atack_Button, _shovelModel, _forksModel;
    /// <summary>
    /// Per-direction dodge movement state: a flag saying the slide is active and the seconds
    /// elapsed, capped at 2.
    /// </summary>
    bool _dodge_Up_Timer_bool, _dodge_Down_Timer_bool, _dodge_Left_Timer_bool, _dodge_Right_Timer_bool;
    private float _timer_dodge_Up_float, _timer_dodge_Down_float, _timer_dodge_Left_float, _timer_dodge_Right_float; 
    /// <summary>
    /// Finds the shared objects and puts every flag, timer and bar into its ready state. It then
    /// looks up each enabled enemy by name to record its max HP. All of this must complete before
    /// any action runs.
    /// </summary>
    private void Start()
    {
        // The models are looked up by tag before they are deactivated below, because tag lookup
        // returns only active objects. Reversing the order would leave these references null.
        _shovelModel = GameObject.FindGameObjectWithTag("ShovelModel");
        _forksModel = GameObject.FindGameObjectWithTag("ForksModel");

        // Both the transform that dodges move and the animator that receives the action flags come
        // from the object tagged Player.
        _playerTransform = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        _animator = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
        // The UI's StopTimer gates the one-time button setup in Update, and Sounds receives the
        // audio flags each action sets.
        _ui = GameObject.Find("Canvas").GetComponent<UI>();
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        _sounds = GameObject.Find("World").GetComponent<Sounds>();

        // Both weapon models start hidden; nothing here shows them again.
        _shovelModel.SetActive(false);
        _forksModel.SetActive(false);

        // With both flags false, DropItem will not look up drop buttons until other code sets
        // ActiveShovel or ActiveForks.
        _buttonDropItemShovelBool = false;
        _buttonDropItemForksBool = false;
        _useOneTime = false;
        // Every raycast in this class uses this reach.
        _maxDistance = 1.2f;
        _block = false;

        // No dodge slide is running at start.
        _dodge_Up_Timer_bool = false;
        _dodge_Down_Timer_bool = false;
        _dodge_Left_Timer_bool = false;
        _dodge_Right_Timer_bool = false;

        _timer_dodge_Up_float = 0f;
        _timer_dodge_Down_float = 0f;
        _timer_dodge_Left_float = 0f;
        _timer_dodge_Right_float = 0f;

        // The target widget stays hidden until the first hit on an enemy.
        _hpBg.enabled = false;
        _hpBar.enabled = false;
        _hpText.enabled = false;

        // A fill of 0 is the ready state. Cooldowns fill the bar and drain it back toward 0.
        _atackBar.fillAmount = 0f;
        _blockBar.fillAmount = 0f;
        _dodjeBar.fillAmount = 0f;
        _skill01Bar.fillAmount = 0f;
        _skill02Bar.fillAmount = 0f;
        _skill03Bar.fillAmount = 0f;
        _skill01ForksBar.fillAmount = 0f;
        _skill02ForksBar.fillAmount = 0f;
        _skill01ShovelBar.fillAmount = 0f;
        _skill02ShovelBar.fillAmount = 0f;

        // Timers start at their full duration, so the first cooldown runs the whole length: 1.5 s
        // attack, 5/10/15 s skills, 5 s block, 3 s block window, 2.5 s dodge, 3 and 5 s for each
        // weapon's two moves.
        _timerAtack = 1.5f;
        _endTimerAtack = 0f;
        _timerBoolAtack = true;

        _timerSkill01 = 5.0f;
        _endTimerSkill01 = 0f;
        _timerBoolSkill01 = true;


        _timerSkill02 = 10.0f;
        _endTimerSkill02 = 0f;
        _timerBoolSkill02 = true;


        _timerSkill03 = 15.0f;
        _endTimerSkill03 = 0f;
        _timerBoolSkill03 = true;


        _timerBlock = 5f;
        _endTimerBlock = 0f;
        _timerBoolBlock = true;

        // The block window, 3 s, is shorter than the block cooldown, 5 s, so a new block can never
        // start while the previous one is still active.
        _timerBlockEnable = 3f;
        _endTimerBlockEnable = 0f;
        _timerBoolBlockEnable = true;

        // The dodge cooldown, 2.5 s, is longer than a dodge slide, 2 s, so two slides never
        // overlap.
        _timerDodje = 2.5f;
        _endTimerDodje = 0f;
        _timerBoolDodje = true;

        _timerForks01 = 3.0f;
        _endTimerForks01 = 0;
        _timerBoolForks01 = true;

        _timerForks02 = 5.0f;
        _endTimerForks02 = 0;
        _timerBoolForks02 = true;


        _timerShovel01 = 3.0f;
        _endTimerShovel01 = 0;
        _timerBoolShovel01 = true;

        _timerShovel02 = 5.0f;
        _endTimerShovel02 = 0;
        _timerBoolShovel02 = true;

        // Start with no weapon held, so the first drop subtracts no bonus.
        _boolForks = false;
        _boolShovel = false;

        // Bonus values that the drop methods subtract from PlayerDamage.
        _damageForks = 25;
        _damageShovel = 15;
        

        // Lookup is by exact object name. GameObject.Find returns null for a missing or inactive
        // object, and the next line would then fail. The max HP is taken from EnemyHP as it is at
        // this moment.
        if (_enableFatHightBrown == true) 
        {
            _enemyFatHightBrown = GameObject.Find("Fat_Hight_Brown").GetComponent<AI_Enemy_Fat_Hight_Brown>();
            _enemyFatHightBrownHP = _enemyFatHightBrown.EnemyHP;
        }

        // Same lookup for the object named Fat_Hight_Red. Its max is the denominator for hits on
        // that type.
        if (_enableFatHightRed == true) 
        {
            _enemyFatHightRed = GameObject.Find("Fat_Hight_Red").GetComponent<AI_Enemy_Fat_Hight_Red>();
            _enemyFatHightRedHP = _enemyFatHightRed.EnemyHP;
        }

        // Looks up the object named Fat_Hight_Blue when its switch is on.
        if (_enableFatHightBlue == true) 
        {
            _enemyFatHightBlue = GameObject.Find("Fat_Hight_Blue").GetComponent<AI_Enemy_Fat_Hight_Blue>(); 
            _enemyFatHightBlueHP = _enemyFatHightBlue.EnemyHP;
        }

        // Looks up the object named Slim_Hight_Purple when its switch is on.
        if (_enableSlimHightPurple == true) 
        {
            _enemySlimHightPurple = GameObject.Find("Slim_Hight_Purple").GetComponent<AI_Enemy_Slim_Hight_Purple>();
            _enemySlimHightPurpleHP = _enemySlimHightPurple.EnemyHP;
        }

        // Looks up the object named Slim_Hight_Red when its switch is on.
        if (_enableSlimHightRed == true) 
        {
            _enemySlimHightRed = GameObject.Find("Slim_Hight_Red").GetComponent<AI_Enemy_Slim_Hight_Red>();
            _enemySlimHightRedHP = _enemySlimHightRed.EnemyHP;
        }

        // Looks up the object named Slim_Hight_Green when its switch is on.
        if (_enableSlimHightGreen == true) 
        {
            _enemySlimHightGreen = GameObject.Find("Slim_Hight_Green").GetComponent<AI_Enemy_Slim_Hight_Green>();
            _enemySlimHightGreenHP = _enemySlimHightGreen.EnemyHP;
        }

        // Looks up the object named Fat_Low_Blue when its switch is on.
        if (_enableFatLowBlue == true) 
        {
            _enemyFatLowBlue = GameObject.Find("Fat_Low_Blue").GetComponent<AI_Enemy_Fat_Low_Blue>();
            _enemyFatLowBlueHP = _enemyFatLowBlue.EnemyHP;
        }

        // Looks up the object named Fat_Low_Black when its switch is on.
        if (_enableFatLowBlack == true) 
        {
            _enemyFatLowBlack = GameObject.Find("Fat_Low_Black").GetComponent<AI_Enemy_Fat_Low_Black>();
            _enemyFatLowBlackHP = _enemyFatLowBlack.EnemyHP;
        }

        // Looks up the object named Fat_Low_Orange when its switch is on.
        if (_enableFatLowOrange == true) 
        {
            _enemyFatLowOrange = GameObject.Find("Fat_Low_Orange").GetComponent<AI_Enemy_Fat_Low_Orange>();
            _enemyFatLowOrangeHP = _enemyFatLowOrange.EnemyHP;
        }

        // Looks up the object named Slim_Low_Gray when its switch is on.
        if (_enableSlimLowGray == true) 
        {
            _enemySlimLowGray = GameObject.Find("Slim_Low_Gray").GetComponent<AI_Enemy_Slim_Low_Gray>();
            _enemySlimLowGrayHP = _enemySlimLowGray.EnemyHP;
        }

        // Looks up the object named Slim_Low_Yellow when its switch is on.
        if (_enableSlimLowYellow == true) 
        {
            _enemySlimLowYellow = GameObject.Find("Slim_Low_Yellow").GetComponent<AI_Enemy_Slim_Low_Yellow>();
            _enemySlimLowYellowHP = _enemySlimLowYellow.EnemyHP;
        }

        // Looks up the object named Slim_Low_White when its switch is on.
        if (_enableSlimLowWhite == true) 
        {
            _enemySlimLowWhite = GameObject.Find("Slim_Low_White").GetComponent<AI_Enemy_Slim_Low_White>();
            _enemySlimLowWhiteHP = _enemySlimLowWhite.EnemyHP;
        }

        // Looks up the object named Boss_Farm when its switch is on. If the switch is off, its
        // stored max stays 0.
        if (_enableBossFarm == true) 
        {
            _enemyBossFarm = GameObject.Find("Boss_Farm").GetComponent<AI_Enemy_Boss_Farm>();
            _enemyBossFarmHP = _enemyBossFarm.EnemyHP;
        }

        // Looks up the object named Boss_Barn when its switch is on, for the same HP display.
        if (_enableBossBarn == true) 
        {
            _enemyBossBarn = GameObject.Find("Boss_Barn").GetComponent<AI_Enemy_Boss_Barn>();
            _enemyBossBarnHP = _enemyBossBarn.EnemyHP;
        }
    }

    /// <summary>
    /// Runs once per frame. It pushes the animator flags, performs the one-time button setup, moves
    /// any active dodge slide, and advances every running cooldown. While it does so it clears the
    /// one-shot animator flags and the block state that the action methods set.
    /// </summary>
    private void Update()
    {
        // The flags are pushed before the cooldown blocks below clear them. An action sets its
        // flag and starts its cooldown, the next frame sends true here and then clears it, and the
        // frame after sends false. The animator therefore sees each action for one frame.
        _animator.SetBool("Block", _blockAnim);
        _animator.SetBool("DodgeUp", _dodgeUpAnim);
        _animator.SetBool("DodgeDown", _dodgeDownAnim);
        _animator.SetBool("DodgeRight", _dodgeRightAnim);
        _animator.SetBool("DodgeLeft", _dodgeLeftAnim);
        _animator.SetBool("Atack_L", _atack_LAnim);
        _animator.SetBool("Atack_R", _atack_RAnim);
        _animator.SetBool("Atack_Skill01_L", _atack_Skill01_LAnim);
        _animator.SetBool("Atack_Skill01_R", _atack_Skill01_RAnim);
        _animator.SetBool("Atack_Skill02_L", _atack_Skill02_LAnim);
        _animator.SetBool("Atack_Skill02_R", _atack_Skill02_RAnim);
        _animator.SetBool("Atack_Skill03_L", _atack_Skill03_LAnim);
        _animator.SetBool("Atack_Skill03_R", _atack_Skill03_RAnim);
        _animator.SetBool("Atack_Shovel", _atack_ShovelAnim);
        _animator.SetBool("Atack_Fork", _atack_ForkAnim);
        _animator.SetBool("Get_Hit_L", _get_Hit_LAnim);
        _animator.SetBool("Get_Hit_R", _get_Hit_RAnim);

        // This setup runs once, on the first frame where the UI reports StopTimer. Until then the
        // button fields stay null, and the drop methods would fail if called.
        if (_useOneTime == false && _ui.StopTimer == true)
        {
            // Buttons are looked up by name while still active, since GameObject.Find skips
            // inactive objects. They are deactivated only after every lookup is done.
            _atack_Button = GameObject.Find("Atack_Base_Button");
            _shovel_01_Button = GameObject.Find("Shovel_01_Button");
            _shovel_02_Button = GameObject.Find("Shovel_02_Button");
            _forks_01_Button = GameObject.Find("Forks_01_Button");
            _forks_02_Button = GameObject.Find("Forks_02_Button");
            _skill_01_Button = GameObject.Find("Skill_01_Button");
            _skill_02_Button = GameObject.Find("Skill_02_Button");
            _skill_03_Button = GameObject.Find("Skill_03_Button");
            _buttonDropItemShovel = GameObject.Find("Drop_Item_Shovel_Button");
            _buttonDropItemFork = GameObject.Find("Drop_Item_Fork_Button");

            // Weapon move buttons start hidden. Nothing in this class shows them again; the drop
            // methods only hide them.
            _shovel_01_Button.SetActive(false);
            _shovel_02_Button.SetActive(false);
            _forks_01_Button.SetActive(false);
            _forks_02_Button.SetActive(false);

            if (_enableSF == true)
            {
                _buttonDropItemShovel.SetActive(false);
                _buttonDropItemFork.SetActive(false);
            }

            // Skill buttons are unlocked by level: skill 1 from level 5, skill 2 from 10, skill 3
            // from 15. Example: at level 7 the checks hide skills 2 and 3 and show skill 1.
            if (_stats.PlayerLevel <= 4)
            {
                _skill_01_Button.SetActive(false);
            }

            if (_stats.PlayerLevel <= 9)
            {
                _skill_02_Button.SetActive(false);
            }

            if (_stats.PlayerLevel <= 14)
            {
                _skill_03_Button.SetActive(false);
            }

            // These show checks come after the hide checks. At each threshold the two tests do not
            // overlap (≤4 versus ≥5, and so on), so each button ends up in exactly one state.
            if (_stats.PlayerLevel >= 5)
            {
                _skill_01_Button.SetActive(true);
            }

            if (_stats.PlayerLevel >= 10)
            {
                _skill_02_Button.SetActive(true);
            }

            if (_stats.PlayerLevel >= 15)
            {
                _skill_03_Button.SetActive(true);
            }

            // From here on the buttons are managed only by the drop methods and by outside code.
            _useOneTime = true;
        }

        // While a slide is active, the player moves along the normalized center ray of that
        // direction's camera, so speed is about 1 unit per second. Example: at 60 fps each frame
        // moves about 0.0167 units, about 2 units over the 2-second slide.
        if (_dodge_Up_Timer_bool == true)
        {
            Ray _ray = _cameraDodjeUp.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));

            _playerTransform.position += _ray.direction * Time.deltaTime;

            // Elapsed slide time. Reaching 2 s resets it to 0 and stops the slide, ready for the
            // next dodge in this direction.
            _timer_dodge_Up_float += Time.deltaTime;

            if (_timer_dodge_Up_float >= 2f)
            {
                _timer_dodge_Up_float = 0f;
                _dodge_Up_Timer_bool = false;
            }
        }

        // Downward slide, using the down camera's ray and the same 2-second limit.
        if (_dodge_Down_Timer_bool == true)
        {
            Ray _ray = _cameraDodjeDown.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));

            _playerTransform.position += _ray.direction * Time.deltaTime;

            _timer_dodge_Down_float += Time.deltaTime;

            if (_timer_dodge_Down_float >= 2f)
            {
                _timer_dodge_Down_float = 0f;
                _dodge_Down_Timer_bool = false;
            }
        }

        // Leftward slide, using the left camera's ray. The direction is recomputed every frame, so
        // it follows that camera if the camera turns.
        if (_dodge_Left_Timer_bool == true)
        {
            Ray _ray = _cameraDodjeLeft.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));

            _playerTransform.position += _ray.direction * Time.deltaTime;

            _timer_dodge_Left_float += Time.deltaTime;

            if (_timer_dodge_Left_float >= 2f)
            {
                _timer_dodge_Left_float = 0f;
                _dodge_Left_Timer_bool = false;
            }
        }

        // Rightward slide, using the right camera's ray and the same 2-second limit.
        if (_dodge_Right_Timer_bool == true)
        {
            Ray _ray = _cameraDodjeRight.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));

            _playerTransform.position += _ray.direction * Time.deltaTime;

            _timer_dodge_Right_float += Time.deltaTime;

            if (_timer_dodge_Right_float >= 2f)
            {
                _timer_dodge_Right_float = 0f;
                _dodge_Right_Timer_bool = false;
            }
        }

        // Base attack cooldown. The fill is written before the decrement, so after 0.5 s it reads
        // about 1.0/1.5 ≈ 0.67. When the remaining time reaches 0 it resets to the full 1.5 s and
        // the attack is ready again. Both attack animator flags are cleared here.
        if (_timerBoolAtack == false)
        {
            _atack_LAnim = false;
            _atack_RAnim = false;
            _atackBar.fillAmount = _timerAtack / 1.5f;
            _timerAtack -= Time.deltaTime;
            
            if (_timerAtack <= _endTimerAtack)
            {
                _timerAtack = 1.5f;
                _timerBoolAtack = true;
            }
        }

        // Skill 1 cooldown, 5 s. Example: 2 s after use the bar shows about 3/5 = 0.6.
        if (_timerBoolSkill01 == false)
        {
            _atack_Skill01_LAnim = false;
            _atack_Skill01_RAnim = false;
            _skill01Bar.fillAmount = _timerSkill01 / 5f;
            _timerSkill01 -= Time.deltaTime;

            if (_timerSkill01 <= _endTimerSkill01)
            {
                _timerSkill01 = 5.0f;
                _timerBoolSkill01 = true;
            }
        }

        // Skill 2 cooldown, 10 s. It clears both of its side animator flags.
        if (_timerBoolSkill02 == false)
        {
            _atack_Skill02_LAnim = false;
            _atack_Skill02_RAnim = false;
            _skill02Bar.fillAmount = _timerSkill02 / 10f;
            _timerSkill02 -= Time.deltaTime;

            if (_timerSkill02 <= _endTimerSkill02)
            {
                _timerSkill02 = 10.0f;
                _timerBoolSkill02 = true;
            }
        }

        // Skill 3 cooldown, 15 s, the longest of the skills.
        if (_timerBoolSkill03 == false)
        {
            _atack_Skill03_LAnim = false;
            _atack_Skill03_RAnim = false;
            _skill03Bar.fillAmount = _timerSkill03 / 15f;
            _timerSkill03 -= Time.deltaTime;

            if (_timerSkill03 <= _endTimerSkill03)
            {
                _timerSkill03 = 15.0f;
                _timerBoolSkill03 = true;
            }
        }

        // Shared dodge cooldown, 2.5 s, covering all four directions, so any dodge blocks the
        // others until it ends. All directional dodge animator flags are cleared here.
        if (_timerBoolDodje == false)
        {
            _dodgeUpAnim = false;
            _dodgeDownAnim = false;
            _dodgeLeftAnim = false;
            _dodgeRightAnim = false;
            _dodjeAnim = false;
            _dodjeBar.fillAmount = _timerDodje / 2.5f;
            _timerDodje -= Time.deltaTime;

            if (_timerDodje <= _endTimerDodje)
            {
                _timerDodje = 2.5f;
                _timerBoolDodje = true;
            }
        }

        // Block cooldown, 5 s, measured from the moment of blocking. It clears the block animator
        // flag on the first frame, while _block itself stays true until the separate 3-second
        // window ends.
        if (_timerBoolBlock == false)
        {
            _blockAnim = false;
            _blockBar.fillAmount = _timerBlock / 5f;
            _timerBlock -= Time.deltaTime;

            if (_timerBlock <= _endTimerBlock)
            {
                _timerBlock = 5.0f;
                _timerBoolBlock = true;
            }
        }

        // Block window. It ends 3 s after Block(), then drops _block so attacks and dodges work
        // again, and clears every per-type block flag at once.
        if (_timerBoolBlockEnable == false)
        {
            _timerBlockEnable -= Time.deltaTime;

            if (_timerBlockEnable <= _endTimerBlockEnable)
            {
                _block = false;
                _timerBlockEnable = 3;
                _timerBoolBlockEnable = true;

                _blockFatHightBrown = false;
                _blockFatHightRed = false;
                _blockFatHightBlue = false;

                _blockSlimHightPurple = false;
                _blockSlimHightRed = false;
                _blockSlimHightGreen = false;

                _blockFatLowBlue = false;
                _blockFatLowBlack = false;
                _blockFatLowOrange = false;

                _blockSlimLowGray = false;
                _blockSlimLowYellow = false;
                _blockSlimLowWhite = false;

                _blockBossFarm = false;
                _blockBossBarn = false;
            }
        }

        // Forks move 1 cooldown, 3 s. Every weapon cooldown clears both weapon animator flags,
        // whichever move set them.
        if (_timerBoolForks01 == false)
        {
            _atack_ShovelAnim = false;
            _atack_ForkAnim = false;
            _skill01ForksBar.fillAmount = _timerForks01 / 3f;
            _timerForks01 -= Time.deltaTime;

            if (_timerForks01 <= _endTimerForks01)
            {
                _timerForks01 = 3.0f;
                _timerBoolForks01 = true;
            }
        }

        // Forks move 2 cooldown, 5 s.
        if (_timerBoolForks02 == false)
        {
            _atack_ShovelAnim = false;
            _atack_ForkAnim = false;
            _skill02ForksBar.fillAmount = _timerForks02 / 5f;
            _timerForks02 -= Time.deltaTime;

            if (_timerForks02 <= _endTimerForks02)
            {
                _timerForks02 = 5.0f;
                _timerBoolForks02 = true;
            }
        }

        // Shovel move 1 cooldown, 3 s, with its own bar.
        if (_timerBoolShovel01 == false)
        {
            _atack_ShovelAnim = false;
            _atack_ForkAnim = false;
            _skill01ShovelBar.fillAmount = _timerShovel01 / 3f;
            _timerShovel01 -= Time.deltaTime;

            if (_timerShovel01 <= _endTimerShovel01)
            {
                _timerShovel01 = 3.0f;
                _timerBoolShovel01 = true;
            }
        }

        // Shovel move 2 cooldown, 5 s.
        if (_timerBoolShovel02 == false)
        {
            _atack_ShovelAnim = false;
            _atack_ForkAnim = false;
            _skill02ShovelBar.fillAmount = _timerShovel02 / 5f;
            _timerShovel02 -= Time.deltaTime;

            if (_timerShovel02 <= _endTimerShovel02)
            {
                _timerShovel02 = 5.0f;
                _timerBoolShovel02 = true;
            }
        }
    }

    /// <summary>
    /// Removes whatever weapon is held. It re-shows the unlocked skills and the base attack button,
    /// takes each held weapon's bonus out of PlayerDamage, and hides every weapon button and model.
    /// The button fields must have been filled by Update's one-time setup first.
    /// </summary>
    public void DropItem()
    {
        // Shows skill buttons by level with the same thresholds as the setup. A button below its
        // level is left as it is, not hidden.
        if (_stats.PlayerLevel >= 5)
        {
            _skill_01_Button.SetActive(true);
        }

        if (_stats.PlayerLevel >= 10)
        {
            _skill_02_Button.SetActive(true);
        }

        if (_stats.PlayerLevel >= 15)
        {
            _skill_03_Button.SetActive(true);
        }

        // Takes the bonus back out only if the weapon is held. Example: PlayerDamage 40 while
        // holding the forks gives 40 − 25 = 15.
        if (_boolForks == true)
        {
            _stats.PlayerDamage -= _damageForks;
        }
        
        // Both bonuses can be removed in one call if both flags are true.
        if (_boolShovel == true)
        {
            _stats.PlayerDamage -= _damageShovel;
        }

        _atack_Button.SetActive(true);
        _shovel_01_Button.SetActive(false);
        _shovel_02_Button.SetActive(false);
        _forks_01_Button.SetActive(false);
        _forks_02_Button.SetActive(false);
        // Clearing the flags makes a repeat call subtract nothing.
        _boolForks = false;
        _boolShovel = false;

        _shovelModel.SetActive(false);
        _forksModel.SetActive(false);

        // Looks the drop button up again by name before hiding it. GameObject.Find only returns
        // active objects, so this path needs the button to be active when the call is made.
        if (_buttonDropItemForksBool == true)
        {
            _buttonDropItemFork = GameObject.Find("Drop_Item_Fork_Button");
            _buttonDropItemFork.SetActive(false);
        }
        
        // Same re-lookup for the shovel drop button, guarded by ActiveShovel.
        if (_buttonDropItemShovelBool == true)
        {
            _buttonDropItemShovel = GameObject.Find("Drop_Item_Shovel_Button");
            _buttonDropItemShovel.SetActive(false);
        }
    }

    /// <summary>
    /// Drops only the forks. It re-shows the unlocked skills and the base attack button, subtracts
    /// the forks bonus if held, and hides the forks buttons, model and drop button. The shovel
    /// state is left as it is.
    /// </summary>
    public void DropItemForks()
    {
        if (_stats.PlayerLevel >= 5)
        {
            _skill_01_Button.SetActive(true);
        }

        if (_stats.PlayerLevel >= 10)
        {
            _skill_02_Button.SetActive(true);
        }

        if (_stats.PlayerLevel >= 15)
        {
            _skill_03_Button.SetActive(true);
        }

        // Example: PlayerDamage 40 with the forks held becomes 15.
        if (_boolForks == true)
        {
            _stats.PlayerDamage -= _damageForks;
        }

        _atack_Button.SetActive(true);
        _forks_01_Button.SetActive(false);
        _forks_02_Button.SetActive(false);
        _boolForks = false;

        _forksModel.SetActive(false);

        // Uses the reference from Update's setup rather than a new lookup, so it works even if the
        // button is already inactive.
        _buttonDropItemFork.SetActive(false);

    }

    /// <summary>
    /// Drops only the shovel, mirroring DropItemForks. Only the shovel's bonus, buttons, model and
    /// drop button are affected.
    /// </summary>
    public void DropItemShovel()
    {
        if (_stats.PlayerLevel >= 5)
        {
            _skill_01_Button.SetActive(true);
        }

        if (_stats.PlayerLevel >= 10)
        {
            _skill_02_Button.SetActive(true);
        }

        if (_stats.PlayerLevel >= 15)
        {
            _skill_03_Button.SetActive(true);
        }

        // Example: PlayerDamage 30 with the shovel held becomes 30 − 15 = 15.
        if (_boolShovel == true)
        {
            _stats.PlayerDamage -= _damageShovel;
        }

        _atack_Button.SetActive(true);
        _shovel_01_Button.SetActive(false);
        _shovel_02_Button.SetActive(false);
        _boolShovel = false;
        _shovelModel.SetActive(false);

        // Hides the shovel drop button through the reference stored during Update's setup.
        _buttonDropItemShovel.SetActive(false);

    }

    /// <summary>
    /// Base attack. The attack camera's center ray picks a target within 1.2 units on _layerMask.
    /// When the attack is ready and no block is held, an animation is chosen, the 1.5 s cooldown
    /// starts, and any recognized enemy loses PlayerDamage HP. With no hit, the same animation and
    /// cooldown happen without damage or sound.
    /// </summary>
    public void AtackBase()
    {
        Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
        {
            // The attack needs both the ready flag and no active block. While blocking, a press
            // does nothing: no animation and no cooldown.
            if (_timerBoolAtack == true && _block == false)
            {
                // Random.Range with int bounds excludes the upper bound, so this yields 1 or 2
                // with even odds: 2 picks the right-side animation and 1 the left.
                int _atackAnimation = UnityEngine.Random.Range(1, 3);

                if (_atackAnimation == 2)
                {
                    _atack_RAnim = true;
                }
                else
                {
                    _atack_LAnim = true;
                }


                // The cooldown starts before the target is resolved. If the hit object carries
                // none of the fourteen enemy components, the cooldown and sound still happen but
                // no HP changes.
                _timerBoolAtack = false;

                // The first matching component decides the branch. The damage goes straight into
                // that instance's EnemyHP, and PlayerDamage is read now, so a held weapon's bonus
                // is already included.
                if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                {
                    _enemyFatHightBrown = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>();
                    _enemyFatHightBrown.EnemyHP = _enemyFatHightBrown.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    // The bar fill is current/max using the max recorded in Start for this type.
                    // Example: EnemyHP 60 after the hit against a max of 100 shows "Target HP:
                    // 60/100" and a fill of 0.6.
                    _currHP = _enemyFatHightBrown.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBrown.EnemyHP + "/" + _enemyFatHightBrownHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBrownHP;

                    // An enemy at 0 HP or below hides the widget again. Further damage to it is
                    // not prevented here.
                    if (_enemyFatHightBrown.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                {
                    _enemyFatHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>();
                    _enemyFatHightRed.EnemyHP = _enemyFatHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightRed.EnemyHP + "/" + _enemyFatHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightRedHP;

                    if (_enemyFatHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                {
                    _enemyFatHightBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>();
                    _enemyFatHightBlue.EnemyHP = _enemyFatHightBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBlue.EnemyHP + "/" + _enemyFatHightBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBlueHP;

                    if (_enemyFatHightBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                {
                    _enemySlimHightPurple = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>();
                    _enemySlimHightPurple.EnemyHP = _enemySlimHightPurple.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightPurple.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightPurple.EnemyHP + "/" + _enemySlimHightPurpleHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightPurpleHP;

                    if (_enemySlimHightPurple.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                {
                    _enemySlimHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>();
                    _enemySlimHightRed.EnemyHP = _enemySlimHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightRed.EnemyHP + "/" + _enemySlimHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightRedHP;

                    if (_enemySlimHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                {
                    _enemySlimHightGreen = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>();
                    _enemySlimHightGreen.EnemyHP = _enemySlimHightGreen.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightGreen.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightGreen.EnemyHP + "/" + _enemySlimHightGreenHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightGreenHP;

                    if (_enemySlimHightGreen.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                {
                    _enemyFatLowBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>();
                    _enemyFatLowBlue.EnemyHP = _enemyFatLowBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlue.EnemyHP + "/" + _enemyFatLowBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlueHP;

                    if (_enemyFatLowBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                {
                    _enemyFatLowBlack = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>();
                    _enemyFatLowBlack.EnemyHP = _enemyFatLowBlack.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlack.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlack.EnemyHP + "/" + _enemyFatLowBlackHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlackHP;

                    if (_enemyFatLowBlack.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                {
                    _enemyFatLowOrange = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>();
                    _enemyFatLowOrange.EnemyHP = _enemyFatLowOrange.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowOrange.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowOrange.EnemyHP + "/" + _enemyFatLowOrangeHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowOrangeHP;

                    if (_enemyFatLowOrange.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                {
                    _enemySlimLowGray = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>();
                    _enemySlimLowGray.EnemyHP = _enemySlimLowGray.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowGray.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowGray.EnemyHP + "/" + _enemySlimLowGrayHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowGrayHP;

                    if (_enemySlimLowGray.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                {
                    _enemySlimLowYellow = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>();
                    _enemySlimLowYellow.EnemyHP = _enemySlimLowYellow.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowYellow.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowYellow.EnemyHP + "/" + _enemySlimLowYellowHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowYellowHP;

                    if (_enemySlimLowYellow.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                {
                    _enemySlimLowWhite = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>();
                    _enemySlimLowWhite.EnemyHP = _enemySlimLowWhite.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowWhite.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowWhite.EnemyHP + "/" + _enemySlimLowWhiteHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowWhiteHP;

                    if (_enemySlimLowWhite.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                {
                    _enemyBossFarm = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>();
                    _enemyBossFarm.EnemyHP = _enemyBossFarm.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossFarm.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossFarm.EnemyHP + "/" + _enemyBossFarmHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossFarmHP;

                    if (_enemyBossFarm.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                {
                    _enemyBossBarn = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>();
                    _enemyBossBarn.EnemyHP = _enemyBossBarn.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossBarn.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossBarn.EnemyHP + "/" + _enemyBossBarnHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossBarnHP;

                    if (_enemyBossBarn.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }

                // Audio is signalled only when the ray hit something on the layer mask. A swing
                // with no target stays silent.
                _sounds.AtackAudio = true;
            }
        }
        else
        {
            // A swing with no target still plays a random side and starts the cooldown, so missing
            // costs the same time as hitting.
            if (_timerBoolAtack == true && _block == false)
            {
                int _atackAnimation = UnityEngine.Random.Range(1, 3);

                if (_atackAnimation == 2)
                {
                    _atack_RAnim = true;
                }
                else
                {
                    _atack_LAnim = true;
                }

                _timerBoolAtack = false;
            }
        }
    }

    /// <summary>
    /// First forks move. It has the same ray, range, ready check and enemy chain as the base
    /// attack, but uses its own 3 s cooldown and the Atack_Fork animator flag. The damage is the
    /// current PlayerDamage, which includes the 25 bonus while the forks is held.
    /// </summary>
    public void AtackForks01()
    {
        Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
        {
            if (_timerBoolForks01 == true && _block == false)
            {
                // A single animation here, not a random side.
                _atack_ForkAnim = true;


                // The cooldown starts before the enemy is resolved, as in the base attack.
                _timerBoolForks01 = false;

                // Example: with PlayerDamage 40 and EnemyHP 100, this leaves 60 and a fill of 60
                // divided by the max recorded in Start.
                if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                {
                    _enemyFatHightBrown = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>();
                    _enemyFatHightBrown.EnemyHP = _enemyFatHightBrown.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBrown.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBrown.EnemyHP + "/" + _enemyFatHightBrownHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBrownHP;

                    if (_enemyFatHightBrown.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                {
                    _enemyFatHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>();
                    _enemyFatHightRed.EnemyHP = _enemyFatHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightRed.EnemyHP + "/" + _enemyFatHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightRedHP;

                    if (_enemyFatHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                {
                    _enemyFatHightBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>();
                    _enemyFatHightBlue.EnemyHP = _enemyFatHightBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBlue.EnemyHP + "/" + _enemyFatHightBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBlueHP;

                    if (_enemyFatHightBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                {
                    _enemySlimHightPurple = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>();
                    _enemySlimHightPurple.EnemyHP = _enemySlimHightPurple.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightPurple.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightPurple.EnemyHP + "/" + _enemySlimHightPurpleHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightPurpleHP;

                    if (_enemySlimHightPurple.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                {
                    _enemySlimHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>();
                    _enemySlimHightRed.EnemyHP = _enemySlimHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightRed.EnemyHP + "/" + _enemySlimHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightRedHP;

                    if (_enemySlimHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                {
                    _enemySlimHightGreen = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>();
                    _enemySlimHightGreen.EnemyHP = _enemySlimHightGreen.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightGreen.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightGreen.EnemyHP + "/" + _enemySlimHightGreenHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightGreenHP;

                    if (_enemySlimHightGreen.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                {
                    _enemyFatLowBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>();
                    _enemyFatLowBlue.EnemyHP = _enemyFatLowBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlue.EnemyHP + "/" + _enemyFatLowBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlueHP;

                    if (_enemyFatLowBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                {
                    _enemyFatLowBlack = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>();
                    _enemyFatLowBlack.EnemyHP = _enemyFatLowBlack.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlack.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlack.EnemyHP + "/" + _enemyFatLowBlackHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlackHP;

                    if (_enemyFatLowBlack.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                {
                    _enemyFatLowOrange = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>();
                    _enemyFatLowOrange.EnemyHP = _enemyFatLowOrange.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowOrange.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowOrange.EnemyHP + "/" + _enemyFatLowOrangeHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowOrangeHP;

                    if (_enemyFatLowOrange.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                {
                    _enemySlimLowGray = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>();
                    _enemySlimLowGray.EnemyHP = _enemySlimLowGray.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowGray.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowGray.EnemyHP + "/" + _enemySlimLowGrayHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowGrayHP;

                    if (_enemySlimLowGray.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                {
                    _enemySlimLowYellow = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>();
                    _enemySlimLowYellow.EnemyHP = _enemySlimLowYellow.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowYellow.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowYellow.EnemyHP + "/" + _enemySlimLowYellowHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowYellowHP;

                    if (_enemySlimLowYellow.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                {
                    _enemySlimLowWhite = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>();
                    _enemySlimLowWhite.EnemyHP = _enemySlimLowWhite.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowWhite.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowWhite.EnemyHP + "/" + _enemySlimLowWhiteHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowWhiteHP;

                    if (_enemySlimLowWhite.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                {
                    _enemyBossFarm = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>();
                    _enemyBossFarm.EnemyHP = _enemyBossFarm.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossFarm.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossFarm.EnemyHP + "/" + _enemyBossFarmHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossFarmHP;

                    if (_enemyBossFarm.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                {
                    _enemyBossBarn = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>();
                    _enemyBossBarn.EnemyHP = _enemyBossBarn.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossBarn.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossBarn.EnemyHP + "/" + _enemyBossBarnHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossBarnHP;

                    if (_enemyBossBarn.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }

                // Forks move 1 sound flag, set only when the ray hit something.
                _sounds.Forks_01Audio = true;
            }
        }
        else
        {
            // Without a target the move still animates and starts its 3 s cooldown.
            if (_timerBoolForks01 == true && _block == false)
            {
                _atack_ForkAnim = true;


                _timerBoolForks01 = false;
            }
        }
    }

    /// <summary>
    /// Second forks move: same flow with its own 5 s cooldown. It sets the Atack_Shovel animator
    /// flag, and either weapon cooldown in Update clears that flag.
    /// </summary>
    public void AtackForks02()
    {
        Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
        {
            // Needs its own ready flag and no active block. Its cooldown is independent of forks
            // move 1, so both can be used back to back.
            if (_timerBoolForks02 == true && _block == false)
            {
                _atack_ShovelAnim = true;


                _timerBoolForks02 = false;

                // Damage is the current PlayerDamage, the same amount the base attack would deal
                // at this moment.
                if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                {
                    _enemyFatHightBrown = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>();
                    _enemyFatHightBrown.EnemyHP = _enemyFatHightBrown.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBrown.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBrown.EnemyHP + "/" + _enemyFatHightBrownHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBrownHP;

                    if (_enemyFatHightBrown.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                {
                    _enemyFatHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>();
                    _enemyFatHightRed.EnemyHP = _enemyFatHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightRed.EnemyHP + "/" + _enemyFatHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightRedHP;

                    if (_enemyFatHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                {
                    _enemyFatHightBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>();
                    _enemyFatHightBlue.EnemyHP = _enemyFatHightBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBlue.EnemyHP + "/" + _enemyFatHightBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBlueHP;

                    if (_enemyFatHightBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                {
                    _enemySlimHightPurple = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>();
                    _enemySlimHightPurple.EnemyHP = _enemySlimHightPurple.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightPurple.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightPurple.EnemyHP + "/" + _enemySlimHightPurpleHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightPurpleHP;

                    if (_enemySlimHightPurple.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                {
                    _enemySlimHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>();
                    _enemySlimHightRed.EnemyHP = _enemySlimHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightRed.EnemyHP + "/" + _enemySlimHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightRedHP;

                    if (_enemySlimHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                {
                    _enemySlimHightGreen = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>();
                    _enemySlimHightGreen.EnemyHP = _enemySlimHightGreen.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightGreen.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightGreen.EnemyHP + "/" + _enemySlimHightGreenHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightGreenHP;

                    if (_enemySlimHightGreen.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                {
                    _enemyFatLowBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>();
                    _enemyFatLowBlue.EnemyHP = _enemyFatLowBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlue.EnemyHP + "/" + _enemyFatLowBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlueHP;

                    if (_enemyFatLowBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                {
                    _enemyFatLowBlack = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>();
                    _enemyFatLowBlack.EnemyHP = _enemyFatLowBlack.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlack.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlack.EnemyHP + "/" + _enemyFatLowBlackHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlackHP;

                    if (_enemyFatLowBlack.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                {
                    _enemyFatLowOrange = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>();
                    _enemyFatLowOrange.EnemyHP = _enemyFatLowOrange.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowOrange.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowOrange.EnemyHP + "/" + _enemyFatLowOrangeHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowOrangeHP;

                    if (_enemyFatLowOrange.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                {
                    _enemySlimLowGray = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>();
                    _enemySlimLowGray.EnemyHP = _enemySlimLowGray.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowGray.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowGray.EnemyHP + "/" + _enemySlimLowGrayHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowGrayHP;

                    if (_enemySlimLowGray.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                {
                    _enemySlimLowYellow = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>();
                    _enemySlimLowYellow.EnemyHP = _enemySlimLowYellow.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowYellow.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowYellow.EnemyHP + "/" + _enemySlimLowYellowHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowYellowHP;

                    if (_enemySlimLowYellow.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                {
                    _enemySlimLowWhite = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>();
                    _enemySlimLowWhite.EnemyHP = _enemySlimLowWhite.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowWhite.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowWhite.EnemyHP + "/" + _enemySlimLowWhiteHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowWhiteHP;

                    if (_enemySlimLowWhite.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                {
                    _enemyBossFarm = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>();
                    _enemyBossFarm.EnemyHP = _enemyBossFarm.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossFarm.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossFarm.EnemyHP + "/" + _enemyBossFarmHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossFarmHP;

                    if (_enemyBossFarm.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                {
                    _enemyBossBarn = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>();
                    _enemyBossBarn.EnemyHP = _enemyBossBarn.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossBarn.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossBarn.EnemyHP + "/" + _enemyBossBarnHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossBarnHP;

                    if (_enemyBossBarn.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }

                // Forks move 2 sound flag, set on a hit only.
                _sounds.Forks_02Audio = true;
            }
        }
        else
        {
            // Without a target it still animates and starts the 5 s cooldown.
            if (_timerBoolForks02 == true && _block == false)
            {
                _atack_ShovelAnim = true;


                _timerBoolForks02 = false;
            }
        }
    }
    
    /// <summary>
    /// First shovel move: same ray, range and chain with its own 3 s cooldown. It sets the
    /// Atack_Fork animator flag. Damage is the current PlayerDamage, which includes the 15 bonus
    /// while the shovel is held.
    /// </summary>
    public void AtackShovel01()
    {
        Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
        {
            // Its ready flag is separate from both forks moves.
            if (_timerBoolShovel01 == true && _block == false)
            {
                _atack_ForkAnim = true;


                _timerBoolShovel01 = false;

                // Example: with PlayerDamage 30 and a max of 120 read in Start, an enemy at 120
                // drops to 90 and the fill becomes 0.75.
                if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                {
                    _enemyFatHightBrown = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>();
                    _enemyFatHightBrown.EnemyHP = _enemyFatHightBrown.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBrown.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBrown.EnemyHP + "/" + _enemyFatHightBrownHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBrownHP;

                    if (_enemyFatHightBrown.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                {
                    _enemyFatHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>();
                    _enemyFatHightRed.EnemyHP = _enemyFatHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightRed.EnemyHP + "/" + _enemyFatHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightRedHP;

                    if (_enemyFatHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                {
                    _enemyFatHightBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>();
                    _enemyFatHightBlue.EnemyHP = _enemyFatHightBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBlue.EnemyHP + "/" + _enemyFatHightBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBlueHP;

                    if (_enemyFatHightBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                {
                    _enemySlimHightPurple = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>();
                    _enemySlimHightPurple.EnemyHP = _enemySlimHightPurple.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightPurple.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightPurple.EnemyHP + "/" + _enemySlimHightPurpleHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightPurpleHP;

                    if (_enemySlimHightPurple.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                {
                    _enemySlimHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>();
                    _enemySlimHightRed.EnemyHP = _enemySlimHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightRed.EnemyHP + "/" + _enemySlimHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightRedHP;

                    if (_enemySlimHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                {
                    _enemySlimHightGreen = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>();
                    _enemySlimHightGreen.EnemyHP = _enemySlimHightGreen.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightGreen.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightGreen.EnemyHP + "/" + _enemySlimHightGreenHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightGreenHP;

                    if (_enemySlimHightGreen.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                {
                    _enemyFatLowBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>();
                    _enemyFatLowBlue.EnemyHP = _enemyFatLowBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlue.EnemyHP + "/" + _enemyFatLowBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlueHP;

                    if (_enemyFatLowBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                {
                    _enemyFatLowBlack = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>();
                    _enemyFatLowBlack.EnemyHP = _enemyFatLowBlack.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlack.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlack.EnemyHP + "/" + _enemyFatLowBlackHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlackHP;

                    if (_enemyFatLowBlack.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                {
                    _enemyFatLowOrange = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>();
                    _enemyFatLowOrange.EnemyHP = _enemyFatLowOrange.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowOrange.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowOrange.EnemyHP + "/" + _enemyFatLowOrangeHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowOrangeHP;

                    if (_enemyFatLowOrange.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                {
                    _enemySlimLowGray = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>();
                    _enemySlimLowGray.EnemyHP = _enemySlimLowGray.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowGray.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowGray.EnemyHP + "/" + _enemySlimLowGrayHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowGrayHP;

                    if (_enemySlimLowGray.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                {
                    _enemySlimLowYellow = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>();
                    _enemySlimLowYellow.EnemyHP = _enemySlimLowYellow.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowYellow.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowYellow.EnemyHP + "/" + _enemySlimLowYellowHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowYellowHP;

                    if (_enemySlimLowYellow.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                {
                    _enemySlimLowWhite = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>();
                    _enemySlimLowWhite.EnemyHP = _enemySlimLowWhite.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowWhite.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowWhite.EnemyHP + "/" + _enemySlimLowWhiteHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowWhiteHP;

                    if (_enemySlimLowWhite.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                {
                    _enemyBossFarm = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>();
                    _enemyBossFarm.EnemyHP = _enemyBossFarm.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossFarm.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossFarm.EnemyHP + "/" + _enemyBossFarmHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossFarmHP;

                    if (_enemyBossFarm.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                {
                    _enemyBossBarn = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>();
                    _enemyBossBarn.EnemyHP = _enemyBossBarn.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossBarn.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossBarn.EnemyHP + "/" + _enemyBossBarnHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossBarnHP;

                    if (_enemyBossBarn.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }

                // Shovel move 1 sound flag, set on a hit only.
                _sounds.Shovel_01Audio = true;
            }
        }
        else
        {
            // A miss still animates and starts the 3 s cooldown.
            if (_timerBoolShovel01 == true && _block == false)
            {
                _atack_ForkAnim = true;


                _timerBoolShovel01 = false;
            }
        }

    }

    /// <summary>
    /// Second shovel move: same flow with its own 5 s cooldown and the Atack_Shovel animator flag.
    /// </summary>
    public void AtackShovel02()
    {
        Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
        {
            // Needs its own ready flag and no active block.
            if (_timerBoolShovel02 == true && _block == false)
            {
                _atack_ShovelAnim = true;


                _timerBoolShovel02 = false;

                // Damage is the current PlayerDamage. The chain is walked in the same order as
                // every other attack.
                if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                {
                    _enemyFatHightBrown = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>();
                    _enemyFatHightBrown.EnemyHP = _enemyFatHightBrown.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBrown.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBrown.EnemyHP + "/" + _enemyFatHightBrownHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBrownHP;

                    if (_enemyFatHightBrown.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                {
                    _enemyFatHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>();
                    _enemyFatHightRed.EnemyHP = _enemyFatHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightRed.EnemyHP + "/" + _enemyFatHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightRedHP;

                    if (_enemyFatHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                {
                    _enemyFatHightBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>();
                    _enemyFatHightBlue.EnemyHP = _enemyFatHightBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBlue.EnemyHP + "/" + _enemyFatHightBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBlueHP;

                    if (_enemyFatHightBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                {
                    _enemySlimHightPurple = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>();
                    _enemySlimHightPurple.EnemyHP = _enemySlimHightPurple.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightPurple.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightPurple.EnemyHP + "/" + _enemySlimHightPurpleHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightPurpleHP;

                    if (_enemySlimHightPurple.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                {
                    _enemySlimHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>();
                    _enemySlimHightRed.EnemyHP = _enemySlimHightRed.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightRed.EnemyHP + "/" + _enemySlimHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightRedHP;

                    if (_enemySlimHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                {
                    _enemySlimHightGreen = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>();
                    _enemySlimHightGreen.EnemyHP = _enemySlimHightGreen.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightGreen.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightGreen.EnemyHP + "/" + _enemySlimHightGreenHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightGreenHP;

                    if (_enemySlimHightGreen.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                {
                    _enemyFatLowBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>();
                    _enemyFatLowBlue.EnemyHP = _enemyFatLowBlue.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlue.EnemyHP + "/" + _enemyFatLowBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlueHP;

                    if (_enemyFatLowBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                {
                    _enemyFatLowBlack = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>();
                    _enemyFatLowBlack.EnemyHP = _enemyFatLowBlack.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlack.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlack.EnemyHP + "/" + _enemyFatLowBlackHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlackHP;

                    if (_enemyFatLowBlack.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                {
                    _enemyFatLowOrange = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>();
                    _enemyFatLowOrange.EnemyHP = _enemyFatLowOrange.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowOrange.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowOrange.EnemyHP + "/" + _enemyFatLowOrangeHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowOrangeHP;

                    if (_enemyFatLowOrange.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                {
                    _enemySlimLowGray = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>();
                    _enemySlimLowGray.EnemyHP = _enemySlimLowGray.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowGray.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowGray.EnemyHP + "/" + _enemySlimLowGrayHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowGrayHP;

                    if (_enemySlimLowGray.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                {
                    _enemySlimLowYellow = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>();
                    _enemySlimLowYellow.EnemyHP = _enemySlimLowYellow.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowYellow.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowYellow.EnemyHP + "/" + _enemySlimLowYellowHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowYellowHP;

                    if (_enemySlimLowYellow.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                {
                    _enemySlimLowWhite = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>();
                    _enemySlimLowWhite.EnemyHP = _enemySlimLowWhite.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowWhite.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowWhite.EnemyHP + "/" + _enemySlimLowWhiteHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowWhiteHP;

                    if (_enemySlimLowWhite.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                {
                    _enemyBossFarm = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>();
                    _enemyBossFarm.EnemyHP = _enemyBossFarm.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossFarm.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossFarm.EnemyHP + "/" + _enemyBossFarmHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossFarmHP;

                    if (_enemyBossFarm.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                {
                    _enemyBossBarn = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>();
                    _enemyBossBarn.EnemyHP = _enemyBossBarn.EnemyHP - _stats.PlayerDamage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossBarn.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossBarn.EnemyHP + "/" + _enemyBossBarnHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossBarnHP;

                    if (_enemyBossBarn.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }

                // Shovel move 2 sound flag, set on a hit only.
                _sounds.Shovel_02Audio = true;
            }
        }
        else
        {
            // A miss still animates and starts the 5 s cooldown.
            if (_timerBoolShovel02 == true && _block == false)
            {
                _atack_ShovelAnim = true;


                _timerBoolShovel02 = false;
            }
        }
    }

    /// <summary>
    /// Leftward dodge. It goes ahead only when the left camera's center ray finds nothing on the
    /// dodge mask within 1.2 units, the shared dodge cooldown is ready, and no block is held.
    /// Update then slides the player for 2 s.
    /// </summary>
    public void DodjeLeft()
    {
        Ray _ray = _cameraDodjeLeft.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        // Note the negation: a hit means an obstacle is in the way, and the dodge is refused
        // without starting any cooldown.
        if (!Physics.Raycast(_ray, out _hit, _maxDistance, _dodjeLayerMask))
        {
            if (_timerBoolDodje == true && _block == false)
            {
                // The directional flag drives the animator. _dodjeAnim is set and later cleared
                // here but is not sent to the animator by Update.
                _dodgeLeftAnim = true;
                _dodjeAnim = true;


                // Uses the shared 2.5 s dodge cooldown, so a left dodge blocks the other three
                // directions too.
                _timerBoolDodje = false;

                // Starts the slide that Update advances each frame along the left camera's ray.
                _dodge_Left_Timer_bool = true;

                _sounds.DodjeAudio = true;
            }
        }
    }

    /// <summary>
    /// Rightward dodge, with the same checks against the right camera's ray.
    /// </summary>
    public void DodjeRight()
    {
        Ray _ray = _cameraDodjeRight.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        // An obstacle within reach refuses the dodge.
        if (!Physics.Raycast(_ray, out _hit, _maxDistance, _dodjeLayerMask))
        {
            if (_timerBoolDodje == true && _block == false)
            {
                _dodgeRightAnim = true;
                _dodjeAnim = true;


                _timerBoolDodje = false;

                // Starts the slide along the right camera's ray.
                _dodge_Right_Timer_bool = true;

                _sounds.DodjeAudio = true;
            }
        }
    }

    /// <summary>
    /// Upward dodge, with the same checks against the up camera's ray.
    /// </summary>
    public void DodjeUp()
    {
        Ray _ray = _cameraDodjeUp.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        // An obstacle within reach refuses the dodge.
        if (!Physics.Raycast(_ray, out _hit, _maxDistance, _dodjeLayerMask))
        {
            if (_timerBoolDodje == true && _block == false)
            {
                _dodgeUpAnim = true;
                _dodjeAnim = true;


                _timerBoolDodje = false;

                // Starts the slide along the up camera's ray.
                _dodge_Up_Timer_bool = true;

                _sounds.DodjeAudio = true;
            }
        }
    }

    /// <summary>
    /// Downward dodge, with the same checks against the down camera's ray.
    /// </summary>
    public void DodjeDown()
    {
        Ray _ray = _cameraDodjeDown.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        // An obstacle within reach refuses the dodge.
        if (!Physics.Raycast(_ray, out _hit, _maxDistance, _dodjeLayerMask))
        {
            if (_timerBoolDodje == true && _block == false)
            {
                _dodgeDownAnim = true;
                _dodjeAnim = true;


                _timerBoolDodje = false;

                // Starts the slide along the down camera's ray.
                _dodge_Down_Timer_bool = true;

                _sounds.DodjeAudio = true;
            }
        }
    }

    /// <summary>
    /// Starts a block whenever the 5 s block cooldown allows, with or without a target. _block then
    /// stays true for the 3 s window, stopping all attacks and dodges. If the attack ray finds an
    /// enemy within 1.2 units, that enemy type's block flag is set for the same window.
    /// </summary>
    public void Block()
    {
        // The only guard is the cooldown, and it outlasts the window, so a block cannot restart
        // while one is active.
        if (_timerBoolBlock == true)
        {
            _blockAnim = true;
            _block = true;


            // Starts both timers in Update: the 3 s window that ends _block, and the 5 s cooldown
            // that clears the block animation and refills the bar.
            _timerBoolBlockEnable = false;
            _timerBoolBlock = false;
            _sounds.BlockAudio = true;
            Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
            // The target test runs after the block has started, so missing an enemy still uses up
            // the block.
            if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
            {
                // Only the first matching type is flagged. The flag marks the type, not the
                // instance, and is read through the Block properties.
                if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                {
                    _blockFatHightBrown = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                {
                    _blockFatHightRed = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                {
                    _blockFatHightBlue = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                {
                    _blockSlimHightPurple = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                {
                    _blockSlimHightRed = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                {
                    _blockSlimHightGreen = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                {
                    _blockFatLowBlue = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                {
                    _blockFatLowBlack = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                {
                    _blockFatLowOrange = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                {
                    _blockSlimLowGray = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                {
                    _blockSlimLowYellow = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                {
                    _blockSlimLowWhite = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                {
                    _blockBossFarm = true;
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                {
                    _blockBossBarn = true;
                }
            }
        }
    }

    /// <summary>
    /// Skill 1: like the base attack, but it deals Skill_01_Damage from the stats and uses a 5 s
    /// cooldown with left/right animations.
    /// </summary>
    public void Skill01()
    {
        Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
        {
            // The outer test lets only a ready skill through. The inner test adds the no-block
            // condition.
            if (_timerBoolSkill01)
            {
                if (_timerBoolSkill01 == true && _block == false)
                {
                    // Yields 1 or 2. Value 2 picks the right-side animation.
                    int _skill01Animation = UnityEngine.Random.Range(1, 3);

                    if (_skill01Animation == 2)
                    {
                        _atack_Skill01_RAnim = true;
                    }
                    else
                    {
                        _atack_Skill01_LAnim = true;
                    }


                    // The cooldown starts before the target is resolved. Hitting something on the
                    // layer mask with no enemy component still uses the skill.
                    _timerBoolSkill01 = false;

                    // Damage is Skill_01_Damage, read from the stats at the moment of the hit, so
                    // held-weapon bonuses on PlayerDamage do not affect skills.
                    if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                    {
                        _enemyFatHightBrown = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>();
                        _enemyFatHightBrown.EnemyHP = _enemyFatHightBrown.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        // Example: a max of 200 recorded in Start and EnemyHP 150 after the hit
                        // give "Target HP: 150/200" and a fill of 0.75.
                        _currHP = _enemyFatHightBrown.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatHightBrown.EnemyHP + "/" + _enemyFatHightBrownHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBrownHP;

                        if (_enemyFatHightBrown.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                    {
                        _enemyFatHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>();
                        _enemyFatHightRed.EnemyHP = _enemyFatHightRed.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatHightRed.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatHightRed.EnemyHP + "/" + _enemyFatHightRedHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightRedHP;

                        if (_enemyFatHightRed.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                    {
                        _enemyFatHightBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>();
                        _enemyFatHightBlue.EnemyHP = _enemyFatHightBlue.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatHightBlue.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatHightBlue.EnemyHP + "/" + _enemyFatHightBlueHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBlueHP;

                        if (_enemyFatHightBlue.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                    {
                        _enemySlimHightPurple = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>();
                        _enemySlimHightPurple.EnemyHP = _enemySlimHightPurple.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimHightPurple.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimHightPurple.EnemyHP + "/" + _enemySlimHightPurpleHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightPurpleHP;

                        if (_enemySlimHightPurple.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                    {
                        _enemySlimHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>();
                        _enemySlimHightRed.EnemyHP = _enemySlimHightRed.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimHightRed.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimHightRed.EnemyHP + "/" + _enemySlimHightRedHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightRedHP;

                        if (_enemySlimHightRed.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                    {
                        _enemySlimHightGreen = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>();
                        _enemySlimHightGreen.EnemyHP = _enemySlimHightGreen.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimHightGreen.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimHightGreen.EnemyHP + "/" + _enemySlimHightGreenHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightGreenHP;

                        if (_enemySlimHightGreen.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                    {
                        _enemyFatLowBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>();
                        _enemyFatLowBlue.EnemyHP = _enemyFatLowBlue.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatLowBlue.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatLowBlue.EnemyHP + "/" + _enemyFatLowBlueHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlueHP;

                        if (_enemyFatLowBlue.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                    {
                        _enemyFatLowBlack = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>();
                        _enemyFatLowBlack.EnemyHP = _enemyFatLowBlack.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatLowBlack.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatLowBlack.EnemyHP + "/" + _enemyFatLowBlackHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlackHP;

                        if (_enemyFatLowBlack.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                    {
                        _enemyFatLowOrange = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>();
                        _enemyFatLowOrange.EnemyHP = _enemyFatLowOrange.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatLowOrange.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatLowOrange.EnemyHP + "/" + _enemyFatLowOrangeHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowOrangeHP;

                        if (_enemyFatLowOrange.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                    {
                        _enemySlimLowGray = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>();
                        _enemySlimLowGray.EnemyHP = _enemySlimLowGray.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimLowGray.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimLowGray.EnemyHP + "/" + _enemySlimLowGrayHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowGrayHP;

                        if (_enemySlimLowGray.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                    {
                        _enemySlimLowYellow = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>();
                        _enemySlimLowYellow.EnemyHP = _enemySlimLowYellow.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimLowYellow.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimLowYellow.EnemyHP + "/" + _enemySlimLowYellowHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowYellowHP;

                        if (_enemySlimLowYellow.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                    {
                        _enemySlimLowWhite = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>();
                        _enemySlimLowWhite.EnemyHP = _enemySlimLowWhite.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimLowWhite.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimLowWhite.EnemyHP + "/" + _enemySlimLowWhiteHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowWhiteHP;

                        if (_enemySlimLowWhite.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                    {
                        _enemyBossFarm = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>();
                        _enemyBossFarm.EnemyHP = _enemyBossFarm.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyBossFarm.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyBossFarm.EnemyHP + "/" + _enemyBossFarmHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyBossFarmHP;

                        if (_enemyBossFarm.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                    {
                        _enemyBossBarn = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>();
                        _enemyBossBarn.EnemyHP = _enemyBossBarn.EnemyHP - _stats.Skill_01_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyBossBarn.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyBossBarn.EnemyHP + "/" + _enemyBossBarnHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyBossBarnHP;

                        if (_enemyBossBarn.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }

                    // Skill 1 sound flag, set only when the ray hit something.
                    _sounds.Skill_01Audio = true;
                }
            }
        }
        else
        {
            // Without a target the skill still animates and starts its 5 s cooldown.
            if (_timerBoolSkill01 == true && _block == false)
            {
                int _skill01Animation = UnityEngine.Random.Range(1, 3);

                if (_skill01Animation == 2)
                {
                    _atack_Skill01_RAnim = true;
                }
                else
                {
                    _atack_Skill01_LAnim = true;
                }


                _timerBoolSkill01 = false;
            }
        }

    }

    /// <summary>
    /// Skill 2: same flow, dealing Skill_02_Damage with a 10 s cooldown.
    /// </summary>
    public void Skill02()
    {
        Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
        {
            // The outer test lets only a ready skill through. The inner test adds the no-block
            // condition.
            if (_timerBoolSkill02)
            {
                if (_timerBoolSkill02 == true && _block == false)
                {
                    int _skill02Animation = UnityEngine.Random.Range(1, 3);

                    if (_skill02Animation == 2)
                    {
                        _atack_Skill02_RAnim = true;
                    }
                    else
                    {
                        _atack_Skill02_LAnim = true;
                    }


                    _timerBoolSkill02 = false;

                    // Damage is Skill_02_Damage, read at hit time.
                    if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                    {
                        _enemyFatHightBrown = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>();
                        _enemyFatHightBrown.EnemyHP = _enemyFatHightBrown.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatHightBrown.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatHightBrown.EnemyHP + "/" + _enemyFatHightBrownHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBrownHP;

                        if (_enemyFatHightBrown.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                    {
                        _enemyFatHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>();
                        _enemyFatHightRed.EnemyHP = _enemyFatHightRed.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatHightRed.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatHightRed.EnemyHP + "/" + _enemyFatHightRedHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightRedHP;

                        if (_enemyFatHightRed.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                    {
                        _enemyFatHightBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>();
                        _enemyFatHightBlue.EnemyHP = _enemyFatHightBlue.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatHightBlue.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatHightBlue.EnemyHP + "/" + _enemyFatHightBlueHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBlueHP;

                        if (_enemyFatHightBlue.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                    {
                        _enemySlimHightPurple = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>();
                        _enemySlimHightPurple.EnemyHP = _enemySlimHightPurple.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimHightPurple.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimHightPurple.EnemyHP + "/" + _enemySlimHightPurpleHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightPurpleHP;

                        if (_enemySlimHightPurple.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                    {
                        _enemySlimHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>();
                        _enemySlimHightRed.EnemyHP = _enemySlimHightRed.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimHightRed.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimHightRed.EnemyHP + "/" + _enemySlimHightRedHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightRedHP;

                        if (_enemySlimHightRed.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                    {
                        _enemySlimHightGreen = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>();
                        _enemySlimHightGreen.EnemyHP = _enemySlimHightGreen.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimHightGreen.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimHightGreen.EnemyHP + "/" + _enemySlimHightGreenHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightGreenHP;

                        if (_enemySlimHightGreen.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                    {
                        _enemyFatLowBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>();
                        _enemyFatLowBlue.EnemyHP = _enemyFatLowBlue.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatLowBlue.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatLowBlue.EnemyHP + "/" + _enemyFatLowBlueHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlueHP;

                        if (_enemyFatLowBlue.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                    {
                        _enemyFatLowBlack = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>();
                        _enemyFatLowBlack.EnemyHP = _enemyFatLowBlack.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatLowBlack.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatLowBlack.EnemyHP + "/" + _enemyFatLowBlackHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlackHP;

                        if (_enemyFatLowBlack.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                    {
                        _enemyFatLowOrange = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>();
                        _enemyFatLowOrange.EnemyHP = _enemyFatLowOrange.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyFatLowOrange.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyFatLowOrange.EnemyHP + "/" + _enemyFatLowOrangeHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowOrangeHP;

                        if (_enemyFatLowOrange.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                    {
                        _enemySlimLowGray = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>();
                        _enemySlimLowGray.EnemyHP = _enemySlimLowGray.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimLowGray.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimLowGray.EnemyHP + "/" + _enemySlimLowGrayHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowGrayHP;

                        if (_enemySlimLowGray.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                    {
                        _enemySlimLowYellow = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>();
                        _enemySlimLowYellow.EnemyHP = _enemySlimLowYellow.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimLowYellow.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimLowYellow.EnemyHP + "/" + _enemySlimLowYellowHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowYellowHP;

                        if (_enemySlimLowYellow.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                    {
                        _enemySlimLowWhite = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>();
                        _enemySlimLowWhite.EnemyHP = _enemySlimLowWhite.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemySlimLowWhite.EnemyHP;
                        _hpText.text = "Target HP: " + _enemySlimLowWhite.EnemyHP + "/" + _enemySlimLowWhiteHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowWhiteHP;

                        if (_enemySlimLowWhite.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                    {
                        _enemyBossFarm = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>();
                        _enemyBossFarm.EnemyHP = _enemyBossFarm.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyBossFarm.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyBossFarm.EnemyHP + "/" + _enemyBossFarmHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyBossFarmHP;

                        if (_enemyBossFarm.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }
                    else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                    {
                        _enemyBossBarn = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>();
                        _enemyBossBarn.EnemyHP = _enemyBossBarn.EnemyHP - _stats.Skill_02_Damage;

                        _hpBg.enabled = true;
                        _hpBar.enabled = true;
                        _hpText.enabled = true;

                        _currHP = _enemyBossBarn.EnemyHP;
                        _hpText.text = "Target HP: " + _enemyBossBarn.EnemyHP + "/" + _enemyBossBarnHP;
                        _hpBar.fillAmount = _currHP = _currHP / _enemyBossBarnHP;

                        if (_enemyBossBarn.EnemyHP <= 0)
                        {
                            _hpBg.enabled = false;
                            _hpBar.enabled = false;
                            _hpText.enabled = false;
                        }
                    }

                    // Skill 2 sound flag, set on a hit only.
                    _sounds.Skill_02Audio = true;
                }
            }
                
        }
        else
        {
            // Without a target the skill still animates and starts its 10 s cooldown.
            if (_timerBoolSkill02 == true && _block == false)
            {
                int _skill02Animation = UnityEngine.Random.Range(1, 3);

                if (_skill02Animation == 2)
                {
                    _atack_Skill02_RAnim = true;
                }
                else
                {
                    _atack_Skill02_LAnim = true;
                }


                _timerBoolSkill02 = false;
            }
        }
    }
    /// <summary>
    /// Skill 3: same flow, dealing Skill_03_Damage with the longest cooldown, 15 s. It uses a
    /// single combined ready-and-no-block check.
    /// </summary>
    public void Skill03()
    {
        Ray _ray = _cameraAtack.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(_ray, out _hit, _maxDistance, _layerMask))
        {
            // Readiness and the no-block condition are tested together.
            if (_timerBoolSkill03 == true && _block == false)
            {
                int _skill03Animation = UnityEngine.Random.Range(1, 3);

                if (_skill03Animation == 2)
                {
                    _atack_Skill03_RAnim = true;
                }
                else
                {
                    _atack_Skill03_LAnim = true;
                }


                // The cooldown starts before the target is resolved.
                _timerBoolSkill03 = false;

                // Damage is Skill_03_Damage, read at hit time.
                if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>())
                {
                    _enemyFatHightBrown = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Brown>();
                    _enemyFatHightBrown.EnemyHP = _enemyFatHightBrown.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBrown.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBrown.EnemyHP + "/" + _enemyFatHightBrownHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBrownHP;

                    if (_enemyFatHightBrown.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>())
                {
                    _enemyFatHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Red>();
                    _enemyFatHightRed.EnemyHP = _enemyFatHightRed.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightRed.EnemyHP + "/" + _enemyFatHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightRedHP;

                    if (_enemyFatHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>())
                {
                    _enemyFatHightBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Hight_Blue>();
                    _enemyFatHightBlue.EnemyHP = _enemyFatHightBlue.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatHightBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatHightBlue.EnemyHP + "/" + _enemyFatHightBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatHightBlueHP;

                    if (_enemyFatHightBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>())
                {
                    _enemySlimHightPurple = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Purple>();
                    _enemySlimHightPurple.EnemyHP = _enemySlimHightPurple.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightPurple.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightPurple.EnemyHP + "/" + _enemySlimHightPurpleHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightPurpleHP;

                    if (_enemySlimHightPurple.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>())
                {
                    _enemySlimHightRed = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Red>();
                    _enemySlimHightRed.EnemyHP = _enemySlimHightRed.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightRed.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightRed.EnemyHP + "/" + _enemySlimHightRedHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightRedHP;

                    if (_enemySlimHightRed.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>())
                {
                    _enemySlimHightGreen = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Hight_Green>();
                    _enemySlimHightGreen.EnemyHP = _enemySlimHightGreen.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimHightGreen.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimHightGreen.EnemyHP + "/" + _enemySlimHightGreenHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimHightGreenHP;

                    if (_enemySlimHightGreen.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>())
                {
                    _enemyFatLowBlue = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Blue>();
                    _enemyFatLowBlue.EnemyHP = _enemyFatLowBlue.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlue.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlue.EnemyHP + "/" + _enemyFatLowBlueHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlueHP;

                    if (_enemyFatLowBlue.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>())
                {
                    _enemyFatLowBlack = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Black>();
                    _enemyFatLowBlack.EnemyHP = _enemyFatLowBlack.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowBlack.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowBlack.EnemyHP + "/" + _enemyFatLowBlackHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowBlackHP;

                    if (_enemyFatLowBlack.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>())
                {
                    _enemyFatLowOrange = _hit.collider.gameObject.GetComponent<AI_Enemy_Fat_Low_Orange>();
                    _enemyFatLowOrange.EnemyHP = _enemyFatLowOrange.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyFatLowOrange.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyFatLowOrange.EnemyHP + "/" + _enemyFatLowOrangeHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyFatLowOrangeHP;

                    if (_enemyFatLowOrange.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>())
                {
                    _enemySlimLowGray = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Gray>();
                    _enemySlimLowGray.EnemyHP = _enemySlimLowGray.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowGray.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowGray.EnemyHP + "/" + _enemySlimLowGrayHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowGrayHP;

                    if (_enemySlimLowGray.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>())
                {
                    _enemySlimLowYellow = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_Yellow>();
                    _enemySlimLowYellow.EnemyHP = _enemySlimLowYellow.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowYellow.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowYellow.EnemyHP + "/" + _enemySlimLowYellowHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowYellowHP;

                    if (_enemySlimLowYellow.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>())
                {
                    _enemySlimLowWhite = _hit.collider.gameObject.GetComponent<AI_Enemy_Slim_Low_White>();
                    _enemySlimLowWhite.EnemyHP = _enemySlimLowWhite.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemySlimLowWhite.EnemyHP;
                    _hpText.text = "Target HP: " + _enemySlimLowWhite.EnemyHP + "/" + _enemySlimLowWhiteHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemySlimLowWhiteHP;

                    if (_enemySlimLowWhite.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>())
                {
                    _enemyBossFarm = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Farm>();
                    _enemyBossFarm.EnemyHP = _enemyBossFarm.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossFarm.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossFarm.EnemyHP + "/" + _enemyBossFarmHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossFarmHP;

                    if (_enemyBossFarm.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }
                else if (_hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>())
                {
                    _enemyBossBarn = _hit.collider.gameObject.GetComponent<AI_Enemy_Boss_Barn>();
                    _enemyBossBarn.EnemyHP = _enemyBossBarn.EnemyHP - _stats.Skill_03_Damage;

                    _hpBg.enabled = true;
                    _hpBar.enabled = true;
                    _hpText.enabled = true;

                    _currHP = _enemyBossBarn.EnemyHP;
                    _hpText.text = "Target HP: " + _enemyBossBarn.EnemyHP + "/" + _enemyBossBarnHP;
                    _hpBar.fillAmount = _currHP = _currHP / _enemyBossBarnHP;

                    if (_enemyBossBarn.EnemyHP <= 0)
                    {
                        _hpBg.enabled = false;
                        _hpBar.enabled = false;
                        _hpText.enabled = false;
                    }
                }

                // Skill 3 sound flag, set on a hit only.
                _sounds.Skill_03Audio = true;
            }
        }
        else
        {
            // Without a target the skill still animates and starts its 15 s cooldown.
            if (_timerBoolSkill03 == true && _block == false)
            {
                int _skill03Animation = UnityEngine.Random.Range(1, 3);

                if (_skill03Animation == 2)
                {
                    _atack_Skill03_RAnim = true;
                }
                else
                {
                    _atack_Skill03_LAnim = true;
                }


                _timerBoolSkill03 = false;
            }
        }

    }
}
