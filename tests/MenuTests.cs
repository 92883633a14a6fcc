// The main menu: the swipe between its areas, Flurry analytics, and the buttons of every menu scene that load
// another scene.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Swipe(-1) is expected to step Farm, Barn, Store and Swipe(1) to step back, so the two +1
    /// swipes from Store pass through Barn and end on Farm.
    /// </summary>
    [Fact]
    public void SwipeMovesBetweenFarmBarnAndStore()
    {
        Game.Reset();
        Game.Load("Menu");
        Host.Swipe(-1);
        AssertArea("Barn", "Farm", "Store");
        // The y-angle check runs twelve frames after the first swipe, so the Barn button's turn
        // must reach 360 degrees within that many frames.
        Host.Frames(12);
        Assert.Equal(360f, Host.Find("Barn_Button").transform.eulerAngles.y);
        Host.Swipe(-1);
        AssertArea("Store", "Barn", "Farm");
        Host.Swipe(1);
        Host.Swipe(1);
        AssertArea("Farm", "Store", "Barn");
    }

    [Fact]
    public void AnalyticsStartsOneSessionAndLogsEvents()
    {
        Game.Reset();
        // The console is captured across two loads of Menu and a click, so the one-match check
        // below requires that loading Menu again starts no second Flurry session.
        string log = Output.Of(() =>
        {
            Game.Load("Menu");
            Game.Load("Menu");
            Host.Frames(1);
            Host.Click("Analytics", "LogEvent", "Shop");
        });
        Assert.Single(Regex.Matches(log, "Flurry: session started with key 'FARM_BRAWLER_FLURRY_KEY'"));
        Assert.Contains("Flurry: event Shop", log);
    }

    /// <summary>
    /// Each row names the scene to start, the button method to call on that scene's object, and the
    /// scene expected to be current afterwards.
    /// </summary>
    [Theory]
    [InlineData("ChoseLevel", "BackToMainMenu", "Menu")]
    [InlineData("ChoseLevel", "Shop", "Shop")]
    [InlineData("ChoseLevel", "Personalization", "Personalization")]
    [InlineData("Shop", "MainMenu", "Menu")]
    [InlineData("Shop", "ChoseArea", "ChoseLevel")]
    [InlineData("Personalization", "MainMenu", "Menu")]
    [InlineData("Personalization", "ChoseArea", "ChoseLevel")]
    public void MenuButtonsLoadTheirScenes(string scene, string button, string loaded)
    {
        Game.Reset();
        Game.Load(scene);
        Host.Frames(1);
        Host.Click(scene, button);
        // Host.Scene is read only after one more frame, so the target scene has to be current by
        // then.
        Host.Frames(1);
        Assert.Equal(loaded, Host.Scene);
    }

    /// <summary>
    /// Exactly one of the three area buttons may be active, the one for the current area, and the
    /// background sprite and the back and next labels must match that area.
    /// </summary>
    private static void AssertArea(string area, string back, string next)
    {
        foreach (string a in new[] { "Farm", "Barn", "Store" })
        {
            Assert.Equal(a == area, Host.Find(a + "_Button").activeSelf);
        }
        Assert.Equal("Background_" + area, Game.Get<Image>("Background").sprite.name);
        Assert.Equal(back, Game.Get<Text>("Back_Text").text);
        Assert.Equal(next, Game.Get<Text>("Next_Text").text);
    }
}

// What the program prints while an action runs (log lines, sounds, analytics events).
public static class Output
{
    public static string Of(Action action)
    {
        // The previous writer is kept so it can be put back, whatever the action does.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // Restoring in finally keeps the console from staying redirected if the action throws;
            // the exception then propagates and no text is returned.
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
