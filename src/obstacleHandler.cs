/*
 * At scene start, scatters copies of an obstacle prefab at random positions within a fixed
 * rectangle, with the count chosen by the "level" integer in PlayerPrefs. Each copy is named with
 * its loop index.
 */
using UnityEngine;

public class obstacleHandler : MonoBehaviour
{
    /// <summary>
    /// Y spans -4 to 4 and X spans 4 to 80; every obstacle is placed at z 20.
    /// </summary>
    float[] mapYAxis = { -4.00f, 4.00f };
    float[] mapXAxis = { 4.00f, 80.00f };

    public GameObject obstaclePrefabs;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("level") == 1)
        {
            // The loop bound is inclusive, so level 1 makes 31 obstacles (indices 0 to 30), level
            // 2 makes 41 and level 3 makes 51; a missing key reads as 0 and, like any other value,
            // makes none.
            for (int i = 0; i <= 30; i++)
            {
                GameObject obstacle = Instantiate(obstaclePrefabs, new Vector3(UnityEngine.Random.Range(mapXAxis[0], mapXAxis[1]), UnityEngine.Random.Range(mapYAxis[0], mapYAxis[1]), 20.00f), Quaternion.identity);
                obstacle.name = "obstacle_object" + i.ToString();
            }
        }
        if (PlayerPrefs.GetInt("level") == 2)
        {
            for (int i = 0; i <= 40; i++)
            {
                GameObject obstacle = Instantiate(obstaclePrefabs, new Vector3(UnityEngine.Random.Range(mapXAxis[0], mapXAxis[1]), UnityEngine.Random.Range(mapYAxis[0], mapYAxis[1]), 20.00f), Quaternion.identity);
                obstacle.name = "obstacle_object" + i.ToString();
            }
        }
        if (PlayerPrefs.GetInt("level") == 3)
        {
            for (int i = 0; i <= 50; i++)
            {
                GameObject obstacle = Instantiate(obstaclePrefabs, new Vector3(UnityEngine.Random.Range(mapXAxis[0], mapXAxis[1]), UnityEngine.Random.Range(mapYAxis[0], mapYAxis[1]), 20.00f), Quaternion.identity);
                obstacle.name = "obstacle_object" + i.ToString();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
