/*
 * Turns player contacts with tagged objects into race events: the finish reports a qualified
 * round, start points wake one chaser, and end points stop that chaser and spawn a copy of
 * back_border. The chaser is chosen through npc_controller_gp's public check_point and action
 * fields, which its Update reads every frame. Each start and end point disables its own collider
 * on the first touch, so it fires once per round until round_script.reset_checkpoint turns the
 * colliders back on. The spawned copies carry the back_block tag, which round_script uses to
 * destroy them at the next reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class check_point : MonoBehaviour
{
    private int current_checkpoint;
    void OnCollisionEnter2D(Collision2D collision)
    {
        
        if (collision.gameObject.name == "player_skeleton")
        {
            if (this.gameObject.tag == "finish_checkpoint")
            {
                game_status game_status = GameObject.Find("script_manager").GetComponent<game_status>();
                game_status.qualified();
            }
            if (this.gameObject.tag == "checkpoint_start")
            {
                npc_controller_gp npc_controller = GameObject.Find("script_manager").GetComponent<npc_controller_gp>();
                current_checkpoint = current_checkpoint + 1;
                // Turning the collider off stops repeated contacts from sending the same
                // checkpoint again; a name outside the three cases still loses its collider but
                // changes nothing.
                this.GetComponent<Collider2D>().enabled = false;
                switch (this.gameObject.name)
                {
                    case "check1_start":
                        // check_point is 1-based; npc_controller_gp subtracts one to index its
                        // x-sorted chaser list, so check1 wakes the leftmost chaser.
                        npc_controller.check_point = 1;
                        npc_controller.action = true;
                        break;
                    case "check2_start":
                        npc_controller.check_point = 2;
                        npc_controller.action = true;
                        break;
                    case "check3_start":
                        npc_controller.check_point = 3;
                        npc_controller.action = true;
                        break;
                }
            }
            if (this.gameObject.tag == "checkpoint_end")
            {
                npc_controller_gp npc_controller = GameObject.Find("script_manager").GetComponent<npc_controller_gp>();
                this.GetComponent<Collider2D>().enabled = false;
                switch (this.gameObject.name)
                {
                    case "check1_end":
                        // The coroutine starts here but places the copy only after a one second
                        // wait, while the chaser stops in this same frame.
                        StartCoroutine(move_backborder(1));
                        npc_controller.check_point = 1;
                        npc_controller.action = false;
                        break;

                    case "check2_end":
                        StartCoroutine(move_backborder(2));
                        npc_controller.check_point = 2;
                        npc_controller.action = false;
                        break;
                    case "check3_end":
                        StartCoroutine(move_backborder(3));
                        npc_controller.check_point = 3;
                        npc_controller.action = false;
                        break;
                }
            }

        }
    }

    IEnumerator move_backborder(int checkpoint)
    {
        // The template is looked up before the wait, so it must exist at the moment the end point
        // is touched.
        GameObject back_border = GameObject.Find("back_border");
        yield return new WaitForSeconds(1);
        if (checkpoint == 1)
        {
            GameObject new_border = Instantiate(back_border, back_border.transform.position, Quaternion.identity);
            // The copy positions -3, 5 and 13 sit one unit left of the chaser spawn points -2, 6
            // and 14 used by start_script and round_script.
            new_border.transform.position = new Vector3(-3, 0, 0);
            new_border.tag = "back_block";
        }
        if(checkpoint == 2)
        {
            GameObject new_border = Instantiate(back_border, back_border.transform.position, Quaternion.identity);
            new_border.transform.position = new Vector3(5, 0, 0);
            new_border.tag = "back_block";
        }
        if(checkpoint == 3)
        {
            GameObject new_border = Instantiate(back_border, back_border.transform.position, Quaternion.identity);
            new_border.transform.position = new Vector3(13, 0, 0);
            new_border.tag = "back_block";
        }
    }

}
