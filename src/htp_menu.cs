/*
 * Applies the saved background volume and maps the saved game name to game_num for htp_text:
 * "TARIK UPIH" gives 0, "GALAH PANJANG" gives 1, and any other name, including an unset key,
 * returns to main_menu.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class htp_menu : MonoBehaviour
{
    private string game_name;
    public int game_num;
    public TextMeshProUGUI game_title;


    // Start is called before the first frame update
    void Start()
    {
        // The "bg_sound" object must exist and carry an AudioSource.
        GameObject backsound = GameObject.Find("bg_sound");  
        AudioSource volumeSource = backsound.GetComponent<AudioSource>() ;
        volumeSource.volume = PlayerPrefs.GetFloat("game_sound");


        //[tu] == 0; [gp] == 1
        game_name = PlayerPrefs.GetString("game_name");
            if (game_name == "TARIK UPIH"){
                game_title.text = game_name;
                game_num = 0;
                
            }else if (game_name == "GALAH PANJANG"){
                game_title.text = game_name;
                game_num = 1;

            }else{
                SceneManager.LoadScene("main_menu");
            }


    }

    // Update is called once per frame
    void Update()
    {

    }
}
