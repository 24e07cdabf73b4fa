/*
 * Reads the language choice from the PlayerPrefs key langToggle, keeping 1 for Malay and mapping
 * every other value to 0 for English, then fills each game_text label with the matching string by
 * index; other scripts read language to localize their own text.
 */
using UnityEngine;
using TMPro;

public class gp_language : MonoBehaviour
{
    // Start is called before the first frame update

    private string[] dataset_my = {"Permainan Berhenti", "Kembali Ke Menu", "Pusingan", "Masa"};

    private string[] dataset_en = {"Game Pause", "Back To Menu", "Round", "Time"};
    public int language;

    public TMP_Text[] game_text;

    void Start()
    {
           language = PlayerPrefs.GetInt("langToggle");
           if(language == 1)
           {
               language = 1;
           }
           else
           {
               language =0;
           }

           // game_text entries pair by index with the four strings: pause title, back to menu,
           // round, time.
           for( int index = 0; index <game_text.Length; index++)
           {
               if(language == 1)
               {
                   game_text[index].text = dataset_my[index];
               }
               if(language == 0)
               {
                   game_text[index].text = dataset_en[index];
               }
           }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
