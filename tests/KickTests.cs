/*
 * Both tests drive the scene one frame at a time through Engine and start from Match.NewGame.
 * KickTests steps frames until the ball has a z velocity, then checks the kick's timing, power,
 * lift and sideways aim against the curl, and whether the curl has begun. LevelTests sets each
 * level from 1 to 9, runs one frame and compares Ball's shot-range fields with a table.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class KickTests
{
    [Fact]
    public void BallIsKickedFiveSecondsAfterAResetAndCurlsInsideZ18()
    {
        Match.NewGame();
        Ball.level = 3;
        int frames = 0, kicking = -1;
        // The loop stops at the first frame with a z velocity; the 300-frame cap (6 s) ends the
        // test if the kick never comes.
        while (Ball.rb.velocity.z == 0f && frames < 300)
        {
            Engine.Step();
            frames++;
            if (kicking < 0 && GameScene.kicker.state == "Kicking") kicking = frames;
        }

        // 250 frames at 0.02 s make 5 s.
        Assert.InRange(frames, 249, 252);                                               // 5 s at 50 frames a second
        Assert.InRange(frames - kicking, 60, 65);                                       // the kicker starts about 1.25 s before
        Vector3 v = Ball.rb.velocity;
        float power = -v.z;
        Assert.InRange(power, 25f, 30f);
        Assert.InRange(v.y / power, -0.05f, 0.2f);
        // Sideways speed is ±0.2 of the power to 3 decimals, with the sign opposite to ballCurl.
        Assert.Equal(Ball.ballCurl > 0 ? -0.2f : 0.2f, v.x / power, 3);              // set off against the curl

        // 0.04 s is 2 frames; the later 0.3 s is 15.
        Engine.Run(0.04f);
        Assert.Equal(v.x, Ball.rb.velocity.x);                                          // no curl before z 18
        Engine.Run(0.3f);
        // A positive product means x has changed in the direction of ballCurl's sign.
        Assert.True((Ball.rb.velocity.x - v.x) * Ball.ballCurl > 0f);                   // then it bends toward the curl
    }
}

public class LevelTests
{
    [Fact]
    public void EachLevelSetsItsShotRangesAndLevelsAbove8KeepLevel8s()
    {
        // power min and max, positive curl min and max, negative curl min and max, start angles
        string[] expected =
        {
            "20 20 0 0.1 0 0 0 0", "15 25 0.05 0.1 -0.1 -0.05 -0.1 0.1", "25 30 0.1 0.2 -0.2 -0.1 -0.2 0.2",
            "25 30 0.1 0.3 -0.3 -0.1 -0.3 0.3", "30 35 -0.5 0.5 -0.3 -0.1 -0.2 0.2", "35 45 0.4 0.6 -0.6 -0.4 -0.2 0.2",
            "35 50 0.4 0.7 -0.7 -0.4 -0.2 0.2", "40 50 0.6 0.8 -0.8 -0.6 -0.2 0.2", "40 50 0.6 0.8 -0.8 -0.6 -0.2 0.2",
        };
        Match.NewGame();
        for (int level = 1; level <= 9; level++)
        {
            Ball.level = level;
            Engine.Step();
            float[] settings = { Ball.kickPowerMin, Ball.kickPowerMax, Ball.posBallCurlMin, Ball.posBallCurlMax,
                Ball.negBallCurlMin, Ball.negBallCurlMax, Ball.negativeStartAngle, Ball.positiveStartAngle };
            // The invariant culture gives "0.1" rather than "0,1"; levels 8 and 9 expect the same
            // row.
            Assert.Equal(expected[level - 1], string.Join(" ", System.Array.ConvertAll(settings, f => f.ToString(CultureInfo.InvariantCulture))));
        }
    }
}
