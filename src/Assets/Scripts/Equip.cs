/*
 * Shows the player's saved armor when the scene loads. It reads the chosen index for boots, pants,
 * chest and helmet from PlayerPrefs, finds each variant object by tag, and activates the one that
 * matches each index while hiding the rest. Start gathers every object before EquipCurr runs.
 * EquipCurr runs only from Start, so later changes to the saved values show only after the next
 * Start.
 */
using UnityEngine;

public class Equip : MonoBehaviour
{
    /// <summary>
    /// These are the saved indices: 0 is the default piece and 1 to 3 are the other variants.
    /// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save shows the defaults.
    /// </summary>
    private int _currHelmet;
    private int _currChest;
    private int _currPants;
    private int _currBoots;

    private GameObject _defaultBoots;
    private GameObject _oneBoots;
    private GameObject _twoBoots;
    private GameObject _threeBoots;

    private GameObject _defaultPants;
    private GameObject _onePants;
    private GameObject _twoPants;
    private GameObject _threePants;

    private GameObject _defaultChest;
    private GameObject _oneChest;
    private GameObject _twoChest;
    private GameObject _threeChest;

    private GameObject _defaultHelmet;
    private GameObject _oneHelmet;
    private GameObject _twoHelmet;
    private GameObject _threeHelmet;

    private void Start()
    {
        _currBoots = PlayerPrefs.GetInt("CurrentBoots");
        _currPants = PlayerPrefs.GetInt("CurrentPants");
        _currHelmet = PlayerPrefs.GetInt("CurrentHelmet");
        _currChest = PlayerPrefs.GetInt("CurrentChest");

        // FindGameObjectWithTag only returns active objects. Each variant therefore has to be
        // active in the scene when Start runs; otherwise its field stays null and EquipCurr cannot
        // toggle it.
        _defaultBoots = GameObject.FindGameObjectWithTag("Default_Boots");
        _oneBoots = GameObject.FindGameObjectWithTag("One_Boots");
        _twoBoots = GameObject.FindGameObjectWithTag("Two_Boots");
        _threeBoots = GameObject.FindGameObjectWithTag("Three_Boots");

        _defaultPants = GameObject.FindGameObjectWithTag("Default_Pants");
        _onePants = GameObject.FindGameObjectWithTag("One_Pants");
        _twoPants = GameObject.FindGameObjectWithTag("Two_Pants");
        _threePants = GameObject.FindGameObjectWithTag("Three_Pants");

        _defaultChest = GameObject.FindGameObjectWithTag("Default_Chest");
        _oneChest = GameObject.FindGameObjectWithTag("One_Chest");
        _twoChest = GameObject.FindGameObjectWithTag("Two_Chest");
        _threeChest = GameObject.FindGameObjectWithTag("Three_Chest");

        _oneHelmet = GameObject.FindGameObjectWithTag("One_Helmet");
        _twoHelmet = GameObject.FindGameObjectWithTag("Two_Helmet");
        _threeHelmet = GameObject.FindGameObjectWithTag("Three_Helmet");

        EquipCurr();
    }

    /// <summary>
    /// For each slot, activates the object whose index matches the saved value and deactivates the
    /// other three. An index outside 0 to 3 matches no branch, so that slot's objects keep whatever
    /// active state they already had. For example, CurrentBoots 2 leaves only the Two_Boots object
    /// visible.
    /// </summary>
    private void EquipCurr()
    {
        if (_currBoots == 0)
        {
            _defaultBoots.SetActive(true);
            _oneBoots.SetActive(false);
            _twoBoots.SetActive(false);
            _threeBoots.SetActive(false);
        }
        else if (_currBoots == 1)
        {
            _defaultBoots.SetActive(false);
            _oneBoots.SetActive(true);
            _twoBoots.SetActive(false);
            _threeBoots.SetActive(false);
        }
        else if (_currBoots == 2)
        {
            _defaultBoots.SetActive(false);
            _oneBoots.SetActive(false);
            _twoBoots.SetActive(true);
            _threeBoots.SetActive(false);
        }
        else if (_currBoots == 3)
        {
            _defaultBoots.SetActive(false);
            _oneBoots.SetActive(false);
            _twoBoots.SetActive(false);
            _threeBoots.SetActive(true);
        }


        if (_currPants == 0)
        {
            _defaultPants.SetActive(true);
            _onePants.SetActive(false);
            _twoPants.SetActive(false);
            _threePants.SetActive(false);
        }
        else if (_currPants == 1)
        {
            _defaultPants.SetActive(false);
            _onePants.SetActive(true);
            _twoPants.SetActive(false);
            _threePants.SetActive(false);
        }
        else if (_currPants == 2)
        {
            _defaultPants.SetActive(false);
            _onePants.SetActive(false);
            _twoPants.SetActive(true);
            _threePants.SetActive(false);
        }
        else if (_currPants == 3)
        {
            _defaultPants.SetActive(false);
            _onePants.SetActive(false);
            _twoPants.SetActive(false);
            _threePants.SetActive(true);
        }


        if (_currChest == 0)
        {
            _defaultChest.SetActive(true);
            _oneChest.SetActive(false);
            _twoChest.SetActive(false);
            _threeChest.SetActive(false);
        }
        else if (_currChest == 1)
        {
            _defaultChest.SetActive(false);
            _oneChest.SetActive(true);
            _twoChest.SetActive(false);
            _threeChest.SetActive(false);
        }
        else if (_currChest == 2)
        {
            _defaultChest.SetActive(false);
            _oneChest.SetActive(false);
            _twoChest.SetActive(true);
            _threeChest.SetActive(false);
        }
        else if (_currChest == 3)
        {
            _defaultChest.SetActive(false);
            _oneChest.SetActive(false);
            _twoChest.SetActive(false);
            _threeChest.SetActive(true);
        }


        // The helmet slot has no default object to toggle, so index 0 hides all three helmets and
        // shows none.
        if (_currHelmet == 0)
        {
            _oneHelmet.SetActive(false);
            _twoHelmet.SetActive(false);
            _threeHelmet.SetActive(false);
        }
        else if (_currHelmet == 1)
        {
            _oneHelmet.SetActive(true);
            _twoHelmet.SetActive(false);
            _threeHelmet.SetActive(false);
        }
        else if (_currHelmet == 2)
        {
            _oneHelmet.SetActive(false);
            _twoHelmet.SetActive(true);
            _threeHelmet.SetActive(false);
        }
        else if (_currHelmet == 3)
        {
            _oneHelmet.SetActive(false);
            _twoHelmet.SetActive(false);
            _threeHelmet.SetActive(true);
        }
    }
}
