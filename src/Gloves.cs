using UnityEngine;

/// <summary>
/// The player's gloves. The first contact of each shot marks the ball as touched, scores the 20
/// points a miss is worth times the bonus multiplier and raises the save bonus. Static so Ball and
/// the HUD can read and reset it.
/// </summary>
public class Gloves : MonoBehaviour
{
    public static int saveBonus;                                                        //Saves In A Row.
    public static int currentScore;                                                     //Player's Score.
    /// <summary>
    /// Only declared: nothing in the game catches the ball, so it stays false.
    /// </summary>
    public static bool ballCaught;
    public static int ballCollidesOnce;                                                 //Ball Contacts This Shot.

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.GetComponent<Ball>() != null)
        {                                                                               //If Gloves Touch The Ball...
            if (ballCollidesOnce == 0)
            {                                                                           //First Touch Of This Shot...
                Ball.ballTouchedByGloves = true;
                currentScore += 20 * BonusMultiplier.bonusMultiplier;
                saveBonus++;
            }
            ballCollidesOnce++;
        }
    }
}
