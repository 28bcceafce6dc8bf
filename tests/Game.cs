using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// the game keeps its state in statics: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scene through the handlers the scene binds, from a fresh start of the game:
// the game's statics as a new process has them, and PlayerPrefs of its own.
public abstract class Game
{
    /// <summary>
    /// Read once, when Game is first used, before any test changes them; each Launch writes these
    /// values back.
    /// </summary>
    private static readonly Dictionary<FieldInfo, object> initialStatics = new[] { typeof(GameModel), typeof(RibbonPhysics) }
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .ToDictionary(field => field, field => field.GetValue(null));

    /// <summary>
    /// A fresh folder per test instance, so tests share no saves, while a second Launch in one test
    /// reads what the first saved.
    /// </summary>
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "ribbon-tests", Guid.NewGuid().ToString(), "prefs");
    protected Scene scene;

    // a start of the game, with what earlier starts saved; 8 s lets the home tiles all appear
    protected void Launch(string device = "PC", RuntimePlatform platform = RuntimePlatform.LinuxPlayer, float seconds = 8)
    {
        foreach (KeyValuePair<FieldInfo, object> field in initialStatics)
        {
            field.Key.SetValue(null, field.Value);
        }
        // Set before the scene is built, because building it starts the game.
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
        SystemInfo.deviceModel = device;
        Application.platform = platform;
        scene = new Scene();
        Engine.Run(seconds);
    }

    protected void Saved(string lines)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(prefs));
        // Spaces become line breaks, one entry per line, so no saved entry may hold a space.
        File.WriteAllText(prefs, lines.Replace(' ', '\n'));
    }

    protected string SavedPrefs() => File.ReadAllText(prefs);

    protected void Do(string command) => Assert.True(scene.Do(command));

    // from home through level select into the level, unlocked up to it
    protected void Play(int level)
    {
        Launch();
        // Max keeps any higher unlock already loaded from the saves.
        GameModel.lvlUnlockedUntil = Math.Max(GameModel.lvlUnlockedUntil, level);
        Do("start");
        Do("level " + level);
    }

    protected Tiles Tile(int row, int column) => scene.tiles[row, column];

    protected RibbonPhysics Ribbon(string color) => scene.ribbons[Array.IndexOf(Scene.colors, color)];

    protected int Played(string clip) => scene.audio.played.Count(played => played.name == clip);

    protected Sprite Shown(Tiles tile) => tile.GetComponent<UnityEngine.UI.Image>().sprite;
}
