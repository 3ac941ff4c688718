/*
 * Tests run levels through Program's host loop and check them through GameObject.Scene: spawning
 * from data, coin collection by nearby players and enemies, the delayed check and effect
 * recycling, and cooldown floors. Scene, Time and gold are static and carry over between tests.
 * Each level test therefore begins with StartLevel, which empties the scene, and the gold test
 * compares against the value it read first.
 */
using System.Linq;
using SydaTia.Game;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class GameTests
{
    private static GameObject Find(string name) => GameObject.Scene.Single(go => go.name == name);

    /// <summary>
    /// Picks out the one object in the scene with a NavMeshAgent; Single fails the test if there
    /// are none or several.
    /// </summary>
    private static GameObject Coin() => GameObject.Scene.Single(go => go.GetComponent<NavMeshAgent>());

    [Fact]
    public void CooldownsAreFloored()
    {
        var pros = Enumerable.Range(0, 300).Select(_ => new CharacterPro(0.8f, 2f)).ToList();
        // With 300 random draws, the smallest value is expected to land exactly on the lower
        // clamp, so these checks test the floor rather than the spread.
        Assert.Equal(0.5f, pros.Min(pro => pro.cd_ctrltime));
        Assert.Equal(2.5f, pros.Min(pro => pro.cd_otherchecktime));
    }

    [Fact]
    public void EachTypeIsSpawnedFromItsData()
    {
        var ctrl = Program.StartLevel(new[] { "Player:Player:0,0,0", "Enemy:Enemy:5,0,0", "Food:Coin:20,0,0", "Other:Tree:-5,0,0" });
        var player = ctrl.m_Players.Single();
        Assert.Same(player, Find("Player(Clone)").GetComponent<MachineGUItIPS>().Player);
        Assert.Same(player.m_Transform, player.Playerinfo.m_Transform);
        Assert.Null(Find("Enemy(Clone)").GetComponent<MachineGUItIPS>().Player);
        Assert.Equal(new Vector3(20, 0, 0), Coin().transform.position);
        Assert.Equal(Vector3.one * 0.5f, Coin().transform.localScale);
        Assert.Equal(new Vector3(-5, 0, 0), Find("Tree(Clone)").transform.position);
    }

    [Fact]
    public void PlayersAndEnemiesEatNearCoins()
    {
        var gold = DataClassHandler<GameData>.data.GetUnClearData();
        int before = gold.m_GoldNum;
        // Two players sit near the coins at (1,0,0) and (0,0,1.5), and the enemy sits near
        // (10,0,1). After 64 frames those three coins are gone, but only the two players' coins
        // add to the count and the gold. The coin at (20,0,2) is out of reach and remains.
        var ctrl = Program.StartLevel(new[] { "Player:Player:0,0,0", "Player:Player:0,0,3", "Food:Coin:1,0,0", "Food:Coin:0,0,1.5", "Enemy:Enemy:10,0,0", "Food:Coin:10,0,1", "Food:Coin:20,0,2" });
        Program.Frames(ctrl, 64);
        Assert.Equal(2, ctrl.m_Players.Sum(player => player.Playerinfo.m_Coin));
        Assert.Equal(before + 2, gold.m_GoldNum);
        Assert.Single(ctrl.CoinManager);
        Assert.Equal(new Vector3(20, 0, 2), Coin().transform.position);
    }

    [Fact]
    public void CheckWaitsAndEffectIsRecycled()
    {
        var ctrl = Program.StartLevel(new[] { "Player:Player:0,0,0", "Food:Coin:1,0,0", "Food:Coin:20,0,0" });
        // Fourteen frames reach 0.4375 s with both coins still present; the fifteenth, at 0.46875
        // s, brings the first check.
        Program.Frames(ctrl, 14);
        Assert.Equal(2, ctrl.CoinManager.Count);
        Program.Frames(ctrl, 1);
        // After 15 frames the model child has turned 15 × 90/32 = 42.1875 degrees, which is 90
        // degrees per second.
        Assert.Equal(15 * 90f / 32, Coin().transform.GetChild(0).localEulerAngles.y);
        var effect = Find("CoinEffect");
        // The effect appears 3 units above the coin at (1, 0, 0).
        Assert.Equal(new Vector3(1, 3, 0), effect.transform.position);
        Program.Frames(ctrl, 31);
        Assert.True(effect.activeSelf);
        // This is frame 47, exactly 32 frames (1 s) after the effect appeared on frame 15, when it
        // is expected to be recycled and hidden.
        Program.Frames(ctrl, 1);
        Assert.False(effect.activeSelf);
    }
}
