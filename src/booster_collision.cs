/*
 * When the object named player_skeleton hits a booster, the playerController and scoreHandler on
 * script_manager each gain one: speed, booster score and boosters hit. A collision with any
 * collider deactivates the booster.
 */
using UnityEngine;

public class booster_collision : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)
    {
        //check if the player collide
        if (collision.collider.name == "player_skeleton")
        {
            playerController playerController = GameObject.Find("script_manager").GetComponent<playerController>();
            playerController.playerXSpeed += 1;

            scoreHandler scoreHandler = GameObject.Find("script_manager").GetComponent<scoreHandler>();
            scoreHandler.boosterScore += 1;
            scoreHandler.totalBoosterHit += 1;

        }
        gameObject.SetActive(false);

    }
}
