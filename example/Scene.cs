// The scene that the Unity editor held, built in code (engine scenes are not written): the object graph with the
// game's components, wired as the scene wires them, with blank placeholder sprites and sounds. Do() takes the
// player's taps and drags through the handlers that the scene binds; Screen() prints what shows, as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Keeps a direct reference to each button, tile, ribbon and toggle it builds, so Do can tap them
/// and Screen can read them without searching the hierarchy; only the layout line looks children up
/// by name.
/// </summary>
public class Scene
{
    /// <summary>
    /// Index order matters here: ribbons[i] takes colors[i] and ribbonLvlInts[i], Screen maps
    /// GameModel.menuColor 1 to 4 onto the first four names, and the loading sprites use those same
    /// four.
    /// </summary>
    public static readonly string[] colors = { "blue", "red", "green", "yellow", "mirror", "black" };
    /// <summary>
    /// Parallel to colors; the first five equal the start codes that Tiles.LayOut switches on (1 to
    /// 4 for blue to yellow, 22 for mirror), and Tiles.RibbonColor turns them back into colour
    /// names.
    /// </summary>
    private static readonly int[] ribbonLvlInts = { 1, 2, 3, 4, 22, -1 };   // black: a value no level uses
    /// <summary>
    /// Cycled by index modulo six: with 25 home tiles, tile "1" (index 0) gets down_vert, tile "2"
    /// gets up_turn_ru, and tile "25" (index 24, and 24 % 6 = 0) gets down_vert again.
    /// </summary>
    private static readonly string[] homeKinds = { "down_vert", "up_turn_ru", "up_hori", "up_turn_ld", "up_turn_lu", "up_turn_rd" };

    public readonly GameModel model;
    /// <summary>
    /// Indexed [row, column], 10 rows by 8 columns, while each tile's arrayPos holds (column, row);
    /// Cell and Screen convert between the two.
    /// </summary>
    public readonly Tiles[,] tiles = new Tiles[10, 8];
    public readonly RibbonPhysics[] ribbons = new RibbonPhysics[6];
    public readonly GameObject[] homeTiles = new GameObject[25];
    public readonly Button[] levelButtons = new Button[81];
    /// <summary>
    /// 81 buttons in rows of six fill 14 rows: 13 full rows and a last row holding levels 78 to 80,
    /// so there is one curve end per row.
    /// </summary>
    public readonly LevelSelectCurveEnd[] curveEnds = new LevelSelectCurveEnd[14];
    public readonly Button startButton, restartButton, nextButton, homeButton, settingsOpen, settingsClose;
    public readonly Toggle soundToggle, hapticToggle;
    public readonly LoadingAnimation loading;
    public readonly AudioSource audio;
    /// <summary>
    /// Filled by Sprite(); Describe looks sprites up here to print them, so only sprites made
    /// through Sprite() have a printable name.
    /// </summary>
    private readonly Dictionary<Sprite, string> labels = new Dictionary<Sprite, string>();
    private readonly Sprite emptyTile;
    /// <summary>
    /// Counts the entries of audio.played that Screen has already reported; each Screen call skips
    /// that many and then moves the mark to the end of the list.
    /// </summary>
    private int soundsPrinted;

    // builds the scene and starts it; the host runs the frames
    public Scene()
    {
        Engine.New();
        GameObject canvas = new GameObject("Canvas");
        model = canvas.AddComponent<GameModel>();
        audio = canvas.AddComponent<AudioSource>();
        canvas.AddComponent<CanvasScaler>();
        model.moveMultiplier = 0.5f;
        // Screen groups played sounds by clip name, so these names are what appear in its
        // "sounds:" line.
        model.soundLevelCompletePub = new AudioClip { name = "complete" };
        model.soundMoveRibbonPub = new AudioClip { name = "move" };
        model.soundCheckpointPub = new AudioClip { name = "checkpoint" };
        model.soundUIClickPub = new AudioClip { name = "click" };

        // home screen
        GameObject home = model.homeScreen = Node("HomeScreen", canvas);
        HomeScreen homeScreen = home.AddComponent<HomeScreen>();
        // Screen's layout line reads this width back through Width, so any change that game code
        // makes to it shows in the printout.
        Node("backGroundPattern", home, 1136);
        Node("blackLine", home, 640);
        for (int i = 0; i < homeTiles.Length; i++)
        {
            // Named "1" to "25", one above their index.
            homeTiles[i] = Picture(home, (i + 1).ToString(), Sprite("", homeKinds[i % homeKinds.Length]));
            homeTiles[i].tag = "animationTiles";
            homeTiles[i].AddComponent<HomeScreenAnimationTile>();
        }
        GameObject start = homeScreen.startButton = Label(home, "StartButton", "tap to start", Color.clear).gameObject;
        startButton = Tap(start, start.AddComponent<HomeScreenStartButton>().OnClick);
        // Hidden at first; until something activates it, Screen reports it as "not yet", and the
        // tap it forwards to HomeScreenStartButton.OnClick stays the one bound here.
        start.SetActive(false);

        // level select: 81 buttons in rows of six, each row with its curve end
        GameObject select = model.levelSelectArea = Node("LevelSelect", canvas);
        select.transform.localPosition = new Vector3(640, 0, 0);
        GameObject scroll = Node("Scroll View", select, 640);
        Node("blackLineTop", select, 640);
        Node("blackLineBottom", select, 640);
        for (int level = 0; level < levelButtons.Length; level++)
        {
            GameObject button = Picture(scroll, "Level" + level, Sprite("", "level_button"));
            LevelSelectButton script = button.AddComponent<LevelSelectButton>();
            script.levelInt = level;
            // The label starts empty; Screen prints whatever text this child Text holds, and the
            // button's Image colour decides whether it is printed in parentheses (grey) or square
            // brackets.
            Label(button, "Text", string.Empty, Color.white);
            // "level N" in Do taps levelButtons[N], so N runs from 0 to 80 and matches the
            // levelInt set above.
            levelButtons[level] = Tap(button, script.OnClick);
        }
        for (int row = 0; row < curveEnds.Length; row++)
        {
            curveEnds[row] = Picture(scroll, "CurveEnd" + row, Sprite("", "curve_end")).AddComponent<LevelSelectCurveEnd>();
            curveEnds[row].row = row;
        }

        // play area: the grid of tiles, with the ribbons beside its rows
        GameObject play = model.playArea = Node("PlayArea", canvas);
        GameObject grid = Node("Grid", play);
        // One sprite shared by all 80 tiles: Picture sets it before Tiles is added, so Tiles.Awake
        // reads it as the tile's empty look, and Describe prints it as ".".
        emptyTile = Sprite("", "tile");
        for (int row = 0; row < 10; row++)
        {
            // Object names count from one (Row1 to Row10, gt1 to gt8), while the array indexes
            // count from zero.
            GameObject rowObject = Node("Row" + (row + 1), grid);
            for (int column = 0; column < 8; column++)
            {
                tiles[row, column] = Picture(rowObject, "gt" + (column + 1), emptyTile).AddComponent<Tiles>();
                // The tile at tiles[2, 5] gets arrayPos (5, 2); Tiles.Update indexes the level by
                // y and then x, so row-major level data lines up with the grid.
                tiles[row, column].arrayPos = new Vector2(column, row);
            }
        }
        for (int i = 0; i < ribbons.Length; i++)
        {
            ribbons[i] = Ribbon(colors[i], ribbonLvlInts[i], grid);
        }
        // Set in the same order as colors, so ribbons[4] is the mirror ribbon and ribbons[5] the
        // black one.
        model.ribbonBluePub = ribbons[0];
        model.ribbonRedPub = ribbons[1];
        model.ribbonGreenPub = ribbons[2];
        model.ribbonYellowPub = ribbons[3];
        model.ribbonMirrorPub = ribbons[4];
        model.ribbonBlackPub = ribbons[5];
        Node("blackLineTop", play, 640);
        Node("blackLineBottom", play, 640);
        // Screen reports only the left line's active state as "side lines shown" or "hidden".
        Node("blackLineLeft", play, 10).SetActive(false);
        Node("blackLineRight", play, 10).SetActive(false);

        GameObject topBar = model.topBarLevelText = Node("TopBar", play);
        model.levelText = Label(topBar, "levelText", string.Empty, Color.white);
        model.levelSubtitle = Label(topBar, "levelSubtitle", string.Empty, Color.white);
        model.seperatorBar = Picture(topBar, "seperatorBar", Sprite("", "bar"));
        // Starts fully transparent; Screen prints the completion line only once this text's alpha
        // is above zero.
        model.levelCompleteText = Label(play, "levelCompleteText", string.Empty, Color.clear);
        model.levelCompleteSubtext = Label(play, "levelCompleteSubtext", "complete!", Color.clear);
        model.levelCompleteGradient = Picture(play, "levelCompleteGradient", Sprite("", "gradient"));
        model.levelCompleteGradient.SetActive(false);

        // Built with no sprite, which Describe prints as "-" until game code sets one.
        GameObject restart = model.restartButton = Picture(play, "RestartButton", null);
        RestartButton restartScript = restart.AddComponent<RestartButton>();
        restartScript.lowerPart = Picture(restart, "lowerPart", null).GetComponent<Image>();
        restartButton = Tap(restart, restartScript.OnClick);
        GameObject next = model.nextButton = Picture(play, "NextButton", null);
        NextLvlButton nextScript = next.AddComponent<NextLvlButton>();
        nextScript.lowerPart = Picture(next, "lowerPart", null).GetComponent<Image>();
        Picture(next, "symbol", Sprite("", "arrow"));
        nextButton = Tap(next, nextScript.OnClick);
        GameObject homeObject = model.homeButton = Picture(play, "HomeButton", null);
        HomeButton homeScript = homeObject.AddComponent<HomeButton>();
        homeScript.lowerPart = Picture(homeObject, "lowerPart", null).GetComponent<Image>();
        homeButton = Tap(homeObject, homeScript.OnClick);

        // what the level lays on its tiles
        model.blue_start_up = Sprite("blue", "start_up");
        model.blue_start_down = Sprite("blue", "start_down");
        model.red_start_up = Sprite("red", "start_up");
        model.red_start_down = Sprite("red", "start_down");
        model.green_start_up = Sprite("green", "start_up");
        model.green_start_down = Sprite("green", "start_down");
        model.yellow_start_up = Sprite("yellow", "start_up");
        model.yellow_start_down = Sprite("yellow", "start_down");
        model.mirror_start_up = Sprite("mirror", "start_up");
        model.mirror_start_down = Sprite("mirror", "start_down");
        model.barrierPub = Sprite("", "barrier");
        model.black_bridgePub = Sprite("black", "bridge");
        // The checkpoint and black-barrier pictures that Tiles.Spawn copies onto tiles. Only this
        // parent is deactivated, not the pictures themselves, so a copy placed under an active
        // tile is active, and Screen finds it among the tile's visible child images.
        GameObject prefabs = Node("Prefabs", canvas);
        model.blue_checkpointPub = Picture(prefabs, "blue_checkpoint", Sprite("blue", "checkpoint"));
        model.red_checkpointPub = Picture(prefabs, "red_checkpoint", Sprite("red", "checkpoint"));
        model.green_checkpointPub = Picture(prefabs, "green_checkpoint", Sprite("green", "checkpoint"));
        model.yellow_checkpointPub = Picture(prefabs, "yellow_checkpoint", Sprite("yellow", "checkpoint"));
        model.mirror_checkpointPub = Picture(prefabs, "mirror_checkpoint", Sprite("mirror", "checkpoint"));
        model.black_barrierPub = Picture(prefabs, "black_barrier", Sprite("black", "barrier"));
        prefabs.SetActive(false);

        // loading screen, opened by GameModel.LoadAnimation
        Sprite[] load = colors.Take(4).Select(color => Sprite(color, "load")).ToArray();
        GameObject loadObject = model.loadingAnimation = Node("LoadingAnimation", canvas);
        loading = loadObject.AddComponent<LoadingAnimation>();
        loading.lowerLoading = Picture(loadObject, "lowerLoading", null);
        loading.upperLoading = Picture(loadObject, "upperLoading", null);
        loading.upperUpper = Picture(loadObject, "upperUpper", null);
        loading.lowerLower = Picture(loadObject, "lowerLower", null);
        loading.background = Picture(loadObject, "background", null);
        loading.levelText = Label(loadObject, "levelText", string.Empty, Color.white);
        loading.subtitleText = Label(loadObject, "subtitleText", string.Empty, Color.white);
        loading.thisStartPos = new Vector3(1500, 0, 0);
        loading._lowerStartPos = new Vector3(0, -400, 0);
        loading._upperStartPos = new Vector3(0, 400, 0);
        loading.startColor = Color.white;
        loading.loadBlue = load[0];
        loading.loadRed = load[1];
        loading.loadGreen = load[2];
        loading.loadYellow = load[3];
        // While this object is active, CurrentScreen reports "loading" ahead of any other screen.
        loadObject.SetActive(false);

        // settings: the top bar's button opens the window that slides in over a fading background
        GameObject settings = model.topBarSettingsButton = Picture(canvas, "SettingsButton", Sprite("", "gear"));
        SettingsButton settingsButton = settings.AddComponent<SettingsButton>();
        SettingsWindow window = settings.AddComponent<SettingsWindow>();
        settingsOpen = Tap(settings, () => settingsButton.OnClick("open"));
        window.background = Picture(settings, "background", null);
        window.settingsWindow = Node("SettingsWindow", settings);
        window.settingsWindow.transform.localPosition = new Vector3(1500, 0, 0);
        // The close button sits inside the settings window, which is why "settings close" is aimed
        // at the settings target in Do rather than at the screen behind it.
        settingsClose = Tap(Node("CloseButton", window.settingsWindow), () => settingsButton.OnClick("close"));
        window.ribbonOrnament = Picture(window.settingsWindow, "ornament", null);
        // One Toggle serves the window, the model and Do, so all three read the same isOn and
        // interactable state.
        hapticToggle = window.hapticToggle = model.hapticToggle = Node("HapticToggle", window.settingsWindow).AddComponent<Toggle>();
        Label(hapticToggle.gameObject, "Label", "Haptic Feedback", Color.white);
        // The new value is ignored: any change of the toggle, whatever its value, reaches
        // SettingsButton as "haptic".
        hapticToggle.onValueChanged.AddListener(isOn => settingsButton.OnClick("haptic"));
        soundToggle = window.soundToggle = model.soundToggle = Node("SoundToggle", window.settingsWindow).AddComponent<Toggle>();
        Label(soundToggle.gameObject, "Label", "Sound Effects", Color.white);
        soundToggle.onValueChanged.AddListener(isOn => settingsButton.OnClick("sound"));
        window.startColor = new Color(0, 0, 0, 0.6f);
        window.loadBlue = load[0];
        window.loadRed = load[1];
        window.loadGreen = load[2];
        window.loadYellow = load[3];

        // Comes last, so every field assigned above is already set when the engine starts the
        // scene.
        Engine.Start();
    }

    /// <summary>
    /// Builds one ribbon under the grid with its colour's full sprite set; Tiles.OccupyTile stores
    /// sprite.name as the piece's direction, so these kind names double as direction strings such
    /// as "up_hori".
    /// </summary>
    private RibbonPhysics Ribbon(string color, int ribbonLvlInt, GameObject grid)
    {
        GameObject ribbonObject = Node("Ribbon_" + color, grid);
        RibbonPhysics ribbon = ribbonObject.AddComponent<RibbonPhysics>();
        ribbon.thisRibbon = ribbonObject;
        ribbon.ribbonColor = color;
        ribbon.ribbonLvlInt = ribbonLvlInt;
        ribbon.upsideVertPub = Sprite(color, "up_vert");
        ribbon.upsideHoriPub = Sprite(color, "up_hori");
        ribbon.bridgeVertPub = Sprite(color, "bridge_vert");
        ribbon.bridgeHoriPub = Sprite(color, "bridge_hori");
        ribbon.upDLPub = Sprite(color, "up_turn_dl");
        ribbon.upDRPub = Sprite(color, "up_turn_dr");
        ribbon.upLDPub = Sprite(color, "up_turn_ld");
        ribbon.upLUPub = Sprite(color, "up_turn_lu");
        ribbon.upRDPub = Sprite(color, "up_turn_rd");
        ribbon.upRUPub = Sprite(color, "up_turn_ru");
        ribbon.upULPub = Sprite(color, "up_turn_ul");
        ribbon.upURPub = Sprite(color, "up_turn_ur");
        ribbon.downsideVertPub = Sprite(color, "down_vert");
        ribbon.downsideHoriPub = Sprite(color, "down_hori");
        ribbon.spawnDownHori = Picture(ribbonObject, "spawnDownHori", null);
        ribbon.spawnDownVert = Picture(ribbonObject, "spawnDownVert", null);
        ribbon.spawnUpHori = Picture(ribbonObject, "spawnUpHori", null);
        ribbon.spawnUpVert = Picture(ribbonObject, "spawnUpVert", null);
        return ribbon;
    }

    // a blank placeholder, named by its kind as the game's sprite assets are; the colour is for the printout
    private Sprite Sprite(string color, string kind)
    {
        Sprite sprite = new Sprite { name = kind };
        // Colourless sprites print as the bare kind and the others as colour/kind: Sprite("red",
        // "checkpoint") prints as red/checkpoint and Sprite("", "tile") as tile.
        labels[sprite] = color == string.Empty ? kind : color + "/" + kind;
        return sprite;
    }

    private static GameObject Node(string name, GameObject parent, float width = 0)
    {
        GameObject node = new GameObject(name);
        // Passing false keeps the node's local values rather than preserving its world position
        // under the new parent.
        node.transform.SetParent(parent.transform, false);
        ((RectTransform)node.transform).sizeDelta = new Vector2(width, 10);
        return node;
    }

    private static GameObject Picture(GameObject parent, string name, Sprite sprite)
    {
        GameObject node = Node(name, parent);
        // The sprite may be null; Describe prints such an Image as "-".
        node.AddComponent<Image>().sprite = sprite;
        return node;
    }

    private static Text Label(GameObject parent, string name, string text, Color color)
    {
        Text label = Node(name, parent).AddComponent<Text>();
        label.text = text;
        label.color = color;
        return label;
    }

    private static Button Tap(GameObject gameObject, Action onClick)
    {
        // Returned so that Do can click it later; the listener is the only behaviour the click
        // has.
        Button button = gameObject.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// Program prints this line whenever Do returns false.
    /// </summary>
    public const string commands = "commands: start | level N | drag r,c r,c ... | restart | next | home | "
        + "settings open|close|sound|haptic | wait S | pause | quit";

    // one typed command, as a player's tap or drag, then the frames that its animation needs; false if unreadable.
    // print, if given, gets the loading screen that shows on the way to a level
    public bool Do(string line, Action<string> print = null)
    {
        // Empty entries are dropped, so extra spaces between words are accepted.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string word = words.Length == 0 ? string.Empty : words[0];
        // The argument is set only when there are exactly two words, so "level 3 x" leaves it null
        // and the level branch rejects it.
        string argument = words.Length == 2 ? words[1] : null;
        PointerEventData pointer = new PointerEventData();

        // a tap reaches only what shows: the open settings window covers the rest
        string shows = GameModel.showSettings ? "settings" : CurrentScreen();
        // Works out which screen the command's control lives on. For example, "restart" while home
        // shows targets "level" and is blocked. "settings open" and the commands wait, pause and
        // quit fall through to the current screen, so they always match. With settings open, only
        // settings commands reach their target.
        string target = word == "start" ? "home" : word == "level" ? "level select" : word == "settings" && argument != "open" ? "settings"
            : new[] { "drag", "restart", "next", "home" }.Contains(word) ? "level" : shows;
        if (target != shows)
        {
            // A blocked command still counts as read: Tap skips the click and a drag walks an
            // empty path, but the frames that follow still run.
            pointer = null;
        }

        if (word == "level" && int.TryParse(argument, out int level) && level >= 0 && level < levelButtons.Length)
        {
            Tap(levelButtons[level], pointer);
            RunLoading(print);
        }
        else if (word == "drag" && words.Length >= 2 && words.Skip(1).All(step => Cell(step) != null))
        {
            Tiles[] path = pointer == null ? new Tiles[0] : words.Skip(1).Select(Cell).ToArray();
            // Presses the first cell, enters each later cell one frame apart, and then releases.
            // "drag 0,1 0,2 1,2" presses [0,1], runs a frame, enters [0,2], runs a frame, and
            // enters [1,2].
            path.FirstOrDefault()?.OnPointerDown(pointer);
            foreach (Tiles tile in path.Skip(1))
            {
                // Runs the frame first, so GameModel.Update can settle which ribbon is being
                // dragged before the next cell is entered.
                Engine.Frame();
                tile.OnPointerEnter(pointer);
            }
            // Tiles.OnPointerUp clears dragging on every draggable ribbon, whichever tile receives
            // it.
            path.FirstOrDefault()?.OnPointerUp(pointer);
            Engine.Run(1);
        }
        else if (word == "settings" && new[] { "open", "close", "sound", "haptic" }.Contains(argument))
        {
            Tap(argument == "open" ? settingsOpen : argument == "close" ? settingsClose : argument == "sound" ? soundToggle : hapticToggle, pointer);
            Engine.Run(1);
        }
        else if (word == "wait" && float.TryParse(argument, out float seconds) && seconds >= 0)
        {
            Engine.Run(seconds);
        }
        else if (words.Length == 1 && new[] { "start", "restart", "next", "home" }.Contains(word))
        {
            Button button = word == "start" ? startButton : word == "restart" ? restartButton : word == "next" ? nextButton : homeButton;
            Tap(button, pointer);
            if (word == "next")
            {
                // Only "next" leads to a level load, so only it waits out the loading screen.
                RunLoading(print);
            }
            else
            {
                Engine.Run(1);
            }
        }
        else if (line.Trim() == "pause")
        {
            Engine.Pause();
        }
        else if (line.Trim() == "quit")
        {
            Engine.Quit();
        }
        else
        {
            // Nothing was done, and no frames ran.
            return false;
        }
        return true;
    }

    // the loading screen shows about 1 s after the tap, the level after 4 s
    private void RunLoading(Action<string> print)
    {
        // After the first second, the loading screen is printed only if it is actually showing;
        // the remaining 3 s bring the full wait to 4 s.
        Engine.Run(1);
        if (loading.gameObject.activeSelf)
        {
            print?.Invoke(Screen());
        }
        Engine.Run(3);
    }

    private static void Tap(IPointerClickHandler target, PointerEventData pointer)
    {
        // A null pointer marks a tap on something hidden behind what shows, so the click is
        // dropped.
        if (pointer != null)
        {
            target.OnPointerClick(pointer);
        }
    }

    private string CurrentScreen()
    {
        // Checks in priority order: loading, then home, then level select, else level. Settings is
        // not a screen here; Do and Screen add it from GameModel.showSettings.
        return loading.gameObject.activeSelf ? "loading" : GameModel.showHomeScreen ? "home" : GameModel.showLevelSelect ? "level select" : "level";
    }

    private Tiles Cell(string rowComma)
    {
        string[] parts = rowComma.Split(',');
        // "3,7" gives tiles[3, 7]; "10,0", "3" or "a,b" give null.
        return parts.Length == 2 && int.TryParse(parts[0], out int row) && int.TryParse(parts[1], out int column)
            && row >= 0 && row < 10 && column >= 0 && column < 8 ? tiles[row, column] : null;
    }

    private string Describe(Sprite sprite)
    {
        return sprite == null ? "-" : sprite == emptyTile ? "." : labels[sprite];
    }

    private string Describe(GameObject gameObject)
    {
        return Describe(gameObject.GetComponent<Image>().sprite);
    }

    // what shows, as text, with the sounds played since the last print
    public string Screen()
    {
        StringBuilder text = new StringBuilder();
        string screen = CurrentScreen();
        // A menuColor of 2 prints red; 0, 5 or any value outside 1 to 4 prints none.
        string menuColor = GameModel.menuColor >= 1 && GameModel.menuColor <= 4 ? colors[GameModel.menuColor - 1] : "none";
        text.AppendLine($"=== {screen}{(GameModel.showSettings ? " + settings" : string.Empty)} (menu colour {menuColor}) ===");

        if (screen == "home")
        {
            GameObject[] shown = homeTiles.Where(tile => tile.activeSelf).ToArray();
            text.AppendLine($"home tiles shown: {shown.Length} of {homeTiles.Length}");
            // Prints the shown tiles in groups of five, so 12 shown tiles give lines of 5, 5 and
            // 2.
            for (int i = 0; i < shown.Length; i += 5)
            {
                text.AppendLine("  " + string.Join(" ", shown.Skip(i).Take(5).Select(Describe)));
            }
            text.AppendLine("start button: " + (startButton.gameObject.activeSelf ? "shown" : "not yet"));
        }
        else if (screen == "level select")
        {
            text.AppendLine("levels ([n] open, (n) grey; row end ~ grey, = white):");
            for (int row = 0; row < curveEnds.Length; row++)
            {
                // Row 13 takes Skip(78).Take(6), which leaves levels 78 to 80, so the last line is
                // shorter. Text is padded to width 2, so "7" prints as "[ 7]".
                IEnumerable<string> buttons = levelButtons.Skip(row * 6).Take(6).Select(button => button.GetComponent<Image>().color == Color.gray
                    ? $"({button.GetComponentInChildren<Text>().text,2})" : $"[{button.GetComponentInChildren<Text>().text,2}]");
                text.AppendLine($"  {string.Join(" ", buttons)} {(curveEnds[row].GetComponent<Image>().color == Color.gray ? "~" : "=")}");
            }
        }
        else if (screen == "loading")
        {
            text.AppendLine($"loading: {loading.levelText.text} {loading.subtitleText.text} ({Describe(loading.upperLoading)})");
        }
        else
        {
            text.AppendLine($"{model.levelText.text}  {model.levelSubtitle.text}");
            string[,] cells = new string[10, 8];
            foreach (Tiles tile in tiles)
            {
                // The tile's own Image comes first in GetComponentsInChildren and is skipped;
                // active child images, such as checkpoint copies, and any spawnedClone follow,
                // each added after "+". An empty tile holding a red checkpoint prints
                // ".+red/checkpoint".
                IEnumerable<Image> onTile = tile.gameObject.GetComponentsInChildren<Image>(false).Skip(1)
                    .Concat(tile.spawnedClone == null ? new Image[0] : new[] { tile.spawnedClone.GetComponent<Image>() });
                cells[(int)tile.arrayPos.y, (int)tile.arrayPos.x] = Describe(tile.GetComponent<Image>().sprite)
                    + string.Concat(onTile.Select(image => "+" + Describe(image.sprite)));
            }
            // Each column is as wide as its longest cell plus one space: a longest cell of
            // "blue/up_hori" (12 characters) gives a width of 13.
            int[] widths = Enumerable.Range(0, 8).Select(column => Enumerable.Range(0, 10).Max(row => cells[row, column].Length) + 1).ToArray();
            text.AppendLine("    " + string.Concat(Enumerable.Range(0, 8).Select(column => column.ToString().PadRight(widths[column]))).TrimEnd());
            for (int row = 0; row < 10; row++)
            {
                // Row numbers are right-aligned in two characters, so rows 0 and 9 line up.
                text.AppendLine($"{row,2}  " + string.Concat(Enumerable.Range(0, 8).Select(column => cells[row, column].PadRight(widths[column]))).TrimEnd());
            }
            text.AppendLine($"checkpoints left: {GameModel.totalCheckpointsOnCurrentLvl}");
            if (model.levelCompleteText.color.a > 0)
            {
                text.AppendLine($"complete: {model.levelCompleteText.text} {model.levelCompleteSubtext.text}");
            }
            // Interactable prints "next"; otherwise a clear Image means the button is hidden, and
            // any other colour means it is shown grey and disabled.
            string next = nextButton.interactable ? "next" : nextButton.GetComponent<Image>().color == Color.clear ? "next hidden" : "next grey, disabled";
            text.AppendLine($"buttons: restart ({Describe(restartButton.gameObject)}) · {next} ({Describe(nextButton.gameObject)}) · home ({Describe(homeButton.gameObject)})");
        }

        if (GameModel.showSettings)
        {
            Text hapticLabel = hapticToggle.GetComponentInChildren<Text>();
            // Newlines in the label are turned into "/" so the settings line stays on one line.
            text.AppendLine($"settings ({Describe(model.topBarSettingsButton.GetComponent<SettingsWindow>().ribbonOrnament)}): sound {(soundToggle.isOn ? "on" : "off")} · "
                + $"haptic {(hapticToggle.isOn ? "on" : "off")}{(hapticToggle.interactable ? string.Empty : " (disabled)")} · label \"{hapticLabel.text.Replace("\n", "/")}\"");
        }

        Transform playArea = model.playArea.transform;
        text.AppendLine($"layout: canvas match {model.GetComponent<CanvasScaler>().matchWidthOrHeight} · pattern {Width(model.homeScreen, "backGroundPattern")}"
            + $" · scroll view {Width(model.levelSelectArea, "Scroll View")} · lines {Width(model.playArea, "blackLineTop")}"
            + $" · side lines {(playArea.Find("blackLineLeft").gameObject.activeSelf ? "shown" : "hidden")}");

        // ToList is needed: Skip is lazy, and without it the query would run after soundsPrinted
        // moves to the end and report nothing. Played clips [move, move, checkpoint] print as
        // "move x2, checkpoint x1".
        IEnumerable<string> sounds = audio.played.Skip(soundsPrinted).GroupBy(clip => clip.name).Select(group => $"{group.Key} x{group.Count()}").ToList();
        soundsPrinted = audio.played.Count;
        text.AppendLine("sounds: " + (sounds.Any() ? string.Join(", ", sounds) : "none"));
        return text.ToString();
    }

    private static float Width(GameObject parent, string child)
    {
        // Find matches a direct child by name only.
        return parent.transform.Find(child).GetComponent<RectTransform>().sizeDelta.x;
    }
}
