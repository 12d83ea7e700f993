/*
 * Xunit tests of camera, follower, pointer, mover and rotator scripts. Each test resets the
 * engine, places objects, wires the script's fields, steps the engine and checks positions,
 * rotations or removal. Angles are read through eulerAngles, which the stub keeps in 0 to 360, so
 * a tilt of -15.6 degrees reads 344.4. The expected numbers are consistent with a frame of 0.02 s.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
    /// <summary>
    /// Builds a Camera2dLerp at z -10 whose four targets bound x to -5..5 and y to -3..3, with the
    /// point to glide to at (2, 1, 7) and the monster straight above the arrow. The x axis gets a
    /// far shorter smoothing time than y.
    /// </summary>
    static Camera2dLerp Cam()
    {
        Engine.Reset();
        var c = H.Add<Camera2dLerp>("cam", 0, 0, -10);
        c.LeftTarget = H.Obj("l", -5).transform;
        c.RightTarget = H.Obj("r", 5).transform;
        c.TopTarget = H.Obj("t", 0, 3).transform;
        c.BottomTarget = H.Obj("b", 0, -3).transform;
        c.StartTarget = H.Obj("start").transform;
        c.MonsterCamPoint = H.Obj("point", 2, 1, 7).transform;
        c.Monster = H.Obj("Monster", 0, 10);
        c.MontserArrow = H.Obj("arrow").transform;
        c.smoothTimeX = 0.1f;
        c.smoothTimeY = 0.5f;
        return c;
    }

    [Fact]
    public void CameraGlidesToTheMonsterPointEachAxisInItsTime()
    {
        var c = Cam();
        H.Steps(5);
        // After five frames the target already sits on the monster point, and the faster x axis
        // has covered more of its 2 than y has of its 1.
        Assert.Equal(c.MonsterCamPoint.position, c.target.position);
        Assert.True(c.transform.position.x / 2 > c.transform.position.y);
        // The arrow at the origin turns its forward toward the monster at (0, 10, 0), that is
        // straight up.
        Assert.Equal(new Vector3(0, 1, 0), c.MontserArrow.rotation * Vector3.forward);
        H.Steps(200);
        // Once settled, x and y reach the point's 2 and 1, but z keeps the camera's own -10 rather
        // than the point's 7.
        Assert.Equal(new Vector3(2, 1, -10), c.transform.position);
    }

    [Fact]
    public void CameraStaysInsideItsLimits()
    {
        var c = Cam();
        // A point far outside, at (50, -40), leaves the camera on the corner of its limits: x 5, y
        // -3.
        c.MonsterCamPoint.position = new Vector3(50, -40, 0);
        H.Steps(200);
        Assert.Equal(new Vector3(5, -3, -10), c.transform.position);
    }

    [Fact]
    public void FollowersTrackTheirTargetsAxes()
    {
        Engine.Reset();
        var t = H.Obj("target", 10, 20, 30).transform;
        var z = H.Add<CamFollowOneAxis>("z", 1, 2, 3);
        var x = H.Add<HarrierCamSmoothX>("x", 1, 2, 3);
        var same = H.Add<PositionEquals>("same");
        var ground = H.Add<HarrierGroundFollow>("ground", 1, 2, 3);
        var shadow = H.Add<BlobShadow>("shadow", 1, 2, 3);
        // All five follow one target at (10, 20, 30). After one frame PositionEquals holds it
        // whole, and the ground follower and blob shadow take only its x. The z and x followers
        // are strictly part way there.
        z.target = x.target = same.target = ground.Player = shadow.target = t;
        Engine.Step();
        Assert.Equal(t.position, same.transform.position);
        Assert.Equal(new Vector3(10, 2, 3), ground.transform.position);
        Assert.Equal(new Vector3(10, 2, 3), shadow.transform.position);
        Assert.InRange(z.transform.position.z, 3.1f, 29);
        Assert.InRange(x.transform.position.x, 1.1f, 9);
        // Thirty frames later the x follower is within 0.2 of 10, and after a hundred more the z
        // follower is near 30 with its x and y untouched.
        H.Steps(30);
        Assert.InRange(x.transform.position.x, 9.8f, 10);
        H.Steps(100);
        H.Near(new Vector3(1, 2, 30), z.transform.position);
        // Die removes the shadow, and after the next Engine.Step the stub's == reports the removed
        // object as null.
        shadow.Die();
        Engine.Step();
        Assert.True(shadow == null);
    }

    [Fact]
    public void HarrierCameraTiltsAgainstTheStick()
    {
        Engine.Reset();
        var c = H.Add<Harrier_Camera_Logic>();
        // Full right gives a tilt of -15.6 degrees, read back as 344.4; full left gives +15.6 and
        // a centred stick gives 0. Each is reached within one frame and checked to two decimals.
        foreach (var (input, z) in new[] { (1f, 344.4f), (-1f, 15.6f), (0f, 0f) })
        {
            Engine.SetAxis("Horizontal", input);
            Engine.Step();
            Assert.Equal(z, c.transform.eulerAngles.z, 2);
        }
    }

    [Fact]
    public void ArrowShowsAndPointsOnlyWhileTheShipIsOffScreen()
    {
        Engine.Reset();
        // Renderer.isVisible stays false until the test sets it, which stands for the ship being
        // off screen.
        var ship = H.Obj("ship", 0, 10).AddComponent<Renderer>();
        var a = H.Add<Arrow>();
        a.ShipObject = ship.gameObject;
        a.ArrowRenderer = a.gameObject.AddComponent<Renderer>();
        Engine.Step();
        Assert.True(a.ArrowRenderer.enabled);
        // While shown, the arrow points from the origin toward the ship at (0, 10), that is up.
        Assert.Equal(new Vector3(0, 1, 0), a.transform.rotation * Vector3.forward);
        ship.isVisible = true;
        Engine.Step();
        Assert.False(a.ArrowRenderer.enabled);
    }

    [Fact]
    public void MoversHeadForThePlayerAndSporesPopOnContact()
    {
        Engine.Reset();
        H.Obj("Player", 10, 10, 10);
        var m = H.Add<MoveToward>("m", 0, 0, 0);
        var s = H.Add<SporeBehavior>("s");
        // Both movers run at speed 5 for ten frames, which the expected values show as one unit of
        // travel.
        m.speed = s.speed = 5;
        s.SporeDiePrefab = Engine.Prefab("pop");
        H.Steps(10);
        // MoveToward went one unit on x and one on y and none on z, though the player is at (10,
        // 10, 10). SporeBehavior went one unit along the straight line, 1/sqrt(3) = 0.57735 on
        // each axis.
        Assert.Equal(new Vector3(1, 1, 0), m.transform.position);
        Assert.Equal(new Vector3(0.57735f, 0.57735f, 0.57735f), s.transform.position);
        // Contact destroys the spore and leaves the pop prefab's clone, named pop(Clone), where
        // the spore stood.
        H.Hit(s);
        Engine.Step();
        Assert.True(s == null);
        Assert.Equal(new Vector3(0.57735f, 0.57735f, 0.57735f), GameObject.Find("pop(Clone)").transform.position);
    }

    [Fact]
    public void LookerTurnsItsRightSideToThePlayer()
    {
        Engine.Reset();
        var t = H.Add<Twodlookat>();
        t.player = H.Obj("p", 0, 10).transform;
        t.speed = 90;
        // At 90 degrees a second, the expected 45 degrees is half a second of turning. The later
        // 90 is where the turn stops, with the right side facing the player straight above.
        H.Steps(25);
        Assert.Equal(45, t.transform.eulerAngles.z, 2);
        H.Steps(50);
        Assert.Equal(90, t.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void RotatorsSpinOnTheirOwnAxesFromTheirStartPose()
    {
        Engine.Reset();
        var spin = H.Add<RotateOverTime>();
        spin.speed = 90;
        spin.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        var turn = H.Add<SimpleRotatorCS>();
        turn.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 30));
        // In the same half second, RotateOverTime adds 45 degrees about z to its start pose, which
        // is yawed 90 about y. SimpleRotatorCS adds 45 about y and keeps its 30 degree z tilt.
        H.Steps(25);
        H.Near(new Vector3(0, 90, 45), spin.transform.eulerAngles);
        H.Near(new Vector3(0, 45, 30), turn.transform.eulerAngles);
    }

    [Fact]
    public void RiverJumpsToARandomXEachClipAndPause()
    {
        Engine.Reset();
        var r = H.Add<RiverRandomMovement>("river", 0, 5, 6);
        var anim = r.gameObject.AddComponent<Animator>();
        r.gameObject.AddComponent<Animation>();
        // Clip length 1 plus Added_Time 0.5 gives 1.5 s, or 75 frames, between jumps: none by
        // frame 70, one by 80 and a second by 160.
        r.RiverClip = new AnimationClip { length = 1 };
        r.Added_Time = 0.5f;
        r.Min_X = H.Obj("min", -10).transform;
        r.Max_X = H.Obj("max", 10).transform;
        H.Steps(70);
        Assert.Empty(anim.Triggers);
        // While waiting, Animation.Stop is called once a frame, 70 times in 70 frames.
        Assert.Equal(70, r.animation.Stops);
        H.Steps(10);
        Assert.Equal(new[] { "RiverGo" }, anim.Triggers);
        Assert.InRange(r.transform.position.x, -10, 10);
        // A jump changes only x, within Min_X and Max_X; y and z keep 5 and 6.
        Assert.Equal((5f, 6f), (r.transform.position.y, r.transform.position.z));
        H.Steps(80);
        Assert.Equal(2, anim.Triggers.Count);
    }
}
