/*
 * When player_skeleton hits a border, its playerController speed drops to 1. On borderTop the
 * player's Y position moves down by 0.19 and on borderBottom up by 0.19; any other border name
 * changes only the speed.
 */
using UnityEngine;

public class checkBorder : MonoBehaviour
{
    [SerializeField] public stopPlayer stopPlayer;
    [SerializeField] public scoreHandler scoreHandler;

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "player_skeleton")
        {
            playerController playerController = GameObject.Find("script_manager").GetComponent<playerController>();
            playerController.playerXSpeed = 1;
            switch (gameObject.name)
            {
                case var n when (n == "borderTop"):
                    playerController.playerYposition -= (0.19f);
                break;

                case var n when (n == "borderBottom"):
                    playerController.playerYposition += (0.19f);
                break;

                case string n:
                break;
            }
        }
    }
}
