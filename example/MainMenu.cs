// The host's part of the engine: the main menu scene, built in code.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void MainMenu()
    {
        // All five menu scripts share one manager object, and each field below is filled with the
        // object that its script uses.
        GameObject manager = Obj("menu_manager");
        mainScript main = manager.AddComponent<mainScript>();
        languageHandler language = manager.AddComponent<languageHandler>();
        historyScript history = manager.AddComponent<historyScript>();
        playTarikUpihScript tarikUpih = manager.AddComponent<playTarikUpihScript>();
        playGalahPanjangScript galahPanjang = manager.AddComponent<playGalahPanjangScript>();
        main.backgroundMusic = Add<AudioSource>("bg_music");

        // The menu panels and game_history are children of main_menu_canvas, while the two game
        // panels made by GamePanel are root objects of their own.
        GameObject canvas = Obj("main_menu_canvas");
        main.mainMenus = Obj("main_menu", canvas);
        main.playButton = Btn("play_button", main.mainMenus);
        main.historyButton = Btn("history_button", main.mainMenus);
        main.exitGameButton = Btn("exit_button", main.mainMenus);
        main.settingsButton = Btn("settings_button", main.mainMenus);

        main.gameMenus = Obj("game_menu", canvas);
        tarikUpih.TarikUpihBtn = Btn("tarik_upih_button", main.gameMenus);
        galahPanjang.GalahPanjangBtn = Btn("galah_panjang_button", main.gameMenus);
        main.goBackMenu = Btn("game_menu_back", main.gameMenus);

        main.settingsObject = Obj("settings_panel", canvas);
        TextMeshProUGUI settingsTitle = Text("settings_title", main.settingsObject);
        TextMeshProUGUI musicLabel = Text("music_label", main.settingsObject);
        // The volume slider has no label of its own; music_label is a separate text object beside
        // it.
        main.volumeSlider = Add<Slider>("volume_slider", main.settingsObject);
        TextMeshProUGUI languageLabel = Text("language_label", main.settingsObject);
        language.languageButton = Btn("language_button", main.settingsObject);
        main.closeSettings = Btn("settings_close", main.settingsObject);

        main.exitObject = Obj("exit_panel", canvas);
        TextMeshProUGUI exitQuestion = Text("exit_question", main.exitObject);
        main.ContinueExit = Btn("exit_yes", main.exitObject);
        main.closeExit = Btn("exit_no", main.exitObject);

        main.historyMenu = Obj("history_menu", canvas);
        TextMeshProUGUI historyTitle = Text("history_title", main.historyMenu);
        history.openGameHistoryTU = Btn("history_tarik_upih", main.historyMenu);
        history.openGameHistoryGP = Btn("history_galah_panjang", main.historyMenu);
        main.closeHistory = Btn("history_close", main.historyMenu);

        // One object serves as both mainScript's gameHistory and historyScript's historyCanvas.
        main.gameHistory = history.historyCanvas = Obj("game_history", canvas);
        history.languageHandler = language;
        history.gameNameText = Text("game_name", main.gameHistory);
        history.pageInfoText = Text("page_title", main.gameHistory);
        history.informationText = Text("page_text", main.gameHistory);
        history.navigatePrevious = Btn("page_previous", main.gameHistory);
        history.navigateNext = Btn("page_next", main.gameHistory);
        history.closeHistory = Btn("page_close", main.gameHistory);
        // backButton is the TextMeshProUGUI label on page_close, not a button.
        history.backButton = Label(history.closeHistory);

        // The out argument fills TarikUpihLevel with the tu_levels object. The indexes follow
        // GamePanel's order: 0 is choose level, 1 is back, 2 to 4 are the levels and 5 is how to
        // play.
        Button[] tu = GamePanel("playTarikUpih", "tu", out tarikUpih.TarikUpihLevel);
        tarikUpih.chooseLevel = tu[0];
        tarikUpih.BackBtn = tu[1];
        tarikUpih.level1 = tu[2];
        tarikUpih.level2 = tu[3];
        tarikUpih.level3 = tu[4];
        tarikUpih.htp_tu = tu[5];
        // Both the how-to-play button and its GameObject are kept, in two separate fields.
        tarikUpih.htp_tu_btn_object = tu[5].gameObject;

        Button[] gp = GamePanel("playGalahPanjang", "gp", out galahPanjang.GalahPanjangLevel);
        galahPanjang.chooseLevel = gp[0];
        galahPanjang.BackBtn = gp[1];
        galahPanjang.level1 = gp[2];
        galahPanjang.level2 = gp[3];
        galahPanjang.level3 = gp[4];
        galahPanjang.htp_gp = gp[5];
        galahPanjang.htp_gp_object = gp[5].gameObject;

        // The history menu's two game buttons, page_previous and page_next have no label in this
        // list.
        TextMeshProUGUI[] labels =
        {
            settingsTitle, musicLabel, languageLabel, Label(language.languageButton), Label(main.closeSettings),
            Label(main.playButton), Label(main.historyButton), Label(main.exitGameButton),
            Label(main.goBackMenu), historyTitle,
            Label(main.closeHistory), exitQuestion, Label(main.ContinueExit), Label(main.closeExit)
        };
        // textHandler holds these fourteen labels, then the six Tarik Upih panel labels in
        // GamePanel's order, then Galah Panjang's six, 26 in all.
        language.textHandler = labels.Concat(tu.Select(Label)).Concat(gp.Select(Label)).ToArray();
    }

    /// <summary>
    /// A game's panel, outside main_menu_canvas; its buttons come in languageHandler's order:
    /// choose level, back, the three levels (inside their list), how to play.
    /// </summary>
    static Button[] GamePanel(string name, string prefix, out GameObject levels)
    {
        // The panel is a root object, and the three level buttons go under a levels object inside
        // it. Scaling or deactivating levels therefore takes all three buttons out of reach of
        // Visible and show.
        GameObject panel = Obj(name);
        Button choose = Btn(prefix + "_choose_level", panel);
        levels = Obj(prefix + "_levels", panel);
        // The array's order comes from this list, not from the order in which the objects were
        // made: choose level, back, level1 to level3, then how to play.
        return new[]
        {
            choose, Btn(prefix + "_back", panel),
            Btn(prefix + "_level1", levels), Btn(prefix + "_level2", levels), Btn(prefix + "_level3", levels),
            Btn(prefix + "_how_to_play", panel)
        };
    }
}
