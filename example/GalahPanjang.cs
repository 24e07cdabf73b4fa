// The host's part of the engine: the Galah Panjang chase scene, built in code. The court follows
// the numbers in the scripts: the player starts at x -12, the chasers stand at x -2, 6 and 14, the
// back blocks come at -3, 5 and 13, and the camera's pan ends at x 20; the room to dodge runs from
// y -4.5 to 4.5.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the chase scene in code: a script manager carrying the game's scripts, the HUD and
    /// pause texts, collider boxes for the borders and checkpoints, a hidden score board, and the
    /// two character prefabs. The pause panel and texts are created before they are handed to the
    /// pause and language scripts. The prefabs are put into the start script's fields by
    /// reflection.
    /// </summary>
    static void GalahPanjang()
    {
        GameObject manager = Obj("script_manager");
        start_script start = manager.AddComponent<start_script>();
        manager.AddComponent<game_status>();
        gp_language language = manager.AddComponent<gp_language>();
        game_pause pause = manager.AddComponent<game_pause>();

        Add<AudioSource>("bg_audio");
        Add<Camera>("main_camera");
        Add<Camera>("player_camera").enabled = false;
        TextMeshProUGUI roundTitle = Text("round_title");
        Text("round_counter");
        TextMeshProUGUI timeTitle = Text("time_title");
        Text("time_clock");
        Text("countdown_counter");
        Hide(Text("disqualified").gameObject);
        pause.pause_ui = Obj("pause_panel");
        TextMeshProUGUI pauseTitle = Text("pause_title", pause.pause_ui);
        Button menu = Btn("backtomenu", pause.pause_ui);
        language.game_text = new TMP_Text[] { pauseTitle, Label(menu), roundTitle, timeTitle };

        Box("back_border", null, -14, 0, 0.2f, 9);
        string[] checkpoints = { "check1_start", "check1_end", "check2_start", "check2_end", "check3_start", "check3_end", "finish" };
        float[] checkpointX = { -3.5f, -0.5f, 4.5f, 7.5f, 12.5f, 15.5f, 19 };
        for (int index = 0; index < checkpoints.Length; index++)
        {
            GameObject checkpoint = Box(checkpoints[index], null, checkpointX[index], 0, 0.2f, 9);
            // The seventh box becomes the finish, even indexes open a checkpoint and odd ones
            // close it, so each start/end pair spans 3 units: -3.5 to -0.5 is centred at -2, and
            // 4.5 to 7.5 at 6.
            checkpoint.tag = index == 6 ? "finish_checkpoint" : index % 2 == 0 ? "checkpoint_start" : "checkpoint_end";
            checkpoint.AddComponent<check_point>();
        }
        // At y 4.6 and -4.6 with height 0.2, the inner edges lie at 4.5 and -4.5. Being 40 wide
        // around x 4, each border spans x -16 to 24.
        Box("border_top", null, 4, 4.6f, 40, 0.2f).AddComponent<border_check>();
        Box("border_bottom", null, 4, -4.6f, 40, 0.2f).AddComponent<border_check>();

        // Hide scales to zero instead of removing, so the board and its children can still be
        // found by name.
        GameObject board = Hide(Obj("score_board"));
        Text("scoreboard_title", board);
        GameObject entry = Obj("player_name_input", board);
        Text("enter_name_placeholder", Add<TMP_InputField>("enter_name_field", entry).gameObject);
        Hide(Text("no_name_warning", entry).gameObject);
        Btn("submit_name_btn", entry);
        Text("player_name", board);
        GameObject table = Hide(Obj("player_score_table", board));
        Text("round_number", table);
        Text("round_success", table);
        Text("round_clock", table);
        Hide(Btn("back_to_menu", board).gameObject);

        Set(start, "player_prefab", Character("player", "player_skeleton", 0.8f));
        GameObject npc = Character("npc", "npc_skeleton", 0.8f);
        // The child is the skeleton that carries the collider and Rigidbody2D, so the collision
        // script sits beside them rather than on the root.
        npc.transform.GetChild(0).gameObject.AddComponent<npc_collision>();
        Set(start, "npc_prefab", npc);
    }
}
