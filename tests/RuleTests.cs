using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// the rules that the jobs rest on, where a fault would really show
public class RuleTests : Game
{
    /// <summary>
    /// a tenth of a second sets up the model; these calls take the level number directly
    /// </summary>
    [Fact]
    public void CheckpointsOnBlackLinesCountAndOnlyTheLevelsRibbonsAreOn()
    {
        Launch(seconds: 0.1f);

        Assert.Equal(5, GameModel.GetAmountOfCheckpointsOnCurrentLevel(17));
        // level 13 uses only blue and red
        GameModel.TriggerAllRibbons(13);
        Assert.True(Ribbon("blue").gameObject.activeSelf && Ribbon("red").gameObject.activeSelf);
        Assert.False(Ribbon("green").gameObject.activeSelf || Ribbon("yellow").gameObject.activeSelf || Ribbon("mirror").gameObject.activeSelf);
    }

    [Fact]
    public void EachCodeIsLaidOutOnItsLayers()
    {
        Play(24);
        Assert.Same(GameModel.mirror_start_down_, Shown(Tile(0, 6)));
        Assert.Same(Tile(0, 6), Ribbon("mirror").lastTile);
        Assert.Equal("down_vert", Tile(0, 4).directionOccupiedFlipped);
        Assert.Equal("up_hori", Tile(4, 5).directionOccupied);
        Assert.Same(GameModel.black_bridge, Shown(Tile(4, 4)));
        // a bridge fills both layers of its tile, as does 2,0
        Assert.True(Tile(4, 4).isOccupied && Tile(4, 4).isOccupiedFlipped && Tile(2, 0).isOccupied && Tile(2, 0).isOccupiedFlipped);
        Assert.Equal("mirror", Tile(8, 7).targetColor);

        Play(17);
        Assert.Equal("mirror", Tile(9, 2).targetColor);
        Assert.Equal("black", Tile(9, 2).colorOccupiedFlipped);
        // index 1 is the first active image after the tile's own
        Assert.Equal("checkpoint", Tile(9, 2).gameObject.GetComponentsInChildren<Image>(false)[1].sprite.name);

        Play(5);
        // a barrier also fills both layers
        Assert.True(Tile(4, 3).isOccupied && Tile(4, 3).isOccupiedFlipped);
        Assert.Same(GameModel.black_barrier.GetComponent<Image>().sprite, Tile(4, 3).gameObject.GetComponentsInChildren<Image>(false)[1].sprite);
    }

    [Fact]
    public void ACornerUncoversItsCheckpointAndTakingPiecesBackRestoresCountAndTiles()
    {
        Play(0);
        RibbonPhysics blue = Ribbon("blue");
        // level 0 starts with 4 checkpoints; these pieces cover one, leaving 3
        Do("drag 9,0 8,0 7,0");
        Assert.Equal(3, GameModel.totalCheckpointsOnCurrentLvl);

        // turning at 7,0 makes it a corner, and a corner uncovers its checkpoint, so the count
        // goes back to 4
        Do("drag 7,0 7,1");
        Assert.True(Tile(7, 0).isCorner);
        Assert.Equal(4, GameModel.totalCheckpointsOnCurrentLvl);

        // dragging onto the previous tile takes the last piece back and 7,0 is straight again
        Do("drag 7,1 7,0");
        Assert.False(Tile(7, 0).isCorner || Tile(7, 0).isOccupied || Tile(7, 1).isOccupied);
        Assert.Same(blue.downsideVertPub, Shown(Tile(7, 0)));
        Assert.Equal(".", Label(Tile(7, 1)));
        Assert.Equal(3, GameModel.totalCheckpointsOnCurrentLvl);

        // taking every piece back leaves only the start tile and all 4 checkpoints
        Do("drag 7,0 8,0 9,0");
        Assert.Equal(4, GameModel.totalCheckpointsOnCurrentLvl);
        Assert.False(Tile(7, 0).isOccupiedFlipped || Tile(8, 0).isOccupiedFlipped);
        Assert.Single(blue.layedPath);
        Assert.Same(Tile(9, 0), blue.lastTile);
        Do("drag 9,0 9,1");
        // after a full take-back a new turn from the start draws a corner
        Assert.Same(blue.upRDPub, Shown(Tile(9, 0)));
    }

    [Fact]
    public void CrossingsKeepWhatTheyCrossAndTakeNoTurn()
    {
        Play(13);
        // red is laid first through 6,3, then blue crosses it on top
        Do("drag 9,3 8,3 7,3 6,3 5,3");
        Do("drag 6,0 6,1 6,2 6,3 6,4");
        Assert.Equal("blue", Tile(6, 3).colorOccupied);
        Assert.Equal("red", Tile(6, 3).colorOccupiedFlipped);
        Assert.True(Tile(6, 3).targetOccupied);

        // taking blue back off the crossing removes the clone and shows red again
        Do("drag 6,4 6,3 6,2");
        Assert.Null(Tile(6, 3).spawnedClone);
        Assert.False(Tile(6, 3).isOccupied || Tile(6, 3).targetOccupied);
        Assert.Same(Ribbon("red").downsideVertPub, Shown(Tile(6, 3)));

        Play(0);
        // this path reaches 8,1 a second time and crosses itself there
        Do("drag 9,0 8,0 8,1 8,2 7,2 6,2 6,1 7,1 8,1");
        // stepping back off the crossing clears only the flipped layer, so the first piece on 8,1
        // stays
        Do("drag 8,1 7,1");
        Assert.True(Tile(8, 1).isOccupied);
        Assert.False(Tile(8, 1).isOccupiedFlipped);

        Play(2);
        // 6,0 is a crossing, so the turn onto 6,1 is refused
        Do("drag 8,0 7,0 6,0 6,1");
        Assert.Same(Tile(6, 0), Ribbon("blue").lastTile);
    }

    [Fact]
    public void BarriersBlackCornersTakenTilesAndTurnsOnAnotherColoursCheckpointRefuseTheRibbon()
    {
        Play(4);
        Do("drag 6,0 6,1 6,2 6,3 6,4");
        Assert.Same(Tile(6, 3), Ribbon("blue").lastTile);

        Play(3);
        Do("drag 6,0 6,1 6,2 6,3 6,4 5,4 4,4 4,5");
        Assert.Same(Tile(4, 4), Ribbon("blue").lastTile);

        Play(0);
        // 6,0 was laid earlier on this path, so the ribbon stops at 5,0
        Do("drag 9,0 8,0 7,0 6,0 6,1 6,2 5,2 4,2 4,1 4,0 5,0 6,0");
        Assert.Same(Tile(5, 0), Ribbon("blue").lastTile);

        Play(13);
        Do("drag 9,3 8,3 7,3 6,3 6,4");
        Assert.Same(Tile(6, 3), Ribbon("red").lastTile);
        Assert.Equal(2, GameModel.totalCheckpointsOnCurrentLvl);
    }

    [Fact]
    public void OneRibbonIsDraggedAtATime()
    {
        Play(13);
        // blue is pressed first and holds the drag; the press on red is ignored
        Tile(6, 0).OnPointerDown(new PointerEventData());
        Tile(9, 3).OnPointerDown(new PointerEventData());
        Engine.Frame();
        Assert.False(Ribbon("red").isDraggingPub);

        Tile(8, 3).OnPointerEnter(new PointerEventData());
        Assert.Single(Ribbon("red").layedPath);
        Tile(6, 1).OnPointerEnter(new PointerEventData());
        Assert.Same(Tile(6, 1), Ribbon("blue").lastTile);
    }

    [Fact]
    public void TheMirrorRibbonFollowsBluePointMirrored()
    {
        Play(16);
        (int row, int column)[] path = { (9, 1), (8, 1), (8, 2), (8, 3), (7, 3) };
        for (int i = 1; i < path.Length; i++)
        {
            Do($"drag {path[i - 1].row},{path[i - 1].column} {path[i].row},{path[i].column}");
            Assert.Same(Tile(9 - path[i].row, 7 - path[i].column), Ribbon("mirror").lastTile);
        }
    }

    [Fact]
    public void ReplayingAnOlderLevelUnlocksNothing()
    {
        // completing level 0 with 5 unlocked must leave the unlock at 5
        Saved("lvlCurrent=0 lvlUnlockedUntil=5 settingMusic=1 settingSoundFX=1 settingTaptic=1 hasSeenRatebox=0 settingGrid=0");
        Launch();
        Do("start");
        Do("level 0");
        Do("drag 9,0 8,0 7,0 6,0 6,1 6,2 6,3 6,4 6,5 6,6 6,7 7,7");

        Assert.True(GameModel.isLevelComplete);
        Assert.Equal(5, GameModel.lvlUnlockedUntil);
    }

    [Fact]
    public void SoundOffPlaysNoClickAndTogglesSetWhileLoadingChangeNothing()
    {
        Saved("lvlCurrent=0 lvlUnlockedUntil=0 settingMusic=1 settingSoundFX=0 settingTaptic=0 hasSeenRatebox=0 settingGrid=0");
        Launch();

        Assert.False(scene.soundToggle.isOn || scene.hapticToggle.isOn);
        // toggles set from the saved values while loading must not switch the settings back on
        Assert.False(GameModel.settingSoundFX || GameModel.settingTaptic);
        Do("start");
        Do("settings open");
        // with sound effects off the click sound never plays
        Assert.Equal(0, Played("click"));
    }

    /// <summary>
    /// "." for a plain tile, otherwise the sprite name
    /// </summary>
    private string Label(Tiles tile) => Shown(tile).name == "tile" ? "." : Shown(tile).name;
}
