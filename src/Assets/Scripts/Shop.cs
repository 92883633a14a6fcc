/*
 * Runs the equipment shop screen, which shows the player's stats and coins and sells four gear
 * categories (helmet, chest, pants, boots), each in a 500-coin and a 1500-coin tier, once per
 * item. Ownership lives in PlayerPrefs as 0/1 integer keys. Update copies these keys into the
 * cached fields every frame, and the category handlers and CheckCurrBuy read those fields to mark
 * owned items. A purchase takes two clicks: an item button stores which of eight items is pending
 * and shows the confirm panel, then OnButtonConfirmBuy charges the coins, writes the keys and
 * redraws.
 */
using calvolor.services;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Unity adds a PanelScript when this component is added, so the GetComponent call in Start finds
/// one on the same object; every panel switch in this class goes through it by index.
/// </summary>
[RequireComponent(typeof(PanelScript))]
public class Shop : MonoBehaviour
{
    // 1 - Helmet
    // 2 - Chest
    // 3 - Pants
    // 4 - Boots
    // 5 - Panel Are You Sure ???

    private PanelScript _ps;

    /// <summary>
    /// Clip for navigation clicks, played through the shared AudioService under the name
    /// "ShopClickSounds".
    /// </summary>
    [SerializeField]
    private AudioClip _shopClickSounds;

    /// <summary>
    /// Clip played only when a purchase is confirmed.
    /// </summary>
    [SerializeField]
    private AudioClip _shopBuySounds;

    //  variable for include script stats
    private Stats _stats;

    //  variable for show player damages
    [SerializeField]
    private Text _damageText;

    //  variable for show player hp
    [SerializeField]
    private Text _hpText;

    //  variable for show player defence
    [SerializeField]
    private Text _defenceText;

    //  variable for show player coins
    [SerializeField]
    private Text _coinsText;

    //  material for buttons of bought items
    [SerializeField]
    private Material _Buy;

    //	variable for show player nickname
    [SerializeField]
    private Text _nickname;

    // variable buyed helmet player early
    private int _currOneHelmetBuy;

    /// <summary>
    /// These eight fields mirror the PlayerPrefs keys of the same pattern: 1 means owned, and 0
    /// (also what GetInt gives for a key never written) means not owned. CheckBuyInfo reloads them
    /// every frame.
    /// </summary>
    private int _currOneChestBuy;

    private int _currOnePantsBuy;

    private int _currOneBootsBuy;

    /// <summary>
    /// Tier-two counterparts of the fields above, priced at _priceTwo.
    /// </summary>
    private int _currTwoHelmetBuy;

    private int _currTwoChestBuy;

    private int _currTwoPantsBuy;

    private int _currTwoBootsBuy;

    /// <summary>
    /// Toggle state of the category panels, true while that category was opened by its button so a
    /// second press closes it; the button handlers set at most one of them true.
    /// </summary>
    private bool _helmet;

    private bool _chest;

    private bool _pants;

    private bool _boots;

    /// <summary>
    /// Tier-one price, set to 500 in Start and compared with PlayerCoins before the confirm panel
    /// opens.
    /// </summary>
    private int _priceOne;

    /// <summary>
    /// Tier-two price, set to 1500 in Start.
    /// </summary>
    private int _priceTwo;

    /// <summary>
    /// Pending purchase code set by the item buttons and read by OnButtonConfirmBuy. Odd codes are
    /// tier one and even codes tier two, and the pairs map as 1–2 helmet, 3–4 chest, 5–6 pants, 7–8
    /// boots; 0 means nothing is pending.
    /// </summary>
    private int _currCheckBuy;

    void Start()
    {
        // Requires an object tagged "Stats" in the scene; FindGameObjectWithTag returns null when
        // there is none, and the GetComponent call then throws.
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();

        _ps = GetComponent<PanelScript>();

        _priceOne = 500;

        _priceTwo = 1500;

        _currCheckBuy = 0;

        //  check current buy
        CheckCurrBuy();

        // Repeats the reset done at the end of CheckCurrBuy: only panel 0 stays visible, and the
        // four category panels and the confirm panel (5) are hidden.
        _ps.Panel(0, true);

        _ps.Panel(1, false);

        _ps.Panel(2, false);

        _ps.Panel(3, false);

        _ps.Panel(4, false);

        _ps.Panel(5, false);

        //  trigger panels
        _helmet = false;

        _chest = false;

        _pants = false;

        _boots = false;

        //  take player nickname
        _nickname.text = _stats.PlayerName;
    }

    void Update()
    {
        // Reloads the ownership flags before the labels are redrawn, so a purchase written to
        // PlayerPrefs reaches the cached fields on the next frame.
        CheckBuyInfo();

        _damageText.text = "DAMAGE : " + _stats.PlayerDamage;

        _hpText.text = "HP : " + _stats.PlayerHP;

        // PlayerDefence is shown as a dodge percentage, e.g. a value of 15 becomes "DODGE : 15 %
        // ".
        _defenceText.text = "DODGE : " + _stats.PlayerDefence + " % ";

        _coinsText.text = "COINS : " + _stats.PlayerCoins;
    }

    /// <summary>
    /// Reads the eight ownership keys. PlayerPrefs.GetInt yields 0 for keys never saved, so a fresh
    /// save counts every item as unbought.
    /// </summary>
    void CheckBuyInfo()
    {
        //  check helmets info about player buy early
        _currOneHelmetBuy = PlayerPrefs.GetInt("CurrentOneHelmetBuy");

        _currOneChestBuy = PlayerPrefs.GetInt("CurrentOneChestBuy");

        _currOnePantsBuy = PlayerPrefs.GetInt("CurrentOnePantsBuy");

        _currOneBootsBuy = PlayerPrefs.GetInt("CurrentOneBootsBuy");

        _currTwoHelmetBuy = PlayerPrefs.GetInt("CurrentTwoHelmetBuy");

        _currTwoChestBuy = PlayerPrefs.GetInt("CurrentTwoChestBuy");

        _currTwoPantsBuy = PlayerPrefs.GetInt("CurrentTwoPantsBuy");

        _currTwoBootsBuy = PlayerPrefs.GetInt("CurrentTwoBootsBuy");
    }

    /// <summary>
    /// Marks owned items in all four categories in one pass. Each category panel is shown with
    /// Panel(n, true) before its children are looked up, because GameObject.Find only returns
    /// active objects; whether the inner checks run depends on what Panel returns. Afterwards every
    /// panel but 0 is hidden and all toggles are cleared.
    /// </summary>
    void CheckCurrBuy()
    {
        if (_ps.Panel(1, true))
        {
            if (_currOneHelmetBuy == 1)
            {
                // Hides the owned item's price and gives its button the _Buy material. The object
                // names must match the scene hierarchy exactly, or Find returns null and
                // GetComponent throws.
                GameObject.Find("One_Helmet_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("One_Helmet_Button").GetComponent<Image>().material = _Buy;
            }

            if (_currTwoHelmetBuy == 1)
            {
                GameObject.Find("Two_Helmet_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("Two_Helmet_Button").GetComponent<Image>().material = _Buy;
            }
        }

        if (_ps.Panel(3, true))
        {
            if (_currOnePantsBuy == 1)
            {
                GameObject.Find("One_Pants_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("One_Pants_Button").GetComponent<Image>().material = _Buy;
            }

            if (_currTwoPantsBuy == 1)
            {
                GameObject.Find("Two_Pants_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("Two_Pants_Button").GetComponent<Image>().material = _Buy;
            }
        }

        if (_ps.Panel(4, true))
        {
            if (_currOneBootsBuy == 1)
            {
                GameObject.Find("One_Boots_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("One_Boots_Button").GetComponent<Image>().material = _Buy;
            }

            if (_currTwoBootsBuy == 1)
            {
                GameObject.Find("Two_Boots_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("Two_Boots_Button").GetComponent<Image>().material = _Buy;
            }
        }

        if (_ps.Panel(2, true))
        {
            if (_currOneChestBuy == 1)
            {
                GameObject.Find("One_Chest_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("One_Chest_Button").GetComponent<Image>().material = _Buy;
            }

            if (_currTwoChestBuy == 1)
            {
                GameObject.Find("Two_Chest_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("Two_Chest_Button").GetComponent<Image>().material = _Buy;
            }
        }

        // Restores the default view whichever category was open before.
        _ps.Panel(0, true);

        _ps.Panel(1, false);

        _ps.Panel(2, false);

        _ps.Panel(3, false);

        _ps.Panel(4, false);

        _ps.Panel(5, false);

        //  trigger panels
        _helmet = false;

        _chest = false;

        _pants = false;

        _boots = false;
    }

    /// <summary>
    /// Plays the click sound, then loads the "Menu" scene by name, which only succeeds if that
    /// scene is in the build settings.
    /// </summary>
    public void MainMenu()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Same as MainMenu, but loads the "ChoseLevel" scene.
    /// </summary>
    public void ChoseArea()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

        SceneManager.LoadScene("ChoseLevel");
    }

    /// <summary>
    /// Toggles the helmet panel. Opening it shows panel 1, hides 2–5 (including a visible confirm
    /// panel), clears the other toggles and marks owned helmets. Pressing it again while open hides
    /// 1–5 and clears only _helmet. Panel 0 is left as it is in both cases.
    /// </summary>
    public void OnButtonHelmet()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

        if (!_helmet)
        {
            _ps.Panel(1, true);

            _ps.Panel(2, false);

            _ps.Panel(3, false);

            _ps.Panel(4, false);

            _ps.Panel(5, false);

            //  trigger panels
            _helmet = true;

            _chest = false;

            _pants = false;

            _boots = false;

            // Owned items are marked again every time the panel opens, since the cached flags may
            // have changed since CheckCurrBuy last ran.
            if (_currOneHelmetBuy == 1)
            {
                GameObject.Find("One_Helmet_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("One_Helmet_Button").GetComponent<Image>().material = _Buy;
            }

            if (_currTwoHelmetBuy == 1)
            {
                GameObject.Find("Two_Helmet_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("Two_Helmet_Button").GetComponent<Image>().material = _Buy;
            }
        }
        else if (_helmet)
        {
            _ps.Panel(1, false);

            _ps.Panel(2, false);

            _ps.Panel(3, false);

            _ps.Panel(4, false);

            _ps.Panel(5, false);

            //  trigger panels
            _helmet = false;
        }
    }

    /// <summary>
    /// First step of buying the tier-one helmet. If it is already owned or PlayerCoins is below
    /// 500, nothing happens, not even a click sound. Otherwise it stores code 1 and shows the
    /// confirm panel; no coins are taken yet.
    /// </summary>
    public void OnButtonOneHelmet()
    {
        if (_currOneHelmetBuy == 0)
        {
            if (_stats.PlayerCoins >= _priceOne)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

                _currCheckBuy = 1;

                _ps.Panel(5, true);
            }
        }
    }

    /// <summary>
    /// Works like the tier-one button but with _priceTwo. With 1700 coins the check 1700 &gt;= 1500
    /// passes and code 2 is stored; with 1400 coins the click has no effect.
    /// </summary>
    public void OnButtonTwoHelmet()
    {
        if (_currTwoHelmetBuy == 0)
        {
            if (_stats.PlayerCoins >= _priceTwo)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

                _currCheckBuy = 2;

                _ps.Panel(5, true);
            }
        }
    }

    /// <summary>
    /// Chest counterpart of OnButtonHelmet, using panel 2 and the _chest toggle.
    /// </summary>
    public void OnButtonChest()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

        if (!_chest)
        {
            _ps.Panel(1, false);

            _ps.Panel(2, true);

            _ps.Panel(3, false);

            _ps.Panel(4, false);

            _ps.Panel(5, false);

            //  trigger panels
            _helmet = false;

            _chest = true;

            _pants = false;

            _boots = false;

            if (_currOneChestBuy == 1)
            {
                GameObject.Find("One_Chest_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("One_Chest_Button").GetComponent<Image>().material = _Buy;
            }

            if (_currTwoChestBuy == 1)
            {
                GameObject.Find("Two_Chest_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("Two_Chest_Button").GetComponent<Image>().material = _Buy;
            }
        }
        else if (_chest)
        {
            _ps.Panel(1, false);

            _ps.Panel(2, false);

            _ps.Panel(3, false);

            _ps.Panel(4, false);

            _ps.Panel(5, false);

            //  trigger panels
            _chest = false;
        }
    }

    /// <summary>
    /// Tier-one chest, pending code 3, needs at least 500 coins.
    /// </summary>
    public void OnButtonOneChest()
    {
        if (_currOneChestBuy == 0)
        {
            if (_stats.PlayerCoins >= _priceOne)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

                _currCheckBuy = 3;

                _ps.Panel(5, true);
            }
        }
    }

    /// <summary>
    /// Tier-two chest, pending code 4, needs at least 1500 coins.
    /// </summary>
    public void OnButtonTwoChest()
    {
        if (_currTwoChestBuy == 0)
        {
            if (_stats.PlayerCoins >= _priceTwo)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

                _currCheckBuy = 4;

                _ps.Panel(5, true);
            }
        }
    }

    /// <summary>
    /// Pants counterpart of OnButtonHelmet, using panel 3 and the _pants toggle.
    /// </summary>
    public void OnButtonPants()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

        if (!_pants)
        {
            _ps.Panel(1, false);

            _ps.Panel(2, false);

            _ps.Panel(3, true);

            _ps.Panel(4, false);

            _ps.Panel(5, false);

            //  trigger panels
            _helmet = false;

            _chest = false;

            _pants = true;

            _boots = false;

            if (_currOnePantsBuy == 1)
            {
                GameObject.Find("One_Pants_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("One_Pants_Button").GetComponent<Image>().material = _Buy;
            }

            if (_currTwoPantsBuy == 1)
            {
                GameObject.Find("Two_Pants_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("Two_Pants_Button").GetComponent<Image>().material = _Buy;
            }
        }
        else if (_pants)
        {
            _ps.Panel(1, false);

            _ps.Panel(2, false);

            _ps.Panel(3, false);

            _ps.Panel(4, false);

            _ps.Panel(5, false);

            //  trigger panels
            _pants = false;
        }
    }

    /// <summary>
    /// Tier-one pants, pending code 5.
    /// </summary>
    public void OnButtonOnePants()
    {
        if (_currOnePantsBuy == 0)
        {
            if (_stats.PlayerCoins >= _priceOne)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

                _currCheckBuy = 5;

                _ps.Panel(5, true);
            }
        }
    }

    /// <summary>
    /// Tier-two pants, pending code 6.
    /// </summary>
    public void OnButtonTwoPants()
    {
        if (_currTwoPantsBuy == 0)
        {
            if (_stats.PlayerCoins >= _priceTwo)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

                _currCheckBuy = 6;

                _ps.Panel(5, true);
            }
        }
    }

    /// <summary>
    /// Boots counterpart of OnButtonHelmet, using panel 4 and the _boots toggle.
    /// </summary>
    public void OnButtonBoots()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

        if (!_boots)
        {
            _ps.Panel(1, false);

            _ps.Panel(2, false);

            _ps.Panel(3, false);

            _ps.Panel(4, true);

            _ps.Panel(5, false);

            //  trigger panels
            _helmet = false;

            _chest = false;

            _pants = false;

            _boots = true;

            if (_currOneBootsBuy == 1)
            {
                GameObject.Find("One_Boots_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("One_Boots_Button").GetComponent<Image>().material = _Buy;
            }

            if (_currTwoBootsBuy == 1)
            {
                GameObject.Find("Two_Boots_Price_Text").GetComponent<Text>().enabled = false;

                GameObject.Find("Two_Boots_Button").GetComponent<Image>().material = _Buy;
            }
        }
        else if (_boots)
        {
            _ps.Panel(1, false);

            _ps.Panel(2, false);

            _ps.Panel(3, false);

            _ps.Panel(4, false);

            _ps.Panel(5, false);

            //  trigger panels
            _boots = false;
        }
    }

    /// <summary>
    /// Tier-one boots, pending code 7.
    /// </summary>
    public void OnButtonOneBoots()
    {
        if (_currOneBootsBuy == 0)
        {
            if (_stats.PlayerCoins >= _priceOne)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

                _currCheckBuy = 7;

                _ps.Panel(5, true);
            }
        }
    }

    /// <summary>
    /// Tier-two boots, pending code 8.
    /// </summary>
    public void OnButtonTwoBoots()
    {
        if (_currTwoBootsBuy == 0)
        {
            if (_stats.PlayerCoins >= _priceTwo)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

                _currCheckBuy = 8;

                _ps.Panel(5, true);
            }
        }
    }

    /// <summary>
    /// Completes the purchase chosen by _currCheckBuy. It plays the buy sound, subtracts the tier
    /// price from PlayerCoins, saves the new balance under "Coins" and the item's key as 1, and
    /// hides the confirm panel. Tracing code 2 with 1700 coins: PlayerCoins becomes 200 and
    /// "CurrentTwoHelmetBuy" is set to 1. Code 0 matches no branch, so nothing is charged.
    /// </summary>
    public void OnButtonConfirmBuy()
    {
        if (_currCheckBuy == 1)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopBuySounds", false, _shopBuySounds);

            // The coin check happened when the item button was pressed; this branch subtracts
            // without checking again.
            _stats.PlayerCoins = _stats.PlayerCoins - _priceOne;

            PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);

            PlayerPrefs.SetInt("CurrentOneHelmetBuy", 1);

            _ps.Panel(5, false);
        }
        else if (_currCheckBuy == 2)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopBuySounds", false, _shopBuySounds);

            _stats.PlayerCoins = _stats.PlayerCoins - _priceTwo;

            PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);

            PlayerPrefs.SetInt("CurrentTwoHelmetBuy", 1);

            _ps.Panel(5, false);
        }
        else if (_currCheckBuy == 3)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopBuySounds", false, _shopBuySounds);

            _stats.PlayerCoins = _stats.PlayerCoins - _priceOne;

            PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);

            PlayerPrefs.SetInt("CurrentOneChestBuy", 1);

            _ps.Panel(5, false);
        }
        else if (_currCheckBuy == 4)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopBuySounds", false, _shopBuySounds);

            _stats.PlayerCoins = _stats.PlayerCoins - _priceTwo;

            PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);

            PlayerPrefs.SetInt("CurrentTwoChestBuy", 1);

            _ps.Panel(5, false);
        }
        else if (_currCheckBuy == 5)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopBuySounds", false, _shopBuySounds);

            _stats.PlayerCoins = _stats.PlayerCoins - _priceOne;

            PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);

            PlayerPrefs.SetInt("CurrentOnePantsBuy", 1);

            _ps.Panel(5, false);
        }
        else if (_currCheckBuy == 6)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopBuySounds", false, _shopBuySounds);

            _stats.PlayerCoins = _stats.PlayerCoins - _priceTwo;

            PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);

            PlayerPrefs.SetInt("CurrentTwoPantsBuy", 1);

            _ps.Panel(5, false);
        }
        else if (_currCheckBuy == 7)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopBuySounds", false, _shopBuySounds);

            _stats.PlayerCoins = _stats.PlayerCoins - _priceOne;

            PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);

            PlayerPrefs.SetInt("CurrentOneBootsBuy", 1);

            _ps.Panel(5, false);
        }
        else if (_currCheckBuy == 8)
        {
            ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopBuySounds", false, _shopBuySounds);

            _stats.PlayerCoins = _stats.PlayerCoins - _priceTwo;

            PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);

            PlayerPrefs.SetInt("CurrentTwoBootsBuy", 1);

            _ps.Panel(5, false);
        }

        // Runs for every code, redrawing the owned markers and returning to the default view with
        // all category panels closed.
        CheckCurrBuy();
    }

    /// <summary>
    /// Backs out of the confirm panel and clears the pending code, so a later confirm press matches
    /// no branch until another item button sets one.
    /// </summary>
    public void OnButtonConfirmBuyCancel()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ShopClickSounds", false, _shopClickSounds);

        _currCheckBuy = 0;

        _ps.Panel(5, false);
    }
}
