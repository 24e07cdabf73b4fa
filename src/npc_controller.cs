/*
 * Moves three NPC objects, found by name in the scene, to the right each frame at speeds randomly
 * derived from the player's current forward speed. Each NPC has its own move flag, and movement
 * runs only when searchNPC is false after the name lookups at the top of Update.
 */
using UnityEngine;

public class npc_controller : MonoBehaviour
{
    public playerController playerController;
    public GameObject[] npc_object;

    /// <summary>
    /// Each flag gates one NPC's movement; clearing one freezes that NPC where it is while the
    /// others keep going.
    /// </summary>
    public bool npc1_move = true;
    public bool npc2_move = true;
    public bool npc3_move = true;
    public float npc1Xspeed;
    public float npc2Xspeed;
    public float npc3Xspeed;
    public float[] npcXposition;
    /// <summary>
    /// Set by the name lookups in Update; false lets the movement block run.
    /// </summary>
    bool searchNPC;

    // Start is called before the first frame update
    void Start()
    {
        searchNPC = true;
    }

    // Update is called once per frame
    void Update()
    {
        // GameObject.Find searches active objects by name on every frame, and each of the three
        // checks overwrites searchNPC.
        if (GameObject.Find("npc_object_1"))
        {
            searchNPC = false;
        }
        else
        {
            searchNPC = true;
        }

        if (GameObject.Find("npc_object_2"))
        {
            searchNPC = false;
        }
        else
        {
            searchNPC = true;
        }

        if (GameObject.Find("npc_object_3"))
        {
            searchNPC = false;
        }
        else
        {
            searchNPC = true;
        }

        // Speed is re-rolled every frame from the player's current speed, so it jitters. Example:
        // with playerXSpeed 2 and an inner roll of 1.0, the outer range is 0 to 3.0; a roll of 1.5
        // gives 2.5. The result always falls between 1 and 3.25 + playerXSpeed.
        npc1Xspeed = 1.00f + UnityEngine.Random.Range(0.00f, playerController.playerXSpeed + UnityEngine.Random.Range(0.50f, 1.25f));
        npc2Xspeed = 1.00f + UnityEngine.Random.Range(0.00f, playerController.playerXSpeed + UnityEngine.Random.Range(0.50f, 1.25f));
        npc3Xspeed = 1.00f + UnityEngine.Random.Range(0.00f, playerController.playerXSpeed + UnityEngine.Random.Range(0.50f, 1.25f));

        if (searchNPC == false)
        {
            // The objects are looked up by name again here instead of being cached.
            GameObject object1 = GameObject.Find("npc_object_1");
            GameObject object2 = GameObject.Find("npc_object_2");
            GameObject object3 = GameObject.Find("npc_object_3");

            if (npc1_move == true)
            {
                // Only x changes; multiplying by Time.deltaTime makes the speed units per second.
                object1.transform.position = new Vector3(object1.transform.position.x + Time.deltaTime * npc1Xspeed, object1.transform.position.y, object1.transform.position.z);
            }

            if (npc2_move == true)
            {
                object2.transform.position = new Vector3(object2.transform.position.x + Time.deltaTime * npc2Xspeed, object2.transform.position.y, object2.transform.position.z);
            }

            if (npc3_move == true)
            {
                object3.transform.position = new Vector3(object3.transform.position.x + Time.deltaTime * npc3Xspeed, object3.transform.position.y, object3.transform.position.z);
            }
        }
    }
}
