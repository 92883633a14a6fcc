/*
 * Handles a forks pickup: while the player's collider is inside this trigger, the pick-up-forks
 * button is shown. PickUpForks equips the forks on PlayerAtack, drops a held shovel and adjusts
 * PlayerDamage in Stats. Both fork buttons are found by name once the UI's StopTimer turns true,
 * and _oneTime keeps all later button use behind that lookup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pick_Up_Fork : MonoBehaviour
{
    // VARIABLES
    private GameObject _buttonPickUpFork;
    private GameObject _buttonDropItemFork;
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
        // Runs once. The buttons are hidden right after being found, and GameObject.Find skips
        // inactive objects, so the stored fields must be kept.
        if (_ui.StopTimer && !_oneTime)
        {
            _buttonPickUpFork = GameObject.Find("Pick_Up_Fork_Button");
            _buttonDropItemFork = GameObject.Find("Drop_Item_Fork_Button");
            _buttonDropItemFork.SetActive(false);
            _buttonPickUpFork.SetActive(false);
            _oneTime = true;
        }
        // The else branch hides the prompt every frame the player is outside, so OnTriggerExit
        // only needs to clear _get.
        if (_get && _oneTime)
        {
            _buttonPickUpFork.SetActive(true);
            _pickUp.text = "Pick Up Forks";
        }
        else if (_oneTime)
        {
            _buttonPickUpFork.SetActive(false);
        }
    }

    /// <summary>
    /// Called by the pick-up button. It relies on Update having already assigned both fork button
    /// fields.
    /// </summary>
    public void PickUpForks()
    {    
        _pa.Enable_Forks01.SetActive(true);
        _pa.Enable_Forks02.SetActive(true);
        _pa.Enable_ForksModel.SetActive(true);
        // A held shovel's model, objects and bonus are removed first, so PlayerDamage carries one
        // tool only. For example, 12 with shovel 4 becomes 8, then forks 6 gives 14.
        if (_pa.Shovel)
        {
            _pa.Enable_ShovelModel.SetActive(false);
            _stats.PlayerDamage -= _pa.DamageShovel;
            _pa.Shovel = false;
            _pa.Enable_Shovel01.SetActive(false);
            _pa.Enable_Shovel02.SetActive(false);
            _pa.ActiveShovel = false;
        }            
        _stats.PlayerDamage += _pa.DamageForks;
        _pa.Forks = true;
        _buttonPickUpFork.SetActive(false);
        _get = false;
        _buttonDropItemFork.SetActive(true);
        _pa.ActiveForks = true;
        // Destroy takes effect at the end of the frame, so the lines after it still hide the
        // attack button and the three skill objects.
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
