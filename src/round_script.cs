/*
 * Advances the round counter and, for rounds 1 to 3, puts the level back to its starting state. It
 * removes the back_block copies, returns the chasers and the player to their spawn x positions,
 * adds a fresh clock and fresh player and chaser controllers, shows the HUD text and re-enables
 * the checkpoint colliders. It is called once by round_start and then by game_status after each
 * round ends, so with round starting at 0, three rounds are played.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class round_script : MonoBehaviour
{
    public int round;
    private TMP_Text round_text;
    public void reset_round(){
        round = round + 1;

        // On the fourth call three results are already recorded, so the scoreboard takes over on
        // this object and this component removes itself.
        if(round >= 4)
        {
            this.gameObject.AddComponent<scoreboard_handler>();
            Destroy(this);
        }
        else
        {
            round_text = GameObject.Find("round_counter").GetComponent<TMP_Text>();
            round_text.text = round.ToString();

            //Destroy old BG
            GameObject[] back_blocks = GameObject.FindGameObjectsWithTag("back_block");
            foreach(GameObject bb in back_blocks)
            {
                Destroy(bb);
            }

            //Reset NPC POSITION
            GameObject[] npc = GameObject.FindGameObjectsWithTag("character_npc");

            Vector3[] npc_position = new Vector3[3];
            npc_position[0] = new Vector3( -2f, 0f, 0f);
            npc_position[1] = new Vector3(  6f, 0f, 0f);
            npc_position[2] = new Vector3( 14f, 0f, 0f);

            // FindGameObjectsWithTag does not return the chasers in x order, so which chaser lands
            // in which slot may vary; the re-added npc_controller_gp sorts them by x again in its
            // Start.
            for(int index = 0; index < npc.Length; index++)
            {
                npc[index].transform.position = npc_position[index];
            }

            //Reset playable_character position
            GameObject playable_character =  GameObject.Find("playable_character");
            playable_character.transform.position = new Vector3(-12f, 0f, 0f);

            // This is added while start_timer is already true, so the new clock's Awake starts
            // counting at once from 0:0.
            this.gameObject.AddComponent<time_clock>();
            enable_ui();
            enable_player();
            enable_npc();
            reset_checkpoint();

            this.GetComponent<game_status>().start_timer = true;
        }
    }
    void enable_ui()
    {
        TMP_Text round_title_ui = GameObject.Find("round_title").GetComponent<TMP_Text>();
        TMP_Text round_counter_ui = GameObject.Find("round_counter").GetComponent<TMP_Text>();
        TMP_Text time_title_ui = GameObject.Find("time_title").GetComponent<TMP_Text>();
        TMP_Text time_clock_ui = GameObject.Find("time_clock").GetComponent<TMP_Text>();

        TMP_Text[] ui_to_enable = {round_title_ui, round_counter_ui, time_title_ui, time_clock_ui};

        foreach(TMP_Text ui_element in ui_to_enable)
        {
            ui_element.enabled = true;
        }

    }
    void enable_player()
    {
        this.gameObject.AddComponent<player_controller>();
    }
    void enable_npc()
    {
        this.gameObject.AddComponent<npc_controller_gp>();
    }
    void reset_checkpoint()
    {
        GameObject[] start_checkpoint = GameObject.FindGameObjectsWithTag("checkpoint_start");
        GameObject[] end_checkpont = GameObject.FindGameObjectsWithTag("checkpoint_end");

        foreach (GameObject element_start in start_checkpoint)
        {
            element_start.GetComponent<Collider2D>().enabled = true;
        }
        foreach (GameObject element_end in end_checkpont)
        {
            element_end.GetComponent<Collider2D>().enabled = true;
        }

    }
}
