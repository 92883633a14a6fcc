/*
 * Handles the area chooser screen: each left or right mouse swipe moves through three areas (farm,
 * barn, store) in a loop. Each step shows only that area's button, changes the background sprite
 * and the back and next labels, and spins the new button once with iTween. _currArea holds the
 * current area from 1 to 3 and chooses the next state on each swipe.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI; 

public class ChoseAreaSwap : MonoBehaviour {

  /// <summary>
  /// Found by tag in Start and used only as the targets of the spin tween.
  /// </summary>
  GameObject _farmButton, _barnButton, _StoreButton;

    Vector2 firstPressPos;
    Vector2 secondPressPos;
    Vector2 currentSwipe;

    /// <summary>
    /// Needs at least three entries; entry index is the area number minus one (0 farm, 1 barn, 2
    /// store).
    /// </summary>
    [SerializeField]
    private List<GameObject> _areaButton;
    [SerializeField]
    private Sprite _backgroundFarm, _backgroundBarn, _backgroundStore;
    [SerializeField]
    private Text _backText, _nextText;


    /// <summary>
    /// 1 is farm, 2 barn, 3 store.
    /// </summary>
    int _currArea;

    /// <summary>
    /// Starts on the farm with only the first area button visible; the back and next labels keep
    /// their scene text until the first swipe.
    /// </summary>
    void Start()
    {
        _farmButton = GameObject.FindWithTag("FarmButton");
        _barnButton = GameObject.FindWithTag("BarnButton");
        _StoreButton = GameObject.FindWithTag("StoreButton");
        GameObject.FindWithTag("Background").GetComponent<Image>().sprite = _backgroundFarm;
        _currArea = 1;

        Area(0, true);
        Area(1, false);
        Area(2, false);
    }


    void Update()
    {
        Swipe();
    }

    void Swipe()
    {
        // Mouse button 0 also receives the first touch on mobile, so the same code covers taps and
        // mouse drags.
        if (Input.GetMouseButtonDown(0))
        {
            //save began touch 2d point
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        // The drag is normalized, so only its direction matters. Example: a drag of (-100, 40)
        // becomes about (-0.93, 0.37), within 30° of horizontal, and counts as a left swipe. A tap
        // with no movement normalizes to zero and matches no branch.
        if (Input.GetMouseButtonUp(0))
        {
            //save ended touch 2d point
            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            //create vector from the two points
            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

            //normalize the 2d vector
            currentSwipe.Normalize();

            //swipe upwards
            if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
            {
            }

            //swipe down
            if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
            {
            }

            //swipe left
            if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                // A left swipe goes forward: farm → barn → store → farm.
                Debug.Log("left swipe");

                if(_currArea == 1)
                {
                    Area(0, false);
                    Area(1, true);
                    Area(2, false);
                    _backText.text = "Farm";
                    _nextText.text = "Store";
                    GameObject.FindWithTag("Background").GetComponent<Image>().sprite = _backgroundBarn;
                    _currArea = 2;
                    // iTween multiplies RotateBy amounts by 360 degrees, so 1 is one full turn on
                    // Y, starting after 0.1 s.
                    iTween.RotateBy(_barnButton, iTween.Hash("y", 1f, "delay", .1f));
                }
                else if (_currArea == 2)
                {
                    Area(0, false);
                    Area(1, false);
                    Area(2, true);
                    _backText.text = "Barn";
                    _nextText.text = "Farm";
                    GameObject.FindWithTag("Background").GetComponent<Image>().sprite = _backgroundStore;
                    _currArea = 3;
                    iTween.RotateBy(_StoreButton, iTween.Hash("y", 1f, "delay", .1f));
                }
                else if (_currArea == 3)
                {
                    Area(0, true);
                    Area(1, false);
                    Area(2, false);
                    _backText.text = "Store";
                    _nextText.text = "Barn";
                    GameObject.FindWithTag("Background").GetComponent<Image>().sprite = _backgroundFarm;
                    _currArea = 1;
                    iTween.RotateBy(_farmButton, iTween.Hash("y", 1f, "delay", .1f));
                }

            }

            //swipe right
            if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                // A right swipe goes backward: farm → store → barn → farm.
                Debug.Log("right swipe");

                if (_currArea == 1)
                {
                    Area(0, false);
                    Area(1, false);
                    Area(2, true);
                    _backText.text = "Barn";
                    _nextText.text = "Farm";
                    GameObject.FindWithTag("Background").GetComponent<Image>().sprite = _backgroundStore;
                    _currArea = 3;
                    iTween.RotateBy(_StoreButton, iTween.Hash("y", 1f, "delay", .1f));
                }
                else if (_currArea == 2)
                {
                    Area(0, true);
                    Area(1, false);
                    Area(2, false);
                    _backText.text = "Store";
                    _nextText.text = "Barn";
                    GameObject.FindWithTag("Background").GetComponent<Image>().sprite = _backgroundFarm;
                    _currArea = 1;
                    iTween.RotateBy(_farmButton, iTween.Hash("y", 1f, "delay", .1f));
                }
                else if (_currArea == 3)
                {
                    Area(0, false);
                    Area(1, true);
                    Area(2, false);
                    _backText.text = "Farm";
                    _nextText.text = "Store";
                    GameObject.FindWithTag("Background").GetComponent<Image>().sprite = _backgroundBarn;
                    _currArea = 2;
                    iTween.RotateBy(_barnButton, iTween.Hash("y", 1f, "delay", .1f));
                }
            }
        }
    }

    /// <summary>
    /// Shows or hides one area button.
    /// </summary>
    bool Area(int index, bool active)
    {
        _areaButton[index].SetActive(active);
        return active;
    }
}
