using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Parallel lists with one entry per finished round, read together by index on the scoreboard.
/// </summary>
public class round_data : MonoBehaviour
{
    public List<int> seconds;
    public List<int> minutes;
    public List<bool> success;
    public List<int> round;
    
    // Original allocation seems to allocate for -> 3
    // The more you run the code, the more it adds.
    void Start()
    {
        // Capacity 3 only presizes; Count grows as rounds are added.
        seconds = new List<int>(3);
        minutes = new List<int>(3);
        success = new List<bool>(3);
        round = new List<int>(3);

    }
}
