/*
 * Keeps the pause menu's visibility equal to toggleMenu every frame, and the exit button loads the
 * main_menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class game_pauseHandler : MonoBehaviour
{
    [SerializeField] public GameObject pause_menu;

    [SerializeField] public Button exitButton;

    public bool toggleMenu = false;

    void Start()
    {
        exitButton.onClick.AddListener(exit_game);

        pause_menu.SetActive(toggleMenu);
    }

    void exit_game()
    {
        // load maim menu scene
        SceneManager.LoadScene("main_menu");
    }
    // Update is called once per frame
    void Update()
    {
        pause_menu.SetActive(toggleMenu);
    }
}
