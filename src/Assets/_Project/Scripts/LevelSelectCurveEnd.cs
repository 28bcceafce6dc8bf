/*
 * Grays a curve piece of the level grid while its row is locked, and shows every piece white once
 * level 80 is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectCurveEnd : MonoBehaviour
{  
    public int row;

    public void OnEnable()
    {
        // Row 2 tests level 13.
        if(row*6+1 > GameModel.lvlUnlockedUntil)
        {
            gameObject.GetComponent<Image>().color = Color.gray;
        }
        else
        {
            gameObject.GetComponent<Image>().color = Color.white;
        }

        if(GameModel.lvlUnlockedUntil == 80)
        {
            gameObject.GetComponent<Image>().color = Color.white;
        }
    }
}
