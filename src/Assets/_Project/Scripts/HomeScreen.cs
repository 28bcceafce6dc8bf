/*
 * Plays the home screen intro. Tiles tagged animationTiles are found, sorted by their numeric
 * names and hidden. A coroutine then shows them one by one, restarting itself every
 * animationCooldown seconds. Once the twentieth tile appears, the start button is enabled and
 * Update fades its text in.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HomeScreen : MonoBehaviour
{
    public GameObject[] animationTiles;
    public GameObject startButton;
    public float animationCooldown = 0.3f;
    public float lerpDuration = 2.0f;
    public bool showStartButton = false;
    private float startButtonShownTime;

    void Awake()
    {
        // set home screen color
        System.Random random = new System.Random();
        GameModel.menuColor = random.Next(1,5);
    }

    IEnumerator SetActiveAfterTime(float time, int n)
    {
        yield return new WaitForSeconds(time);
        animationTiles[n].SetActive(true);

        if(GameModel.settingSoundFX && !GameModel.device_iPad && n < 24)
        {
            GameModel.audioSource.PlayOneShot(GameModel.soundMoveRibbon);
        }
        else if(GameModel.device_iPad == true)
        {
            GameModel.audioSource.PlayOneShot(GameModel.soundMoveRibbon);
        }
        n++;

        // n has already been incremented, so this fires right after index 19 is shown.
        if(n == 20)
        {
            startButton.SetActive(true);
            showStartButton = true;
            startButtonShownTime = Time.time;
        }

        // Chains while n is below 25, so tiles 0 to 24 are shown and the array needs at least 25
        // entries.
        if(n < 25)
        {
            StartCoroutine(SetActiveAfterTime(animationCooldown, n));
        }
    }

    void Start()
    {
        animationTiles = GameObject.FindGameObjectsWithTag("animationTiles");

        animationTiles = SortArray(animationTiles);

        foreach (var item in animationTiles)
        {
            item.SetActive(false);
        }

        if(GameModel.showHomeScreen)
        {
            StartCoroutine(SetActiveAfterTime(animationCooldown, 0));
        }

    }
    
    /// <summary>
    /// Exchange sort in place, ascending by the name parsed as Int32: names 10, 2, 1 end as 1, 2,
    /// 10, not string order. The array must be non-empty and every name numeric.
    /// </summary>
    public GameObject[] SortArray(GameObject[] arr)
    {
        int n = arr.Length;
        GameObject temp = arr[0];

        for (int i = 0; i < n; i++) {
            for (int j = i + 1; j < n; j++) {
                if (System.Convert.ToInt32(arr[i].name) > System.Convert.ToInt32(arr[j].name)) {
                    temp = arr[i];
                    arr[i] = arr[j];
                    arr[j] = temp;
                }
            }
        }
        return arr;
    }

    void Update()
    {   
        if(showStartButton == true)
        {
            // Color.Lerp clamps its factor, so with lerpDuration 2 the text is half visible at one
            // second and white from two seconds on.
            startButton.GetComponent<Text>().color = Color.Lerp(Color.clear, Color.white, (Time.time - startButtonShownTime) / lerpDuration);
        }
    }
}
