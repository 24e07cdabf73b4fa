/*
 * Escape toggles a pause flag that Update applies every frame, setting Time.timeScale to 0 or 1
 * and showing or hiding pause_ui; the back-to-menu button, found by name in Start, loads the
 * main_menu scene.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class game_pause : MonoBehaviour
{
    public GameObject pause_ui;
    bool toggle_pause;
    
    void Start()
    {
        GameObject backtomenu = GameObject.Find("backtomenu");
        Button backtomenu_button = backtomenu.GetComponent<Button>();
        backtomenu_button.onClick.AddListener(quit_game);

        toggle_pause = false;
        pause_ui.SetActive(toggle_pause);
    }

    void quit_game()
    {
        // Back to menu; Update sets time scale back to 1 before the menu loads.
        toggle_pause = false;
        SceneManager.LoadScene("main_menu");
    }


    void Update()
    {
        // GetKeyUp fires once per release, so holding Escape down flips the state only once.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            toggle_pause = !toggle_pause;      
        }
        if (toggle_pause == true)
        {
            Time.timeScale = 0f;
        }
        else if (toggle_pause == false)
        {
            Time.timeScale = 1f;
        }
        pause_ui.SetActive(toggle_pause);
        
    }
}
