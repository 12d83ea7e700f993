/*
 * Checks the player controllers, their power bars, the score-holding pointSystem and the boss
 * scripts by setting axes and keys on Engine, stepping 0.02 s frames and reading positions,
 * animator states, played audio clips and drawn GUI. Man, Harrier, Power and Defence build player
 * objects with the components and linked objects each script reads, and StageTests.Stage supplies
 * a stage and its points component for the tests that touch the score. Timings are bracketed: one
 * assert a few frames before an expected moment and one a few frames after it, so each frame count
 * maps to a window in seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests
{
    static AudioClip Clip(float length = 1) => new AudioClip { length = length };

    static HUman2dController Man(bool grounded = true)
    {
        // The object is named "Shooter", the same name the boss test uses for the non-Harrier
        // player.
        var m = H.Add<HUman2dController>("Shooter");
        m.gameObject.AddComponent<Animator>();
        m.gameObject.AddComponent<AudioSource>();
        // isGrounded is set directly, so tests can switch between ground and air poses without any
        // physics.
        m.gameObject.AddComponent<CharacterController>().isGrounded = grounded;
        m.JetPackSound = Clip();
        m.RunSound = Clip(0.5f);
        m.DeathOnGround = Clip();
        m.DeathInAir = Clip();
        m.AllPlatforms = H.Obj("platforms");
        return m;
    }

    static string Pose(Component c) => c.GetComponent<Animator>().State;

    [Fact]
    public void ManRunsFacesShootsAndFlies()
    {
        Engine.Reset();
        var m = Man();
        var played = m.GetComponent<AudioSource>().Played;
        Engine.SetAxis("Horizontal", 1);
        Engine.Step();
        // One 0.02 s frame at full right input moves the man 1.3 units.
        Assert.Equal(1.3f, m.transform.position.x, 3);
        Assert.Equal("Run", Pose(m));
        H.Steps(20);
        // No run sound after 21 frames (0.42 s) of running, and exactly one by 31 frames (0.62 s).
        Assert.Empty(played);
        H.Steps(10);
        Assert.Single(played);
        Engine.SetAxis("Horizontal", -1);
        Engine.Step();
        Assert.Equal(-1, m.transform.localScale.x);
        Engine.SetAxis("Horizontal", 0);
        Engine.Step();
        Assert.Equal("Still", Pose(m));
        Engine.SetAxis("Horizontal", 1);
        Engine.SetKey(KeyCode.RightShift, true);
        float x = m.transform.position.x;
        Engine.Step();
        // Shooting on the ground stops horizontal movement for that frame even though right input
        // is still held.
        Assert.Equal(("OnGroundShoot", x), (Pose(m), m.transform.position.x));
        m.GetComponent<CharacterController>().isGrounded = false;
        Engine.Step();
        // With the man airborne and shoot held, the air-shooting state is expected; letting go of
        // shoot while still airborne gives "GoingUp".
        Assert.Equal("InAirShopt", Pose(m));
        Engine.SetKey(KeyCode.RightShift, false);
        Engine.Step();
        Assert.Equal("GoingUp", Pose(m));
    }

    [Theory]
    [InlineData(true, "DieGround")]
    [InlineData(false, "DieAir")]
    public void ManDiesOnceAndMovesNoMore(bool grounded, string pose)
    {
        Engine.Reset();
        var m = Man(grounded);
        H.Steps(40);
        m.Die();
        // The second Die call must change nothing: a single death clip is played, and right input
        // after death leaves the position unchanged.
        m.Die();
        Engine.SetAxis("Horizontal", 1);
        var at = m.transform.position;
        H.Steps(5);
        Assert.Equal(pose, Pose(m));
        Assert.Same(grounded ? m.DeathOnGround : m.DeathInAir, m.GetComponent<AudioSource>().Played.Single());
        Assert.Equal(at, m.transform.position);
    }

    [Fact]
    public void DashPassesPlatformsAtDoubleSpeedThenEnds()
    {
        Engine.Reset();
        var m = Man();
        // 15 frames (0.3 s) are played first, and two frames with dash held before measuring.
        H.Steps(15);
        Engine.SetAxis("Horizontal", 1);
        Engine.SetKey(KeyCode.Return, true);
        H.Steps(2);
        float x = m.transform.position.x;
        Engine.Step();
        // A dash frame moves 2.6 units, twice the 1.3 a normal running frame covers.
        Assert.Equal(2.6f, m.transform.position.x - x, 3);
        Assert.Equal("Dash", Pose(m));
        Assert.False(m.AllPlatforms.activeSelf);
        // 30 frames (0.6 s) later the dash is over and the platforms are active again.
        H.Steps(30);
        Assert.True(m.AllPlatforms.activeSelf);
        Assert.False(m.Dash);
    }

    static ManPowerEW Power(HUman2dController man)
    {
        var p = man.gameObject.AddComponent<ManPowerEW>();
        p.PowerBarTransform = H.Obj("bar").transform;
        p.PowerBarTransform.localScale = new Vector3(1, 5, 1);
        p.GetHit = Clip();
        p.CrossBones = H.Tex("bones");
        // The bar starts at a y scale of 5 and heals after 1 s without hits.
        p.TimeBeforeHealing = 1;
        return p;
    }

    [Fact]
    public void PowerBarTakesHitsAndHeals()
    {
        var points = StageTests.Stage();
        var p = Power(Man());
        points.AddPoints();
        Engine.Step();
        H.Hit(p);
        // One hit takes the bar from 5 to 4.5, plays the hit clip and drops the score from what
        // one AddPoints call gave to 0.
        Assert.Equal(4.5f, p.PowerBarTransform.localScale.y, 3);
        Assert.Contains(p.GetHit, p.GetComponent<AudioSource>().Played);
        Assert.Equal(0, points.PlayerCurrentScore);
        // 55 frames (1.1 s) is past the 1 s healing wait, so the bar is back at 5; another 55
        // frames must not push it above 5.
        H.Steps(55);
        Assert.Equal(5, p.PowerBarTransform.localScale.y, 3);
        H.Steps(55);
        Assert.Equal(5, p.PowerBarTransform.localScale.y, 3);
    }

    [Fact]
    public void DashingPlayerTakesNoHits()
    {
        StageTests.Stage();
        var p = Power(Man());
        H.Steps(15);
        Engine.SetKey(KeyCode.Return, true);
        H.Steps(2);
        H.Hit(p);
        // The dash is held for two frames before the hit, and the bar stays full.
        Assert.Equal(5, p.PowerBarTransform.localScale.y);
    }

    [Fact]
    public void HitOnAnEmptyBarKillsThenReloads()
    {
        StageTests.Stage();
        var man = Man();
        var p = Power(man);
        // With a maximum of 1, the second of the two hits kills the man.
        p.PowerAmountMax = 1;
        Engine.Step();
        H.Hit(p, 2);
        Assert.True(man.Dead);
        // No cross-bones after 45 frames (0.9 s) but drawn by 55 (1.1 s); the power object is
        // still there at 95 frames (1.9 s) and destroyed by 105 (2.1 s), when "Stage" is loaded.
        H.Steps(45);
        Assert.Empty(Engine.Gui);
        H.Steps(10);
        Assert.Contains(Engine.Gui, g => g.Texture == p.CrossBones);
        H.Steps(40);
        Assert.True(p != null);
        H.Steps(10);
        // Comparing with null uses UnityEngine.Object's equality, which is true once the object is
        // destroyed.
        Assert.True(p == null);
        Assert.Equal("Stage", Application.loadedLevelName);
    }

    static pointSystem Defence()
    {
        var d = H.Add<pointSystem>("defence");
        d.PowerBarTransform = H.Obj("bar").transform;
        d.PowerBarTransform.localScale = new Vector3(1, 4, 1);
        d.PowerAmountMax = 2;
        d.TimeBeforeHealing = 1;
        d.FadeInPrefab = Engine.Prefab("fade");
        d.FadeInPlace = H.Obj("fadeHere", 3, 4, 5).transform;
        d.PlayerScoreGui = H.Add<TextMesh>();
        return d;
    }

    [Fact]
    public void DefenceBarLowersHealsKillsAndWritesTheScore()
    {
        Engine.Reset();
        var man = Man();
        var d = Defence();
        Engine.Step();
        H.Hit(d);
        // With a maximum of 2, one hit halves the bar from 4 to 2.
        Assert.Equal(2, d.PowerBarTransform.localScale.y);
        H.Steps(55);
        Assert.Equal(4, d.PowerBarTransform.localScale.y);
        H.Steps(55);
        Assert.Equal(4, d.PowerBarTransform.localScale.y);
        // Two hits after healing empty the bar without killing the man; only the next hit, on an
        // empty bar, kills him and spawns the fade prefab at FadeInPlace.
        H.Hit(d, 2);
        Assert.False(man.Dead);
        H.Hit(d);
        Assert.True(man.Dead);
        Assert.Equal(new Vector3(3, 4, 5), GameObject.Find("fade(Clone)").transform.position);
        d.playerScore = 70;
        d.UpdateScore();
        Assert.Equal("Score: 70", d.PlayerScoreGui.text);
    }

    [Fact]
    public void FirstDefenceBarOutlivesLoadsAndLaterOnesGo()
    {
        Engine.Reset();
        var d = Defence();
        Engine.Step();
        Application.LoadLevel("Stage2");
        Engine.Step();
        // A second pointSystem created after a level load is destroyed on its first frame, while
        // the first survives the load and stays in the static defensepoints.
        var later = Defence();
        Engine.Step();
        Assert.True(d != null);
        Assert.True(later == null);
        Assert.Same(d, pointSystem.defensepoints);
    }

    static HarrierMoveMent Harrier()
    {
        var h = H.Add<HarrierMoveMent>("Player");
        h.gameObject.AddComponent<CharacterController>();
        h.gameObject.AddComponent<Animator>();
        h.gameObject.AddComponent<AudioSource>();
        h.speed = 10;
        h.DeathAnimation = new AnimationClip { length = 1 };
        h.TumbleRef = new AnimationClip { length = 0.5f };
        h.TopLimit = H.Obj("top", 0, 50).transform;
        h.BottomLimit = H.Obj("bottom", 0, -50).transform;
        h.LeftLimit = H.Obj("left", -50).transform;
        h.RightLimit = H.Obj("right", 50).transform;
        h.GroundLine = H.Obj("ground").transform;
        h.Mid_X = H.Obj("mid").transform;
        // A shadow targeting the harrier lets HarrierTumblesThenDies check that death removes the
        // object named "shadow".
        H.Add<BlobShadow>("shadow").target = h.transform;
        return h;
    }

    [Fact]
    public void HarrierFliesPosesAndDashes()
    {
        Engine.Reset();
        var h = Harrier();
        Engine.SetAxis("Horizontal", 1);
        Engine.SetAxis("Vertical", 1);
        Engine.Step();
        // Diagonal input moves speed × frame = 10 × 0.02 = 0.2 units along the normalised
        // diagonal, 0.2 × 0.7071 ≈ 0.1414 on each axis.
        Assert.Equal(0.1414f, h.transform.position.x, 3);
        Assert.Equal(0.1414f, h.transform.position.y, 3);
        H.Steps(105);
        Assert.Equal("AirPoseR", Pose(h));
        Engine.SetAxis("Horizontal", -1);
        Engine.SetAxis("Vertical", 0);
        H.Steps(100);
        Assert.Equal("AirPoseL", Pose(h));
        Engine.SetAxis("Vertical", -1);
        Engine.SetAxis("Horizontal", 0);
        // Flying down for 150 frames (3 s) takes the harrier down to the ground line, where the
        // pose turns to "Run".
        H.Steps(150);
        Assert.Equal("Run", Pose(h));
        Engine.SetAxis("Vertical", 0);
        Engine.SetAxis("Horizontal", 1);
        Engine.SetKey(KeyCode.B, true);
        // Pressing B for one frame starts the dash.
        Engine.Step();
        Engine.SetKey(KeyCode.B, false);
        Assert.Equal("HarrierDash", Pose(h));
        float x = h.transform.position.x;
        H.Steps(10);
        // 10 dash frames cover 4 units, 0.4 per frame, twice the 0.2 of normal flight at speed 10;
        // after 95 more frames (1.9 s) the pose is back to "Run".
        Assert.Equal(4, h.transform.position.x - x, 3);
        Assert.Equal("HarrierDash", Pose(h));
        H.Steps(95);
        Assert.Equal("Run", Pose(h));
    }

    [Fact]
    public void HarrierTumblesThenDies()
    {
        Engine.Reset();
        var h = Harrier();
        H.Steps(110);
        h.TumbleAnime();
        Engine.SetKey(KeyCode.B, true);
        // With B held, 20 frames (0.4 s) into the tumble the pose is still "Tumble"; by 30 frames
        // (0.6 s) it has turned into a dash.
        H.Steps(20);
        Assert.Equal("Tumble", Pose(h));
        H.Steps(10);
        Assert.Equal("HarrierDash", Pose(h));
        h.StartCoroutine(h.Die());
        Engine.SetAxis("Horizontal", 1);
        var at = h.transform.position;
        H.Steps(5);
        Assert.Equal(("DieAir", at), (Pose(h), h.transform.position));
        Assert.Null(GameObject.Find("shadow"));
        // 115 frames (2.3 s) after Die the harrier still exists, and it is destroyed by 125 (2.5
        // s).
        H.Steps(110);
        Assert.True(h != null);
        H.Steps(10);
        Assert.True(h == null);
    }

    [Fact]
    public void HarrierLimitsDropInputOnlyTowardTheOutside()
    {
        Engine.Reset();
        var h = Harrier();
        // Each row puts the harrier one unit past one of the ±50 limits, sets a single axis, and
        // states whether that frame of input moves it.
        foreach (var (x, y, hor, ver, moves) in new[] {
            (-51f, 0f, 1f, 0f, false), (-51f, 0f, -1f, 0f, true), (51f, 0f, -1f, 0f, false), (51f, 0f, 1f, 0f, true),
            (0f, 51f, 0f, 1f, false), (0f, 51f, 0f, -1f, true), (0f, -51f, 0f, -1f, false), (0f, -51f, 0f, 1f, true) })
        {
            h.transform.position = new Vector3(x, y, 0);
            Engine.SetAxis("Horizontal", hor);
            Engine.SetAxis("Vertical", ver);
            Engine.Step();
            Assert.Equal(moves, h.transform.position != new Vector3(x, y, 0));
        }
    }

    [Fact]
    public void HarrierPowerTumblesOnHitsAndDiesAtTheLast()
    {
        var points = StageTests.Stage();
        var h = Harrier();
        var p = h.gameObject.AddComponent<HarrierPlayerPowerManager>();
        p.PowerBarTransform = H.Obj("bar").transform;
        p.PowerBarTransform.localScale = new Vector3(4, 1, 1);
        p.PowerAmountMax = 2;
        p.FadeIn = H.Obj("fadeIn");
        p.Restartlevel = H.Obj("restart");
        p.GetHit = Clip();
        p.DieAirSOund = Clip();
        p.CrossBones = H.Tex("bones");
        // Two AddPoints calls first, so that the hit below can be seen taking the score to 50.
        points.AddPoints();
        points.AddPoints();
        Engine.Step();
        Assert.True(points.HarrierStageOrNo && points.DisplayAndStackPoints);
        Assert.False(p.FadeIn.activeSelf || p.Restartlevel.activeSelf);
        var played = h.GetComponent<AudioSource>().Played;
        H.Hit(p);
        // A hit halves the x-scale bar from 4 to 2 with a maximum of 2, plays one hit clip and
        // starts the tumble.
        Assert.Equal((2f, 50), (p.PowerBarTransform.localScale.x, points.PlayerCurrentScore));
        Assert.Equal(new[] { p.GetHit }, played);
        Assert.Equal("Tumble", Pose(h));
        H.Hit(p);
        Engine.Step();
        Assert.Equal(new[] { p.GetHit, p.GetHit, p.DieAirSOund }, played);
        Assert.Equal("DieAir", Pose(h));
        Assert.Contains(Engine.Gui, g => g.Texture == p.CrossBones);
        // A hit after death plays no further clip, and 50 frames (1 s) later the fade-in and
        // restart objects are active.
        H.Hit(p);
        Assert.Equal(3, played.Count);
        H.Steps(50);
        Assert.True(p.FadeIn.activeSelf && p.Restartlevel.activeSelf);
    }

    [Theory]
    [InlineData(true, "Player")]
    [InlineData(false, "Shooter")]
    public void BossTakesHitsHealsDiesAndPlaysItsEnding(bool harrierScene, string player)
    {
        var points = StageTests.Stage();
        var b = H.Add<Boss_Power_Script>("boss");
        // The hero is found by name, "Player" in the Harrier scene and "Shooter" otherwise, so
        // each case must hide the right object on the boss's death.
        var hero = H.Obj(player);
        b.IsThisHarrierScene = harrierScene;
        b.PowerBarTransform = H.Obj("bar").transform;
        b.PowerBarTransform.localScale = new Vector3(1, 2, 1);
        b.PowerAmountMax = 2;
        b.TimeBeforeHealing = 1;
        b.BossMoanSoundSource = H.Add<AudioSource>("moan");
        b.BossMoanSoundSource.Play();
        b.Cut1 = H.Tex("cut1");
        b.Cut2 = H.Tex("cut2");
        Engine.Step();
        H.Hit(b);
        // One hit halves the bar from 2 to 1 and sets the score to 50; 55 frames (1.1 s) heal it
        // back to 2.
        Assert.Equal((1f, 50), (b.PowerBarTransform.localScale.y, points.PlayerCurrentScore));
        H.Steps(55);
        Assert.Equal(2, b.PowerBarTransform.localScale.y);
        H.Hit(b, 2);
        Assert.True(hero.activeSelf);
        // Two hits empty the bar with the hero still active; the next hit hides the hero and stops
        // the moan.
        H.Hit(b);
        Assert.False(hero.activeSelf || b.BossMoanSoundSource.isPlaying);
        H.Steps(2);
        Assert.Contains(Engine.Gui, g => g.Texture == b.Cut1);
        // Cut2 is drawn 157 frames (3.14 s) after death with audio paused, and 20 frames (0.4 s)
        // later "Next" is loaded.
        H.Steps(155);
        Assert.Contains(Engine.Gui, g => g.Texture == b.Cut2);
        Assert.True(AudioListener.pause);
        H.Steps(20);
        Assert.Equal("Next", Application.loadedLevelName);
    }

    [Fact]
    public void BossFloatsBetweenWaypointsChasesAndRerollsItsState()
    {
        Engine.Reset();
        // A fixed seed makes the boss's random waypoint and state choices repeat from run to run.
        Random.seed = 0;
        var b = H.Add<BossAi>("boss");
        b.Player = H.Obj("Player", 0, 50).transform;
        // Waypoints GoHere1 to GoHere9 sit at x = 10, 20, ..., 90 on the x axis.
        for (int i = 1; i <= 9; i++) typeof(BossAi).GetField("GoHere" + i).SetValue(b, H.Obj("go" + i, 10 * i).transform);
        b.smoothTime = 0.01f;
        b.speed = 1;
        b.TimeBefore_Next_Move = 1;
        b.TimeBeforeStateChange = 3;
        b.ChaseSpeed = 10;
        H.Steps(10);
        Assert.Equal(new Vector3(10, 0, 0), b.transform.position);
        H.Steps(50);
        // After 1 s at GoHere1 the boss has moved on to one of GoHere2 to GoHere9, x = 20 to 90;
        // GoHere1 itself must not have moved.
        Assert.Contains(b.transform.position.x, Enumerable.Range(2, 8).Select(i => 10f * i));
        Assert.Equal(new Vector3(10, 0, 0), b.GoHere1.position);
        b.CurrentState = 2;
        var from = b.transform.position;
        H.Steps(50);
        // In state 2, 50 frames (1 s) at ChaseSpeed 10 close the distance to the player by 10
        // units.
        Assert.Equal(10, Vector3.Distance(from, b.Player.position) - Vector3.Distance(b.transform.position, b.Player.position), 2);
        b.CurrentState = 3;
        // Counted from when the boss was added, 10 + 50 + 50 + 40 = 150 frames (3.0 s) keeps state
        // 3, and 160 frames (3.2 s) rerolls it to 1 or 2.
        H.Steps(40);
        Assert.Equal(3, b.CurrentState);
        H.Steps(10);
        Assert.InRange(b.CurrentState, 1, 2);
    }

    [Fact]
    public void BossShooterAimsAtThePlayerAndFiresInTime()
    {
        Engine.Reset();
        var s = H.Add<BossShooter>();
        s.PlayerToTarget = H.Obj("Player", 10, 10, 5).transform;
        s.Aim_3 = H.Obj("aim", 0, 0, 0).transform;
        s.Boss_Projectile = Engine.Prefab("shot");
        s.TimeBefore_Next_Shot = 1;
        H.Steps(45);
        // The player is at (10, 10, 5) but the aim points along (0.7071, 0.7071, 0), so only x and
        // y set the aiming direction.
        Assert.Equal(new Vector3(0.7071f, 0.7071f, 0), s.Aim_3.rotation * Vector3.forward);
        Assert.Empty(H.All("shot(Clone)"));
        // No shot at 45 frames (0.9 s); exactly one by 55 (1.1 s), pointing the same way as the
        // aim.
        H.Steps(10);
        var shot = H.All("shot(Clone)").Single().transform;
        Assert.Equal(new Vector3(0.7071f, 0.7071f, 0), shot.rotation * Vector3.forward);
    }

    [Fact]
    public void HarrierBossFiresSpurtsOfFourAfterLongBreaks()
    {
        Engine.Reset();
        var s = H.Add<HarrierBossShooter>();
        s.Muzzle = H.Obj("muzzle", 1, 2, 3).transform;
        // All four prefabs are named "s", so their clones are counted together whichever one is
        // fired.
        s.HarrierObject_1 = Engine.Prefab("s"); s.HarrierObject_2 = Engine.Prefab("s");
        s.HarrierObject_3 = Engine.Prefab("s"); s.HarrierObject_4 = Engine.Prefab("s");
        int Shots() => H.All("s(Clone)").Count;
        // Nothing by 264 frames (5.28 s), the first shot at the muzzle by 268 (5.36 s), four by
        // 468 (9.36 s), still four at 718 (14.36 s), and a fifth by 733 (14.66 s).
        H.Steps(264);
        Assert.Equal(0, Shots());
        H.Steps(4);
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("s(Clone)").transform.position);
        H.Steps(200);
        Assert.Equal(4, Shots());
        H.Steps(250);
        Assert.Equal(4, Shots());
        H.Steps(15);
        Assert.Equal(5, Shots());
    }
}
