/*
 * Stands for one level on the select grid. Awake writes levelInt into its child Text, and OnEnable
 * grays the button while that level is locked. For an unlocked level, OnClick clears and resets
 * all five ribbons, makes it the current level and starts the loading animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectButton : MonoBehaviour
{
    /// <summary>
    /// Levels up to and including GameModel.lvlUnlockedUntil count as unlocked.
    /// </summary>
    public int levelInt;

    private void Awake() 
    {
        // set level Int text from editor
        gameObject.GetComponentInChildren<Text>().text = levelInt.ToString(); 
    }

    private void OnEnable() 
    {
        // set button color depending on last unlocked level
        if(GameModel.lvlUnlockedUntil < levelInt)
        {
            gameObject.GetComponent<Image>().color = Color.gray;
        }
        else
        {
            gameObject.GetComponent<Image>().color = Color.white;
        }
    }

    public void OnClick()
    {
        // A click on a locked level does nothing, not even the click sound.
        if(GameModel.lvlUnlockedUntil >= levelInt)
        {
            if(GameModel.settingSoundFX)
                GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);
            
            GameModel.instance.homeScreen.SetActive(false);
            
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

            // lvlCurrent must be set before TriggerAllRibbons and the checkpoint count, since both
            // take it as their argument.
            GameModel.lvlCurrent = levelInt;
            GameModel.TriggerAllRibbons(GameModel.lvlCurrent);
            GameModel.restartLevel = true;
            GameModel.LoadAnimation();
            GameModel.instance.ownCounter = 0;
            GameModel.showLevelSelect = false;
            GameModel.totalCheckpointsOnCurrentLvl = GameModel.GetAmountOfCheckpointsOnCurrentLevel(GameModel.lvlCurrent); 
        }
    }
}
