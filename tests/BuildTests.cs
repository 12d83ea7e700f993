/*
 * Smoke tests that two script groups start and answer: starting the Admob script must print its
 * banner-loaded message, and the camera frustum, transform-array Contains and vector Sum
 * extensions must give the expected results.
 */
using System;
using System.IO;
using ProGrids2;
using UnityEngine;
using Xunit;

public class BuildTests
{
    [Fact]
    public void AdmobStartLoadsTheBannerAndHearsItLoaded()
    {
        Engine.Reset();
        var output = new StringWriter();
        var console = Console.Out;
        // Output goes to a StringWriter so the printed message can be searched, and the old writer
        // is put back before the assert.
        Console.SetOut(output);
        H.Add<Admob>();
        Engine.Step();
        Console.SetOut(console);
        Assert.Contains("HandleAdLoaded event received.", output.ToString());
    }

    [Fact]
    public void ProGridsExtensions()
    {
        Engine.Reset();
        var cam = H.Add<Camera>();
        Assert.True(cam.InFrustum(new Vector3(1, 1, 10)));
        Assert.False(cam.InFrustum(new Vector3(0, 0, -10)));
        Assert.False(cam.InFrustum(new Vector3(100, 0, 10)));
        var a = H.Obj().transform;
        Assert.True(new[] { H.Obj().transform, a }.Contains(a));
        Assert.False(new[] { a }.Contains(H.Obj().transform));
        Assert.Equal(6f, new Vector3(1, 2, 3).Sum());
    }
}
