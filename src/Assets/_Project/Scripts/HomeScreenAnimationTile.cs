/*
 * Recolors one home-screen animation tile each time it is enabled. ChangeColor reads the name of
 * the tile's current sprite to learn its shape. It replaces the sprite with the matching public
 * sprite of the ribbon chosen by GameModel.menuColor: 1 blue, 2 red, 3 green, 4 yellow. Six shape
 * names are recognized. Any other name, or a color outside 1 to 4, leaves the sprite as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeScreenAnimationTile : MonoBehaviour
{
    /// <summary>
    /// Runs on every activation, which HomeScreen triggers tile by tile, so each tile picks up the
    /// color rolled for the current home screen.
    /// </summary>
    void OnEnable()
    {
        ChangeColor();
    }

    /// <summary>
    /// Empty; the tile only changes when it is enabled.
    /// </summary>
    void Update()
    {
    }

    /// <summary>
    /// Matches on the sprite's name, not the sprite reference, so the scene's sprites must carry
    /// exactly these names to be recolored.
    /// </summary>
    public void ChangeColor()
    {
        // down_vert maps to each ribbon's downsideVertPub.
        if(gameObject.GetComponent<Image>().sprite.name == "down_vert")
        {
            // Each shape block repeats the same four-way test on menuColor, so adding a color
            // means extending all six blocks.
            if(GameModel.menuColor == 1)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonBlue.downsideVertPub;
            }
            else if(GameModel.menuColor == 2)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonRed.downsideVertPub;
            }
            else if(GameModel.menuColor == 3)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonGreen.downsideVertPub;
            }
            else if(GameModel.menuColor == 4)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonYellow.downsideVertPub;
            }
        }
        else if(gameObject.GetComponent<Image>().sprite.name == "up_hori")
        {
            // up_hori maps to each ribbon's upsideHoriPub.
            if(GameModel.menuColor == 1)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonBlue.upsideHoriPub;
            }
            else if(GameModel.menuColor == 2)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonRed.upsideHoriPub;
            }
            else if(GameModel.menuColor == 3)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonGreen.upsideHoriPub;
            }
            else if(GameModel.menuColor == 4)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonYellow.upsideHoriPub;
            }
        }
        else if(gameObject.GetComponent<Image>().sprite.name == "up_turn_ru")
        {
            // up_turn_ru maps to each ribbon's upRUPub.
            if(GameModel.menuColor == 1)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonBlue.upRUPub;
            }
            else if(GameModel.menuColor == 2)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonRed.upRUPub;
            }
            else if(GameModel.menuColor == 3)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonGreen.upRUPub;
            }
            else if(GameModel.menuColor == 4)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonYellow.upRUPub;
            }
        }
        else if(gameObject.GetComponent<Image>().sprite.name == "up_turn_ld")
        {
            // up_turn_ld maps to each ribbon's upLDPub.
            if(GameModel.menuColor == 1)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonBlue.upLDPub;
            }
            else if(GameModel.menuColor == 2)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonRed.upLDPub;
            }
            else if(GameModel.menuColor == 3)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonGreen.upLDPub;
            }
            else if(GameModel.menuColor == 4)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonYellow.upLDPub;
            }
        }
        else if(gameObject.GetComponent<Image>().sprite.name == "up_turn_lu")
        {
            // up_turn_lu maps to each ribbon's upLUPub.
            if(GameModel.menuColor == 1)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonBlue.upLUPub;
            }
            else if(GameModel.menuColor == 2)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonRed.upLUPub;
            }
            else if(GameModel.menuColor == 3)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonGreen.upLUPub;
            }
            else if(GameModel.menuColor == 4)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonYellow.upLUPub;
            }
        }
        else if(gameObject.GetComponent<Image>().sprite.name == "up_turn_rd")
        {
            // up_turn_rd maps to each ribbon's upRDPub.
            if(GameModel.menuColor == 1)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonBlue.upRDPub;
            }
            else if(GameModel.menuColor == 2)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonRed.upRDPub;
            }
            else if(GameModel.menuColor == 3)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonGreen.upRDPub;
            }
            else if(GameModel.menuColor == 4)
            {
                gameObject.GetComponent<Image>().sprite = GameModel.ribbonYellow.upRDPub;
            }
        }
    }
}
