/*
 * Restarts the current level in place. OnClick rolls a new menu color, hides the level-complete
 * overlay and clears and resets all five ribbons. It then flags a level restart and tile refresh,
 * retriggers the ribbons for GameModel.lvlCurrent, destroys objects tagged clone and recounts
 * checkpoints. Unlike the next-level button it starts no loading animation. Update reskins the
 * button in the menu color each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class RestartButton : MonoBehaviour
{    
    public Image lowerPart;

    public void OnClick()
    {
        if(GameModel.settingSoundFX)
            GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);

        System.Random random = new System.Random();
        GameModel.menuColor = random.Next(1,5);

        GameModel.instance.levelCompleteGradient.SetActive(false);
        GameModel.instance.levelCompleteText.color = Color.clear;
        GameModel.instance.levelCompleteSubtext.color = Color.clear;
        GameModel.ribbonBlue.layedPath.Clear();
        GameModel.ribbonBlue.layedSprites.Clear();
        GameModel.ribbonBlue.ResetRibbon();
        GameModel.ribbonRed.layedPath.Clear();
        GameModel.ribbonRed.layedSprites.Clear();
        GameModel.ribbonRed.ResetRibbon();
        GameModel.ribbonYellow.layedPath.Clear();
        GameModel.ribbonYellow.layedSprites.Clear();
        GameModel.ribbonYellow.ResetRibbon();
        GameModel.ribbonGreen.layedPath.Clear();
        GameModel.ribbonGreen.layedSprites.Clear();
        GameModel.ribbonGreen.ResetRibbon();
        GameModel.ribbonMirror.layedPath.Clear();
        GameModel.ribbonMirror.layedSprites.Clear();
        GameModel.ribbonMirror.ResetRibbon(); 
        
        // lvlCurrent is left unchanged, so the same level's ribbons, text and checkpoint count are
        // rebuilt.
        GameModel.restartLevel = true;
        GameModel.triggerTileRefresh = true;
        GameModel.ribbonBlue.ClearPressedTile();
        GameModel.UpdateLevelText();
        GameModel.TriggerAllRibbons(GameModel.lvlCurrent);
        // Clones from the previous attempt are found by tag. Destroy takes effect at the end of
        // the frame, so they still exist for the rest of this call.
        GameObject[] clones = GameObject.FindGameObjectsWithTag("clone");
        foreach(GameObject clone in clones)
        {
            GameObject.Destroy(clone);
        }

        GameModel.totalCheckpointsOnCurrentLvl = GameModel.GetAmountOfCheckpointsOnCurrentLevel(GameModel.lvlCurrent);
    }

    public void Update()
    {
        // Uses the Pub sprite variants, like the next-level button, while the home button uses
        // bridgeHori and downsideVert.
        if(GameModel.menuColor == 1)
        {
            gameObject.GetComponent<Image>().sprite = GameModel.ribbonBlue.bridgeHoriPub;
            lowerPart.sprite = GameModel.ribbonBlue.downsideVertPub;
        }
        else if(GameModel.menuColor == 2)
        {
            gameObject.GetComponent<Image>().sprite = GameModel.ribbonRed.bridgeHoriPub;
            lowerPart.sprite = GameModel.ribbonRed.downsideVertPub;
        }
        else if(GameModel.menuColor == 3)
        {
            gameObject.GetComponent<Image>().sprite = GameModel.ribbonGreen.bridgeHoriPub;
            lowerPart.sprite = GameModel.ribbonGreen.downsideVertPub;
        }
        else if(GameModel.menuColor == 4)
        {
            gameObject.GetComponent<Image>().sprite = GameModel.ribbonYellow.bridgeHoriPub;
            lowerPart.sprite = GameModel.ribbonYellow.downsideVertPub;
        }
    }
}
