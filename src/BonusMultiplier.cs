using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Maps Gloves.saveBonus to the score multiplier and its board sprite every frame. 0 to 4 give x1
/// to x5, and 5 or more gives x10. A negative value matches nothing and keeps the last multiplier.
/// </summary>
public class BonusMultiplier : MonoBehaviour {
    public static int         bonusMultiplier;
    private     Text          t_bonusX2;              //Initiate Various Different Game Objects To Store Scene GameObjects.
    private     Text          t_bonusX3;
    private     Text          t_bonusX4;
    private     Text          t_bonusX5;
    private     Text          t_bonusX10;
    private     GameObject    go_bonusX2;
    private     GameObject    go_bonusX3;
    private     GameObject    go_bonusX4;
    private     GameObject    go_bonusX5;
    private     GameObject    go_bonusX10;
    public      Sprite        BonusX1;
    public      Sprite        BonusX2;
    public      Sprite        BonusX3;
    public      Sprite        BonusX4;
    public      Sprite        BonusX5;
    public      Sprite        BonusX10;
    public      Image         bonusBoard;

    void Start () 
    {
    } // void Start () 

    void Update () 
    {

        // These are separate ifs, but the ranges don't overlap, so exactly one applies for any
        // value of 0 or more.
        if (Gloves.saveBonus == 0)
        {                                                 //If Save Bonus Not Acheived, Then...
            bonusMultiplier = 1;                                                              //Multiplier Condition 1.
            bonusBoard.sprite = BonusX1;

        }

        if (Gloves.saveBonus == 1)
        {                                                 //If Save Bonus 1 Acheived, Then...
            bonusMultiplier = 2;                                                              //Multiplier Condition 2.
            bonusBoard.sprite = BonusX2;

        }

        if (Gloves.saveBonus == 2)
        {                                                 //If Save Bonus 2 Acheived, Then...
            bonusMultiplier = 3;
            // Set every frame the bonus stays at 2 and never cleared here.
            AchievementController.idJuggler = true;                                                              //Multiplier Condition 3.
            bonusBoard.sprite = BonusX3;


        }

        if (Gloves.saveBonus == 3)
        {                                                 //If Save Bonus 3 Acheived, Then...
            bonusMultiplier = 4;                                                              //Multiplier Condition 4.
            bonusBoard.sprite = BonusX4;

        }

        if (Gloves.saveBonus == 4)
        {                                                 //If Save Bonus 4 Acheived, Then...
            bonusMultiplier = 5;                                                              //Multiplier Condition 5.
            bonusBoard.sprite = BonusX5;

        }

        if (Gloves.saveBonus >= 5)
        {                                                 //If Save Bonus 5 Or More Acheived, Then...
            bonusMultiplier = 10;                                                             //Multiplier Condition 10.
            bonusBoard.sprite = BonusX10;

        }


    } // void Update () 
} //public class BonusMultiplier : MonoBehaviour
