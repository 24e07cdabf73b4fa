using UnityEngine;

public class playerSpawn : MonoBehaviour
{
    GameObject playerObject;

    public float playerXposition;
    public float playerYposition;
    public float playerZposition;

    // Start is called before the first frame update
    void Start()
    {
        // Sets the starting pose. playerController later keeps this X and Y but moves the player
        // to a depth of 20.
        playerXposition = -2.00f;
        playerYposition = 0.00f;
        playerZposition = 21.00f;

        playerObject = GameObject.Find("player_object");
        playerObject.transform.position = new Vector3(playerXposition, playerYposition, playerZposition);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
