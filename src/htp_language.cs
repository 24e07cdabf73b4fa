using UnityEngine;
using TMPro;

/// <summary>
/// Sets the how-to-play header texts from the saved language choice once, when the scene starts.
/// </summary>
public class htp_language : MonoBehaviour
{
    // KEMBALI KE MENU
    // CARA UNTUK BERMAIN
    //0 -> ENG; 1 -> MY
    public int language;


    public TextMeshProUGUI[] text_array;


    private string[] datasetMY = new string[2] {
        "KEMBALI KE MENU", "CARA UNTUK BERMAIN"
    };

    private string[] datasetEN = new string[2] {
        "BACK TO MENU", "HOW TO PLAY"
    };

    // Start is called before the first frame update
    void Start()
    {
        // A missing "langToggle" key reads as 0, so English is the default.
        language = PlayerPrefs.GetInt("langToggle");
        if(language == 1){
            // text_array must hold no more than two entries, in the order of the datasets, or
            // indexing runs past them.
            for (int i = 0; i < text_array.Length ; i++){
                text_array[i].text = datasetMY[i];
            }

        }else{
            for (int i = 0; i < text_array.Length ; i++){
                text_array[i].text = datasetEN[i];
            }
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
