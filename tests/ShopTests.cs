// The shop: figures, category panels, and buying armour for coins after a confirmation.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// CurrHealth 120 is set, so HP shows 120 instead of the base 100.
    /// </summary>
    [Fact]
    public void ShopShowsFiguresAndNickname()
    {
        Load(("Coins", 700), ("Damage", 12), ("CurrHealth", 120));
        Assert.Equal("DAMAGE : 12", Game.Get<Text>("Damage_Text").text);
        Assert.Equal("HP : 120", Game.Get<Text>("HP_Text").text);
        Assert.Equal("DODGE : 0 % ", Game.Get<Text>("Dodge_Text").text);
        Assert.Equal("COINS : 700", Game.Get<Text>("Coins_Text").text);
        Assert.Equal("Farmer", Game.Get<Text>("Nickname_Text").text);
    }

    /// <summary>
    /// Each category button must toggle its own panel, opening it on the first press and closing it
    /// on the second.
    /// </summary>
    [Fact]
    public void CategoryButtonOpensItsPanelAndSecondPressClosesIt()
    {
        Load();
        foreach (string part in new[] { "Helmet", "Chest", "Pants", "Boots" })
        {
            Host.Click("Shop", "OnButton" + part);
            Assert.True(Host.Find(part + "_Panel").activeSelf);
            Host.Click("Shop", "OnButton" + part);
            Assert.False(Host.Find(part + "_Panel").activeSelf);
        }
    }

    /// <summary>
    /// Buying Two boots with 2000 coins must leave 500, so they cost 1500; coins are saved both in
    /// Stats and in prefs.
    /// </summary>
    [Fact]
    public void ConfirmTakesCoinsSavesPurchaseAndItemShowsBought()
    {
        Shop shop = Load(("Coins", 2000));
        shop.OnButtonTwoBoots();
        Assert.True(Host.Find("Confirm_Panel").activeSelf);
        shop.OnButtonConfirmBuy();
        Assert.False(Host.Find("Confirm_Panel").activeSelf);
        Assert.Equal(500, Game.Get<Stats>("Stats").PlayerCoins);
        Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentTwoBootsBuy"));
        // One frame passes before the boots panel is reopened; the bought item then hides its
        // price and shows the Buy material.
        Host.Frames(1);
        shop.OnButtonBoots();
        Assert.False(Game.Get<Text>("Two_Boots_Price_Text").enabled);
        Assert.Equal("Buy", Game.Get<Image>("Two_Boots_Button").material.name);
    }

    /// <summary>
    /// With 1499 coins, Two helmet opens no confirmation, so it costs more than that; One helmet
    /// does open it.
    /// </summary>
    [Fact]
    public void TooFewCoinsAskNothingAndCancelClosesTheQuestion()
    {
        Shop shop = Load(("Coins", 1499));
        shop.OnButtonTwoHelmet();
        Assert.False(Host.Find("Confirm_Panel").activeSelf);
        shop.OnButtonOneHelmet();
        Assert.True(Host.Find("Confirm_Panel").activeSelf);
        shop.OnButtonConfirmBuyCancel();
        Assert.False(Host.Find("Confirm_Panel").activeSelf);
        // Confirming after the question was cancelled must take no coins and save no purchase.
        shop.OnButtonConfirmBuy();
        Assert.Equal(1499, Game.Get<Stats>("Stats").PlayerCoins);
        Assert.False(PlayerPrefs.HasKey("CurrentOneHelmetBuy"));
    }

    /// <summary>
    /// Nickname Farmer is appended to every pref list, so the nickname text is always known.
    /// </summary>
    private static Shop Load(params (string key, object value)[] prefs)
    {
        Game.Start("Shop", prefs.Append(("Nickname", "Farmer")).ToArray());
        return Game.Get<Shop>("Shop");
    }
}
