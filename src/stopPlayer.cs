/*
 * Flag that playerController checks before reading input or moving.
 */
using UnityEngine;

public class stopPlayer : MonoBehaviour
{
    public bool playerAction = true;
}
