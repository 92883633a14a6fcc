/*
 * Runs a level-selection screen. Start reads saved progress from PlayerPrefs, marks ten level
 * buttons as completed, open or closed, and sets two boss cooldown bars from a TimerBoss object.
 * PanelScript switches three panels: index 0 is the hub, and the public button handlers show 1 or
 * 2. The Farm or Barn flag those handlers set tells Update which cooldown bar to refresh each
 * frame. Picking an unlocked level stores its number in Stats and loads the Loading scene. The
 * other buttons play the same click sound and load other scenes or switch panels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using calvolor.services;

/// <summary>
/// Unity adds a PanelScript when this component is added in the editor, so the GetComponent call in
/// Start has a component to return.
/// </summary>
[RequireComponent(typeof(PanelScript))]

public class ChoseLevel : MonoBehaviour
{
    /// <summary>
    /// Cooldown source, read in Start, every Update and each level click; it is found once by
    /// object name and cached.
    /// </summary>
    private TimerBoss _tb;
    private PanelScript _ps;
    private Stats _stats;
    /// <summary>
    /// Saved progress read once in Start. It decides both the button sprites and how far ahead a
    /// level may be started.
    /// </summary>
    private int _currStatusLevel;
    
    /// <summary>
    /// Fill bars for the two cooldowns; fillAmount uses the 0 to 1 range, so the remaining time is
    /// divided by a fixed length before it is stored.
    /// </summary>
    [SerializeField] private Image _timerBossFarmFillAmount;
    [SerializeField] private Image _timerBossBarnFillAmount;
    /// <summary>
    /// Sprites put on a button image for completed and for locked levels; an open level shows its
    /// text instead, so it needs no sprite here.
    /// </summary>
    [SerializeField] private Sprite _complitedImage;
    [SerializeField] private Sprite _closedImage;
    /// <summary>
    /// The one clip passed to every PlaySound call in this class, so all buttons share the same
    /// click sound.
    /// </summary>
    [SerializeField] private AudioClip _choseLevelClickSounds;
    
    /// <summary>
    /// Containers of the cooldown bars, shown in Start only while the matching cooldown flag is
    /// set.
    /// </summary>
    private GameObject _timerBossFarmImage;
    private GameObject _timerBossBarnImage;
    /// <summary>
    /// Tell Update which cooldown bar is on screen; set by OnButtonFarm and OnButtonBarn, cleared
    /// together by Back and at the end of Start.
    /// </summary>
    private bool _activePanelFarm;
    private bool _activePanelBarn;
    
    private void Start()
    {
        // All three panels are switched on first because GameObject.Find only returns active
        // objects. The name lookups below, and those in LevelCurrStatus, would miss buttons inside
        // hidden panels.
        _ps = GetComponent<PanelScript>();
        _ps.Panel(0,true);
        _ps.Panel(1,true);
        _ps.Panel(2,true);
   
        // Needs a scene object named TimerBoss that carries a TimerBoss component; the two
        // cooldown images are looked up by name while every panel is visible.
        _tb = GameObject.Find("TimerBoss").GetComponent<TimerBoss>();
        _timerBossFarmImage = GameObject.Find("CD_Boss_Farm_Image");
        _timerBossBarnImage = GameObject.Find("CD_Boss_Barn_Image");

        // While the farm cooldown runs, its remaining time is divided by 600 to get the bar fill;
        // for example, 300 left gives 300 / 600 = 0.5, a half bar.
        if (_tb.FarmCDBool)
        {
            _timerBossFarmImage.SetActive(true);
            _timerBossFarmFillAmount.fillAmount = _tb.FarmCDFloat / 600f;
        }
        else if (!_tb.FarmCDBool)
        {
            _timerBossFarmImage.SetActive(false);
        }

        // The barn cooldown uses 900 as its full length; for example, 450 left gives 450 / 900 =
        // 0.5.
        if (_tb.BarnCDBool)
        {
            _timerBossBarnImage.SetActive(true);
            _timerBossBarnFillAmount.fillAmount = _tb.BarnCDFloat / 900f;
        }
        else if (!_tb.BarnCDBool)
        {
            _timerBossBarnImage.SetActive(false);
        }

        // GetInt returns 0 when the key has never been saved, so a first run shows only the first
        // button as open.
        _currStatusLevel = PlayerPrefs.GetInt("LevelProgress");

        // Stats is found by tag rather than by name; it receives the chosen level number in
        // OnButtonLevelStart.
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();

        // Must run while panels 1 and 2 are still active, since SpriteLevelStatus finds every
        // button by name. Only after it finishes are those panels hidden, leaving panel 0 alone on
        // screen.
        LevelCurrStatus();
        _activePanelFarm = false;
        _activePanelBarn = false;
        _ps.Panel(0,true);
        _ps.Panel(1,false);
        _ps.Panel(2,false);
    }

    /// <summary>
    /// Refreshes one cooldown bar per frame, and only while its panel is open and its cooldown flag
    /// is true. Because of the else-if, the farm bar wins when both panel flags are set. When a
    /// cooldown ends, the bar keeps its last fill, since visibility is set only in Start.
    /// </summary>
    private void Update()
    {
        if (_activePanelFarm && _tb.FarmCDBool)
        {
            _timerBossFarmFillAmount.fillAmount = _tb.FarmCDFloat / 600f;
        }
        else if (_activePanelBarn && _tb.BarnCDBool)
        {
            _timerBossBarnFillAmount.fillAmount = _tb.BarnCDFloat / 900f;
        }
    }

    /// <summary>
    /// A level index is accepted when it is at most saved progress plus 5. For example, with
    /// progress 2, indexes up to 7 load and 8 does nothing. A refused click plays no sound and
    /// changes no state.
    /// </summary>
    public void OnButtonLevelStart(int i)
    {
        if (_currStatusLevel+5 >= i)
        {
            // Index 9 is gated by the farm cooldown and 14 by the barn cooldown. While either
            // runs, clicking its level is silently ignored even when progress allows it.
            if (i == 9 && !_tb.FarmCDBool)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
                // The chosen index is written to Stats before the scene change is requested; the
                // Loading scene is loaded by name in every accepted branch.
                _stats.ChoseLevel = i;
                SceneManager.LoadScene("Loading");
            }
            else if (i == 14 && !_tb.BarnCDBool)
            {
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
                _stats.ChoseLevel = i;
                SceneManager.LoadScene("Loading"); 
            }    
            else if (i != 14 && i != 9)
            {
                // Every index other than 9 and 14 needs only the progress check above.
                ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
                _stats.ChoseLevel = i;
                SceneManager.LoadScene("Loading"); 
            }
        }
    }

    /// <summary>
    /// Maps saved progress n to button states. For n from 0 to 9, buttons below n are completed,
    /// button n is open and the rest are closed. For example, n = 3 gives 0 to 2 completed, 3 open
    /// and 4 to 9 closed.
    /// </summary>
    private void LevelCurrStatus()
    {
       if (_currStatusLevel == 0)
        {
            SpriteLevelStatus(0,"Open");
            SpriteLevelStatus(1,"Closed");
            SpriteLevelStatus(2,"Closed");
            SpriteLevelStatus(3,"Closed");
            SpriteLevelStatus(4,"Closed");
            SpriteLevelStatus(5,"Closed");
            SpriteLevelStatus(6,"Closed");
            SpriteLevelStatus(7,"Closed");
            SpriteLevelStatus(8,"Closed");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 1)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Open");
            SpriteLevelStatus(2,"Closed");
            SpriteLevelStatus(3,"Closed");
            SpriteLevelStatus(4,"Closed");
            SpriteLevelStatus(5,"Closed");
            SpriteLevelStatus(6,"Closed");
            SpriteLevelStatus(7,"Closed");
            SpriteLevelStatus(8,"Closed");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 2)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Open");
            SpriteLevelStatus(3,"Closed");
            SpriteLevelStatus(4,"Closed");
            SpriteLevelStatus(5,"Closed");
            SpriteLevelStatus(6,"Closed");
            SpriteLevelStatus(7,"Closed");
            SpriteLevelStatus(8,"Closed");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 3)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Complited");
            SpriteLevelStatus(3,"Open");
            SpriteLevelStatus(4,"Closed");
            SpriteLevelStatus(5,"Closed");
            SpriteLevelStatus(6,"Closed");
            SpriteLevelStatus(7,"Closed");
            SpriteLevelStatus(8,"Closed");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 4)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Complited");
            SpriteLevelStatus(3,"Complited");
            SpriteLevelStatus(4,"Open");
            SpriteLevelStatus(5,"Closed");
            SpriteLevelStatus(6,"Closed");
            SpriteLevelStatus(7,"Closed");
            SpriteLevelStatus(8,"Closed");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 5)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Complited");
            SpriteLevelStatus(3,"Complited");
            SpriteLevelStatus(4,"Complited");
            SpriteLevelStatus(5,"Open");
            SpriteLevelStatus(6,"Closed");
            SpriteLevelStatus(7,"Closed");
            SpriteLevelStatus(8,"Closed");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 6)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Complited");
            SpriteLevelStatus(3,"Complited");
            SpriteLevelStatus(4,"Complited");
            SpriteLevelStatus(5,"Complited");
            SpriteLevelStatus(6,"Open");
            SpriteLevelStatus(7,"Closed");
            SpriteLevelStatus(8,"Closed");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 7)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Complited");
            SpriteLevelStatus(3,"Complited");
            SpriteLevelStatus(4,"Complited");
            SpriteLevelStatus(5,"Complited");
            SpriteLevelStatus(6,"Complited");
            SpriteLevelStatus(7,"Open");
            SpriteLevelStatus(8,"Closed");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 8)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Complited");
            SpriteLevelStatus(3,"Complited");
            SpriteLevelStatus(4,"Complited");
            SpriteLevelStatus(5,"Complited");
            SpriteLevelStatus(6,"Complited");
            SpriteLevelStatus(7,"Complited");
            SpriteLevelStatus(8,"Open");
            SpriteLevelStatus(9,"Closed");
        }
        else if (_currStatusLevel == 9)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Complited");
            SpriteLevelStatus(3,"Complited");
            SpriteLevelStatus(4,"Complited");
            SpriteLevelStatus(5,"Complited");
            SpriteLevelStatus(6,"Complited");
            SpriteLevelStatus(7,"Complited");
            SpriteLevelStatus(8,"Complited");
            SpriteLevelStatus(9,"Open");
        }
        else if (_currStatusLevel == 10)
        {
            SpriteLevelStatus(0,"Complited");
            SpriteLevelStatus(1,"Complited");
            SpriteLevelStatus(2,"Complited");
            SpriteLevelStatus(3,"Complited");
            SpriteLevelStatus(4,"Complited");
            SpriteLevelStatus(5,"Complited");
            SpriteLevelStatus(6,"Complited");
            SpriteLevelStatus(7,"Complited");
            SpriteLevelStatus(8,"Complited");
            SpriteLevelStatus(9,"Complited");
        }
    }

    /// <summary>
    /// Sets one button's look from an index 0 to 9 and a status string. The string must match
    /// "Complited", "Closed" or "Open" exactly, spelling included; any other string, or an index
    /// outside 0 to 9, changes nothing. Each call does fresh name lookups, so the named objects
    /// must be active at the time.
    /// </summary>
    private void SpriteLevelStatus(int i, string status)
    {
        // A completed button hides its text, enables its image and sets the completed sprite.
        // Indexes 0 to 4 use the Farm_Level_01 to 05 objects.
        if (status == "Complited")
        {
            if (i == 0)
            {
                GameObject.Find("Farm_Level_01_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_01_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_01_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            if (i == 1)
            {
                GameObject.Find("Farm_Level_02_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_02_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_02_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            if (i == 2)
            {
                GameObject.Find("Farm_Level_03_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_03_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_03_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            if (i == 3)
            {
                GameObject.Find("Farm_Level_04_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_04_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_04_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            if (i == 4)
            {
                GameObject.Find("Farm_Level_05_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_05_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_05_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            // Indexes 5 to 9 continue with the Barn_Level_01 to 05 objects, in the same order.
            if (i == 5)
            {
                GameObject.Find("Barn_Level_01_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_01_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_01_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            if (i == 6)
            {
                GameObject.Find("Barn_Level_02_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_02_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_02_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            if (i == 7)
            {
                GameObject.Find("Barn_Level_03_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_03_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_03_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            if (i == 8)
            {
                GameObject.Find("Barn_Level_04_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_04_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_04_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
            
            if (i == 9)
            {
                GameObject.Find("Barn_Level_05_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_05_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_05_Button_Image").GetComponent<Image>().sprite = _complitedImage;
            }
        }

        // A locked button is handled like a completed one, with the same objects and steps, but
        // gets the closed sprite. The two states differ on screen only by which sprite the image
        // shows.
        if (status == "Closed")
        {
            if (i == 0)
            {
                GameObject.Find("Farm_Level_01_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_01_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_01_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 1)
            {
                GameObject.Find("Farm_Level_02_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_02_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_02_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 2)
            {
                GameObject.Find("Farm_Level_03_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_03_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_03_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 3)
            {
                GameObject.Find("Farm_Level_04_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_04_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_04_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 4)
            {
                GameObject.Find("Farm_Level_05_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Farm_Level_05_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Farm_Level_05_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 5)
            {
                GameObject.Find("Barn_Level_01_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_01_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_01_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 6)
            {
                GameObject.Find("Barn_Level_02_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_02_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_02_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 7)
            {
                GameObject.Find("Barn_Level_03_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_03_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_03_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 8)
            {
                GameObject.Find("Barn_Level_04_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_04_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_04_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
            
            if (i == 9)
            {
                GameObject.Find("Barn_Level_05_Button_Text").GetComponent<Text>().enabled = false;
                GameObject.Find("Barn_Level_05_Button_Image").GetComponent<Image>().enabled = true;
                GameObject.Find("Barn_Level_05_Button_Image").GetComponent<Image>().sprite = _closedImage;
            }
        }

        // An open button shows its text and hides its image. The image's sprite is left as it was,
        // which does not matter while the image is disabled.
        if (status == "Open")
        {
            if (i == 0)
            {
                GameObject.Find("Farm_Level_01_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Farm_Level_01_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 1)
            {
                GameObject.Find("Farm_Level_02_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Farm_Level_02_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 2)
            {
                GameObject.Find("Farm_Level_03_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Farm_Level_03_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 3)
            {
                GameObject.Find("Farm_Level_04_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Farm_Level_04_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 4)
            {
                GameObject.Find("Farm_Level_05_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Farm_Level_05_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 5)
            {
                GameObject.Find("Barn_Level_01_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Barn_Level_01_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 6)
            {
                GameObject.Find("Barn_Level_02_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Barn_Level_02_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 7)
            {
                GameObject.Find("Barn_Level_03_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Barn_Level_03_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 8)
            {
                GameObject.Find("Barn_Level_04_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Barn_Level_04_Button_Image").GetComponent<Image>().enabled = false;
            }
            
            if (i == 9)
            {
                GameObject.Find("Barn_Level_05_Button_Text").GetComponent<Text>().enabled = true;
                GameObject.Find("Barn_Level_05_Button_Image").GetComponent<Image>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Plays the click sound, then loads the Menu scene by name.
    /// </summary>
    public void BackToMainMenu()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Shows only panel 1 and sets the Farm flag, so Update starts refreshing the farm cooldown
    /// bar. The Barn flag is not touched here.
    /// </summary>
    public void OnButtonFarm()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
        _ps.Panel(0,false);
        _ps.Panel(1,true);
        _ps.Panel(2,false);
        _activePanelFarm = true;
    }
    
    /// <summary>
    /// Shows only panel 2 and sets the Barn flag. A Farm flag still true from an earlier click
    /// would keep priority in Update's else-if until Back clears both.
    /// </summary>
    public void OnButtonBarn()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
        _ps.Panel(0,false);
        _ps.Panel(1,false);
        _ps.Panel(2,true);
        _activePanelBarn = true;
    }

    /// <summary>
    /// Returns to the hub panel and clears both flags, so Update stops refreshing either cooldown
    /// bar.
    /// </summary>
    public void Back()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
        _ps.Panel(0,true);
        _ps.Panel(1,false);
        _ps.Panel(2,false);
        _activePanelFarm = false;
        _activePanelBarn = false;
    }

    /// <summary>
    /// Plays the click sound, then loads the Personalization scene by name.
    /// </summary>
    public void Personalization()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
        SceneManager.LoadScene("Personalization");
    }

    /// <summary>
    /// Plays the click sound, then loads the Shop scene by name.
    /// </summary>
    public void Shop()
    {
        ServiceManager.GetInstance().GetService<AudioService>().PlaySound(true, "ChoseLevelClickSounds", false, _choseLevelClickSounds);
        SceneManager.LoadScene("Shop");  
    }
}
