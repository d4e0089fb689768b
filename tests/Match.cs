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
        GameOverScreen.i = 0;
        CloseHouseAd.buttonClosed = false;
        ReviveScript.reviveClosed = false;
        AchievementController.idJuggler = false;
        AchievementController.idCleanSheet = false;
        Application.internetReachability = NetworkReachability.NotReachable;
        Load();
    }

    /// <summary>Loads the match scene again, as the menu's play button does.</summary>
    public static void Load()
    {
        GameScene.Register();
        Engine.Load(1);
        Engine.Step();
    }

    public static void Gloves(float x, float y)
    {
        GameScene.gloves.transform.position = new Vector3(x, y, 0f);
    }
}
