/*
 * Runs the pre-round countdown as soon as it is added: 3, 2, 1 and a localized GO, each shown for
 * one second. It then adds round_script and round_data, hides the counter, removes itself and
 * starts round 1 through reset_round.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class round_start : MonoBehaviour
{
    void Awake()
    {
        start_counter();
    }

    void start_counter()
    {
        StartCoroutine(count_down());
    }

    IEnumerator count_down()
    {
        TMP_Text countdown_counter = GameObject.Find("countdown_counter").GetComponent<TMP_Text>();
        countdown_counter.enabled = true;
        int count_time = 3;
        round_script round_script;


        while(true)
        {
            countdown_counter.text = "" + count_time;
            if(count_time == 0)
            {
                gp_language gp_language = GameObject.Find("script_manager").GetComponent<gp_language>();
                if(gp_language.language == 1)
                {
                    countdown_counter.text = "MULA!";
                }
                else
                {
                    countdown_counter.text = "GO!";
                }
            }
            if(count_time == -1)
            {
                round_script = this.gameObject.AddComponent<round_script>();
                this.gameObject.AddComponent<round_data>();
                countdown_counter.enabled = false;
                // Destroy takes effect at the end of the frame, so reset_round still runs on the
                // next line, and break ends the coroutine.
                Destroy(this);
                round_script.reset_round();
                break;
            }
            yield return new WaitForSeconds(1);
            count_time--;
        }

    }
}
