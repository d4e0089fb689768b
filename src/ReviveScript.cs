using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The revive offer's canvas, which starts active so Start can publish it. Ball shows it when the
/// lives run out and calls TimeLimit every frame while it is open; the Revive button gives a life
/// back.
/// </summary>
public class ReviveScript : MonoBehaviour
{
    public static GameObject reviveCanvas;                                              //Revive Canvas, For Ball.
    public static Image timer;                                                          //Timer Image, For Ball.
    public static int revivesGiven = 0;                                                 //Revives Given This Match.
    public static bool reviveClosed;                                                    //If Offer Ran Out.
    public static float timeUntilClose = 5f;                                            //Seconds Left On The Offer.
    public Image timerImage;
    public Button reviveButton;

    void Start()
    {
        reviveCanvas = gameObject;
        timer = timerImage;
        reviveButton.onClick.AddListener(TaskOnClick);
    }

    /// <summary>
    /// Counts the offer down; the timer fills from 1 to 0 over 5 s, and the offer closes at 0.
    /// </summary>
    public static void TimeLimit()
    {
        timeUntilClose -= Time.deltaTime;
        timer.fillAmount = timeUntilClose / 5f;
        if (timeUntilClose <= 0)
        {
            reviveClosed = true;
        }
    }

    void TaskOnClick()
    {
        Ball.lives++;                                                                   //One Life Back.
        revivesGiven++;
        reviveCanvas.SetActive(false);
    }
}
