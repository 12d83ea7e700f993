/*
 * Xunit tests of player controls, timed and contact removals, a trigger platform and scrolling
 * backdrops. Helpers set the Horizontal and Vertical axes and take one Engine.Step, read the
 * facing an Animator holds, and read a material's _MainTex offset as a Vector3 so it compares like
 * a position. The control numbers are consistent with a frame of 0.02 s.
 */
using UnityEngine;
using Xunit;

public class ControlTests
{
    /// <summary>
    /// Builds the script under test with an Animator, whose x and y floats Facing reads, and a
    /// CharacterController on the same object.
    /// </summary>
    static T Mover<T>() where T : Component
    {
        Engine.Reset();
        var m = H.Add<T>();
        m.gameObject.AddComponent<Animator>();
        m.gameObject.AddComponent<CharacterController>();
        return m;
    }

    static void Stick(float x, float y)
    {
        Engine.SetAxis("Horizontal", x);
        Engine.SetAxis("Vertical", y);
        Engine.Step();
    }

    /// <summary>
    /// Animator.GetFloat gives 0 for a float never set, so a facing that was never written reads
    /// (0, 0).
    /// </summary>
    static (float, float) Facing(Component c) => (c.GetComponent<Animator>().GetFloat("x"), c.GetComponent<Animator>().GetFloat("y"));

    [Fact]
    public void ShipMovesNoFasterDiagonallyAndKeepsItsFacingWhenIdle()
    {
        var s = Mover<ShipControllerScript>();
        s.speed = 10;
        // At speed 10, a full diagonal stick moves 10 × 0.02 × 0.7071 = 0.1414 on each of x and z,
        // so the move is no longer than a straight push. Full left then moves x by 0.2, from
        // 0.1414 to -0.0586.
        Stick(1, 1);
        H.Near(new Vector3(0.1414f, 0, 0.1414f), s.transform.position);
        Stick(-1, 0);
        H.Near(new Vector3(-0.0586f, 0, 0.1414f), s.transform.position);
        Stick(0, 0);
        H.Near(new Vector3(-0.0586f, 0, 0.1414f), s.transform.position);
        // A centred stick leaves both the position and the last facing, left, in place.
        Assert.Equal((-1f, 0f), Facing(s));
    }

    [Fact]
    public void ShooterFacingFollowsTheStick()
    {
        var s = Mover<ShooterController>();
        Stick(0.5f, -1);
        // ShooterController's facing is the raw stick, so centring it gives (0, 0), unlike the
        // ship.
        Assert.Equal((0.5f, -1f), Facing(s));
        Stick(0, 0);
        Assert.Equal((0f, 0f), Facing(s));
    }

    [Fact]
    public void PuzzleDotMovesInXAndZ()
    {
        var d = Mover<PuzzleDotPlayer>();
        Stick(1, -1);
        // The dot moves the full 0.2 on each axis in one frame, with no diagonal scaling; the
        // vertical stick drives z.
        Assert.Equal(new Vector3(0.2f, 0, -0.2f), d.transform.position);
    }

    /// <summary>
    /// Sets up a mover between a at x 0 and b at x 100. All four point places share one x, so the
    /// point lands there whichever place is picked.
    /// </summary>
    static PingPongPrefab Pong(float point, float switchDistance)
    {
        Engine.Reset();
        var p = H.Add<PingPongPrefab>("mover");
        p.Mover1 = p.transform;
        p.Mover1_A = H.Obj("a").transform;
        p.Mover1_B = H.Obj("b", 100).transform;
        p.Point = H.Obj("point").transform;
        p.Point_place_1 = p.Point_place_2 = p.Point_place_3 = p.Point_place_4 = H.Obj("place", point).transform;
        p.EwCoolLight = H.Obj("light");
        p.Switch_Distance = switchDistance;
        return p;
    }

    [Fact]
    public void PingPongStopsOnAAndLightsWhenRestartedNearThePoint()
    {
        var p = Pong(50, 60);
        // The first frame puts the point at its place, x 50, and leaves the light off.
        Engine.Step();
        Assert.Equal(50, p.Point.position.x);
        Assert.False(p.EwCoolLight.activeSelf);
        float most = 0;
        // Fifteen frames reach b at 100 and start back, so the peak is exactly 100 and the last
        // position is below it.
        for (int i = 0; i < 15; i++, Engine.Step()) most = System.Math.Max(most, p.transform.position.x);
        Assert.Equal(100, most);
        Assert.True(p.transform.position.x < 100);
        // The first press of A stops the mover, and it stays still over five frames.
        H.Press("A");
        var at = p.transform.position;
        H.Steps(5);
        Assert.Equal(at, p.transform.position);
        // The second press, with the mover within the switch distance of 60 from the point at 50,
        // turns the light on and keeps the mover where it stopped.
        H.Press("A");
        H.Steps(5);
        Assert.True(p.EwCoolLight.activeSelf);
        Assert.Equal(at, p.transform.position);
    }

    [Fact]
    public void PingPongRestartedFarFromThePointJustMovesOn()
    {
        // With the point at 1000 and a switch distance of 5, the restart is far from the point.
        // The mover moves again in the next frame and the light stays off.
        var p = Pong(1000, 5);
        H.Steps(3);
        H.Press("A");
        H.Press("A");
        var at = p.transform.position;
        Engine.Step();
        Assert.NotEqual(at, p.transform.position);
        Assert.False(p.EwCoolLight.activeSelf);
    }

    [Fact]
    public void TimedRemovals()
    {
        // Die's lifetime of 1 s falls between 45 frames (0.9 s) and 55 (1.1 s). ClipDie lasts the
        // clip's 2 s, which falls between 100 and 110 frames.
        Engine.Reset();
        var d = H.Add<Die>();
        d.timeBeforDieath = 1;
        var c = H.Add<ClipDie>();
        c.ClipTimeRef = new AnimationClip { length = 2 };
        H.Steps(45);
        Assert.True(d != null);
        H.Steps(10);
        Assert.True(d == null);
        H.Steps(45);
        Assert.True(c != null);
        H.Steps(10);
        Assert.True(c == null);
    }

    [Fact]
    public void StillAndTouchedObjectsExplode()
    {
        Engine.Reset();
        var still = H.Add<IfStillDestroy>("still", 5, 5);
        var touched = H.Add<OnTriggerDie>("touched", 1, 2, 3);
        still.ExploFab = touched.ExploFab = Engine.Prefab("boom");
        // The still object is moved one unit right before each of three frames, ending at x 8, and
        // then left alone. It survives while moving and is expected to explode within the next two
        // frames.
        for (int i = 0; i < 3; i++, still.transform.position += new Vector3(1, 0, 0)) Engine.Step();
        Assert.True(still != null);
        H.Hit(touched);
        H.Steps(2);
        Assert.True(still == null && touched == null);
        // Both explosions are clones of the boom prefab at each object's position: touched first
        // at (1, 2, 3), then still at (8, 5, 0).
        Assert.Equal(new[] { new Vector3(1, 2, 3), new Vector3(8, 5, 0) }, H.All("boom(Clone)").ConvertAll(g => g.transform.position));
    }

    [Fact]
    public void PlatformShowsOnlyWhileSomethingIsInTheTrigger()
    {
        Engine.Reset();
        var t = H.Add<Trig>();
        t.platform = H.Obj("platform");
        // Trig hides its platform on the first frame, shows it on contact, and hides it again when
        // OnTriggerExit is sent through SendMessage.
        Engine.Step();
        Assert.False(t.platform.activeSelf);
        H.Hit(t);
        Assert.True(t.platform.activeSelf);
        t.gameObject.SendMessage("OnTriggerExit");
        Assert.False(t.platform.activeSelf);
    }

    /// <summary>
    /// The stub Material returns (0, 0) for an offset never set.
    /// </summary>
    static Vector3 Offset(Component c)
    {
        var o = c.renderer.material.GetTextureOffset("_MainTex");
        return new Vector3(o.x, o.y, 0);
    }

    [Fact]
    public void BackdropsScrollWithTimeAndAgainstTheStick()
    {
        Engine.Reset();
        var uv = H.Add<UVMoving>();
        uv.gameObject.AddComponent<Renderer>();
        uv.Xoffset = 1;
        uv.Yoffset = 2;
        var back = H.Add<BackDropUV>();
        back.gameObject.AddComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0, 0.5f));
        Engine.SetAxis("Horizontal", 1);
        // UVMoving scrolls with time by its offsets. BackDropUV moves x by 0.0002 a frame against
        // the stick: 50 frames of full right give -0.01, a centred stick changes nothing, and 5
        // frames of full left bring it to -0.009. The 0.5 y set beforehand is expected back at 0.
        H.Steps(50);
        H.Near(new Vector3(0.5f, 1, 0), Offset(uv));
        H.Near(new Vector3(-0.01f, 0, 0), Offset(back));
        Engine.SetAxis("Horizontal", 0);
        H.Steps(5);
        Assert.Equal(-0.01f, Offset(back).x, 5);
        Engine.SetAxis("Horizontal", -1);
        H.Steps(5);
        Assert.Equal(-0.009f, Offset(back).x, 5);
    }

    [Fact]
    public void HarrierBackdropClimbsWithTheStickAndKeepsXWithout()
    {
        // StageTests.Stage supplies the UVSpeed for the y scroll, which tracks Time.time × UVSpeed
        // whatever the stick does. x reaches 5.01 with HarHor right, holds when it is centred, and
        // ends at 5 to four places after HarHor -0.6.
        var p = StageTests.Stage();
        var uv = H.Add<HarrierUvMove>();
        uv.gameObject.AddComponent<Renderer>();
        uv.Xoffset = 1;
        uv.Yoffset = 1;
        Engine.SetAxis("HarHor", 1);
        H.Steps(2);
        H.Near(new Vector3(5.01f, Time.time * p.UVSpeed, 0), Offset(uv));
        Engine.SetAxis("HarHor", 0);
        H.Steps(3);
        H.Near(new Vector3(5.01f, Time.time * p.UVSpeed, 0), Offset(uv));
        Engine.SetAxis("HarHor", -0.6f);
        H.Steps(3);
        Assert.Equal(5f, Offset(uv).x, 4);
    }
}
