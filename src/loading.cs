/*
 * Fills a slider as a timed loading bar, shows one interstitial ad partway, then loads the scene
 * for the saved level. Each frame adds Time.deltaTime times loadSpeed, so with a loadSpeed of 0.5
 * the ad comes after about 1 s and the scene load after about 1.9 s.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class loading : MonoBehaviour
{
    public Slider mySlider;
    public float loadSpeed;

    bool once;

    void Start()
    {
        mySlider.value = 0f;
        once = false;
        GoogleMobileAdsScript.Instance.RequestInterstitial();
    }

    void Update()
    {
        mySlider.value = mySlider.value + Time.deltaTime * loadSpeed;

        // Checked before the ad branch, so a frame that jumps from below 0.5 straight past 0.95
        // loads without an ad. Levels 1 to 16 load scene "1", 17 to 20 load "3" and 21 to 26 load
        // "4", while any other level loads nothing.
        if (mySlider.value >= .95f)
        {
            if (PlayerPrefs.GetInt("Level") == 1 || PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4 
                || PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 6 || PlayerPrefs.GetInt("Level") == 7 || PlayerPrefs.GetInt("Level") == 8 
                || PlayerPrefs.GetInt("Level") == 9 || PlayerPrefs.GetInt("Level") == 10 || PlayerPrefs.GetInt("Level") == 11 || PlayerPrefs.GetInt("Level") == 12 
                || PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 14 || PlayerPrefs.GetInt("Level") == 15 || PlayerPrefs.GetInt("Level") == 16)
            {
                SceneManager.LoadScene("1");
            }
            else if (PlayerPrefs.GetInt("Level") == 17 || PlayerPrefs.GetInt("Level") == 18 || PlayerPrefs.GetInt("Level") == 19 || PlayerPrefs.GetInt("Level") == 20)
            {
                SceneManager.LoadScene("3");
            }
            else if (PlayerPrefs.GetInt("Level") == 21 || PlayerPrefs.GetInt("Level") == 22 || PlayerPrefs.GetInt("Level") == 23 || PlayerPrefs.GetInt("Level") == 24
                || PlayerPrefs.GetInt("Level") == 25 || PlayerPrefs.GetInt("Level") == 26)
            {
                SceneManager.LoadScene("4");
            }
        }
        else if (mySlider.value >= .5f && once != true)
        {
            GoogleMobileAdsScript.Instance.ShowInterstitial();
            GoogleMobileAdsScript.Instance.RequestInterstitial();
            once = true;
        }
    }
}
