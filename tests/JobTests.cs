/*
 * Runs one player action per test against the example's scene. Some tests first write a prefs file
 * with Saved. Each then launches through Game, which resets the game's statics, and drives the
 * scene with text commands through Do or with direct clicks. Engine.Run moves the 60 frames per
 * second clock on, so times in seconds stand for frame counts. Assertions read the statics, the
 * scene's components, the recorded clips and the prefs file on disk.
 */
using System.Linq;
using PaperPlaneTools;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// one short test for each thing the player does
public class JobTests : Game
{
    /// <summary>
    /// Saved turns each space into a line break: one key=value line per setting, with music, sound
    /// and haptics on, the rate prompt unseen and the grid off.
    /// </summary>
    private const string settingsOn = "settingMusic=1 settingSoundFX=1 settingTaptic=1 hasSeenRatebox=0 settingGrid=0";

    [Fact]
    public void LaunchLoadsProgressLaysOutTheLevelAndShowsTheHomeTilesOneByOne()
    {
        Saved("lvlCurrent=2 lvlUnlockedUntil=3 settingMusic=1 settingSoundFX=1 settingTaptic=0 hasSeenRatebox=0 settingGrid=0");
        // This is just under the usual 8 s, so the home tiles are still appearing: 19 are visible
        // and the start button is hidden until 0.2 s later.
        Launch(seconds: 5.9f);

        Assert.Equal(2, GameModel.lvlCurrent);
        Assert.Equal(3, GameModel.lvlUnlockedUntil);
        Assert.False(scene.hapticToggle.isOn);
        // The saved current level 2 is already laid out at launch, as the black ribbon on tile (4,
        // 0) shows.
        Assert.Equal("black", Tile(4, 0).colorOccupied);
        Assert.Equal(19, scene.homeTiles.Count(tile => tile.activeSelf));
        Assert.False(scene.startButton.gameObject.activeSelf);
        Engine.Run(0.2f);
        Assert.True(scene.startButton.gameObject.activeSelf);

        Engine.Run(2);
        // Ribbons are indexed from 0 while menuColor counts from 1, hence the minus one, as with
        // the loading sprites below.
        RibbonPhysics menu = scene.ribbons[GameModel.menuColor - 1];
        Sprite[] menuSprites = { menu.downsideVertPub, menu.upsideHoriPub, menu.upRUPub, menu.upLDPub, menu.upLUPub, menu.upRDPub };
        Assert.All(scene.homeTiles, tile => Assert.Contains(tile.GetComponent<Image>().sprite, menuSprites));
        Assert.Equal(24, Played("move"));
    }

    [Fact]
    public void StartLeavesHomeForLevelSelect()
    {
        Launch();
        Do("start");

        Assert.False(GameModel.showHomeScreen);
        Assert.True(GameModel.showLevelSelect);
        Assert.StartsWith("=== level select", scene.Screen());
    }

    [Fact]
    public void LevelSelectGreysLockedLevelsAndStartsOnlyUnlockedOnes()
    {
        // With lvlUnlockedUntil=1, level 1 is open and level 2 locked, so button 1 is white,
        // button 2 grey, and curve ends 0 and 1 follow the same split.
        Saved("lvlCurrent=0 lvlUnlockedUntil=1 " + settingsOn);
        Launch();
        Do("start");

        Assert.Equal("2", scene.levelButtons[2].GetComponentInChildren<Text>().text);
        Assert.Equal(Color.white, scene.levelButtons[1].GetComponent<Image>().color);
        Assert.Equal(Color.gray, scene.levelButtons[2].GetComponent<Image>().color);
        Assert.Equal(Color.white, scene.curveEnds[0].GetComponent<Image>().color);
        Assert.Equal(Color.gray, scene.curveEnds[1].GetComponent<Image>().color);

        // Tapping a locked level is ignored: the current level and the level select screen stay as
        // they were.
        Do("level 2");
        Assert.Equal(0, GameModel.lvlCurrent);
        Assert.True(GameModel.showLevelSelect);
        Do("level 1");
        Assert.Equal(1, GameModel.lvlCurrent);
        Assert.StartsWith("=== level ", scene.Screen());
    }

    [Fact]
    public void LoadingShowsTheLevelThenLaysItOutAndCloses()
    {
        Saved("lvlCurrent=0 lvlUnlockedUntil=1 " + settingsOn);
        Launch();
        Do("start");
        // Clicking the button directly lets the loading screen be watched in steps. At 1 s it
        // shows the level name and the menu-coloured sprite over level 0's old layout. By 2.6 s
        // level 1 is laid out with 5 checkpoints, and by 3.8 s the screen has closed.
        scene.levelButtons[1].OnPointerClick(new PointerEventData());
        Engine.Run(1);

        Assert.True(scene.loading.gameObject.activeSelf);
        Assert.Equal("Level 1", scene.loading.levelText.text);
        Assert.Equal("\"The corner\"", scene.loading.subtitleText.text);
        Sprite[] loads = { scene.loading.loadBlue, scene.loading.loadRed, scene.loading.loadGreen, scene.loading.loadYellow };
        Assert.Same(loads[GameModel.menuColor - 1], scene.loading.upperLoading.GetComponent<Image>().sprite);
        Assert.Equal("blue", Tile(9, 0).colorOccupiedFlipped);

        Engine.Run(1.6f);
        Assert.False(scene.model.levelSelectArea.activeSelf);
        Assert.Equal("blue", Tile(5, 0).colorOccupied);
        Assert.Equal(string.Empty, Tile(9, 0).colorOccupiedFlipped);
        Assert.Equal(5, GameModel.totalCheckpointsOnCurrentLvl);
        Engine.Run(1.2f);
        Assert.False(scene.loading.gameObject.activeSelf);
    }

    [Fact]
    public void DraggingLaysStraightPiecesCornersAndCrossings()
    {
        Play(2);
        // A one-tile drag is refused, so Do returns false.
        Assert.False(scene.Do("drag 8"));
        // The path turns at (3, 0) and meets other ribbons at (6, 0) and (8, 4). There the tile
        // keeps what was there and the blue straight piece goes onto a spawned clone. Ending on
        // (8, 7) covers every checkpoint of level 2.
        Do("drag 8,0 7,0 6,0 5,0 4,0 3,0 3,1 3,2 3,3 3,4 4,4 5,4 5,3 5,2 6,2 7,2 8,2 8,3 8,4 8,5 8,6 8,7");
        RibbonPhysics blue = Ribbon("blue");

        Assert.Same(blue.upsideHoriPub, Shown(Tile(3, 1)));
        Assert.Same(blue.downsideVertPub, Shown(Tile(7, 0)));
        Assert.Same(blue.upRDPub, Shown(Tile(3, 0)));
        Assert.Same(GameModel.ribbonBlack.upsideHoriPub, Shown(Tile(6, 0)));
        Assert.Same(blue.downsideVertPub, Tile(6, 0).spawnedClone.GetComponent<Image>().sprite);
        Assert.Same(blue.upsideHoriPub, Tile(8, 4).spawnedClone.GetComponent<Image>().sprite);
        Assert.Same(Tile(8, 7), blue.lastTile);
        Assert.Equal(0, GameModel.totalCheckpointsOnCurrentLvl);
    }

    [Fact]
    public void CoveringTheLastCheckpointCompletesTheLevelOnceAndUnlocksTheNext()
    {
        Play(0);
        // The completion text and gradient appear at once. The sound, the unlock of level 1 and
        // its save follow within 2 s, and the sound plays only once.
        Do("drag 9,0 8,0 7,0 6,0 6,1 6,2 6,3 6,4 6,5 6,6 6,7 7,7");

        Assert.Equal(0, GameModel.totalCheckpointsOnCurrentLvl);
        Assert.Equal("Level 0", scene.model.levelCompleteText.text);
        Assert.Equal(1f, scene.model.levelCompleteText.color.a);
        Assert.True(scene.model.levelCompleteGradient.activeSelf);
        Engine.Run(2);
        Assert.Equal(1, Played("complete"));
        Assert.Equal(1, GameModel.lvlUnlockedUntil);
        Assert.Contains("lvlUnlockedUntil=1", SavedPrefs());
    }

    [Fact]
    public void RestartClearsTheRibbonsAndLaysTheLevelOutAgain()
    {
        Play(2);
        Do("drag 8,0 7,0 6,0 5,0");
        // This partial drag covers one of level 2's four checkpoints.
        Assert.Equal(3, GameModel.totalCheckpointsOnCurrentLvl);
        // Restart removes the crossing clone and puts the blue path back on its start tile (8, 0)
        // with its start sprite. It also lowers both refresh flags, so a new drag continues from
        // (8, 0).
        Do("restart");

        RibbonPhysics blue = Ribbon("blue");
        Assert.Equal(4, GameModel.totalCheckpointsOnCurrentLvl);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("clone").Length);
        Assert.Null(Tile(6, 0).spawnedClone);
        Assert.False(Tile(5, 0).isOccupiedFlipped);
        Assert.Same(GameModel.blue_start_up_, Shown(Tile(8, 0)));
        Assert.Single(blue.layedPath);
        Assert.Same(Tile(8, 0), blue.lastTile);
        Assert.False(GameModel.triggerTileRefresh || GameModel.restartLevel);
        Do("drag 8,0 7,0");
        Assert.Same(Tile(7, 0), blue.lastTile);
    }

    [Fact]
    public void NextIsDisabledUntilUnlockedAndHiddenOnTheLastLevel()
    {
        Play(0);
        // Before level 0 is completed, Next is off and grey and tapping it changes nothing.
        Assert.False(scene.nextButton.interactable);
        Assert.Equal(Color.gray, scene.nextButton.GetComponent<Image>().color);
        Do("next");
        Assert.Equal(0, GameModel.lvlCurrent);

        Do("drag 9,0 8,0 7,0 6,0 6,1 6,2 6,3 6,4 6,5 6,6 6,7 7,7");
        Do("next");
        Assert.Equal(1, GameModel.lvlCurrent);
        Assert.Equal("Level 1", scene.model.levelText.text);
        Assert.Equal("blue", Tile(5, 0).colorOccupied);

        // On level 80 the button is disabled and fully transparent rather than grey.
        Play(80);
        Assert.False(scene.nextButton.interactable);
        Assert.Equal(Color.clear, scene.nextButton.GetComponent<Image>().color);
    }

    [Fact]
    public void HomeGoesBackToLevelSelect()
    {
        Play(0);
        Do("home");

        Assert.True(GameModel.showLevelSelect);
        Assert.True(scene.model.levelSelectArea.activeSelf);
        Assert.Equal(-1, GameModel.totalCheckpointsOnCurrentLvl);
        Assert.StartsWith("=== level select", scene.Screen());
    }

    [Fact]
    public void SettingsSlideInToggleAndSaveAtOnceAndHapticIsNotOfferedOnAndroid()
    {
        Launch();
        // Opening slides the window to x below 1 and fades the background in. Each toggle is
        // written to the file at once, and closing slides the window past x 1400.
        Do("settings open");
        SettingsWindow window = scene.model.topBarSettingsButton.GetComponent<SettingsWindow>();
        Assert.True(GameModel.showSettings);
        Assert.True(window.settingsWindow.transform.localPosition.x < 1);
        Assert.True(window.background.GetComponent<Image>().color.a > 0);

        Do("settings sound");
        Assert.False(GameModel.settingSoundFX);
        Assert.Contains("settingSoundFX=0", SavedPrefs());
        Do("settings haptic");
        Assert.False(GameModel.settingTaptic);
        Assert.Contains("settingTaptic=0", SavedPrefs());
        Do("settings close");
        Assert.False(GameModel.showSettings);
        Assert.True(window.settingsWindow.transform.localPosition.x > 1400);

        // A second launch resets the statics and rereads the same file. On Android a tap on the
        // relabelled, disabled haptic toggle leaves the loaded value.
        Launch(platform: RuntimePlatform.Android);
        bool taptic = GameModel.settingTaptic;
        Do("settings open");
        Do("settings haptic");
        Assert.False(scene.hapticToggle.interactable);
        Assert.Equal("Haptic Feedback \n - not supported - ", scene.hapticToggle.GetComponentInChildren<Text>().text);
        Assert.Equal(taptic, GameModel.settingTaptic);
    }

    [Fact]
    public void ProgressAndSettingsSurviveARestartSavedOnPauseAndQuit()
    {
        Saved("lvlCurrent=0 lvlUnlockedUntil=3 " + settingsOn);
        Launch();
        Do("start");
        Do("level 3");
        Engine.Pause();
        Assert.Contains("lvlCurrent=3", SavedPrefs());

        // This is set after the pause saved, so it reaches the next launch only through the save
        // on quit.
        GameModel.settingSoundFX = false;
        Do("quit");
        Launch();
        Assert.Equal(3, GameModel.lvlCurrent);
        Assert.Equal(3, GameModel.lvlUnlockedUntil);
        Assert.False(GameModel.settingSoundFX);
        Assert.False(scene.soundToggle.isOn);
    }

    [Fact]
    public void TheRatePromptShowsOnceAtLevel15AcrossRestarts()
    {
        // RateBox.Instance lives for the whole run, so the count is compared with its value before
        // this test.
        int shown = RateBox.Instance.timesShown;
        Play(15);
        Assert.Equal(shown + 1, RateBox.Instance.timesShown);
        Do("restart");
        Do("quit");

        Launch();
        Assert.Equal(15, GameModel.lvlCurrent);
        Assert.Equal(shown + 1, RateBox.Instance.timesShown);
    }

    [Fact]
    public void OnAnIPadTheLayoutWidensAndTheHomeTilesAlwaysSound()
    {
        Saved("lvlCurrent=0 lvlUnlockedUntil=0 settingMusic=1 settingSoundFX=0 settingTaptic=1 hasSeenRatebox=0 settingGrid=0");
        // The iPad model makes the canvas match height and widens the layout. Sound effects are
        // saved off, yet the home tiles still play "move".
        Launch("iPad");

        Assert.Equal(1f, scene.model.GetComponent<CanvasScaler>().matchWidthOrHeight);
        Assert.Equal(420f, scene.model.playArea.transform.localPosition.x);
        Assert.Equal(850f, scene.model.levelSelectArea.transform.localPosition.x);
        Assert.Equal(1500f, scene.model.homeScreen.transform.Find("backGroundPattern").GetComponent<RectTransform>().sizeDelta.x);
        Assert.Equal(852f, scene.model.playArea.transform.Find("blackLineBottom").GetComponent<RectTransform>().sizeDelta.x);
        Assert.True(scene.model.playArea.transform.Find("blackLineRight").gameObject.activeSelf);
        Assert.Contains("pattern 1500 · scroll view 1500 · lines 852 · side lines shown", scene.Screen());
        Assert.Equal(25, Played("move"));
    }
}
