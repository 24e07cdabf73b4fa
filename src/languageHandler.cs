/*
 * Lets one button switch the menu text between English and Malay and keeps the choice in
 * PlayerPrefs under "langToggle". Start loads the stored value into langToggle, and the button
 * only flips it. Update applies the choice every frame by saving the preference and rewriting
 * every label in textHandler from the matching array.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class languageHandler : MonoBehaviour
{
    public bool langToggle;   //0 ->eng 1 -> my

    public Button languageButton;

    /// <summary>
    /// Labels are matched to the data sets by position, so their order must follow the 26 strings,
    /// and no more than 26 labels may be assigned.
    /// </summary>
    public TextMeshProUGUI[] textHandler;

    private string[] dataSetMY = new string[] {
        "TETAPAN",
        "MUSIK",
        "BAHASA",
        "BAHASA MELAYU",
        "SIMPAN DAN KELUAR",

        "MAIN",
        "SEJARAH",
        "KELUAR",

        "KEMBALI",
        "SEJARAH",

        "KEMBALI",
        "KELUAR PERMAINAN, ANDA PASTI?",
        "YA",
        "TIDAK",

        "PILIH TAHAP",
        "KEMBALI KE MENU",
        "SENANG",
        "SEDERHANA",
        "SUSAH",
        "CARA BERMAIN",


        "PILIH TAHAP",
        "KEMBALI KE MENU",
        "SENANG",
        "SEDERHANA",
        "SUSAH",
        "CARA BERMAIN"

    };

    private string[] dataSetEN = new string[] {
        "SETTINGS",
        "MUSIC",
        "LANGUAGE",
        "ENGLISH",
        "SAVE AND EXIT",

        "PLAY",
        "HISTORY", 
        "EXIT",

        "BACK",
        "HISTORICAL",
        "BACK",
        "EXIT GAME, ARE YOU SURE?",
        "YES",
        "NO",

        "CHOOSE LEVEL",
        "BACK TO MENU",
        "EASY",
        "MEDIUM",
        "HARD",
        "HOW TO PLAY",

        "CHOOSE LEVEL",
        "BACK TO MENU",
        "EASY",
        "MEDIUM",
        "HARD",
        "HOW TO PLAY"
    };

    /// <summary>
    /// Runs every frame, so it saves the preference and rewrites the labels even when nothing has
    /// changed.
    /// </summary>
    private void langSelector(bool langToggle){ 
        if(langToggle){
            //my
            PlayerPrefs.SetInt("langToggle",1);
            PlayerPrefs.Save();
            for(int i = 0; i < textHandler.Length; i++){
                textHandler[i].text = dataSetMY[i];
            }

        }else{
            //eng
            PlayerPrefs.SetInt("langToggle",0);
            PlayerPrefs.Save();
            for(int i = 0; i < textHandler.Length; i++){
                textHandler[i].text = dataSetEN[i];
            }

        }

    }

    private void changeLanguage(){
        // For example, a stored 1 gives true; one click makes it false, and the next Update saves
        // 0 and shows English.
        langToggle = !langToggle;
    }

    // Start is called before the first frame update
    void Start(){
        if (PlayerPrefs.GetInt("langToggle") == 1){
            langToggle = true;
        }else{
            langToggle = false;
        }

        languageButton.onClick.AddListener(changeLanguage);
    }

    // Update is called once per frame
    void Update(){
        langSelector(langToggle);
    }
}
