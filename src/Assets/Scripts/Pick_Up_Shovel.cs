/*
 * Handles a shovel pickup: the pick-up-shovel button appears while the player's collider is inside
 * this trigger. PickUpShovel equips the shovel on PlayerAtack, removes any held forks and shifts
 * PlayerDamage in Stats to the shovel's value. The shovel buttons are located by name only after
 * the UI's StopTimer is set, and _oneTime keeps every later button access behind that lookup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pick_Up_Shovel : MonoBehaviour
{
    // VARIABLES
    private GameObject _buttonPickUpShovel;
    private GameObject _buttonDropItemShovel;
    [SerializeField] private Text _pickUp;
    Stats _stats;
    PlayerAtack _pa;
    Collider _collider;
    UI _ui;
    bool _get;
    bool _oneTime;

    void Start()
    {
        _pa = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAtack>();
        _collider = GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>();
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        _ui = GameObject.Find("Canvas").GetComponent<UI>();

        _get = false;
        _oneTime = false;
    }

    void Update()
    {
        // One-time lookup. Both buttons are hidden immediately, and GameObject.Find cannot find
        // inactive objects again, so the fields keep the only references.
        if(_ui.StopTimer && !_oneTime)
        {
            _buttonPickUpShovel = GameObject.Find("Pick_Up_Shovel_Button");
            _buttonDropItemShovel = GameObject.Find("Drop_Item_Shovel_Button");
            _buttonDropItemShovel.SetActive(false);
            _buttonPickUpShovel.SetActive(false);
            _oneTime = true;
        }
        // The prompt is re-evaluated every frame from _get, and the else branch hides it whenever
        // the player is not in range.
        if (_get && _oneTime)
        {
            _buttonPickUpShovel.SetActive(true);
            _pickUp.text = "Pick Up Shovel";
        }
        else if (_oneTime)
        {
            _buttonPickUpShovel.SetActive(false);
        }
    }

    /// <summary>
    /// Invoked from the pick-up button. It requires the button fields set in Update.
    /// </summary>
    public void PickUpShovel()
    {
        _pa.Enable_Shovel01.SetActive(true);
        _pa.Enable_Shovel02.SetActive(true);
        _pa.Enable_ShovelModel.SetActive(true);
        // Held forks are unequipped and their damage subtracted before the shovel's is added. For
        // example, 14 with forks 6 becomes 8, then shovel 4 gives 12.
        if (_pa.Forks)
        {
            _pa.Enable_ForksModel.SetActive(false);
            _stats.PlayerDamage -= _pa.DamageForks;
            _pa.Forks = false;
            _pa.Enable_Forks01.SetActive(false);
            _pa.Enable_Forks02.SetActive(false);
            _pa.ActiveForks = false;
        }
      
        _stats.PlayerDamage += _pa.DamageShovel;
        _pa.Shovel = true;
        _buttonPickUpShovel.SetActive(false);
        _get = false;
        _buttonDropItemShovel.SetActive(true);
        _pa.ActiveShovel = true;
        // Destruction is deferred to the end of the frame, so the attack button and the three
        // skill objects below are still hidden.
        Destroy(gameObject);
        _pa.Enable_AtackButton.SetActive(false);
        _pa.Enable_Skill01.SetActive(false);
        _pa.Enable_Skill02.SetActive(false);
        _pa.Enable_Skill03.SetActive(false);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other == _collider)
        {
            _get = true;
        }

    }
    private void OnTriggerExit(Collider other)
    {
        if (other == _collider)
        {
            _get = false;
        }
    }
}
