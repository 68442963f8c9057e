/*
 * Checks the whole program through Program.Build and Program.Run, comparing the state lines Run
 * prints and the transforms the scripts move. Build empties the scene and resets time, so each
 * test starts with it. The engine, Time, Input and Console output are static and shared by all the
 * tests, and Console stays redirected after Play.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {

    /// <summary>
    /// Paused differs from Playing in every value except toppled, volume and sound.
    /// </summary>
    const string Playing = "timeScale 1 gamePaused False toppled False volume 1 sound Sound_On PlayAreaControls True PauseGame False kinematic False";
    const string Paused = "timeScale 0 gamePaused True toppled False volume 1 sound Sound_On PlayAreaControls False PauseGame True kinematic True";

    // Runs the lines through the program and returns what the last one printed.
    static string Play(params string[] lines) {
        var output = new StringWriter();
        foreach (var line in lines) {
            Console.SetOut(output = new StringWriter());
            Program.Run(line);
        }
        return output.ToString();
    }

    static Transform Find(string name) { return GameObject.Find(name).transform; }

    [Fact]
    public void PauseWaitsSixSecondsInLevel01ThenCancelResumes() {
        Program.Build("Level01");
        // The first pause click comes after 352 frames of 1/60 s, about 5.87 s, and still leaves
        // play running; the next one, at 373 frames or about 6.2 s, pauses.
        Assert.Contains(Playing, Play("click 250 50", "frames 350", "click 50 50"));
        Assert.Contains(Paused, Play("frames 20", "click 50 50"));
        Assert.Contains(Paused, Play("click 50 50"));
        // x 250 falls in Btn_Cancel's inset, 200 to 300.
        Assert.Contains(Playing, Play("click 250 50"));
        Program.Build("Level02");
        Assert.Contains(Paused, Play("click 50 50"));
    }

    [Fact]
    public void HFreezesAndJResumesWithoutThePanels() {
        Program.Build("Level01");
        Assert.Contains("timeScale 0 gamePaused True toppled False volume 1 sound Sound_On PlayAreaControls True PauseGame False", Play("key H"));
        // With timeScale 0 every frame's deltaTime is 0, so the 400 frames advance neither
        // Time.time nor the tweens.
        Assert.Contains(Playing, Play("frames 400", "key J", "click 50 50"));
    }

    [Fact]
    public void SoundButtonTogglesVolumeAndTexture() {
        Program.Build("Level01");
        var off = Play("click 450 50");
        Assert.Contains("Sound Off", off);
        Assert.Contains("volume 0 sound Sound_Off", off);
        // y 150 lies outside the 0 to 100 inset, so this click misses Btn_Sound.
        Assert.Contains("volume 0 sound Sound_Off", Play("click 450 150"));
        var on = Play("click 450 50");
        Assert.Contains("Sound On", on);
        Assert.Contains("volume 1 sound Sound_On", on);
    }

    [Fact]
    public void JarSwingsAndBlockMovesEachLegAfterItsDelay() {
        Program.Build("Level01");
        Play("frames 60");
        // One second in, the 0.5 s delay leaves t = 0.25 of the 2 s tween; easeInOutQuad gives 2
        // times 0.25 squared, 0.125, and 0.125 of the way from 0 to -30 is -3.75.
        Assert.Equal(-3.75, Find("Jar").localRotation.eulerAngles.z, 2);
        Play("frames 250");
        Assert.Equal(30, Find("Jar").localRotation.eulerAngles.z, 3);
        Assert.Equal(5, Find("Block").position.y, 3);
        Play("frames 150");
        Assert.Equal(0, Find("Block").position.y, 3);
    }

    [Fact]
    public void VehicleTurnsAtTheTaggedWaypointsOnly() {
        Program.Build("Level01");
        Assert.Contains("Vehicle (0, 0, 3.44) (270, 180, 0)", Play("touch Vehicle Ground", "frames 60"));
        Assert.Contains("Vehicle (0, 0, 3.32) (270, 0, 0)", Play("touch Vehicle Wp2", "frames 60"));
        Assert.Contains("Vehicle (0, 0, 3.38) (270, 180, 0)", Play("touch Vehicle Wp1", "frames 1"));
    }

    [Fact]
    public void CarToppledOnGroundOnlyCrashes() {
        Program.Build("Level01");
        Assert.Contains(Playing, Play("touch Car Wp1"));
        var crash = Play("touch Car Ground");
        Assert.Contains("Toppled", crash);
        Assert.Contains("timeScale 0 gamePaused True toppled True", crash);
    }

    [Fact]
    public void BallSpinsAndBobsBetweenItsLimits() {
        Program.Build("Level01");
        Play("frames 60");
        Assert.Equal(200, Find("Ball").localRotation.eulerAngles.z, 1);
        float low = 1, high = 1;
        for (int i = 0; i < 100; i++) {
            Play("frames 1");
            low = Math.Min(low, Find("Ball").position.y);
            high = Math.Max(high, Find("Ball").position.y);
        }
        // The bounds leave room for one ballspeed step of 0.05 past 0 and past maxy 2.
        Assert.InRange(low, -0.051, 0.001);
        Assert.InRange(high, 1.999, 2.051);
    }

    [Fact]
    public void GuiButtonCalculations() {
        Program.Build("Level01");
        Assert.Contains("xval 2 xdashval 100 ydashval 5 zval 10", Play("gui 200 100 1000 500"));
        // x fails float.Parse, and Run reports the line instead of throwing.
        Assert.Contains("Can't read", Play("gui 200 x"));
    }
}
