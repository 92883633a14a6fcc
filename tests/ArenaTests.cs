// The Arena, through the host's builder: AI_Enemy_01 enemies chase, strike and die, and a dead boss kind may drop
// a tier One item.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class ArenaTests
{
    [Fact]
    public void ArenaEnemiesChaseStrikeAndDieAndADeadBossKindDropsATierOneItem()
    {
        // Seed 471: the farm boss's death rolls one of its drops.
        Game.Reset();
        Random.InitState(471);
        // Full defence: PlayerHP stays 100 to the end.
        PlayerPrefs.SetFloat("CurrDefence", 100f);
        Game.Load("Arena");
        string[] kinds = { "Fat_Low", "Farm_Boss", "Barn_Boss" };
        Host.Frames(2);
        Assert.All(kinds, k => Assert.True(Game.Get<Animator>(k).GetBool("Run"), k));
        Host.Frames(28);
        for (int i = 0; i < kinds.Length; i++)
        {
            // The three start near (-6, 0, 10), (0, 0, 10) and (6, 0, 10); after 30 frames each
            // has run more than 5 away.
            Assert.True(Vector3.Distance(new Vector3(6 * i - 6, 0, 10), GameObject.Find(kinds[i]).transform.position) > 5, kinds[i]);
        }

        Host.Frames(170);
        Assert.InRange(Game.Get<AI_Enemy_01>("Farm_Boss").EnemyHP, 1, 304);

        // The survivor picks another living target each time one dies.
        Assert.DoesNotContain("Exception", Output.Of(() => Host.Frames(630)));
        Assert.Null(GameObject.Find("Fat_Low"));
        Assert.Null(GameObject.Find("Farm_Boss"));
        Stats stats = Game.Get<Stats>("Stats");
        // Two kills, Fat_Low and Farm_Boss, give 200 EXP and 20 coins; Barn_Boss still lives.
        Assert.Equal((2, 200, 20, 100), (Game.Get<WLSystem>("World").CurrCountWin, stats.PlayerEXP, stats.PlayerCoins, stats.PlayerHP));
        // Only the dead farm boss shows the chest text.
        Assert.Equal(("", "Congratulations : Your booty Chest", ""), (Game.Get<Text>("Fat_Low_Text").text, Game.Get<Text>("Farm_Boss_Text").text, Game.Get<Text>("Barn_Boss_Text").text));
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentOneChestBuy"));
    }

    // Three hundred bosses of a kind die in one frame: about one farm boss in ten leaves an item, two barn bosses in ten.
    [Fact]
    public void ADeadFarmBossDropsAnItemOneTimeInTenABarnBossTwoInTen()
    {
        // Expected drops from 300 deaths: 10% gives 30, 20% gives 60.
        foreach ((string kind, int drops) in new[] { ("_enemyFarmBoss", 30), ("_enemyBarnBoss", 60) })
        {
            Game.Reset();
            Random.InitState(1);
            Host.Add<Stats>(Host.Make("Stats", "Stats"));
            Host.Add<TimerBoss>(Host.Make("TimerBoss"));
            // A count of 1000 keeps the 300 deaths short of the count a win needs.
            Host.Add<WLSystem>(Host.Make("World", "World"), ("_countEnemy", 1000));
            Transform player = Host.Make("Player", "Player").transform;
            List<AI_Enemy_01> bosses = new List<AI_Enemy_01>();
            List<Text> texts = new List<Text>();
            for (int i = 0; i < 300; i++)
            {
                GameObject boss = Host.Make("Boss");
                Host.Add<Animator>(boss);
                Host.Add<NavMeshAgent>(boss);
                texts.Add(Host.Add<Text>(Host.Make("Boss_Text")));
                bosses.Add(Host.Add<AI_Enemy_01>(boss, (kind, true), ("_itemGetText", texts[i]), ("_targetPlayer", player)));
            }
            Host.Frames(1);
            bosses.ForEach(b => b.EnemyHP = 0);
            Host.Frames(1);
            // Half to one and a half times the expectation: 15 to 45 farm drops, 30 to 90 barn
            // drops.
            Assert.InRange(texts.Count(t => t.text != ""), drops / 2, drops * 3 / 2);
        }
    }
}
