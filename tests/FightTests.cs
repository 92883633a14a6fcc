// The fights, through the host's level builder: the countdown, the player's attack, skills, block and dodges,
// the twelve enemy kinds, the bosses, the pick-ups, the win and the loss, and FixCamera.
using System.Collections.Generic;
using System.Linq;
using calvolor.services;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests
{
    /// <summary>
    /// Order matters: kind i starts near (2i - 11, 0, 12), so Brown is at x -11 and White at x 11.
    /// </summary>
    private static readonly string[] Kinds =
    {
        "Fat_Hight_Brown", "Fat_Hight_Red", "Fat_Hight_Blue", "Slim_Hight_Purple", "Slim_Hight_Red", "Slim_Hight_Green",
        "Fat_Low_Blue", "Fat_Low_Black", "Fat_Low_Orange", "Slim_Low_Gray", "Slim_Low_Yellow", "Slim_Low_White",
    };

    // Loads the level with the given prefs and runs the 3 s countdown out.
    private static Stats Fight(int level, params (string key, object value)[] prefs)
    {
        // The seed is set before the load, so each run gives the enemies the same first targets.
        Random.InitState(1);
        Game.Start("Loading", prefs.Append(("ChoseLevel", level)).ToArray());
        Host.Frames(30);
        return Game.Get<Stats>("Stats");
    }

    /// <summary>
    /// Picks the script by its EnemyHP property, so enemy kinds and bosses alike; null once the
    /// object is gone.
    /// </summary>
    private static MonoBehaviour Enemy(string name) =>
        GameObject.Find(name)?.GetComponents<MonoBehaviour>().First(b => b.GetType().GetProperty("EnemyHP") != null);

    private static int HP(string name) => (int)Enemy(name).GetType().GetProperty("EnemyHP").GetValue(Enemy(name));

    private static void Kill(string name) => Enemy(name).GetType().GetProperty("EnemyHP").SetValue(Enemy(name), 0);

    private static string Target(string name) => ((Transform)Game.Field(Enemy(name), "_target"))?.name;

    private static bool Active(string name) => Host.Find(name).activeSelf;

    private static string TargetText() => Game.Get<Text>("Target_HP_Text").text;

    // The clip that the audio service plays under this name, if it plays one.
    private static string Playing(string name)
    {
        Dictionary<string, AudioSource> sources = (Dictionary<string, AudioSource>)Game.Field(ServiceManager.GetInstance().GetService<AudioService>(), "_sources");
        // Null when the name was never played, its source is destroyed or it has stopped.
        return sources.TryGetValue(name, out AudioSource s) && s != null && s.isPlaying ? s.clip.name : null;
    }

    // The player stands apart with the enemy just in front of it, and presses the button.
    private static void Strike(string enemy, string method)
    {
        // The enemy stands 1.5 in front of the player; the miss test puts it 1.5 behind, at -21.5.
        Host.Run("move Player 0 0 -20");
        Host.Run("move " + enemy + " 0 0 -18.5");
        Host.Click("Player", method);
        Host.Frames(1);
    }

    [Fact]
    public void TheCountdownEndHidesTheWeaponButtonsShowsTheSkillsOfTheLevelAndEquipShowsTheArmour()
    {
        foreach ((int level, bool one, bool two, bool three) in new[] { (4, false, false, false), (5, true, false, false), (10, true, true, false), (15, true, true, true) })
        {
            Game.Reset();
            Random.InitState(1);
            PlayerPrefs.SetInt("Level", level);
            PlayerPrefs.SetInt("CurrentHelmet", 2);
            PlayerPrefs.SetInt("CurrentBoots", 1);
            Game.Load("Loading");
            Host.Frames(28);
            Assert.True(Active("Forks_01_Button") && Active("Skill_03_Button"));

            Host.Frames(3);
            Assert.Equal((false, false, false, false), (Active("Forks_01_Button"), Active("Forks_02_Button"), Active("Shovel_01_Button"), Active("Shovel_02_Button")));
            Assert.Equal((false, false, true), (Active("Drop_Item_Fork_Button"), Active("Pick_Up_Shovel_Button"), Active("Atack_Base_Button")));
            Assert.Equal((one, two, three), (Active("Skill_01_Button"), Active("Skill_02_Button"), Active("Skill_03_Button")));
            Assert.Equal((false, true, false, true), (Active("One_Helmet"), Active("Two_Helmet"), Active("Default_Boots"), Active("One_Boots")));
        }
    }

    [Fact]
    public void AttackAndSkillsHurtTheEnemyInFrontShowItsHPAndPlayTheirSounds()
    {
        // Seed 1: another kind has already hurt Gray (161 HP) when the player strikes.
        Fight(5, ("Level", 15));
        Strike("Slim_Low_Gray", "AtackBase");
        // Base damage 10: 161 - 10 = 151, out of 205.
        Assert.Equal(151, HP("Slim_Low_Gray"));
        Assert.Equal("Target HP: 151/205", TargetText());
        Assert.Equal(151f / 205, Game.Get<Image>("Target_HP_Bar").fillAmount, 3);
        // A full fill right after the blow marks the cooldown's start.
        Assert.Equal(1f, Game.Get<Image>("Atack_Base_Button").fillAmount);
        Assert.Equal("atack", Playing("Atack"));

        Strike("Slim_Low_Gray", "Skill01");
        Strike("Slim_Low_Gray", "Skill02");
        Strike("Slim_Low_Gray", "Skill03");
        Assert.Equal(151 - 30 - 40 - 50, HP("Slim_Low_Gray"));
        Assert.Equal("Target HP: 31/205", TargetText());
        Assert.Equal(("skill_01", "skill_02", "skill_03"), (Playing("Skill_01"), Playing("Skill_02"), Playing("Skill_03")));

        Strike("Slim_Low_Gray", "Skill03");
        // Skill_03 is still cooling down, so the second use does nothing and the fill has barely
        // run down.
        Assert.Equal(31, HP("Slim_Low_Gray"));
        Assert.InRange(Game.Get<Image>("Skill_03_Button").fillAmount, 0.98f, 0.995f);
    }

    [Fact]
    public void AMissStartsTheCooldownButHurtsNoOne()
    {
        Fight(5);
        int hp = HP("Fat_Low_Blue");
        Host.Run("move Player 0 0 -20");
        Host.Run("move Fat_Low_Blue 0 0 -21.5");
        Host.Click("Player", "AtackBase");
        Host.Frames(1);
        // A miss shows no target HP and plays no sound, yet the cooldown starts.
        Assert.Equal(hp, HP("Fat_Low_Blue"));
        Assert.False(Game.Get<Text>("Target_HP_Text").enabled);
        Assert.Equal(1f, Game.Get<Image>("Atack_Base_Button").fillAmount);
        Assert.Null(Playing("Atack"));

        Strike("Fat_Low_Blue", "AtackBase");
        Assert.Equal(hp, HP("Fat_Low_Blue"));
        // 14 frames more let the cooldown end, so the next strike hits for 10.
        Host.Frames(14);
        Strike("Fat_Low_Blue", "AtackBase");
        Assert.Equal(hp - 10, HP("Fat_Low_Blue"));
    }

    [Fact]
    public void ABlockedBossBlowDoesNoHarm()
    {
        foreach (bool block in new[] { true, false })
        {
            Stats stats = Fight(9);
            if (block)
            {
                // The block is raised before the 29 frames in which the boss strikes.
                Host.Click("Player", "Block");
            }
            Host.Frames(29);
            Assert.Equal(block, stats.PlayerHP == 100);
            Assert.Equal(block ? "block" : null, Playing("Block"));
        }
    }

    [Fact]
    public void FourDodgesMoveThePlayerAndPlayTheirSound()
    {
        Fight(5);
        Vector3 at = Vector3.zero;
        // Up, Right, Down, Left each move 2 units and bring the player back to the start.
        foreach ((string side, Vector3 way) in new[] { ("Up", new Vector3(0, 0, 2)), ("Right", new Vector3(2, 0, 0)), ("Down", new Vector3(0, 0, -2)), ("Left", new Vector3(-2, 0, 0)) })
        {
            Host.Click("Player", "Dodje" + side);
            Host.Frames(26);
            at += way;
            Assert.True(Vector3.Distance(at, Host.Find("Player").transform.position) < 0.01f, side);
        }
        Assert.Equal("dodje", Playing("Dodje"));
    }

    [Fact]
    public void TheTwelveKindsChaseAndWoundTheirTargetsUnlessDodgedAndDieOnceCountedAndPaid()
    {
        foreach (float dodge in new[] { 0f, 100f })
        {
            // Defence 100 leaves PlayerHP at 100; defence 0 lets the kinds wound the player.
            Stats stats = Fight(5, ("CurrDefence", dodge));
            int[] hp = Kinds.Select(HP).ToArray();
            Host.Frames(100);
            for (int i = 0; i < Kinds.Length; i++)
            {
                Assert.True(GameObject.Find(Kinds[i]) == null || Vector3.Distance(new Vector3(2 * i - 11, 0, 12), GameObject.Find(Kinds[i]).transform.position) > 0.4f, Kinds[i]);
            }
            // Pairs of living kinds that target each other; each of them must be below its
            // starting HP.
            List<string> pairs = Kinds.Where(k => GameObject.Find(k) != null && Target(k) is string t && t != "Player" && GameObject.Find(t) != null && Target(t) == k).ToList();
            Assert.NotEmpty(pairs);
            Assert.All(pairs, k => Assert.True(HP(k) < hp[System.Array.IndexOf(Kinds, k)], k + " unhurt by " + Target(k)));
            Assert.Equal(dodge == 0f, stats.PlayerHP < 100);
        }

        WLSystem world = Game.Get<WLSystem>("World");
        Stats takings = Game.Get<Stats>("Stats");
        (int, int, int) was = (world.CurrCountWin, takings.GetExpiriencePerLevel, takings.GetCoinPerLevel);
        string kind = Kinds.First(k => GameObject.Find(k) != null);
        Kill(kind);
        // Two frames for the death to be counted and the object removed.
        Host.Frames(2);
        Assert.Null(GameObject.Find(kind));
        // Each kill adds one win, 100 EXP and 10 coins to the level's takings.
        Assert.Equal((was.Item1 + 1, was.Item2 + 100, was.Item3 + 10), (world.CurrCountWin, takings.GetExpiriencePerLevel, takings.GetCoinPerLevel));
    }

    // Each kind whose target dies with every other kind picks the one living target left, the player, without a throw;
    // Brown, left with Slim_Low_White, its last slot, picks White with seed 1.
    [Fact]
    public void AKindWhoseTargetDiesPicksALivingOneItsLastSlotToo()
    {
        foreach (string kind in Kinds)
        {
            // The first seed with which this kind starts on another enemy.
            for (int seed = 1; seed == 1 || Target(kind) == "Player"; seed++)
            {
                Random.InitState(seed);
                Game.Start("Loading", ("ChoseLevel", 5));
            }
            Random.InitState(1);
            foreach (string other in Kinds.Where(k => k != kind))
            {
                Kill(other);
            }
            Assert.DoesNotContain("Exception", Output.Of(() => Host.Frames(3)));
            Assert.Equal("Player", Target(kind));
        }

        Fight(5);
        // With seed 1 Brown starts on Red.
        Assert.Equal("Fat_Hight_Red", Target("Fat_Hight_Brown"));
        Random.InitState(1);
        foreach (string kind in Kinds.Where(k => k != "Fat_Hight_Brown" && k != "Slim_Low_White"))
        {
            Kill(kind);
        }
        Assert.DoesNotContain("Exception", Output.Of(() => Host.Frames(10)));
        // With only Brown and White alive, each ends on the other.
        Assert.Equal(("Slim_Low_White", "Fat_Hight_Brown"), (Target("Fat_Hight_Brown"), Target("Slim_Low_White")));
    }

    [Fact]
    public void BossesStrikeTwoWaysWithoutGrowingStrongerAndADeadBossWinsAndStartsItsCooldown()
    {
        foreach ((int level, string boss, float cooldown) in new[] { (9, "Boss_Farm", 600f), (14, "Boss_Barn", 900f) })
        {
            // 2000 HP outlasts 200 frames of blows, and Damage 500 kills the boss with one attack.
            Stats stats = Fight(level, ("CurrHealth", 2000), ("Damage", 500));
            Animator animator = Game.Get<Animator>(boss);
            object damage = Game.Field(Enemy(boss), "_damage");
            HashSet<string> blows = new HashSet<string>();
            for (int i = 0; i < 200; i++)
            {
                Host.Frames(1);
                blows.UnionWith(new[] { "Atack_L", "Atack_R", "Atack_Leg_L", "Atack_Leg_R" }.Where(animator.GetBool).Select(b => b.Contains("Leg") ? "leg" : "arm"));
            }
            Assert.Equal(new[] { "arm", "leg" }, blows.OrderBy(b => b));
            Assert.True(stats.PlayerHP < 2000);
            Assert.Equal(damage, Game.Field(Enemy(boss), "_damage"));

            Host.Click("Player", "AtackBase");
            Host.Frames(2);
            Assert.Equal("ChoseLevel", Host.Scene);
            // Progress is level - 4: 9 gives 5, 14 gives 10.
            Assert.Equal(level - 4, PlayerPrefs.GetInt("LevelProgress"));
            Assert.Equal((level == 9, level == 14), (TimerBoss.instance.FarmCDBool, TimerBoss.instance.BarnCDBool));
            // Within 1 s of 600 or 900, as frames have passed since the death.
            Assert.InRange(level == 9 ? TimerBoss.instance.FarmCDFloat : TimerBoss.instance.BarnCDFloat, cooldown - 1, cooldown);
        }
    }

    [Fact]
    public void APickUpShowsItsButtonArmsThePlayerItsAttacksHitAndDroppingDisarms()
    {
        foreach ((string item, string at, string pick, int damage, string weapon, string drop) in new[]
        {
            ("Fork", "3 0 -3", "PickUpForks", 25, "Forks", "DropItemForks"),
            ("Shovel", "-3 0 -3", "PickUpShovel", 15, "Shovel", "DropItemShovel"),
        })
        {
            // The player reaches the item during the countdown: no pick-up throws, and the button shows once it ends.
            Random.InitState(1);
            // Level 5 shows Skill_01_Button, which the pick-up then hides and the drop shows
            // again.
            Game.Start("Loading", ("Level", 5), ("ChoseLevel", 5));
            Stats stats = Game.Get<Stats>("Stats");
            Host.Run("move Player " + at);
            Assert.DoesNotContain("Exception in Pick_Up", Output.Of(() => Host.Frames(30)));
            Assert.True(Active("Pick_Up_" + item + "_Button"));
            Assert.Equal("Pick Up " + (item == "Fork" ? "Forks" : item), Game.Get<Text>("Pick_Up_" + item + "_Button").text);

            Host.Click("Pick_Up_" + item, pick);
            Host.Frames(1);
            Assert.False(Active("Pick_Up_" + item + "_Button"));
            // 10 base plus 25 for the fork or 15 for the shovel.
            Assert.Equal(10 + damage, stats.PlayerDamage);
            Assert.Equal((true, true, true, true), (Active(weapon + "_01_Button"), Active(weapon + "_02_Button"), Active(weapon + "Model"), Active("Drop_Item_" + item + "_Button")));
            Assert.Equal((false, false), (Active("Atack_Base_Button"), Active("Skill_01_Button")));

            int hp = HP("Slim_Low_White");
            Strike("Slim_Low_White", "Atack" + weapon + "01");
            Strike("Slim_Low_White", "Atack" + weapon + "02");
            // Each attack hits for the full armed damage: 35 twice with the fork, 25 twice with
            // the shovel.
            Assert.Equal(hp - 2 * (10 + damage), HP("Slim_Low_White"));
            // Clip names are lower case: "forks_02", "shovel_02".
            Assert.Equal(weapon.ToLower() + "_02", Playing(weapon + "_02"));

            Host.Click("Player", drop);
            Assert.Equal(10, stats.PlayerDamage);
            Assert.Equal((false, false, false), (Active(weapon + "_01_Button"), Active(weapon + "Model"), Active("Drop_Item_" + item + "_Button")));
            Assert.Equal((true, true), (Active("Atack_Base_Button"), Active("Skill_01_Button")));
        }

        // The older PickUp, reached during the countdown, shows its button once it ends, and hides it when the player leaves.
        Game.Start("Loading", ("ChoseLevel", 5));
        Host.Run("move Player 0 0 -6");
        Assert.DoesNotContain("Exception in PickUp", Output.Of(() => Host.Frames(30)));
        Assert.True(Active("Pick_Up_Button"));
        Assert.Equal("Pick Up Forks", Game.Get<Text>("Pick_Up_Button").text);
        Host.Run("move Player 0 0 0");
        Host.Frames(1);
        Assert.False(Active("Pick_Up_Button"));
    }

    [Fact]
    public void KillingEveryEnemyWinsPaysLevelsUpAndSavesTheProgress()
    {
        Fight(5, ("Coins", 40));
        foreach (string kind in Kinds)
        {
            Kill(kind);
        }
        Host.Frames(2);
        Assert.Equal("ChoseLevel", Host.Scene);
        // 12 kills give 1200 EXP: level 2 with 200 left and one point; coins 40 + 120; progress 5
        // - 4.
        Assert.Equal((2, 200, 1, 160, 1), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("EXP"), PlayerPrefs.GetInt("Point"), PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("LevelProgress")));
    }

    [Fact]
    public void ALostLevelGivesNothingAndReturnsToTheLevelSelect()
    {
        // 1 HP, so the player dies at the first wound.
        Stats stats = Fight(5, ("Coins", 40), ("CurrHealth", 1));
        Kill("Fat_Hight_Brown");
        Host.Frames(2);
        // The kill counts toward the takings, yet the loss pays none of them.
        Assert.Equal(100, stats.GetExpiriencePerLevel);
        // Up to 600 frames for the player to die and the scene to change.
        for (int i = 0; i < 600 && Host.Scene == "Loading"; i++)
        {
            Host.Frames(1);
        }
        Assert.Equal("ChoseLevel", Host.Scene);
        // The loss leaves the loaded figures: level 1, no EXP or points, 40 coins.
        Assert.Equal((1, 0, 0, 40, false), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("EXP"), PlayerPrefs.GetInt("Point"), PlayerPrefs.GetInt("Coins"), PlayerPrefs.HasKey("LevelProgress")));
    }

    [Fact]
    public void FixCameraMovesTheViewWhenItMeetsFixCameraObjectAndBackWhenItLeavesTurnedAnotherWay()
    {
        Fight(5);
        Transform view = Host.Find("FirstPersonCharacter").transform;
        Host.Run("move Player 6 0 0");
        Host.Frames(1);
        // Meeting FixCameraObject at x 6 moves the view; ToString drops trailing zeros.
        Assert.Equal("(0, 2, -2)", view.position.ToString());
        Host.Find("Player").transform.forward = new Vector3(1, 0, 0);
        Host.Run("move Player 0 0 0");
        Host.Frames(1);
        // Leaving while facing +x moves the view again, to z -4.
        Assert.Equal("(0, 2, -4)", view.position.ToString());
    }
}
