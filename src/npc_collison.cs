/*
 * Receives 2D collisions for its object but takes no action on them.
 */
using UnityEngine;

public class npc_collison : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)
    {
    }
}
