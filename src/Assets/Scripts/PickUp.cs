/*
 * Shows a pick-up prompt while the player's collider is inside this object's trigger. When the
 * button's handler runs, it equips forks or a shovel by moving that tool's damage into the shared
 * Stats. The button references are looked up only after the UI reports StopTimer, so Update keeps
 * every button access behind _oneTime. The trigger callbacks set _get, and Update reads it each
 * frame to choose the prompt text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickUp : MonoBehaviour
{
    // VARIABLES
    Stats _stats;
    PlayerAtack _pa;
    Collider _collider;
    GameObject _buttonPickUp;
    GameObject _buttonDropItem;
    [SerializeField] private Text _pickUp;
    [SerializeField] private bool _forks;
    [SerializeField] private bool _shovel;
    /// <summary>
    /// True while the player's collider is inside the trigger. Entering sets it; leaving or picking
    /// the item up clears it.
    /// </summary>
    bool _get;
    /// <summary>
    /// Marks that both buttons have been found and hidden. Until then the button fields are null.
    /// </summary>
    private bool _oneTime;
    private bool _oneTime2;
    private UI _ui;

    void Start()
    {
        _pa = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAtack>();
        _collider = GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>();
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        _ui = GameObject.Find("Canvas").GetComponent<UI>();
        _oneTime = false;
        _oneTime2 = false;
        _get = false;           
    }

    // Update is called once per frame
    void Update()
    {
        if(_ui.StopTimer && !_oneTime)
        {
            // Buttons are fetched by tag only once and hidden at once. FindGameObjectWithTag skips
            // inactive objects, so the stored references are the only way back to them.
            _buttonPickUp = GameObject.FindGameObjectWithTag("Pick_Up_Button");
            _buttonDropItem = GameObject.FindGameObjectWithTag("Drop_Item_Button");
            _oneTime = true;
            _oneTime2 = true;
            _buttonDropItem.SetActive(false);
            _buttonPickUp.SetActive(false);
        }
        if (_get && _forks && _oneTime)
        {
            _buttonPickUp.SetActive(true);
            _pickUp.text = "Pick Up Forks";
        }  
        if (_get && _shovel && _oneTime)
        {
            _buttonPickUp.SetActive(true);
            _pickUp.text = "Pick Up Shovel";
        }
    }
    public void PickUpForks()
    {

        // If both flags are ticked in the Inspector, only the forks branch runs.
        if (_forks)
        {
            // The held shovel's bonus is removed before the forks' bonus is added, so only one
            // tool counts. For example, 10 with shovel 5 drops to 5, then forks 3 gives 8.
            if (_pa.Shovel)
            {
                _stats.PlayerDamage -= _pa.DamageShovel;
                _pa.Shovel = false;
            }
            
            _stats.PlayerDamage += _pa.DamageForks;
            _pa.Forks = true;
            _buttonPickUp.SetActive(false);
            _get = false;
            _buttonDropItem.SetActive(true);
            // Destroy is deferred to the end of the frame, so the pickup vanishes after this
            // handler returns.
            Destroy(gameObject);
        }
        else if (_shovel)
        {
            if (_pa.Forks)
            {
                _stats.PlayerDamage -= _pa.DamageForks;
                _pa.Forks = false;
            }
            _stats.PlayerDamage += _pa.DamageShovel;
            _pa.Shovel = true;
            _buttonPickUp.SetActive(false);
            _get = false;
            _buttonDropItem.SetActive(true);
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other == _collider)
        {
            _get = true;
        }

    }
    private void OnTriggerExit(Collider other)
    {
        if (other == _collider)
        {
            _get = false;
            // The guard avoids touching a null button when the player leaves before the lookup in
            // Update has run.
            if (_oneTime)
            {
                _buttonPickUp.SetActive(false);
            }
        }
    }
}
