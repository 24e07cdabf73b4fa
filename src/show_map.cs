/*
 * Opens the level with a camera pan. The main camera starts at x -12 and moves right 5 units per
 * second to x 20, which takes about 6.4 seconds, or jumps there while space is held. At the end
 * the dummy runners are deactivated and, after three seconds, the view switches to player_camera
 * and runtime_script is added to begin the countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class show_map : MonoBehaviour
{
    private GameObject main_camera;
    private float camera_end_x = 20f;
    private float camera_move_speed = 5f;

    void Awake()
    {
        main_camera = GameObject.Find("main_camera");
        main_camera.transform.position = new Vector3(-12f, 0f, -1);
    }

    void Update()
    {
        if (main_camera.transform.position.x < camera_end_x)
        {
            main_camera.transform.position = new Vector3(main_camera.transform.position.x + (Time.deltaTime * camera_move_speed), 0f, -1f);
            if(Input.GetKey("space"))
            {
                main_camera.transform.position = new Vector3(camera_end_x, 0f, -1f);
            }
        }
        else
        {
            GameObject[] character_dummy = GameObject.FindGameObjectsWithTag("character_dummy");
            
            foreach( GameObject element in character_dummy)
            {
                element.SetActive(false);
            }
            
            // Update stops here, so the handover starts once; the coroutine runs on while disabled.
            StartCoroutine(hand_over());
            this.enabled = false;
            
        }
        
    }
    IEnumerator hand_over()
    {
        yield return new WaitForSeconds(3);
        main_camera.GetComponent<Camera>().enabled = false;
        GameObject.Find("player_camera").GetComponent<Camera>().enabled = true;
        this.gameObject.AddComponent<runtime_script>();
        // start_script's setup is complete by this point, so it is removed along with this
        // component.
        Destroy(this.GetComponent<start_script>());
        Destroy(this);
    }
}
