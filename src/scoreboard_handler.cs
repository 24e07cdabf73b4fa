/*
 * Shows the end-of-game scoreboard once round_script adds this component after the third round.
 * The Start coroutine looks up the board's UI objects by name, wires the submit-name and
 * back-to-menu buttons, reveals the board, writes localized headings and then writes one line per
 * recorded round from round_data. round_data and gp_language are read from this component's own
 * GameObject, so both must live there. The score table and menu button are revealed only after
 * submit_name accepts a non-empty name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scoreboard_handler : MonoBehaviour
{
    private GameObject score_board;
    private GameObject player_name_input;
    private TMP_Text scoreboard_title;
    private TMP_Text enter_name_placeholder;
    private TMP_InputField enter_name_field;
    private TMP_Text player_name;
    private GameObject score_table;
    private string name_to_submit;
    private TMP_Text no_name_warning;
    private Button submit_name_btn;
    public TMP_Text round_number;
    public TMP_Text round_success;
    public TMP_Text back_to_menu;
    public TMP_Text round_clock;

    private gp_language gp_language;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(display_scoreboard());
    }

    IEnumerator display_scoreboard()
    {
        score_board = GameObject.Find("score_board");
        player_name_input = GameObject.Find("player_name_input");
        scoreboard_title = GameObject.Find("scoreboard_title").GetComponent<TMP_Text>();
        enter_name_placeholder = GameObject.Find("enter_name_placeholder").GetComponent<TMP_Text>();
        enter_name_field = GameObject.Find("enter_name_field").GetComponent<TMP_InputField>();
        no_name_warning = GameObject.Find("no_name_warning").GetComponent<TMP_Text>();
        submit_name_btn = GameObject.Find("submit_name_btn").GetComponent<Button>();
        submit_name_btn.onClick.AddListener(submit_name);
        
        player_name = GameObject.Find("player_name").GetComponent<TMP_Text>();
        score_table = GameObject.Find("player_score_table");
        round_number = GameObject.Find("round_number").GetComponent<TMP_Text>();
        round_success = GameObject.Find("round_success").GetComponent<TMP_Text>();
        round_clock = GameObject.Find("round_clock").GetComponent<TMP_Text>();
        back_to_menu = GameObject.Find("back_to_menu").GetComponent<TMP_Text>();
        Button back_to_menu_button = back_to_menu.gameObject.GetComponent<Button>();
        back_to_menu_button.onClick.AddListener(load_menu);

        round_data round_data = this.gameObject.GetComponent<round_data>();
        // Panels here are shown by setting their scale to 1 rather than by activation; only the
        // name input is hidden with SetActive.
        score_board.transform.localScale = new Vector3(1,1);

        gp_language = this.gameObject.GetComponent<gp_language>();
        if(gp_language.language == 1)
        {
            scoreboard_title.text = "Papan Markah";
            enter_name_placeholder.text = "Masukkan nama anda";
            no_name_warning.text = "Sila isikan nama anda di ruangan di atas";
            submit_name_btn.gameObject.GetComponent<TMP_Text>().text = "Simpan Nama";
            round_number.text = "Pusingan";
            round_success.text = "Keputusan";
            round_clock.text = "Masa";
            back_to_menu.text = "Kembali Ke Menu";
        }
        else
        {
            scoreboard_title.text = "Scoreboard";
            enter_name_placeholder.text = "Enter your name";
            no_name_warning.text = "Please fill in your name above";
            submit_name_btn.gameObject.GetComponent<TMP_Text>().text = "Submit Name";
            round_number.text = "Round";
            round_success.text = "Result";
            round_clock.text = "Time";
            back_to_menu.text = "Back To Menu";
        }
        


        // The loop runs up to the list's Capacity, which round_data allocates as 3, matching the
        // three rows round_script lets game_status record.
        for(int index_round = 0; index_round < round_data.round.Capacity; index_round++)
        {
            round_number.text += "\n" + round_data.round[index_round];

            // Seconds are not zero-padded, so 1 minute 5 seconds shows as "1 : 5".
            round_clock.text += "\n" + round_data.minutes[index_round] + " : " + round_data.seconds[index_round];
            // Each value is appended under the heading set above, so the three columns line up
            // line by line.
            if(round_data.success[index_round] == true)
            {
                if(gp_language.language == 1)
                {
                    round_success.text += "\n" + "Lulus";
                }
                else
                {
                    round_success.text += "\n" + "Pass";
                }
            }
            else
            {
                if(gp_language.language == 1)
                {
                    round_success.text += "\n" + "Tersingkir";
                }
                else
                {
                    round_success.text += "\n" + "Disqualified";
                }
            }

        }
        yield return new WaitForSeconds(1);
        name_to_submit = null;
    }
    void load_menu()
    {
        SceneManager.LoadScene("main_menu");
    }
    void submit_name()
    {
        name_to_submit = enter_name_field.text;
        // A null or empty entry shows the warning and leaves the input open for another try.
        if(string.IsNullOrEmpty(name_to_submit))
        {
            no_name_warning.gameObject.transform.localScale = new Vector3(1,1);
        }
        else
        {
            // A valid name replaces the input with the name text and reveals the menu button and
            // the score table.
            player_name_input.SetActive(false);
            player_name.text = name_to_submit;
            back_to_menu.gameObject.transform.localScale = new Vector3(1,1);
            score_table.transform.localScale = new Vector3(1,1);
        }
    }
}
