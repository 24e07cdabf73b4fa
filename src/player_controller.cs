/*
 * Moves the object named playable_character each frame from the WASD or arrow keys at 3 units per
 * second on each axis, and drives the run animation and facing of player_skeleton. Position
 * changes go straight to the transform and are scaled by Time.deltaTime, so a time scale of 0 from
 * the pause menu freezes the player.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;


public class player_controller : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject playable_character;
    private GameObject player_skeleton;
    private float player_x_speed, player_y_speed;
    private Animator player_animator;

    void Start()
    {
        playable_character = GameObject.Find("playable_character");
        player_skeleton = GameObject.Find("player_skeleton");
        player_animator = player_skeleton.GetComponent<Animator>();
        player_x_speed = 3f;
        player_y_speed = 3f;
    }

    void get_input()
    {
        float current_playable_character_x = playable_character.transform.position.x;
        float current_playable_character_y = playable_character.transform.position.y;
        // The flag is cleared every frame and set again by any held direction, so the run
        // animation stops as soon as no key is held; opposite keys cancel the motion but still
        // show running.
        player_animator.SetBool("character_run", false);
        if (Input.GetKey("d") || Input.GetKey(KeyCode.RightArrow))
        {
            current_playable_character_x += (Time.deltaTime * player_x_speed);
            player_animator.SetBool("character_run", true);
            player_skeleton.GetComponent<SpriteRenderer>().flipX = false;
        }
        if (Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow))
        {
            current_playable_character_y += (Time.deltaTime * player_y_speed);
            player_animator.SetBool("character_run", true);
            
        }
        if (Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow))
        {
            current_playable_character_y -= (Time.deltaTime * player_y_speed);
            player_animator.SetBool("character_run", true);
        }
        // This is checked after the right-key branch, so holding left and right together ends
        // facing left.
        if (Input.GetKey("a") || Input.GetKey(KeyCode.LeftArrow))
        {
            current_playable_character_x -= (Time.deltaTime * player_x_speed);
            player_animator.SetBool("character_run", true);
            player_skeleton.GetComponent<SpriteRenderer>().flipX = true;
        }
        
        playable_character.transform.position = new Vector3(current_playable_character_x, current_playable_character_y, 0);
    }
    void Update()
    {
        get_input();
    }
}
