/*
 * Ends a round when told it was qualified or disqualified. It appends one row (round number, clock
 * minutes and seconds, success) to the lists on round_data, freezes play, shows a localized banner
 * and then asks round_script to set up the next round. Both paths read time_clock before their
 * coroutine destroys it, so the clock must still be on this object when either method is called.
 * start_timer is shared with time_clock, whose counting loop runs only while it is true, and
 * round_script sets it back to true after rebuilding the clock.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;


public class game_status : MonoBehaviour
{
    public int seconds;
    private round_data round_data;
    private round_script round_script;
    private GameObject disqualified_object;
    private TMP_Text disqualified_text;
    public bool start_timer = true;
    /// <summary>
    /// Each call adds one entry to all four lists, keeping them aligned by index for
    /// scoreboard_handler to read row by row.
    /// </summary>
    public void qualified()
    {
        // Append data, put into a class list / array list
        round_data = this.GetComponent<round_data>();
        round_script = this.GetComponent<round_script>();
        round_data.round.Add(round_script.round);
        round_data.seconds.Add(this.GetComponent<time_clock>().seconds);
        round_data.minutes.Add(this.GetComponent<time_clock>().minutes);
        round_data.success.Add(true);

        disqualified_object = GameObject.Find("disqualified");
        disqualified_text = disqualified_object.GetComponent<TMP_Text>();
        // A coroutine runs synchronously up to its first yield, so the controllers are disabled
        // and the banner text is set before this call returns.
        StartCoroutine(reset_round_qualified());
    }
    /// <summary>
    /// Order matters: controllers are turned off and removed, and the clock removed, first so the
    /// player and chaser freeze from the frame of the touch and during the banner.
    /// </summary>
    IEnumerator reset_round_qualified()
    {

        gp_language language_data = GameObject.Find("script_manager").GetComponent<gp_language>();

        player_controller player_controller = GameObject.Find("script_manager").GetComponent<player_controller>();
        npc_controller_gp npc_controller = GameObject.Find("script_manager").GetComponent<npc_controller_gp>();
        npc_controller.action = false;
        player_controller.enabled = false;
        npc_controller.enabled = false;
        Destroy(player_controller);
        Destroy(npc_controller);
        Destroy(this.GetComponent<time_clock>());
        start_timer = false;
        
        if (language_data.language == 1)
        {
            disqualified_text.text = "BERJAYA";
        }
        else
        {
            disqualified_text.text = "QUALIFIED";
        }

        float multiplier_size = 0;

        // The scale grows by deltaTime each frame from 0, so the banner passes 1 after about one
        // second; at 60 fps the loop stops after 61 frames, when the scale reaches 61/60.
        while (disqualified_object.transform.localScale.x <= 1)
        {
            multiplier_size += 1f * Time.deltaTime;
            disqualified_object.transform.localScale = new Vector3(multiplier_size, multiplier_size);
            yield return new WaitForSeconds(Time.deltaTime);
        }
        // The banner holds for three seconds and is then hidden by scaling it to zero before the
        // next round is built.
        yield return new WaitForSeconds(3);
        disqualified_object.transform.localScale = new Vector3(0, 0);
        start_timer = true;
        round_script.reset_round();

    }
    public void disqualified()
    {
        //Return the fail and time
        round_data = this.GetComponent<round_data>();
        round_script = this.GetComponent<round_script>();
        round_data.round.Add(round_script.round);
        round_data.seconds.Add(this.GetComponent<time_clock>().seconds);
        round_data.minutes.Add(this.GetComponent<time_clock>().minutes);
        round_data.success.Add(false);
        disqualified_object = GameObject.Find("disqualified");
        disqualified_text = disqualified_object.GetComponent<TMP_Text>();
        StartCoroutine(reset_round());
    }

    /// <summary>
    /// The same teardown as reset_round_qualified; only the banner text differs.
    /// </summary>
    IEnumerator reset_round()
    {
        player_controller player_controller = GameObject.Find("script_manager").GetComponent<player_controller>();
        npc_controller_gp npc_controller = GameObject.Find("script_manager").GetComponent<npc_controller_gp>();
        npc_controller.action = false;
        player_controller.enabled = false;
        npc_controller.enabled = false;
        Destroy(player_controller);
        Destroy(npc_controller);
        gp_language language_data = GameObject.Find("script_manager").GetComponent<gp_language>();
        Destroy(this.GetComponent<time_clock>());
        start_timer = false;
        if(language_data.language == 1)
        {
            disqualified_text.text = "TERSINGKIR";
        }
        else
        {
            disqualified_text.text = "DISQUALIFIED";
        }

        float multiplier_size = 0;

        while(disqualified_object.transform.localScale.x <= 1)
        {
            multiplier_size += 1f * Time.deltaTime;
            disqualified_object.transform.localScale = new Vector3(multiplier_size, multiplier_size);
            yield return new WaitForSeconds(Time.deltaTime);
        }
        yield return new WaitForSeconds(3);

        disqualified_object.transform.localScale = new Vector3(0, 0);
        start_timer = true;
        round_script.reset_round();
    }
}
