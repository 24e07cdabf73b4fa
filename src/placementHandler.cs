/*
 * Holds the race placement, used to index scoreHandler.positionScore.
 */
using UnityEngine;

public class placementHandler : MonoBehaviour
{
    public int placement = 1;
}
