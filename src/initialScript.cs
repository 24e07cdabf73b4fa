/*
 * Sets up a race scene and plays its opening camera pass. Start reads the saved language, caps the
 * frame rate, shuffles the four spawn points and spawns the player and three NPCs on them. It
 * leaves only the main camera on with the player HUD hidden. Update then runs three stages in
 * order, each handing over to the next: pan the main camera right to x 87, wait about three
 * seconds, then return it to 0, switch to the player camera and clear runInitial.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class initialScript : MonoBehaviour
{
    [SerializeField] public GameObject playerSpeedObject;

    public int language;

    /// <summary>
    /// Starts true and is set false once the camera reset stage runs.
    /// </summary>
    public bool runInitial = true;

    private bool moveCamera;
    private bool runDelay;
    private bool resetCamera;

    private float delayTime = 0F;

    private float cameraMoveSpeed = 10F;

    //Camera
    private GameObject mainCamera;
    private Camera Camera1;
    private Camera Camera2;

    private float defaultcameraXpositon = 0;
    private float targetcameraXposition;
    private float currentCameraXposition;

    //The world axis in x and y axis
    private Vector3[] spawnPoints =
    {
        new Vector3(-2, 3, 20),
        new Vector3(-2, 1,20),
        new Vector3(-2, -1, 20),
        new Vector3(-2, -3, 20)
    };

    private string currentFunction;

    //Prefabs script
    [SerializeField] public GameObject player_prefab;
    [SerializeField] public GameObject npc_prefab;
    [SerializeField] public GameObject player_canvas;

    // Start is called before the first frame update
    void Start()
    {
        //Language script
        if (PlayerPrefs.GetInt("langToggle") == 1)
        {
            language = 1;
        }
        else
        {
            language = 0;
        }

        //Init camera FPS for stable performance
        Application.targetFrameRate = 60;

        //Dynamic Number Generator
        List<int> existingNumbers = new List<int>();

        // Fills the list with 0 to 3 in random order. The first entry places the player and the
        // rest the NPCs, so no two racers share a spawn point.
        for (int i = 0; i < 4; i++)
        {
            int newNumber = GenerateUniqueRandomNumber(existingNumbers);
            existingNumbers.Add(newNumber);
        }

        //Instantiate the player animation or the skeleton animation
        int instantiateCount = 0;
        // instantiateCount equals i here, so NPC n takes existingNumbers[n].
        for (int i = 0; i < 4; i++)
        {
            if (instantiateCount == 0)
            {
                var playerObject = Instantiate(player_prefab, spawnPoints[existingNumbers[0]], Quaternion.identity);
                playerObject.name = "player_object";
                instantiateCount++;

            }else
            {
                var npcObject = Instantiate(npc_prefab, spawnPoints[existingNumbers[instantiateCount]], Quaternion.identity);
                npcObject.name = ("npc_object_" + instantiateCount.ToString());
                // Each NPC prefab must contain an object named npc_skeleton. Renaming it at once
                // to npc_skeleton_1, _2 or _3 leaves the next spawn's child as the only match for
                // this name, and those numbered names are what the countdown and finish scripts
                // look up.
                var npcSkeleton = GameObject.Find("npc_skeleton");
                npcSkeleton.name = ("npc_skeleton_" + instantiateCount.ToString());
                instantiateCount++;
            }
        }


        mainCamera = GameObject.Find("main_camera");
        Camera1 = GameObject.Find("main_camera").GetComponent<Camera>();
        Camera2 = GameObject.Find("player_camera").GetComponent<Camera>();

        Camera1.enabled = true;
        Camera2.enabled = false;

        

        player_canvas = GameObject.Find("player_canvas");

        player_canvas.SetActive(false);

        //Init variables
        defaultcameraXpositon = 0F;
        currentCameraXposition = defaultcameraXpositon;
        // At cameraMoveSpeed 10 the pan covers these 87 units in about 8.7 seconds.
        targetcameraXposition = 87F;

        moveCamera = true;
        runDelay = false;
        playerSpeedObject.SetActive(false);
    }
    /// <summary>
    /// Draws 0 to 3, since Range's integer upper bound is exclusive, until a value not in the list
    /// appears; with [2, 0] it repeats until 1 or 3 comes up. With all four values already present
    /// it would never return, so Start calls it only four times.
    /// </summary>
    int GenerateUniqueRandomNumber(List<int> existingNumbers)
    {
        int newNumber;
        do
        {
            // Generate a random number between 0 and 3 (inclusive)
            newNumber = UnityEngine.Random.Range(0, 4);

            // Check if the number already exists in the list
        } while (existingNumbers.Contains(newNumber));

        return newNumber;
    }

    void debugFunction(string function)
    {
        currentFunction = function;
    }

    //Runtime controller function
    void killBool(string boolName)
    {
        switch (boolName)
        {
            case "moveCamera":
                moveCamera = false;
                debugFunction("no function");
                break;

            case "runDelay":
                runDelay = false;
                debugFunction("no function");
                break;

            default:
                break;
        }
    }

    void activateBool(string boolName)
    {
        switch (boolName)
        {
            case "moveCamera":
                moveCamera = true;
                debugFunction("camera");
                break;

            case "runDelay":
                runDelay = true;
                debugFunction("delay");
                break;

            default:
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (moveCamera == true)
        {
            // While space is held the position is pinned to the target, which still passes this
            // test, so the pan ends only after the key is released.
            switch (currentCameraXposition <= targetcameraXposition)
            {
                case true:
                    currentCameraXposition += (Time.deltaTime * cameraMoveSpeed);
                    mainCamera.transform.position = new Vector3(currentCameraXposition, 0, 0);

                    debugFunction("Move Camera");

                    if (Input.GetKey("space"))
                    {
                        currentCameraXposition = targetcameraXposition;
                    }
                    break;

                default:
                    // The last step can overshoot the target, and the camera stays at that x until
                    // the reset stage.
                    mainCamera.transform.position = new Vector3(currentCameraXposition, 0, 0);

                    killBool("moveCamera");
                    activateBool("runDelay");
                    break;
            }
        }

        if (runDelay == true && resetCamera == false)
        {
            float countDownTime = 3F;

            // Counts while delayTime is at most 3, so the stage ends on the first frame after
            // three seconds have passed.
            switch (delayTime <= countDownTime)
            {
                case true:
                    delayTime += Time.deltaTime;
                    break;

                default:
                    delayTime = 0F;
                    killBool("runDelay");
                    // resetCamera stays true from here on, so the reset block below runs every
                    // later frame and the delay block above stays skipped.
                    resetCamera = true;
                    break;
            }
        }

        if (resetCamera == true)
        {
            mainCamera.transform.position = new Vector3(defaultcameraXpositon, 0, 0);

            Camera1.enabled = false;
            Camera2.enabled = true;

            activateBool("startCountdown");

            killBool("runDelay");

            runInitial = false;
        }
    }
}
