/*
 * Runs the character personalization screen: Start loads saved worn tiers, ownership values and
 * spent skill points from PlayerPrefs, then public button callbacks react to clicks. Each of the
 * four slots (helmet, chest, pants, boots) has three tiers. Equipping a tier first removes the
 * defence and HP bonus of whichever tier of that slot is flagged as worn, then adds its own bonus
 * to the shared Stats component, and saves both totals under CurrDefence and CurrHealth. Point
 * buttons spend Stats.PlayerPoint on damage, HP or defence and record the spending so
 * redistribution can refund it. Update redraws the stat labels every frame.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;
using calvolor.services;
/// <summary>
/// The attribute guarantees a PanelScript on the same GameObject, because Start reads it with
/// GetComponent and every category button calls its Panel method with an index from 0 to 4.
/// </summary>
[RequireComponent(typeof(PanelScript))]
public class Personalization : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start. The slot category buttons pass index 1 for helmet, 2 for chest, 3 for
    /// pants and 4 for boots; index 0 only appears in Start.
    /// </summary>
    private PanelScript _ps;
    /// <summary>
    /// Found in Start through the "Stats" tag. It is the one object whose HP, defence, damage,
    /// points, coins and skill damages this screen both shows and changes, so every handler here
    /// writes into it before saving to PlayerPrefs.
    /// </summary>
    private Stats _stats;

    /// <summary>
    /// Played by the category buttons and the two scene-change buttons.
    /// </summary>
    [SerializeField]
    private AudioClip _personalizationClickSounds;
    /// <summary>
    /// Played only when an owned tier button is pressed, both when equipping and when unequipping.
    /// </summary>
    [SerializeField]
    private AudioClip _equipItemSounds;
    /// <summary>
    /// Played by the three add-point buttons and by redistribution, and only when their guard
    /// condition passes.
    /// </summary>
    [SerializeField]
    private AudioClip _addPointSounds;

    /// <summary>
    /// These three labels are rewritten every frame in Update from the current Stats values.
    /// </summary>
    [SerializeField]
    private Text _damageText;
    [SerializeField]
    private Text _hpText;
    [SerializeField]
    private Text _defenceText;

    /// <summary>
    /// Filled once in Start from Stats.PlayerName.
    /// </summary>
    [SerializeField]
    private Text _nickname;

    /// <summary>
    /// The coin label is refreshed every frame; the level label is set once in Start from the saved
    /// "Level" value.
    /// </summary>
    [SerializeField]
    private Text _coinsText;
    [SerializeField]
    private Text _currlevelText;

    /// <summary>
    /// Looked up by tag in Start while still active and then deactivated. The stored references are
    /// the only way to show them again, because a tag lookup does not return inactive objects.
    /// </summary>
    private GameObject _activate_Stats_Damage;
    private GameObject _activate_Stats_HP;
    private GameObject _activate_Stats_Defence;

    /// <summary>
    /// Per slot there is a default sprite for the unequipped state and one sprite per tier. They
    /// are swapped onto the slot's button Image whenever the worn tier changes.
    /// </summary>
    [SerializeField]
    private Sprite _defaultHelmet;
    [SerializeField]
    private Sprite _oneHelmet;
    [SerializeField]
    private Sprite _twoHelmet;
    [SerializeField]
    private Sprite _threeHelmet;

    [SerializeField]
    private Sprite _defaultChest;
    [SerializeField]
    private Sprite _oneChest;
    [SerializeField]
    private Sprite _twoChest;
    [SerializeField]
    private Sprite _threeChest;

    [SerializeField]
    private Sprite _defaultPants;
    [SerializeField]
    private Sprite _onePants;
    [SerializeField]
    private Sprite _twoPants;
    [SerializeField]
    private Sprite _threePants;

    [SerializeField]
    private Sprite _defaultBoots;
    [SerializeField]
    private Sprite _oneBoots;
    [SerializeField]
    private Sprite _twoBoots;
    [SerializeField]
    private Sprite _threeBoots;

    /// <summary>
    /// Assigned to the Image of each tier button whose ownership value is 0 when its category
    /// opens. Nothing in this class assigns a different material afterwards.
    /// </summary>
    [SerializeField]
    private Material _NotBuy;

    /// <summary>
    /// Per slot, at most one of the three flags is true, marking the worn tier. CheckCurrEquip sets
    /// them from saved data, and each equip handler clears the others when it sets its own. The
    /// handlers read them to decide which previous bonus to subtract.
    /// </summary>
    private bool _oneHelmetCheck;
    private bool _twoHelmetCheck;
    private bool _threeHelmetCheck;
    private bool _oneChestCheck;
    private bool _twoChestCheck;
    private bool _threeChestCheck;
    private bool _onePantsCheck;
    private bool _twoPantsCheck;
    private bool _threePantsCheck;
    private bool _oneBootsCheck;
    private bool _twoBootsCheck;
    private bool _threeBootsCheck;

    /// <summary>
    /// Marks which category panel is open. Opening one clears the other three, so at most one is
    /// true and a second press on the same button closes it.
    /// </summary>
    private bool _helmet;
    private bool _chest;
    private bool _pants;
    private bool _boots;

    /// <summary>
    /// Saved tier per slot: 0 means nothing worn and 1 to 3 mean that tier. Read from PlayerPrefs
    /// once and used only by CheckCurrEquip; the equip handlers save a new tier to PlayerPrefs but
    /// leave these fields unchanged.
    /// </summary>
    private int _currHelmet;
    private int _currChest;
    private int _currPants;
    private int _currBoots;

    /// <summary>
    /// Ownership values read once in Start. The equip handlers act only when the value is exactly
    /// 1, and the category buttons apply the _NotBuy material when it is exactly 0.
    /// </summary>
    private int _currOneHelmetBuy;
    private int _currOneChestBuy;
    private int _currOnePantsBuy;
    private int _currOneBootsBuy;

    private int _currTwoHelmetBuy;
    private int _currTwoChestBuy;
    private int _currTwoPantsBuy;
    private int _currTwoBootsBuy;

    private int _currThreeHelmetBuy;
    private int _currThreeChestBuy;
    private int _currThreePantsBuy;
    private int _currThreeBootsBuy;

    /// <summary>
    /// Defence bonus per tier, filled by StatsItems. These are added to and subtracted from
    /// Stats.PlayerDefenceStandart.
    /// </summary>
    private float _oneBootsDef;
    private float _twoBootsDef;
    private float _threeBootsDef;

    private float _onePantsDef;
    private float _twoPantsDef;
    private float _threePantsDef;

    private float _oneChestDef;
    private float _twoChestDef;
    private float _threeChestDef;

    private float _oneHelmetDef;
    private float _twoHelmetDef;
    private float _threeHelmetDef;

    /// <summary>
    /// HP bonus per tier, filled by StatsItems. These are added to and subtracted from
    /// Stats.PlayerHP.
    /// </summary>
    private int _oneBootsHp;
    private int _twoBootsHp;
    private int _threeBootsHp;

    private int _onePantsHp;
    private int _twoPantsHp;
    private int _threePantsHp;

    private int _oneChestHp;
    private int _twoChestHp;
    private int _threeChestHp;

    private int _oneHelmetHp;
    private int _twoHelmetHp;
    private int _threeHelmetHp;

    /// <summary>
    /// Number of points spent on each stat since the last redistribution. Redistribution adds them
    /// back into Stats.PlayerPoint.
    /// </summary>
    private int _pointHP;
    private int _pointDefence;
    private int _pointDamage;

    /// <summary>
    /// Total stat bonus bought with points, kept apart from equipment bonuses so it can be
    /// subtracted exactly. Example: three HP points give _pointHP 3 and _hPAddStats 15.
    /// </summary>
    private int _hPAddStats;
    private int _defenceAddStats;
    private int _damageAddStats;

    /// <summary>
    /// Scene objects found by tag in Start, one per tier, plus a default object for chest, pants
    /// and boots. The equip handlers enable exactly one object of a slot. The helmet slot has no
    /// default object, so unequipping a helmet leaves all three helmet objects disabled.
    /// </summary>
    private GameObject _eqDefaultBoots;
    private GameObject _eqOneBoots;
    private GameObject _eqTwoBoots;
    private GameObject _eqThreeBoots;

    private GameObject _eqDefaultPants;
    private GameObject _eqOnePants;
    private GameObject _eqTwoPants;
    private GameObject _eqThreePants;

    private GameObject _eqDefaultChest;
    private GameObject _eqOneChest;
    private GameObject _eqTwoChest;
    private GameObject _eqThreeChest;

    private GameObject _eqOneHelmet;
    private GameObject _eqTwoHelmet;
    private GameObject _eqThreeHelmet;

    /// <summary>
    /// Order matters here. Tier values are set before any handler can run, tagged objects are found
    /// before anything disables them, and the check flags are cleared before CheckCurrEquip sets
    /// the worn one.
    /// </summary>
    private void Start()
    {
        // Fills the per-tier defence and HP fields that every equip handler reads.
        StatsItems();

        // GameObject.FindGameObjectWithTag only returns active objects, so all of these must be
        // active when the scene starts. A missing one leaves its field null, and the matching
        // equip handler then fails at SetActive.
        _eqDefaultBoots = GameObject.FindGameObjectWithTag("Default_Boots");
        _eqOneBoots = GameObject.FindGameObjectWithTag("One_Boots");
        _eqTwoBoots = GameObject.FindGameObjectWithTag("Two_Boots");
        _eqThreeBoots = GameObject.FindGameObjectWithTag("Three_Boots");

        _eqDefaultPants = GameObject.FindGameObjectWithTag("Default_Pants");
        _eqOnePants = GameObject.FindGameObjectWithTag("One_Pants");
        _eqTwoPants = GameObject.FindGameObjectWithTag("Two_Pants");
        _eqThreePants = GameObject.FindGameObjectWithTag("Three_Pants");

        _eqDefaultChest = GameObject.FindGameObjectWithTag("Default_Chest");
        _eqOneChest = GameObject.FindGameObjectWithTag("One_Chest");
        _eqTwoChest = GameObject.FindGameObjectWithTag("Two_Chest");
        _eqThreeChest = GameObject.FindGameObjectWithTag("Three_Chest");

        _eqOneHelmet = GameObject.FindGameObjectWithTag("One_Helmet");
        _eqTwoHelmet = GameObject.FindGameObjectWithTag("Two_Helmet");
        _eqThreeHelmet = GameObject.FindGameObjectWithTag("Three_Helmet");

        // Cleared so that a slot whose saved tier is outside 0 to 3 ends up with no worn tier,
        // since CheckCurrEquip changes nothing in that case.
        _oneHelmetCheck = false;
        _twoHelmetCheck = false;
        _threeHelmetCheck = false;

        _oneChestCheck = false;
        _twoChestCheck = false;
        _threeChestCheck = false;

        _onePantsCheck = false;
        _twoPantsCheck = false;
        _threePantsCheck = false;

        _oneBootsCheck = false;
        _twoBootsCheck = false;
        _threeBootsCheck = false;

        // PlayerPrefs.GetInt returns 0 for a key that was never saved. A new save therefore starts
        // with no points spent, no bonus totals, nothing worn and nothing owned.
        _hPAddStats = PlayerPrefs.GetInt("AddStatsHP");
        _defenceAddStats = PlayerPrefs.GetInt("AddStatsDefence");
        _damageAddStats = PlayerPrefs.GetInt("AddStatsDamage");
        _pointHP = PlayerPrefs.GetInt("PointHP");
        _pointDefence = PlayerPrefs.GetInt("PointDefence");
        _pointDamage = PlayerPrefs.GetInt("PointDamage");
        _currBoots = PlayerPrefs.GetInt("CurrentBoots");
        _currPants = PlayerPrefs.GetInt("CurrentPants");
        _currHelmet = PlayerPrefs.GetInt("CurrentHelmet");
        _currChest = PlayerPrefs.GetInt("CurrentChest");

        // The tier-one ownership values. They are never reloaded while this component lives.
        _currOneHelmetBuy = PlayerPrefs.GetInt("CurrentOneHelmetBuy");
        _currOneChestBuy = PlayerPrefs.GetInt("CurrentOneChestBuy");
        _currOnePantsBuy = PlayerPrefs.GetInt("CurrentOnePantsBuy");
        _currOneBootsBuy = PlayerPrefs.GetInt("CurrentOneBootsBuy");

        _currTwoHelmetBuy = PlayerPrefs.GetInt("CurrentTwoHelmetBuy");
        _currTwoChestBuy = PlayerPrefs.GetInt("CurrentTwoChestBuy");
        _currTwoPantsBuy = PlayerPrefs.GetInt("CurrentTwoPantsBuy");
        _currTwoBootsBuy = PlayerPrefs.GetInt("CurrentTwoBootsBuy");

        _currThreeHelmetBuy = PlayerPrefs.GetInt("CurrentThreeHelmetBuy");
        _currThreeChestBuy = PlayerPrefs.GetInt("CurrentThreeChestBuy");
        _currThreePantsBuy = PlayerPrefs.GetInt("CurrentThreePantsBuy");
        _currThreeBootsBuy = PlayerPrefs.GetInt("CurrentThreeBootsBuy");

        // All categories start closed, which matches the Panel calls below that pass false for
        // indexes 1 to 4.
        _helmet = false;
        _chest = false;
        _pants = false;
        _boots = false;

        // Restores the check flags and the slot button sprites from the saved tiers. It does not
        // touch the equipment objects or Stats, so the bonuses of worn items are expected to be in
        // the saved Stats values already.
        CheckCurrEquip();

        // GetComponent returns null if the tagged object has no Stats, and Update would then fail
        // on its first frame.
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        _ps = GetComponent<PanelScript>();
        // Passes true for index 0 and false for the four slot indexes, so the screen opens with no
        // slot category selected.
        _ps.Panel(0, true);
        _ps.Panel(1, false);
        _ps.Panel(2, false);
        _ps.Panel(3, false);
        _ps.Panel(4, false);
        // These objects must be found before SetActive(false), because after that point the tag
        // lookup would no longer return them.
        _activate_Stats_Damage = GameObject.FindGameObjectWithTag("Activate_Stats_Damage");
        _activate_Stats_HP = GameObject.FindGameObjectWithTag("Activate_Stats_HP");
        _activate_Stats_Defence = GameObject.FindGameObjectWithTag("Activate_Stats_Defence");
        _activate_Stats_Damage.SetActive(false);
        _activate_Stats_HP.SetActive(false);
        _activate_Stats_Defence.SetActive(false);

        // The level label is built once from the saved "Level" value and is not refreshed in
        // Update.
        _nickname.text = _stats.PlayerName;
        _currlevelText.text = "CURRENT LEVEL : " + PlayerPrefs.GetInt("Level");
    }

    /// <summary>
    /// Runs every frame, so label values follow any change a button handler makes in Stats without
    /// separate refresh calls.
    /// </summary>
    private void Update()
    {
        _damageText.text = "DAMAGE : " + _stats.PlayerDamage;
        _hpText.text = "HP : " + _stats.PlayerHP;
        // The DODGE label shows Stats.PlayerDefence, while every handler in this class changes
        // Stats.PlayerDefenceStandart. How the two relate is decided inside Stats.
        _defenceText.text = "DODGE : " + _stats.PlayerDefence + " % ";
        _coinsText.text = "COINS : " + _stats.PlayerCoins;

        // The three add-point button groups are shown while at least one point is left. Because
        // PlayerPoint is saved with SetInt, the else-if branch covers every other value, including
        // negatives.
        if (_stats.PlayerPoint >= 1)
        {
            _activate_Stats_Damage.SetActive(true);
            _activate_Stats_HP.SetActive(true);
            _activate_Stats_Defence.SetActive(true);
        }
        else if (_stats.PlayerPoint <= 0)
        {
            _activate_Stats_Damage.SetActive(false);
            _activate_Stats_HP.SetActive(false);
            _activate_Stats_Defence.SetActive(false);
        }
    }

    /// <summary>
    /// Every slot uses the same scale: tier one gives 20, tier two gives 40 and tier three gives
    /// 60, for both defence and HP. Example: a full tier-three set adds 4 × 60 = 240 defence and
    /// 240 HP.
    /// </summary>
    void StatsItems()
    {
        _oneBootsDef = 20;
        _twoBootsDef = 40;
        _threeBootsDef = 60;

        _onePantsDef = 20;
        _twoPantsDef = 40;
        _threePantsDef = 60;

        _oneChestDef = 20;
        _twoChestDef = 40;
        _threeChestDef = 60;

        _oneHelmetDef = 20;
        _twoHelmetDef = 40;
        _threeHelmetDef = 60;

        _oneBootsHp = 20;
        _twoBootsHp = 40;
        _threeBootsHp = 60;

        _onePantsHp = 20;
        _twoPantsHp = 40;
        _threePantsHp = 60;

        _oneChestHp = 20;
        _twoChestHp = 40;
        _threeChestHp = 60;

        _oneHelmetHp = 20;
        _twoHelmetHp = 40;
        _threeHelmetHp = 60;
    }

    /// <summary>
    /// Handles each slot independently with the same pattern: one flag per tier, set to match the
    /// saved value, plus the matching sprite on the slot button. GameObject.Find looks up the
    /// buttons by name, so they must exist and be active at this point.
    /// </summary>
    void CheckCurrEquip()
    {
        // A saved value of 0 means nothing is worn, so all flags are false and the button shows
        // the default sprite.
        if (_currBoots == 0)
        {
            _oneBootsCheck = false;
            _twoBootsCheck = false;
            _threeBootsCheck = false;
            GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _defaultBoots;
        }
        else if (_currBoots == 1)
        {
            _oneBootsCheck = true;
            _twoBootsCheck = false;
            _threeBootsCheck = false;
            GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _oneBoots;
        }
        else if (_currBoots == 2)
        {
            _oneBootsCheck = false;
            _twoBootsCheck = true;
            _threeBootsCheck = false;
            GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _twoBoots;
        }
        else if (_currBoots == 3)
        {
            _oneBootsCheck = false;
            _twoBootsCheck = false;
            _threeBootsCheck = true;
            GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _threeBoots;
        }

        // Same mapping for pants: 0 gives the default sprite and 1 to 3 set the single matching
        // flag.
        if (_currPants == 0)
        {
            _onePantsCheck = false;
            _twoPantsCheck = false;
            _threePantsCheck = false;
            GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _defaultPants;
        }
        else if (_currPants == 1)
        {
            _onePantsCheck = true;
            _twoPantsCheck = false;
            _threePantsCheck = false;
            GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _onePants;
        }
        else if (_currPants == 2)
        {
            _onePantsCheck = false;
            _twoPantsCheck = true;
            _threePantsCheck = false;
            GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _twoPants;
        }
        else if (_currPants == 3)
        {
            _onePantsCheck = false;
            _twoPantsCheck = false;
            _threePantsCheck = true;
            GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _threePants;
        }

        // Same mapping for chest.
        if (_currChest == 0)
        {
            _oneChestCheck = false;
            _twoChestCheck = false;
            _threeChestCheck = false;
            GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _defaultChest;
        }
        else if (_currChest == 1)
        {
            _oneChestCheck = true;
            _twoChestCheck = false;
            _threeChestCheck = false;
            GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _oneChest;
        }
        else if (_currChest == 2)
        {
            _oneChestCheck = false;
            _twoChestCheck = true;
            _threeChestCheck = false;
            GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _twoChest;
        }
        else if (_currChest == 3)
        {
            _oneChestCheck = false;
            _twoChestCheck = false;
            _threeChestCheck = true;
            GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _threeChest;
        }

        // Same mapping for helmet. A saved value above 3 matches no branch, which leaves the flags
        // false and the button sprite as placed in the scene.
        if (_currHelmet == 0)
        {
            _oneHelmetCheck = false;
            _twoHelmetCheck = false;
            _threeHelmetCheck = false;
            GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _defaultHelmet;
        }
        else if (_currHelmet == 1)
        {
            _oneHelmetCheck = true;
            _twoHelmetCheck = false;
            _threeHelmetCheck = false;
            GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _oneHelmet;
        }
        else if (_currHelmet == 2)
        {
            _oneHelmetCheck = false;
            _twoHelmetCheck = true;
            _threeHelmetCheck = false;
            GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _twoHelmet;
        }
        else if (_currHelmet == 3)
        {
            _oneHelmetCheck = false;
            _twoHelmetCheck = false;
            _threeHelmetCheck = true;
            GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _threeHelmet;
        }


    }

    /// <summary>
    /// Plays the click sound and then loads the "Menu" scene. Everything this screen changes has
    /// already been written to PlayerPrefs by the handlers.
    /// </summary>
    public void MainMenu()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "PersonalizationClickSounds", false, _personalizationClickSounds);
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Plays the click sound and then loads the "ChoseLevel" scene.
    /// </summary>
    public void ChoseArea()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "PersonalizationClickSounds", false, _personalizationClickSounds);
        SceneManager.LoadScene("ChoseLevel");
    }

    /// <summary>
    /// Toggles the helmet category. Opening it clears the other three category flags, so switching
    /// directly from another category works with one press. Closing it passes false for all four
    /// slot panels and clears only _helmet, because the others are already false.
    /// </summary>
    public void OnButtonHelmet()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "PersonalizationClickSounds", false, _personalizationClickSounds);
        if (!_helmet)
        {
            _ps.Panel(1, true);
            _ps.Panel(2, false);
            _ps.Panel(3, false);
            _ps.Panel(4, false);
            _helmet = true;
            _chest = false;
            _pants = false;
            _boots = false;

            // Marks each helmet tier whose ownership value is 0. The check repeats on every
            // opening, but nothing here removes the material from a button that was marked
            // earlier.
            if (_currOneHelmetBuy == 0)
            {
                GameObject.Find("One_Helmet_Button").GetComponent<Image>().material = _NotBuy;
            }

            if (_currTwoHelmetBuy == 0)
            {
                GameObject.Find("Two_Helmet_Button").GetComponent<Image>().material = _NotBuy;
            }

            if (_currThreeHelmetBuy == 0)
            {
                GameObject.Find("Three_Helmet_Button").GetComponent<Image>().material = _NotBuy;
            }
        }
        else if (_helmet)
        {
            _ps.Panel(1, false);
            _ps.Panel(2, false);
            _ps.Panel(3, false);
            _ps.Panel(4, false);
            _helmet = false;
        }
    }

    /// <summary>
    /// Equips or unequips tier-one helmet, and does nothing, not even a sound, unless it is owned.
    /// Example with tier two worn: 40 defence and 40 HP are subtracted, then 20 and 20 are added, a
    /// net change of minus 20 each. Pressing it again while tier one is worn subtracts 20 and 20
    /// and saves tier 0.
    /// </summary>
    public void OnButtonOneHelmet()
    {

        // Ownership must be exactly 1. Any other value skips the whole handler.
        if (_currOneHelmetBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_oneHelmetCheck)
            {

                // Removes the bonus of the previously worn tier before adding the new one. Without
                // this step the two bonuses would stack. Because the flags are exclusive, at most
                // one branch applies.
                if (_twoHelmetCheck)
                {
                    _stats.PlayerDefenceStandart -= _twoHelmetDef;
                    _stats.PlayerHP -= _twoHelmetHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_threeHelmetCheck)
                {
                    _stats.PlayerDefenceStandart -= _threeHelmetDef;
                    _stats.PlayerHP -= _threeHelmetHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                // Sets the flags so that tier one is the only worn tier, keeping the invariant the
                // other helmet handlers rely on.
                GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _oneHelmet;
                _oneHelmetCheck = true;
                _twoHelmetCheck = false;
                _threeHelmetCheck = false;

                // Saves the worn tier so CheckCurrEquip can restore the flags and sprite the next
                // time the scene loads.
                PlayerPrefs.SetInt("CurrentHelmet", 1);

                _eqOneHelmet.SetActive(true);
                _eqTwoHelmet.SetActive(false);
                _eqThreeHelmet.SetActive(false);

                // Adds this tier's bonus and then saves both totals, so the saved values always
                // match Stats after the handler returns.
                _stats.PlayerHP += _oneHelmetHp;
                _stats.PlayerDefenceStandart += _oneHelmetDef;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);


            }
            else
            {
                // Unequip branch, reached when tier one is already worn. The other flags are false
                // already, so only this flag is cleared, and the saved tier goes back to 0.
                GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _defaultHelmet;
                _oneHelmetCheck = false;

                PlayerPrefs.SetInt("CurrentHelmet", 0);

                _eqOneHelmet.SetActive(false);
                _eqTwoHelmet.SetActive(false);
                _eqThreeHelmet.SetActive(false);

                _stats.PlayerDefenceStandart -= _oneHelmetDef;
                _stats.PlayerHP -= _oneHelmetHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Same flow as tier one for tier two: subtract the worn tier's bonus, flag tier two, save tier
    /// 2, show its object, and add 40 defence and 40 HP. Pressing it again while tier two is worn
    /// reverses only the 40 and 40.
    /// </summary>
    public void OnButtonTwoHelmet()
    {

        if (_currTwoHelmetBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);

            if (!_twoHelmetCheck)
            {

                // Removes the tier-one or tier-three bonus if either is worn. If nothing was worn,
                // neither branch runs and only the new bonus is added.
                if (_oneHelmetCheck)
                {
                    _stats.PlayerHP -= _oneHelmetHp;
                    _stats.PlayerDefenceStandart -= _oneHelmetDef;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_threeHelmetCheck)
                {
                    _stats.PlayerDefenceStandart -= _threeHelmetDef;
                    _stats.PlayerHP -= _threeHelmetHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }


                GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _twoHelmet;
                _oneHelmetCheck = false;
                _twoHelmetCheck = true;
                _threeHelmetCheck = false;

                PlayerPrefs.SetInt("CurrentHelmet", 2);

                _eqOneHelmet.SetActive(false);
                _eqTwoHelmet.SetActive(true);
                _eqThreeHelmet.SetActive(false);

                _stats.PlayerHP += _twoHelmetHp;
                _stats.PlayerDefenceStandart += _twoHelmetDef;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequips tier two: default sprite, saved tier 0, no helmet object active, and
                // its 40 and 40 removed.
                GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _defaultHelmet;
                _twoHelmetCheck = false;

                PlayerPrefs.SetInt("CurrentHelmet", 0);

                _eqOneHelmet.SetActive(false);
                _eqTwoHelmet.SetActive(false);
                _eqThreeHelmet.SetActive(false);

                _stats.PlayerDefenceStandart -= _twoHelmetDef;
                _stats.PlayerHP -= _twoHelmetHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }
    /// <summary>
    /// Tier-three helmet with the same flow. Example from an empty helmet slot: no subtraction,
    /// then +60 defence and +60 HP, with tier 3 saved.
    /// </summary>
    public void OnButtonThreeHelmet()
    {

        if (_currThreeHelmetBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);

            if (!_threeHelmetCheck)
            {

                // Removes the bonus of tier one or tier two, whichever is flagged, before tier
                // three is applied.
                if (_oneHelmetCheck)
                {
                    _stats.PlayerDefenceStandart -= _oneHelmetDef;
                    _stats.PlayerHP -= _oneHelmetHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_twoHelmetCheck)
                {
                    _stats.PlayerDefenceStandart -= _twoHelmetDef;
                    _stats.PlayerHP -= _twoHelmetHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _threeHelmet;
                _oneHelmetCheck = false;
                _twoHelmetCheck = false;
                _threeHelmetCheck = true;

                PlayerPrefs.SetInt("CurrentHelmet", 3);

                _eqOneHelmet.SetActive(false);
                _eqTwoHelmet.SetActive(false);
                _eqThreeHelmet.SetActive(true);

                _stats.PlayerDefenceStandart += _threeHelmetDef;
                _stats.PlayerHP += _threeHelmetHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequips tier three and removes its 60 defence and 60 HP.
                GameObject.Find("Helmet_Button").GetComponent<Image>().sprite = _defaultHelmet;
                _threeHelmetCheck = false;

                PlayerPrefs.SetInt("CurrentHelmet", 0);

                _eqOneHelmet.SetActive(false);
                _eqTwoHelmet.SetActive(false);
                _eqThreeHelmet.SetActive(false);

                _stats.PlayerDefenceStandart -= _threeHelmetDef;
                _stats.PlayerHP -= _threeHelmetHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Toggles the chest category (panel index 2) in the same way as the helmet button, marking
    /// unowned chest tiers with _NotBuy when it opens.
    /// </summary>
    public void OnButtonChest()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "PersonalizationClickSounds", false, _personalizationClickSounds);
        if (!_chest)
        {
            _ps.Panel(1, false);
            _ps.Panel(2, true);
            _ps.Panel(3, false);
            _ps.Panel(4, false);
            _helmet = false;
            _chest = true;
            _pants = false;
            _boots = false;

            if (_currOneChestBuy == 0)
            {
                GameObject.Find("One_Chest_Button").GetComponent<Image>().material = _NotBuy;
            }

            if (_currTwoChestBuy == 0)
            {
                GameObject.Find("Two_Chest_Button").GetComponent<Image>().material = _NotBuy;
            }

            if (_currThreeChestBuy == 0)
            {
                GameObject.Find("Three_Chest_Button").GetComponent<Image>().material = _NotBuy;
            }
        }
        else if (_chest)
        {
            _ps.Panel(1, false);
            _ps.Panel(2, false);
            _ps.Panel(3, false);
            _ps.Panel(4, false);
            _chest = false;
        }
    }

    /// <summary>
    /// Chest tier-one handler. It differs from the helmet handler only in that a default chest
    /// object exists: equipping hides it and unequipping shows it again, so exactly one chest
    /// object is active afterwards.
    /// </summary>
    public void OnButtonOneChest()
    {

        if (_currOneChestBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_oneChestCheck)
            {

                // Subtracts the worn chest tier's bonus first. Example: tier three worn gives 60
                // and 60 removed, then 20 and 20 added.
                if (_twoChestCheck)
                {
                    _stats.PlayerDefenceStandart -= _twoChestDef;
                    _stats.PlayerHP -= _twoChestHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_threeChestCheck)
                {
                    _stats.PlayerDefenceStandart -= _threeChestDef;
                    _stats.PlayerHP -= _threeChestHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _oneChest;
                _oneChestCheck = true;
                _twoChestCheck = false;
                _threeChestCheck = false;

                PlayerPrefs.SetInt("CurrentChest", 1);

                // The default object is turned off along with the other tiers, so only the
                // tier-one model remains active.
                _eqDefaultChest.SetActive(false);
                _eqOneChest.SetActive(true);
                _eqTwoChest.SetActive(false);
                _eqThreeChest.SetActive(false);

                _stats.PlayerDefenceStandart += _oneChestDef;
                _stats.PlayerHP += _oneChestHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch: restores the default chest sprite and object, saves tier 0 and
                // removes the 20 and 20.
                GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _defaultChest;
                _oneChestCheck = false;

                PlayerPrefs.SetInt("CurrentChest", 0);

                _eqDefaultChest.SetActive(true);
                _eqOneChest.SetActive(false);
                _eqTwoChest.SetActive(false);
                _eqThreeChest.SetActive(false);

                _stats.PlayerDefenceStandart -= _oneChestDef;
                _stats.PlayerHP -= _oneChestHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Chest tier two: removes any other worn tier's bonus, then adds 40 defence and 40 HP and
    /// saves tier 2. The handler is skipped entirely unless the item is owned.
    /// </summary>
    public void OnButtonTwoChest()
    {

        if (_currTwoChestBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_twoChestCheck)
            {

                // At most one of these branches runs, because the chest flags are exclusive.
                if (_oneChestCheck)
                {
                    _stats.PlayerDefenceStandart -= _oneChestDef;
                    _stats.PlayerHP -= _oneChestHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_threeChestCheck)
                {
                    _stats.PlayerDefenceStandart -= _threeChestDef;
                    _stats.PlayerHP -= _threeChestHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _twoChest;
                _oneChestCheck = false;
                _twoChestCheck = true;
                _threeChestCheck = false;

                PlayerPrefs.SetInt("CurrentChest", 2);

                _eqDefaultChest.SetActive(false);
                _eqOneChest.SetActive(false);
                _eqTwoChest.SetActive(true);
                _eqThreeChest.SetActive(false);

                _stats.PlayerDefenceStandart += _twoChestDef;
                _stats.PlayerHP += _twoChestHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch for tier two: shows the default object and removes 40 and 40.
                GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _defaultChest;
                _twoChestCheck = false;

                PlayerPrefs.SetInt("CurrentChest", 0);

                _eqDefaultChest.SetActive(true);
                _eqOneChest.SetActive(false);
                _eqTwoChest.SetActive(false);
                _eqThreeChest.SetActive(false);

                _stats.PlayerDefenceStandart -= _twoChestDef;
                _stats.PlayerHP -= _twoChestHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Chest tier three: same flow with 60 defence and 60 HP, and the tier saved as 3.
    /// </summary>
    public void OnButtonThreeChest()
    {

        if (_currThreeChestBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_threeChestCheck)
            {

                // Removes the tier-one or tier-two chest bonus before tier three is applied.
                if (_oneChestCheck)
                {
                    _stats.PlayerDefenceStandart -= _oneChestDef;
                    _stats.PlayerHP -= _oneChestHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_twoChestCheck)
                {
                    _stats.PlayerDefenceStandart -= _twoChestDef;
                    _stats.PlayerHP -= _twoChestHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _threeChest;
                _oneChestCheck = false;
                _twoChestCheck = false;
                _threeChestCheck = true;

                PlayerPrefs.SetInt("CurrentChest", 3);

                _eqDefaultChest.SetActive(false);
                _eqOneChest.SetActive(false);
                _eqTwoChest.SetActive(false);
                _eqThreeChest.SetActive(true);

                _stats.PlayerDefenceStandart += _threeChestDef;
                _stats.PlayerHP += _threeChestHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch for tier three: shows the default object and removes 60 and 60.
                GameObject.Find("Chest_Button").GetComponent<Image>().sprite = _defaultChest;
                _threeChestCheck = false;

                PlayerPrefs.SetInt("CurrentChest", 0);

                _eqDefaultChest.SetActive(true);
                _eqOneChest.SetActive(false);
                _eqTwoChest.SetActive(false);
                _eqThreeChest.SetActive(false);

                _stats.PlayerDefenceStandart -= _threeChestDef;
                _stats.PlayerHP -= _threeChestHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Toggles the pants category (panel index 3) and marks unowned pants tiers when it opens.
    /// </summary>
    public void OnButtonPants()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "PersonalizationClickSounds", false, _personalizationClickSounds);
        if (!_pants)
        {
            _ps.Panel(1, false);
            _ps.Panel(2, false);
            _ps.Panel(3, true);
            _ps.Panel(4, false);
            _helmet = false;
            _chest = false;
            _pants = true;
            _boots = false;

            if (_currOnePantsBuy == 0)
            {
                GameObject.Find("One_Pants_Button").GetComponent<Image>().material = _NotBuy;
            }

            if (_currTwoPantsBuy == 0)
            {
                GameObject.Find("Two_Pants_Button").GetComponent<Image>().material = _NotBuy;
            }

            if (_currThreePantsBuy == 0)
            {
                GameObject.Find("Three_Pants_Button").GetComponent<Image>().material = _NotBuy;
            }
        }
        else if (_pants)
        {
            _ps.Panel(1, false);
            _ps.Panel(2, false);
            _ps.Panel(3, false);
            _ps.Panel(4, false);
            _pants = false;
        }
    }

    /// <summary>
    /// Pants tier one, using the same pattern as the chest handlers, including the default pants
    /// object. Net effect when switching from tier two is −40 + 20 = −20 for both defence and HP.
    /// </summary>
    public void OnButtonOnePants()
    {

        if (_currOnePantsBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_onePantsCheck)
            {

                // Subtracts the bonus of the worn pants tier so that bonuses never stack within
                // the slot.
                if (_twoPantsCheck)
                {
                    _stats.PlayerDefenceStandart -= _twoPantsDef;
                    _stats.PlayerHP -= _twoPantsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_threePantsCheck)
                {
                    _stats.PlayerDefenceStandart -= _threePantsDef;
                    _stats.PlayerHP -= _threePantsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _onePants;
                _onePantsCheck = true;
                _twoPantsCheck = false;
                _threePantsCheck = false;

                PlayerPrefs.SetInt("CurrentPants", 1);

                _eqDefaultPants.SetActive(false);
                _eqOnePants.SetActive(true);
                _eqTwoPants.SetActive(false);
                _eqThreePants.SetActive(false);

                _stats.PlayerDefenceStandart += _onePantsDef;
                _stats.PlayerHP += _onePantsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch: default sprite and object, saved tier 0, and 20 and 20 removed.
                GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _defaultPants;
                _onePantsCheck = false;

                PlayerPrefs.SetInt("CurrentPants", 0);

                _eqDefaultPants.SetActive(true);
                _eqOnePants.SetActive(false);
                _eqTwoPants.SetActive(false);
                _eqThreePants.SetActive(false);

                _stats.PlayerDefenceStandart -= _onePantsDef;
                _stats.PlayerHP -= _onePantsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Pants tier two: removes any other worn pants bonus, adds 40 and 40, and saves tier 2.
    /// </summary>
    public void OnButtonTwoPants()
    {

        if (_currTwoPantsBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_twoPantsCheck)
            {

                // Only one of the two other pants tiers can be flagged, so at most one subtraction
                // happens.
                if (_onePantsCheck)
                {
                    _stats.PlayerDefenceStandart -= _onePantsDef;
                    _stats.PlayerHP -= _onePantsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_threePantsCheck)
                {
                    _stats.PlayerDefenceStandart -= _threePantsDef;
                    _stats.PlayerHP -= _threePantsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _twoPants;
                _onePantsCheck = false;
                _twoPantsCheck = true;
                _threePantsCheck = false;

                PlayerPrefs.SetInt("CurrentPants", 2);

                _eqDefaultPants.SetActive(false);
                _eqOnePants.SetActive(false);
                _eqTwoPants.SetActive(true);
                _eqThreePants.SetActive(false);

                _stats.PlayerDefenceStandart += _twoPantsDef;
                _stats.PlayerHP += _twoPantsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch for pants tier two: removes 40 and 40 and shows the default
                // object.
                GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _defaultPants;
                _twoPantsCheck = false;

                PlayerPrefs.SetInt("CurrentPants", 0);

                _eqDefaultPants.SetActive(true);
                _eqOnePants.SetActive(false);
                _eqTwoPants.SetActive(false);
                _eqThreePants.SetActive(false);

                _stats.PlayerDefenceStandart -= _twoPantsDef;
                _stats.PlayerHP -= _twoPantsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Pants tier three: removes any other worn pants bonus, adds 60 and 60, and saves tier 3.
    /// </summary>
    public void OnButtonThreePants()
    {

        if (_currThreePantsBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_threePantsCheck)
            {

                // Subtracts the tier-one or tier-two bonus if one is worn.
                if (_onePantsCheck)
                {
                    _stats.PlayerDefenceStandart -= _onePantsDef;
                    _stats.PlayerHP -= _onePantsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_twoPantsCheck)
                {
                    _stats.PlayerDefenceStandart -= _twoPantsDef;
                    _stats.PlayerHP -= _twoPantsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _threePants;
                _onePantsCheck = false;
                _twoPantsCheck = false;
                _threePantsCheck = true;

                PlayerPrefs.SetInt("CurrentPants", 3);

                _eqDefaultPants.SetActive(false);
                _eqOnePants.SetActive(false);
                _eqTwoPants.SetActive(false);
                _eqThreePants.SetActive(true);

                _stats.PlayerDefenceStandart += _threePantsDef;
                _stats.PlayerHP += _threePantsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch for pants tier three: removes 60 and 60.
                GameObject.Find("Pants_Button").GetComponent<Image>().sprite = _defaultPants;
                _threePantsCheck = false;

                PlayerPrefs.SetInt("CurrentPants", 0);

                _eqDefaultPants.SetActive(true);
                _eqOnePants.SetActive(false);
                _eqTwoPants.SetActive(false);
                _eqThreePants.SetActive(false);

                _stats.PlayerDefenceStandart -= _threePantsDef;
                _stats.PlayerHP -= _threePantsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Toggles the boots category (panel index 4) and marks unowned boot tiers when it opens.
    /// </summary>
    public void OnButtonBoots()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "PersonalizationClickSounds", false, _personalizationClickSounds);
        if (!_boots)
        {
            _ps.Panel(1, false);
            _ps.Panel(2, false);
            _ps.Panel(3, false);
            _ps.Panel(4, true);
            _helmet = false;
            _chest = false;
            _pants = false;
            _boots = true;

            if (_currOneBootsBuy == 0)
            {
                GameObject.Find("One_Boots_Button").GetComponent<Image>().material = _NotBuy;
            }

            if (_currTwoBootsBuy == 0)
            {
                GameObject.Find("Two_Boots_Button").GetComponent<Image>().material = _NotBuy;
            }

            if (_currThreeBootsBuy == 0)
            {
                GameObject.Find("Three_Boots_Button").GetComponent<Image>().material = _NotBuy;
            }
        }
        else if (_boots)
        {
            _ps.Panel(1, false);
            _ps.Panel(2, false);
            _ps.Panel(3, false);
            _ps.Panel(4, false);
            _boots = false;
        }
    }

    /// <summary>
    /// Boots tier one, following the chest and pants pattern with a default boots object. Example
    /// from an empty slot: +20 defence and +20 HP, with tier 1 saved under CurrentBoots.
    /// </summary>
    public void OnButtonOneBoots()
    {

        if (_currOneBootsBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_oneBootsCheck)
            {

                // Subtracts the worn boots tier's bonus before tier one is applied.
                if (_twoBootsCheck)
                {
                    _stats.PlayerDefenceStandart -= _twoBootsDef;
                    _stats.PlayerHP -= _twoBootsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_threeBootsCheck)
                {
                    _stats.PlayerDefenceStandart -= _threeBootsDef;
                    _stats.PlayerHP -= _threeBootsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _oneBoots;
                _oneBootsCheck = true;
                _twoBootsCheck = false;
                _threeBootsCheck = false;

                PlayerPrefs.SetInt("CurrentBoots", 1);

                _eqDefaultBoots.SetActive(false);
                _eqOneBoots.SetActive(true);
                _eqTwoBoots.SetActive(false);
                _eqThreeBoots.SetActive(false);

                _stats.PlayerDefenceStandart += _oneBootsDef;
                _stats.PlayerHP += _oneBootsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch: default sprite and object, saved tier 0, and 20 and 20 removed.
                GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _defaultBoots;
                _oneBootsCheck = false;

                PlayerPrefs.SetInt("CurrentBoots", 0);

                _eqDefaultBoots.SetActive(true);
                _eqOneBoots.SetActive(false);
                _eqTwoBoots.SetActive(false);
                _eqThreeBoots.SetActive(false);

                _stats.PlayerDefenceStandart -= _oneBootsDef;
                _stats.PlayerHP -= _oneBootsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Boots tier two: removes any other worn boots bonus, then adds 40 and 40 and saves tier 2.
    /// </summary>
    public void OnButtonTwoBoots()
    {

        if (_currTwoBootsBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_twoBootsCheck)
            {

                // At most one of these subtractions runs, because the boots flags are exclusive.
                if (_oneBootsCheck)
                {
                    _stats.PlayerDefenceStandart -= _oneBootsDef;
                    _stats.PlayerHP -= _oneBootsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_threeBootsCheck)
                {
                    _stats.PlayerDefenceStandart -= _threeBootsDef;
                    _stats.PlayerHP -= _threeBootsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _twoBoots;
                _oneBootsCheck = false;
                _twoBootsCheck = true;
                _threeBootsCheck = false;

                PlayerPrefs.SetInt("CurrentBoots", 2);

                _eqDefaultBoots.SetActive(false);
                _eqOneBoots.SetActive(false);
                _eqTwoBoots.SetActive(true);
                _eqThreeBoots.SetActive(false);

                _stats.PlayerDefenceStandart += _twoBootsDef;
                _stats.PlayerHP += _twoBootsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch for boots tier two: removes 40 and 40.
                GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _defaultBoots;
                _twoBootsCheck = false;

                PlayerPrefs.SetInt("CurrentBoots", 0);

                _eqDefaultBoots.SetActive(true);
                _eqOneBoots.SetActive(false);
                _eqTwoBoots.SetActive(false);
                _eqThreeBoots.SetActive(false);

                _stats.PlayerDefenceStandart -= _twoBootsDef;
                _stats.PlayerHP -= _twoBootsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Boots tier three: removes any other worn boots bonus, then adds 60 and 60 and saves tier 3.
    /// </summary>
    public void OnButtonThreeBoots()
    {

        if (_currThreeBootsBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "EquipItemClickSounds", false, _equipItemSounds);
            if (!_threeBootsCheck)
            {

                // Subtracts the tier-one or tier-two boots bonus if one is worn.
                if (_oneBootsCheck)
                {
                    _stats.PlayerDefenceStandart -= _oneBootsDef;
                    _stats.PlayerHP -= _oneBootsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }
                else if (_twoBootsCheck)
                {
                    _stats.PlayerDefenceStandart -= _twoBootsDef;
                    _stats.PlayerHP -= _twoBootsHp;
                    PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                    PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
                }

                GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _threeBoots;
                _oneBootsCheck = false;
                _twoBootsCheck = false;
                _threeBootsCheck = true;

                PlayerPrefs.SetInt("CurrentBoots", 3);

                _eqDefaultBoots.SetActive(false);
                _eqOneBoots.SetActive(false);
                _eqTwoBoots.SetActive(false);
                _eqThreeBoots.SetActive(true);

                _stats.PlayerDefenceStandart += _threeBootsDef;
                _stats.PlayerHP += _threeBootsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
            else
            {
                // Unequip branch for boots tier three: shows the default object and removes 60 and
                // 60.
                GameObject.Find("Boots_Button").GetComponent<Image>().sprite = _defaultBoots;
                _threeBootsCheck = false;

                PlayerPrefs.SetInt("CurrentBoots", 0);

                _eqDefaultBoots.SetActive(true);
                _eqOneBoots.SetActive(false);
                _eqTwoBoots.SetActive(false);
                _eqThreeBoots.SetActive(false);


                _stats.PlayerDefenceStandart -= _threeBootsDef;
                _stats.PlayerHP -= _threeBootsHp;
                PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
                PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            }
        }
    }

    /// <summary>
    /// Spends one point on damage: +2 to PlayerDamage and +2 to each of the three skill damages.
    /// The spent count and the added total are saved so redistribution can reverse them. Example:
    /// two presses from 5 points leave 3 points, with _pointDamage 2 and _damageAddStats 4.
    /// </summary>
    public void OnButtonDamageAddPoint()
    {
        // Without at least one point nothing happens, and no sound plays.
        if (_stats.PlayerPoint >= 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "AddPointClickSounds", false, _addPointSounds);
            _stats.PlayerPoint -= 1;
            _pointDamage += 1;
            _stats.PlayerDamage += 2;
            _damageAddStats += 2;
            PlayerPrefs.SetInt("AddStatsDamage", _damageAddStats);
            PlayerPrefs.SetInt("PointDamage", _pointDamage);
            PlayerPrefs.SetInt("Point", _stats.PlayerPoint);
            PlayerPrefs.SetInt("Damage", _stats.PlayerDamage);
            // The skill damage increases are made in Stats only; this handler saves no PlayerPrefs
            // keys for them.
            _stats.Skill_01_Damage += 2;
            _stats.Skill_02_Damage += 2;
            _stats.Skill_03_Damage += 2;
        }
    }

    /// <summary>
    /// Spends one point on HP: +5 to Stats.PlayerHP and to _hPAddStats. CurrHealth is saved because
    /// the equipment handlers write to the same key.
    /// </summary>
    public void OnButtonHPAddPoint()
    {
        if (_stats.PlayerPoint >= 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "AddPointClickSounds", false, _addPointSounds);
            _stats.PlayerPoint -= 1;
            _pointHP += 1;
            _stats.PlayerHP += 5;
            _hPAddStats += 5;
             PlayerPrefs.SetInt("AddStatsHP", _hPAddStats);
            PlayerPrefs.SetInt("PointHP", _pointHP);
            PlayerPrefs.SetInt("Point", _stats.PlayerPoint);
            PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
        }
    }

    /// <summary>
    /// Spends one point on defence: +5 to PlayerDefenceStandart and to _defenceAddStats. The new
    /// total is saved under CurrDefence, the same key the equipment handlers use.
    /// </summary>
    public void OnButtonDefenceAddPoint()
    {
        if (_stats.PlayerPoint >= 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "AddPointClickSounds", false, _addPointSounds);
            _stats.PlayerPoint -= 1;
            _pointDefence += 1;
            _stats.PlayerDefenceStandart += 5;
            _defenceAddStats += 5;
             PlayerPrefs.SetInt("AddStatsDefence", _defenceAddStats);
            PlayerPrefs.SetInt("PointDefence", _pointDefence);
            PlayerPrefs.SetInt("Point", _stats.PlayerPoint);
            PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);
        }
    }

    /// <summary>
    /// Refunds every spent point and removes the stat bonuses bought with them. The guard checks
    /// PlayerLevel, not remaining points, so it also runs when nothing was spent.
    /// </summary>
    public void OnButtonPointRedistribute()
    {
        if (_stats.PlayerLevel >= 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "AddPointClickSounds", false, _addPointSounds);
            // Assignment is right-associative: _pointDefence becomes defence + damage, then
            // _pointHP becomes hp + that, and PlayerPoint grows by the total of all three.
            // Example: 2 HP, 1 defence and 3 damage points give _pointDefence 4, _pointHP 6 and +6
            // points. The modified counters are zeroed below.
            _stats.PlayerPoint += _pointHP += _pointDefence += _pointDamage;
            // Subtracts only the point-bought totals, so equipment bonuses in the same Stats
            // fields stay in place.
            _stats.PlayerDefenceStandart -= _defenceAddStats;
            _stats.PlayerDamage -= _damageAddStats;
            _stats.PlayerHP -= _hPAddStats;

            _defenceAddStats = 0;
            PlayerPrefs.SetInt("AddStatsDefence", _defenceAddStats);

            _hPAddStats = 0;
            PlayerPrefs.SetInt("AddStatsHP", _hPAddStats);

            _damageAddStats = 0;
            PlayerPrefs.SetInt("AddStatsDamage", _damageAddStats);

            // Zeroed after the refund above has read them, so a second redistribution adds
            // nothing.
            _pointHP = 0;
            _pointDefence = 0;
            _pointDamage = 0;

            PlayerPrefs.SetInt("PointHP", 0);
            PlayerPrefs.SetInt("PointDamage", 0);
            PlayerPrefs.SetInt("PointDefence", 0);

            // Saves the refunded point count and the reduced stat totals under the same keys the
            // other handlers use.
            PlayerPrefs.SetInt("Point", _stats.PlayerPoint);
            PlayerPrefs.SetInt("Damage", _stats.PlayerDamage);
            PlayerPrefs.SetInt("CurrHealth", _stats.PlayerHP);
            PlayerPrefs.SetFloat("CurrDefence", _stats.PlayerDefenceStandart);

            // Skill damages are overwritten instead of reduced: each becomes the refunded
            // PlayerDamage plus a fixed 20, 30 or 40. Example: PlayerDamage 10 after the refund
            // gives skill damages of 30, 40 and 50, whatever they held before.
            _stats.Skill_01_Damage = _stats.PlayerDamage;
            _stats.Skill_02_Damage = _stats.PlayerDamage;
            _stats.Skill_03_Damage = _stats.PlayerDamage;

            _stats.Skill_01_Damage += 20;
            _stats.Skill_02_Damage += 30;
            _stats.Skill_03_Damage += 40;
        }
    }
}
