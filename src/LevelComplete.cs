/*
 * Unlocks the next level when the player finishes the highest level unlocked so far.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{

    public static LevelComplete Instance;
    int unlockedLevel, playedLevel;
    // Use this for initialization
    void Start()
    {
        Instance = this;
        unlockedLevel = PlayerPrefs.GetInt("BussLevelCompleted",1);
        playedLevel = PlayerPrefs.GetInt("Level");

    }
    public void LevelCompleteFunc()
    {
        if (playedLevel == unlockedLevel)
        {
            // The += also changes playedLevel. For example, with unlocked 3 and played 3, it saves
            // 4, and a second call in the same scene no longer matches.
            PlayerPrefs.SetInt("BussLevelCompleted", playedLevel += 1);

        }
    }
   
}
