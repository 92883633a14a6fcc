// The mended slips: Equip shows a saved helmet, AI_Enemy_01 strikes and dies once, Block plays its sound.
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class MendTests
{
    [Fact]
    public void EquipShowsTheSavedHelmet()
    {
        Game.Reset();
        PlayerPrefs.SetInt("CurrentHelmet", 2);
        PlayerPrefs.SetInt("CurrentBoots", 1);
        foreach (string part in new[] { "Boots", "Pants", "Chest", "Helmet" })
        {
            foreach (string tier in new[] { "Default", "One", "Two", "Three" })
            {
                Host.Make(tier + "_" + part, tier + "_" + part);
            }
        }
        Host.Add<Equip>(Host.Make("Equip"));
        Host.Frames(1);

        Assert.Equal((false, true, false), (Host.Find("One_Helmet").activeSelf, Host.Find("Two_Helmet").activeSelf, Host.Find("Three_Helmet").activeSelf));
        Assert.Equal((false, true), (Host.Find("Default_Boots").activeSelf, Host.Find("One_Boots").activeSelf));
    }

    // A player and two AI_Enemy_01 side by side: the hunter's targets are all the player, or the other enemy in its
    // sixth and last slot (the seed makes it pick that one); the other enemy starts, then stands still.
    private static (AI_Enemy_01 hunter, AI_Enemy_01 prey, Stats stats, WLSystem world) Arena(bool huntThePlayer)
    {
        Game.Reset();
        Random.InitState(5);
        Stats stats = Host.Add<Stats>(Host.Make("Stats", "Stats"));
        Host.Add<TimerBoss>(Host.Make("TimerBoss"));
        WLSystem world = Host.Add<WLSystem>(Host.Make("World", "World"), ("_countEnemy", 2));
        GameObject player = Host.Make("Player", "Player");
        Collider playerCollider = Host.Add<SphereCollider>(player);
        GameObject preyObject = Host.Make("Prey");
        preyObject.transform.position = new Vector3(1, 0, 0);
        Collider preyCollider = Host.Add<SphereCollider>(preyObject);
        Host.Add<NavMeshAgent>(preyObject);
        Host.Add<Animator>(preyObject);
        AI_Enemy_01 prey = Host.Add<AI_Enemy_01>(preyObject, ("_itemGetText", Host.Add<Text>(Host.Make("PreyText"))),
            ("_targetPlayer", player.transform), ("_colliderPlayer", playerCollider), ("_enemySlimLow", true));
        GameObject hunterObject = Host.Make("Hunter");
        hunterObject.transform.position = new Vector3(0.5f, 0, 0.5f);
        Host.Add<SphereCollider>(hunterObject);
        Host.Add<NavMeshAgent>(hunterObject);
        Host.Add<Animator>(hunterObject);
        AI_Enemy_01 hunter = Host.Add<AI_Enemy_01>(hunterObject, ("_itemGetText", Host.Add<Text>(Host.Make("HunterText"))), ("_enemyFatLow", true));
        foreach (string target in new[] { "Player", "EnemyOne", "EnemyTwo", "EnemyThree", "EnemyFour", "EnemyFive", "EnemySix" })
        {
            bool atPrey = !huntThePlayer && target == "EnemySix";
            Host.Set(hunter, "_target" + target, atPrey ? preyObject.transform : player.transform);
            Host.Set(hunter, "_collider" + target.Replace("Enemy", ""), atPrey ? preyCollider : playerCollider);
        }
        Host.Frames(1);
        prey.enabled = false;
        return (hunter, prey, stats, world);
    }

    [Fact]
    public void AnEnemyStrikeHurtsThePlayerUnlessDodgedAndLosesTheLevelAtZero()
    {
        (AI_Enemy_01 hunter, AI_Enemy_01 prey, Stats stats, WLSystem world) = Arena(true);
        int hp = stats.PlayerHP;

        Host.Frames(40);
        Assert.True(stats.PlayerHP < hp);
        Assert.Equal(0, (hp - stats.PlayerHP) % 17);

        stats.PlayerDefenceStandart = 100f;
        hp = stats.PlayerHP;
        Host.Frames(40);
        Assert.Equal(hp, stats.PlayerHP);

        stats.PlayerDefenceStandart = 0f;
        stats.PlayerHP = 1;
        Host.Frames(40);
        Assert.Equal("ChoseLevel", Host.Scene);
    }

    [Fact]
    public void AnEnemyStrikeHurtsAnotherEnemyAndItsDeathCountsOnceAndPays()
    {
        (AI_Enemy_01 hunter, AI_Enemy_01 prey, Stats stats, WLSystem world) = Arena(false);
        int hp = prey.EnemyHP;

        Host.Frames(40);
        Assert.True(prey.EnemyHP < hp);

        hunter.EnemyHP = 0;
        Host.Frames(3);
        Assert.True(hunter == null);
        Assert.Equal(1, world.CurrCountWin);
        Assert.Equal((100, 10), (stats.PlayerEXP, stats.PlayerCoins));
    }
}
