/*
 * Runs the main menu: Start registers button handlers, hides the overlay panels and sets the music
 * volume to 0.1 with the slider matching. The handlers only flip private flags. Update applies
 * every flag to its panel each frame, sets the music volume from the slider and saves that value
 * to PlayerPrefs under game_sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mainScript : MonoBehaviour
{
    //UI Button
    [SerializeField] public Button settingsButton;
    [SerializeField] public Button closeSettings;

    [SerializeField] public Button exitGameButton;
    [SerializeField] public Button ContinueExit;
    [SerializeField] public Button closeExit;

    [SerializeField] public Button playButton;
    [SerializeField] public Button goBackMenu;

    [SerializeField] public Button historyButton;
    [SerializeField] public Button closeHistory;

    //UI Object
    [SerializeField] public GameObject settingsObject;
    [SerializeField] public GameObject exitObject;

    [SerializeField] public GameObject mainMenus;
    [SerializeField] public GameObject gameMenus;

    [SerializeField] public GameObject historyMenu;
    [SerializeField] public GameObject gameHistory;

    //Audio
    [SerializeField] public AudioSource backgroundMusic;
    [SerializeField] public Slider volumeSlider; 

    //Menu handler boolean
    private bool toggleSettings;

    private bool exitMenu;

    private bool mainMenuVal = true;

    private bool gameMenuVal;

    private bool showHistory;

    //The game is timed and will be restricted by system resource availabilty
    private int maxFPS = 60;

    // Start is called before the first frame update
    void Start()
    {
        Application.targetFrameRate = maxFPS;

        // Paired open and close buttons share one handler, so both flip the same flag instead of
        // setting it to open or closed.
        playButton.onClick.AddListener(toggleGameMenus);
        goBackMenu.onClick.AddListener(toggleGameMenus);

        historyButton.onClick.AddListener(toggleHistory);
        closeHistory.onClick.AddListener(toggleHistory);

        settingsButton.onClick.AddListener(settingsPressed);
        closeSettings.onClick.AddListener(settingsPressed);

        exitGameButton.onClick.AddListener(exitPressed);
        ContinueExit.onClick.AddListener(killSession);
        closeExit.onClick.AddListener(closeExit_menu);

        settingsObject.SetActive(false);
        exitObject.SetActive(false);
        historyMenu.SetActive(false);

        // gameHistory is hidden here only; Update does not touch it afterwards.
        gameHistory.SetActive(false);

        mainMenus.SetActive(mainMenuVal);
        gameMenus.SetActive(gameMenuVal);

        // Start always writes 0.1 to the slider, so any game_sound value saved earlier is replaced
        // by Update on the first frame.
        backgroundMusic.volume = 0.1F;
        volumeSlider.value = backgroundMusic.volume;
    }

    //Menu toggler function
    void toggleHistory()
    {
        showHistory = !showHistory;
    }
    void toggleGameMenus()
    {
        // Both flags flip together, so starting from true and false exactly one of the main and
        // game menus is visible at a time.
        mainMenuVal = !mainMenuVal;
        gameMenuVal = !gameMenuVal;
    }

    void exitPressed()
    {
        exitMenu = true;
    }

    void settingsPressed()
    {
        toggleSettings = !toggleSettings;
    }

    void closeExit_menu()
    {
        exitMenu = false;
    }

    //This function kill the initiated session
    void killSession()
    {
        // Application.Quit has no effect while running inside the editor.
        Application.Quit();
    }
    // Update is called once per frame
    void Update()
    {
        settingsObject.SetActive(toggleSettings);
        exitObject.SetActive(exitMenu);

        mainMenus.SetActive(mainMenuVal);
        gameMenus.SetActive(gameMenuVal);

        historyMenu.SetActive(showHistory);

        backgroundMusic.volume = volumeSlider.value;

        // Written and saved on every frame, whether or not the slider moved.
        PlayerPrefs.SetFloat("game_sound", volumeSlider.value);
        PlayerPrefs.Save();

    }
}
