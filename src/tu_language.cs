/*
 * Copies fixed Malay or English strings into the assigned text elements each frame, choosing Malay
 * when initialScript.language is 1 and English for any other value. Element i receives entry i of
 * the chosen array, so the order of textArray in the inspector must match the order of the arrays.
 */
using UnityEngine;
using TMPro;

public class tu_language : MonoBehaviour
{
    initialScript initialScript;
    [SerializeField]
    private TMP_Text[] textArray;

    /// <summary>
    /// Both arrays hold eight entries in the same order, so textArray may have at most eight
    /// elements.
    /// </summary>
    string[] dataset_my = {
        "Permainan Terhenti",
        "Kembali Ke Menu",
        "Papan Markah",
        "Masukkan Nama Anda",
        "Sila Isikan Nama Anda Disini",
        "Selesai",
        "Kembali Ke Menu",
        "Tiada Penyambungan Internet. Markah Tidak Dapat Disimpan Di Dalam Papan Pencapaian"
    };

    string[] dataset_en = {
        "Game Pause",
        "Back To Menu",
        "Scoreboard",
        "Enter Your Name",
        "Please Enter Your Name Here",
        "Finish",
        "Back To Menu",
        "No Internet Connection. Score Could Not Be Save In Leaderboard"
    };

    void language_handler()
    {
        if (initialScript.language == 1)
        {
            for (int i = 0; i < textArray.Length; i++)
            {
                textArray[i].text = dataset_my[i];
            }
        }
        else
        {
            for (int i = 0; i < textArray.Length; i++)
            {
                textArray[i].text = dataset_en[i];
            }
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // initialScript is resolved here, before Update first calls language_handler.
        initialScript = GameObject.Find("script_manager").GetComponent<initialScript>();
    }

    // Update is called once per frame
    void Update()
    {
        language_handler();
    }
}
