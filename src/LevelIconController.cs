/*
 * Enables or locks a level-select button by comparing its level with the saved highest unlocked
 * level.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelIconController : MonoBehaviour
{

    public int level;
    int unlockedLevel, m;
    public static bool once = false;        
    // Use this for initialization
    void Start()
    {
        once = false;
        // OnlyOnce is true at startup and is not changed here, so each icon reads the unlocked
        // level. If it were false, unlockedLevel would stay 0.
        if (OnlyOnce)
        {
            unlockedLevel = PlayerPrefs.GetInt("BussLevelCompleted",1);
        }
    }

    // Update is called once per frame
    void Update()
    {
            // Checked every frame against the value read in Start, so new unlocks only show after
            // the scene reloads.
            if (level <= unlockedLevel)
            {
                GetComponent<Button>().enabled = true;
                if (transform.childCount > 0) 
                {
                    transform.GetChild(7).gameObject.SetActive(false);
                }
            }
            else
            {
                GetComponent<Button>().enabled = false;
            }

        
    }

    public static bool OnlyOnce = true;
}
