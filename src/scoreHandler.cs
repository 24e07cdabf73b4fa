using UnityEngine;

public class scoreHandler : MonoBehaviour
{
    public int obstacleScore;
    public int boosterScore;
    public int totalObstacleHit;
    public int totalBoosterHit;
    public int currentPlayerScore;

    public placementHandler placementHandler;
    /// <summary>
    /// Index 0 is unused. Places 1 to 4 earn 10, 5, 3 and 1.
    /// </summary>
    public int[] positionScore = { 0, 10, 5, 3, 1 };

    // Start is called before the first frame update
    void Start()
    {
        totalBoosterHit = 0;
        totalObstacleHit = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // For example, second place with 1 booster and 3 hits gives 5 + 1 - 3 = 3. The result is
        // then floored at 0.
        currentPlayerScore = positionScore[placementHandler.placement] + (boosterScore - obstacleScore);

        if (currentPlayerScore < 0)
        {
            currentPlayerScore = 0;
        }
    }
}
