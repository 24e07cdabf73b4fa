/*
 * When the object named player_skeleton collides with this border, its run animation is switched
 * off and game_status.disqualified ends the round as a failure.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class border_check : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)
    {
        game_status game_status = GameObject.Find("script_manager").GetComponent<game_status>();
        if (collision.gameObject.name == "player_skeleton")
        {
            Animator animator = collision.gameObject.GetComponent<Animator>();
            animator.SetBool("character_run", false);
            game_status.disqualified();
        }
    }
}
