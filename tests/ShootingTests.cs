/*
 * Tests the weapon and projectile scripts: the eight-way gun's aiming and fire rate, the bomb
 * dropper's and ship's cooldowns, the minion shooter's delays, and how bullets spread, move,
 * follow the mouse and expire. Spawned projectiles are counted by their clone name with H.All, and
 * fire timing is bracketed between a frame count where nothing has fired and one where it has, at
 * 0.02 s per frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShootingTests
{
    static AimFunctions Gun()
    {
        Engine.Reset();
        var a = H.Add<AimFunctions>("gun");
        a.gameObject.AddComponent<AudioSource>();
        // Eight target transforms one unit from the origin, one per stick direction, so the aim
        // holder's position shows which one was picked.
        a.tUp = H.Obj("up", 0, 1).transform; a.tUpRight = H.Obj("upRight", 1, 1).transform;
        a.tRight = H.Obj("right", 1, 0).transform; a.tDownRight = H.Obj("downRight", 1, -1).transform;
        a.tDown = H.Obj("down", 0, -1).transform; a.tDownLeft = H.Obj("downLeft", -1, -1).transform;
        a.tLeft = H.Obj("left", -1, 0).transform; a.tUpLeft = H.Obj("upLeft", -1, 1).transform;
        a.AimHolder = H.Obj("holder").transform;
        a.BulletShoot = Engine.Prefab("bullet");
        // 0.51 s is just over 25 frames, so firing can be bracketed at 25 and 26 frames.
        a.TimeBeforeWe_Shoot = 0.51f;
        return a;
    }

    static void Aim(float x, float y)
    {
        Engine.SetAxis("Horizontal", x);
        Engine.SetAxis("Vertical", y);
        Engine.Step();
    }

    [Fact]
    public void GunAimsEightWaysAndFiresAtMostOncePerInterval()
    {
        var a = Gun();
        Engine.SetKey(KeyCode.RightShift, true);
        // Holding shoot: none by 25 frames (0.5 s), and two by 75 (1.5 s), since firings at 0.51
        // and 1.02 s fit but a third at 1.53 s does not.
        H.Steps(25);
        Assert.Empty(H.All("bullet(Clone)"));
        H.Steps(50);
        Assert.Equal(2, H.All("bullet(Clone)").Count);
        foreach (var (x, y, angle) in new[] { (0, 1, 0), (-1, 1, 45), (-1, 0, 90), (-1, -1, 135), (0, -1, 180), (1, -1, 225), (1, 0, 270), (1, 1, 315) })
        {
            Engine.SetKey(KeyCode.RightShift, false);
            // 26 frames (0.52 s) with shoot released let the 0.51 s cooldown pass, so the single
            // frame with shoot held fires exactly one bullet.
            H.Steps(26);
            Aim(x, y);
            Assert.Equal(new Vector3(x, y, 0), a.AimHolder.position);
            Engine.SetKey(KeyCode.RightShift, true);
            Engine.Step();
            var shots = H.All("bullet(Clone)");
            // The count starts at 3 (the 2 earlier bullets plus this one) and grows by one per
            // direction; angles go 45° anticlockwise from up, so left is 90 and right is 270.
            Assert.Equal(angle / 45 + 3, shots.Count);
            Assert.Equal(new Vector3(x, y, 0), shots.Last().transform.position);
            Assert.Equal(angle, shots.Last().transform.eulerAngles.z, 2);
        }
        Assert.True(a.GetComponent<AudioSource>().isPlaying);
        // Ten clips were played, one per bullet: 2 from the hold plus 8 from the loop.
        Assert.Equal(10, a.GetComponent<AudioSource>().Played.Count);
    }

    [Fact]
    public void GunKeepsItsFacingWhenTheStickIsCentred()
    {
        var a = Gun();
        Aim(-1, 0);
        Aim(0, 0);
        Assert.Equal(new Vector3(-1, 0, 0), a.AimHolder.position);
        // A centred stick keeps the last direction, and (1, 0.5) is taken as plain right.
        Aim(1, 0.5f);
        Aim(0, 0);
        Assert.Equal(new Vector3(1, 0, 0), a.AimHolder.position);
    }

    [Fact]
    public void BombsDropBySpaceOrButtonOnOneCooldown()
    {
        Engine.Reset();
        var d = H.Add<BombDropper>("dropper", 1, 2, 3);
        // Turning 90° about y swings the dropper's forward onto +x, so the bomb is expected to fly
        // at (10, 0, 0).
        d.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        d.BulletShoot = Engine.Prefab("bomb").AddComponent<Rigidbody>();
        d.TimeBeforeWeCanDropNewBomb = 1;
        Engine.SetKey(KeyCode.Space, true);
        // With Space held: no bomb by 45 frames (0.9 s), one by 55 (1.1 s).
        H.Steps(45);
        Assert.Empty(H.All("bomb(Clone)"));
        H.Steps(10);
        Engine.SetKey(KeyCode.Space, false);
        var bomb = GameObject.Find("bomb(Clone)").GetComponent<Rigidbody>();
        Assert.Equal(new Vector3(10, 0, 0), bomb.velocity);
        Assert.Equal(2, bomb.transform.position.y);
        // The Bomb button shares Space's cooldown: pressed right after the drop it does nothing,
        // and after 50 more frames it drops a second bomb.
        H.Press("Bomb");
        Assert.Single(H.All("bomb(Clone)"));
        H.Steps(50);
        H.Press("Bomb");
        Assert.Equal(2, H.All("bomb(Clone)").Count);
    }

    [Fact]
    public void ShipFiresWithTheStartRotationUnlessBIsHeld()
    {
        Engine.Reset();
        var s = H.Add<ShipShooterScript>("ship", 1, 0, 0);
        s.BulletRot = H.Obj("rot").transform;
        s.BulletRot.rotation = Quaternion.Euler(new Vector3(0, 0, 30));
        s.BulletShoot = Engine.Prefab("shot");
        s.TimeBeforeWeCanDropNewBomb = 1;
        Engine.Step();
        // BulletRot is reset after the first frame, yet the shot still has its 30° rotation.
        s.BulletRot.rotation = Quaternion.identity;
        Engine.SetKey(KeyCode.Space, true);
        H.Steps(55);
        var shot = H.All("shot(Clone)").Single().transform;
        Assert.Equal(1, shot.position.x);
        Assert.Equal(30, shot.eulerAngles.z, 3);
        // While B is held no further shot comes for 60 frames, even with Space down; one frame
        // after B is let go the next shot appears.
        Engine.SetKey(KeyCode.B, true);
        H.Steps(60);
        Engine.SetKey(KeyCode.B, false);
        Assert.Single(H.All("shot(Clone)"));
        Engine.Step();
        Assert.Equal(2, H.All("shot(Clone)").Count);
    }

    [Fact]
    public void MinionHoldsItsFirstShotThenFiresEveryOneToThreeSeconds()
    {
        Engine.Reset();
        // 100 frames (2 s) are played before the minion exists, so its 2 s first-shot wait must
        // count from when it was added.
        H.Steps(100);
        var m = H.Add<MinionShooter>("minion");
        m.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 45));
        m.Minion_Muzzle = H.Obj("muzzle", 2, 3).transform;
        m.MinionBullet = Engine.Prefab("mb");
        m.TimeBeforeFirstShot = 2;
        // None 95 frames (1.9 s) after adding, one by 105 (2.1 s), placed at the muzzle and
        // rotated like the minion.
        H.Steps(95);
        Assert.Empty(H.All("mb(Clone)"));
        H.Steps(10);
        var shot = H.All("mb(Clone)").Single().transform;
        Assert.Equal(new Vector3(2, 3, 0), shot.position);
        Assert.Equal(45, shot.eulerAngles.z, 2);
        // No second shot within the next 0.9 s, and 2 or 3 shots in total after a further 2.2 s.
        H.Steps(45);
        Assert.Single(H.All("mb(Clone)"));
        H.Steps(110);
        Assert.InRange(H.All("mb(Clone)").Count, 2, 3);
    }

    [Fact]
    public void ThreeBulletsSpreadAlongXOrY()
    {
        Engine.Reset();
        var t = H.Add<ThreeBulletMover>();
        t.bulletSplitFactor = 6;
        t.MiddleBullet = H.Obj("m").transform;
        t.LeftBullet = H.Obj("l").transform;
        t.RightBullet = H.Obj("r").transform;
        // False spreads the three bullets along y after one frame; switching to true and stepping
        // once more gives the second set of positions, built on top of the first.
        t.AimYisTrue_AimXisFalse = false;
        Engine.Step();
        Assert.Equal(new[] { new Vector3(3, 0, 0), new Vector3(3, 0.5f, 0), new Vector3(3, -0.5f, 0) },
            new[] { t.MiddleBullet.localPosition, t.LeftBullet.localPosition, t.RightBullet.localPosition });
        t.AimYisTrue_AimXisFalse = true;
        Engine.Step();
        Assert.Equal(new[] { new Vector3(3, 3, 0), new Vector3(1.5f, 3.5f, 0), new Vector3(4.5f, 2.5f, 0) },
            new[] { t.MiddleBullet.localPosition, t.LeftBullet.localPosition, t.RightBullet.localPosition });
    }

    [Fact]
    public void MinionBulletsHomeOrRise()
    {
        Engine.Reset();
        H.Obj("Player", 10, 10);
        var b = H.Add<MinionBullet_Harrier>();
        b.followSpeed = 5;
        b.speedForward = 2;
        var n = H.Add<MinionBulletNonHarr>("n", 1, 1, 1);
        // After 10 frames the homing bullet is expected at (1, 1, 20) and the non-Harrier one at
        // (1, 101, 1), 100 units above where it started.
        H.Steps(10);
        Assert.Equal(new Vector3(1, 1, 20), b.transform.position);
        Assert.Equal(new Vector3(1, 101, 1), n.transform.localPosition);
    }

    [Fact]
    public void BulletsGoOnContactOrWithAgeAndFollowTheMouse()
    {
        Engine.Reset();
        var old = H.Add<BulletCS>();
        old.maxLifetime = 1;
        var hit = H.Add<BulletCS>();
        var steered = H.Add<BulletMouseControl>("steered", 0, 0, 4);
        // Mouse input of (2, −1) for one frame moves the steered bullet to (10, −5) and keeps its
        // z at 4.
        Engine.SetAxis("Mouse X", 2);
        Engine.SetAxis("Mouse Y", -1);
        Engine.Step();
        Assert.Equal(new Vector3(10, -5, 4), steered.transform.position);
        // The hit bullet is gone within 45 frames, while the old one survives to 46 frames (0.92
        // s) of its 1 s lifetime and is gone by 56 (1.12 s).
        H.Hit(hit);
        H.Steps(45);
        Assert.True(hit == null);
        Assert.True(old != null);
        H.Steps(10);
        Assert.True(old == null);
    }
}
