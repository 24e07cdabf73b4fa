/*
 * Moves the player object each frame while stopPlayer.playerAction is true. W/S or the up and down
 * arrows shift it vertically at a fixed rate, and each press of A, D, left or right adds 0.11 to
 * forward speed, which then decays every frame by a level-dependent amount and is pulled back to 1
 * when it drops below. Position is kept in fields and written to the transform, and a label shows
 * the speed in Malay or English according to initialScript.language.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public class playerController : MonoBehaviour
{
    initialScript initialScript;
    public stopPlayer stopPlayer;

    GameObject playerObject;
    public TextMeshProUGUI playerSpeed;

    /// <summary>
    /// Vertical rate is fixed at 3 units per second; forward speed is public because npc_controller
    /// reads it and obstacle_collision resets it.
    /// </summary>
    float playerYSpeed = 3.00f;
    public float playerXSpeed = 2.00f;

    public float playerXposition;
    public float playerYposition;
    public float playerZposition;

    void Start()
    {
        initialScript = GameObject.Find("script_manager").GetComponent<initialScript>();

        // X starts at -2 and Z at 20, while Y is taken from the player object's current position
        // in the scene.
        playerXposition = -2.00f;
        playerYposition = GameObject.Find("player_object").transform.position.y;
        playerZposition = 20.00f;

        playerObject = GameObject.Find("player_object");

        if (initialScript.language == 1)
        {
            playerSpeed.text = "Kelajuan : \n" + (0).ToString() + "KM/h";
        }
        else
        {
            playerSpeed.text = "Speed : \n" + (0).ToString() + "KM/h";
        }
    }

    void Update()
    {
        if (stopPlayer.playerAction == true)
        {
            if (Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow))
            {
                playerYposition = playerYposition + Time.deltaTime * playerYSpeed;
            }

            if (Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow))
            {
                playerYposition = playerYposition - Time.deltaTime * playerYSpeed;
            }

            // GetKeyDown fires once per press, so holding a key adds nothing further; the else-if
            // means A or D together with an arrow in the same frame counts once.
            if (Input.GetKeyDown("a") || Input.GetKeyDown("d"))
            {
                playerXSpeed = playerXSpeed + 0.11f;
            }
            else if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                playerXSpeed = playerXSpeed + 0.11f;
            }

            // Decay is per frame, not per second, so at 60 fps level 1 loses about 0.6 per second.
            // From 1.005 one step gives 0.995, and the next frame snaps it to 1; levels other than
            // 1 to 3 apply no decay.
            if (playerXSpeed >= 1.00f)
            {
                if (PlayerPrefs.GetInt("level") == 1)
                {
                    playerXSpeed = playerXSpeed - 0.010f;
                }
                else if (PlayerPrefs.GetInt("level") == 2)
                {
                    playerXSpeed = playerXSpeed - 0.010f;
                }
                else if (PlayerPrefs.GetInt("level") == 3)
                {
                    playerXSpeed = playerXSpeed - 0.011f;
                }
            }
            else
            {
                playerXSpeed = 1.00f;
            }

            playerXposition = playerXposition + Time.deltaTime * playerXSpeed;
            playerObject.transform.position = new Vector3(playerXposition, playerYposition, playerZposition);

            if (initialScript.language == 1)
            {
                // F1 rounds to one decimal, so 2.34 is shown as 2.3.
                playerSpeed.text = "Kelajuan : \n" + playerXSpeed.ToString("F1") + " KM/h";
            }
            else
            {
                playerSpeed.text = "Speed : \n" + playerXSpeed.ToString("F1") + " KM/h";
            }
        }
    }
}
