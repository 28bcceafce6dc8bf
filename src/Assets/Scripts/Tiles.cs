using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The tile on each of the 80 grid cells: lays out its cell of the current level, keeps what the ribbons lay on it
// (upper layer: horizontal pieces, shown upside; lower layer: vertical pieces, downside) and takes the player's drags
public class Tiles : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerUpHandler
{
    public Vector2 arrayPos;            // x = column 0-7, y = row 0-9
    public bool isOccupied;
    public bool isOccupiedFlipped;
    public bool isCorner;
    public bool targetOccupied;         // the checkpoint on this tile is covered
    public string colorOccupied = string.Empty;
    public string colorOccupiedFlipped = string.Empty;
    public string directionOccupied = string.Empty;
    public string directionOccupiedFlipped = string.Empty;
    public string targetColor = string.Empty;
    public GameObject spawnedClone;

    private Sprite emptySprite;
    private bool bridgeFlipped;

    private void Awake()
    {
        emptySprite = GetComponent<Image>().sprite;
    }

    private void Update()
    {
        if (GameModel.triggerTileRefresh)
        {
            LayOut(GameModel.levels[GameModel.lvlCurrent][(int)arrayPos.y][(int)arrayPos.x]);
            GameModel.restartCounter++;

            // the level is laid out once all 80 tiles have done it
            if (GameModel.restartCounter == 80)
            {
                GameModel.restartCounter = 0;
                GameModel.triggerTileRefresh = false;
                GameModel.restartLevel = false;
            }
        }
    }

    private void LayOut(int code)
    {
        isOccupied = false;
        isOccupiedFlipped = false;
        isCorner = false;
        targetOccupied = false;
        colorOccupied = string.Empty;
        colorOccupiedFlipped = string.Empty;
        directionOccupied = string.Empty;
        directionOccupiedFlipped = string.Empty;
        targetColor = string.Empty;
        spawnedClone = null;
        GetComponent<Image>().sprite = emptySprite;

        RibbonPhysics black = GameModel.ribbonBlack;

        switch (code)
        {
            case 1: StartRibbon(GameModel.ribbonBlue, GameModel.blue_start_up_, GameModel.blue_start_down_); break;
            case 2: StartRibbon(GameModel.ribbonRed, GameModel.red_start_up_, GameModel.red_start_down_); break;
            case 3: StartRibbon(GameModel.ribbonGreen, GameModel.green_start_up_, GameModel.green_start_down_); break;
            case 4: StartRibbon(GameModel.ribbonYellow, GameModel.yellow_start_up_, GameModel.yellow_start_down_); break;
            case 22: StartRibbon(GameModel.ribbonMirror, GameModel.mirror_start_up_, GameModel.mirror_start_down_); break;
            case 5: Checkpoint("blue", GameModel.blue_checkpoint); break;
            case 6: Checkpoint("red", GameModel.red_checkpoint); break;
            case 7: Checkpoint("green", GameModel.green_checkpoint); break;
            case 8: Checkpoint("yellow", GameModel.yellow_checkpoint); break;
            case 23: Checkpoint("mirror", GameModel.mirror_checkpoint); break;
            case 9: Block(GameModel.barrier); break;
            case 10: Block(black.upLDPub); break;
            case 11: Block(black.upRDPub); break;
            case 12: Block(black.upRUPub); break;
            case 13: Block(black.upLUPub); break;
            case 14: Take(false, black.upsideHoriPub, "black", "up_hori"); break;
            case 15: Take(true, black.downsideVertPub, "black", "down_vert"); break;
            case 16: Take(true, black.downsideVertPub, "black", "down_vert"); Checkpoint("blue", GameModel.blue_checkpoint); break;
            case 17: Take(true, black.downsideVertPub, "black", "down_vert"); Checkpoint("red", GameModel.red_checkpoint); break;
            case 18: Take(true, black.downsideVertPub, "black", "down_vert"); Checkpoint("green", GameModel.green_checkpoint); break;
            case 19: Take(true, black.downsideVertPub, "black", "down_vert"); Checkpoint("yellow", GameModel.yellow_checkpoint); break;
            case 24: Take(true, black.downsideVertPub, "black", "down_vert"); Checkpoint("mirror", GameModel.mirror_checkpoint); break;
            case 21: Block(black.upsideHoriPub); Spawn(GameModel.black_barrier); break;
            case 25: Block(GameModel.black_bridge); break;
        }
    }

    // a ribbon starts flipped (downside) on the top and bottom rows, upside on the side columns
    private void StartRibbon(RibbonPhysics ribbon, Sprite startUp, Sprite startDown)
    {
        bool flipped = arrayPos.y == 0 || arrayPos.y == 9;
        Sprite sprite = flipped ? startDown : startUp;

        Take(flipped, sprite, ribbon.ribbonColor, flipped ? "down_vert" : "up_hori");
        ribbon.layedPath.Add(this);
        ribbon.layedSprites.Add(sprite);
        ribbon.UpdateLastTile(this, ribbon.ribbonLvlInt);
    }

    private void Checkpoint(string color, GameObject checkpoint)
    {
        targetColor = color;
        Spawn(checkpoint);
    }

    private void Spawn(GameObject original)
    {
        GameObject clone = Instantiate(original, transform.position, Quaternion.identity);
        clone.transform.SetParent(transform);
        clone.tag = "clone";
    }

    // barriers, black corners and crossings take both layers
    private void Block(Sprite sprite)
    {
        Take(false, sprite, "black", string.Empty);
        isOccupiedFlipped = true;
        colorOccupiedFlipped = "black";
    }

    private void Take(bool flipped, Sprite sprite, string color, string direction)
    {
        GetComponent<Image>().sprite = sprite;

        if (flipped)
        {
            isOccupiedFlipped = true;
            colorOccupiedFlipped = color;
            directionOccupiedFlipped = direction;
        }
        else
        {
            isOccupied = true;
            colorOccupied = color;
            directionOccupied = direction;
        }
    }

    private void Free(bool flipped)
    {
        if (flipped)
        {
            isOccupiedFlipped = false;
            colorOccupiedFlipped = string.Empty;
            directionOccupiedFlipped = string.Empty;
        }
        else
        {
            isOccupied = false;
            colorOccupied = string.Empty;
            directionOccupied = string.Empty;
        }
    }

    private void Cover(string color)
    {
        if (targetColor == color && !targetOccupied)
        {
            targetOccupied = true;
            GameModel.totalCheckpointsOnCurrentLvl--;

            if (GameModel.settingSoundFX)
            {
                GameModel.audioSource.PlayOneShot(GameModel.soundCheckpoint);
            }
        }
    }

    private static string RibbonColor(int ribbonLvlInt)
    {
        if (ribbonLvlInt == 1)
        {
            return "blue";
        }
        else if (ribbonLvlInt == 2)
        {
            return "red";
        }
        else if (ribbonLvlInt == 3)
        {
            return "green";
        }
        else if (ribbonLvlInt == 4)
        {
            return "yellow";
        }
        return "mirror";
    }

    // a straight piece on the upper layer; its direction is the sprite's kind ("up_hori", ...)
    public void OccupyTile(Sprite sprite, int ribbonLvlInt)
    {
        Take(false, sprite, RibbonColor(ribbonLvlInt), sprite.name);
        Cover(RibbonColor(ribbonLvlInt));
    }

    // a straight piece on the lower layer
    public void OccupyTileFlipped(Sprite sprite, int ribbonLvlInt)
    {
        Take(true, sprite, RibbonColor(ribbonLvlInt), sprite.name);
        Cover(RibbonColor(ribbonLvlInt));
    }

    // the ribbon bridges over (false) or under (true) the ribbon or black line lying here
    public void OverlayTile(string color, bool flipped)
    {
        bridgeFlipped = flipped;

        if (flipped)
        {
            colorOccupiedFlipped = color;
        }
        else
        {
            colorOccupied = color;
        }
        Cover(color);
    }

    // the ribbon's last piece is taken back: only what it laid goes
    public void Clear(string color, Sprite sprite)
    {
        bool flipped = colorOccupied != color;

        if (spawnedClone != null && (bridgeFlipped ? colorOccupiedFlipped : colorOccupied) == color)
        {
            // its bridge goes, what it crossed stays with its sprite
            Destroy(spawnedClone);
            spawnedClone = null;
            flipped = bridgeFlipped;
        }
        else
        {
            GetComponent<Image>().sprite = emptySprite;
        }
        Free(flipped);

        if (targetOccupied && targetColor == color)
        {
            targetOccupied = false;
            GameModel.totalCheckpointsOnCurrentLvl++;
        }
    }

    // the corner becomes a straight end again: only the layer with the straight piece's direction stays
    public void RestoreCorner(string color, Sprite sprite)
    {
        isCorner = false;
        Free(directionOccupiedFlipped == string.Empty);
        Cover(color);
    }

    private static RibbonPhysics[] DraggableRibbons()
    {
        return new RibbonPhysics[] { GameModel.ribbonBlue, GameModel.ribbonRed, GameModel.ribbonGreen, GameModel.ribbonYellow };
    }

    // pressing where a ribbon ends picks it up; GameModel.Update keeps it to one
    public void OnPointerDown(PointerEventData eventData)
    {
        foreach (RibbonPhysics ribbon in DraggableRibbons())
        {
            if (ribbon.gameObject.activeSelf && ribbon.lastTile == this)
            {
                ribbon.isDraggingPub = true;
            }
        }
    }

    // a ribbon passes straight over a checkpoint of another colour but doesn't turn on it:
    // UpdateLastTile(Sprite) counts the checkpoint under a new corner as uncovered again
    public void OnPointerEnter(PointerEventData eventData)
    {
        foreach (RibbonPhysics ribbon in DraggableRibbons())
        {
            if (ribbon.isDraggingPub && ribbon.IsMovePossible(this) && !TurnsOnOtherCheckpoint(ribbon))
            {
                ribbon.MoveRibbon(this);
            }
        }
    }

    private bool TurnsOnOtherCheckpoint(RibbonPhysics ribbon)
    {
        string checkpoint = ribbon.lastTile.targetColor;
        return checkpoint != string.Empty && checkpoint != ribbon.ribbonColor && ribbon.CheckForCorner(ribbon.lastTile, this);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        foreach (RibbonPhysics ribbon in DraggableRibbons())
        {
            ribbon.isDraggingPub = false;
        }
    }
}
