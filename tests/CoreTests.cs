// The project's own classes that every scene rests on: Stats, WLSystem, UI, TimerBoss, PanelScript and the audio
// service, each run by the frame loop in a small scene of real objects.
using System.Collections.Generic;
using calvolor.services;
using UnityEngine;
using Xunit;

public class CoreTests
{
    private static Stats MakeStats()
    {
        return Host.Add<Stats>(Host.Make("Stats", "Stats"));
    }

    private static WLSystem MakeLevel(int enemies, out Stats stats, out TimerBoss timerBoss)
    {
        stats = MakeStats();
        timerBoss = Host.Add<TimerBoss>(Host.Make("TimerBoss"));
        WLSystem world = Host.Add<WLSystem>(Host.Make("World", "World"), ("_countEnemy", enemies));
        // One frame, so the three objects have loaded before the test sets their figures.
        Host.Frames(1);
        return world;
    }

    [Fact]
    public void StatsLoadsDefaultsAndWritesTheLevelBack()
    {
        Game.Reset();
        Stats stats = MakeStats();
        Host.Frames(1);

        Assert.Equal((1, 0, 0, 0, 10, 100, 0f, "Player"), (stats.PlayerLevel, stats.PlayerEXP, stats.PlayerPoint, stats.PlayerCoins, stats.PlayerDamage, stats.PlayerHP, stats.PlayerDefence, stats.PlayerName));
        Assert.Equal((30, 40, 50), (stats.Skill_01_Damage, stats.Skill_02_Damage, stats.Skill_03_Damage));
        // Level is written back even when only the default was loaded.
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void StatsLoadsSavedFiguresAndSavesTheChosenLevel()
    {
        Game.Reset();
        PlayerPrefs.SetInt("Level", 6);
        PlayerPrefs.SetInt("EXP", 300);
        PlayerPrefs.SetInt("Point", 2);
        PlayerPrefs.SetInt("Coins", 700);
        PlayerPrefs.SetInt("Damage", 14);
        PlayerPrefs.SetInt("CurrHealth", 140);
        PlayerPrefs.SetFloat("CurrDefence", 25f);
        PlayerPrefs.SetString("Nickname", "Farmer");
        Stats stats = MakeStats();
        Host.Frames(1);

        Assert.Equal((6, 300, 2, 700, 14, 140, 25f, "Farmer"), (stats.PlayerLevel, stats.PlayerEXP, stats.PlayerPoint, stats.PlayerCoins, stats.PlayerDamage, stats.PlayerHP, stats.PlayerDefence, stats.PlayerName));
        // Each skill adds Damage - 10 to its base: 30 + 4 = 34.
        Assert.Equal((34, 44, 54), (stats.Skill_01_Damage, stats.Skill_02_Damage, stats.Skill_03_Damage));

        stats.ChoseLevel = 8;
        // The setter saves to PlayerPrefs at once.
        Assert.Equal(8, PlayerPrefs.GetInt("ChoseLevel"));
    }

    [Fact]
    public void WinningALevelPaysLevelsUpSavesProgressRestsTheBossAndReturnsToTheLevelSelect()
    {
        Game.Reset();
        PlayerPrefs.SetInt("ChoseLevel", 9);
        PlayerPrefs.SetInt("Coins", 100);
        WLSystem world = MakeLevel(2, out Stats stats, out TimerBoss timerBoss);
        stats.GetExpiriencePerLevel = 3500;
        stats.GetCoinPerLevel = 50;

        world.CurrCountWin = 1;
        Host.Frames(1);
        // One win of two ends nothing and pays nothing yet.
        Assert.Equal(0, stats.PlayerEXP);

        world.BossFarmDead = true;
        world.CurrCountWin = 2;
        Host.Frames(1);

        Assert.Equal("ChoseLevel", Host.Scene);
        // 3500 EXP pays 1000 for level 2 and 2000 for level 3, leaving 500 and two points; coins
        // are 100 + 50; progress is level 9 - 4.
        Assert.Equal((3, 500, 2, 150, 5), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("EXP"), PlayerPrefs.GetInt("Point"), PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("LevelProgress")));
        Assert.True(timerBoss.FarmCDBool);
        // Level 9 is the farm boss's level: its cooldown is 600 s, and the barn's stays off.
        Assert.Equal(600f, timerBoss.FarmCDFloat, 1);
        Assert.False(timerBoss.BarnCDBool);
    }

    [Fact]
    public void WinningAnEarlierLevelKeepsProgressAndTheLevelStopsAtFifteen()
    {
        Game.Reset();
        PlayerPrefs.SetInt("ChoseLevel", 6);
        PlayerPrefs.SetInt("LevelProgress", 4);
        PlayerPrefs.SetInt("Level", 15);
        WLSystem world = MakeLevel(1, out Stats stats, out TimerBoss timerBoss);
        stats.GetExpiriencePerLevel = 20000;

        world.CurrCountWin = 1;
        Host.Frames(1);

        // Level 15 is the cap, so the 20000 EXP stays unspent; level 6 gives progress 2, below the
        // saved 4, which is kept.
        Assert.Equal((15, 20000, 4), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("EXP"), PlayerPrefs.GetInt("LevelProgress")));
        Assert.False(timerBoss.FarmCDBool);
    }

    [Fact]
    public void LosingALevelGivesNothingAndReturnsToTheLevelSelect()
    {
        Game.Reset();
        PlayerPrefs.SetInt("ChoseLevel", 7);
        WLSystem world = MakeLevel(3, out Stats stats, out TimerBoss timerBoss);
        stats.GetExpiriencePerLevel = 1500;
        stats.GetCoinPerLevel = 40;

        world.CurrCountWin = 2;
        world.Loose = true;
        Host.Frames(1);

        Assert.Equal("ChoseLevel", Host.Scene);
        Assert.False(PlayerPrefs.HasKey("Coins") || PlayerPrefs.HasKey("EXP") || PlayerPrefs.HasKey("LevelProgress"));
    }

    [Fact]
    public void TheFightWaitsForTheStartCountdown()
    {
        Game.Reset();
        UI ui = Host.Add<UI>(Host.Make("Canvas"), ("_startTimer", 3f));

        Host.Frames(29);
        Assert.False(ui.StopTimer);
        Host.Frames(2);
        Assert.True(ui.StopTimer);
    }

    [Fact]
    public void TheBossCooldownRunsDownAndOneTimerBossOutlivesTheScenes()
    {
        Game.Reset();
        TimerBoss timerBoss = Host.Add<TimerBoss>(Host.Make("TimerBoss"));
        Host.Frames(1);
        timerBoss.BarnCDBool = true;
        timerBoss.BarnCDFloat = 0.25f;

        Game.Load("Elsewhere");
        TimerBoss second = Host.Add<TimerBoss>(Host.Make("TimerBoss"));
        Host.Frames(1);

        // == and not Assert.Null: a destroyed component equals null only through
        // UnityEngine.Object's operator.
        Assert.True(second == null);
        Assert.Same(timerBoss, GameObject.Find("TimerBoss").GetComponent<TimerBoss>());
        // The first TimerBoss keeps its cooldown across the scene load.
        Assert.True(timerBoss.BarnCDBool);
        Host.Frames(1);
        Assert.False(timerBoss.BarnCDBool);
        // Running out clears the flag and leaves the time at 0, not below.
        Assert.Equal(0f, timerBoss.BarnCDFloat);
    }

    [Fact]
    public void PanelScriptShowsAndHidesTheChosenPanel()
    {
        Game.Reset();
        List<GameObject> panels = new List<GameObject> { Host.Make("Main"), Host.Make("Farm", active: false) };
        PanelScript ps = Host.Add<PanelScript>(Host.Make("Panels"), ("_panels", panels));

        // Here Panel returns the state it was asked to set.
        Assert.True(ps.Panel(1, true));
        Assert.False(ps.Panel(0, false));
        Assert.Equal((false, true), (panels[0].activeSelf, panels[1].activeSelf));
    }

    [Fact]
    public void TheAudioServicePlaysEachSoundOnItsOwnSourceAcrossScenes()
    {
        Game.Reset();
        AudioService audio = ServiceManager.GetInstance().GetService<AudioService>();
        AudioClip click = Host.Asset<AudioClip>("click");
        AudioClip music = Host.Asset<AudioClip>("music");

        audio.PlaySound(true, "Click", false, click);
        Game.Load("Elsewhere");
        audio.PlaySound(true, "Music", true, music);
        audio.PlaySound(false, "Click", false, click);

        // One AudioSource per sound name, on the object that carries the service across the scene
        // load.
        AudioSource[] sources = GameObject.Find("AudioService").GetComponents<AudioSource>();
        Assert.Same(audio, ServiceManager.GetInstance().GetService<AudioService>());
        Assert.Equal(2, sources.Length);
        // PlaySound with false stops Click's source but keeps its clip.
        Assert.Equal((click, false, false), (sources[0].clip, sources[0].loop, sources[0].isPlaying));
        Assert.Equal((music, true, true), (sources[1].clip, sources[1].loop, sources[1].isPlaying));
    }
}
