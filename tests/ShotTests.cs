/*
 * Checks what each kind of shot does: a goal, a miss, a glove touch and a save, and where the
 * posts and bar lie. Each test starts a new game, then either lets the scene's own kick play or
 * uses Match.Shot to send the ball straight at the goal from a set point. It then runs frames and
 * reads the statics the game changes.
 */
using UnityEngine;
using Xunit;

public class ShotTests
{
    [Fact]
    public void GoalCostsALifeClearsTheBonusAndResetsTheBall()
    {
        Match.NewGame();
        // Gloves at x 20 are out of the ball's path, so the kick goes in.
        GameScene.MoveGloves(20f, 0f);
        Gloves.saveBonus = 3;
        Engine.Run(6.5f);                                                               // the first kick goes in

        Assert.Equal(4, Ball.lives);
        Assert.Equal(0, Gloves.saveBonus);
        Assert.True(GameScene.screenSmash.activeSelf);
        Assert.True(GameScene.goalAnimation.activeSelf);
        Assert.Equal("Celebrate", GameScene.kicker.state);
        // Each outcome here ends with the ball back at z 20 for the next kick.
        Assert.Equal(20f, Ball.rb.transform.position.z);
    }

    [Fact]
    public void MissScoresTwentyAndTheKickerCries()
    {
        Match.NewGame();
        Match.Shot(8f, 0f, 3f);
        Engine.Run(0.5f);

        Assert.Equal(20, Gloves.currentScore);
        Assert.Equal(5, Ball.lives);
        Assert.True(GameScene.missedAnimation.activeSelf);
        Assert.Equal("Cry", GameScene.kicker.state);
        Assert.Equal(20f, Ball.rb.transform.position.z);
    }

    [Fact]
    public void GloveTouchScoresByTheMultiplierAndTheBallBackPastZ7IsASave()
    {
        Match.NewGame();
        Gloves.saveBonus = 1;                                                           // x2 on the board
        Engine.Step();
        Match.Shot(0f, 0f, 3f);                                                         // straight at the gloves
        Engine.Run(1f);

        // At x2 a glove touch scores 40, so the base is 20, and the touch raises the bonus from 1
        // to 2.
        Assert.Equal(40, Gloves.currentScore);
        Assert.Equal(2, Gloves.saveBonus);
        Assert.Equal(1, Ball.ballsSaved);
        Assert.Equal(1, Ball.ballsOnTarget);
        Assert.True(GameScene.savedAnimation.activeSelf);
        Assert.Equal(20f, Ball.rb.transform.position.z);
    }

    [Fact]
    public void PostsBarAndAGloveTouchDecideGoalOrMiss()
    {
        Match.NewGame();
        GameScene.MoveGloves(20f, 0f);
        // Shots at x ±4.7 go in and at ±5.3 miss, and at y 2.7 go in and at 3.3 go over, so the
        // posts and bar lie between those pairs.
        Assert.True(Goal(-4.7f, 0f));
        Assert.False(Goal(-5.3f, 0f));
        Assert.True(Goal(4.7f, 0f));
        Assert.False(Goal(5.3f, 0f));
        Assert.True(Goal(0f, 2.7f));
        Assert.False(Goal(0f, 3.3f));
        GameScene.MoveGloves(3f, 1.8f);
        Assert.True(Goal(3f, 0f));                                                      // touched on the way in
        GameScene.MoveGloves(7f, 1.8f);
        Assert.False(Goal(7f, 0f));                                                     // tipped wide of the post: a save
        Assert.Equal(1, Ball.ballsSaved);
    }

    /// <summary>True when a shot from (x, y) costs a life.</summary>
    static bool Goal(float x, float y)
    {
        // Lives are reset to 5 on each call, so a goal shows as exactly 4.
        Ball.lives = 5;
        Match.Shot(x, y, 3f);
        Engine.Run(0.5f);
        return Ball.lives == 4;
    }

    [Fact]
    public void TouchedBallIsSavedBackPastZ7WideOfX8OrHeldInFrontForTheDelay()
    {
        Match.NewGame();
        // A ball stopped at z 6.5 and inside x 8 is not a save after 1.5 s, but it is after 2.1 s.
        Touch(7.5f, 6.5f);
        Engine.Run(1.5f);
        Assert.Equal(0, Ball.ballsSaved);
        Engine.Run(0.6f);
        Assert.Equal(1, Ball.ballsSaved);                                               // 2 s in front of the line
        Ball.rb.transform.position = new Vector3(0f, 0f, -1.5f);                        // then it goes in: no goal
        Engine.Run(0.1f);
        Ball.rb.transform.position = new Vector3(0f, 0f, 7.5f);                         // or back past z 7: no second save
        Engine.Run(0.1f);
        Assert.Equal(5, Ball.lives);
        Assert.Equal(1, Ball.ballsSaved);
        Assert.Equal(1, Ball.ballsOnTarget);

        foreach (float x in new[] { 8.5f, -8.5f })
        {
            Touch(x, 3f);
            Engine.Run(0.1f);
        }
        Touch(0f, 7.5f);
        Engine.Run(0.1f);
        // The one held save, plus x 8.5, x -8.5 and z 7.5 each saved within 0.1 s, makes 4.
        Assert.Equal(4, Ball.ballsSaved);
    }

    /// <summary>A shot the gloves touch; the ball then stops at (x, 0, z).</summary>
    static void Touch(float x, float z)
    {
        GameScene.MoveGloves(0f, 0f);
        Match.Shot(0f, 0f, 3f);
        // Up to ten frames are stepped until the gloves at the centre touch the ball coming
        // straight at them.
        for (int n = 0; n < 10 && !Ball.ballTouchedByGloves; n++) Engine.Step();
        Assert.True(Ball.ballTouchedByGloves);
        Ball.rb.transform.position = new Vector3(x, 0f, z);
        Ball.rb.velocity = Vector3.zero;
    }
}
