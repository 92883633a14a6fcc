/*
 * Ends a fight. Each frame it checks a loss flag and a win count, both set through its properties,
 * and once either fires it loads ChoseLevel only once. A win first adds the rewards, levels the
 * player up, records progress, starts boss cooldowns and saves the prefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WLSystem : MonoBehaviour
{
    [SerializeField]
    private int _countEnemy;

    private int _currCountWin;
    private bool _loose;
    private bool _bossFarmDead;
    private bool _bossBarnDead;
    private bool _endLevel;
    private Stats _stats;
    private TimerBoss _tb;

    private void Start()
    {
        _stats = GameObject.FindGameObjectWithTag("Stats").GetComponent<Stats>();
        // Found by object name; the TimerBoss that persists across scenes is the one found.
        _tb = GameObject.Find("TimerBoss").GetComponent<TimerBoss>();
        _endLevel = false;
    }

    private void Update()
    {
        if (_endLevel)
        {
            return;
        }

        // The loss is checked first, so a frame with both a loss and enough wins counts as a loss
        // and gives no rewards.
        if (_loose)
        {
            _endLevel = true;
            SceneManager.LoadScene("ChoseLevel");
        }
        else if (_currCountWin >= _countEnemy)
        {
            _endLevel = true;
            Win();
            SceneManager.LoadScene("ChoseLevel");
        }
    }

    private void Win()
    {
        _stats.PlayerEXP += _stats.GetExpiriencePerLevel;
        _stats.PlayerCoins += _stats.GetCoinPerLevel;

        // With level 1 and 2500 EXP, the first pass leaves 1500 EXP at level 2 with one more
        // point; 1500 is below 2000, so the loop stops. Levels stop at 15.
        while (_stats.PlayerEXP >= _stats.PlayerLevel * 1000 && _stats.PlayerLevel < 15)
        {
            _stats.PlayerEXP -= _stats.PlayerLevel * 1000;
            _stats.PlayerLevel += 1;
            _stats.PlayerPoint += 1;
        }

        // Progress is the chosen level minus 4, so level 5 (Farm 1) records 1; it is only ever
        // raised.
        if (PlayerPrefs.GetInt("LevelProgress") < _stats.ChoseLevel - 4)
        {
            PlayerPrefs.SetInt("LevelProgress", _stats.ChoseLevel - 4);
        }

        if (_bossFarmDead)
        {
            _tb.FarmCDBool = true;
            _tb.FarmCDFloat = 600f;
        }
        if (_bossBarnDead)
        {
            _tb.BarnCDBool = true;
            _tb.BarnCDFloat = 900f;
        }

        // Saving to disk makes the rewards survive even if the next Stats object reads them back
        // only on its own wake.
        PlayerPrefs.SetInt("Coins", _stats.PlayerCoins);
        PlayerPrefs.SetInt("EXP", _stats.PlayerEXP);
        PlayerPrefs.SetInt("Level", _stats.PlayerLevel);
        PlayerPrefs.SetInt("Point", _stats.PlayerPoint);
        PlayerPrefs.Save();
    }

    public int CurrCountWin
    {
        get { return _currCountWin; }
        set { _currCountWin = value; }
    }

    public bool Loose
    {
        get { return _loose; }
        set { _loose = value; }
    }

    public bool BossFarmDead
    {
        get { return _bossFarmDead; }
        set { _bossFarmDead = value; }
    }

    public bool BossBarnDead
    {
        get { return _bossBarnDead; }
        set { _bossBarnDead = value; }
    }
}
