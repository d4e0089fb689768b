using UnityEngine;
using Xunit;

public class MatchEndTests
{
    [Fact]
    public void TenthShotOnTargetEndsTheMatch()
    {
        Match.NewGame();
        // Starting at 9 on target and 6 saved, one saved shot makes 10 and 7, which the game-over
        // text reports as 7/10.
        Ball.ballsOnTarget = 9;
        Ball.ballsSaved = 6;
        Match.Shot(0f, 0f, 3f);                                                         // saved
        Engine.Run(1f);

        Assert.True(GameScene.refereeWhistle.isPlaying);
        Assert.Equal(10, Ball.ballsOnTargetTotal);
        Assert.Equal(7, Ball.ballsSavedTotal);
        Assert.True(GameScene.gameOverScreen.activeSelf);
        Assert.Equal("You saved 7/10 shots on target!", GameScene.gameOverText.text);
        Assert.False(GameScene.pauseButton.activeSelf);
    }

    [Fact]
    public void ReviveGivesALifeBackAndTheOfferRunsOutIntoGameOver()
    {
        Match.NewGame();
        // Moving the gloves aside to x 20 lets the shot go in, taking the last life so the revive
        // offer opens.
        GameScene.MoveGloves(20f, 0f);
        Ball.lives = 1;
        Match.Shot(0f, 0f, 3f);
        Engine.Run(1.5f);
        Assert.True(GameScene.reviveCanvas.activeSelf);
        Assert.InRange(GameScene.reviveTimer.fillAmount, 0.7f, 0.8f);                   // about 1.3 s of 5

        Match.Tap("Revive");
        Assert.Equal(1, Ball.lives);
        Assert.False(GameScene.reviveCanvas.activeSelf);
        Engine.Run(6.5f);                                                               // the next kick goes in
        Assert.Equal(0, Ball.lives);
        // With no lives again, 5 s more lets the offer's timer run out into game over.
        Engine.Run(5f);
        Assert.False(GameScene.reviveCanvas.activeSelf);
        Assert.True(GameScene.gameOverScreen.activeSelf);
        Assert.Equal("You ran out of lives", GameScene.gameOverText.text);
    }

    [Fact]
    public void ReviveIsOfferedUpToLevel7OnlyBeforeTenShotsOnTarget()
    {
        // At level 7 the offer comes with 9 on target but not with 10, while at level 8 it still
        // comes with 10 on target.
        Assert.True(Offered(7, 9));
        Assert.False(Offered(7, 10));
        Assert.True(Offered(8, 10));
    }

    static bool Offered(int level, int onTarget)
    {
        Match.NewGame();
        Ball.level = level;
        Ball.lives = 0;
        Ball.ballsOnTarget = onTarget;
        Engine.Step();
        return GameScene.reviveCanvas.activeSelf;
    }

    [Fact]
    public void ContinueOnlineShowsAnInterstitialAndGoesOn()
    {
        Match.NewGame();
        Match.Online();
        // The ad count is read before Continue because it is static and may already have been
        // raised by earlier tests in the run.
        int shown = PluginInterface.AdmobInstance.interstitialsShown;
        Match.End();
        Match.Tap("Continue");

        Assert.Equal(shown + 1, PluginInterface.AdmobInstance.interstitialsShown);
        Assert.False(GameScene.houseAd.activeSelf);
        Assert.False(GameScene.gameOverScreen.activeSelf);
        Assert.True(GameScene.loadingCanvas.activeSelf);
    }

    [Fact]
    public void EachShowingGetsOneAdAndEveryThirdIsAHouseAd()
    {
        Match.NewGame();                                                                // offline
        Match.End();
        Match.Tap("Continue");
        Assert.True(GameScene.houseAd.activeSelf);
        Match.Tap("Continue");                                                          // still showing: no second ad
        Assert.Equal(1, GameOverScreen.adCycle);
        Match.Tap("CloseAd");

        Match.Online();
        int shown = PluginInterface.AdmobInstance.interstitialsShown;
        // Play without NewGame keeps adCycle, so the cycle runs on. The first Continue gave a
        // house ad and this second one gives an interstitial. The third gives a house ad again
        // even when online.
        GameScene.Play();
        Match.End();
        Match.Tap("Continue");
        Assert.Equal(shown + 1, PluginInterface.AdmobInstance.interstitialsShown);
        GameScene.Play();
        Match.End();
        Match.Tap("Continue");                                                          // the third Continue
        Assert.Equal(shown + 1, PluginInterface.AdmobInstance.interstitialsShown);
        Assert.True(GameScene.houseAd.activeSelf);
    }

    [Fact]
    public void HouseAdHoldsTheMatchUntilClosedThenLoadingLeadsToTheMenu()
    {
        Match.NewGame();
        Match.End();
        Match.Tap("Continue");
        Engine.Run(1f);
        Assert.True(GameScene.houseAd.activeSelf);
        Assert.False(GameScene.loadingCanvas.activeSelf);

        Match.Tap("CloseAd");
        Assert.True(GameScene.loadingCanvas.activeSelf);
        // Loading takes about 3 s: the scene is still 1 at 2.9 s and 0 by 3.1 s.
        Engine.Run(2.9f);
        Assert.Equal(1, Engine.scene);
        Engine.Run(0.2f);
        Assert.Equal(0, Engine.scene);
        // A new game starts with 5 lives, so this match counts as won.
        Assert.True(PostMatchScript.playedMatch);
        Assert.True(PostMatchScript.wonMatch);
    }

    [Fact]
    public void LeavingRecordsWinsByLivesAndCleanSheetsByAllSaved()
    {
        // Two lives with all 10 saved is a win with a clean sheet, while no lives and 9 saved is
        // neither.
        Assert.True(Leave(2, 10));
        Assert.True(AchievementController.idCleanSheet);
        Assert.False(Leave(0, 9));
        Assert.False(AchievementController.idCleanSheet);
    }

    /// <summary>Ends a match of 10 shots on target and leaves it online; true when it counts as won.</summary>
    static bool Leave(int lives, int saved)
    {
        Match.NewGame();
        Match.Online();
        Ball.lives = lives;
        Ball.ballsSaved = saved;
        Match.End();
        Match.Tap("Continue");
        // 3.2 s covers the roughly 3 s loading before scene 0 is back.
        Engine.Run(3.2f);
        Assert.Equal(0, Engine.scene);
        Assert.True(PostMatchScript.playedMatch);
        return PostMatchScript.wonMatch;
    }

    [Fact]
    public void EachLoadBeginsTheNextMatchAndANewGameStartsOver()
    {
        Match.NewGame();
        Gloves.currentScore = 100;
        Ball.lives = 3;
        Match.End();
        // Without newGame the load moves on to the next level and clears shots on target, but
        // keeps score, lives and the running total.
        GameScene.Play();
        Assert.Equal(2, Ball.level);
        Assert.Equal(0, Ball.ballsOnTarget);
        Assert.False(GameScene.gameOverScreen.activeSelf);
        Assert.True(GameScene.pauseButton.activeSelf);
        Assert.Equal(100, Gloves.currentScore);
        Assert.Equal(3, Ball.lives);
        Assert.Equal(10, Ball.ballsOnTargetTotal);

        // Setting newGame before the load resets level, score, lives and totals to a fresh start.
        Ball.newGame = true;
        GameScene.Play();
        Assert.Equal(1, Ball.level);
        Assert.Equal(0, Gloves.currentScore);
        Assert.Equal(5, Ball.lives);
        Assert.Equal(0, Ball.ballsOnTargetTotal);
    }
}
