/*
 * When its object collides with the collider named player_skeleton, resets the player's forward
 * speed to 1 and adds one to the obstacle penalty and hit count on script_manager.
 */
using UnityEngine;

public class obstacle_collision : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.name == "player_skeleton")
        {
            GameObject scriptManager = GameObject.Find("script_manager");
            scoreHandler scoreHandler = scriptManager.GetComponent<scoreHandler>();

            playerController playerController = scriptManager.GetComponent<playerController>();

            playerController.playerXSpeed = 1.00f;
            scoreHandler.obstacleScore = scoreHandler.obstacleScore + 1;
            scoreHandler.totalObstacleHit = scoreHandler.totalObstacleHit + 1;
        }

        // The object is deactivated after any collision, not only one with the player.
        gameObject.SetActive(false);
    }
}
