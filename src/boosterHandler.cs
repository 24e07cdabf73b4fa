using UnityEngine;

public class boosterHandler : MonoBehaviour
{
    [SerializeField] public GameObject boosterPrefabs;

    /// <summary>
    /// Boosters spawn at random within x 4 to 80 and y -4 to 4, at depth 20.
    /// </summary>
    private float[] mapYAxis = new float[]{ -4.0F , 4.0F };
    private float[] mapXAxis = new float[]{ 4.0F , 80.0F };

    // Start is called before the first frame update
    void Start()
    {
        // Inclusive bound, so six boosters are made, named booster_object0 to booster_object5.
        for (int i = 0; i <= 5; i++)
        {
            var boosterObject = Instantiate(boosterPrefabs, new Vector3(Random.Range(mapXAxis[0], mapXAxis[1]), Random.Range(mapYAxis[0], mapYAxis[1]), 20), Quaternion.identity);
            boosterObject.name = ("booster_object" + i.ToString());
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
