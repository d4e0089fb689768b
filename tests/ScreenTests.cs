/*
 * Checks the match screen's displays after a frame: the save-bonus multiplier and its board, the
 * score, level and life icons, and the FPS label.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void SaveBonusSetsTheMultiplierAndItsBoard()
    {
        // Bonus 0 to 6 maps to x1 to x5 and then holds at x10. The Juggler flag is cleared each
        // round so that only bonus 2 shows as setting it.
        int[] multiplier = { 1, 2, 3, 4, 5, 10, 10 };
        Match.NewGame();
        for (int bonus = 0; bonus <= 6; bonus++)
        {
            Gloves.saveBonus = bonus;
            AchievementController.idJuggler = false;
            Engine.Step();
            Assert.Equal(multiplier[bonus], BonusMultiplier.bonusMultiplier);
            Assert.Equal("BonusX" + multiplier[bonus], GameScene.bonusBoard.sprite.name);
            Assert.Equal(bonus == 2, AchievementController.idJuggler);
        }
    }

    [Fact]
    public void HudShowsScoreLevelAndALifeIconALife()
    {
        Match.NewGame();
        Gloves.currentScore = 60;
        Ball.level = 4;
        Ball.lives = 3;
        Engine.Step();

        Assert.Equal("Score: 60", GameScene.score.text);
        Assert.Equal("Level: 4", GameScene.level.text);
        for (int n = 0; n < 5; n++) Assert.Equal(n < 3, GameScene.lifeIcons[n].activeSelf);
    }

    [Fact]
    public void FpsLabelShowsFrameTimeSizedTwoPercentOfTheScreen()
    {
        Match.NewGame();
        Engine.Run(2f);

        // At 20 ms a frame the label reads 1000 / 20 = 50 fps. The font size uses integer
        // division, so a 1080-pixel screen gives 21.
        Assert.Equal("20.0 ms (50 fps)", GUI.lastText);
        Assert.Equal(Screen.height * 2 / 100, GUI.lastStyle.fontSize);
    }
}
