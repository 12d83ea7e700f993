/*
 * Tests the Harrier stage scripts against a stubbed engine. Each test builds a stage through
 * Stage(), drives frames with Engine.Step or H.Steps, and checks the PointSystem instance that the
 * scripts share. The score manager's GameState, minion count and coin count decide what the
 * spawners do, so several tests set GameState or the minion cap directly and then count the clones
 * that appear. The score expectations follow rules these tests pin down: a kill is worth 200, a
 * coin 100, AddPoints adds 50 and each hit takes 50.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests
{
    // A Harrier stage's score manager and game manager, built by its level as the editor wires them.
    public static PointSystem Stage(bool harrier = true)
    {
        // Starts from a reset engine and registers "Stage" and "Next" as levels. The builder below
        // runs when "Stage" is loaded, and the test reads PointSystem.pointSystem only after one
        // step has run.
        Engine.Reset();
        Engine.Levels.AddRange(new[] { "Stage", "Next" });
        Engine.BuildLevel = level =>
        {
            var manager = H.Add<HarrierGameManager>("manager");
            // The harrier flag changes the score label: "SCORE:  " when true and "SCORE:" when
            // false, as the hit test checks.
            manager.HarrierStageOrNo = harrier;
            manager.BossMonster = H.Obj("Boss");
            var p = H.Add<PointSystem>("ScoreManager");
            p.gameObject.AddComponent<Text>();
            p.gameObject.AddComponent<AudioSource>();
            // The manager's ScoreManager field points at its own object; the duplicate test sets
            // up its second manager the same way.
            p.ScoreManager = p.gameObject;
            p.MinionCountText = H.Add<Text>("minions");
            p.MinionCountObject = p.MinionCountText.gameObject;
            p.Coin_CountCountText = H.Add<Text>("coins");
            p.Object_Coin_CountCountText = p.Coin_CountCountText.gameObject;
        };
        Application.LoadLevel("Stage");
        Engine.Step();
        return PointSystem.pointSystem;
    }

    /// <summary>
    /// The score label lives on the Text component of the manager's own object, not on the minion
    /// or coin texts.
    /// </summary>
    static string Score(PointSystem p) => p.GetComponent<Text>().text;

    [Fact]
    public void StageCountsKillsThenCoinsThenCallsTheBoss()
    {
        var p = Stage();
        p.ShowAndStart();
        Engine.Step();
        // Calling ShowAndStart and stepping once moves the stage into state 1, the minion phase,
        // with the coin counter hidden and 15 kills to go.
        Assert.Equal(1, p.GameState);
        Assert.False(p.Object_Coin_CountCountText.activeSelf);
        Assert.Equal("SCORE:  0", Score(p));
        Assert.Equal("15", p.MinionCountText.text);
        p.MinionKilled();
        Engine.Step();
        Assert.Equal("14", p.MinionCountText.text);
        Assert.Equal("SCORE:  200", Score(p));
        // The fourteen remaining kills bring the count to zero, and within three steps the stage
        // moves to state 3. The minion counter is swapped for a coin counter that starts at 10.
        for (int i = 0; i < 14; i++) p.MinionKilled();
        H.Steps(3);
        Assert.Equal(3, p.GameState);
        Assert.False(p.MinionCountObject.activeSelf);
        Assert.True(p.Object_Coin_CountCountText.activeSelf);
        Assert.Equal("10", p.Coin_CountCountText.text);
        p.CoinCollected();
        Engine.Step();
        Assert.Equal("9", p.Coin_CountCountText.text);
        // Fifteen kills at 200 each give 3000, plus one coin at 100, for 3100.
        Assert.Equal(3100, p.PlayerCurrentScore);
        for (int i = 0; i < 9; i++) p.CoinCollected();
        Engine.Step();
        var boss = HarrierGameManager.harrierGameManager.BossMonster;
        Assert.True(boss.activeSelf);
        // Once the boss is active, extra coins don't activate it again: after it is switched off,
        // one more coin and three steps leave it off.
        boss.SetActive(false);
        p.CoinCollected();
        H.Steps(3);
        Assert.False(boss.activeSelf);
    }

    [Fact]
    public void MinionGateClosesAtTheCapAndReopensBelowIt()
    {
        var p = Stage();
        // Five spawns reach the default cap and close the gate. One kill drops the count below the
        // cap and reopens it.
        for (int i = 0; i < 5; i++) p.MinionSpawned();
        Engine.Step();
        Assert.False(p.MinionGateOpen);
        p.MinionKilled();
        Engine.Step();
        Assert.True(p.MinionGateOpen);
    }

    [Theory]
    [InlineData(true, "SCORE:  ")]
    [InlineData(false, "SCORE:")]
    public void HitsTakeFiftyFlooredAtZeroAndPointsAddFifty(bool harrier, string label)
    {
        var p = Stage(harrier);
        // Two AddPoints calls give 100 and one hit leaves 50. Two more hits would reach -50, but
        // the score stops at 0.
        p.AddPoints();
        p.AddPoints();
        p.PlayerHitPointDeduction();
        Engine.Step();
        Assert.Equal(label + "50", Score(p));
        p.PlayerHitPointDeduction();
        p.PlayerHitPointDeduction();
        Engine.Step();
        Assert.Equal(label + "0", Score(p));
    }

    [Fact]
    public void LoadingANewlyNamedLevelRaisesTheKillTarget()
    {
        var p = Stage();
        // Keeping the manager and game manager across loads, with no builder, means each load
        // reuses the same objects, so the count comes from the level name alone.
        Object.DontDestroyOnLoad(p);
        Object.DontDestroyOnLoad(HarrierGameManager.harrierGameManager);
        Engine.BuildLevel = null;
        p.ShowAndStart();
        // The first load of "Stage2" raises the target from 15 to 16. Loading "Stage2" again
        // leaves it at 16, because only a new level name raises it.
        foreach (var (level, target) in new[] { ("Stage", "15"), ("Stage2", "16"), ("Stage2", "16") })
        {
            Application.LoadLevel(level);
            H.Steps(2);
            Assert.Equal(target, p.MinionCountText.text);
        }
    }

    [Fact]
    public void ASecondScoreManagerLeavesTheFirst()
    {
        var p = Stage();
        var second = H.Add<PointSystem>("second");
        second.ScoreManager = second.gameObject;
        Engine.Step();
        // The first manager stays the shared instance, and the second one's object is removed from
        // the scene.
        Assert.Same(p, PointSystem.pointSystem);
        Assert.Null(GameObject.Find("second"));
    }

    [Fact]
    public void StageCompleteChimePlaysItsClip()
    {
        var p = Stage();
        p.StageCompletedChime = new AudioClip();
        p.StageCompleteChime();
        // The AudioSource records exactly one played clip, the one assigned to
        // StageCompletedChime.
        Assert.Same(p.StageCompletedChime, p.GetComponent<AudioSource>().Played.Single());
    }

    /// <summary>
    /// Makes ten objects at x = 100, 200 … 1000, all at height y.
    /// </summary>
    static Transform[] Points(string name, float y) =>
        Enumerable.Range(1, 10).Select(i => H.Obj(name + i, 100 * i, y).transform).ToArray();

    static MinionSpawner Spawner()
    {
        var s = H.Add<MinionSpawner>("spawner");
        var spots = Points("spawn", -50);
        var go = Points("goHere", 0);
        for (int i = 1; i <= 10; i++)
        {
            // The spawner's numbered fields are set by reflection: five spawn points
            // (Instanciate_Here_1..5) at y = -50 and ten waypoints (GoHere1..10) at y = 0.
            if (i <= 5) typeof(MinionSpawner).GetField("Instanciate_Here_" + i).SetValue(s, spots[i - 1]);
            typeof(MinionSpawner).GetField("GoHere" + i).SetValue(s, go[i - 1]);
        }
        s.Next_Up_Object = Engine.Prefab("Minion");
        return s;
    }

    [Fact]
    public void SpawnerSendsAMinionEveryThreeSecondsWhileTheGateIsOpen()
    {
        var p = Stage();
        Spawner();
        Engine.Step();
        // The first minion appears on the first step, at one of the five spawn points, so x is
        // between 100 and 500 and y is -50.
        var first = H.All("Minion(Clone)").Single().transform.position;
        Assert.Contains(first.x, new[] { 100f, 200f, 300f, 400f, 500f });
        Assert.Equal(-50, first.y);
        Assert.Equal(1, p.CurrentMinionAmount);
        // 155 more steps are enough for exactly one more spawn, and the manager's
        // CurrentMinionAmount tracks the scene count.
        H.Steps(155);
        Assert.Equal(2, H.All("Minion(Clone)").Count);
        Assert.Equal(2, p.CurrentMinionAmount);
        // Setting the cap to 2 blocks spawning, and so does state 3 even after the cap is raised
        // to 9; the count stays at 2 through both runs of 200 steps.
        p.MaxBadGuyMinionInScene = 2;
        H.Steps(200);
        p.MaxBadGuyMinionInScene = 9;
        p.GameState = 3;
        H.Steps(200);
        Assert.Equal(2, H.All("Minion(Clone)").Count);
    }

    [Fact]
    public void MinionLeavesItsParentAndGlidesToAWaypointPickedAgainInTime()
    {
        var p = Stage();
        var s = Spawner();
        var m = H.Add<HarrierMionMoveAround>("minion");
        // The minion starts with a parent; the test checks that the parent is gone after 20 steps.
        m.transform.parent = H.Obj("parent").transform;
        m.smoothTime = 0.02f;
        m.speed = 1;
        m.TimeBefore_Switching_TransformTOLerp2 = 1;
        H.Steps(20);
        Assert.Null(m.transform.parent);
        // After 20 steps the minion sits on one of the first four waypoints, within the 0.02
        // smoothing time.
        Assert.Contains(m.transform.position, new[] { s.GoHere1, s.GoHere2, s.GoHere3, s.GoHere4 }.Select(t => t.position));
        // Lifting every candidate waypoint to y = 500 shows when the minion picks again. It is
        // still at 0 after 20 more steps and at 500 after 30 more, once the 1-second switch time
        // has passed.
        foreach (var t in new[] { s.GoHere1, s.GoHere2, s.GoHere3, s.GoHere4 }) t.position += new Vector3(0, 500, 0);
        H.Steps(20);
        Assert.Equal(0, m.transform.position.y);
        H.Steps(30);
        Assert.Equal(500, m.transform.position.y, 2);
    }

    [Fact]
    public void MinionDiesOnTheEighthHitAlsoWhenTwoLandInOneStep()
    {
        var p = Stage();
        var m = H.Add<MinionPower>("minion", 5, 6, 7);
        m.ExploFab = Engine.Prefab("Boom");
        Engine.Step();
        // Seven hits leave the minion alive. Two more in one step still kill it, although its
        // count goes past eight in a single frame.
        H.Hit(m, 7);
        Engine.Step();
        Assert.True(m != null);
        H.Hit(m, 2);
        Engine.Step();
        Assert.True(m == null);
        // The explosion clone appears where the minion was, and the kill adds 200 to the score.
        Assert.Equal(new Vector3(5, 6, 7), GameObject.Find("Boom(Clone)").transform.position);
        Assert.Equal(200, p.PlayerCurrentScore);
    }

    [Fact]
    public void CoinIsCollectedOnTouch()
    {
        var p = Stage();
        var c = H.Add<CoinCollected>("coin", 1, 2, 3);
        c.CoinSoundObject = Engine.Prefab("Ding");
        Engine.Step();
        H.Hit(c);
        Engine.Step();
        Assert.True(c == null);
        // The coin sound clone spawns at the coin's position, and the coin raises both the coin
        // count and the score by 100.
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Ding(Clone)").transform.position);
        Assert.Equal(1, p.HowMany_CoinsPlayerHas);
        Assert.Equal(100, p.PlayerCurrentScore);
    }

    static int Clones(params string[] names) => names.Sum(n => H.All(n + "(Clone)").Count);

    [Fact]
    public void ObjectSpawnerFollowsThePlayerAndSpawnsByGameState()
    {
        var p = Stage();
        H.Obj("Player", 7);
        var s = H.Add<HarrierRandowmSpawner>("spawner", 5, 1, 2);
        s.moveLeftSpot = H.Obj("left").transform;
        s.moveRightSpot = H.Obj("right").transform;
        s.Xmin = H.Obj("xmin", -10).transform;
        s.Xmax = H.Obj("xmax", 10).transform;
        s.HarrierObject_1 = Engine.Prefab("o1"); s.HarrierObject_2 = Engine.Prefab("o2"); s.HarrierObject_3 = Engine.Prefab("o3");
        s.HarrierObject_4 = Engine.Prefab("o4"); s.HarrierObject_5 = Engine.Prefab("o5");
        Engine.Step();
        // The side spots are placed 40 units either side of the spawner's starting x of 5, and the
        // spawner then moves to the player's x of 7.
        Assert.Equal(45, s.moveLeftSpot.position.x);
        Assert.Equal(-35, s.moveRightSpot.position.x);
        Assert.Equal(7, s.transform.position.x);
        Engine.SetAxis("Horizontal", 1);
        Engine.Step();
        // A positive Horizontal axis puts the spawner on the right spot (x = -35), and a negative
        // one puts it on the left spot (x = 45).
        Assert.Equal(-35, s.transform.position.x);
        Engine.SetAxis("Horizontal", -1);
        H.Steps(51);
        Assert.Equal(45, s.transform.position.x);
        // In state 1 only the second prefab is spawned: twice in this run, at a random x between
        // the Xmin and Xmax markers, keeping the spawner's y of 1 and z of 2.
        var spawned = H.All("o2(Clone)");
        Assert.Equal(2, spawned.Count);
        Assert.InRange(spawned[0].transform.position.x, -10, 10);
        Assert.Equal((1, 2), (spawned[0].transform.position.y, spawned[0].transform.position.z));
        Assert.Equal(0, Clones("o1", "o3", "o4", "o5"));
        p.GameState = 3;
        // In state 3 all five prefabs can appear, and 110 more steps bring the total to six.
        H.Steps(110);
        Assert.Equal(6, Clones("o1", "o2", "o3", "o4", "o5"));
    }

    [Fact]
    public void RiseSpawnerSpawnsInStatesOneAndThreeOnly()
    {
        var p = Stage();
        var r = H.Add<RiseSpawner>();
        r.TimeBeforenextSpawn = 1;
        r.SpawnThis = Engine.Prefab("rise");
        var spots = Points("spot", 0);
        r.Transform_1 = spots[0]; r.Transform_2 = spots[1]; r.Transform_3 = spots[2]; r.Transform_4 = spots[3]; r.Transform_5 = spots[4];
        // With a 1-second interval, 55 steps produce one rise at one of the five spots. State 3
        // allows another, and state 5 allows none.
        H.Steps(55);
        Assert.Contains(H.All("rise(Clone)").Single().transform.position, spots.Select(t => t.position));
        p.GameState = 3;
        H.Steps(50);
        Assert.Equal(2, Clones("rise"));
        p.GameState = 5;
        H.Steps(150);
        Assert.Equal(2, Clones("rise"));
        p.GameState = 1;
        r.TimeBeforenextSpawn = 0;
        // With no interval, the loop keeps stepping, at most 200 times, until a rise appears at x
        // = 500, which shows that the fifth spot can be chosen.
        for (int i = 0; i < 200 && !H.All("rise(Clone)").Exists(g => g.transform.position.x == 500); i++)
        {
            System.Threading.Thread.Sleep(1);
            Engine.Step();
        }
        Assert.Contains(spots[4].position, H.All("rise(Clone)").Select(g => g.transform.position));
    }

    [Fact]
    public void EnemySpawnerSpawnsAtItsPointsWhilePermitted()
    {
        Engine.Reset();
        var e = H.Add<EnemySpawner>();
        e.fireRate = 1;
        e.EnemyThingyPrefab = Engine.Prefab("enemy");
        for (int i = 1; i <= 8; i++)
        {
            // Spawn point i sits at x = i with a z rotation of 10·i, so each enemy's angle can be
            // checked against its x position.
            var spot = H.Obj("spawn" + i, i).transform;
            spot.rotation = Quaternion.Euler(new Vector3(0, 0, 10 * i));
            typeof(EnemySpawner).GetField("Spawn" + i).SetValue(e, spot);
        }
        H.Steps(55);
        var spawned = H.All("enemy(Clone)");
        Assert.Equal(2, spawned.Count);
        // Each enemy takes its spawn point's rotation; for example, one at x = 3 has a z angle of
        // 30.
        foreach (var g in spawned) Assert.Equal(10 * g.transform.position.x, g.transform.eulerAngles.z, 2);
        // Turning the permission off stops spawning, and the count stays at 2.
        e.PermisionToCreateSmallEnemies = false;
        H.Steps(100);
        Assert.Equal(2, Clones("enemy"));
    }

    [Fact]
    public void MoversTravelAlongZAtTheStageSpeeds()
    {
        var p = Stage();
        var bullet = H.Add<HarrierObjMover>();
        bullet.IsThisBullet = true;
        var barrier = H.Add<HarrierObjMover>();
        H.Steps(10);
        // The expected distance assumes ten steps cover 0.2 seconds. Bullets move by BulletSpeed
        // and everything else by barrierSpeed.
        Assert.Equal(p.BulletSpeed * 0.2f, bullet.transform.position.z, 3);
        Assert.Equal(p.barrierSpeed * 0.2f, barrier.transform.position.z, 3);
    }
}
