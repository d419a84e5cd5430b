/*
 * Plays scenes through Program.Start and Program.Step, one text action per step. Each test then
 * checks the console output, Engine.objects, Engine.sceneName or Program.Show(). Console, Engine
 * and Application are static and shared, so tests run one at a time. Each test begins by
 * redirecting Console and loading its scene, which resets what the previous test left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's frame and scene are static, as in one Unity player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scenes as the example builds them, one action a line, as a player would.</summary>
public class GameTests
{
    /// <summary>
    /// Console output goes to a fresh writer, so prints and sound lines from Start and from every
    /// step are captured. isQuitting is cleared because a quit in an earlier test would otherwise
    /// still read true.
    /// </summary>
    static string Run(string scene, params string[] lines)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Application.isQuitting = false;
        Program.Start(scene);
        Array.ForEach(lines, Program.Step);
        return output.ToString();
    }

    /// <summary>
    /// Baskets come first, then outs: Shots(2, 3) gives basket, basket, out, out, out.
    /// </summary>
    static string[] Shots(int baskets, int outs) =>
        Enumerable.Repeat("basket", baskets).Concat(Enumerable.Repeat("out", outs)).ToArray();

    /// <summary>
    /// Returns the first object with that name in Engine.objects, or null if there is none.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

    [Fact]
    public void SplashFadesInAndOutThenLoadsMenuAtEightSeconds()
    {
        Run("Splash");
        var image = Find("SplashImage").GetComponent<Image>().canvasRenderer;
        Assert.Equal(0f, image.GetAlpha());
        var alphas = new List<float>();
        foreach (string wait in new[] { "wait 0.75", "wait 3.75", "wait 1.25", "wait 1.25" })
        {
            Program.Step(wait);
            alphas.Add(image.GetAlpha());
        }
        Assert.Equal(new[] { 0.5f, 1f, 0.5f, 0f }, alphas); // at 0.75 s, 4.5 s, 5.75 s and 7 s
        // The waits add up to 7 s, so 7.9375 s is still the splash; the next 0.0625 s reaches 8 s
        // exactly.
        Program.Step("wait 0.9375");
        Assert.Equal("Splash", Engine.sceneName);
        Program.Step("wait 0.0625");
        Assert.Equal("Menu", Engine.sceneName);
    }

    [Fact]
    public void TouchOnTheBallDragsItAndReleaseGivesBackGravityAndBounce()
    {
        Run("Level1");
        var ball = Find("Ball");
        var rb = ball.GetComponent<Rigidbody2D>();
        var collider = ball.GetComponent<CircleCollider2D>();
        // The velocity is set before the touch so the test can show that grabbing zeroes it.
        rb.velocity = new Vector2(3, -2); // the ball is flying
        // The ball sits at (-11, 1) with the default radius of 0.5. Here dx = dy = 0.2, and 0.04 +
        // 0.04 = 0.08 ≤ 0.25, so the touch hits it.
        Program.Step("touch began -10.8 1.2");
        Assert.Equal((0f, 0f, 0f, true), (rb.velocity.x, rb.velocity.y, rb.gravityScale, rb.freezeRotation));
        Assert.Null(collider.sharedMaterial);
        Program.Step("touch moved -10.7 1.3");
        // Grabbed at (-10.8, 1.2) with the ball at (-11, 1), the offset is (-0.2, -0.2). Moving to
        // (-10.7, 1.3) puts the ball at (-10.9, 1.1), compared to 3 digits because of float
        // rounding.
        Assert.Equal(-10.9f, ball.transform.position.x, 3); // the grab offset is kept
        Assert.Equal(1.1f, ball.transform.position.y, 3);
        Program.Step("touch ended -10.7 1.3");
        Assert.Equal((2f, false), (rb.gravityScale, rb.freezeRotation));
        Assert.Equal(0.75f, collider.sharedMaterial.bounciness);
    }

    [Fact]
    public void TouchOffTheBallMovesNothingAndAFallenBallGoesBackToTheCheckpoint()
    {
        // (0, 0) lies about 11 units from the ball, so nothing is grabbed and the later move drags
        // nothing.
        Run("Level1", "touch began 0 0", "touch moved -10.8 1.2");
        var ball = Find("Ball");
        Assert.Equal((-11f, 1f), (ball.transform.position.x, ball.transform.position.y));
        Assert.NotNull(ball.GetComponent<CircleCollider2D>().sharedMaterial);

        ball.transform.position = new Vector3(-3, -7.5f, 0); // no physics runs here: where a fall takes it
        // One short wait lets the scripts run a frame and notice the fall.
        Program.Step("wait 0.0625");
        Assert.Equal((-11f, 1f, -2f), (ball.transform.position.x, ball.transform.position.y, ball.transform.position.z));
        var rb = ball.GetComponent<Rigidbody2D>();
        Assert.Equal(RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation, rb.constraints);
        Program.Step("touch began -11 1"); // held there until the player throws it again
        Program.Step("touch ended -11 1");
        Assert.Equal((RigidbodyConstraints2D.None, 2f), (rb.constraints, rb.gravityScale));
    }

    [Fact]
    public void EachShotLightsItsSlotCountsDownAndPlaysItsSound()
    {
        string output = Run("Level1", "basket", "out");
        // One basket and one out leave 5 of the 7 balls.
        Assert.EndsWith("\"Kalan Top : 5\" | lit: Image Red2", Program.Show());
        Assert.Matches("♪ Basket\\s+.*\\s+♪ Out", output);
        // Together with the first two shots this makes 3 baskets and 4 outs, seven balls in all,
        // so the level passes.
        Array.ForEach(Shots(2, 3), Program.Step);
        Assert.Equal("LevelPassed", Engine.sceneName);
    }

    [Fact]
    public void ALevelPassesOnThreeBasketsOfSevenAndStartsAgainOnTwo()
    {
        // Seven balls with only 2 baskets fail the level, which then starts again empty.
        string output = Run("Level1", Shots(2, 5));
        Assert.Contains("Level Başarısız", output);
        Assert.Equal("[Level1] | ball (-11, 1) | \"\"", Program.Show());

        // The seventh ball is the third basket: it counts, and its marker and "Kalan Top : 0" still show.
        Array.ForEach(Shots(0, 4).Concat(Shots(2, 0)).ToArray(), Program.Step);
        // These are taken before the seventh shot, so the check below reads the level's own
        // objects after the pass scene has loaded.
        var kalanTop = Find("Kalan Top").GetComponent<Text>();
        var lastMarker = Find("Image7");
        Program.Step("basket");
        Assert.Equal("LevelPassed", Engine.sceneName);
        Assert.Equal(("Kalan Top : 0", true), (kalanTop.text, lastMarker.activeSelf));
        Assert.Contains("\"Skor : 3\"", Program.Show()); // the failed try before does not count
    }

    [Fact]
    public void EachLevelLoadsItsOwnPassSceneShowingItsScoreAndItsNextLevel()
    {
        for (int n = 1; n <= 10; n++)
        {
            foreach (var type in typeof(Skor).Assembly.GetTypes())
                type.GetField("count")?.SetValue(null, 0); // as at launch, so a pass screen that read another level's count would show 0
            // A failed try of 2 baskets among outs, on other slots each level, then a pass that
            // shoots the other way on every slot: each of the fourteen markers is lit once.
            string[] fail = Enumerable.Range(1, 7).Select(i => (i + n) % 7 is 0 or 3 ? "basket" : "out").ToArray();
            string[] pass = fail.Select(shot => shot == "basket" ? "out" : "basket").ToArray();
            Run("Level" + n);
            foreach (string[] shots in new[] { fail, pass })
            {
                // The markers are listed before the shots, so the lit ones can be compared
                // afterwards.
                var markers = Program.Markers().ToList();
                Array.ForEach(shots, Program.Step);
                // Shot i, counted from 0, lights "Image" for a basket or "Red" for an out, with
                // suffix i + 1 except on the first shot, which has none. For example, an out on
                // the second shot lights "Red2". Both sides are sorted, so the order of lighting
                // does not matter.
                Assert.Equal(shots.Select((shot, i) => (shot == "basket" ? "Image" : "Red") + (i > 0 ? i + 1 : "")).Order(),
                    markers.Where(o => o.activeSelf).Select(o => o.name).Order());
                if (shots == fail)
                    Assert.Equal("[Level" + n + "] | ball (-11, 1) | \"\"", Program.Show()); // the level starts again
            }
            // Level1 passes to "LevelPassed" with no number, LevelN to "LevelPassedN", and Level10
            // to "Finish".
            Assert.Equal(n == 10 ? "Finish" : "LevelPassed" + (n > 1 ? n : ""), Engine.sceneName);
            if (n > 6 && n < 10)
                continue; // no script of LevelPassed7 … LevelPassed9 is in the code
            Assert.Contains("\"Skor : 5\"", Program.Show());
            if (n == 10)
                continue;
            // This checks only the button, since the next loop pass loads its level anew through
            // Run.
            Program.Step("next");
            Assert.Equal("Level" + (n + 1), Engine.sceneName);
        }
    }

    [Fact]
    public void LevelPassedKeepsTheScreenAwakeAndQuits()
    {
        // Starting at 0 proves the pass scene sets NeverSleep rather than finding it already set.
        Screen.sleepTimeout = 0;
        Run("Level1", Shots(3, 4));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Program.Step("quit");
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void FinishShowsTheLastLevelsScoreAndQuits()
    {
        // Four baskets on the last level reach Finish, which shows that level's score of 4.
        Run("Level10", Shots(4, 3));
        Assert.Equal("[Finish] | \"Skor : 4\"", Program.Show());
        Program.Step("quit");
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void EscapeQuitsWhenTheAdSdkDoesNotHandleTheBackPress()
    {
        string output = Run("Menu", "wait 1");
        Assert.Contains("no ad loaded", output); // Start asked the ad SDK for an ad
        Assert.False(Application.isQuitting);
        Program.Step("escape");
        Assert.True(Application.isQuitting);
    }
}

/// <summary>No scene holds SphereController: it is wired here and started by the stand-in's frame.</summary>
public class SphereControllerTests
{
    /// <summary>
    /// Kept static so a test can read the output of its latest Spheres call.
    /// </summary>
    static StringWriter output;

    static (SphereController, GameObject[]) Spheres(int white, int green, int red)
    {
        Console.SetOut(output = new StringWriter());
        Program.Start("Empty");
        var controller = new GameObject("Spheres").AddComponent<SphereController>();
        var all = new List<GameObject>();
        List<GameObject> Make(int count)
        {
            // Names repeat across colours ("Sphere0" in each list), so Shown goes by position in
            // all rather than by name.
            var made = Enumerable.Range(0, count).Select(i => new GameObject("Sphere" + i)).ToList();
            all.AddRange(made);
            return made;
        }
        (controller.WhiteSpheres, controller.GreenSpheres, controller.RedSpheres) = (Make(white), Make(green), Make(red));
        Engine.Frame(1f / 16);
        return (controller, all.ToArray());
    }

    /// <summary>
    /// One digit per sphere, in white, green, red order: 1 for active, 0 for inactive.
    /// </summary>
    static string Shown(GameObject[] all) => string.Concat(all.Select(o => o.activeSelf ? "1" : "0"));

    [Fact]
    public void StartsWhiteAndShowsOneColourASlot()
    {
        var (controller, all) = Spheres(3, 3, 3);
        Assert.Equal("111" + "000" + "000", Shown(all));
        controller.SetAllSpheres(SphereController.SphereColor.Green);
        Assert.Equal("000" + "111" + "000", Shown(all));
        Assert.True(controller.SetSphereColor(1, SphereController.SphereColor.Red));
        // Only slot 1 changes: its green sphere goes off and its red one comes on.
        Assert.Equal("000" + "101" + "010", Shown(all));
    }

    [Fact]
    public void RefusesAnIndexOutOfRangeAndListsOfDifferentLengths()
    {
        var (controller, all) = Spheres(2, 2, 2);
        // With two spheres a colour, index 2 is past the end and -1 is below it; both are refused
        // and nothing changes.
        Assert.False(controller.SetSphereColor(2, SphereController.SphereColor.Red));
        Assert.False(controller.SetSphereColor(-1, SphereController.SphereColor.Red));
        Assert.Equal("11" + "00" + "00", Shown(all));

        (controller, _) = Spheres(2, 2, 1);
        Assert.Contains("Different number of sphere gameobjects", output.ToString());
        // With the red list shorter, even index 0 is refused.
        Assert.False(controller.SetSphereColor(0, SphereController.SphereColor.Green));
    }
}
