/*
 * Copies languageHandler's langToggle into a private field on every frame.
 */
using UnityEngine;

public class variable_handler : MonoBehaviour
{
    public languageHandler languageHandler;

    private bool langToggle;

    void Update()
    {
        langToggle = languageHandler.langToggle;
    }
}
