using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Empty component with no per-frame work; nothing here drives the countdown.
/// </summary>
public class countdown_handler : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
