/*
 * Handles the settings buttons by action string. Open and close set the shared showSettings flag
 * and restart the window's slide counter, while haptic and sound flip their GameModel setting and
 * save, but only when no data is loading.
 */
using UnityEngine;
using UnityEngine.UI;






public class SettingsButton : MonoBehaviour {

  public void OnClick(string action) {
    if (action == "open") {

      if (GameModel.settingSoundFX) {
        GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);
      }

      gameObject.GetComponent<SettingsWindow>().ownCounter = 0;
      GameModel.showSettings = true;

    } else if (action == "close") {

      if (GameModel.settingSoundFX) {
        GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);
      }

      gameObject.GetComponent<SettingsWindow>().ownCounter = 0;
      GameModel.showSettings = false;
    } else if (action == "haptic" && !GameModel.isLoadingData) {

      if (GameModel.settingSoundFX) {
        GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);
      }

      GameModel.settingTaptic = !GameModel.settingTaptic;
      GameModel.instance.SaveAll();



      
    } else if (action == "sound" && !GameModel.isLoadingData) {

      if (GameModel.settingSoundFX) {
        GameModel.audioSource.PlayOneShot(GameModel.soundUIClick);
      }

      // The click plays before the toggle, so turning sound off still clicks and turning it back
      // on is silent.
      GameModel.settingSoundFX = !GameModel.settingSoundFX;
      GameModel.instance.SaveAll();
    }




  }
}
