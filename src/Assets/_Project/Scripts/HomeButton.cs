/*
 * Sends the player from a level back to level select. OnClick rolls a new menu color, hides the
 * level-complete overlay, resets the level-select buttons and empties the laid path and sprites of
 * all five ribbons. Update reskins this button and its lower part from GameModel.menuColor on
 * every frame, so the new color shows up on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeButton : MonoBehaviour
{
    public Image lowerPart;

    public void OnClick()
    {
        if(GameModel.settingSoundFX)
            GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);

        System.Random random = new System.Random();
        // Next(1,5) excludes the upper bound, so the color is 1, 2, 3 or 4, matching the four
        // branches in Update.
        GameModel.menuColor = random.Next(1,5);
        // Set to -1 here; a level button sets the real checkpoint count when a level is picked.
        GameModel.totalCheckpointsOnCurrentLvl = -1;
        GameModel.instance.levelSelectArea.SetActive(true);
        GameModel.instance.levelCompleteGradient.SetActive(false);
        GameModel.instance.levelCompleteText.color = Color.clear;
        GameModel.instance.levelCompleteSubtext.color = Color.clear;
        GameModel.ResetAllLevelSelectButtons();
        GameModel.showLevelSelect = true;

        GameModel.instance.ownCounter = 0;
        // Clears the laid path and sprite lists of every ribbon, the mirror ribbon included.
        GameModel.ribbonBlue.layedPath.Clear();
        GameModel.ribbonBlue.layedSprites.Clear();
        GameModel.ribbonRed.layedPath.Clear();
        GameModel.ribbonRed.layedSprites.Clear();
        GameModel.ribbonYellow.layedPath.Clear();
        GameModel.ribbonYellow.layedSprites.Clear();
        GameModel.ribbonGreen.layedPath.Clear();
        GameModel.ribbonGreen.layedSprites.Clear();
        GameModel.ribbonMirror.layedPath.Clear();
        GameModel.ribbonMirror.layedSprites.Clear();
        GameModel.ribbonBlue.ClearPressedTile();
    }

    public void Update()
    {
        // A menuColor outside 1 to 4 matches no branch and leaves the current sprites in place.
        if(GameModel.menuColor == 1)
        {
            gameObject.GetComponent<Image>().sprite = GameModel.ribbonBlue.bridgeHori;
            lowerPart.sprite = GameModel.ribbonBlue.downsideVert;
        }
        else if(GameModel.menuColor == 2)
        {
            gameObject.GetComponent<Image>().sprite = GameModel.ribbonRed.bridgeHori;
            lowerPart.sprite = GameModel.ribbonRed.downsideVert;
        }
        else if(GameModel.menuColor == 3)
        {
            gameObject.GetComponent<Image>().sprite = GameModel.ribbonGreen.bridgeHori;
            lowerPart.sprite = GameModel.ribbonGreen.downsideVert;
        }
        else if(GameModel.menuColor == 4)
        {
            gameObject.GetComponent<Image>().sprite = GameModel.ribbonYellow.bridgeHori;
            lowerPart.sprite = GameModel.ribbonYellow.downsideVert;
        }
    }
}
