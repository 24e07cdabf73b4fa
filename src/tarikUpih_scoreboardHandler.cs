/*
 * Drives the end-of-race scoreboard. Start hides the scoreboard through finishScript, hooks the
 * quit and submit buttons and looks up initialScript on script_manager. Submitting a non-empty
 * name stores it and flips display_final_score, while an empty name shows a warning instead. Every
 * frame Update shows or hides the scoreboard, final score and name input panels from those flags
 * and rewrites all five scoreboard lines from placementHandler and scoreHandler, in Malay when
 * initialScript.language is 1 and English otherwise.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Security.Cryptography;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

public class tarikUpih_scoreboardHandler : MonoBehaviour
{
    initialScript initialScript;
    public finishScript finishScript;
    public GameObject scoreboard;
    public scoreHandler scoreHandler;
    public Button quitGame;
    public TextMeshProUGUI[] scoreboardText;
    public placementHandler placementHandler;

    [SerializeField]
    private TMP_InputField name_input;

    [SerializeField]
    private GameObject warning_text;

    [SerializeField]
    private GameObject final_score;

    [SerializeField]
    private GameObject player_input;

    private bool display_final_score = false;

    public Button submit_btn;
    public string name_to_submit;
    
    public GameObject internet_warning;
    
    void Start()
    {
        // Clearing the flag here keeps the scoreboard hidden until finishScript sets it again.
        finishScript.toggleScoreboard = false;
        quitGame.onClick.AddListener(exitGame);
        initialScript = GameObject.Find("script_manager").GetComponent<initialScript>();
        submit_btn.onClick.AddListener(submit_name);
        warning_text.SetActive(false);
        display_final_score = false;
    }
   
    void exitGame()
    {
        SceneManager.LoadScene("main_menu");
    }

    void submit_name()
    {
        string p_name = name_input.text;

        // Only null or empty counts as missing, so a name made only of spaces is accepted.
        if (string.IsNullOrEmpty(p_name))
        {
            warning_text.SetActive(true);
        }
        else
        {
            // This toggles rather than sets, so a second successful submit hides the final score
            // again and brings back the name input.
            display_final_score = !display_final_score;
            name_to_submit = p_name;
        }
    }

    void Update()
    {
        // name_to_submit stays null until the first accepted submit, so the scoreboard shows the
        // unknown-name text until then.
        string p_name = name_to_submit;

        if (initialScript.language == 1)
        {
            // warning_text must carry a TMP_Text component; its text is rewritten every frame even
            // while it is hidden.
            warning_text.GetComponent<TMP_Text>().text = "SILA ISIKAN NAMA ANDA DI RUANGAN ATAS";
        }
        else
        {
            warning_text.GetComponent<TMP_Text>().text = "PLEASE FILL IN YOUR NAME ABOVE";
        }

        // final_score and player_input are always shown in opposite states.
        scoreboard.SetActive(finishScript.toggleScoreboard);
        final_score.SetActive(display_final_score);
        player_input.SetActive(!display_final_score);

        if (initialScript.language == 1)
        {
            if (string.IsNullOrEmpty(p_name))
            {
                scoreboardText[0].text = "Tidak Dikenali";
            }
            else
            {
                scoreboardText[0].text = p_name;
            }

            // Placement indexes positionScore directly: 1 gives +10, 2 gives +5, 3 gives +3 and 4
            // gives +1, while index 0 holds 0. scoreboardText needs at least five entries.
            scoreboardText[1].text = "Kedudukan : " + placementHandler.placement.ToString() + " (+" + scoreHandler.positionScore[placementHandler.placement] + ")";
            scoreboardText[2].text = "Jumlah halangan dilanggar (-1 setiap perlanggaran) : " + scoreHandler.totalObstacleHit.ToString();
            scoreboardText[3].text = "Jumlah penguat diambil (+1 setiap ambilan) : " + scoreHandler.totalBoosterHit.ToString();
            scoreboardText[4].text = "Jumlah markah diperoleh : " + scoreHandler.currentPlayerScore.ToString();
        }
        else
        {
            if (string.IsNullOrEmpty(p_name))
            {
                scoreboardText[0].text = "Unknown";
            }
            else
            {
                scoreboardText[0].text = p_name;
            }

            scoreboardText[1].text = "Placement : " + placementHandler.placement.ToString() + " (+" + scoreHandler.positionScore[placementHandler.placement] + ")";
            scoreboardText[2].text = "Total obstacle hit (-1 per hit) : " + scoreHandler.totalObstacleHit.ToString();
            scoreboardText[3].text = "Total booster hit (+1 per hit) : " + scoreHandler.totalBoosterHit.ToString();
            scoreboardText[4].text = "Total score : " + scoreHandler.currentPlayerScore.ToString();
        }
    }
}
