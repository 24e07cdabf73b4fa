using UnityEngine;

/// <summary>
/// Holds the sprites for gp_text, one per page, in page order.
/// </summary>
public class imageset : MonoBehaviour
{   
    public Sprite[] image_list;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
