/*
 * Fills a UI clock image a little each frame and, once it is full, calls
 * VehicleScript.Instance.TimeOver a single time. Most levels fill at a fixed rate taken from
 * timerValue. Levels 4 and 12 instead choose the rate from the speed of the object tagged
 * "Vehicle".
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer2 : MonoBehaviour {
	/// <summary>
	/// The time value.
	/// </summary>
	public float[] timerValue;	//timeValue in milliseconds

	/// <summary>
	/// Clock.
	/// </summary>
	public Image clock;

	
	/// <summary>
	/// The level no.
	/// </summary>
	int n;

	float tValue;

	/// <summary>
	/// The player car.
	/// </summary>
	GameObject playerCar;

	/// <summary>
	/// For checking time over function once.
	/// </summary>
	bool once;
	public static Timer2 Instance;

	void Start () {
		
		Instance = this;
		n = PlayerPrefs.GetInt ("Level",1);
		// Level numbers start at 1, so level 1 reads element 0. For example, a value of 20 gives a
		// rate of 0.02 per second, which fills the clock in 50 seconds.
		tValue = timerValue[n-1]/1000f;
		once = false;

	}


	void Update () {

		//Time calculation according to level number
		if (PlayerPrefs.GetInt ("Level") == 4) {
			if (GameObject.FindGameObjectWithTag ("Vehicle").GetComponent<RCC_CarControllerV3> ().speed < 20f) {
				// Mathf.Lerp(0, 1, x) returns x clamped to 0..1, so each frame adds deltaTime
				// times the rate. At 0.002 per second, the clock fills in 500 seconds.
				clock.fillAmount += Mathf.Lerp (0, 1, Time.deltaTime * 0.002f);
			} else if (GameObject.FindGameObjectWithTag ("Vehicle").GetComponent<RCC_CarControllerV3> ().speed > 20f && GameObject.FindGameObjectWithTag ("Vehicle").GetComponent<RCC_CarControllerV3> ().speed < 60f) {
				clock.fillAmount += Mathf.Lerp (0, 1, Time.deltaTime * 0.0055f);
			} else if (GameObject.FindGameObjectWithTag ("Vehicle").GetComponent<RCC_CarControllerV3> ().speed > 60f) {
				clock.fillAmount += Mathf.Lerp (0, 1, Time.deltaTime * 0.03f);
			}
		} else if (PlayerPrefs.GetInt ("Level") == 12) {
			if (GameObject.FindGameObjectWithTag ("Vehicle").GetComponent<RCC_CarControllerV3> ().speed < 20f) {
				clock.fillAmount += Mathf.Lerp (0, 1, Time.deltaTime * 0.001f);
			} else if (GameObject.FindGameObjectWithTag ("Vehicle").GetComponent<RCC_CarControllerV3> ().speed > 20f && GameObject.FindGameObjectWithTag ("Vehicle").GetComponent<RCC_CarControllerV3> ().speed < 60f) {
				clock.fillAmount += Mathf.Lerp (0, 1, Time.deltaTime * 0.003f);
			} else if (GameObject.FindGameObjectWithTag ("Vehicle").GetComponent<RCC_CarControllerV3> ().speed > 60f) {
				clock.fillAmount += Mathf.Lerp (0, 1, Time.deltaTime * 0.03f);
			}
		} else {
			clock.fillAmount += Mathf.Lerp (0, 1, Time.deltaTime * tValue);
		}

		//Time over
		if (clock.fillAmount == 1f && !once) {
			VehicleScript.Instance.TimeOver ();
			// The fill stays at 1 after that frame, so this flag keeps TimeOver from being called
			// again.
			once = true;
		}
	}

	
}
