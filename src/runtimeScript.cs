/*
 * Each frame, applies the saved game_sound volume to bg_sound, freezes or resumes time and the
 * race scripts according to PauseGame, and then lets initialScript.runInitial decide whether
 * initialScript stays enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class runtimeScript : MonoBehaviour
{
    public GameObject scriptManager;
    public initialScript initialScript;
    public playerController playerController;
    public countdown countdown;

    public bool PauseGame;
    public bool startcountdown;

    void Start()
    {
        startcountdown = false;
    }

    void Update()
    {
        GameObject.Find("bg_sound").GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("game_sound");

        if (PauseGame == true)
        {
            initialScript.enabled = false;
            countdown.enabled = false;
            playerController.enabled = false;
            Time.timeScale = 0f;
        }
        else
        {
            initialScript.enabled = true;
            countdown.enabled = true;
            Time.timeScale = 1f;
        }

        // This runs after the pause block, so it sets initialScript's final enabled state for the
        // frame; startcountdown is raised once runInitial is false and is not lowered again here.
        if (initialScript.runInitial == true)
        {
            initialScript.enabled = true;
        }
        else
        {
            initialScript.enabled = false;
            startcountdown = true;
        }
    }

    void OnDestroy()
    {
        // Leaving the race while paused must not keep time stopped in the next scene.
        Time.timeScale = 1f;
    }
}
