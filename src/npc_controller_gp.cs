/*
 * Drives one chaser at a time toward the player's height. Start collects the character_npc
 * objects, sorts them by x so index 0 is the leftmost, sets their speed from the level stored in
 * PlayerPrefs, and turns their skeletons to face left and stand idle. Each frame Update passes
 * check_point minus one and action, both written by check_point when the player crosses a start or
 * end point, to npc_action. Chasers move only vertically; their x never changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class npc_controller_gp : MonoBehaviour
{
    // Start is called before the first frame update
    private player_controller player_controller;
    public float player_x, player_y;
    private float npc_x_speed, npc_y_speed;
    public GameObject[] npc_list;
    public List<GameObject> npc_skeleton;
    public float[] npc_x_position;
    
    public int check_point;
    public bool action;
    
    void Start()
    {
        
        npc_skeleton = new List<GameObject>(3);
        npc_list = GameObject.FindGameObjectsWithTag("character_npc");
        System.Array.Sort(npc_list, (a, b) => a.transform.position.x.CompareTo(b.transform.position.x));
        player_controller = this.GetComponent<player_controller>();
        // Levels 1, 2 and 3 give 2, 2.2 and 2.5 units per second; any other value leaves both
        // speeds at zero.
        if(PlayerPrefs.GetInt("level") == 1)
        {
            npc_x_speed = 2f;
            npc_y_speed = 2f;
        }
        if(PlayerPrefs.GetInt("level") == 2)
        {
            npc_x_speed = 2.2f;
            npc_y_speed = 2.2f;
        }
        if(PlayerPrefs.GetInt("level") == 3)
        {
            npc_x_speed = 2.5f;
            npc_y_speed = 2.5f;
        }
        action = false;
        // Chaser index follows the chasers' order along x, which npc_action maps to checkpoint
        // numbers.
        for (int index = 0; index < npc_list.Length; index++)
        {
            npc_skeleton.Add(npc_list[index].transform.GetChild(0).gameObject);
            npc_skeleton[index].GetComponent<SpriteRenderer>().flipX = true;
            npc_skeleton[index].GetComponent<Animator>().SetBool("character_run", false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // This runs before player_x and player_y are refreshed, so the chaser steers toward the
        // player's position from the previous frame; on the first frame both values are 0.
        npc_action(check_point - 1, action);
        player_x = player_controller.playable_character.transform.position.x;
        player_y = player_controller.playable_character.transform.position.y;
    }
    public void npc_action(int npc_checkpoint, bool action)
    {
        // check_point is 0 before any start point is touched, which gives -1 here; clamping keeps
        // the leftmost chaser selected, and with action false it only idles.
        if(npc_checkpoint < 0)
        {
            npc_checkpoint = 0;
        }
        GameObject npc_character = npc_list[npc_checkpoint];
        float npc_x = npc_character.transform.position.x;
        float npc_y = npc_character.transform.position.y;
        
        Animator npc_animator = npc_skeleton[npc_checkpoint].GetComponent<Animator>();
        SpriteRenderer npc_mirror = npc_skeleton[npc_checkpoint].GetComponent<SpriteRenderer>();

        if(action == true)
        {
            npc_animator.SetBool("character_run", true);
            
            // The step is speed times deltaTime, e.g. 2.5 × 0.0167 ≈ 0.042 units per frame at
            // level 3 and 60 fps.
            if (npc_y <= player_y)
            {
                npc_y = npc_y + (Time.deltaTime * npc_y_speed);
            }
            if (npc_y >= this.player_y)
            {
                npc_y = npc_y - (Time.deltaTime * npc_y_speed);
            }

            
            npc_character.transform.position = new Vector3(npc_x, npc_y, 0);
        }
        else
        {
            npc_animator.SetBool("character_run", false);
        }
    }
}
