/*
 * Drives the Galah Panjang panel of the main menu: its buttons flip two flags, and Update copies
 * those flags onto the panel, the level list and the buttons that share its space every frame.
 * Level buttons store a difficulty in PlayerPrefs and load the game scene. The how-to-play button
 * stores the game name that the how-to-play scenes read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class playGalahPanjangScript : MonoBehaviour
{
    public Button GalahPanjangBtn;
    public Button BackBtn;

    private GameObject GalahPanjangObject;

    public GameObject GalahPanjangLevel;
    public GameObject htp_gp_object;

    // Levels
    public Button chooseLevel;
    public Button level1;
    public Button level2;
    public Button level3;
    public Button htp_gp;



    private bool displayGame;
    private bool displayLevel;

    void Start()
    {
        displayGame = false;
        displayLevel = false;
        GalahPanjangLevel.SetActive(displayLevel);
        GalahPanjangBtn.onClick.AddListener(toggleDisplay);
        BackBtn.onClick.AddListener(toggleDisplay);

        // Choose Level Onclick

        chooseLevel.onClick.AddListener(choose);

        // Level Select
        level1.onClick.AddListener(playlevel1);
        level2.onClick.AddListener(playlevel2);
        level3.onClick.AddListener(playlevel3);
        htp_gp.onClick.AddListener(htp);

        //object initialization
        GalahPanjangObject = GameObject.Find("playGalahPanjang");
    }

    /// <summary>
    /// The open and back buttons both call this, so each press flips the panel, and the level list
    /// is always closed when it changes.
    /// </summary>
    void toggleDisplay(){
        displayGame = !displayGame;

        displayLevel = false;

    }

    void choose(){
        displayLevel = !displayLevel;
    }

    void playlevel1(){
        PlayerPrefs.SetInt("level",1);
        PlayerPrefs.Save();

        SceneManager.LoadScene("galah_panjang");
    }
    void playlevel2(){
        PlayerPrefs.SetInt("level",2);
        PlayerPrefs.Save();

        SceneManager.LoadScene("galah_panjang");
    }
    void playlevel3(){
        PlayerPrefs.SetInt("level",3);
        PlayerPrefs.Save();

        SceneManager.LoadScene("galah_panjang");
    }

    void htp(){
        PlayerPrefs.SetString("game_name","GALAH PANJANG");
        PlayerPrefs.Save();

        SceneManager.LoadScene("how_to_play_gp");
    }

    // Update is called once per frame
    void Update()
    {
        GalahPanjangObject.SetActive(displayGame);
        GalahPanjangLevel.SetActive(displayLevel);
        // While the level list is open, the how-to-play and choose-level buttons are hidden, and
        // the reverse when it is closed.
        htp_gp_object.SetActive(!displayLevel);
        chooseLevel.gameObject.SetActive(!displayLevel);

    }
}
