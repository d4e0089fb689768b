using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Runs the shot cycle: the kick countdown, curl, judging goal, save or miss, lives, and the shot
/// settings for each level. Most state is static so other scripts can read and reset it directly.
/// Only one Ball can work at a time, because the Rigidbody is shared.
/// </summary>
public class Ball : MonoBehaviour
{
    public static float ballCurl;                                                       //BallCurl Amount.
    public float kickPower;                                                             //Kick Amount.
    public float ballPositionZ;                                                         //Ball's Position on Z-Axis.
    public static float ballPositionX;
    public static float ballPositionY;
    /// <summary>
    /// The curl added on each fixed step, set by GenerateNewCurve. BallCurl adds it to ballCurl on
    /// every step the ball is curling.
    /// </summary>
    public float oldBallCurl;

    public static float startAngle;                                                     //BallStartAngles.
    public static float kickPowerMin;                                                   //Minimum Kick Power.
    public static float kickPowerMax;                                                   //Maximum Kick Power.
    public static float posBallCurlMin;                                                 //Minimum Ball Curl (positive).
    public static float posBallCurlMax;                                                 //Maximum Ball Curl (positive).
    public static float negBallCurlMin;                                                 //Minimum Ball Curl (negative).
    public static float negBallCurlMax;                                                 //Maximum Ball Curl (negative).
    public static float negativeStartAngle;
    public static float positiveStartAngle;
    public static float postCollisionResetTime = 3f;                                          //Time to reset ball postCollision with Gloves.
    public static float timeToKick = 5f;                                                      //Time until Ball Kicked.
    public static float timeUntilBallReset = 1.5f;                                            //Time until Ball Reset.

    public static bool ballInFlight = true;                                                   //If ball kicked.
    /// <summary>
    /// While this is false, FixedUpdate zeroes velocity and spin every step, which pins the ball on
    /// the spot between shots.
    /// </summary>
    public static bool ballReleased = true; 
    public static bool ballReset;                                                       //If ball can be reset.
    public static bool ballTouchedByGloves;                                             //If ball has come into contact with Gloves.
    public static bool newGame = true;                                                        //If new game.
    public static bool ballIsSpinning;                                                  //If ball has any spin at all.
    public static bool goalConceded;                                                    //If goal has been scored.
    public static bool goalMissed;                                                      //If goal has been missed.
    public static bool kickingBall;                                                     //If player is kicking.
    public static bool ballOnTargetOnce;                                                //If ball hits target once.
    public static bool ballAddOnce;                                                     //If balls saved and ball on target added.
    bool CryOnce;                                                                       //If player cries anim once.
    /// <summary>
    /// Set once the revive offer has closed, so Revive stops reopening it. It is cleared at each
    /// kick and each new match.
    /// </summary>
    public static bool reviveOnce;

    /// <summary>
    /// 0 only until the first nextGameBegin raises it to 1. Level 0 and levels above 8 match no
    /// case in FixedUpdate, so they keep whatever shot settings were set last.
    /// </summary>
    public static int level = 0;                                                              //Game Level.
    public static int lives = 5;                                                              //Player's Lives.
    public static int ballsSaved = 0;                                                         //Balls Saved.
    public static int ballsOnTarget = 0;
    public int ballsStruck = 0;                                                         //Balls Struck.
    int kickAnimationsStarted = 0;                                                      //Kicking Animations Started This Shot.
    public static int ballsSavedTotal = 0;                                                   //Saved Balls Total.
    public static int ballsOnTargetTotal = 0;
            
    /// <summary>
    /// Static so the static BallReset can use it. It is assigned in Start, so BallReset must not
    /// run before this Ball's Start.
    /// </summary>
    public static Rigidbody rb;                                                         //Ball's RigidBody Component.

    public GameObject ballMesh;                                                         //Ball's Mesh.
    public GameOverScreen gameOverScreen;                                               //GameOverScreen Component from Canvas.
    public Gloves gloves;                                                               //Gloves Component from Gloves.
    public GameObject screenSmash;                                                      //Screen Smash Parent Object.
    public GameObject screenSmashCanvas;                                                //Screen Smash CanvasGroup.
    public GameObject kickAudio;                                                        //Sound Effect Played When Ball Kicked.
    public GameObject smashAudio;                                                       //Sound Effect Played When Goal Conceded.
    public GameObject cheerAudio;                                                       //Sound Effect Played When Ball Saved.
    public GameObject goalAnimation;
    public GameObject missedAnimation;
    public GameObject savedAnimation;
    public PlayerController playercontroller; 
    
    public GameObject LoadingCanvas;
    public GameObject settingsCanvas;
    public GameObject pauseButtonObject;
    public Button pauseButton;

    [SerializeField]
    AudioSource crowdChant;
    [SerializeField]
    AudioSource refereeWhistle;
    /// <summary>
    /// Seconds the loading screen stays up after the ad closes, before scene 0 loads.
    /// </summary>
    float timeForAds = 3f;
    /// <summary>
    /// Delay after a glove touch before a ball still in front of the goal counts as a save. It is
    /// set back to 2 after each outcome.
    /// </summary>
    float timeForBallToEnterGoal = 1f;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();                                                     //Access Ball's RigidBody Component.
        // Overwrites any inspector value, so ballMesh is always this object.
        ballMesh = gameObject;                                                              //Get Ball's Game Object.
        ballReset = true;                                                                   //Ball is Reset.
        GenerateNewCurve();                                                                 //Start With New Curve.
        // GameObject.Find only returns active objects, so ScreenSmash must start active or
        // SetActive below throws.
        GameObject.Find("ScreenSmash").SetActive(false);                                    //Begin with ScreenSmash Parent Object Not Active.
        goalAnimation.SetActive(false);
        missedAnimation.SetActive(false);
        savedAnimation.SetActive(false);
        LoadingCanvas.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once per new game. Statics outlive scene loads, so whatever a previous run left
        // behind is reset here.
        if (newGame)
        {                                                                                   //If This Is New Game....
            GameOverScreen.gameOver = false;
            MainFlag.randFlag = false;
            GameOverScreen.continuePressed = false;
            // Level 0 has no shot settings; the next nextGameBegin raises it to 1 before play.
            level = 0;                                                                      //Start From Level 1.
            Gloves.currentScore = 0;                                                        //Start Score From 0.
            newGame = false;                                                                //Set New Game To False.
            ballsSavedTotal = 0;
            ballsOnTargetTotal = 0;
            lives = 5;                                                                   //Set Lives Back To 5.
            BallReset();                                                                    //Reset Ball.
        }

        // Per-match reset, requested by StartGame and consumed here. It clears the match counters
        // that decide game over and keeps the cumulative totals.
        if (StartGame.nextGameBegin)
        {
            GameOverScreen.continuePressed = false;
            OppositionFlag.newOpposition = false;
            playercontroller.ResetPlayerAnim();
            Gloves.saveBonus = 0;
            ballsSaved = 0;
            ballsOnTarget = 0;
            level++;                                                                        //Increase by 1 Level.
            pauseButtonObject.SetActive(true);
            screenSmashCanvas.SetActive(false);
            StartGame.nextGameBegin = false;
            gameOverScreen.HideGameOverScreen();                                            //Start Next Game and Hide Gameover Screen.
            PostMatchScript.playedMatch = false;
            PostMatchScript.shutMenuOnce = false;
            PostMatchScript.doOnce = false;
            ballAddOnce = false;
            reviveOnce = false;
            ReviveScript.reviveCanvas.SetActive(false);
            LoadingCanvas.SetActive(false);
            timeForBallToEnterGoal = 2f;
            ReviveScript.revivesGiven = 0;
            
            
        }
        
        ballPositionZ = ballMesh.transform.position.z;                          //Get Ball's Position on Z-Axis.
        ballPositionX = ballMesh.transform.position.x;
        ballPositionY = ballMesh.transform.position.y;

        // Restarted whenever it stops, so the chant loops for as long as sound effects are on.
        if (SettingsVariables.sfxOn)
        {
            if (!crowdChant.isPlaying)
            {
                crowdChant.Play();
            }
        }
        else
        {
            crowdChant.Stop();
        }

        // This only spins the ball, opposite in sign to the curl. The sideways drift itself comes
        // from BallCurl.
        if (ballIsSpinning == true)
        {                                                                       //If Ball Is Spinning...
            if (ballCurl > 0)
            {                                                                  //If Curve Is Positive...
                rb.AddTorque(0f, -4f, 0f);      //Rotate Ball Clock-Wise.
            }
            else
            if (ballCurl < 0)
            {                                                             //If Curve Is Negative...
                rb.AddTorque(0f, 4f, 0f);       //Rotate Ball Anti Clock-Wise.
            }
            else
            if (ballCurl == 0)
            {                                                             //If Curve Is Zero...
                rb.AddTorque(4f, 0f, 0f);       //Rotate Ball Backwards.
            } //if (ballCurl == 0)
        } //if (ballIsSpinning == true)
        // Checked every frame, so the revive offer appears as soon as the last life is lost.
        Revive();
    } //void Update()

    void FixedUpdate()
    {
        
        // While the ball is out the timer keeps falling below zero. BallReset restarts it at 5 s,
        // so the next kick comes 5 s after each reset.
        if (timeToKick < 0 && ballReset)
        {                                                   //If Time To Kick Has Passed And Ball Is Reset...
            kickAnimationsStarted = 0;
            BallKicked();                                                                   //Kick Ball.
            CryOnce = false;
            
            reviveOnce = false;
            
           
        }
        else
        {
            // Starts the kicker's animation once, about 1.2 to 1.3 s before the kick. The window
            // spans several fixed steps, so kickAnimationsStarted stops it repeating; the kick
            // clears it again.
            if (timeToKick < 1.3f && timeToKick > 1.2 && kickAnimationsStarted == 0)
            {
                kickAnimationsStarted++;
                screenSmashCanvas.SetActive(false);
                playercontroller.PlayerKicking();
            }
            timeToKick -= Time.deltaTime;                                                   //Take Off Timer.
        }

        if (ballReleased == false)
        {
            rb.velocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;
        }

        if (ballTouchedByGloves == true)
        {                                                             //If Ball Touched By Gloves...
            // After glove contact the ball has 3 s to be judged before it is reset regardless.
            if (postCollisionResetTime <= 0)
            {                                              //If Post Collision With Gloves Has Passed...
                BallReset();                                                    //Reset Ball.
            }
            else
            {                                                                        //If Post Collison With Gloves Has Not Passed...
                postCollisionResetTime -= Time.deltaTime;                                   //Take Off Timer.
                PostCollisionWithGloves();    //Do Corresponding Commands To Ball's/Gloves Position After Collision.
            }
        } //if (ballTouchedByGloves == true)

        // Shot settings per level, rewritten every fixed step. Curl limits are divided by 10 in
        // GenerateNewCurve, so level 3's 0.1 to 0.2 gives a per-step curl of 0.01 to 0.02.
        switch (level)
        {
            // Fixed power of 20. The negative curl range is 0 to 0, so about half the shots get no
            // curl at all.
            case 1:
                kickPowerMin = 20;
                kickPowerMax = 20;
                posBallCurlMin = 0f;
                posBallCurlMax = 0.1f;
                negBallCurlMin = 0;
                negBallCurlMax = 0;
                negativeStartAngle = 0;
                positiveStartAngle = 0;
                break;
            case 2:
                kickPowerMin = 15;
                kickPowerMax = 25f;
                posBallCurlMin = 0.05f;
                posBallCurlMax = 0.1f;
                negBallCurlMin = -0.1f;
                negBallCurlMax = -0.05f;
                negativeStartAngle = -0.1f;
                positiveStartAngle = 0.1f;
                break;
            case 3:
                kickPowerMin = 25f;
                kickPowerMax = 30f;
                posBallCurlMin = 0.1f;
                posBallCurlMax = 0.2f;
                negBallCurlMin = -0.2f;
                negBallCurlMax = -0.1f;
                negativeStartAngle = -0.2f;
                positiveStartAngle = 0.2f;
                break;
            case 4:
                kickPowerMin = 25f;
                kickPowerMax = 30f;
                posBallCurlMin = 0.1f;
                posBallCurlMax = 0.3f;
                negBallCurlMin = -0.3f;
                negBallCurlMax = -0.1f;
                negativeStartAngle = -0.3f;
                positiveStartAngle = 0.3f;
                break;
            case 5:
                kickPowerMin = 30;
                kickPowerMax = 35f;
                posBallCurlMin = -0.5f;
                posBallCurlMax = 0.5f;
                negBallCurlMin = -0.3f;
                negBallCurlMax = -0.1f;
                negativeStartAngle = -0.2f;
                positiveStartAngle = 0.2f;
                break;
            case 6:
                kickPowerMin = 35;
                kickPowerMax = 45f;
                posBallCurlMin = 0.4f;
                posBallCurlMax = 0.6f;
                negBallCurlMin = -0.6f;
                negBallCurlMax = -0.4f;
                negativeStartAngle = -0.2f;
                positiveStartAngle = 0.2f;
                break;
            case 7:
                kickPowerMin = 35;
                kickPowerMax = 50f;
                posBallCurlMin = 0.4f;
                posBallCurlMax = 0.7f;
                negBallCurlMin = -0.7f;
                negBallCurlMax = -0.4f;
                negativeStartAngle = -0.2f;
                positiveStartAngle = 0.2f;
                break;
            case 8:
                kickPowerMin = 40;
                kickPowerMax = 50f;
                posBallCurlMin = 0.6f;
                posBallCurlMax = 0.8f;
                negBallCurlMin = -0.8f;
                negBallCurlMax = -0.6f;
                negativeStartAngle = -0.2f;
                positiveStartAngle = 0.2f;
                break;

        }


        // The ball starts at z 20 and travels toward negative z. Curl only applies once it is
        // inside z 18.
        if (ballInFlight == true && ballPositionZ < 18)
        {                                      //If Ball Is In Flight...
            BallCurl();                                                                     //Curl Ball.
        }

        // Up to level 7 a match ends after 10 shots on target, goals included. GameOver runs every
        // step while this holds, so its totals are guarded by ballAddOnce.
        if (level <= 7 && ballsOnTarget >= 10)
        {
            GameOver();
        }

        // z below -1 is past the goal line. Without a glove touch, a ball wider than x ±5 or
        // higher than y 3 is a miss worth 20 points; anything else is a goal. A touched ball out
        // there was already saved by PostCollisionWithGloves, and one the delay saved stays saved.
        if (ballPositionZ < -1f && !ballTouchedByGloves && !ballReset)
        {                      //If Ball Goes Through Goal Post...
            if (WideOrOverTheBar())
            {
                Gloves.currentScore += 20;
                missedAnimation.SetActive(true);
                if (SettingsVariables.sfxOn)
                {
                    cheerAudio.GetComponent<AudioSource>().Play();
                }
                playercontroller.PlayerCry();
                BallReset();
                
            }
            else
            {
                GoalConceded();
                timeForBallToEnterGoal = 2f;
            }
        }
        else if (ballPositionZ < -1f && ballTouchedByGloves == true && !ballReset && CryOnce == false) //goal the ball touches gloves
        {
            GoalConceded();
            timeForBallToEnterGoal = 2f;
        }
        else if (ballPositionZ >= -1f && ballTouchedByGloves == true && Gloves.ballCaught == false && !ballReset && timeForBallToEnterGoal <= 0f)
        {
            if (CryOnce == false)
            { 
                ballsSaved++;
                ballsOnTarget++;
                Debug.Log(ballsOnTarget);
                savedAnimation.SetActive(true);
                playercontroller.PlayerCry();
                timeForBallToEnterGoal = 2f;
                CryOnce = true;
            }
        }
        else if (ballPositionZ >= -1f && ballTouchedByGloves == true && Gloves.ballCaught == false && !ballReset && timeForBallToEnterGoal > 0f)
        {
            timeForBallToEnterGoal -= Time.deltaTime;
        }
    } //void FixedUpdate()

    void GoalConceded()
    {
        // Only acts while a life is left. The life lost here can bring lives to 0, which Revive
        // picks up.
        if (lives >= 1)
        {
            float x = screenSmashCanvas.transform.position.x;
            float y = screenSmashCanvas.transform.position.y;
            // Places the crack over the ball, using the ball's x and y scaled by 50 from the
            // canvas position. A ball at x 2, y 1 lands 100, 50 units off.
            screenSmash.transform.position = new Vector2(ballPositionX*50f + x, ballPositionY*50f + y);
            screenSmashCanvas.SetActive(true);
            if (SettingsVariables.sfxOn)
            {
                smashAudio.GetComponent<AudioSource>().Play();
            }
            playercontroller.PlayerCelebrate();
            goalAnimation.SetActive(true);
            Gloves.saveBonus = 0;
            lives--;
            ballsOnTarget++;
            Debug.Log(ballsOnTarget);
            // Rotation stays frozen until the next kick releases it.
            rb.freezeRotation = true;
            BallReset();
        }
    }

    void BallKicked()
    {
        // Only a reset, untouched ball is kicked; otherwise the ball is just stopped.
        if (ballReset == true && !ballTouchedByGloves)
        {                                           //If Ball Is Reset And Gloves Are Not Touched...
            GenerateNewCurve();                                                             //Generate New Curve Amount.
            ballReset = false;                                                              //Not Reset.
            ballsStruck += 1;                                                               //Balls Kicked + 1.
            kickPower = Random.Range(kickPowerMin, kickPowerMax);                           //Kick Power Will Be Random Between Centain Min/Max.
            float kickLift = Random.Range(-0.05f, 0.2f);                                    //Kick Power In Up/Down Axis Will Be Random. 
            ballIsSpinning = true;                                                          //Ball IS Spinning.
            rb.freezeRotation = false;                                                      //Ball RigidBody Freeze Will Be Defrozen.

            // The start angle points opposite to the curl, so the ball sets off to one side and
            // bends back. With a curl of exactly 0 neither branch runs and startAngle keeps its
            // last value.
            if (ballCurl > 0)
            {                                                                  //If Curve Is Positive...
                startAngle = negativeStartAngle;
            }
            else
            if (ballCurl < 0)
            {                                                             //If Curve Is Negative...
                startAngle = positiveStartAngle;
            } //if (ballCurl < 0)
            if (SettingsVariables.sfxOn)
            {
                kickAudio.GetComponent<AudioSource>().Play();
            }

            // Impulse is (startAngle, lift, -1) times power. At level 3, with power 28, angle -0.2
            // and lift 0.1, that is about (-5.6, 2.8, -28).
            rb.AddForce(new Vector3(startAngle, kickLift, -1f) * kickPower, ForceMode.Impulse);       //Kick The Ball.
            ballInFlight = true;                                                            //Ball Is In Flight.
            ballReleased = true;
        } //if (ballReset == true && ballTouchedByGloves == false)
        else
        {
            rb.velocity = Vector3.zero;
        } //else
    } // void BallKicked()

    /// <summary>
    /// Static so other scripts can end a shot; it relies on rb from Start. It restores the spot, a
    /// 5 s kick timer and a 3 s glove timer, and clears the glove contact count.
    /// </summary>
    public static void BallReset()
    {                                                             //Useful For Resetting Ball VIA Code Calls.
        ballReset = true;                                                                   //Ball Is Reset.
        rb.MovePosition(new Vector3(0f, -1.6f, 20));                                        //Move Ball To Starting Position.
        rb.useGravity = false;                                                              //Disable Gravity.
        ballTouchedByGloves = false;                                                        //Ball Is Not Being Touched By Gloves.
        timeToKick = 5f;                                                                    //New Ball Kick Timer Starts.
        timeUntilBallReset = 1.5f;                                                          //New Ball Reset Timer Starts.
        rb.velocity = Vector3.zero;                                                         //Ball Speed Back To 0.
        ballInFlight = false;                                                               //Ball Not In Flight.
        ballReleased = false;
        ballIsSpinning = false;                                                             //Ball Not Spinning.
        rb.angularVelocity = Vector3.zero;                                                  //Ball Rotation Back To 0.
        postCollisionResetTime = 3f;                                                        //Post Collison Reset/NoCollide Timer Starts.
        Gloves.ballCollidesOnce = 0;                                                        //Ball And Gloves Reset To 0.
        ballOnTargetOnce = false;
    }

    void PostCollisionWithGloves()
    {                                                    //If Ball Contacts Gloves...
        // A touched ball counts as saved once it is pushed back past z 7, wide of x ±8, or past the
        // line wide of the posts or over the bar. A save the delay already counted is not counted again.
        if (ballPositionZ > 7 || ballPositionX > 8 || ballPositionX < -8 || (ballPositionZ < -1f && WideOrOverTheBar()))
        {                           //If Ball Goes Through Gloves...
            if (CryOnce == false)
            {
                ballsSaved += 1;                                                            //Balls Saved + 1.
                ballsOnTarget++;
                Debug.Log(ballsOnTarget);
                savedAnimation.SetActive(true);
                playercontroller.PlayerCry();
            }
            BallReset();
        }
    } //void PostCollisionWithGloves()

    /// <summary>
    /// The goal frame: a ball wider than x ±5 or higher than y 3 is outside the posts and the bar.
    /// </summary>
    bool WideOrOverTheBar()
    {
        return ballPositionX < -5f || ballPositionX > 5f || ballPositionY > 3f;
    }

    /// <summary>
    /// Random.Range(1, 3) on ints gives 1 or 2, a coin flip for the sign. The value chosen is both
    /// the starting ballCurl and the per-step increment kept in oldBallCurl.
    /// </summary>
    void GenerateNewCurve()
    {                                                                   //Generate Ball Curl. 
        // Both are zeroed first, so the check below always passes.
        ballCurl = 0f;
        oldBallCurl = 0f;

        if (oldBallCurl == ballCurl)
        {
            int positiveNegativePattern = Random.Range(1, 3);
            if (positiveNegativePattern == 1)
            {                                                        //If Random # Equals 1...
                ballCurl = Random.Range(posBallCurlMin / 10f, posBallCurlMax / 10f);                //Ball Curl On X-Axis over 0...
                oldBallCurl = ballCurl;                                                   //Set Old Ball Curl To New Ball Curl.
            }
            else if (positiveNegativePattern == 2)
            {                                                    //If Random # Equals 2...
                ballCurl = Random.Range(negBallCurlMin / 10f, negBallCurlMax / 10f);                // Else Ball Curl On X-Axis under 0...
                oldBallCurl = ballCurl;                                                   //Set Old Ball Curl To New Ball Curl.
            } //if (positiveNegativePattern == 2)
        } //if (oldBallCurl == ballCurl)
    } //void GenerateNewCurve()

    /// <summary>
    /// ballCurl grows by oldBallCurl every fixed step, so the sideways impulse rises steadily; with
    /// 0.015 it pushes 0.03, 0.045, 0.06 and so on. Below z 10 a curl of exactly 0 adds nothing.
    /// </summary>
    void BallCurl()
    {                                                                       //Curl The Ball.
        if (ballPositionZ < 10)
        {                                                      //If Ball Moves Backwards Past 10 On Z-Axis...
            if (ballCurl < 0)
            {                                                                 // If THE BALL'S CURVE IS  UNDER 0, THEN...Add curl to the XForce.
                ballCurl += oldBallCurl;
                rb.AddForce(new Vector3(ballCurl, 0, 0), ForceMode.Impulse);
            }
            else if (ballCurl > 0)
            {
                ballCurl += oldBallCurl;
                rb.AddForce(new Vector3(ballCurl, 0, 0), ForceMode.Impulse);	// else If THE BALL'S CURVE IS OVER 0, THEN...
            } // else if (ballCurl > 0)
        } // if (ballPositionZ < 10)
        else if (ballPositionZ >= 10 && ballPositionZ < 18) {
            ballCurl += oldBallCurl;
            rb.AddForce(new Vector3(ballCurl, 0, 0), ForceMode.Impulse);
        }
    } // void BallCurl()

    public void Revive()
    {
        // Up to level 7 a revive is offered only if lives run out before 10 shots on target; from
        // level 8, whenever lives run out. The kick timer is held at 5 s, so no shot comes while
        // the offer is open.
        if (level <= 7 && lives == 0 && ballsOnTarget < 10)
        {
            timeToKick = 5f;
            if (reviveOnce == false)
            {
                pauseButton.interactable = false;
                ReviveScript.reviveCanvas.SetActive(true);
                ReviveScript.TimeLimit();
            }
            

            // Once the offer closes the game ends, and reviveOnce stops the offer reopening.
            if (ReviveScript.reviveClosed == true)
            {
                GameOver();
                ReviveScript.reviveCanvas.SetActive(false);
                reviveOnce = true;
            }
        }
        else if (level >= 8 && lives == 0)
        {
            timeToKick = 5f;
            if (reviveOnce == false)
            {
                pauseButton.interactable = false;
                ReviveScript.reviveCanvas.SetActive(true);
                ReviveScript.TimeLimit();
            }
            

            if (ReviveScript.reviveClosed == true)
            {
                GameOver();
                ReviveScript.reviveCanvas.SetActive(false);
                reviveOnce = true;
            }
        }
        else if (ReviveScript.revivesGiven >= 2)
        {
            ReviveScript.reviveCanvas.SetActive(false);
            ReviveScript.timeUntilClose = 5;
            ReviveScript.timer.fillAmount = 1f;
            Time.timeScale = 1f;
        }
        else
        {
            reviveOnce = false;
            ReviveScript.reviveClosed = false;
            ReviveScript.reviveCanvas.SetActive(false);
            ReviveScript.timeUntilClose = 5f;
            ReviveScript.timer.fillAmount = 1f;
        }
    }

    /// <summary>
    /// Called on every step or frame while the end condition holds. So one-off work is guarded by
    /// ballAddOnce, and the ad delay counts down across calls.
    /// </summary>
    void GameOver()
    {                                                                           //GameOver Screen Function.
        pauseButtonObject.SetActive(false);
        screenSmashCanvas.SetActive(false);
        GameOverScreen.gameOver = true;                                                     //Gameover Screen Display.
        timeToKick = 3f;                                                                    //Ball Gets Kicked In 3 Seconds.
        if (ballAddOnce == false)
        {
            refereeWhistle.Play();
            ballsOnTargetTotal += ballsOnTarget;
            ballsSavedTotal += ballsSaved;
            ballAddOnce = true;
            // Clean sheet: every shot on target since the new game began was saved.
            if (ballsSavedTotal == ballsOnTargetTotal)
            {
                AchievementController.idCleanSheet = true;
            }
        }
            
        if (GameOverScreen.continuePressed == false)
        {
            gameOverScreen.ShowGameOverScreen();                                            //Show GameOver Screen. 
        }
        else if (GameOverScreen.continuePressed == true && CloseHouseAd.buttonClosed == true)
        {
            gameOverScreen.HideGameOverScreen();
            LoadingCanvas.SetActive(true);
            if (timeForAds <= 0)
            {
                timeForAds = 3f;
                if (StartGame.nextGameBegin == false)
                {
                    PostMatchScript.playedMatch = true;
                    // A match counts as won if any life is left.
                    if (lives <= 0)
                    {
                        PostMatchScript.wonMatch = false;
                    }
                    else
                    {
                        PostMatchScript.wonMatch = true;
                    }
                    crowdChant.Stop();
                    // LoadScene completes on a later frame, so the line below still runs.
                    SceneManager.LoadScene(0);
                    CloseHouseAd.buttonClosed = false;
                }
            }
            else
            {
                timeForAds -= Time.deltaTime;
            }
        }
    } //void GameOver()
}  // public class Ball : MonoBehaviour
