/*
 * Handles arrivals at the finish line by collider name. Each of the three NPCs has its run
 * animation and its move flag in npc_controller switched off. The player's arrival clears
 * stopPlayer.playerAction and sets toggleScoreboard.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;
using Unity.Mathematics;
using UnityEngine.UI;

public class finishScript : MonoBehaviour
{  
    [SerializeField] public stopPlayer stopPlayer;
    [SerializeField] public scoreHandler scoreHandler;
    public int finalPlayerScore = 0;
    public bool toggleScoreboard = false;

    [SerializeField] public npc_controller npc_controller;
    [SerializeField] public GameObject scoreboard;

    [SerializeField] public placementHandler placementHandler;

    void OnCollisionEnter2D(Collision2D collision)
    {
        //check if the npc_skeleton_1 collide
        if (collision.collider.name == "npc_skeleton_1")
        {
            GameObject.Find("npc_skeleton_1").GetComponent<Animator>().SetBool("player_run", false);
            npc_controller.npc1_move = false;

            // placement counts NPCs that finish while the player is still racing, so once the
            // player has arrived later NPC arrivals add nothing. A repeated collision by the same
            // NPC before that adds again.
            if(stopPlayer.playerAction)
            { 
                placementHandler.placement += 1;
            }
        }

        //check if the npc_skeleton_2 collide
        if (collision.collider.name == "npc_skeleton_2")
        {
            GameObject.Find("npc_skeleton_2").GetComponent<Animator>().SetBool("player_run", false);
            npc_controller.npc2_move = false;

            if (stopPlayer.playerAction)
            {
                placementHandler.placement += 1;
            }
        }

        //check if the npc_skeleton_3 collide
        if (collision.collider.name == "npc_skeleton_3")
        {
            GameObject.Find("npc_skeleton_3").GetComponent<Animator>().SetBool("player_run", false);
            npc_controller.npc3_move = false;

            if (stopPlayer.playerAction)
            {
                placementHandler.placement += 1;
            }
        }

        //check if the player collide
        if (collision.collider.name == "player_skeleton")
        {
            // From here on NPC arrivals no longer change placement.
            stopPlayer.playerAction = false;

            toggleScoreboard = true;
        }
    }
}
