using UnityEngine;
using UnityEngine.UI;

public class VehicleScript : MonoBehaviour {
	/// <summary>
	/// The right_ direction.
	/// </summary>
	public GameObject right_Direction;
	/// <summary>
	/// The left_ direction.
	/// </summary>
	public GameObject left_Direction;
	/// <summary>
	/// The straight_ direction.
	/// </summary>
	public GameObject straight_Direction;
	/// <summary>
	/// The parking.
	/// </summary>
	public GameObject parking;
	/// <summary>
	/// The school_ zone.
	/// </summary>
	public GameObject school_Zone;
	/// <summary>
	/// The school zone_ attention.
	/// </summary>
	public GameObject schoolZone_Attention;
	/// <summary>
	/// The convert to neutral.
	/// </summary>
	public GameObject convertToNeutral;
	/// <summary>
	/// The stop on blue point.
	/// </summary>
	public GameObject stopOnBluePoint;

	/// <summary>
	/// The coins collect image.
	/// </summary>
	public GameObject coinsCollectImage;
	/// <summary>
	/// The RCC main camera.
	/// </summary>
	public GameObject rccMainCamera;
	/// <summary>
	/// The finished camera.
	/// </summary>
	public GameObject finishedCamera;
	/// <summary>
	/// The characters.
	/// </summary>
	public GameObject characters;	//Horse, cow, etc
	/// <summary>
	/// The gear panel.
	/// </summary>
	public GameObject gearPanel;
	/// <summary>
	/// The steering.
	/// </summary>
	public GameObject steering;
	
	/// <summary>
	/// Set in Start. Timer2 reaches the car through this, so keep one instance per scene.
	/// </summary>
	public static VehicleScript Instance;
	/// <summary>
	/// The coins_ text.
	/// </summary>
	public Text coins_Text;
	/// <summary>
	/// The finished line.
	/// </summary>
	public bool finishedLine;

	/// <summary>
	/// The check.
	/// </summary>
	public bool check;	//for school zone

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		Instance = this;
		finishedLine = false;
		check = false;
	}

	void Update () {
		// The flag is cleared at once so the camera switch and the delayed calls run once per set.
		// Completion comes at 0.7 s and the freeze at 1.5 s.
		if (finishedLine) { //if finished
			rccMainCamera.SetActive (false);	//rcc main camera off
			finishedCamera.SetActive (true);	//finish camera on
			// Invoke finds the method by its name string, so renaming the target breaks the call
			// with no compile error.
			Invoke ("IsKinematicActive", 1.5f);		//isKinematic true
			Invoke ("LevelFunc",0.7f);	//levelComplete
			finishedLine = false;
		}
	}

	void OnTriggerEnter(Collider col)
	{//for directions
		// Hidden on every trigger entry; only the coin branch shows it again, for 1 s.
		coinsCollectImage.SetActive (false);
		if (col.gameObject.tag == "Right_Direction") {	//right direction
			right_Direction.SetActive (true);
			left_Direction.SetActive (false);
			straight_Direction.SetActive (false);
		} else if (col.gameObject.tag == "Left_Direction") {	//left direction
			right_Direction.SetActive (false);
			left_Direction.SetActive (true);
			straight_Direction.SetActive (false);
		} else if (col.gameObject.tag == "Direction_Out") {	//straight direction
			right_Direction.SetActive (false);
			left_Direction.SetActive (false);
			straight_Direction.SetActive (true);
			// Adds 12 saved coins on every entry, so passing the same trigger again pays again.
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins", 0) + 12);
			coins_Text.text = PlayerPrefs.GetInt ("Coins", 0).ToString ();
		} else if (col.gameObject.tag == "Right_Dir_Parking") {	//for right direction parking
			right_Direction.SetActive (false);
			left_Direction.SetActive (false);
			parking.SetActive (true);
			stopOnBluePoint.SetActive (true);
			straight_Direction.SetActive (false);
		} else if (col.gameObject.tag == "Parking_Stop") {	//for car stop on blue area for parking
			right_Direction.SetActive (false);
			left_Direction.SetActive (false);
			parking.SetActive (false);
			stopOnBluePoint.SetActive (false);
			convertToNeutral.SetActive (true);
			straight_Direction.SetActive (false);
		} else if (col.gameObject.tag == "SchoolZone_Trigger") {	//For school zone trigger area on which if player takes speed more than 30kmph, he fail
			school_Zone.SetActive (true);
			schoolZone_Attention.SetActive (true);
		} else if (col.gameObject.tag == "SchoolZone_Area") {	//for school zone
			school_Zone.SetActive (false);
			schoolZone_Attention.SetActive (true);
		} else if (col.gameObject.tag == "Red_Signal") {	//for red signal
			Invoke ("GameOver",0.8f);
		} else if (col.gameObject.tag == "Green_Signal") {	//for green signal
		} else if (col.gameObject.GetComponent<Coins> ()) {	//if player collides with coins
			coinsCollectImage.SetActive (true);
			Invoke ("coinsCollectImageDeActive", 1f);
		} else if (col.gameObject.tag == "CheckPoint") {	//if gets complete line
			right_Direction.SetActive (false);
			left_Direction.SetActive (false);
			straight_Direction.SetActive (false);
			school_Zone.SetActive (false);
			schoolZone_Attention.SetActive (false);
			// Hides the steering image and its first child, so the steering object needs at least
			// one child.
			steering.GetComponent<Image> ().enabled = false;	//steering off
			steering.transform.GetChild (0).gameObject.SetActive (false);
			// Update picks this up next frame, switches to the finish camera and freezes the body.
			finishedLine = true;
			LevelComplete.Instance.LevelCompleteFunc ();
			Invoke ("ApplauseAudio", 0.5f);	//play applause
		} else if (col.gameObject.tag == "Traffic") {	//if gets hit by traffic vehicle
			GameOver ();
		}
	}

	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Parking_Stop") {	//End of parking
			right_Direction.SetActive (false);
			left_Direction.SetActive (false);
			parking.SetActive (false);
			stopOnBluePoint.SetActive (false);
			convertToNeutral.SetActive (false);
		}else if (col.gameObject.tag == "SchoolZone_Area") {	//End of school zone
			schoolZone_Attention.SetActive (false);
		}
	}

	void OnTriggerStay(Collider col)
	{ //begins if in contact of player
		// Runs every frame while overlapping. check limits GameOver to one call, but the print
		// repeats.
		if (col.gameObject.tag == "SchoolZone_Area" && GetComponent<RCC_CarControllerV3>().speed > 30) {	//if school zone and speed boost more than 30kmph
			if (!check) {	//for checking once
				GameOver ();
				check = true;
			}
			print ("GameOver");
		}else if (col.gameObject.tag == "Parking_Stop" && GameOverAndCompleteHandler.Instance.parkingPoint) {	//Check for parking
			convertToNeutral.SetActive (false);
			finishedLine = true;
			steering.GetComponent<Image> ().enabled = false;	//steering off
			steering.transform.GetChild (0).gameObject.SetActive (false);
			// The panel comes at 0.7 s through finishedLine, as at the checkpoint.
			LevelComplete.Instance.LevelCompleteFunc ();	//level complete function call
			GameOverAndCompleteHandler.Instance.parkingPoint = false;
		}
	}

	void OnCollisionEnter(Collision col)
	{ //begins if collision enter
		if (col.gameObject.tag == "Traffic") { //if gets hit by traffic vehicle
			GameOver ();
		}

		if (col.gameObject.tag == "VehicleTraffic") {	//if hit by traffic vehicle
			// Freezes the other vehicle so it stops pushing the halted car.
			col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			GameOver ();
		}
	}

	void coinsCollectImageDeActive()
	{ //coins collect image deactive
		coinsCollectImage.SetActive (false);
	}


	void TimeScale()
	{ //For time scale
		Time.timeScale = 0f;
	}

	void CharactersAnimation()
	{ //For fail
		characters.SetActive (true);
		rccMainCamera.SetActive (false);
		finishedCamera.SetActive (true);
		GameOverAndCompleteHandler.Instance.GameOverFunc ();
	}

	void forTimeOverFunc()
	{ //For fail
		rccMainCamera.SetActive (false);
		finishedCamera.SetActive (true);
		GameOverAndCompleteHandler.Instance.TimeOverFunc ();
	}

	/// <summary>
	/// Fails the level: the car stops and the game-over panel follows.
	/// </summary>
	public void GameOver()
	{ //For fail
		// The body is frozen and the controller turned off before the fail panel appears 0.5 s
		// later.
		IsKinematicActive ();
		GetComponent<RCC_CarControllerV3> ().enabled = false;
		Invoke ("CharactersAnimation",0.5f);
		right_Direction.SetActive (false);
		left_Direction.SetActive (false);
		straight_Direction.SetActive (false);
		convertToNeutral.SetActive (false);
		parking.SetActive (false);
		school_Zone.SetActive (false);
		schoolZone_Attention.SetActive (false);
		stopOnBluePoint.SetActive (false);
		steering.GetComponent<Image> ().enabled = false;	//steering off
		steering.transform.GetChild (0).gameObject.SetActive (false);
	}

	/// <summary>
	/// Fails the level when the clock runs out.
	/// </summary>
	public void TimeOver()
	{ //for fail due to time over
		// Same shutdown as GameOver, but leads to the time-over panel.
		IsKinematicActive ();
		GetComponent<RCC_CarControllerV3> ().enabled = false;
		Invoke ("forTimeOverFunc",0.5f);
		right_Direction.SetActive (false);
		left_Direction.SetActive (false);
		straight_Direction.SetActive (false);
		convertToNeutral.SetActive (false);
		parking.SetActive (false);
		school_Zone.SetActive (false);
		schoolZone_Attention.SetActive (false);
		stopOnBluePoint.SetActive (false);
		steering.GetComponent<Image> ().enabled = false;	//steering off
		steering.transform.GetChild (0).gameObject.SetActive (false);
	}

	void levelComplete()
	{ //For complete
		GameOverAndCompleteHandler.Instance.LevelCompleteFunc ();
	}

	void IsKinematicActive()
	{
		GetComponent<Rigidbody>().isKinematic = true;
	}

	void LevelFunc()
	{
		levelComplete ();
	}

	/// <summary>
	/// Plays the applause.
	/// </summary>
	public void ApplauseAudio()
	{
		GetComponent<AudioSource> ().enabled = true;
	}

	
	void ApplauseAudioOff()
	{
		GetComponent<AudioSource> ().enabled = false;
	}


}
