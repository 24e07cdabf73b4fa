using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Starts the countdown once the map preview is over.
/// </summary>
public class runtime_script : MonoBehaviour
{
    GameObject menu_object;
    void Start()
    {
        this.gameObject.AddComponent<round_start>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
