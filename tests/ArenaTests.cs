// The Arena, through the host's builder: AI_Enemy_01 enemies chase, strike and die, and a dead boss kind may drop
// a tier One item.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArenaTests
{
    [Fact]
    public void ArenaEnemiesChaseStrikeAndDieAndADeadBossKindDropsATierOneItem()
    {
        Game.Reset();
        Random.InitState(1);
        PlayerPrefs.SetFloat("CurrDefence", 100f);
        Game.Load("Arena");
        Host.Frames(30);
        string[] kinds = { "Fat_Low", "Farm_Boss", "Barn_Boss" };
        for (int i = 0; i < kinds.Length; i++)
        {
            Assert.True(Vector3.Distance(new Vector3(6 * i - 6, 0, 10), GameObject.Find(kinds[i]).transform.position) > 5, kinds[i]);
        }

        Host.Frames(170);
        Assert.InRange(Game.Get<AI_Enemy_01>("Farm_Boss").EnemyHP, 1, 304);

        Host.Frames(630);
        Assert.Null(GameObject.Find("Fat_Low"));
        Assert.Null(GameObject.Find("Farm_Boss"));
        Stats stats = Game.Get<Stats>("Stats");
        Assert.Equal((2, 200, 20, 100), (Game.Get<WLSystem>("World").CurrCountWin, stats.PlayerEXP, stats.PlayerCoins, stats.PlayerHP));
        Assert.Equal(("", "Congratulations : Your booty Chest", ""), (Game.Get<Text>("Fat_Low_Text").text, Game.Get<Text>("Farm_Boss_Text").text, Game.Get<Text>("Barn_Boss_Text").text));
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentOneChestBuy"));
    }
}
