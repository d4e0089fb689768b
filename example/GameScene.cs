/*
 * Builds the match scene in code as the builder registered with the engine for scene 1, and loads
 * it. Play registers Build, loads the scene (which clears the object list before Build runs) and
 * steps one frame so every Start runs. Build creates the objects, adds their components and sets
 * the fields that would otherwise be set in the inspector, using reflection for two private fields
 * of Ball. The static fields keep the objects that Program's screen printer and the tests read
 * after the load.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The match scene, scene 1: every object the scripts name or are given, with their components
/// and wiring, as the scene file would hold them. The fields keep what the start and the tests read.
/// </summary>
public static class GameScene
{
    public static Ball ball;
    public static GameObject gloves;
    public static Animator kicker;
    public static GameObject screenSmash, goalAnimation, missedAnimation, savedAnimation;
    public static AudioSource refereeWhistle;
    public static Text score, level, gameOverText;
    public static GameObject[] lifeIcons;
    public static Image bonusBoard, reviveTimer;
    public static GameObject gameScreen, gameOverScreen, houseAd, reviveCanvas, loadingCanvas, pauseButton;

    /// <summary>Loads the match scene, as the menu's play button does, and its first frame runs.</summary>
    public static void Play()
    {
        // Registering again replaces the earlier builder, so the play command can call this more
        // than once; each load starts from a new, empty object list.
        Engine.RegisterScene(1, Build);
        Engine.Load(1);
        // The first frame runs every Start, so StartGame raises nextGameBegin and ReviveScript
        // publishes its canvas and timer before any command.
        Engine.Step();
    }

    /// <summary>The player's gloves move to x, y on the goal line.</summary>
    public static void MoveGloves(float x, float y)
    {
        // The gloves have no Rigidbody, so physics never moves them; the next physics step finds
        // the contact by distance alone.
        gloves.transform.position = new Vector3(x, y, 0f);
    }

    static void Build()
    {
        GameObject ballObject = Make("Ball", null);
        // The gloves keep the default position at the origin, so the ball starts 20 units in front
        // of them along z; a shot toward them has a negative z velocity.
        ballObject.transform.position = new Vector3(0f, -1.6f, 20f);                     //On The Spot.
        ballObject.AddComponent<Rigidbody>();
        // With the gloves' radius of 1.5, the engine reports a contact once the two centres are
        // less than 0.5 + 1.5 = 2 apart.
        ballObject.AddComponent<SphereCollider>().radius = 0.5f;
        ball = ballObject.AddComponent<Ball>();

        gloves = Make("Gloves", null);                                                   //On The Goal Line.
        gloves.AddComponent<SphereCollider>().radius = 1.5f;
        gloves.AddComponent<Gloves>();

        GameObject kickerObject = Make("Kicker", null);
        kicker = kickerObject.AddComponent<Animator>();
        // PlayerController's Start reads the Animator from its own object, so the Animator must be
        // on this object.
        PlayerController playerController = kickerObject.AddComponent<PlayerController>();

        screenSmash = Make("ScreenSmash", null);                                         //Active, So Ball.Start Finds It.
        // Integer division puts this at the screen centre: 1920 / 2 = 960 and 1080 / 2 = 540.
        screenSmash.transform.position = new Vector3(Screen.width / 2, Screen.height / 2, 0f);
        GameObject smashImage = Make("RawImage", screenSmash);
        goalAnimation = Make("GoalAnimation", null);
        missedAnimation = Make("MissedAnimation", null);
        savedAnimation = Make("SavedAnimation", null);

        gameScreen = Make("GameScreen", null);
        score = Make("Score", gameScreen).AddComponent<Text>();
        score.gameObject.AddComponent<DisplayScore>();
        level = Make("Level", gameScreen).AddComponent<Text>();
        level.gameObject.AddComponent<DisplayLevel>();
        DisplayLives lives = Make("Lives", gameScreen).AddComponent<DisplayLives>();
        // PrintScreen counts the lives by how many of these five are active.
        lifeIcons = new GameObject[5];
        for (int n = 0; n < 5; n++) lifeIcons[n] = Make("Life" + (n + 1), lives.gameObject);
        lives.Life1 = lifeIcons[0]; lives.Life2 = lifeIcons[1]; lives.Life3 = lifeIcons[2];
        lives.Life4 = lifeIcons[3]; lives.Life5 = lifeIcons[4];
        bonusBoard = Make("BonusBoard", gameScreen).AddComponent<Image>();
        BonusMultiplier bonus = bonusBoard.gameObject.AddComponent<BonusMultiplier>();
        bonus.bonusBoard = bonusBoard;
        // The names are what PrintScreen shows as the bonus on the board.
        bonus.BonusX1 = new Sprite("BonusX1"); bonus.BonusX2 = new Sprite("BonusX2");
        bonus.BonusX3 = new Sprite("BonusX3"); bonus.BonusX4 = new Sprite("BonusX4");
        bonus.BonusX5 = new Sprite("BonusX5"); bonus.BonusX10 = new Sprite("BonusX10");
        Make("FPS", gameScreen).AddComponent<FPS>();

        gameOverScreen = Make("GameOverScreen", null);                                   //Active, So Its Start Runs.
        GameOverScreen gameOver = gameOverScreen.AddComponent<GameOverScreen>();
        gameOver.go_totalShotsSaved = Make("TotalShotsSaved", gameOverScreen);
        gameOverText = gameOver.go_totalShotsSaved.AddComponent<Text>();
        gameOver.continueButton = Make("Continue", gameOverScreen).AddComponent<Button>();
        gameOver.gameScreen = gameScreen;
        // Chained assignment: the static field and the game-over panel field point to the same
        // object.
        houseAd = gameOver.houseAdPanel = Make("HouseAd", null);
        gameOver.houseAdInterstitial = Make("HouseAdInterstitial", houseAd);
        // CloseAd is a child of HouseAd, so Engine.Tap can find it only while HouseAd is active.
        CloseHouseAd closeAd = Make("CloseAd", houseAd).AddComponent<CloseHouseAd>();
        closeAd.closeButton = closeAd.gameObject.AddComponent<Button>();

        reviveCanvas = Make("ReviveCanvas", null);                                       //Active, So Its Start Runs.
        ReviveScript revive = reviveCanvas.AddComponent<ReviveScript>();
        // One Image is used here: ReviveScript's Start copies it to ReviveScript.timer, TimeLimit
        // fills it, and PrintScreen reads it through reviveTimer.
        reviveTimer = revive.timerImage = Make("Timer", reviveCanvas).AddComponent<Image>();
        revive.reviveButton = Make("Revive", reviveCanvas).AddComponent<Button>();

        loadingCanvas = Make("LoadingCanvas", null);
        pauseButton = Make("PauseButton", null);
        refereeWhistle = Make("RefereeWhistle", null).AddComponent<AudioSource>();
        Make("StartGame", null).AddComponent<StartGame>();

        // The wiring comes last, because it needs every object above to exist.
        ball.gameOverScreen = gameOver;
        ball.gloves = gloves.GetComponent<Gloves>();
        ball.playercontroller = playerController;
        ball.screenSmash = smashImage;
        ball.screenSmashCanvas = screenSmash;
        // These fields get the GameObject itself, while crowdChant below gets the AudioSource
        // component from it.
        ball.kickAudio = Sound("KickAudio");
        ball.smashAudio = Sound("SmashAudio");
        ball.cheerAudio = Sound("CheerAudio");
        ball.goalAnimation = goalAnimation;
        ball.missedAnimation = missedAnimation;
        ball.savedAnimation = savedAnimation;
        ball.LoadingCanvas = loadingCanvas;
        ball.settingsCanvas = Make("SettingsCanvas", null);
        ball.pauseButtonObject = pauseButton;
        ball.pauseButton = pauseButton.AddComponent<Button>();
        Serialize(ball, "crowdChant", Sound("CrowdChant").GetComponent<AudioSource>());
        Serialize(ball, "refereeWhistle", refereeWhistle);
    }

    /// <summary>
    /// The constructor adds the object to the scene that is loaded. The parent link only affects
    /// GameObject.Find paths and activeInHierarchy.
    /// </summary>
    static GameObject Make(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static GameObject Sound(string name)
    {
        GameObject go = Make(name, null);
        go.AddComponent<AudioSource>();
        return go;
    }

    /// <summary>Sets a private [SerializeField] field, as Unity's scene loader does.</summary>
    static void Serialize(object target, string field, object value)
    {
        // If the name matches no private instance field, GetField returns null and SetValue throws
        // a NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
