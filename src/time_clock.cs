/*
 * Counts elapsed round time from the moment it is added, once per second while
 * game_status.start_timer is true, and writes it to the time_clock text as minutes:seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class time_clock : MonoBehaviour
{
    public int seconds, minutes;

    private void Awake()
    {
        StartCoroutine(clock_counter());
    }

    IEnumerator clock_counter()
    {
        seconds = 0;
        minutes = 0;
        game_status game_status = GameObject.Find("script_manager").GetComponent<game_status>();
        TMP_Text time_clock = GameObject.Find("time_clock").GetComponent<TMP_Text>();
        round_script round_script = this.gameObject.GetComponent<round_script>();

        while(game_status.start_timer == true)
        {
            // Rollover happens in the same step as the increment, so seconds read elsewhere stays
            // between 0 and 59; after 0:59 the next display is 1:0.
            if(seconds == 60)
            {
                seconds = 0;
                minutes = minutes + 1;
            }

            time_clock.text = string.Format("{1}:{0}", seconds, minutes);
            yield return new WaitForSeconds(1.0f);
            seconds = seconds + 1;
        }
    }
}
