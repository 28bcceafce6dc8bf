/*
 * Animates the settings panel each frame. It slides the panel towards x 0 while
 * GameModel.showSettings is set, or towards x 1500 otherwise, and fades a background overlay in up
 * to the start colour's alpha or out to zero, then parks it off screen at x 2500. The ornament
 * sprite follows GameModel.menuColor values 1 to 4, and any other value leaves it unchanged.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SettingsWindow : MonoBehaviour {

  public GameObject background;
  public GameObject settingsWindow;
  public GameObject ribbonOrnament;
  public Vector3 settingStartPos;
  public Vector3 settingsFinPos;
  public Vector3 backgroundFinPos;
  public Vector3 thisStartPos;
  public Color startColor;
  public Color endColor;
  public float moveMultiplier = 0.5f;
  public float colorSteps = 0.03f;
  /// <summary>
  /// Slide factor source: each frame adds ownCounterStep, and MoveToPosX uses ownCounter times
  /// moveMultiplier; with 0.01 and 0.5 the factor reaches 0.5 after 100 frames and 1 after 200,
  /// after which the panel snaps to its target.
  /// </summary>
  public float ownCounter;
  public float ownCounterStep = 0.01f;

  public Sprite loadBlue;
  public Sprite loadRed;
  public Sprite loadGreen;
  public Sprite loadYellow;

  public Toggle hapticToggle;
  public Toggle soundToggle;

  void OnEnable() {

    // On Android the haptic toggle is disabled and relabelled as unsupported.
    if (Application.platform == RuntimePlatform.Android) {
      hapticToggle.interactable = false;
      var hapticLabel = hapticToggle.transform.Find("Label").gameObject;
      hapticLabel.GetComponent<Text>().text = "Haptic Feedback \n - not supported - ";
    }

    if (GameModel.menuColor == 1) {
      ribbonOrnament.GetComponent<Image>().sprite = loadBlue;
    } else if (GameModel.menuColor == 2) {
      ribbonOrnament.GetComponent<Image>().sprite = loadRed;
    } else if (GameModel.menuColor == 3) {
      ribbonOrnament.GetComponent<Image>().sprite = loadGreen;
    } else if (GameModel.menuColor == 4) {
      ribbonOrnament.GetComponent<Image>().sprite = loadYellow;
    }
    // The overlay starts fully transparent but keeps the start colour's RGB.
    endColor = startColor;
    endColor.a = 0;
    background.GetComponent<Image>().color = endColor;
    ownCounter = 0;
    settingStartPos = settingsWindow.transform.localPosition;
    settingsFinPos = new Vector3(0, 0, 0);
  }
  private void Start() {
    endColor = startColor;
    endColor.a = 0;
    background.GetComponent<Image>().color = endColor;
    ownCounter = 0;
    settingStartPos = settingsWindow.transform.localPosition;
    settingsFinPos = new Vector3(0, 0, 0);
  }

  // Update is called once per frame
  void Update() {
    ownCounter = ownCounter + ownCounterStep;
    if (GameModel.menuColor == 1) {
      ribbonOrnament.GetComponent<Image>().sprite = loadBlue;
    } else if (GameModel.menuColor == 2) {
      ribbonOrnament.GetComponent<Image>().sprite = loadRed;
    } else if (GameModel.menuColor == 3) {
      ribbonOrnament.GetComponent<Image>().sprite = loadGreen;
    } else if (GameModel.menuColor == 4) {
      ribbonOrnament.GetComponent<Image>().sprite = loadYellow;
    }
    if (GameModel.showSettings) {
      background.transform.localPosition = new Vector3(0, 0, 0);
      // The panel only slides left while it is right of 0, so it settles at 0 from an opening
      // position on the right.
      if (settingsWindow.transform.localPosition.x > 0) {
        MoveToPosX(settingsWindow, 0);

      }
      // The check comes before the add, so alpha can end up to one colorSteps above startColor.a.
      if (endColor.a <= startColor.a) {
        endColor.a = endColor.a + colorSteps;
      }
      background.GetComponent<Image>().color = endColor;
    } else {
      MoveToPosX(settingsWindow, 1500);
      if (endColor.a > 0) {
        endColor.a = endColor.a - colorSteps;
      } else {
        // The overlay moves off screen only after its alpha reaches zero, so it fades out first.
        background.transform.localPosition = new Vector3(2500, 0, 0);
      }
      background.GetComponent<Image>().color = endColor;
    }
  }

  /// <summary>
  /// Keeps y and z and lerps only x; Vector3.Lerp clamps the factor to 0..1.
  /// </summary>
  public void MoveToPosX(GameObject gameObj, float posX) {
    Vector3 tempPos = new Vector3(posX, gameObj.transform.localPosition.y, gameObj.transform.localPosition.z);
    gameObj.transform.localPosition = Vector3.Lerp(gameObj.transform.localPosition, tempPos, ownCounter * moveMultiplier);
  }
}
