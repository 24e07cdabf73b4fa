/*
 * Holds a single public move flag for an NPC, with no logic.
 */
using UnityEngine;

public class npc_action : MonoBehaviour
{
    public bool npc_move;
}
