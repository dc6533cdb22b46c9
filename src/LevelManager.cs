/*
 * Sets up a driving level from values saved in PlayerPrefs. Awake activates one vehicle from car
 * and points the RCC_Camera at it. Start then shows the level's intro text and icons, applies the
 * saved control scheme, activates the level object and moves the vehicle to its spawn point. Every
 * per-level choice is a hard-coded group of level numbers from 1 to 26, and "Level" is read again
 * each time rather than cached. A chain of Invoke calls runs a three-two-one countdown, and only
 * at its end enables the vehicle's RCC_CarControllerV3 and this object's AudioSource.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to one entry of car. If no Awake branch matches, it keeps whatever the
    /// Inspector holds, and SetUpLevel and carStarts then act on that object.
    /// </summary>
    public GameObject selected_Vechile;
    /// <summary>
    /// Indexed by level number minus one in SetUpLevel, so level 1 uses Levels[0] and level 26 uses
    /// Levels[25]. It needs 26 entries to cover every case.
    /// </summary>
    public GameObject[] Levels;
    /// <summary>
    /// Parallel to Levels: spawn_Point[i] gives the vehicle's position and rotation for level i +
    /// 1.
    /// </summary>
    public Transform[] spawn_Point;
    /// <summary>
    /// Its children 0, 1 and 2 are shown and hidden in that order by the countdown methods.
    /// </summary>
    public GameObject Numbering;
    /// <summary>
    /// Must carry an RCC_Camera, because Awake writes the target, distance and height into it for
    /// the chosen vehicle.
    /// </summary>
    public Transform mainCamera;
    /// <summary>
    /// Awake uses indices 0 to 6. CarSelected values 1 to 7 map to car[0] to car[6], and car[6] is
    /// also forced on for levels 7, 20 and 24.
    /// </summary>
    public GameObject[] car;
    /// <summary>
    /// Needs at least two children, each holding one child per level group. checkForLevelsIconName
    /// enables the same index under both, and nothing in this class turns those icons off again.
    /// </summary>
    public GameObject levels_Icons_Name;
    #region Ui_Changing
    /// <summary>
    /// Only touched for levels 6 and 14, where Start disables both its RCC_UIController and its
    /// Image.
    /// </summary>
    public GameObject brakeButton;
	/// <summary>
	/// Start swaps these two for levels 4 and 12, hiding TimerText and showing FuelText. On other
	/// levels they keep their scene state.
	/// </summary>
	public GameObject FuelText;
	public GameObject TimerText;
    /// <summary>
    /// Parent of ten intro messages at child indices 0 to 9. One is shown per level, and all ten
    /// are hidden together 4 s later.
    /// </summary>
    public GameObject startingText;
    #endregion

    #region Money
    public Text coins_Text;
    #endregion

    /// <summary>
    /// Written by SetUpLevel from "Level" and not read anywhere else in this class.
    /// </summary>
    int levelNumber;

    /// <summary>
    /// Runs before Start, so the vehicle and camera are set before SetUpLevel moves the car. The
    /// bus check comes first: on levels 7, 20 or 24, car[6] is used whatever CarSelected holds. On
    /// other levels, a CarSelected of 0 (the default when unset) or above 7 activates no car and
    /// leaves the camera untouched.
    /// </summary>
    void Awake()
    {
        // Determine Which One to active
        if (PlayerPrefs.GetInt("Level") == 7 || PlayerPrefs.GetInt("Level") == 20 || PlayerPrefs.GetInt("Level") == 24)
        {
            car[6].SetActive(true);
            selected_Vechile = car[6];
            mainCamera.GetComponent<RCC_Camera>().playerCar = selected_Vechile.transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 16f;
            mainCamera.GetComponent<RCC_Camera>().height = 6.5f;
            print("Bus");
        }
        else if (PlayerPrefs.GetInt("CarSelected") == 1)
        {
            // CarSelected N always maps to car[N - 1]. The distance and height that follow are
            // that vehicle's camera framing, for example 9 back and 3 up for car[0].
            car[0].SetActive(true);
            selected_Vechile = car[0];
            mainCamera.GetComponent<RCC_Camera>().playerCar = selected_Vechile.transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 9f;
            mainCamera.GetComponent<RCC_Camera>().height = 3f;
        }
        else if (PlayerPrefs.GetInt("CarSelected") == 2)
        {
            car[1].SetActive(true);
            selected_Vechile = car[1];
            mainCamera.GetComponent<RCC_Camera>().playerCar = selected_Vechile.transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 7f;
            mainCamera.GetComponent<RCC_Camera>().height = 1.8f;
        }
        else if (PlayerPrefs.GetInt("CarSelected") == 3)
        {
            car[2].SetActive(true);
            selected_Vechile = car[2];
            mainCamera.GetComponent<RCC_Camera>().playerCar = selected_Vechile.transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 8f;
            mainCamera.GetComponent<RCC_Camera>().height = 2.5f;
        }
        else if (PlayerPrefs.GetInt("CarSelected") == 4)
        {
            car[3].SetActive(true);
            selected_Vechile = car[3];
            mainCamera.GetComponent<RCC_Camera>().playerCar = selected_Vechile.transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 9f;
            mainCamera.GetComponent<RCC_Camera>().height = 3.5f;
        }
        else if (PlayerPrefs.GetInt("CarSelected") == 5)
        {
            car[4].SetActive(true);
            selected_Vechile = car[4];
            mainCamera.GetComponent<RCC_Camera>().playerCar = selected_Vechile.transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 9.5f;
            mainCamera.GetComponent<RCC_Camera>().height = 3.5f;
        }
        else if (PlayerPrefs.GetInt("CarSelected") == 6)
        {
            car[5].SetActive(true);
            selected_Vechile = car[5];
            mainCamera.GetComponent<RCC_Camera>().playerCar = selected_Vechile.transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 11f;
            mainCamera.GetComponent<RCC_Camera>().height = 4f;
        }
        else if (PlayerPrefs.GetInt("CarSelected") == 7)
        {
            // Same vehicle and camera values as the forced bus branch, reached when the player
            // picked vehicle 7 on any other level.
            car[6].SetActive(true);
            selected_Vechile = car[6];
            mainCamera.GetComponent<RCC_Camera>().playerCar = selected_Vechile.transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 16f;
            mainCamera.GetComponent<RCC_Camera>().height = 6.5f;
        }
    }

    /// <summary>
    /// Order matters here: SetUpLevel moves selected_Vechile, so it depends on Awake having picked it.
    /// The countdown begins 0.25 s after Start, which gives the intro text a moment on screen
    /// first.
    /// </summary>
    void Start()
    {
        #region Coins_Show
        // A missing "Coins" key shows 0.
        coins_Text.text = PlayerPrefs.GetInt("Coins", 0).ToString();
        #endregion

        // Its intro text is hidden after 4 s, so the text stays up past the moment the car starts,
        // about 3.05 s after Start.
        checkForLevelsIconName();

        // The countdown is scheduled by method name. With numbaring's own delays added, the car is
        // enabled 0.25 + 2.8 = 3.05 s after Start.
        Invoke("numbaring", 0.25f);

        MobileController();
        SetUpLevel();

        #region For Braking UI
        // The three level groups checked in this chain do not overlap, so at most one of the
        // brake, fog and fuel changes applies. Any other level gets none of them.
        if (PlayerPrefs.GetInt("Level") == 6 || PlayerPrefs.GetInt("Level") == 14)
        {
            brakeButton.GetComponent<RCC_UIController>().enabled = false;
            brakeButton.GetComponent<Image>().enabled = false;
        }
        #endregion

        #region For Night Level and Fog
        else if (PlayerPrefs.GetInt("Level") == 9 || PlayerPrefs.GetInt("Level") == 17)
        {
            // Fog is turned on with a fixed density of 0.04 for levels 9 and 17. Nothing here
            // turns it off, so other levels keep the scene's own fog setting.
            RenderSettings.fog = true;
            RenderSettings.fogDensity = 0.04f;
        }
        #endregion

        else if (PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 12)
        {
            TimerText.SetActive(false);
            FuelText.SetActive(true);
        }
        
    }

    void Update()
    {
        // Reads PlayerPrefs every frame instead of caching, so any write to "Coins" shows up on
        // the next frame.
        coins_Text.text = PlayerPrefs.GetInt("Coins", 0).ToString();
    }
    /// <summary>
    /// Always forces the mobile controller type, then sets the two steering flags from the saved
    /// "Controls" string. Only "Arrows", "Steering" and "Tilt" are matched, case-sensitively. A
    /// missing key returns an empty string and, like any other value, leaves both flags as they
    /// already were.
    /// </summary>
    void MobileController()
    {
        RCC_Settings.instance.controllerType = RCC_Settings.ControllerType.Mobile;
        if (PlayerPrefs.GetString("Controls") == "Arrows")
        {
            // Arrows turns both steering-wheel and accelerometer steering off, while Steering and
            // Tilt each turn on exactly one of them.
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }
        else if (PlayerPrefs.GetString("Controls") == "Steering")
        {
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }
        else if (PlayerPrefs.GetString("Controls") == "Tilt")
        {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = true;
        }
    }
    /// <summary>
    /// Needs Awake to have set selected_Vechile. Level N activates Levels[N - 1] and copies
    /// spawn_Point[N - 1]'s position and rotation onto the vehicle; for example, level 9 uses
    /// Levels[8] and spawn_Point[8]. A level outside 1 to 26, including 0 when "Level" is unset,
    /// matches no case and changes nothing.
    /// </summary>
    void SetUpLevel()
    {
        levelNumber = PlayerPrefs.GetInt("Level");
        switch (levelNumber)
        {
            case 1:
                Levels[0].gameObject.SetActive(true);
                // The transform is set directly, while the car's controller is still off until
                // carStarts runs.
                selected_Vechile.transform.position = spawn_Point[0].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[0].transform.rotation;
                break;
            case 2:
                Levels[1].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[1].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[1].transform.rotation;
                break;
            case 3:
                Levels[2].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[2].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[2].transform.rotation;
                break;
            case 4:
                Levels[3].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[3].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[3].transform.rotation;
                break;
            case 5:
                Levels[4].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[4].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[4].transform.rotation;
                break;
            case 6:
                Levels[5].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[5].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[5].transform.rotation;
                break;
            case 7:
                Levels[6].gameObject.SetActive(true);

                selected_Vechile.transform.position = spawn_Point[6].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[6].transform.rotation;
                break;
            case 8:
                Levels[7].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[7].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[7].transform.rotation;
                break;
            case 9:
                Levels[8].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[8].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[8].transform.rotation;
                break;
            case 10:
                Levels[9].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[9].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[9].transform.rotation;
                break;
            case 11:
                Levels[10].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[10].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[10].transform.rotation;
                break;
            case 12:
                Levels[11].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[11].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[11].transform.rotation;
                break;
            case 13:
                Levels[12].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[12].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[12].transform.rotation;
                break;
            case 14:
                Levels[13].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[13].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[13].transform.rotation;
                break;
            case 15:
                Levels[14].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[14].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[14].transform.rotation;
                break;
            case 16:
                Levels[15].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[15].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[15].transform.rotation;
                break;
            case 17:
                Levels[16].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[16].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[16].transform.rotation;
                break;
            case 18:
                Levels[17].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[17].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[17].transform.rotation;
                break;
            case 19:
                Levels[18].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[18].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[18].transform.rotation;
                break;
            case 20:
                Levels[19].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[19].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[19].transform.rotation;
                break;
            case 21:
                Levels[20].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[20].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[20].transform.rotation;
                break;
            case 22:
                Levels[21].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[21].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[21].transform.rotation;
                break;
            case 23:
                Levels[22].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[22].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[22].transform.rotation;
                break;
            case 24:
                Levels[23].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[23].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[23].transform.rotation;
                break;
            case 25:
                Levels[24].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[24].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[24].transform.rotation;
                break;
            case 26:
                Levels[25].gameObject.SetActive(true);
                selected_Vechile.transform.position = spawn_Point[25].transform.position;
                selected_Vechile.transform.rotation = spawn_Point[25].transform.rotation;
                break;

        }
    }
    /// <summary>
    /// Schedules every countdown step relative to this call. Three shows from 0.1 to 0.7 s, two
    /// from 0.9 to 1.6 s and one from 1.9 to 2.5 s, with short blank gaps between digits, and the
    /// car and sound start together at 2.8 s. Moving one delay without the others can make two
    /// digits overlap.
    /// </summary>
    void numbaring()
    {
        Invoke("Three_On", 0.1f);
        Invoke("Three_Off", 0.7f);
        Invoke("Two_On", 0.9f);
        Invoke("Two_Off", 1.6f);
        Invoke("One_On", 1.9f);
        Invoke("One_Off", 2.5f);
        // carStarts is called by name, so renaming it without updating this string stops the car
        // from starting; Unity only logs an error when the call is due.
        Invoke("carStarts", 2.8f);
        // Same delay as carStarts, so the audio and the controller come on at the same moment.
        Invoke("SoundOn", 2.8f);
    }
    void Three_On()
    {
        // Child 0 of Numbering is the first digit shown, and the On and Off pairs rely on
        // Numbering having at least three children.
        Numbering.gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }
    void Three_Off()
    {
        Numbering.gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }
    void Two_On()
    {
        Numbering.gameObject.transform.GetChild(1).gameObject.SetActive(true);
    }
    void Two_Off()
    {
        Numbering.gameObject.transform.GetChild(1).gameObject.SetActive(false);
    }
    void One_On()
    {
        Numbering.gameObject.transform.GetChild(2).gameObject.SetActive(true);
    }
    void One_Off()
    {
        Numbering.gameObject.transform.GetChild(2).gameObject.SetActive(false);
    }
    /// <summary>
    /// The vehicles' controllers start disabled, so the car cannot move during the countdown; this
    /// is the same controller that VehicleScript turns off on a fail.
    /// </summary>
    void carStarts()
    {
        selected_Vechile.GetComponent<RCC_CarControllerV3>().enabled = true;
    }
    void SoundOn()
    {
        // Enables the AudioSource on this LevelManager's own GameObject, not on the vehicle.
        GetComponent<AudioSource>().enabled = true;

    }
    /// <summary>
    /// Maps each level to a group and shows that group's intro text plus one icon under each of
    /// levels_Icons_Name's first two children. The text index and the icon index follow different
    /// orders: levels 2 and 16 use text child 9 but icon child 2. The groups cover levels 1 to 26
    /// exactly once each, and any other level shows nothing and schedules no hiding.
    /// </summary>
    void checkForLevelsIconName()
    {
        if (PlayerPrefs.GetInt("Level") == 1 || PlayerPrefs.GetInt("Level") == 11 || PlayerPrefs.GetInt("Level") == 22)
        {
            startingText.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            // Every branch schedules the same 4 s hide, which clears all ten texts rather than
            // just the one shown here.
            Invoke("startLevelText_DeActive", 4f);
            
            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 6 || PlayerPrefs.GetInt("Level") == 14)
        {
            startingText.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 16)
        {
            startingText.gameObject.transform.GetChild(9).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(2).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 10 || PlayerPrefs.GetInt("Level") == 18 || PlayerPrefs.GetInt("Level") == 23)
        {
            startingText.gameObject.transform.GetChild(7).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(3).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 21)
        {
            startingText.gameObject.transform.GetChild(2).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(4).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 9 || PlayerPrefs.GetInt("Level") == 17)
        {
            startingText.gameObject.transform.GetChild(8).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 8 || PlayerPrefs.GetInt("Level") == 19 || PlayerPrefs.GetInt("Level") == 25)
        {
            startingText.gameObject.transform.GetChild(3).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(6).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(6).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 12)
        {
            startingText.gameObject.transform.GetChild(6).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(7).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(7).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 15 || PlayerPrefs.GetInt("Level") == 26)
        {
            startingText.gameObject.transform.GetChild(5).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(8).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(8).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 7 || PlayerPrefs.GetInt("Level") == 20 || PlayerPrefs.GetInt("Level") == 24)
        {
            startingText.gameObject.transform.GetChild(4).gameObject.SetActive(true);
            Invoke("startLevelText_DeActive", 4f);

            levels_Icons_Name.gameObject.transform.GetChild(0).gameObject.transform.GetChild(9).gameObject.SetActive(true);
            levels_Icons_Name.gameObject.transform.GetChild(1).gameObject.transform.GetChild(9).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Turns off all ten children of startingText regardless of which one was shown, so
    /// startingText needs at least ten children.
    /// </summary>
    void startLevelText_DeActive()
    {
        startingText.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(2).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(4).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(5).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(6).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(7).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(8).gameObject.SetActive(false);
        startingText.gameObject.transform.GetChild(9).gameObject.SetActive(false);
    }
}
