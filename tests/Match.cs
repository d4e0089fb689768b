using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the match scene on the engine stand-in's frame loop, as the start does.
/// </summary>
static class Match
{
    /// <summary>A new game, as the menu starts it: the scene loads and its first frame runs.</summary>
    public static void NewGame()
    {
        Ball.newGame = true;
        GameOverScreen.adCycle = 0;
        CloseHouseAd.buttonClosed = false;
        ReviveScript.reviveClosed = false;
        AchievementController.idJuggler = false;
        AchievementController.idCleanSheet = false;
        Application.internetReachability = NetworkReachability.NotReachable;
        GameScene.Play();
    }

    /// <summary>The kick comes at once; the ball then flies from (x, y, z) straight at the goal, with no curl.</summary>
    public static void Shot(float x, float y, float z)
    {
        Ball.timeToKick = 0f;
        for (int n = 0; n < 5 && Ball.rb.velocity.z == 0f; n++) Engine.Step();
        Assert.NotEqual(0f, Ball.rb.velocity.z);
        Ball.ballCurl = 0f;
        Ball.rb.transform.position = new Vector3(x, y, z);
        Ball.rb.velocity = new Vector3(0f, 0f, -20f);
    }

    /// <summary>Ten shots on target end the match.</summary>
    public static void End()
    {
        Ball.ballsOnTarget = 10;
        Engine.Step();
    }

    /// <summary>Taps a button on the screen, then a frame passes.</summary>
    public static void Tap(string name)
    {
        Assert.True(Engine.Tap(name), name + " is not on the screen");
        Engine.Step();
    }

    public static void Online()
    {
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }
}
