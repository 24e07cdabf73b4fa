/*
 * Sets up the level before the camera pan: it caps the frame rate at 60, applies the saved
 * game_sound volume, hides the round, time and countdown text, and spawns the characters before
 * adding show_map. The player copy at x -12 is named playable_character for player_controller's
 * Find, while the other two become character_dummy objects that show_map later deactivates.
 */
using UnityEngine;
using TMPro;

public class start_script : MonoBehaviour
{

    [SerializeField]
    private GameObject player_prefab;
    [SerializeField]
    private GameObject npc_prefab;
    private Vector3[] spawn_vectors =
    {
        new Vector3(-12f, 0, 0),
        new Vector3(-15, 3, 0),
        new Vector3(-15, -3, 0)
    };

    private Vector3[] npc_spawn_vectors =
    {
        new Vector3(-2f, 0, 0),
        new Vector3(6f, 0, 0),
        new Vector3(14f, 0, 0)
    };
    
    void spawn_player()
    {
        for (int index = 0; index < spawn_vectors.Length; index++)
        {
            if(index == 0)
            {
                // Index 0 is the controlled player; the name must be playable_character, because
                // player_controller and round_script look it up by that name.
                GameObject player_prefab_instance = Instantiate(player_prefab, spawn_vectors[index], Quaternion.identity);
                player_prefab_instance.name = "playable_character";  
            }
            else
            {
                GameObject player_prefab_instance = Instantiate(player_prefab, spawn_vectors[index], Quaternion.identity);
                player_prefab_instance.name = "character_dummy";
                player_prefab_instance.tag = "character_dummy";
            }        
        }  
    }
    void spawn_npc()
    {
        for(int index = 0; index < npc_spawn_vectors.Length; index++)
        {
            GameObject npc_prefab_instance = Instantiate(npc_prefab, npc_spawn_vectors[index], Quaternion.identity);
            npc_prefab_instance.name = "character_npc";
            npc_prefab_instance.tag = "character_npc";
            // The first child is the chaser's skeleton, which holds the Animator and
            // SpriteRenderer that npc_controller_gp uses.
            GameObject npc_skeleton = npc_prefab_instance.transform.GetChild(0).gameObject;
            npc_skeleton.tag = "npc_skeleton";
        }
    }
    
    void Start()
    {
        //Framerate
        Application.targetFrameRate = 60;

        //Sound
        GameObject bg_sound = GameObject.Find("bg_audio");
        AudioSource bg_sound_source = bg_sound.GetComponent<AudioSource>();
        bg_sound_source.volume = PlayerPrefs.GetFloat("game_sound");
        TMP_Text[] ui_components = 
        {
            GameObject.Find("round_title").GetComponent<TMP_Text>(),
            GameObject.Find("round_counter").GetComponent<TMP_Text>(),
            GameObject.Find("time_title").GetComponent<TMP_Text>(),
            GameObject.Find("time_clock").GetComponent<TMP_Text>(),
            GameObject.Find("countdown_counter").GetComponent<TMP_Text>()
        };

        // These are re-enabled later: the countdown by round_start, and the HUD by
        // round_script.enable_ui.
        foreach(TMP_Text element in ui_components)
        {
            element.enabled = false;
        }
        
        //Generate Character Spawning
        spawn_player();
        spawn_npc();
        
        this.gameObject.AddComponent<show_map>();
        
    }
}
