/*
 * Switches the main menu between its canvas and the Tarik Upih panel: the open and back buttons
 * flip both visibility flags together, choose toggles the level list, and Update applies all three
 * flags to the scene objects each frame. Level buttons save a difficulty from 1 to 3 under "level"
 * before loading tarik_upih. The how-to-play button saves "TARIK UPIH" as the game name before
 * loading how_to_play.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class playTarikUpihScript : MonoBehaviour
{
    public Button TarikUpihBtn;
    public Button BackBtn;

    private GameObject menuObject;
    private GameObject TarikUpihObject;

    public GameObject TarikUpihLevel;

    public GameObject htp_tu_btn_object;

    // Levels
    public Button chooseLevel;
    public Button level1;
    public Button level2;
    public Button level3;
    public Button htp_tu;

    private bool displayMenu;
    private bool displayGame;
    private bool displayLevel;

    void Start()
    {
        // The menu starts visible and the panel hidden; because toggleDisplay flips both, they
        // stay opposite.
        displayMenu = true;
        displayGame = false;
        displayLevel = false;
        TarikUpihLevel.SetActive(displayLevel);
        TarikUpihBtn.onClick.AddListener(toggleDisplay);
        BackBtn.onClick.AddListener(toggleDisplay);

        // Choose Level Onclick

        chooseLevel.onClick.AddListener(choose);

        // Level Select
        level1.onClick.AddListener(playlevel1);
        level2.onClick.AddListener(playlevel2);
        level3.onClick.AddListener(playlevel3);
        htp_tu.onClick.AddListener(htp);

        //object initialization
        menuObject = GameObject.Find("main_menu_canvas");
        // GameObject.Find only returns active objects, so both must be active when this Start
        // runs; Update then controls them.
        TarikUpihObject = GameObject.Find("playTarikUpih");
    }

    void toggleDisplay(){
        displayMenu = !displayMenu;
        displayGame = !displayGame;

        displayLevel = false;

    }

    void choose(){
        displayLevel = !displayLevel;
    }

    void playlevel1(){
        PlayerPrefs.SetInt("level",1);
        PlayerPrefs.Save();

        SceneManager.LoadScene("tarik_upih");
    }
    void playlevel2(){
        PlayerPrefs.SetInt("level",2);
        PlayerPrefs.Save();

        SceneManager.LoadScene("tarik_upih");
    }
    void playlevel3(){
        PlayerPrefs.SetInt("level",3);
        PlayerPrefs.Save();

        SceneManager.LoadScene("tarik_upih");
    }

    void htp(){
        PlayerPrefs.SetString("game_name","TARIK UPIH");
        PlayerPrefs.Save();

        SceneManager.LoadScene("how_to_play");
    }

    // Update is called once per frame
    void Update()
    {
        menuObject.SetActive(displayMenu);
        TarikUpihObject.SetActive(displayGame);
        TarikUpihLevel.SetActive(displayLevel);
        // Opening the level list hides the how-to-play and choose-level buttons.
        htp_tu_btn_object.SetActive(!displayLevel);
        chooseLevel.gameObject.SetActive(!displayLevel);

    }
}
