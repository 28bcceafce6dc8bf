/*
 * Drives the level-loading overlay. On enable it takes its strip sprites from GameModel.menuColor,
 * moves itself to the top and resets positions, fade and counters. Each frame it scrolls two
 * strips in opposite directions with a sideways sine sway and shows the current level and
 * subtitle. While GameModel.loadAnimation is set, it slides in to x 0 and fades its background in.
 * A guarded coroutine then, after 2.5 seconds, tidies the level, clears the flag and slides the
 * panel left, deactivating it 1.1 seconds later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LoadingAnimation : MonoBehaviour
{
    public GameObject lowerLoading;
    public GameObject upperLoading;
    public GameObject upperUpper;
    public GameObject lowerLower;
    public GameObject background;
    public Text levelText;
    public Text subtitleText;
    /// <summary>
    /// Recomputed on every enable from the underscore positions, which hold the reset values.
    /// </summary>
    public Vector3 lowerStartPos;
    public Vector3 upperStartPos;
    public Vector3 lowerFinPos;
    public Vector3 upperFinPos;
    public Vector3 thisStartPos;
    public Vector3 _lowerStartPos; 
    public Vector3 _upperStartPos;
    public Color startColor;
    public Color endColor;
    public float ownCounter;
    private bool moveOutOfWindow = false;

    /// <summary>
    /// The lower strip wraps once it rises more than cycleInPx above its start, and the upper strip
    /// once it drops more than cycleInPx below.
    /// </summary>
    public int cycleInPx = 279;
    public float lowerSpeed = 0.5f;
    public float upperSpeed = 1.0f;
    public float sineMultiplier = 15f;
    public float moveMultiplier = 0.5f;
    public float colorSteps = 0.03f;
    public float ownCounterStep = 0.01f;
    /// <summary>
    /// Limits ExecuteAfterTime to one waiting instance, since Update starts it on every frame while
    /// loadAnimation is set.
    /// </summary>
    private bool isCoroutineExecuting = false;

    // animation sprite variables
    public Sprite loadBlue;
    public Sprite loadRed;
    public Sprite loadGreen;
    public Sprite loadYellow;

    void OnEnable()
    {
        if(GameModel.menuColor == 1)
        {
            upperLoading.GetComponent<Image>().sprite = loadBlue;
            upperUpper.GetComponent<Image>().sprite = loadBlue;
            lowerLoading.GetComponent<Image>().sprite = loadBlue;
            lowerLower.GetComponent<Image>().sprite = loadBlue;
        }
        else if(GameModel.menuColor == 2)
        {
            upperLoading.GetComponent<Image>().sprite = loadRed;
            upperUpper.GetComponent<Image>().sprite = loadRed;
            lowerLoading.GetComponent<Image>().sprite = loadRed;
            lowerLower.GetComponent<Image>().sprite = loadRed;
        }
        else if(GameModel.menuColor == 3)
        {
            upperLoading.GetComponent<Image>().sprite = loadGreen;
            upperUpper.GetComponent<Image>().sprite = loadGreen;
            lowerLoading.GetComponent<Image>().sprite = loadGreen;
            lowerLower.GetComponent<Image>().sprite = loadGreen;
        }
        else if(GameModel.menuColor == 4)
        {
            upperLoading.GetComponent<Image>().sprite = loadYellow;
            upperUpper.GetComponent<Image>().sprite = loadYellow;
            lowerLoading.GetComponent<Image>().sprite = loadYellow;
            lowerLower.GetComponent<Image>().sprite = loadYellow;
        }

        gameObject.transform.SetAsLastSibling();
        gameObject.transform.localPosition = thisStartPos;
        lowerLoading.transform.localPosition = _lowerStartPos;
        upperLoading.transform.localPosition = _upperStartPos;

        endColor = startColor;
        endColor.a = 0;
        background.GetComponent<Image>().color = endColor;
        ownCounter = 0;
        moveOutOfWindow = false;
        isCoroutineExecuting = false;

        lowerStartPos = lowerLoading.transform.localPosition;
        upperStartPos = upperLoading.transform.localPosition;
        lowerFinPos = new Vector3(lowerStartPos.x, lowerStartPos.y + cycleInPx, lowerStartPos.z);
        upperFinPos = new Vector3(upperStartPos.x, upperStartPos.y - cycleInPx, upperStartPos.z);
    }

    /// <summary>
    /// Repeats the OnEnable reset. Both run on the first activation; later activations run only
    /// OnEnable.
    /// </summary>
    void Start() 
    {
        gameObject.transform.SetAsLastSibling();
        gameObject.transform.localPosition = thisStartPos;
        lowerLoading.transform.localPosition = _lowerStartPos;
        upperLoading.transform.localPosition = _upperStartPos;

        endColor = startColor;
        endColor.a = 0;
        background.GetComponent<Image>().color = endColor;
        ownCounter = 0;
        moveOutOfWindow = false;
        isCoroutineExecuting = false;

        lowerStartPos = lowerLoading.transform.localPosition;
        upperStartPos = upperLoading.transform.localPosition;
        lowerFinPos = new Vector3(lowerStartPos.x, lowerStartPos.y + cycleInPx, lowerStartPos.z);
        upperFinPos = new Vector3(upperStartPos.x, upperStartPos.y - cycleInPx, upperStartPos.z);
    }

    void Update()
    {
        if(moveOutOfWindow == true)
        {
            // Slides toward x -1000 while the background alpha drops by colorSteps per frame; with
            // 0.03, an alpha of 1 is gone after about 34 frames.
            MoveToPosX(gameObject, -1000);
            if(endColor.a > 0)
                endColor.a -= colorSteps;
            background.GetComponent<Image>().color = endColor;
        }
        ownCounter += ownCounterStep;
        levelText.text = "Level " + GameModel.lvlCurrent;
        // lvlSubtitles is indexed by level number, so it needs an entry at lvlCurrent.
        subtitleText.text = "\"" + GameModel.lvlSubtitles[GameModel.lvlCurrent] + "\"";

        // Moves up by lowerSpeed units per second, then snaps back. With the defaults, 279 / 0.5
        // gives a cycle of 558 seconds.
        if(lowerLoading.transform.localPosition.y <= lowerFinPos.y) 
        {
            lowerLoading.transform.localPosition = new Vector3(lowerStartPos.x, lowerLoading.transform.localPosition.y + (Time.deltaTime * lowerSpeed), lowerStartPos.z);
        }
        else
        {
            lowerLoading.transform.localPosition = lowerStartPos;
        }

        if(upperLoading.transform.localPosition.y >= upperFinPos.y) 
        {
            upperLoading.transform.localPosition = new Vector3(upperStartPos.x, upperLoading.transform.localPosition.y - (Time.deltaTime * upperSpeed), upperStartPos.z);            
        }
        else
        {
            upperLoading.transform.localPosition = upperStartPos;
        }

        // The scroll lines above reset x to the start every frame, so this is the whole sideways
        // shift. With the defaults it reaches up to ±15 units and repeats about every 1.26
        // seconds.
        upperLoading.transform.localPosition = new Vector3(upperLoading.transform.localPosition.x + (Mathf.Sin(Time.time * 5) * sineMultiplier), upperLoading.transform.localPosition.y, upperLoading.transform.localPosition.z);
        lowerLoading.transform.localPosition = new Vector3(lowerLoading.transform.localPosition.x - (Mathf.Sin(Time.time * 5) * sineMultiplier), lowerLoading.transform.localPosition.y, lowerLoading.transform.localPosition.z);

        if(GameModel.loadAnimation)
        {   

            // Started every frame while the flag is set; only the first call waits out the 2.5
            // seconds.
            StartCoroutine(ExecuteAfterTime(2.5f));

            if(gameObject.transform.localPosition.x > 0)
            {
                MoveToPosX(gameObject, 0);
            }

            // Fades in by colorSteps per frame until startColor's alpha is reached, and may pass
            // it by one step.
            if(endColor.a <= startColor.a)
            {
                endColor.a += colorSteps;
            }
            background.GetComponent<Image>().color = endColor;  
        }
    }

    /// <summary>
    /// Moves ownCounter·moveMultiplier of the remaining distance each frame. ownCounter grows 0.01
    /// per frame, so the fraction is 0.5 after about 100 frames. From about 200 frames Lerp clamps
    /// it to 1 and the object lands on posX.
    /// </summary>
    public void MoveToPosX(GameObject gameObj, float posX)
    {
        Vector3 target = new Vector3(posX, gameObj.transform.localPosition.y, gameObj.transform.localPosition.z);
        gameObj.transform.localPosition = Vector3.Lerp(gameObj.transform.localPosition, target, ownCounter * moveMultiplier);
    }
    
    IEnumerator ExecuteAfterTime(float time)
    {
        if(isCoroutineExecuting == true)
        {
            yield break;
        }

        isCoroutineExecuting = true;

        yield return new WaitForSeconds(time);

        // Once the overlay covers the screen, the level-complete overlay and level select are
        // hidden, a tile refresh is flagged and clone objects are destroyed.
        GameModel.instance.levelCompleteGradient.SetActive(false);
        GameModel.instance.levelCompleteText.color = Color.clear;
        GameModel.instance.levelCompleteSubtext.color = Color.clear;
        GameModel.triggerTileRefresh = true;
        GameModel.instance.levelSelectArea.SetActive(false);
        
        GameObject[] clones = GameObject.FindGameObjectsWithTag("clone");
        foreach(GameObject clone in clones)
        {
            GameObject.Destroy(clone);
        }   

        GameModel.UpdateLevelText();
        // Restarting ownCounter makes the slide out begin slowly.
        ownCounter = 0;
        moveOutOfWindow = true;
        GameModel.loadAnimation = false;
        if(gameObject.transform.localPosition.x < -1500)
        {
            moveOutOfWindow = false;
        }
        StartCoroutine(SetInactiveAfterTime(1.1f));
        isCoroutineExecuting = false;
    }
    
    IEnumerator SetInactiveAfterTime(float time)
    {
        yield return new WaitForSeconds(time);
        gameObject.SetActive(false);
    }
}
