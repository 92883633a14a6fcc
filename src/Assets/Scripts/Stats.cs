/*
 * Loads the player's saved figures from PlayerPrefs when the object wakes and exposes them as
 * properties. Only the ChoseLevel setter writes back; the other setters change the in-memory
 * values until a caller such as WLSystem copies them into the prefs. The three skill damages are
 * worked out from base damage once, in Awake, and do not follow later changes to PlayerDamage.
 */
using UnityEngine;

public class Stats : MonoBehaviour
{
    private int _playerLevel;
    private int _playerEXP;
    private int _playerPoint;
    private int _playerCoins;
    private int _playerDamage;
    private int _playerHP;
    private float _playerDefenceStandart;
    private int _choseLevel;
    private string _playerName;
    private int _skill_01_Damage;
    private int _skill_02_Damage;
    private int _skill_03_Damage;
    private int _getExpiriencePerLevel;
    private int _getCoinPerLevel;

    private void Awake()
    {
        _playerLevel = PlayerPrefs.GetInt("Level", 1);
        // Level defaults to 1 and is written back, so the key exists from then on.
        PlayerPrefs.SetInt("Level", _playerLevel);
        _playerEXP = PlayerPrefs.GetInt("EXP", 0);
        _playerPoint = PlayerPrefs.GetInt("Point", 0);
        _playerCoins = PlayerPrefs.GetInt("Coins", 0);
        _playerDamage = PlayerPrefs.GetInt("Damage", 10);
        // HP and defence come from the keys "CurrHealth" and "CurrDefence", not "HP" or "Defence".
        _playerHP = PlayerPrefs.GetInt("CurrHealth", 100);
        _playerDefenceStandart = PlayerPrefs.GetFloat("CurrDefence", 0f);
        _choseLevel = PlayerPrefs.GetInt("ChoseLevel", 0);
        _playerName = PlayerPrefs.GetString("Nickname", "Player");

        // With the default damage of 10, the skills deal 30, 40 and 50.
        _skill_01_Damage = _playerDamage + 20;
        _skill_02_Damage = _playerDamage + 30;
        _skill_03_Damage = _playerDamage + 40;

        // The rewards start at zero on each wake, so a win adds nothing unless something sets them
        // first.
        _getExpiriencePerLevel = 0;
        _getCoinPerLevel = 0;
    }

    public int PlayerLevel
    {
        get { return _playerLevel; }
        set { _playerLevel = value; }
    }

    public int PlayerEXP
    {
        get { return _playerEXP; }
        set { _playerEXP = value; }
    }

    public int PlayerPoint
    {
        get { return _playerPoint; }
        set { _playerPoint = value; }
    }

    public int PlayerCoins
    {
        get { return _playerCoins; }
        set { _playerCoins = value; }
    }

    public int PlayerDamage
    {
        get { return _playerDamage; }
        set { _playerDamage = value; }
    }

    public int PlayerHP
    {
        get { return _playerHP; }
        set { _playerHP = value; }
    }

    public float PlayerDefenceStandart
    {
        get { return _playerDefenceStandart; }
        set { _playerDefenceStandart = value; }
    }

    /// <summary>
    /// Read-only view that returns the same value as PlayerDefenceStandart.
    /// </summary>
    public float PlayerDefence
    {
        get { return _playerDefenceStandart; }
    }

    public int ChoseLevel
    {
        get { return _choseLevel; }
        set
        {
            // The value is stored in the prefs at once, and the Loading scene reads it from there
            // to pick its enemies; it reaches disk only when Save runs.
            _choseLevel = value;
            PlayerPrefs.SetInt("ChoseLevel", _choseLevel);
        }
    }

    public string PlayerName
    {
        get { return _playerName; }
        set { _playerName = value; }
    }

    public int Skill_01_Damage
    {
        get { return _skill_01_Damage; }
        set { _skill_01_Damage = value; }
    }

    public int Skill_02_Damage
    {
        get { return _skill_02_Damage; }
        set { _skill_02_Damage = value; }
    }

    public int Skill_03_Damage
    {
        get { return _skill_03_Damage; }
        set { _skill_03_Damage = value; }
    }

    public int GetExpiriencePerLevel
    {
        get { return _getExpiriencePerLevel; }
        set { _getExpiriencePerLevel = value; }
    }

    public int GetCoinPerLevel
    {
        get { return _getCoinPerLevel; }
        set { _getCoinPerLevel = value; }
    }
}
