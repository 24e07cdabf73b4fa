/*
 * When this chaser touches player_skeleton, the run animations of both the player and this chaser
 * are switched off and game_status.disqualified records the round as failed.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class npc_collision : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)
    {
        game_status game_status = GameObject.Find("script_manager").GetComponent<game_status>();
        if (collision.gameObject.name == "player_skeleton")
        {
            Animator animator = collision.gameObject.GetComponent<Animator>();
            animator.SetBool("character_run", false);
            Animator animator_npc = this.GetComponent<Animator>();
            animator_npc.SetBool("character_run", false);
            game_status.disqualified();

        }

    }
}
