// The level select: progress on the level buttons, the panels, starting a level, and what keeps a level shut.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChoseLevelTests
{
    [Fact]
    public void LevelButtonsShowProgress()
    {
        Load(6);
        for (int i = 0; i < 10; i++)
        {
            // For i = 6 this is "Barn_Level_02_Button_".
            string button = (i < 5 ? "Farm" : "Barn") + "_Level_0" + (i % 5 + 1) + "_Button_";
            Image image = Game.Get<Image>(button + "Image");
            // Progress 6 opens the button at i = 6, which shows its text in place of an image.
            Assert.Equal(i == 6, Game.Get<Text>(button + "Text").enabled);
            Assert.Equal(i != 6, image.enabled);
            if (i != 6)
            {
                Assert.Equal(i < 6 ? "Complited" : "Closed", image.sprite.name);
            }
        }
    }

    [Fact]
    public void FarmBarnAndBackSwitchPanels()
    {
        ChoseLevel chose = Load(0);
        AssertPanel("Main");
        chose.OnButtonFarm();
        AssertPanel("Farm");
        chose.Back();
        AssertPanel("Main");
        chose.OnButtonBarn();
        AssertPanel("Barn");
    }

    [Fact]
    public void UnlockedLevelPlaysClickSetsChoseLevelAndLoadsLoading()
    {
        ChoseLevel chose = Load(1);
        Assert.Contains("Sound: ChoseLevelClick", Output.Of(() => chose.OnButtonLevelStart(6)));
        Assert.Equal(6, Game.Get<Stats>("Stats").ChoseLevel);
        Assert.Equal(6, PlayerPrefs.GetInt("ChoseLevel"));
        Host.Frames(1);
        Assert.Equal("Loading", Host.Scene);
    }

    [Fact]
    public void LockedLevelDoesNotStart()
    {
        // Levels up to progress + 5 are open: progress 1 opens 6, so 7 stays shut and no
        // ChoseLevel is saved.
        Load(1).OnButtonLevelStart(7);
        Host.Frames(1);
        Assert.Equal("ChoseLevel", Host.Scene);
        Assert.False(PlayerPrefs.HasKey("ChoseLevel"));
    }

    [Fact]
    public void RestingBossShowsCooldownFillAndItsLevelDoesNotStart()
    {
        Game.Reset();
        // Progress 10 opens every level, leaving the boss cooldown as the only lock.
        PlayerPrefs.SetInt("LevelProgress", 10);
        Game.Load("Menu");
        Host.Frames(1);
        // TimerBoss.instance comes from the Menu scene and survives into ChoseLevel.
        TimerBoss.instance.FarmCDBool = true;
        TimerBoss.instance.FarmCDFloat = 300f;
        Game.Load("ChoseLevel");
        Host.Frames(1);
        Assert.True(Host.Find("CD_Boss_Farm_Image").activeSelf);
        Assert.False(Host.Find("CD_Boss_Barn_Image").activeSelf);
        // 300 s left of the farm boss's 600 s cooldown gives a fill of 0.5, less one frame's
        // run-down.
        Assert.InRange(Game.Get<Image>("CD_Boss_Farm_Image").fillAmount, 0.49f, 0.5f);
        ChoseLevel chose = Game.Get<ChoseLevel>("ChoseLevel");
        chose.OnButtonLevelStart(9);
        Host.Frames(1);
        Assert.Equal("ChoseLevel", Host.Scene);
        // Level 14, the barn boss, has no cooldown, so it still starts.
        chose.OnButtonLevelStart(14);
        Host.Frames(1);
        Assert.Equal("Loading", Host.Scene);
    }

    private static ChoseLevel Load(int progress)
    {
        Game.Start("ChoseLevel", ("LevelProgress", progress));
        return Game.Get<ChoseLevel>("ChoseLevel");
    }

    private static void AssertPanel(string open)
    {
        foreach (string panel in new[] { "Main", "Farm", "Barn" })
        {
            Assert.Equal(panel == open, Host.Find(panel + "_Panel").activeSelf);
        }
    }
}
