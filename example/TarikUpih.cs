// The host's part of the engine: the Tarik Upih race scene, built in code. The track follows the
// numbers in the scripts: lanes at x -2, obstacles and boosters within x 4..80 and y -4..4, and a
// fly-over that ends at x 87.
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    static void TarikUpih()
    {
        // Every race script sits on one script_manager object, and the references between the
        // scripts are set by hand below.
        GameObject manager = Obj("script_manager");
        initialScript initial = manager.AddComponent<initialScript>();
        runtimeScript runtime = manager.AddComponent<runtimeScript>();
        countdown countdown = manager.AddComponent<countdown>();
        playerController player = manager.AddComponent<playerController>();
        // Because it starts disabled, playerController gets no Start or Update from Engine.Frame
        // until something enables it.
        player.enabled = false;
        stopPlayer stop = manager.AddComponent<stopPlayer>();
        npc_controller npcs = manager.AddComponent<npc_controller>();
        placementHandler placement = manager.AddComponent<placementHandler>();
        scoreHandler score = manager.AddComponent<scoreHandler>();
        inputHandler input = manager.AddComponent<inputHandler>();
        obstacleHandler obstacles = manager.AddComponent<obstacleHandler>();
        boosterHandler boosters = manager.AddComponent<boosterHandler>();
        tarikUpih_scoreboardHandler scoreboard = manager.AddComponent<tarikUpih_scoreboardHandler>();
        tu_language language = manager.AddComponent<tu_language>();
        game_pauseHandler pause = manager.AddComponent<game_pauseHandler>();

        runtime.scriptManager = manager;
        runtime.initialScript = initial;
        runtime.playerController = player;
        runtime.countdown = countdown;
        countdown.runtimeScript = runtime;
        countdown.playerController = player;
        player.stopPlayer = stop;
        npcs.playerController = player;
        score.placementHandler = placement;
        input.runtimeScript = runtime;
        input.game_PauseHandler = pause;

        Add<Camera>("main_camera");
        Add<AudioSource>("bg_sound");
        initial.player_canvas = Obj("player_canvas");
        player.playerSpeed = Text("player_speed", initial.player_canvas);
        // The player_speed text's object is held by both initialScript and countdown.
        initial.playerSpeedObject = countdown.playerSpeedObject = player.playerSpeed.gameObject;
        countdown.countdown_text = Text("countdown_text");
        countdown.countdown_object = countdown.countdown_text.gameObject;

        pause.pause_menu = Obj("pause_menu");
        TextMeshProUGUI pauseTitle = Text("pause_title", pause.pause_menu);
        pause.exitButton = Btn("pause_exit", pause.pause_menu);

        GameObject board = scoreboard.scoreboard = Obj("scoreboard");
        TextMeshProUGUI boardTitle = Text("scoreboard_title", board);
        GameObject entry = Obj("player_input", board);
        TextMeshProUGUI nameLabel = Text("name_label", entry);
        TMP_InputField nameInput = Add<TMP_InputField>("name_input", entry);
        // The placeholder text is a child of the input field's own object.
        TextMeshProUGUI placeholder = Text("name_placeholder", nameInput.gameObject);
        GameObject warning = Text("warning", entry).gameObject;
        scoreboard.submit_btn = Btn("submit", entry);
        GameObject final = Obj("final_score", board);
        // The five final-score texts come in this order: name, placement, obstacles, boosters,
        // total.
        scoreboard.scoreboardText = new[]
        {
            Text("score_name", final), Text("score_placement", final), Text("score_obstacles", final),
            Text("score_boosters", final), Text("score_total", final)
        };
        scoreboard.quitGame = Btn("quit", board);
        TextMeshProUGUI internetWarning = Text("internet_warning", board);
        scoreboard.internet_warning = internetWarning.gameObject;
        // Because it is inactive from the start, the internet warning is skipped by Engine.Scene,
        // so show lists it only once it is activated.
        internetWarning.gameObject.SetActive(false);
        // Set finds each field by name, private or not. A name that matches no field makes
        // GetField return null, and the SetValue call on that null then throws.
        Set(scoreboard, "name_input", nameInput);
        Set(scoreboard, "warning_text", warning);
        Set(scoreboard, "final_score", final);
        Set(scoreboard, "player_input", entry);
        scoreboard.scoreHandler = score;
        scoreboard.placementHandler = placement;
        // tu_language's textArray gets eight texts: the pause title and exit label, the scoreboard
        // title, name label and placeholder, the submit and quit labels, and the internet warning.
        Set(language, "textArray", new TMP_Text[]
        {
            pauseTitle, Label(pause.exitButton), boardTitle, nameLabel, placeholder,
            Label(scoreboard.submit_btn), Label(scoreboard.quitGame), internetWarning
        });

        // Each border is centred at x 45 and is 100 wide, so it spans x -5 to 95; it is 0.5 tall
        // at y ±4.75. A size-1 skeleton touches the top border once its y passes 4.0, since half
        // of 0.5 + 1 is 0.75, and 4.75 - 0.75 = 4.0.
        foreach (GameObject border in new[] { Box("borderTop", null, 45, 4.75f, 100, 0.5f), Box("borderBottom", null, 45, -4.75f, 100, 0.5f) })
        {
            checkBorder check = border.AddComponent<checkBorder>();
            check.stopPlayer = stop;
            check.scoreHandler = score;
        }
        // The finish line is 0.2 wide at x 85, so a size-1 skeleton touches it once it is within
        // 0.6 of 85, that is at x 84.4 coming from the left.
        finishScript finish = Box("finish_line", null, 85, 0, 0.2f, 10).AddComponent<finishScript>();
        finish.stopPlayer = stop;
        finish.scoreHandler = score;
        finish.npc_controller = npcs;
        finish.scoreboard = board;
        finish.placementHandler = placement;
        scoreboard.finishScript = finish;

        // Character hands these roots to Engine.Prefab, so they stay out of the scene; their
        // skeleton child carries the Animator, SpriteRenderer and Rigidbody2D.
        initial.player_prefab = Character("player_object", "player_skeleton", 1);
        // The player camera is made after Prefab took the root out of the scene, so it is a child
        // of the prefab and is not part of the loaded scene.
        Add<Camera>("player_camera", initial.player_prefab);
        initial.npc_prefab = Character("npc_object", "npc_skeleton", 1);
        // Obstacle and booster prefabs are 0.5 boxes with no Rigidbody2D, so Engine.Contacts pairs
        // them only with objects that have one, such as the skeletons.
        obstacles.obstaclePrefabs = Engine.Prefab(Box("obstacle_object", null, 0, 0, 0.5f, 0.5f));
        obstacles.obstaclePrefabs.AddComponent<obstacle_collision>();
        obstacles.obstaclePrefabs.AddComponent<SpriteRenderer>();
        boosters.boosterPrefabs = Engine.Prefab(Box("booster_object", null, 0, 0, 0.5f, 0.5f));
        boosters.boosterPrefabs.AddComponent<booster_collision>();
        boosters.boosterPrefabs.AddComponent<SpriteRenderer>();
    }
}
