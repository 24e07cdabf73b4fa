/*
 * Each escape press flips a local pause flag and the pause menu's toggleMenu together. The local
 * flag is copied to runtimeScript.PauseGame every frame.
 */
using UnityEngine;

public class inputHandler : MonoBehaviour
{
    [SerializeField] public runtimeScript runtimeScript;
    [SerializeField] public game_pauseHandler game_PauseHandler;
    private bool togglePause = false;
    void Update()
    {
        switch (Input.GetKeyDown("escape"))
        {
            case true:
                togglePause = !togglePause;
                game_PauseHandler.toggleMenu = !game_PauseHandler.toggleMenu;
                break;
            default:
                break;
        }
        runtimeScript.PauseGame = togglePause;
    }
}
