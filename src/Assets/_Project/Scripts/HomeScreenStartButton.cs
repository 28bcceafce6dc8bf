/*
 * Leaves the home screen for level select on click, playing the UI click when sound effects are
 * on.
 */
using UnityEngine;

public class HomeScreenStartButton : MonoBehaviour
{
    public void OnClick()       
    {
        if(GameModel.settingSoundFX)
            GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);
        
        GameModel.instance.ownCounter = 0;
        GameModel.showHomeScreen = false;
        GameModel.showLevelSelect = true;
        GameModel.ResetAllLevelSelectButtons();
    }
}
