using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Game-over panel plus the ad shown on Continue. Start hides it, so the object must start active
/// for Start to run and hook up the button.
/// </summary>
public class GameOverScreen : MonoBehaviour {

    private Text t_totalShotsSaved;
    public GameObject go_totalShotsSaved;
    public GameObject houseAdInterstitial;
    public GameObject houseAdPanel;
    public GameObject gameScreen;
    public Button continueButton;
    public static bool shownAd;
    public static bool continuePressed = false;
    public static bool gameOver = false;
    private bool showAchievementsOnce = false;
    /// <summary>
    /// Steps 0, 1, 2 across Continue presses and, being static, persists across scene loads.
    /// </summary>
    public static int adCycle = 0;

    private AVAchievementManager achievementManager;

    // Use this for initialization
    void Start () 
    {
        gameObject.SetActive(false);                                                        //Start With Game Over Screen As Not Active.
        houseAdPanel.SetActive(false);
        houseAdInterstitial.SetActive(false);
        t_totalShotsSaved = go_totalShotsSaved.GetComponent<Text>();                        //Acess Text Data Of Text Game Object.
        achievementManager = new AVAchievementManager();
        continueButton.onClick.AddListener(TaskOnClick);
    } // void Start ()
	

	// Update is called once per frame
	void Update () 
    {
        
	} // void Update ()

    public void ShowGameOverScreen()
    {                                                            //Show GameOver Screen.
        gameScreen.SetActive(false);                                                        //Game Screen Hides.
        gameObject.SetActive(true);                                                         //GameOver Screen Appears.
        if (Ball.lives > 0)
        {                                                        //If Player Still Alive, Then...
            // The /10 matches the 10-shots-on-target limit that ends a match up to level 7.
            t_totalShotsSaved.text = "You saved " + Ball.ballsSaved + "/10 shots on target!";        //Show Saved / 10 Total Shots.
        }
        else if (Ball.lives <= 0)
        {
            t_totalShotsSaved.text = "You ran out of lives";
        }
    } // void ShowGameOverScreen()


    void TaskOnClick()
    {
        // Allows one ad per showing; HideGameOverScreen clears it.
        if (shownAd == false)
        {
            Debug.Log("Ad cycle " + adCycle);

            // With adCycle at 0 or 1, a network interstitial plays when online, or a house ad
            // plays offline, and adCycle advances. At 2 a house ad always plays and adCycle returns
            // to 0.
            if (adCycle <= 1)
            {
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    Debug.Log("ADMOB AD SHOWING");
                    houseAdInterstitial.SetActive(false);
                    PluginInterface.AdmobInstance.ShowIntersitial();
                    continuePressed = true;
                    // Marked closed at once, because Ball.GameOver waits on this flag and the
                    // network ad path has no close button to set it.
                    CloseHouseAd.buttonClosed = true;
                    adCycle++;
                }
                else
                {
                    Debug.Log("NO INTERNET CONNECTION SO - HOUSE AD SHOWING");
                    // Left false until the house ad's close button is pressed, which holds
                    // Ball.GameOver before the loading step.
                    CloseHouseAd.buttonClosed = false;
                    houseAdPanel.SetActive(true);
                    houseAdInterstitial.SetActive(true);
                    continuePressed = true;
                    adCycle++;
                }
            }
            else if (adCycle == 2)
            {
                Debug.Log("HOUSE AD SHOWING");
                CloseHouseAd.buttonClosed = false;
                houseAdPanel.SetActive(true);
                houseAdInterstitial.SetActive(true);
                continuePressed = true;
                
                adCycle = 0;
            }

            shownAd = true;
        }
    }

    public void HideGameOverScreen()
    {   //Hide Game Over Screen.
        houseAdPanel.SetActive(false);
        gameScreen.SetActive(true);
        shownAd = false;
        gameObject.SetActive(false);
    } // void HideGameOverScreen()
} //public class GameOverScreen : MonoBehaviour
