/*
 * Lays one ribbon across an 8-column by 10-row tile grid, one orthogonal step at a time. It tracks
 * the head cell in relativePos, the cell before it in lastPos, the head tile in lastTile, and the
 * laid tiles and sprites in layedPath and layedSprites. MoveRibbon is the entry point: it refuses
 * blocked steps, undoes the last step when the tile before the head is passed in again, or else
 * adds the tile, flipping isFlipped at corners so the ribbon shows its other face.
 * GetCorrectSprite and UpdateLastTile paint the new straight piece and turn the previous tile into
 * a corner, and both append to the sprite history that undo walks back. A ribbon coloured "mirror"
 * follows the blue ribbon's tapped tiles reflected through the board centre.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RibbonPhysics : MonoBehaviour {
  public GameObject thisRibbon;
  /// <summary>
  /// Compared with "black" and "mirror" to switch restart and mirroring behaviour, and written onto
  /// tiles this ribbon occupies.
  /// </summary>
  public string ribbonColor;
  /// <summary>
  /// Tile at the ribbon's head; the guards and corner checks read it, so it must be set before
  /// MoveRibbon or the mirror check in Update runs.
  /// </summary>
  public Tiles lastTile;
  /// <summary>
  /// Copy taken together with lastTile in UpdateLastTile(Tiles,int), restored as the head when an
  /// undo leaves two or fewer tiles in the path.
  /// </summary>
  public Tiles lastTileBU;
  /// <summary>
  /// Last tile handed to MoveRibbon, stored even when the move is then refused; the mirror ribbon
  /// reads the blue ribbon's value every frame.
  /// </summary>
  public Tiles _pressedTile;
  /// <summary>
  /// Tiles in laying order; the entry before the last is the undo target, and CheckForCorner reads
  /// index 0, so the list must not be empty when moves are checked.
  /// </summary>
  public List<Tiles> layedPath = new List<Tiles>();
  /// <summary>
  /// Sprite history: one straight sprite per added tile, plus one corner sprite pushed before it
  /// whenever the previous tile became a corner; undo depends on this layout.
  /// </summary>
  public List<Sprite> layedSprites = new List<Sprite>();
  /// <summary>
  /// Which face is up: false uses the upside straights with down corners, true the downside
  /// straights with up corners.
  /// </summary>
  public bool isFlipped;
  /// <summary>
  /// Starting cell, kept so undo and restart can put the head back there.
  /// </summary>
  public Vector2 relativePosBU;
  /// <summary>
  /// Head cell as (column, row); (-3,-3) marks an unplaced ribbon, which the mirror check in Update
  /// tests on x.
  /// </summary>
  private Vector2 relativePos = new Vector2(-3, -3);
  /// <summary>
  /// Cell the head was entered from; at the start it is a virtual cell just off the board, so the
  /// first step can already count as a corner.
  /// </summary>
  public Vector2 lastPos;
  public Vector2 actualPos;
  /// <summary>
  /// Overwritten from lastMovePub in every Update, so a value written here directly lasts only
  /// until the next frame.
  /// </summary>
  public string lastMove;
  public string lastMovePub;

  /// <summary>
  /// Value that marks this ribbon's start cell in the level grid.
  /// </summary>
  public int ribbonLvlInt;
  /// <summary>
  /// Copy frozen in Awake; UpdateLastTile(Tiles,int) and the occupy calls use this one.
  /// </summary>
  public int ribbonLvlIntStat;
  public static Vector2 levelArrPos;

  /// <summary>
  /// Shared by all ribbons; each one copies its own isDraggingPub here every frame, so the value
  /// seen depends on update order.
  /// </summary>
  public static bool isDragging;
  public bool isDraggingPub;


  // all sprites
  public Sprite upsideVertPub;
  public Sprite upsideHoriPub;
  public Sprite bridgeVertPub;
  public Sprite bridgeHoriPub;

  public Sprite upDLPub;
  public Sprite upDRPub;
  public Sprite upLDPub;
  public Sprite upLUPub;
  public Sprite upRDPub;
  public Sprite upRUPub;
  public Sprite upULPub;
  public Sprite upURPub;

  public Sprite downsideVertPub;
  public Sprite downsideHoriPub;


  // copies of the public ones
  public Sprite upsideVert;
  public Sprite upsideHori;
  public Sprite bridgeVert;
  public Sprite bridgeHori;

  public Sprite upDL;
  public Sprite upDR;
  public Sprite upLD;
  public Sprite upLU;
  public Sprite upRD;
  public Sprite upRU;
  public Sprite upUL;
  public Sprite upUR;

  public Sprite downsideVert;
  public Sprite downsideHori;


  // to be determined through existing public ones
  public Sprite downDL;
  public Sprite downDR;
  public Sprite downLD;
  public Sprite downLU;
  public Sprite downRD;
  public Sprite downRU;
  public Sprite downUL;
  public Sprite downUR;


  /// <summary>
  /// Templates for bridge overlays; Awake sets their images, so every clone MoveRibbon makes from
  /// them already carries the right sprite.
  /// </summary>
  public GameObject spawnDownHori;
  public GameObject spawnDownVert;
  public GameObject spawnUpHori;
  public GameObject spawnUpVert;


  private void Awake() {

    // set the right corner directions (upside version)

    upsideVert = upsideVertPub;
    upsideHori = upsideHoriPub;

    upDL = upDLPub;
    upDR = upDRPub;
    upLD = upLDPub;
    upLU = upLUPub;
    upRD = upRDPub;
    upRU = upRUPub;
    upUL = upULPub;
    upUR = upURPub;

    downsideVert = downsideVertPub;
    downsideHori = downsideHoriPub;

    downDL = upLD;
    downDR = upRD;
    downLD = upDL;
    downLU = upUL;
    downRD = upDR;
    downRU = upUR;
    downUL = upLU;
    downUR = upRU;

    bridgeVert = bridgeVertPub;
    bridgeHori = bridgeHoriPub;

    // Freezes the level id used to match UpdateLastTile(Tiles,int) calls and to tag occupied
    // tiles.
    ribbonLvlIntStat = ribbonLvlInt;

    spawnDownHori.GetComponent<Image>().sprite = downsideHori;
    spawnDownVert.GetComponent<Image>().sprite = downsideVert;
    spawnUpHori.GetComponent<Image>().sprite = upsideHori;
    spawnUpVert.GetComponent<Image>().sprite = upsideVert;
  }

  private void Start() {
  }

  private void OnEnable() {

    // position this ribbon on its level-starting point
    for (int i = 0; i < 8; i++) {
      for (int ii = 0; ii < 10; ii++) {
        if (GameModel.levels[GameModel.lvlCurrent][ii][i] == ribbonLvlInt) {
          relativePos.x = i;
          relativePos.y = ii;
          relativePosBU = relativePos;
        }
      }
    }

    lastPos = relativePos;

    // identifies on which side the ribbon is, thus determining the inner sprite of the corners
    // needs to be asked for starting sprite first
    if (relativePos.y == 0) {
      isFlipped = true;
      lastPos.y = lastPos.y - 1;
    } else if (relativePos.y == 9) {
      isFlipped = true;
      lastPos.y = lastPos.y + 1;
    } else if (relativePos.x == 0) {
      isFlipped = false;
      lastPos.x = lastPos.x - 1;
    } else if (relativePos.x == 7) {
      isFlipped = false;
      lastPos.x = lastPos.x + 1;
    }

    lastMove = string.Empty;
    lastMovePub = string.Empty;
  }

  private void Update() {

    isDragging = isDraggingPub;
    lastMove = lastMovePub;
    // On a level restart every non-black ribbon repeats the OnEnable placement, once per frame for
    // as long as the flag stays set.
    if (GameModel.restartLevel && ribbonColor != "black") {

      // position this ribbon on its level-starting point
      for (int i = 0; i < 8; i++) {
        for (int ii = 0; ii < 10; ii++) {
          if (GameModel.levels[GameModel.lvlCurrent][ii][i] == ribbonLvlInt) {
            relativePos.x = i;
            relativePos.y = ii;
            relativePosBU = relativePos;
          }
        }
      }

      lastPos = relativePos;

      // identifies on which side the ribbon is, thus determining the inner sprite of the corners
      // needs to be asked for starting sprite first
      if (relativePos.y == 0) {
        isFlipped = true;
        lastPos.y = lastPos.y - 1;
      } else if (relativePos.y == 9) {
        isFlipped = true;
        lastPos.y = lastPos.y + 1;
      } else if (relativePos.x == 0) {
        isFlipped = false;
        lastPos.x = lastPos.x - 1;
      } else if (relativePos.x == 7) {
        isFlipped = false;
        lastPos.x = lastPos.x + 1;
      }

      lastMove = string.Empty;

      lastMovePub = string.Empty;
    }

    // Mirror only: it moves when the blue ribbon has a pressed tile whose reflection differs from
    // the mirror's head, so once the mirror stands on the reflected cell it stops calling
    // MoveRibbon.
    if (ribbonColor == "mirror" && relativePos.x != -3 && !GameModel.restartLevel && !GameModel.triggerTileRefresh && !GameModel.showLevelSelect && GameModel.ribbonBlue._pressedTile != null && InvertArrayPos(GameModel.ribbonBlue._pressedTile.arrayPos) != lastTile.arrayPos) {
      MoveRibbon( FindMirroredTile(GameModel.ribbonBlue._pressedTile) );
    }

  }

  public void ClearPressedTile() {
    _pressedTile = null;
  }

  /// <summary>
  /// Point reflection through the grid centre, e.g. (2,3) becomes (5,6); applying it twice gives
  /// back the input.
  /// </summary>
  public Vector2 InvertArrayPos(Vector2 pos) {

    return new Vector2(7 - pos.x, 9 - pos.y);

  }


  public Tiles FindMirroredTile(Tiles pressedTile) {

    Vector2 invVec = InvertArrayPos(pressedTile.arrayPos);

    // Child objects use one-based names, so cell (5,6) is looked up as Row7/gt6 under this
    // ribbon's parent.
    GameObject foundGo = transform.parent.Find("Row" + (invVec.y + 1) + "/gt" + (invVec.x + 1)).gameObject;

    if (foundGo != null) {
      return foundGo.GetComponent<Tiles>();
    }

    return new Tiles();
  }
  public void UpdateLastTile(Tiles tile, int _ribbonLvlInt) {
    // Only the ribbon whose frozen id matches accepts the tile, so callers may pass any ribbon's
    // id.
    if (ribbonLvlIntStat == _ribbonLvlInt) {

      lastTile = tile;
      lastTileBU = tile;
    }
  }

  public void MoveRibbonPub(Tiles tile) {
    MoveRibbon(tile);
  }

  public void IsDragging(bool b) {
    isDragging = b;
  }

  // determine possible directions based on pressed tile
  public bool IsFieldAdjacent(Vector2 pos) {
    // True only for the four orthogonal neighbours of the head; with the head at (3,4) those are
    // (3,3), (2,4), (4,4) and (3,5), while diagonals, the head itself, farther cells and an
    // inactive ribbon give false.
    if (!gameObject.activeSelf) {
      return false;
    }

    if (pos.x == relativePos.x - 1 && pos.y == relativePos.y - 1) { // top left 

      return false;
    }
    if (pos.x == relativePos.x && pos.y == relativePos.y - 1) { // top middle 

      return true;
    }
    if (pos.x == relativePos.x + 1 && pos.y == relativePos.y - 1) { // top right 

      return false;
    }
    if (pos.x == relativePos.x - 1 && pos.y == relativePos.y) { // middle left 

      return true;
    }
    if (pos.x == relativePos.x && pos.y == relativePos.y) { // middle middle 

      return false;
    }
    if (pos.x == relativePos.x + 1 && pos.y == relativePos.y) { // middle right 

      return true;
    }
    if (pos.x == relativePos.x - 1 && pos.y == relativePos.y + 1) { // bottom left

      return false;
    }
    if (pos.x == relativePos.x && pos.y == relativePos.y + 1) { // bottom middle 

      return true;
    }
    if (pos.x == relativePos.x + 1 && pos.y == relativePos.y + 1) { // bottom right

      return false;
    }


    return false;
  }

  // get right sprites
  public Sprite GetCorrectSprite(Tiles pressedTile) {

    // identifies which sprite to set and the direction
    if (!isFlipped) {

      // The tapped neighbour picks the straight sprite (vertical for up or down, horizontal for
      // left or right), and lastPos relative to the head picks the corner painted on the previous
      // tile; when lastPos lies straight behind, neither branch runs and no corner is added. E.g.
      // not flipped, head (3,4), lastPos (2,4), tap (3,3): lastTile gets downUL and upsideVert is
      // returned.
      if (pressedTile.arrayPos.x == relativePos.x && pressedTile.arrayPos.y == relativePos.y - 1) {

        // corners were named based on user perspective and address flipped ribbon
        if (lastPos.x < relativePos.x) { // left

          UpdateLastTile(downUL);
        } else if (lastPos.x > relativePos.x) { // right

          UpdateLastTile(downUR);

        }
        layedSprites.Add(upsideVert);
        return upsideVert;
      }

      if (pressedTile.arrayPos.x == relativePos.x - 1 && pressedTile.arrayPos.y == relativePos.y) {
        if (lastPos.y < relativePos.y) { // up

          UpdateLastTile(downUL);
        } else if (lastPos.y > relativePos.y) { // down

          UpdateLastTile(downDL);
        }
        layedSprites.Add(upsideHori);
        return upsideHori;
      }

      if (pressedTile.arrayPos.x == relativePos.x + 1 && pressedTile.arrayPos.y == relativePos.y) {
        if (lastPos.y < relativePos.y) { // up

          UpdateLastTile(downUR);
        } else if (lastPos.y > relativePos.y) { // down

          UpdateLastTile(downDR);
        }

        layedSprites.Add(upsideHori);
        return upsideHori;
      }

      if (pressedTile.arrayPos.x == relativePos.x && pressedTile.arrayPos.y == relativePos.y + 1) {
        if (lastPos.x < relativePos.x) { // left

          UpdateLastTile(downDL);
        } else if (lastPos.x > relativePos.x) { // right

          UpdateLastTile(downDR);
        }

        layedSprites.Add(upsideVert);
        return upsideVert;
      }
    } else {
      // Flipped face: the same choices, with up corners and downside straights.
      if (pressedTile.arrayPos.x == relativePos.x && pressedTile.arrayPos.y == relativePos.y - 1) {
        if (lastPos.x < relativePos.x) { // left

          UpdateLastTile(upLU);

        } else if (lastPos.x > relativePos.x) { // right

          UpdateLastTile(upRU);
        }

        layedSprites.Add(downsideVert);
        return downsideVert;
      }

      if (pressedTile.arrayPos.x == relativePos.x - 1 && pressedTile.arrayPos.y == relativePos.y) {
        if (lastPos.y < relativePos.y) { // up

          UpdateLastTile(upLU);
        } else if (lastPos.y > relativePos.y) { // down

          UpdateLastTile(upLD);
        }

        layedSprites.Add(downsideHori);
        return downsideHori;
      }

      if (pressedTile.arrayPos.x == relativePos.x + 1 && pressedTile.arrayPos.y == relativePos.y) {
        if (lastPos.y < relativePos.y) { // up

          UpdateLastTile(upRU);
        } else if (lastPos.y > relativePos.y) { // down

          UpdateLastTile(upRD);
        }
        layedSprites.Add(downsideHori);
        return downsideHori;
      }

      if (pressedTile.arrayPos.x == relativePos.x && pressedTile.arrayPos.y == relativePos.y + 1) {
        if (lastPos.x < relativePos.x) { // left

          UpdateLastTile(upLD);
        } else if (lastPos.x > relativePos.x) { // right

          UpdateLastTile(upRD);
        }

        layedSprites.Add(downsideVert);
        return downsideVert;
      }

    }


    // A tile that is not an orthogonal neighbour lands here, leaving lastTile and layedSprites
    // untouched.
    return new Sprite();
  }

  /// <summary>
  /// Turns the current head into a corner: its sprite goes onto the history before the caller's
  /// straight sprite, and the tile is marked as taken on both faces in this ribbon's colour.
  /// </summary>
  public void UpdateLastTile(Sprite spr) {
    layedSprites.Add(spr);
    lastTile.GetComponent<Image>().sprite = spr;
    lastTile.isOccupied = true;
    lastTile.isOccupiedFlipped = true;
    lastTile.isCorner = true;
    lastTile.targetOccupied = false;
    lastTile.colorOccupied = ribbonColor;
    lastTile.colorOccupiedFlipped = ribbonColor;

    // A corner laid on a tile whose target colour is not empty counts towards the level's
    // checkpoint total.
    if (lastTile.targetColor != string.Empty) {
      GameModel.totalCheckpointsOnCurrentLvl++;
    }
  }

  /// <summary>
  /// Plays the move sound once when sound effects are on; otherwise it does nothing.
  /// </summary>
  public void Vibrate() {
    if (GameModel.settingSoundFX) {
      GameModel.audioSource.PlayOneShot(GameModel.soundMoveRibbon);
    }
  }

  public bool IsMovePossible(Tiles pressedTile) {
    // identifies on which side the ribbon is, thus determining the inner sprite of the corners
    // needs to be asked for starting sprite first

    if (IsFieldAdjacent(pressedTile.arrayPos)) {

      if (layedPath.Count >= 2) { // for comparing or similarity is not enough if user moves ribbon back on his path

        // Refused: a straight step onto a tile already taken on the current face, unless it is the
        // tile before the head, which makes it an undo.
        if ((isFlipped && pressedTile.isOccupiedFlipped && !CheckForCorner(lastTile, pressedTile) && layedPath[layedPath.Count - 2].arrayPos != (pressedTile.arrayPos))) {
          return false;
        }
        if (!isFlipped && pressedTile.isOccupied && !CheckForCorner(lastTile, pressedTile) && layedPath[layedPath.Count - 2].arrayPos != (pressedTile.arrayPos)) {
          return false;
        }

        // Refused: a corner onto a tile taken on both faces whose top colour differs from the
        // head's bottom colour.
        if ((pressedTile.colorOccupied != lastTile.colorOccupiedFlipped && pressedTile.colorOccupied != string.Empty && pressedTile.colorOccupiedFlipped != string.Empty) && CheckForCorner(lastTile, pressedTile)) {
          return false;

        }
        // Refused: a corner turning out of a head whose two faces carry different colours.
        if ((lastTile.isOccupied && lastTile.isOccupiedFlipped && lastTile.colorOccupied != lastTile.colorOccupiedFlipped && lastTile.colorOccupied != string.Empty && lastTile.colorOccupiedFlipped != string.Empty) && CheckForCorner(lastTile, pressedTile)) {
          return false;
        }
      } else {
        // With fewer than two tiles laid there is no undo target, so the straight-step refusal has
        // no exception here.
        if (isFlipped && pressedTile.isOccupiedFlipped && !CheckForCorner(lastTile, pressedTile)) {
          return false;
        }
        if (!isFlipped && pressedTile.isOccupied && !CheckForCorner(lastTile, pressedTile)) {
          return false;
        }

        if ((pressedTile.colorOccupied != lastTile.colorOccupiedFlipped && pressedTile.colorOccupied != string.Empty && pressedTile.colorOccupiedFlipped != string.Empty) && CheckForCorner(lastTile, pressedTile)) {
          return false;

        }
        if ((lastTile.isOccupied && lastTile.isOccupiedFlipped && lastTile.colorOccupied != lastTile.colorOccupiedFlipped && lastTile.colorOccupied != string.Empty) && CheckForCorner(lastTile, pressedTile)) {
          return false;
        }
      }

    } else {
      return false;
    }

    return true;
  }

  public void MoveRibbon(Tiles pressedTile) {
    // Stored before any check, so refused taps still reach the mirror ribbon through this field.
    _pressedTile = pressedTile;

    // Any return in this block leaves the ribbon unchanged; adjacency is tested only later, in the
    // add branch.
    if (layedPath.Count >= 2) { // for comparing or similarity is not enough if user moves ribbon back on his path

      if ((isFlipped && pressedTile.isOccupiedFlipped && !CheckForCorner(lastTile, pressedTile) && layedPath[layedPath.Count - 2].arrayPos != (pressedTile.arrayPos))) {
        return;
      }
      if (!isFlipped && pressedTile.isOccupied && !CheckForCorner(lastTile, pressedTile) && layedPath[layedPath.Count - 2].arrayPos != (pressedTile.arrayPos)) {
        return;
      }

      if ((pressedTile.colorOccupied != lastTile.colorOccupiedFlipped && pressedTile.colorOccupied != string.Empty && pressedTile.colorOccupiedFlipped != string.Empty) && CheckForCorner(lastTile, pressedTile)) {
        return;

      }
      if ((lastTile.isOccupied && lastTile.isOccupiedFlipped && lastTile.colorOccupied != lastTile.colorOccupiedFlipped && lastTile.colorOccupied != string.Empty && lastTile.colorOccupiedFlipped != string.Empty) && CheckForCorner(lastTile, pressedTile)) {
        return;
      }
    } else {
      if (isFlipped && pressedTile.isOccupiedFlipped && !CheckForCorner(lastTile, pressedTile)) {
        return;
      }
      if (!isFlipped && pressedTile.isOccupied && !CheckForCorner(lastTile, pressedTile)) {
        return;
      }

      if ((pressedTile.colorOccupied != lastTile.colorOccupiedFlipped && pressedTile.colorOccupied != string.Empty && pressedTile.colorOccupiedFlipped != string.Empty) && CheckForCorner(lastTile, pressedTile)) {
        return;

      }
      if ((lastTile.isOccupied && lastTile.isOccupiedFlipped && lastTile.colorOccupied != lastTile.colorOccupiedFlipped && lastTile.colorOccupied != string.Empty) && CheckForCorner(lastTile, pressedTile)) {
        return;
      }
    }



    // remove
    if (layedPath.Count >= 2 && layedPath[layedPath.Count - 2].arrayPos == (pressedTile.arrayPos)) {
      if (ribbonColor != "mirror") {
        // Records in the shared model which ribbon moved last; the mirror ribbon is never
        // recorded.
        GameModel.lastMove = ribbonColor;
      }

      // If the tile being returned to became a corner, the face flips back, its straight sprite
      // (three from the end of the history) is restored, and the corner sprite is dropped; e.g.
      // [..., A straight, A corner, B straight] becomes [..., A straight, B straight].
      if (layedPath[layedPath.Count - 2].isCorner) {

        isFlipped = !isFlipped;

        layedPath[layedPath.Count - 2].GetComponent<Image>().sprite = layedSprites[layedSprites.Count - 3];

        layedPath[layedPath.Count - 2].RestoreCorner(ribbonColor, layedSprites[layedSprites.Count - 3]);

        layedSprites.RemoveAt(layedSprites.Count - 2);
      }

      // The head is cleared using its own straight sprite, the last history entry.
      lastTile.Clear(ribbonColor, layedSprites[layedSprites.Count - 1]);

      // With only two tiles, the head goes back to the start cell and start tile backups rather
      // than to a path entry.
      if (layedPath.Count > 2) {
        relativePos = layedPath[layedPath.Count - 2].arrayPos;
        lastTile = layedPath[layedPath.Count - 2];
      } else {
        relativePos = relativePosBU;
        lastTile = lastTileBU;
      }

      Vibrate();
      layedPath.RemoveAt(layedPath.Count - 1);
      layedSprites.RemoveAt(layedSprites.Count - 1);

      // lastPos becomes the tile before the new head; when none is left, it becomes the virtual
      // off-board cell, derived with the same edge rules as OnEnable.
      if (layedPath.Count >= 2) {
        lastPos = layedPath[layedPath.Count - 2].arrayPos;
      } else {
        lastPos = relativePosBU;

        // identifies on which side the ribbon is, thus determining the inner sprite of the corners
        // needs to be asked for starting sprite first
        if (relativePosBU.y == 0) {
          isFlipped = true;
          lastPos.y = lastPos.y - 1;
        } else if (relativePosBU.y == 9) {
          isFlipped = true;
          lastPos.y = lastPos.y + 1;
        } else if (relativePosBU.x == 0) {
          isFlipped = false;
          lastPos.x = lastPos.x - 1;
        } else if (relativePosBU.x == 7) {
          isFlipped = false;
          lastPos.x = lastPos.x + 1;
        }
      }
    } else
          // add
          if (IsFieldAdjacent(pressedTile.arrayPos)) {

      if ((isFlipped && pressedTile.isOccupied && CheckForCorner(lastTile, pressedTile)) || (!isFlipped && pressedTile.isOccupiedFlipped && CheckForCorner(lastTile, pressedTile))) {
        // does nothing so that no corner can cross another ribbon
      } else {

        // Add: the cases split by which faces the tile already has taken; a tile taken on both
        // faces is left as it is.
        if (!pressedTile.isOccupied) {

          if (pressedTile.isOccupiedFlipped) {


            // in case of bridge (cross tile):
            if (pressedTile.directionOccupiedFlipped == "down_vert") {
              // Bridge over a bottom-face down_vert piece: an upside horizontal clone joins the
              // tile's parent, set last so it draws above sibling tiles, and its scale is reset
              // because SetParent keeps the world scale; here the face flips after
              // GetCorrectSprite.
              GetCorrectSprite(pressedTile);
              var clone = Instantiate(spawnUpHori);
              pressedTile.spawnedClone = clone;
              pressedTile.spawnedClone.transform.SetParent(pressedTile.transform.parent);
              pressedTile.spawnedClone.transform.position = pressedTile.transform.position;
              pressedTile.spawnedClone.transform.SetAsLastSibling();
              pressedTile.spawnedClone.tag = "clone";
              pressedTile.spawnedClone.transform.localScale = new Vector3(1, 1, 1);

              Vibrate();
              pressedTile.isOccupied = true;
              pressedTile.OverlayTile(ribbonColor, false);
              if (CheckForCorner(lastTile, pressedTile)) {
                isFlipped = !isFlipped;

              }

            } else {
              // Any other bottom-face piece: only the sprites are chosen and occupancy is not
              // changed here, yet the head still advances below.
              GetCorrectSprite(pressedTile);
            }
          } else {
            // real add

            if (CheckForCorner(lastTile, pressedTile)) {
              isFlipped = !isFlipped;

            }

            // For a free tile the face has already flipped at a corner, so the corner is painted
            // from the set opposite the new face and the tile is taken on the face the ribbon now
            // shows.
            if (isFlipped) {
              pressedTile.OccupyTileFlipped(GetCorrectSprite(pressedTile), ribbonLvlIntStat);
            } else {
              pressedTile.OccupyTile(GetCorrectSprite(pressedTile), ribbonLvlIntStat);
            }
            Vibrate();


          }



          // The old head becomes lastPos, which the next CheckForCorner call compares against.
          lastPos = relativePos;
          relativePos = pressedTile.arrayPos;
          lastTile = pressedTile;

          layedPath.Add(pressedTile);

        } else
                      if (!pressedTile.isOccupiedFlipped) {
          if (pressedTile.isOccupied) {
            // in case of bridge (cross tile):
            if (pressedTile.directionOccupied == "up_vert") {
              // Crossing a top-face up_vert piece: a downside horizontal clone is parented to the
              // tile itself, and the face does not flip.
              Vibrate();
              GetCorrectSprite(pressedTile);

              var instantiatedClone = Instantiate(spawnDownHori, pressedTile.gameObject.transform.position, Quaternion.identity);
              pressedTile.spawnedClone = instantiatedClone;
              pressedTile.spawnedClone.transform.parent = pressedTile.gameObject.transform;
              pressedTile.spawnedClone.transform.localScale = new Vector3(1, 1, 1);

            } else {
              Vibrate();
              GetCorrectSprite(pressedTile);
              // Other top-face piece: a downside vertical clone goes first among the tile's
              // siblings so it draws beneath them; it is named after this ribbon's colour, and the
              // tile is marked as taken on the bottom face.
              var clone = Instantiate(spawnDownVert);
              pressedTile.spawnedClone = clone;
              pressedTile.spawnedClone.transform.SetParent(pressedTile.transform.parent);
              pressedTile.spawnedClone.transform.position = pressedTile.transform.position;
              pressedTile.spawnedClone.transform.SetAsFirstSibling();
              pressedTile.isOccupiedFlipped = true;
              pressedTile.OverlayTile(ribbonColor, true);
              pressedTile.spawnedClone.tag = "clone";
              pressedTile.spawnedClone.name = ribbonColor;
              pressedTile.spawnedClone.transform.localScale = new Vector3(1, 1, 1);


              if (CheckForCorner(lastTile, pressedTile)) { // in case of corner
                isFlipped = !isFlipped;
              }
            }
          } else {
            Vibrate();
            pressedTile.OccupyTileFlipped(GetCorrectSprite(pressedTile), ribbonLvlIntStat);
          }



          lastPos = relativePos;
          relativePos = pressedTile.arrayPos;
          lastTile = pressedTile;

          layedPath.Add(pressedTile);

        }
      }
    }
  }

  public void PrintLayedSprites() {

    // Debug output of the sprite history through MonoBehaviour.print.
    layedSprites.ForEach(print);
  }

  public void PrintLayedPath() {

    for (int i = 0; i < layedPath.Count; i++) {
      print("i: " + i + "  " + layedPath[i].arrayPos);
    }
  }

  /// <summary>
  /// True when lastMove equals the direction stored on a face that the tapped tile has taken; empty
  /// or unmatched directions give false.
  /// </summary>
  public bool CheckForSameDirection(Tiles lastTile, Tiles pressedTile) {

    // for color black
    if (lastMove == pressedTile.directionOccupied && pressedTile.isOccupied) {
      return true;
    }
    if (lastMove == pressedTile.directionOccupiedFlipped && pressedTile.isOccupiedFlipped) {
      return true;
    }
    if (pressedTile.directionOccupied == string.Empty && pressedTile.directionOccupiedFlipped == string.Empty) {
      return false;
    }

    return false;
  }

  /// <summary>
  /// A corner is a change of axis from lastPos through the head lTile to pTile: lastPos (3,5), head
  /// (3,4), tap (4,4) gives true, while tap (3,3) gives false. It returns false when both lastPos
  /// and the head sit on the first path tile, so layedPath must hold at least one tile.
  /// </summary>
  public bool CheckForCorner(Tiles lTile, Tiles pTile) {

    if (lastPos == layedPath[0].arrayPos && lTile.arrayPos == lastPos) {
      return false;
    }

    if (lastPos.x == lTile.arrayPos.x && pTile.arrayPos.x != lastPos.x) {
      return true;
    } else if (lastPos.y == lTile.arrayPos.y && pTile.arrayPos.y != lastPos.y) {
      return true;
    } else if (lTile.arrayPos == lastPos) {
      return false;
    }
    return false;
  }

  public void ResetRibbon() {
    // Returns the positions to the (-3,-3) unplaced marker, which stops the mirror check in
    // Update; the path and sprite history are kept.
    _pressedTile = null;
    lastPos = new Vector2(-3, -3);
    actualPos = new Vector2(-3, -3);
    relativePos = new Vector2(-3, -3);
    relativePosBU = new Vector2(-3, -3);
  }
}
