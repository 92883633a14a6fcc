// Personalization: figures, equipping owned armour, and spending stat points.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PersonalizationTests
{
    /// <summary>
    /// No CurrHealth or CurrDefence pref is set here, so HP is expected to show 100 and dodge 0;
    /// the dodge text must match exactly, including its trailing space.
    /// </summary>
    [Fact]
    public void PersonalizationShowsFiguresNicknameAndLevel()
    {
        Load(("Level", 4), ("Coins", 300), ("Damage", 14));
        Assert.Equal("DAMAGE : 14", Game.Get<Text>("Damage_Text").text);
        Assert.Equal("HP : 100", Game.Get<Text>("HP_Text").text);
        Assert.Equal("DODGE : 0 % ", Game.Get<Text>("Dodge_Text").text);
        Assert.Equal("COINS : 300", Game.Get<Text>("Coins_Text").text);
        Assert.Equal("Farmer", Game.Get<Text>("Nickname_Text").text);
        Assert.Equal("CURRENT LEVEL : 4", Game.Get<Text>("Current_Level_Text").text);
    }

    /// <summary>
    /// Tiers One and Two are owned: One gives +20 HP and defence, Two replaces it with +40 rather
    /// than adding up to 160, and pressing the equipped Two again unequips back to Default with no
    /// bonus.
    /// </summary>
    [Fact]
    public void OwnedItemEquipsSwapsTierAndUnequips()
    {
        Personalization p = Load(("CurrentOneChestBuy", 1), ("CurrentTwoChestBuy", 1));
        p.OnButtonOneChest();
        AssertChest("One", 20);
        p.OnButtonTwoChest();
        AssertChest("Two", 40);
        p.OnButtonTwoChest();
        AssertChest("Default", 0);
    }

    /// <summary>
    /// Only helmet tier One is owned, so opening the helmet panel leaves One's button without a
    /// material and marks Two with NotBuy; pressing Two changes no HP, no sprite and writes no
    /// CurrentHelmet pref.
    /// </summary>
    [Fact]
    public void ItemNotOwnedIsMarkedAndDoesNothing()
    {
        Personalization p = Load(("CurrentOneHelmetBuy", 1));
        p.OnButtonHelmet();
        Assert.Null(Game.Get<Image>("One_Helmet_Button").material);
        Assert.Equal("NotBuy", Game.Get<Image>("Two_Helmet_Button").material.name);
        p.OnButtonTwoHelmet();
        Assert.Equal(100, Game.Get<Stats>("Stats").PlayerHP);
        Assert.Equal("Default_Helmet", Game.Get<Image>("Helmet_Button").sprite.name);
        Assert.False(PlayerPrefs.HasKey("CurrentHelmet"));
    }

    /// <summary>
    /// Three points are spent one per stat: damage goes 10 to 12, HP 100 to 105 and defence 0 to 5;
    /// redistributing returns all 3 points and restores 10, 100 and 0.
    /// </summary>
    [Fact]
    public void PointsShowAddButtonsRaiseStatsAndRedistributeGivesThemBack()
    {
        Personalization p = Load(("Point", 3));
        AssertAddButtons(true);
        p.OnButtonDamageAddPoint();
        p.OnButtonHPAddPoint();
        p.OnButtonDefenceAddPoint();
        AssertStats(0, 12, 105, 5f);
        p.OnButtonPointRedistribute();
        AssertStats(3, 10, 100, 0f);
    }

    /// <summary>
    /// Without a Point pref the add buttons are hidden, and calling their handlers directly must
    /// still leave the base figures unchanged.
    /// </summary>
    [Fact]
    public void NoPointsLeftHidesAddButtonsAndAddsNothing()
    {
        Personalization p = Load();
        AssertAddButtons(false);
        p.OnButtonDamageAddPoint();
        p.OnButtonHPAddPoint();
        p.OnButtonDefenceAddPoint();
        AssertStats(0, 10, 100, 0f);
    }

    /// <summary>
    /// Nickname Farmer is appended to every pref list, so with no arguments it is the only pref
    /// set.
    /// </summary>
    private static Personalization Load(params (string key, object value)[] prefs)
    {
        Game.Start("Personalization", prefs.Append(("Nickname", "Farmer")).ToArray());
        return Game.Get<Personalization>("Personalization");
    }

    private static void AssertChest(string tier, int bonus)
    {
        Stats stats = Game.Get<Stats>("Stats");
        Assert.Equal(100 + bonus, stats.PlayerHP);
        Assert.Equal(bonus, stats.PlayerDefence);
        Assert.Equal(100 + bonus, PlayerPrefs.GetInt("CurrHealth"));
        Assert.Equal(bonus, PlayerPrefs.GetFloat("CurrDefence"));
        // Default, One and Two map to 0, 1 and 2, so tier Two expects CurrentChest 2.
        Assert.Equal(tier == "Default" ? 0 : tier == "One" ? 1 : 2, PlayerPrefs.GetInt("CurrentChest"));
        Assert.Equal(tier + "_Chest", Game.Get<Image>("Chest_Button").sprite.name);
        // Three is included so a stray active model of an unused tier also fails the check.
        foreach (string model in new[] { "Default", "One", "Two", "Three" })
        {
            Assert.Equal(model == tier, Host.Find(model + "_Chest_Model").activeSelf);
        }
    }

    private static void AssertAddButtons(bool shown)
    {
        foreach (string stat in new[] { "Damage", "HP", "Defence" })
        {
            Assert.Equal(shown, Host.Find("Activate_Stats_" + stat).activeSelf);
        }
    }

    private static void AssertStats(int point, int damage, int hp, float dodge)
    {
        Stats stats = Game.Get<Stats>("Stats");
        Assert.Equal((point, damage, hp, dodge), (stats.PlayerPoint, stats.PlayerDamage, stats.PlayerHP, stats.PlayerDefence));
        // Damage and CurrHealth are read with defaults 10 and 100, so a stat that is absent from
        // prefs or was never saved still matches the base figures.
        Assert.Equal((point, damage, hp, dodge), (PlayerPrefs.GetInt("Point"), PlayerPrefs.GetInt("Damage", 10), PlayerPrefs.GetInt("CurrHealth", 100), PlayerPrefs.GetFloat("CurrDefence")));
        // Visibility of the add buttons is checked one frame later; they must be shown exactly
        // when points remain.
        Host.Frames(1);
        AssertAddButtons(point > 0);
    }
}
