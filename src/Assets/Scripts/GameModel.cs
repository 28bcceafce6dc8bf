/*
 * Runs one puzzle game's shared state from a single scene object, and holds the fixed level data
 * as static tables. Awake sets the singleton, loads saved progress, adjusts the layout on iPad,
 * and copies the inspector-assigned sprites, ribbons, checkpoints and sounds into static fields so
 * that static methods and other classes can reach them. Start clears any leftover "clone" objects,
 * turns on only the ribbons the current level uses, and counts its checkpoints. Each frame, Update
 * fades in the level-complete overlay when that count is zero, keeps the four colored ribbons from
 * being dragged at the same time, and slides the home, play and level-select panels. Progress and
 * settings go to PlayerPrefs on pause, on quit and whenever a new level is unlocked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GameModel : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake. Static methods such as UpdateLevelText, LoadAnimation and
    /// ResetAllLevelSelectButtons read their UI objects through it, so they must not run before
    /// Awake has.
    /// </summary>
    public static GameModel instance;      // Singelton
    /// <summary>
    /// Index into levels and lvlSubtitles. Both tables hold 81 entries, so UpdateLevelText needs
    /// this to stay in 0..80.
    /// </summary>
    public static int lvlCurrent = 0;
    /// <summary>
    /// Highest level index counted as unlocked. Update raises it by one when the current level is
    /// completed while the two values are equal.
    /// </summary>
    public static int lvlUnlockedUntil = 0;
    /// <summary>
    /// Stays at -1 until Start fills it from GetAmountOfCheckpointsOnCurrentLevel. Update treats a
    /// value of exactly 0 as a completed level, so -1 never counts as complete.
    /// </summary>
    public static int totalCheckpointsOnCurrentLvl = -1;
    public static bool restartLevel = false;
    public static int restartCounter = 0;
    public static bool loadAnimation = true;
    public static string lastMove = String.Empty;
    public static bool showSettings = false;
    public static bool settingMusic = true;
    public static bool settingSoundFX = true;
    public static bool settingTaptic = true;
    public static bool settingGrid = false;
    public static bool hasSeenRatebox = false;
    public static bool showLevelSelect = false;
    /// <summary>
    /// Start sets this to true. Nothing in this class reads it or clears it.
    /// </summary>
    public static bool triggerTileRefresh = false;
    /// <summary>
    /// True only while LoadAll runs. During that time the toggle values are being pushed to the UI.
    /// </summary>
    public static bool isLoadingData = false;
    public static bool isLevelComplete = false;
    public static bool showHomeScreen = true;
    /// <summary>
    /// Lets Update zero ownCounter only on the first frame of a completion, so the fade starts from
    /// fully clear. It is cleared again as soon as the count is non-zero.
    /// </summary>
    public static bool hasResetOwnCounter = false;
    /// <summary>
    /// Awake draws a random value from 1 to 4. The default of 0 only lasts until then.
    /// </summary>
    public static int menuColor = 0;
    /// <summary>
    /// Makes the level-complete sound play once per completion. It is cleared whenever the
    /// checkpoint count is non-zero, so the next completion plays it again.
    /// </summary>
    public static bool hasSeenSuccess = false;

    /// <summary>
    /// Static copies of the ribbonXxxPub inspector fields, assigned in Awake. Start, Update and
    /// TriggerAllRibbons use them, so they must be assigned before Start runs.
    /// </summary>
    public static RibbonPhysics ribbonBlue;
    public static RibbonPhysics ribbonRed;
    public static RibbonPhysics ribbonGreen;
    public static RibbonPhysics ribbonYellow;
    public static RibbonPhysics ribbonBlack;
    public static RibbonPhysics ribbonMirror;

    /// <summary>
    /// Inspector slots for the sound clips. Awake copies them into the static clip fields below.
    /// </summary>
    public AudioClip soundLevelCompletePub;
    public AudioClip soundMoveRibbonPub;
    public AudioClip soundCheckpointPub;
    public AudioClip soundUIClickPub;

    /// <summary>
    /// Static clip references filled in Awake. Update plays soundLevelComplete through audioSource
    /// when settingSoundFX is on.
    /// </summary>
    public static AudioClip soundLevelComplete;
    public static AudioClip soundMoveRibbon;
    public static AudioClip soundCheckpoint;
    public static AudioClip soundUIClick;

    public RibbonPhysics ribbonBluePub;
    public RibbonPhysics ribbonRedPub;
    public RibbonPhysics ribbonGreenPub;
    public RibbonPhysics ribbonYellowPub;
    public RibbonPhysics ribbonBlackPub;
    public RibbonPhysics ribbonMirrorPub;

    /// <summary>
    /// Inspector sprites. Awake copies the ten up/down start sprites into the underscore-suffixed
    /// statics. barrierPub and black_bridgePub are copied into barrier and black_bridge, which have
    /// no suffix.
    /// </summary>
    public Sprite blue_start_up;
    public Sprite blue_start_down;
    public Sprite red_start_up;
    public Sprite red_start_down;
    public Sprite green_start_up;
    public Sprite green_start_down;
    public Sprite yellow_start_up;
    public Sprite yellow_start_down;
    public Sprite mirror_start_up;
    public Sprite mirror_start_down;
    public Sprite barrierPub;
    public Sprite black_bridgePub;

    /// <summary>
    /// Filled in Awake from the inspector sprites above. Until then they are null.
    /// </summary>
    public static Sprite blue_start_up_;
    public static Sprite blue_start_down_;
    public static Sprite red_start_up_;
    public static Sprite red_start_down_;
    public static Sprite green_start_up_;
    public static Sprite green_start_down_;
    public static Sprite yellow_start_up_;
    public static Sprite yellow_start_down_;
    public static Sprite mirror_start_up_;
    public static Sprite mirror_start_down_;
    public static Sprite barrier;
    public static Sprite black_bridge;

    /// <summary>
    /// Inspector checkpoint and barrier objects, copied into the static fields that have the same
    /// name minus "Pub".
    /// </summary>
    public GameObject blue_checkpointPub;
    public GameObject red_checkpointPub;
    public GameObject green_checkpointPub;
    public GameObject yellow_checkpointPub;
    public GameObject mirror_checkpointPub;
    public GameObject black_barrierPub;

    public static GameObject blue_checkpoint;
    public static GameObject red_checkpoint;
    public static GameObject green_checkpoint;
    public static GameObject yellow_checkpoint;
    public static GameObject mirror_checkpoint;
    public static GameObject black_barrier;

    /// <summary>
    /// Taken from this same GameObject in Awake. It must have an AudioSource, or PlayOneShot in
    /// Update will fail.
    /// </summary>
    public static AudioSource audioSource;

    public Toggle hapticToggle;
    public Toggle soundToggle;
    public Text levelText;
    public Text levelSubtitle;
    public GameObject seperatorBar;
    public GameObject restartButton;
    public GameObject nextButton;
    public GameObject homeButton;
    public GameObject topBarLevelText;
    public GameObject topBarSettingsButton;
    public GameObject playArea;
    public GameObject levelSelectArea;
    public GameObject homeScreen;
    /// <summary>
    /// Grows by ownCounterStep every frame and is reset to 0 only when a level completes.
    /// Multiplied by moveMultiplier, it is the interpolation amount for every slide and fade in
    /// Update, so the motion speeds up over time.
    /// </summary>
    public float ownCounter;
    /// <summary>
    /// Scales how fast ownCounter turns into interpolation progress. For example, with a value of 1
    /// the completion fade (which uses 4 × moveMultiplier × ownCounter) finishes at ownCounter =
    /// 0.25, which is 25 frames at the default step of 0.01.
    /// </summary>
    public float moveMultiplier;
    public float ownCounterStep = 0.01f;
    public GameObject loadingAnimation;
    public Text levelCompleteText;
    public Text levelCompleteSubtext;
    public GameObject levelCompleteGradient;
    /// <summary>
    /// Set once in Awake by checking whether the device model contains "iPad". It chooses between
    /// the iPad and non-iPad positions and widths.
    /// </summary>
    public static bool device_iPad;

    void Awake()
    {
        // Must run before the layout block below and before any animation, because both branch on
        // this flag.
        device_iPad = SystemInfo.deviceModel.Contains("iPad");
        Application.targetFrameRate = 60;
        // The singleton is set before LoadAll. LoadAll only touches this object's own toggles, but
        // anything that reads GameModel.instance afterwards depends on this assignment.
        instance = this;
        // Loads saved values before Start runs, so Start builds the saved level rather than level
        // 0.
        LoadAll();
        System.Random rnd = new System.Random();
        menuColor = rnd.Next(1, 5); // creates a number between 1 and 4

        if (device_iPad)
        {
            // Setting matchWidthOrHeight to 1 makes the CanvasScaler scale the UI by screen height
            // only, which suits the wider iPad aspect ratio.
            GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;

            // Transform.Find returns null when no child has that name, and reading .gameObject on
            // null throws. Every child named in this block must therefore exist under its panel.
            GameObject backgroundPattern = homeScreen.gameObject.transform.Find("backGroundPattern").gameObject;
            GameObject blackLine = homeScreen.gameObject.transform.Find("blackLine").gameObject;
            SetWidth(backgroundPattern, 1500f);
            SetWidth(blackLine, 852f);

            // Moves the level-select panel 210 units and the play area 420 units to the right of
            // their scene positions. LevelSelectAnimation later replaces the x value with its own
            // targets once it starts moving them.
            levelSelectArea.transform.localPosition = new Vector3(levelSelectArea.transform.localPosition.x + 210f, levelSelectArea.transform.localPosition.y, levelSelectArea.transform.localPosition.z);
            playArea.transform.localPosition = new Vector3(playArea.transform.localPosition.x + 420f, playArea.transform.localPosition.y, playArea.transform.localPosition.z);
            
            GameObject scrollView = levelSelectArea.gameObject.transform.Find("Scroll View").gameObject;
            GameObject blackLineTopLevelSelect = levelSelectArea.gameObject.transform.Find("blackLineTop").gameObject;
            GameObject blackLineBottomLevelSelect = levelSelectArea.gameObject.transform.Find("blackLineBottom").gameObject;
            SetWidth(scrollView, 1500f);
            SetWidth(blackLineTopLevelSelect, 852f);
            SetWidth(blackLineBottomLevelSelect, 852f);

            GameObject blackLineTop = playArea.gameObject.transform.Find("blackLineTop").gameObject;
            GameObject blackLineBottom = playArea.gameObject.transform.Find("blackLineBottom").gameObject;
            SetWidth(blackLineTop, 852f);
            SetWidth(blackLineBottom, 852f);

            GameObject blackLineLeft = playArea.gameObject.transform.Find("blackLineLeft").gameObject;
            GameObject blackLineRight = playArea.gameObject.transform.Find("blackLineRight").gameObject;
            // These side border lines are turned on only for the iPad layout.
            blackLineLeft.SetActive(true);
            blackLineRight.SetActive(true);

        }

        // Copies every inspector reference into its static counterpart. Start (TriggerAllRibbons)
        // and Update read the static ribbons, so this has to finish inside Awake.
        blue_start_up_ = blue_start_up;
        blue_start_down_ = blue_start_down;
        red_start_up_ = red_start_up;
        red_start_down_ = red_start_down;
        green_start_up_ = green_start_up;
        green_start_down_ = green_start_down;
        yellow_start_up_ = yellow_start_up;
        yellow_start_down_ = yellow_start_down;
        mirror_start_up_ = mirror_start_up;
        mirror_start_down_ = mirror_start_down;

        ribbonBlue = ribbonBluePub;
        ribbonRed = ribbonRedPub;
        ribbonGreen = ribbonGreenPub;
        ribbonYellow = ribbonYellowPub;
        ribbonBlack = ribbonBlackPub;
        ribbonMirror = ribbonMirrorPub;

        blue_checkpoint = blue_checkpointPub;
        red_checkpoint = red_checkpointPub;
        green_checkpoint = green_checkpointPub;
        yellow_checkpoint = yellow_checkpointPub;
        mirror_checkpoint = mirror_checkpointPub;
        black_barrier = black_barrierPub;
        // The sprite fields barrier and black_bridge are also filled in this block, not with the
        // other sprites above.
        black_bridge = black_bridgePub;
        barrier = barrierPub;

        soundLevelComplete = soundLevelCompletePub;
        soundCheckpoint = soundCheckpointPub;
        soundMoveRibbon = soundMoveRibbonPub;
        soundUIClick = soundUIClickPub;
        // The clip assignments and this lookup must finish before the first Update that can play
        // the completion sound.
        audioSource = GetComponent<AudioSource>();
    }

    void OnApplicationPause()
    {
        // Saves whenever Unity sends the pause message, so progress and settings are written even
        // if the app is then closed without a quit message.
        SaveAll();
    }

    void OnApplicationQuit()
    {
        SaveAll();
    }

    void Start()
    {
        // Sets two flags that nothing else in this class reads. Other classes may act on them.
        restartLevel = true;
        triggerTileRefresh = true;
        // Every object tagged "clone" is destroyed before the current level's ribbons are enabled.
        // FindGameObjectsWithTag throws if that tag is not defined in the project.
        GameObject[] ends = GameObject.FindGameObjectsWithTag("clone");
        foreach (GameObject end in ends)
        {
            Destroy(end);
        }

        // These three steps need Awake to have run first, since they use instance, the static
        // ribbons and the loaded lvlCurrent.
        UpdateLevelText();
        TriggerAllRibbons(lvlCurrent);
        // Replaces the initial -1 with the real count. For level 0 this gives 4, so the level is
        // not complete until that value drops to 0.
        totalCheckpointsOnCurrentLvl = GetAmountOfCheckpointsOnCurrentLevel(lvlCurrent);
    }

    void Update()
    {
        // The counter grows before it is read this frame, so even a freshly reset counter starts
        // at ownCounterStep, not 0.
        ownCounter += ownCounterStep;

        // Opaque dark grey (32/255 for each color channel, alpha 1). It is the final color of the
        // completion text, and it is also the equality target that triggers the sound.
        Color myOwnColor = new Color(32.0f / 255.0f, 32.0f / 255.0f, 32.0f / 255.0f, 255.0f / 255.0f);

        // Completion is defined as the checkpoint count equalling 0. The whole block re-runs every
        // frame for as long as the count stays at 0.
        if (totalCheckpointsOnCurrentLvl == 0)
        {
            if (hasResetOwnCounter == false)
            {
                ownCounter = 0.0f;
                hasResetOwnCounter = true;
            }

            isLevelComplete = true;
            // The overlay copies the "Level N" caption that UpdateLevelText built.
            levelCompleteText.text = levelText.text;

            // Color.Lerp clamps its amount to 0..1. The text fades from clear to myOwnColor and
            // then holds at myOwnColor once 4 × moveMultiplier × ownCounter reaches 1.
            levelCompleteText.color = Color.Lerp(Color.clear, myOwnColor, moveMultiplier * 4 * ownCounter);
            levelCompleteSubtext.color = Color.Lerp(Color.clear, myOwnColor, moveMultiplier * 4 * ownCounter);

            levelCompleteGradient.SetActive(true);
            // The gradient is re-parented to the play area and moved to the last sibling position
            // on every frame. Being last, it draws over the play area's other children.
            levelCompleteGradient.transform.SetParent(instance.playArea.transform);
            levelCompleteGradient.transform.SetAsLastSibling();
            // The gradient fades from clear to opaque white at the same rate as the text.
            levelCompleteGradient.GetComponent<Image>().color = Color.Lerp(Color.clear, Color.white, moveMultiplier * 4 * ownCounter);

            // With clear as the starting color and the amount clamped at 1, Lerp returns exactly
            // myOwnColor. The sound therefore fires on the first frame the fade is complete, and
            // hasSeenSuccess stops it from repeating.
            if (hasSeenSuccess == false && levelCompleteText.color == myOwnColor)
            {
                if (settingSoundFX)
                {
                    audioSource.PlayOneShot(soundLevelComplete);
                }
                hasSeenSuccess = true;
            }


            // The unlock only happens on the frontier level. For example, completing level 3 while
            // unlocked-until is 3 raises it to 4 and saves; on the next frame 4 ≠ 3, so it does
            // not increment again. Replaying an earlier level unlocks nothing.
            if (lvlUnlockedUntil == lvlCurrent)
            {
                lvlUnlockedUntil += 1;
                SaveAll();
            }
        }
        else
        {
            // Any non-zero count clears all three completion flags. A later completion then resets
            // the fade, replays the sound and re-checks the unlock.
            hasResetOwnCounter = false;
            isLevelComplete = false;
            hasSeenSuccess = false;

        }

        // One ribbon at the time can only be dragged around
        if (ribbonBlue.isDraggingPub)
        {
            // The checks have a fixed priority: blue, then red, then green, then yellow. If blue
            // and red are both marked as dragging, red is cleared and blue keeps the drag. Only
            // these four ribbons are checked or cleared here.
            ribbonRed.isDraggingPub = false;
            ribbonGreen.isDraggingPub = false;
            ribbonYellow.isDraggingPub = false;
        }

        else if (ribbonRed.isDraggingPub)
        {
            ribbonBlue.isDraggingPub = false;
            ribbonGreen.isDraggingPub = false;
            ribbonYellow.isDraggingPub = false;
        }

        else if (ribbonGreen.isDraggingPub)
        {
            ribbonBlue.isDraggingPub = false;
            ribbonRed.isDraggingPub = false;
            ribbonYellow.isDraggingPub = false;
        }

        else if (ribbonYellow.isDraggingPub)
        {
            ribbonBlue.isDraggingPub = false;
            ribbonGreen.isDraggingPub = false;
            ribbonRed.isDraggingPub = false;
        }

        if (!showHomeScreen)
        {
            // Because && binds tighter than ||, this reads as x ≥ 640, or (iPad and x ≥ 428). On
            // iPad the home screen is pulled toward 428 whenever it sits at or right of 428. On
            // other devices it is pulled toward 640 once it is at or past 640.
            if (homeScreen.transform.localPosition.x >= 640f || device_iPad && homeScreen.transform.localPosition.x >= 428f)
            {
                Vector3 to = new Vector3(640f, homeScreen.transform.localPosition.y, homeScreen.transform.localPosition.z);
                if (device_iPad)
                {
                    to = new Vector3(428f, homeScreen.transform.localPosition.y, homeScreen.transform.localPosition.z);
                }

                // Vector3.Lerp clamps its amount. Once ownCounter × moveMultiplier reaches 1, the
                // home screen lands exactly on its target in a single frame.
                homeScreen.transform.localPosition = Vector3.Lerp(homeScreen.transform.localPosition, to, ownCounter * moveMultiplier);
            }

            // The panel slide runs every frame whenever the home screen is hidden. showLevelSelect
            // only chooses which pair of targets LevelSelectAnimation moves toward.
            if (showLevelSelect)
            {
                LevelSelectAnimation("levelSelectArea");
            }

            else
            {
                LevelSelectAnimation("playArea");
            }
        }
    }

    /// <summary>
    /// Counts the cells of level _lvl whose value is in 5–8, 16–19 or 23–24, scanning outer rows
    /// 0–9 and columns 0–7. Ribbon codes (1–4, 22) and values such as 9, 14, 15, 21 and 25 are not
    /// counted. For example, level 13 has one 6 in row 5, one 5 in row 6 and one 6 in row 7, giving
    /// 3.
    /// </summary>
    public static int GetAmountOfCheckpointsOnCurrentLevel(int _lvl)
    {
        // start at 0 and add 1 to nr for each checkpoint that is found
        int nr = 0;

        // Row index 10, the eleventh outer array in every level, is never read by this loop.
        for (int i = 0; i <= 7; i++)
        {
            for (int u = 0; u <= 9; u++)
            {
                // If the value is a checkpoint tile
                if ((levels[_lvl][u][i] > 4 && levels[_lvl][u][i] < 9)
                    || (levels[_lvl][u][i] > 15 && levels[_lvl][u][i] < 20)
                    || (levels[_lvl][u][i] > 22 && levels[_lvl][u][i] < 25))
                {
                    nr++;
                }
            }
        }
        // The level index is not range-checked. Any _lvl outside 0..80 throws an
        // IndexOutOfRangeException from levels.
        return nr;
    }

    public static void UpdateLevelText()
    {
        // Gives text such as "Level 1" and, on the next line, the subtitle wrapped in double
        // quotes. Adding a char to a string produces a string, so level 1 shows "The corner" with
        // its quotes.
        instance.levelText.text = "Level " + lvlCurrent;
        instance.levelSubtitle.text = '"' + lvlSubtitles[GameModel.lvlCurrent] + '"';

        // One hasSeenRatebox flag guards both checks, and it is saved by SaveAll. The rating box
        // therefore appears at most once: reaching level 80 after it already showed at level 15
        // shows nothing.
        if (lvlCurrent == 15 && !hasSeenRatebox)
        {
            hasSeenRatebox = true;
            PaperPlaneTools.RateBox.Instance.Show();
        }

        if (lvlCurrent == 80 && !hasSeenRatebox)
        {
            hasSeenRatebox = true;
            PaperPlaneTools.RateBox.Instance.Show();
        }
    }

    // Enables or disables the ribbons depending on wether or not they exist on the level
    public static void TriggerAllRibbons(int lvl)
    {
        // Each flag ends up true if any cell of the level holds that ribbon's code: 1 blue, 2 red,
        // 3 green, 4 yellow, 22 mirror. ribbonBlack is never switched on or off here.
        bool blueRibbonThisLvl = false;
        bool redRibbonThisLvl = false;
        bool greenRibbonThisLvl = false;
        bool yellowRibbonThisLvl = false;
        bool mirrorRibbonThisLvl = false;

        // Disables all ribbons 
        ribbonBlue.gameObject.SetActive(blueRibbonThisLvl);
        // Because every ribbon is turned off before the final SetActive below, a ribbon used by
        // both the old and the new level still goes through OnDisable and OnEnable.
        ribbonRed.gameObject.SetActive(redRibbonThisLvl);
        ribbonGreen.gameObject.SetActive(greenRibbonThisLvl);
        ribbonYellow.gameObject.SetActive(yellowRibbonThisLvl);
        ribbonMirror.gameObject.SetActive(mirrorRibbonThisLvl);

        // Enables all ribbons that exist on this level
        for (int y = 0; y <= 7; y++)
        {
            for (int x = 0; x <= 9; x++)
            {
                // Scans the same rows 0–9 and columns 0–7 as the checkpoint count. For example,
                // level 13 holds a 1 and a 2, so only the blue and red ribbons end up active.
                if (levels[lvl][x][y] == 1)
                    blueRibbonThisLvl = true;
                else if (levels[lvl][x][y] == 2)
                    redRibbonThisLvl = true;
                else if (levels[lvl][x][y] == 3)
                    greenRibbonThisLvl = true;
                else if (levels[lvl][x][y] == 4)
                    yellowRibbonThisLvl = true;
                else if (levels[lvl][x][y] == 22)
                    mirrorRibbonThisLvl = true;
            }
        }

        // A ribbon whose code never appears stays inactive. Level 12, for instance, contains only
        // a 4, so the yellow ribbon is the only one shown.
        ribbonBlue.gameObject.SetActive(blueRibbonThisLvl);
        ribbonRed.gameObject.SetActive(redRibbonThisLvl);
        ribbonGreen.gameObject.SetActive(greenRibbonThisLvl);
        ribbonYellow.gameObject.SetActive(yellowRibbonThisLvl);
        ribbonMirror.gameObject.SetActive(mirrorRibbonThisLvl);
    }

    public static void LoadAnimation()
    {
        // Raises the flag and shows the loading overlay. Nothing in this class hides the overlay
        // or clears the flag again.
        loadAnimation = true;
        instance.loadingAnimation.SetActive(true);
    }

    /// <summary>
    /// goingTo "playArea" moves the play area to x = -1237.6 and the level-select panel to 0 (or
    /// -212 on iPad). "levelSelectArea" moves the play area to -597.6 (or -385.6 on iPad) and the
    /// level-select panel to 640. Any other string does nothing. y and z are always kept.
    /// </summary>
    public void LevelSelectAnimation(string goingTo)
    {
        Vector3 playAreaTo = new Vector3(-1237.6f, playArea.transform.localPosition.y, playArea.transform.localPosition.z);
        Vector3 levelSelectAreaTo = new Vector3(0.0f, levelSelectArea.transform.localPosition.y, levelSelectArea.transform.localPosition.z);

        Vector3 playAreaFrom = new Vector3(-597.6f, playArea.transform.localPosition.y, playArea.transform.localPosition.z);
        Vector3 levelSelectAreaFrom = new Vector3(640.0f, levelSelectArea.transform.localPosition.y, levelSelectArea.transform.localPosition.z);

        if (device_iPad)
        {
            playAreaFrom = new Vector3(-385.6f, playArea.transform.localPosition.y, playArea.transform.localPosition.z);
            levelSelectAreaTo = new Vector3(-212.0f, levelSelectArea.transform.localPosition.y, levelSelectArea.transform.localPosition.z);
        }

        // The "playArea" slide stops once the play area reaches -1237.6, because the check is
        // strictly greater than. After that, this branch leaves both panels where they are.
        if ((goingTo == "playArea" && playArea.transform.localPosition.x > -1237.6f))
        {
            // Both panels use the same growing amount as Update, ownCounter × moveMultiplier. They
            // move together and snap to their targets once that product reaches 1.
            playArea.transform.localPosition = Vector3.Lerp(playArea.transform.localPosition, playAreaTo, ownCounter * moveMultiplier);
            levelSelectArea.transform.localPosition = Vector3.Lerp(levelSelectArea.transform.localPosition, levelSelectAreaTo, ownCounter * moveMultiplier);
        }

        else if (goingTo == "levelSelectArea")
        {
            playArea.transform.localPosition = Vector3.Lerp(playArea.transform.localPosition, playAreaFrom, ownCounter * moveMultiplier);
            levelSelectArea.transform.localPosition = Vector3.Lerp(levelSelectArea.transform.localPosition, levelSelectAreaFrom, ownCounter * moveMultiplier);
        }
    }


    // Makes sure all fading buttons are visible
    public static void ResetAllLevelSelectButtons()
    {
        // Passing true to GetComponentsInChildren also collects buttons on inactive objects.
        // Turning each one off and then on again re-runs its OnDisable and OnEnable.
        Button[] components = instance.levelSelectArea.GetComponentsInChildren<Button>(true);
        foreach (Button item in components)
        {
            item.gameObject.SetActive(false);
            item.gameObject.SetActive(true);
        }
    }

    public void SaveAll()
    {
        // Only the two level indices and five booleans are stored. menuColor and the runtime flags
        // are not saved, so they start fresh on every launch.
        PlayerPrefs.SetInt("lvlCurrent", lvlCurrent);
        PlayerPrefs.SetInt("lvlUnlockedUntil", lvlUnlockedUntil);

        // Booleans are stored as 1 for true and 0 for false. LoadAll reads them back by comparing
        // with 1.
        if (settingMusic)
            PlayerPrefs.SetInt("settingMusic", 1);
        else
            PlayerPrefs.SetInt("settingMusic", 0);

        if (settingSoundFX)
            PlayerPrefs.SetInt("settingSoundFX", 1);
        else
            PlayerPrefs.SetInt("settingSoundFX", 0);

        if (settingTaptic)
            PlayerPrefs.SetInt("settingTaptic", 1);
        else
            PlayerPrefs.SetInt("settingTaptic", 0);

        if (hasSeenRatebox)
            PlayerPrefs.SetInt("hasSeenRatebox", 1);
        else
            PlayerPrefs.SetInt("hasSeenRatebox", 0);

        if (settingGrid)
            PlayerPrefs.SetInt("settingGrid", 1);
        else
            PlayerPrefs.SetInt("settingGrid", 0);

        // Writes the values to disk right away, rather than waiting for Unity to save PlayerPrefs
        // on its own.
        PlayerPrefs.Save();
    }

    // Load all settings and whether or not levels has been beaten
    public void LoadAll()
    {
        // Stays true until the end of this method. The toggle assignments below happen while it is
        // set.
        isLoadingData = true;

        //Checks if it's first time loading the game
        if (PlayerPrefs.HasKey("lvlCurrent"))
        {
            lvlCurrent = PlayerPrefs.GetInt("lvlCurrent");
            lvlUnlockedUntil = PlayerPrefs.GetInt("lvlUnlockedUntil");

            if (PlayerPrefs.GetInt("settingMusic") == 1)
                settingMusic = true;
            else
                settingMusic = false;

            if (PlayerPrefs.GetInt("settingSoundFX") == 1)
                settingSoundFX = true;
            else
                settingSoundFX = false;

            if (PlayerPrefs.GetInt("settingTaptic") == 1)
                settingTaptic = true;
            else
                settingTaptic = false;

            if (PlayerPrefs.GetInt("hasSeenRatebox") == 1)
                hasSeenRatebox = true;
            else
                hasSeenRatebox = false;

            if (PlayerPrefs.GetInt("settingGrid") == 1)
                settingGrid = true;
            else
                settingGrid = false;
        }
        else
        {
            // On first launch the static defaults remain: level 0 current and unlocked, music,
            // sound effects and haptics on, grid off.
            print("No savedata yet.");
        }

        // Setting isOn raises each toggle's onValueChanged event when the value actually changes.
        // settingMusic and settingGrid have no toggle updated here.
        hapticToggle.isOn = settingTaptic;
        soundToggle.isOn = settingSoundFX;

        isLoadingData = false;
    }

    /// <summary>
    /// Changes only the width part of sizeDelta and keeps the height. A null object, or one without
    /// a RectTransform, is skipped. sizeDelta equals the real width only when the horizontal
    /// anchors coincide; with stretched anchors it adds to the anchored span instead.
    /// </summary>
    public static void SetWidth(GameObject gameObject, float width)
    {
        if (gameObject != null)
        {
            RectTransform rt = gameObject.GetComponent<RectTransform>();
            if (rt != null)
            {
                rt.sizeDelta = new Vector2(width, rt.sizeDelta.y);
            }
        }
    }

/// <summary>
/// Each level is an 11 × 8 grid read as levels[lvl][row][column]. A bare new int[8] is a row of
/// zeros, and only rows 0–9 are scanned. Here the two 5s in row 6 and the 5s at both ends of row 7
/// make 4 checkpoints, and the 1 in row 9 turns on only the blue ribbon.
/// </summary>
public static int[][] lvl0 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {0,0,0,5,5,0,0,0,},
new int[8] {5,0,0,0,0,0,0,5,},
new int[8],
new int[8] {1,0,0,0,0,0,0,0,},
new int[8],
 };  // Introduction

/// <summary>
/// Checkpoint count 5: one in each of rows 4 and 6, and three in row 9. The 1 in row 5 makes blue
/// the only active ribbon.
/// </summary>
public static int[][] lvl1 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {0,0,0,0,0,0,0,5,},
new int[8] {1,0,0,0,0,0,0,0,},
new int[8] {0,0,0,0,0,0,0,5,},
new int[8],
new int[8],
new int[8] {0,0,5,0,5,0,0,5,},
new int[8],
 };  // The corner

/// <summary>
/// The 14, 10, 13, 11 and 12 cells are not counted. The two 5s and two 16s give 4 checkpoints. Blue
/// is the only ribbon.
/// </summary>
public static int[][] lvl2 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {14,14,14,10,0,0,0,0,},
new int[8] {5,0,0,16,0,0,0,0,},
new int[8] {14,14,14,13,0,0,0,0,},
new int[8] {0,0,0,0,11,14,14,14,},
new int[8] {1,0,0,0,16,0,0,5,},
new int[8] {0,0,0,0,12,14,14,14,},
new int[8],
 };  // Black belt

/// <summary>
/// The three 16s in column 5 are counted, because 16 falls in the 16–19 range. That gives 3
/// checkpoints with no 5 on the grid.
/// </summary>
public static int[][] lvl3 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {0,0,0,0,0,11,14,14,},
new int[8] {0,0,0,0,0,16,0,0,},
new int[8] {1,0,0,0,0,16,0,0,},
new int[8] {0,0,0,0,0,16,0,0,},
new int[8] {0,0,0,0,0,12,14,14,},
new int[8],
new int[8],
 };  // Back and forth

/// <summary>
/// Identical to the previous grid except for the 9 in row 6. A 9 lies outside every counted range,
/// so the count stays at 3.
/// </summary>
public static int[][] lvl4 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {0,0,0,0,0,11,14,14,},
new int[8] {0,0,0,0,0,16,0,0,},
new int[8] {1,0,0,0,9,16,0,0,},
new int[8] {0,0,0,0,0,16,0,0,},
new int[8] {0,0,0,0,0,12,14,14,},
new int[8],
new int[8],
 };  // The barrier I

/// <summary>
/// The 15s and 21s fall between the counted ranges and are skipped. Only the two 5s and two 16s
/// count, giving 4, with the blue ribbon from row 8.
/// </summary>
public static int[][] lvl5 = new int[][] {
new int[8] {5,0,15,0,0,0,0,0,},
new int[8] {0,0,16,0,0,0,0,0,},
new int[8] {5,0,15,0,0,0,0,0,},
new int[8] {0,0,16,0,0,0,0,0,},
new int[8] {0,0,12,21,21,21,21,21,},
new int[8],
new int[8],
new int[8],
new int[8] {0,0,0,0,0,0,0,1,},
new int[8],
new int[8],
 };  // The barrier II

public static int[][] lvl6 = new int[][] {
new int[8] {0,0,15,0,0,5,0,0,},
new int[8] {5,0,15,0,5,0,0,0,},
new int[8] {0,0,15,5,0,0,0,0,},
new int[8] {0,0,12,14,14,14,14,14,},
new int[8] {0,0,0,0,0,0,0,5,},
new int[8],
new int[8] {9,0,9,9,9,9,0,9,},
new int[8],
new int[8] {0,0,0,0,0,0,0,5,},
new int[8] {0,0,1,0,0,0,0,5,},
new int[8],
 };  // Two paths

public static int[][] lvl7 = new int[][] {
new int[8] {9,0,0,0,0,0,0,9,},
new int[8] {0,0,0,0,0,5,0,0,},
new int[8] {5,0,0,0,5,9,5,0,},
new int[8] {5,0,0,0,0,5,0,0,},
new int[8] {0,0,0,0,0,9,0,0,},
new int[8] {0,0,0,0,0,5,0,0,},
new int[8] {0,0,0,0,9,0,0,0,},
new int[8] {0,0,0,5,0,0,0,0,},
new int[8],
new int[8] {5,0,1,0,0,0,0,9,},
new int[8],
 };  // Freeway

public static int[][] lvl8 = new int[][] {
new int[8] {0,0,0,0,0,5,0,0,},
new int[8] {0,0,0,0,5,9,5,0,},
new int[8] {0,5,0,0,0,5,0,0,},
new int[8] {5,9,0,0,0,0,0,0,},
new int[8] {0,0,0,5,9,0,5,0,},
new int[8] {0,0,0,0,0,5,9,5,},
new int[8] {1,0,0,0,0,0,5,0,},
new int[8] {0,5,9,0,0,5,0,0,},
new int[8] {0,0,5,0,0,9,5,0,},
new int[8],
new int[8],
 };  // Revolutions

public static int[][] lvl9 = new int[][] {
new int[8],
new int[8],
new int[8] {0,11,14,14,14,14,10,0,},
new int[8] {0,16,0,0,5,0,15,0,},
new int[8] {0,15,5,0,0,0,16,0,},
new int[8] {0,16,0,0,0,5,15,0,},
new int[8] {0,15,0,5,0,0,16,0,},
new int[8] {0,12,14,14,14,14,13,0,},
new int[8],
new int[8] {5,1,0,0,0,0,0,0,},
new int[8],
 };  // Black box

public static int[][] lvl10 = new int[][] {
new int[8] {0,5,0,0,5,0,0,5,},
new int[8] {5,0,0,0,0,0,0,9,},
new int[8] {0,0,5,9,0,0,0,0,},
new int[8] {0,0,0,5,0,0,0,0,},
new int[8] {5,0,0,0,5,0,0,0,},
new int[8] {14,14,14,10,0,0,0,5,},
new int[8] {0,0,0,12,14,14,14,14,},
new int[8] {0,0,0,0,5,0,0,0,},
new int[8] {0,0,0,5,9,0,0,0,},
new int[8] {1,0,5,0,0,0,5,0,},
new int[8],
 };  // Serpens I

public static int[][] lvl11 = new int[][] {
new int[8] {0,5,0,0,0,15,5,0,},
new int[8] {5,0,0,0,11,13,0,5,},
new int[8] {0,0,0,11,13,0,0,0,},
new int[8] {0,0,0,16,0,0,0,0,},
new int[8] {0,0,0,16,0,0,0,0,},
new int[8] {0,0,0,12,14,14,14,14,},
new int[8] {0,0,5,0,0,0,0,0,},
new int[8] {14,14,14,14,10,0,0,0,},
new int[8] {0,0,0,0,15,5,0,5,},
new int[8] {5,1,0,0,16,0,5,0,},
new int[8],
 };  // Black convolution

/// <summary>
/// Gives 13 checkpoints from its 19s and 8s. The 4 in row 9 is the only ribbon code, so the yellow
/// ribbon is enabled while blue stays off.
/// </summary>
public static int[][] lvl12 = new int[][] {
new int[8] {19,0,0,0,0,0,0,0,},
new int[8] {12,14,14,10,0,9,8,8,},
new int[8] {0,0,8,19,0,0,0,0,},
new int[8] {0,0,9,15,0,0,8,0,},
new int[8] {0,0,0,12,14,10,0,0,},
new int[8] {9,0,0,8,0,15,9,0,},
new int[8] {0,9,0,9,0,19,8,0,},
new int[8] {0,8,0,0,0,12,14,14,},
new int[8] {0,8,0,0,8,0,0,0,},
new int[8] {0,4,0,0,9,0,8,0,},
new int[8],
 };  // Singularity

/// <summary>
/// The 6 in row 5, the 5 in row 6 and the 6 in row 7 make 3 checkpoints. The 9s beside them are
/// skipped. The 1 and 2 enable the blue and red ribbons.
/// </summary>
public static int[][] lvl13 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {0,0,9,6,9,0,0,0,},
new int[8] {1,0,0,5,0,0,0,0,},
new int[8] {0,0,9,6,9,0,0,0,},
new int[8],
new int[8] {0,0,0,2,0,0,0,0,},
new int[8],
 };  // Duality I

public static int[][] lvl14 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8] {0,0,0,0,0,5,9,0,},
new int[8] {0,0,0,0,6,6,0,0,},
new int[8] {0,0,0,6,9,5,0,0,},
new int[8] {0,0,5,5,0,0,0,0,},
new int[8] {0,0,9,6,0,0,0,0,},
new int[8] {2,6,0,0,0,0,0,0,},
new int[8] {0,1,0,0,0,0,0,0,},
new int[8],
 };  // Serpens II

public static int[][] lvl15 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {0,0,0,0,0,0,0,2,},
new int[8] {14,14,14,10,11,14,14,14,},
new int[8] {0,0,0,15,15,0,0,0,},
new int[8] {0,6,0,15,15,0,5,0,},
new int[8] {5,1,0,15,15,0,0,6,},
new int[8],
 };  // Open sky

/// <summary>
/// The 22 in row 0 enables the mirror ribbon together with blue. The 5s and 23s give 6 checkpoints,
/// and the 15s are skipped.
/// </summary>
public static int[][] lvl16 = new int[][] {
new int[8] {0,0,15,0,0,0,22,0,},
new int[8] {0,0,15,0,0,0,0,5,},
new int[8] {14,14,13,0,0,0,5,0,},
new int[8],
new int[8] {0,0,0,5,0,0,0,0,},
new int[8] {0,0,0,0,23,0,0,0,},
new int[8],
new int[8] {0,23,0,0,0,11,14,14,},
new int[8] {23,0,0,0,0,15,0,0,},
new int[8] {0,1,0,0,0,15,0,0,},
new int[8],
 };  // The mirror

/// <summary>
/// Shows that 24 is counted: row 9's 24, the two 23s and two 5s make 5 checkpoints. Blue and mirror
/// are enabled.
/// </summary>
public static int[][] lvl17 = new int[][] {
new int[8] {0,0,0,0,0,0,0,5,},
new int[8] {22,0,0,0,0,0,0,0,},
new int[8],
new int[8] {0,0,0,0,5,0,0,0,},
new int[8],
new int[8],
new int[8] {0,0,11,14,14,14,14,14,},
new int[8] {0,0,15,0,0,23,0,0,},
new int[8] {23,0,15,0,0,0,0,1,},
new int[8] {0,0,24,0,0,0,0,0,},
new int[8],
 };  // Do as I say, not as I do

public static int[][] lvl18 = new int[][] {
new int[8] {0,0,0,0,23,0,22,0,},
new int[8],
new int[8],
new int[8] {0,0,23,0,0,0,0,0,},
new int[8] {9,9,9,9,9,9,9,9,},
new int[8] {9,9,9,9,9,9,9,9,},
new int[8] {0,0,0,5,0,0,0,5,},
new int[8] {0,0,0,0,0,0,0,5,},
new int[8] {0,5,0,0,0,0,0,0,},
new int[8] {0,1,0,0,0,5,5,0,},
new int[8],
 };  // Duality II

public static int[][] lvl19 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {0,9,9,9,0,0,0,0,},
new int[8] {9,0,6,0,9,0,0,0,},
new int[8] {0,0,0,0,0,5,0,9,},
new int[8] {0,0,0,0,6,6,0,0,},
new int[8] {0,0,0,5,5,0,0,0,},
new int[8] {0,0,0,2,1,0,0,0,},
new int[8],
 };  // Confined space I

public static int[][] lvl20 = new int[][] {
new int[8] {0,4,0,5,5,0,8,8,},
new int[8],
new int[8] {0,0,8,0,0,0,0,5,},
new int[8] {0,0,0,8,0,0,0,5,},
new int[8] {5,0,0,0,0,5,0,0,},
new int[8] {5,0,0,0,5,0,0,5,},
new int[8] {0,0,0,5,0,0,0,0,},
new int[8] {5,0,0,0,0,8,0,5,},
new int[8],
new int[8] {0,5,0,1,5,5,0,0,},
new int[8],
 };  // Overchoice I

/// <summary>
/// Most cells are 9s, which are never counted. Only the 5s and 6s count, giving 7 checkpoints, with
/// the red and blue ribbons from rows 0 and 9.
/// </summary>
public static int[][] lvl21 = new int[][] {
new int[8] {0,0,0,9,0,0,0,2,},
new int[8] {5,5,9,0,0,9,9,0,},
new int[8] {0,0,0,0,9,5,9,0,},
new int[8] {0,9,0,9,0,6,0,0,},
new int[8] {0,9,0,0,5,0,9,0,},
new int[8] {0,9,0,0,0,9,9,0,},
new int[8] {0,0,9,0,0,0,0,0,},
new int[8] {0,0,9,9,0,9,9,6,},
new int[8] {9,6,0,0,0,0,0,0,},
new int[8] {9,1,9,9,0,9,9,9,},
new int[8],
 };  // Guided

public static int[][] lvl22 = new int[][] {
new int[8] {12,14,13,5,8,12,14,13,},
new int[8],
new int[8] {5,0,0,0,0,0,0,8,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8],
new int[8],
new int[8] {0,8,0,0,0,0,5,0,},
new int[8],
new int[8] {5,0,0,0,0,0,0,8,},
new int[8] {0,1,0,0,0,0,4,0,},
new int[8],
 };  // Brainteaser

public static int[][] lvl23 = new int[][] {
new int[8] {23,0,22,0,5,0,0,0,},
new int[8],
new int[8],
new int[8] {5,0,0,0,0,0,0,0,},
new int[8] {0,0,0,23,0,0,0,23,},
new int[8],
new int[8],
new int[8] {0,0,0,0,0,0,5,0,},
new int[8] {0,23,0,0,0,0,0,0,},
new int[8] {0,0,0,23,0,1,0,5,},
new int[8],
 };  // Mirror, mirror, on the wall...

/// <summary>
/// The 25s where the rows cross are not counted, and neither are the 9s. The 5s and 23s make 5
/// checkpoints. Blue and mirror are enabled.
/// </summary>
public static int[][] lvl24 = new int[][] {
new int[8] {0,0,0,0,15,0,22,0,},
new int[8] {5,0,0,0,15,0,0,0,},
new int[8] {9,0,0,0,15,0,9,0,},
new int[8] {0,0,0,5,15,0,0,0,},
new int[8] {0,0,0,11,25,14,14,14,},
new int[8] {14,14,14,25,13,0,0,0,},
new int[8] {0,0,0,15,0,0,0,0,},
new int[8] {0,0,0,15,0,5,0,0,},
new int[8] {0,0,0,15,0,0,0,23,},
new int[8] {0,1,0,15,0,0,23,0,},
new int[8],
 };  // ...who is the smartest of them all?

public static int[][] lvl25 = new int[][] {
new int[8] {0,0,0,0,0,22,0,23,},
new int[8],
new int[8],
new int[8] {0,0,5,0,0,0,0,0,},
new int[8],
new int[8] {0,0,0,5,0,0,0,0,},
new int[8] {0,0,0,0,0,23,0,0,},
new int[8] {0,23,0,5,0,0,0,0,},
new int[8],
new int[8] {5,0,1,0,0,0,0,0,},
new int[8],
 };  // The mirrored corner

/// <summary>
/// The blue ribbon code sits in row 0 and the mirror code in row 9. Position does not affect
/// TriggerAllRibbons. The count is 4: three lone 5s plus the 5 in row 9.
/// </summary>
public static int[][] lvl26 = new int[][] {
new int[8] {0,1,0,0,0,0,0,0,},
new int[8],
new int[8],
new int[8] {0,0,0,0,0,5,0,0,},
new int[8],
new int[8] {0,0,0,5,0,0,0,0,},
new int[8],
new int[8] {0,0,0,0,0,0,0,5,},
new int[8],
new int[8] {5,0,0,0,0,0,22,0,},
new int[8],
 };  // Superposition

public static int[][] lvl27 = new int[][] {
new int[8] {9,0,9,0,0,9,5,9,},
new int[8] {0,0,0,9,9,0,0,0,},
new int[8] {0,0,0,11,14,14,14,14,},
new int[8] {0,0,0,15,0,0,0,4,},
new int[8] {0,0,0,16,0,0,0,0,},
new int[8] {1,0,0,19,0,0,0,0,},
new int[8] {0,0,0,19,0,0,5,0,},
new int[8] {0,0,0,12,14,14,14,14,},
new int[8] {0,0,0,9,9,0,0,0,},
new int[8] {9,8,9,0,0,9,0,9,},
new int[8],
 };  // Hard turn

public static int[][] lvl28 = new int[][] {
new int[8] {0,5,0,0,9,0,0,0,},
new int[8] {0,9,0,0,0,0,0,9,},
new int[8] {0,0,5,5,9,0,0,0,},
new int[8] {1,9,0,0,0,5,0,9,},
new int[8] {0,0,9,9,5,9,9,0,},
new int[8] {0,0,9,9,6,9,9,0,},
new int[8] {2,9,0,6,0,6,0,9,},
new int[8] {0,0,0,0,0,9,0,0,},
new int[8] {0,9,0,0,0,6,0,0,},
new int[8] {0,6,0,9,0,0,9,9,},
new int[8],
 };  // Mirrored movements

public static int[][] lvl29 = new int[][] {
new int[8] {9,0,9,0,0,0,0,5,},
new int[8] {0,9,0,0,0,0,0,1,},
new int[8] {9,0,9,0,0,0,0,0,},
new int[8] {0,0,0,5,0,0,0,0,},
new int[8] {0,0,0,0,0,23,0,0,},
new int[8] {0,5,0,0,0,0,0,23,},
new int[8],
new int[8] {0,0,0,0,0,9,0,9,},
new int[8] {22,0,23,0,0,0,9,0,},
new int[8] {0,0,0,23,0,9,0,9,},
new int[8],
 };  // Pair of fives

public static int[][] lvl30 = new int[][] {
new int[8] {0,8,0,0,0,0,0,0,},
new int[8] {8,0,0,0,0,0,0,0,},
new int[8] {0,8,0,9,9,0,5,5,},
new int[8] {0,0,9,0,0,9,0,0,},
new int[8] {5,9,0,0,0,0,9,8,},
new int[8] {0,0,9,0,0,9,0,0,},
new int[8] {0,0,9,0,0,9,0,8,},
new int[8] {0,0,9,9,9,9,0,0,},
new int[8] {0,0,0,0,5,0,0,0,},
new int[8] {0,1,0,0,0,0,4,0,},
new int[8],
 };  // Upvote

public static int[][] lvl31 = new int[][] {
new int[8] {0,5,0,0,0,0,0,0,},
new int[8] {5,0,0,0,8,8,0,0,},
new int[8] {0,0,0,11,14,14,10,0,},
new int[8] {4,0,0,19,0,0,19,0,},
new int[8] {0,0,0,19,0,0,19,8,},
new int[8] {0,0,0,16,0,0,16,5,},
new int[8] {0,0,0,16,0,0,12,14,},
new int[8] {14,14,14,13,0,0,0,0,},
new int[8] {0,5,0,0,0,0,0,0,},
new int[8] {0,0,0,1,0,0,0,0,},
new int[8],
 };  // Hairpin turns

public static int[][] lvl32 = new int[][] {
new int[8] {0,0,4,9,9,8,8,0,},
new int[8] {0,0,9,0,0,9,0,0,},
new int[8] {9,0,0,9,9,0,0,9,},
new int[8] {0,5,0,0,0,0,0,0,},
new int[8] {0,0,0,0,8,0,0,0,},
new int[8] {5,0,0,0,0,0,0,8,},
new int[8] {0,8,0,0,5,0,0,8,},
new int[8] {5,0,0,9,9,0,0,0,},
new int[8] {0,0,9,0,0,9,0,0,},
new int[8] {0,0,1,9,9,5,5,0,},
new int[8],
 };  // Pair of diamonds

public static int[][] lvl33 = new int[][] {
new int[8] {0,5,0,0,0,0,0,22,},
new int[8] {5,0,0,0,0,0,9,0,},
new int[8] {0,0,0,0,0,5,0,0,},
new int[8] {0,0,0,5,9,0,0,0,},
new int[8] {9,0,0,23,0,0,0,9,},
new int[8] {9,0,0,0,5,0,0,9,},
new int[8] {0,0,0,9,23,0,0,0,},
new int[8] {0,0,23,0,23,0,0,0,},
new int[8] {0,9,0,23,0,0,0,0,},
new int[8] {1,0,0,0,0,0,0,0,},
new int[8],
 };  // Something's off

/// <summary>
/// The rows of 9s are skipped. Row 8 adds three (5, 5, 8) and each of rows 2 to 7 adds one, giving
/// 9 checkpoints. The 1 and 4 in row 1 enable blue and yellow.
/// </summary>
public static int[][] lvl34 = new int[][] {
new int[8] {9,9,9,9,9,9,9,9,},
new int[8] {1,0,0,0,0,0,0,4,},
new int[8] {9,9,0,8,0,0,9,9,},
new int[8] {9,0,0,0,5,0,0,9,},
new int[8] {9,9,0,8,0,0,9,9,},
new int[8] {9,0,0,0,5,0,0,9,},
new int[8] {9,9,0,8,0,0,9,9,},
new int[8] {9,0,0,0,5,0,0,9,},
new int[8] {9,5,5,0,0,0,8,9,},
new int[8] {9,9,9,9,9,9,9,9,},
new int[8],
 };  // Downhill

/// <summary>
/// There is no 1 anywhere, so the blue ribbon stays off and only red, green and yellow are enabled.
/// Row 4 gives 6 checkpoints and row 9 another 3, for 9 in total.
/// </summary>
public static int[][] lvl35 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {6,9,8,7,7,8,9,6,},
new int[8],
new int[8],
new int[8],
new int[8],
new int[8] {9,2,3,4,8,7,6,9,},
new int[8],
 };  // Player 3 joins the conundrum

public static int[][] lvl36 = new int[][] {
new int[8] {0,0,0,0,0,15,0,3,},
new int[8] {0,0,0,0,9,16,0,0,},
new int[8] {14,10,0,0,0,17,0,0,},
new int[8] {0,17,0,0,0,18,0,0,},
new int[8] {14,13,0,6,7,15,0,0,},
new int[8] {14,14,14,14,14,13,0,0,},
new int[8] {14,10,0,0,0,0,0,0,},
new int[8] {0,18,0,0,0,0,0,0,},
new int[8] {0,16,0,0,0,0,0,0,},
new int[8] {0,15,1,0,0,0,0,2,},
new int[8],
 };  // Blocked off

/// <summary>
/// Three ribbon codes (3, 2, 1) sit in the last scanned row. The 7s, 6s and 5s above them add up to
/// 9 checkpoints.
/// </summary>
public static int[][] lvl37 = new int[][] {
new int[8] {7,0,0,0,0,0,0,0,},
new int[8],
new int[8] {6,0,7,0,0,0,0,0,},
new int[8],
new int[8] {5,0,6,0,7,0,0,0,},
new int[8],
new int[8] {0,0,5,0,6,0,0,0,},
new int[8],
new int[8] {0,0,0,0,5,0,0,0,},
new int[8] {3,0,2,0,1,0,0,0,},
new int[8],
 };  // No limit

public static int[][] lvl38 = new int[][] {
new int[8] {22,0,0,0,15,0,0,0,},
new int[8] {0,0,0,0,15,0,0,0,},
new int[8] {0,0,0,0,15,0,0,23,},
new int[8] {0,0,0,23,15,0,0,0,},
new int[8] {0,0,0,0,15,0,0,4,},
new int[8] {14,10,0,0,15,0,0,0,},
new int[8] {5,15,0,0,15,0,0,0,},
new int[8] {0,15,0,0,15,0,0,0,},
new int[8] {8,15,0,0,15,0,0,0,},
new int[8] {5,15,0,0,15,0,0,1,},
new int[8],
 };  // 2 and a half

public static int[][] lvl39 = new int[][] {
new int[8] {0,0,0,0,0,0,0,3,},
new int[8] {0,0,0,0,0,0,9,7,},
new int[8] {0,0,0,0,7,0,0,0,},
new int[8] {0,0,0,6,9,0,0,0,},
new int[8] {0,0,5,5,0,0,0,0,},
new int[8] {0,0,0,7,0,0,0,0,},
new int[8] {0,0,6,9,9,5,0,0,},
new int[8],
new int[8] {0,9,0,0,0,0,9,0,},
new int[8] {2,6,0,0,0,0,5,1,},
new int[8],
 };  // Minimalistic

public static int[][] lvl40 = new int[][] {
new int[8] {5,0,4,0,0,0,15,22,},
new int[8] {0,0,0,0,0,0,19,0,},
new int[8] {5,0,0,0,0,0,19,0,},
new int[8] {0,0,0,11,14,14,13,0,},
new int[8] {0,0,0,15,5,0,0,0,},
new int[8] {0,0,0,24,0,0,0,0,},
new int[8] {14,14,14,13,0,0,0,0,},
new int[8] {8,0,8,0,0,0,0,0,},
new int[8] {0,0,0,0,0,0,0,23,},
new int[8] {1,0,5,5,0,0,0,23,},
new int[8],
 };  // Mind the corner

/// <summary>
/// The border codes 11, 14, 10, 12 and 15 are skipped, but the 16, 17 and 18 cells count. With the
/// 5s, 6s and 7s that makes 9 checkpoints. Blue, red and green are enabled.
/// </summary>
public static int[][] lvl41 = new int[][] {
new int[8] {11,14,14,14,14,14,14,10,},
new int[8] {15,0,0,7,0,0,0,18,},
new int[8] {17,0,0,0,7,0,9,12,},
new int[8] {15,0,0,0,0,9,0,0,},
new int[8] {15,0,0,0,0,0,0,3,},
new int[8] {16,0,0,9,0,0,6,0,},
new int[8] {15,0,6,0,0,0,0,2,},
new int[8] {15,9,5,0,0,0,0,0,},
new int[8] {15,0,0,0,5,0,0,1,},
new int[8] {12,14,14,14,14,14,14,14,},
new int[8],
 };  // Claustrophobia

public static int[][] lvl42 = new int[][] {
new int[8] {0,3,0,0,0,0,0,5,},
new int[8] {7,9,0,0,0,5,9,0,},
new int[8] {0,7,0,0,0,0,5,0,},
new int[8] {0,0,0,0,0,0,0,2,},
new int[8] {14,14,10,0,0,0,0,0,},
new int[8] {0,0,12,14,14,14,10,0,},
new int[8] {0,0,0,6,0,0,12,14,},
new int[8] {0,0,0,0,0,0,6,0,},
new int[8] {5,9,7,0,0,0,9,6,},
new int[8] {0,5,0,0,0,1,6,0,},
new int[8],
 };  // The black river

public static int[][] lvl43 = new int[][] {
new int[8],
new int[8] {0,0,0,5,0,0,0,0,},
new int[8] {6,0,6,0,0,0,0,0,},
new int[8] {1,0,0,0,0,0,0,0,},
new int[8] {0,0,0,0,11,14,14,14,},
new int[8] {14,14,14,14,13,0,0,0,},
new int[8] {0,5,0,0,0,6,0,22,},
new int[8] {14,14,14,10,0,0,0,0,},
new int[8] {0,0,0,15,0,0,23,0,},
new int[8] {23,2,0,17,0,0,0,0,},
new int[8],
 };  // Serpens III

public static int[][] lvl44 = new int[][] {
new int[8] {0,11,14,10,0,0,0,22,},
new int[8] {0,16,0,16,0,0,0,0,},
new int[8] {0,12,14,13,0,0,0,0,},
new int[8] {0,0,8,0,11,14,10,0,},
new int[8] {0,0,8,0,19,0,15,0,},
new int[8] {0,0,8,0,12,14,13,0,},
new int[8] {0,11,14,10,0,0,0,0,},
new int[8] {0,16,0,15,0,0,0,0,},
new int[8] {0,12,14,13,23,0,0,0,},
new int[8] {1,0,0,0,0,0,4,0,},
new int[8],
 };  // Separated Venn

public static int[][] lvl45 = new int[][] {
new int[8] {0,8,0,0,0,7,7,0,},
new int[8] {8,0,0,0,0,0,0,0,},
new int[8] {0,0,0,0,0,0,0,9,},
new int[8] {0,0,0,0,6,0,0,2,},
new int[8] {0,0,0,6,0,0,0,9,},
new int[8] {9,0,6,0,0,0,8,0,},
new int[8] {3,0,0,0,0,0,8,0,},
new int[8] {9,0,0,0,0,0,0,9,},
new int[8] {0,0,0,0,6,6,0,4,},
new int[8] {7,8,0,0,0,0,0,9,},
new int[8],
 };  // Colorful overlap

/// <summary>
/// Rows 9 and 10 are both empty, so the ribbon codes 1 and 4 appear only in row 8 and row 0 holds
/// the 2. The count comes to 9.
/// </summary>
public static int[][] lvl46 = new int[][] {
new int[8] {0,0,0,2,0,0,0,0,},
new int[8],
new int[8],
new int[8],
new int[8] {0,0,0,0,5,0,0,0,},
new int[8] {0,0,0,5,0,6,0,0,},
new int[8] {0,0,8,0,0,0,5,0,},
new int[8] {0,6,0,0,0,0,0,0,},
new int[8] {1,0,8,0,8,6,0,4,},
new int[8],
new int[8],
 };  // Fountain

public static int[][] lvl47 = new int[][] {
new int[8] {0,0,0,15,0,22,0,0,},
new int[8] {0,0,0,19,0,0,0,0,},
new int[8] {0,0,0,19,0,0,0,23,},
new int[8] {0,0,0,15,0,0,23,0,},
new int[8] {4,0,0,15,0,0,0,0,},
new int[8] {0,0,0,12,10,0,0,0,},
new int[8] {0,0,0,0,16,0,0,0,},
new int[8] {0,0,0,0,19,0,9,8,},
new int[8] {23,0,0,0,15,0,9,8,},
new int[8] {0,0,1,0,15,0,9,8,},
new int[8],
 };  // Pit stop

/// <summary>
/// Two 23s, one 24, a 5, two 8s and the 16 and 19 make 8 checkpoints. Blue, yellow and mirror are
/// enabled.
/// </summary>
public static int[][] lvl48 = new int[][] {
new int[8] {0,0,23,0,0,22,0,11,},
new int[8] {0,0,0,8,0,0,0,24,},
new int[8] {0,0,0,0,8,0,0,12,},
new int[8] {0,0,0,0,0,5,0,0,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {0,0,23,0,0,0,0,0,},
new int[8] {10,0,0,0,0,0,0,11,},
new int[8] {16,0,0,0,0,0,0,19,},
new int[8] {13,0,1,0,4,0,0,12,},
new int[8],
 };  // Three caves

public static int[][] lvl49 = new int[][] {
new int[8] {0,0,9,4,0,9,0,0,},
new int[8] {0,9,0,0,0,0,9,0,},
new int[8] {9,6,0,0,0,0,0,9,},
new int[8] {0,0,8,0,6,6,0,0,},
new int[8] {0,0,0,9,9,6,0,0,},
new int[8] {0,0,5,9,9,0,0,2,},
new int[8] {0,0,5,5,0,0,0,0,},
new int[8] {9,0,0,8,0,0,0,9,},
new int[8] {0,9,0,0,0,0,9,0,},
new int[8] {0,0,9,1,8,9,0,0,},
new int[8],
 };  // Emerald

public static int[][] lvl50 = new int[][] {
new int[8] {0,4,5,0,9,0,0,9,},
new int[8] {5,0,0,0,9,0,9,0,},
new int[8] {0,0,0,5,9,9,0,0,},
new int[8] {0,0,0,0,9,9,9,9,},
new int[8] {0,8,0,0,0,0,8,0,},
new int[8] {5,0,8,0,0,0,8,8,},
new int[8] {9,9,9,9,6,0,0,0,},
new int[8] {0,0,9,9,5,6,0,0,},
new int[8] {0,9,0,9,0,0,6,0,},
new int[8] {9,0,0,9,0,1,0,2,},
new int[8],
 };  // Curves & Loops

public static int[][] lvl51 = new int[][] {
new int[8] {0,0,23,0,0,22,0,0,},
new int[8],
new int[8] {0,0,0,0,0,23,9,0,},
new int[8] {0,9,0,0,0,0,9,0,},
new int[8] {5,9,0,0,0,0,6,0,},
new int[8] {0,0,0,0,0,0,9,0,},
new int[8] {0,9,0,0,0,6,9,6,},
new int[8] {5,9,0,0,0,0,6,0,},
new int[8] {0,0,0,0,0,0,5,0,},
new int[8] {0,0,1,0,0,2,0,0,},
new int[8],
 };  // Necessary obstruction

public static int[][] lvl52 = new int[][] {
new int[8] {0,0,0,6,6,0,0,0,},
new int[8] {0,0,0,5,5,0,0,0,},
new int[8] {3,6,0,9,9,0,6,0,},
new int[8] {0,0,9,0,0,9,0,0,},
new int[8] {0,0,9,9,0,9,0,2,},
new int[8] {0,0,9,0,9,9,0,0,},
new int[8] {0,0,9,0,0,9,0,0,},
new int[8] {0,7,0,9,9,0,7,7,},
new int[8] {1,0,0,5,5,0,0,0,},
new int[8] {5,0,0,7,7,0,0,0,},
new int[8],
 };  // Not null

public static int[][] lvl53 = new int[][] {
new int[8] {5,0,0,9,9,0,0,6,},
new int[8] {8,0,0,0,0,0,6,0,},
new int[8] {0,0,0,0,0,6,0,0,},
new int[8] {9,6,0,0,6,0,0,9,},
new int[8] {0,0,0,0,0,0,0,2,},
new int[8] {1,0,0,0,0,0,0,4,},
new int[8] {9,0,5,0,0,8,0,9,},
new int[8],
new int[8] {5,0,0,0,0,0,0,8,},
new int[8] {0,5,0,9,9,0,8,0,},
new int[8],
 };  // Interchange

public static int[][] lvl54 = new int[][] {
new int[8] {5,0,0,7,7,0,0,0,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {4,0,0,0,0,5,0,0,},
new int[8] {0,0,0,7,0,0,0,3,},
new int[8] {14,14,14,14,10,0,0,0,},
new int[8] {8,0,8,0,12,14,14,14,},
new int[8] {1,0,8,0,0,5,0,0,},
new int[8] {7,0,0,0,0,0,0,5,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {0,5,0,5,0,0,0,0,},
new int[8],
 };  // Confined space II

public static int[][] lvl55 = new int[][] {
new int[8] {0,22,0,0,0,0,0,0,},
new int[8],
new int[8],
new int[8] {0,9,6,0,0,6,9,0,},
new int[8] {0,6,0,6,6,0,6,0,},
new int[8] {0,0,6,5,23,6,0,0,},
new int[8] {0,0,0,6,6,0,0,0,},
new int[8],
new int[8],
new int[8] {0,0,2,0,0,0,1,0,},
new int[8],
 };  // Smaller than three

/// <summary>
/// The 21 in row 5 is skipped, and so are the 15s and the 9s. The 17, 19, 18, 8s, 7s and 6 make 10
/// checkpoints. Green, red and yellow are enabled, and blue stays off.
/// </summary>
public static int[][] lvl56 = new int[][] {
new int[8] {0,8,0,15,0,0,0,0,},
new int[8] {0,8,0,15,0,9,8,0,},
new int[8] {0,0,0,17,0,0,0,0,},
new int[8] {0,0,0,19,0,0,0,0,},
new int[8] {0,0,0,18,0,0,0,0,},
new int[8] {14,21,14,13,0,0,0,6,},
new int[8] {0,0,0,0,0,0,0,8,},
new int[8] {0,0,7,9,0,0,0,7,},
new int[8] {3,0,0,0,0,0,0,9,},
new int[8] {0,2,0,0,0,0,4,0,},
new int[8],
 };  // Traffic Lights

public static int[][] lvl57 = new int[][] {
new int[8] {0,1,5,9,9,0,2,0,},
new int[8] {0,0,0,9,9,6,0,0,},
new int[8] {5,0,5,9,9,6,0,0,},
new int[8] {0,5,0,9,9,0,0,6,},
new int[8] {9,9,9,9,9,9,9,9,},
new int[8] {9,9,9,9,9,9,9,9,},
new int[8] {0,0,7,9,9,0,0,0,},
new int[8] {0,7,0,9,9,8,0,8,},
new int[8] {7,0,0,9,9,0,8,8,},
new int[8] {0,3,0,9,9,0,4,0,},
new int[8],
 };  // 4 Elements I

/// <summary>
/// All four colored ribbon codes sit in row 0 and rows 8 to 10 are empty. The three-cell runs of 5,
/// 6, 7 and 8 plus the single cells make 17 checkpoints.
/// </summary>
public static int[][] lvl58 = new int[][] {
new int[8] {0,1,2,3,4,0,0,0,},
new int[8] {0,0,5,5,5,0,0,0,},
new int[8] {0,0,0,0,0,5,0,0,},
new int[8] {0,0,0,6,6,6,0,0,},
new int[8] {0,0,0,0,0,0,6,0,},
new int[8] {0,0,0,0,7,7,7,0,},
new int[8] {0,0,0,0,0,5,6,7,},
new int[8] {0,0,0,0,0,8,8,8,},
new int[8],
new int[8],
new int[8],
 };  // River run

public static int[][] lvl59 = new int[][] {
new int[8],
new int[8],
new int[8],
new int[8] {0,0,8,6,7,5,0,0,},
new int[8],
new int[8] {0,0,0,9,9,0,0,0,},
new int[8] {0,0,6,0,0,7,0,0,},
new int[8] {0,9,0,8,8,8,0,0,},
new int[8] {0,0,5,5,5,0,0,0,},
new int[8] {0,1,0,2,3,0,4,0,},
new int[8],
 };  // Antenna

public static int[][] lvl60 = new int[][] {
new int[8] {3,0,0,0,0,0,0,4,},
new int[8],
new int[8],
new int[8] {7,0,5,0,0,6,0,0,},
new int[8] {0,0,0,5,6,0,0,0,},
new int[8],
new int[8] {5,0,7,0,0,8,0,6,},
new int[8] {0,0,0,7,8,0,0,0,},
new int[8],
new int[8] {1,0,0,0,0,0,0,2,},
new int[8],
 };  // Cygnus

public static int[][] lvl61 = new int[][] {
new int[8] {0,0,0,2,23,0,22,6,},
new int[8] {0,0,0,0,0,0,0,6,},
new int[8],
new int[8] {23,0,23,0,0,0,0,0,},
new int[8] {9,9,9,9,9,9,9,9,},
new int[8] {9,9,9,9,9,9,9,9,},
new int[8] {0,0,0,5,0,0,0,5,},
new int[8] {0,8,0,0,0,0,0,5,},
new int[8] {0,5,0,0,0,0,0,0,},
new int[8] {8,1,0,0,4,5,0,0,},
new int[8],
 };  // Confined space III

public static int[][] lvl62 = new int[][] {
new int[8] {5,0,0,0,0,0,0,0,},
new int[8] {0,0,0,0,0,0,0,5,},
new int[8] {6,0,0,0,0,0,0,5,},
new int[8],
new int[8] {4,0,0,0,0,7,0,0,},
new int[8] {9,0,8,0,0,0,0,0,},
new int[8] {9,0,0,0,9,0,0,0,},
new int[8] {3,0,0,5,8,6,0,0,},
new int[8],
new int[8] {7,7,0,1,0,2,0,0,},
new int[8],
 };  // Overchoice II

public static int[][] lvl63 = new int[][] {
new int[8] {0,8,15,5,6,15,7,0,},
new int[8] {8,0,15,0,0,15,0,7,},
new int[8] {0,0,19,0,0,19,0,0,},
new int[8] {0,0,16,0,0,15,0,0,},
new int[8] {0,0,17,0,0,15,0,0,},
new int[8] {0,0,17,0,0,15,0,7,},
new int[8] {0,0,19,0,0,19,0,0,},
new int[8] {0,0,15,0,0,15,0,0,},
new int[8] {0,0,16,0,0,15,0,0,},
new int[8] {0,4,15,1,2,15,3,0,},
new int[8],
 };  // Pipe system I

/// <summary>
/// The three full rows of 14s are skipped. The other cells give 11 checkpoints, and row 9 enables
/// all four colored ribbons.
/// </summary>
public static int[][] lvl64 = new int[][] {
new int[8] {0,7,8,0,0,5,0,6,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {0,0,7,0,0,0,5,0,},
new int[8] {0,0,0,6,0,0,6,0,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {0,0,0,0,5,0,0,0,},
new int[8] {0,5,0,0,0,0,8,0,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8],
new int[8] {0,0,1,2,3,4,0,0,},
new int[8],
 };  // Deer crossing

public static int[][] lvl65 = new int[][] {
new int[8] {0,3,0,0,0,0,2,0,},
new int[8],
new int[8] {0,0,11,14,14,10,0,0,},
new int[8] {0,0,16,0,0,16,0,0,},
new int[8] {0,0,17,0,0,16,0,0,},
new int[8] {0,0,19,0,0,18,0,0,},
new int[8] {0,0,19,0,0,19,0,0,},
new int[8] {0,0,12,14,14,13,0,0,},
new int[8],
new int[8] {8,1,0,0,0,0,4,5,},
new int[8],
 };  // Still not null

public static int[][] lvl66 = new int[][] {
new int[8] {0,19,4,15,15,3,15,5,},
new int[8] {0,15,0,18,15,0,15,0,},
new int[8] {0,12,14,13,12,14,13,0,},
new int[8] {0,0,0,7,0,0,0,0,},
new int[8] {8,8,9,6,0,9,5,0,},
new int[8] {0,0,9,0,0,9,5,0,},
new int[8] {0,0,0,0,0,7,0,0,},
new int[8] {0,11,14,10,11,14,10,0,},
new int[8] {0,15,0,16,15,0,16,0,},
new int[8] {0,17,1,15,17,2,15,0,},
new int[8],
 };  // Stables

public static int[][] lvl67 = new int[][] {
new int[8] {9,0,0,22,0,0,0,9,},
new int[8],
new int[8] {0,23,0,0,0,5,0,0,},
new int[8] {0,8,9,6,0,9,5,6,},
new int[8] {0,8,0,9,9,0,0,0,},
new int[8] {0,8,0,9,9,0,0,2,},
new int[8] {0,0,9,0,0,9,5,0,},
new int[8] {0,0,0,0,0,5,0,0,},
new int[8] {0,8,0,0,0,0,0,0,},
new int[8] {9,4,0,0,1,0,0,9,},
new int[8],
 };  // Locked on target

public static int[][] lvl68 = new int[][] {
new int[8] {0,0,0,5,0,0,0,5,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {3,0,7,0,0,7,0,0,},
new int[8] {0,5,6,0,8,0,0,4,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {0,0,6,0,0,0,0,2,},
new int[8] {1,0,0,0,0,6,0,0,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {0,8,0,0,0,8,0,7,},
new int[8] {0,0,0,0,6,0,0,8,},
new int[8],
 };  // Stupid deers...

public static int[][] lvl69 = new int[][] {
new int[8] {0,0,0,0,0,0,0,5,},
new int[8] {0,7,7,0,0,0,0,0,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {2,0,0,6,0,0,6,0,},
new int[8] {7,0,0,0,0,7,0,3,},
new int[8] {8,0,0,0,0,8,0,4,},
new int[8] {1,0,0,5,0,0,5,0,},
new int[8] {14,14,14,14,14,14,14,14,},
new int[8] {0,8,8,0,0,6,0,0,},
new int[8] {0,0,0,0,0,0,0,6,},
new int[8],
 };  // Imperfect symmetry

public static int[][] lvl70 = new int[][] {
new int[8] {1,0,0,0,5,0,0,0,},
new int[8] {0,0,0,0,9,5,8,8,},
new int[8] {5,9,0,0,5,0,0,4,},
new int[8] {14,10,0,0,0,0,0,0,},
new int[8] {0,16,0,9,0,6,0,0,},
new int[8] {5,12,14,14,14,14,14,14,},
new int[8] {0,0,0,0,7,0,0,0,},
new int[8] {6,9,0,0,0,0,0,3,},
new int[8] {0,0,0,7,0,9,8,0,},
new int[8] {0,2,0,0,0,6,0,0,},
new int[8],
 };  // The final stretch

public static int[][] lvl71 = new int[][] {
new int[8] {9,6,0,0,0,22,0,9,},
new int[8] {0,9,0,0,0,0,9,0,},
new int[8] {0,8,9,23,6,9,0,0,},
new int[8] {23,0,0,0,0,0,0,5,},
new int[8],
new int[8] {0,0,0,0,8,0,0,4,},
new int[8],
new int[8] {0,0,9,0,5,9,0,0,},
new int[8] {0,9,0,0,0,0,9,5,},
new int[8] {9,0,1,0,0,2,0,9,},
new int[8],
 };  // Inverted null

public static int[][] lvl72 = new int[][] {
new int[8] {4,0,0,16,16,0,0,3,},
new int[8] {0,0,0,19,17,0,0,0,},
new int[8] {0,0,0,15,15,0,0,0,},
new int[8] {14,14,14,13,12,14,14,14,},
new int[8] {0,0,0,7,7,0,0,0,},
new int[8] {0,0,0,7,7,0,0,0,},
new int[8] {14,14,14,10,11,14,14,14,},
new int[8] {0,0,0,19,19,0,0,0,},
new int[8] {0,0,0,17,17,0,0,7,},
new int[8] {2,0,0,16,16,0,0,1,},
new int[8],
 };  // Standoff

/// <summary>
/// The explicit all-zero rows 6 and 8 are equivalent to a bare new int[8].
/// </summary>
public static int[][] lvl73 = new int[][] {
new int[8] {0,0,17,0,0,6,0,0,},
new int[8] {6,0,19,9,0,0,0,0,},
new int[8] {0,0,16,0,5,5,0,0,},
new int[8] {0,0,12,10,8,0,0,0,},
new int[8] {0,0,5,12,14,14,14,14,},
new int[8] {0,0,0,0,8,0,0,0,},
new int[8] {0,0,0,0,0,0,0,0,},
new int[8] {2,0,7,0,0,0,7,7,},
new int[8] {0,0,0,0,0,0,0,0,},
new int[8] {0,3,0,4,0,1,0,0,},
new int[8],
 };  // In the shadow of the barrier

public static int[][] lvl74 = new int[][] {
new int[8] {0,0,15,0,0,4,22,3,},
new int[8] {0,0,19,0,0,0,0,0,},
new int[8] {0,0,18,0,0,0,0,0,},
new int[8] {0,0,18,23,0,0,0,0,},
new int[8] {0,0,19,0,0,0,0,0,},
new int[8] {0,0,24,0,0,0,0,0,},
new int[8] {0,0,12,14,14,14,10,0,},
new int[8] {5,0,0,0,0,0,16,0,},
new int[8] {0,0,0,0,0,0,15,0,},
new int[8] {0,1,0,0,0,0,15,0,},
new int[8],
 };  // When one door closes, another opens

public static int[][] lvl75 = new int[][] {
new int[8] {0,23,15,0,0,0,0,22,},
new int[8] {23,8,15,0,0,5,0,0,},
new int[8] {0,0,12,14,14,14,10,0,},
new int[8] {0,0,0,8,8,0,15,0,},
new int[8] {0,7,0,0,0,0,15,0,},
new int[8] {2,0,0,0,0,7,18,3,},
new int[8] {0,0,11,14,21,14,13,0,},
new int[8] {0,0,15,6,0,6,0,0,},
new int[8] {0,0,24,0,0,0,6,0,},
new int[8] {1,0,15,0,4,0,5,0,},
new int[8],
 };  // Swerve

public static int[][] lvl76 = new int[][] {
new int[8] {0,6,0,0,15,0,22,6,},
new int[8] {6,0,5,0,24,0,0,0,},
new int[8] {0,0,0,0,24,0,0,0,},
new int[8] {8,8,0,0,12,14,14,14,},
new int[8] {7,7,0,0,8,0,0,4,},
new int[8] {0,0,0,7,0,0,0,0,},
new int[8] {14,14,14,10,0,0,0,0,},
new int[8] {0,0,0,16,0,0,0,3,},
new int[8] {6,0,0,16,0,0,0,0,},
new int[8] {0,1,0,17,0,0,2,0,},
new int[8],
 };  // Three by three

public static int[][] lvl77 = new int[][] {
new int[8] {0,0,4,0,0,0,22,0,},
new int[8] {6,0,0,0,0,0,0,0,},
new int[8] {23,0,0,0,0,0,7,7,},
new int[8] {0,23,0,8,0,0,7,0,},
new int[8] {2,6,0,0,0,11,14,14,},
new int[8] {0,0,0,0,11,13,0,0,},
new int[8] {0,0,0,11,13,0,0,0,},
new int[8] {0,0,11,13,5,0,0,0,},
new int[8] {14,14,13,0,0,0,0,5,},
new int[8] {7,1,0,5,0,0,3,0,},
new int[8],
 };  // Avalanche

public static int[][] lvl78 = new int[][] {
new int[8] {7,0,0,0,22,8,0,8,},
new int[8] {0,7,7,0,0,0,0,6,},
new int[8] {0,0,0,0,0,6,5,0,},
new int[8] {14,10,0,0,0,0,11,14,},
new int[8] {0,15,8,0,7,0,15,5,},
new int[8] {14,25,14,14,14,14,25,14,},
new int[8] {0,15,8,0,6,0,15,0,},
new int[8] {0,24,0,0,5,5,15,0,},
new int[8] {0,15,0,0,0,0,15,0,},
new int[8] {0,15,4,1,2,3,15,0,},
new int[8],
 };  // Pipe system II

/// <summary>
/// The 25 and 11–14 cells are skipped. The 16–19 cells together with the 5s, 6s, 7s and 8 give 18
/// checkpoints. Blue, red, green and yellow are all enabled.
/// </summary>
public static int[][] lvl79 = new int[][] {
new int[8] {4,0,19,0,0,17,0,2,},
new int[8] {0,11,25,14,14,25,10,6,},
new int[8] {14,25,13,0,0,12,25,14,},
new int[8] {0,19,0,0,0,6,17,0,},
new int[8] {0,19,0,0,8,0,18,0,},
new int[8] {0,16,0,0,0,7,18,0,},
new int[8] {0,16,0,5,5,0,16,0,},
new int[8] {14,25,10,0,0,11,25,14,},
new int[8] {0,12,25,14,14,25,13,0,},
new int[8] {1,0,16,0,0,18,0,3,},
new int[8],
 };  // 4 Elements II

/// <summary>
/// Gives 15 checkpoints, from the 7, 18, 23, 24, 19, 16 and 5 cells. The 22, 3, 1 and 4 enable the
/// mirror, green, blue and yellow ribbons.
/// </summary>
public static int[][] lvl80 = new int[][] {
new int[8] {0,7,18,0,22,15,0,0,},
new int[8] {0,0,15,0,7,18,23,23,},
new int[8] {0,0,15,0,0,24,0,0,},
new int[8] {14,14,25,14,14,25,14,14,},
new int[8] {3,0,15,9,0,19,0,0,},
new int[8] {5,0,15,9,0,19,0,0,},
new int[8] {5,0,15,0,9,15,0,0,},
new int[8] {0,0,16,0,9,24,23,0,},
new int[8] {14,14,25,14,14,25,14,14,},
new int[8] {0,0,15,1,4,19,0,0,},
new int[8],
 };  // It's been a pleasure!

/// <summary>
/// Static field initializers run in textual order, so this line must stay after lvl0–lvl80. Placed
/// above them, it would store 81 null references. Its index is the level number used by lvlCurrent.
/// </summary>
public static int[][][] levels = new int[][][] { lvl0, lvl1, lvl2, lvl3, lvl4, lvl5, lvl6, lvl7, lvl8, lvl9, lvl10, lvl11, lvl12, lvl13, lvl14, lvl15, lvl16, lvl17, lvl18, lvl19, lvl20, lvl21, lvl22, lvl23, lvl24, lvl25, lvl26, lvl27, lvl28, lvl29, lvl30, lvl31, lvl32, lvl33, lvl34, lvl35, lvl36, lvl37, lvl38, lvl39, lvl40, lvl41, lvl42, lvl43, lvl44, lvl45, lvl46, lvl47, lvl48, lvl49, lvl50, lvl51, lvl52, lvl53, lvl54, lvl55, lvl56, lvl57, lvl58, lvl59, lvl60, lvl61, lvl62, lvl63, lvl64, lvl65, lvl66, lvl67, lvl68, lvl69, lvl70, lvl71, lvl72, lvl73, lvl74, lvl75, lvl76, lvl77, lvl78, lvl79, lvl80 };

/// <summary>
/// Indexed by the same level number as levels. Both hold 81 entries, and each subtitle matches the
/// note after its grid. A level added to one table needs a matching entry in the other, or
/// UpdateLevelText will index past the end.
/// </summary>
public static string[] lvlSubtitles = {
"Introduction",
"The corner",
"Black belt",
"Back and forth",
"The barrier I", 
"The barrier II", 
"Two paths",
"Freeway",
"Revolutions",
"Black box",
"Serpens I",
"Black convolution",
"Singularity",
"Duality I",
"Serpens II",
"Open sky",
"The mirror",
"Do as I say, not as I do",
"Duality II",
"Confined space I",
"Overchoice I",
"Guided",
"Brainteaser",
"Mirror, mirror, on the wall...",
"...who is the smartest of them all?",
"The mirrored corner",
"Superposition",
"Hard turn",
"Mirrored movements",
"Pair of fives",
"Upvote",
"Hairpin turns",
"Pair of diamonds",
"Something's off",
"Downhill",
"Player 3 joins the conundrum",
"Blocked off",
"No limit",
"2 and a half",
"Minimalistic",
"Mind the corner",
"Claustrophobia",
"The black river",
"Serpens III",
"Separated Venn",
"Colorful overlap",
"Fountain",
"Pit stop",
"Three caves",
"Emerald",
"Curves & Loops",
"Necessary obstruction",
"Not null",
"Interchange",
"Confined space II",
"Smaller than three",
"Traffic Lights",
"4 Elements I",
"River run",
"Antenna",
"Cygnus",
"Confined space III",
"Overchoice II",
"Pipe system I",
"Deer crossing",
"Still not null",
"Stables",
"Locked on target",
"Stupid deers...",
"Imperfect symmetry",
"The final stretch",
"Inverted null",
"Standoff",
"In the shadow of the barrier",
"When one door closes, another opens",
"Swerve",
"Three by three",
"Avalanche",
"Pipe system II",
"4 Elements II",
"It's been a pleasure!"
};
}
