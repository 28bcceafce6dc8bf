/*
 * Advances to the next level and keeps the button's look in sync. OnClick rolls a new menu color,
 * clears and resets all five ribbons and increments GameModel.lvlCurrent. It then recomputes the
 * checkpoint count, triggers the ribbons and starts the loading animation. Update hides the button
 * at level 80, shows it while a later level is unlocked, grays it otherwise, and skins it with the
 * menu color.
 */
using UnityEngine;
using UnityEngine.UI;

public class NextLvlButton : MonoBehaviour
{    
    public Image lowerPart;

    public void OnClick()
    {
        if(GameModel.settingSoundFX)
            GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);
        
        System.Random random = new System.Random();
        GameModel.menuColor = random.Next(1,5);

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
        GameModel.ribbonBlue.ClearPressedTile();
        // Increment first, because the checkpoint count and TriggerAllRibbons both read the new
        // level.
        GameModel.lvlCurrent++;
        GameModel.totalCheckpointsOnCurrentLvl = GameModel.GetAmountOfCheckpointsOnCurrentLevel(GameModel.lvlCurrent);
        GameModel.TriggerAllRibbons(GameModel.lvlCurrent);

        AnimateLevelChange(GameModel.lvlCurrent);
    }

    public void Update()
    {
        // At level 80, the button and its parts become fully transparent and not clickable.
        if(GameModel.lvlCurrent == 80)
        {
            gameObject.GetComponent<Button>().interactable = false;
            gameObject.GetComponent<Image>().color = Color.clear;
            lowerPart.color = Color.clear;
            // Find expects a child named symbol directly under the button.
            GameObject symbol = gameObject.transform.Find("symbol").gameObject;
            symbol.GetComponent<Image>().color = Color.clear;
        }
        else if(GameModel.lvlUnlockedUntil > GameModel.lvlCurrent)
        {
            // Needs lvlUnlockedUntil strictly above the current level: at level 5, level 6 must be
            // unlocked.
            gameObject.GetComponent<Button>().interactable = true;
            gameObject.GetComponent<Image>().color = Color.white;  
            lowerPart.color = Color.white;
            GameObject symbol = gameObject.transform.Find("symbol").gameObject;
            symbol.GetComponent<Image>().color = Color.white; 
        }
        else
        {
            // In this branch the symbol child keeps its last color; only the button and lower part
            // turn gray.
            gameObject.GetComponent<Button>().interactable = false;
            gameObject.GetComponent<Image>().color = Color.gray;
            lowerPart.color = Color.gray;   
        }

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

    /// <summary>
    /// Sets GameModel's loading state and restartLevel; the level number was already stored in
    /// lvlCurrent.
    /// </summary>
    public void AnimateLevelChange(int lvl)
    {
        GameModel.LoadAnimation();
        GameModel.restartLevel = true;
    }
}
