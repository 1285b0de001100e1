/*
 * Runs xUnit tests on the scene that Example.BuildScene sets up, redirecting Console.Out into a
 * StringWriter so that assertions can search everything the stubs print. The constructor builds
 * the scene, and Dispose destroys the ad controller, clears its static field, reloads the scene
 * and restores the console and Application.isPlaying. Time and input advance only through
 * PlayerLoop.Frame, and public methods are called by reflection, as the program's input loop does.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test starts in the scene that the program builds; they share static state, so they run one
// at a time and leave it as they found it.
public class Tests : IDisposable
{
    private readonly StringWriter output = new();
    private readonly TextWriter console = Console.Out;

    public Tests()
    {
        Console.SetOut(output);
        Example.BuildScene();
    }

    public void Dispose()
    {
        // LoadScene spares objects marked by DontDestroyOnLoad, so the controller is destroyed
        // directly, and its static field is cleared so that nothing of it is left for the next
        // test's BuildScene.
        UnityEngine.Object.DestroyImmediate(myAdController._AdController.gameObject);
        myAdController._AdController = null;
        PlayerLoop.LoadScene();
        // A test that ends with the exit request, and without pingce, leaves this false, and every
        // later Frame would then return at once.
        Application.isPlaying = true;
        Console.SetOut(console);
    }

    [Theory]
    [InlineData("EmitTheParticles", true)]
    [InlineData("EmitParticlesWithoutSound", false)]
    public void ParticlesShineForTwoSecondsWithOrWithoutTheSparkle(string emit, bool sound)
    {
        PlayerLoop.Frame(0, KeyCode.None);
        typeof(EmitShineParticles).GetMethod(emit).Invoke(EmitShineParticles.Instance, null);
        // The stop is expected only after two seconds in total: it must be absent after 1.5 and
        // present after a further 0.5.
        PlayerLoop.Frame(1.5f, KeyCode.None);
        Assert.Contains("particles start", output.ToString());
        Assert.DoesNotContain("particles stop", output.ToString());
        PlayerLoop.Frame(0.5f, KeyCode.None);
        Assert.Contains("particles stop", output.ToString());
        Assert.Equal(sound, output.ToString().Contains("the sound plays"));
    }

    [Fact]
    public void InstanceIsFoundInTheSceneAndThenSetByStart()
    {
        EmitShineParticles.Instance = null;
        EmitShineParticles found = EmitShineParticles.Instance;
        Assert.True(found);
        // LoadScene destroys the Shine object that found came from, so after the rebuild and the
        // first frame, Instance must be a different, live component.
        PlayerLoop.LoadScene();
        Example.BuildScene();
        PlayerLoop.Frame(0, KeyCode.None);
        Assert.True(EmitShineParticles.Instance);
        Assert.NotSame(found, EmitShineParticles.Instance);
    }

    [Fact]
    public void FirstStartSetsDefaultsAndLaterStartsKeepThePlayersChoice()
    {
        Player.Instance.InitializePreferences();
        Assert.Equal((1, 1, 0), (Player.Instance.SOUNDENABLED, Player.Instance.SHOWADS, Player.Instance.RATECLICKED));
        Player.Instance.SOUNDENABLED = 0;
        // The 0 written between the two calls must survive, since PlayerPrefs now has the key.
        Player.Instance.InitializePreferences();
        Assert.Equal(0, Player.Instance.SOUNDENABLED);
    }

    [Fact]
    public void ASecondControllerIsDestroyedAtOnce()
    {
        myAdController first = myAdController._AdController;
        // AddComponent sends Awake before returning, so a false result means the second controller
        // was already destroyed during Awake.
        Assert.False(new GameObject("AdController").AddComponent<myAdController>());
        Assert.True(first);
        Assert.Same(first, myAdController._AdController);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void EachRequestLogsInYellowAndReachesTheActivityUnlessPingce(bool pingce)
    {
        myAdController._AdController.pingce = pingce;
        foreach (string request in new[] { "ShowAD", "ShowChangeSceneAD", "ShowVideo", "feedback", "exit" })
        {
            typeof(myAdController).GetMethod(request).Invoke(myAdController._AdController, null);
            Assert.Contains("<color=yellow>" + request + "</color>", output.ToString());
            // The Android stub prints currentActivity calls, so with pingce each request is still
            // logged but nothing reaches the activity, and exit leaves the game playing.
            Assert.Equal(!pingce, output.ToString().Contains("currentActivity." + request + "()"));
        }
        Assert.Equal(!pingce, Application.isPlaying);
    }

    [Fact]
    public void EscapeInAFrameRunsExit()
    {
        PlayerLoop.Frame(0, KeyCode.Escape);
        PlayerLoop.Frame(0, KeyCode.None);
        // Split gives two pieces only when the text occurs exactly once, so the second frame,
        // without Escape, must not exit again.
        Assert.Equal(2, output.ToString().Split("currentActivity.exit()").Length);
    }
}
