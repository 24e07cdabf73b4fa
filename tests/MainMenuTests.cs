/*
 * Drives the main menu: its panels and exit confirmation, the volume slider, the language switch,
 * the history pages and the two game panels. The settings the menu saves (volume, language, level,
 * game name) are read back from PlayerPrefs or from a later scene, so these tests also pin down
 * the keys other scenes depend on. Scene changes are checked through Engine.sceneName, and
 * quitting through Engine.quit, which the Application.Quit stub sets.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using static Play;

public class MainMenuTests
{
    [Fact]
    public void PanelsOpenAndCloseAndYesEndsTheRun()
    {
        Load("main_menu");
        Run("click play_button");
        Assert.True(Active("game_menu"));
        Assert.False(Active("main_menu"));
        Run("click game_menu_back");
        Assert.True(Active("main_menu"));
        Assert.False(Active("game_menu"));

        Run("click settings_button");
        Assert.True(Active("settings_panel"));
        Run("click settings_close");
        Assert.False(Active("settings_panel"));

        Run("click history_button");
        Assert.True(Active("history_menu"));
        Run("click history_close");
        Assert.False(Active("history_menu"));

        // Answering no only closes the confirmation; quit is set only after yes.
        Run("click exit_button");
        Assert.Equal("EXIT GAME, ARE YOU SURE?", Text("exit_question"));
        Run("click exit_no");
        Assert.False(Active("exit_panel"));
        Assert.False(Engine.quit);
        Run("click exit_button", "click exit_yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void SliderSetsTheMusicAndTheNextSceneKeepsIt()
    {
        Load("main_menu");
        // The music starts at volume 0.1; the slider sets it at once and stores the value under
        // game_sound, which the how-to-play scene reads for its own audio.
        Assert.Equal(0.1f, Get<AudioSource>("bg_music").volume);
        Run("click settings_button", "set volume_slider 0.6");
        Assert.Equal(0.6f, Get<AudioSource>("bg_music").volume);
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("game_sound"));

        Run("click settings_close", "click play_button", "click tarik_upih_button", "click tu_how_to_play");
        Assert.Equal(0.6f, Get<AudioSource>("bg_sound").volume);
    }

    [Fact]
    public void LanguageSwitchesEveryLabelAndTheMenuReopensInIt()
    {
        Load("main_menu");
        // The language handler owns all 26 menu labels; their English texts are saved so the test
        // can check that every label changes and later returns exactly.
        TextMeshProUGUI[] labels = Get<languageHandler>("menu_manager").textHandler;
        string[] english = labels.Select(label => label.text).ToArray();
        Assert.Equal(26, english.Length);
        Assert.Equal("PLAY", Text("play_button"));

        Run("click settings_button", "click language_button");
        Assert.All(labels.Zip(english), pair => Assert.NotEqual(pair.Second, pair.First.text));
        Assert.Equal("BAHASA MELAYU", Text("language_button"));
        Assert.Equal("MAIN", Text("play_button"));
        // Indexes 16 and 25 pick fixed labels in the handler's list; reordering that list would
        // move these checks to other labels.
        Assert.Equal("SENANG", labels[16].text);
        Assert.Equal("CARA BERMAIN", labels[25].text);
        Assert.Equal(1, PlayerPrefs.GetInt("langToggle"));

        // Malay is stored as langToggle 1, so the how-to-play scene and the menu reopen in Malay;
        // switching again restores the English texts and stores 0.
        Run("click settings_close", "click play_button", "click tarik_upih_button", "click tu_how_to_play");
        Assert.Equal("CARA UNTUK BERMAIN", Text("htp_header"));
        Run("click htp_back");
        Assert.Equal("MAIN", Text("play_button"));

        Run("click settings_button", "click language_button");
        Assert.Equal(english, Get<languageHandler>("menu_manager").textHandler.Select(label => label.text));
        Assert.Equal(0, PlayerPrefs.GetInt("langToggle"));
    }

    [Fact]
    public void HistoryPagesStopAtTheEndsInTheChosenLanguage()
    {
        Load("main_menu");
        Run("click history_button", "click history_tarik_upih");
        Assert.True(Active("game_history"));
        Assert.Equal("Tarik Upih", Text("game_name"));
        Assert.Equal("History", Text("page_title"));
        Assert.StartsWith("Pull upih", Text("page_text"));
        Assert.Equal("Back", Text("page_close"));
        // Previous on the first page stays on History, and further next clicks end on Game Rules,
        // whose text lists the numbered rules.
        Run("click page_previous");
        Assert.Equal("History", Text("page_title"));
        Run("click page_next");
        Assert.Equal("How To Play", Text("page_title"));
        Assert.StartsWith("This seed", Text("page_text"));
        Run("click page_next", "click page_next");
        Assert.Equal("Game Rules", Text("page_title"));
        Assert.StartsWith("[1] One participant", Text("page_text"));
        Assert.Contains("\n[8] Riders are strictly", Text("page_text"));
        Run("click page_close");
        Assert.False(Active("game_history"));

        // With the Malay steps applied, the history opens in Malay with the page title, text and
        // close label translated.
        Run(malay);
        Run("click history_galah_panjang");
        Assert.Equal("Galah Panjang", Text("game_name"));
        Assert.Equal("Sejarah", Text("page_title"));
        Assert.StartsWith("Galah panjang adalah", Text("page_text"));
        Assert.Equal("Kembali", Text("page_close"));
    }

    [Fact]
    public void OpeningTheOtherGameStartsAtItsFirstPageWithOnlyItsRules()
    {
        Load("main_menu");
        // Tarik Upih is left on a later page; opening Galah Panjang must start again at History,
        // and its rules page holds only rules [1] and [2].
        Run("click history_button", "click history_tarik_upih", "click page_next", "click page_next", "click page_close");
        Run("click history_galah_panjang");
        Assert.Equal("History", Text("page_title"));
        Run("click page_next", "click page_next");
        Assert.StartsWith("[1] If the court keeper", Text("page_text"));
        Assert.Contains("\n[2] If the ringkeeper", Text("page_text"));
        Assert.DoesNotContain("[3]", Text("page_text"));
    }

    [Theory]
    [InlineData("tarik_upih_button", "playTarikUpih", "tu", true, "tarik_upih", "how_to_play", "TARIK UPIH")]
    [InlineData("galah_panjang_button", "playGalahPanjang", "gp", false, "galah_panjang", "how_to_play_gp", "GALAH PANJANG")]
    public void GamePanelSavesTheLevelOrTheNameAndLoadsItsScene(string open, string panel, string prefix, bool hidesMenu, string game, string howToPlay, string name)
    {
        Load("main_menu");
        Run("click play_button", "click " + open);
        Assert.True(Active(panel));
        Assert.Equal(!hidesMenu, Active("main_menu_canvas"));
        Assert.False(Active(prefix + "_levels"));
        Run("click " + prefix + "_back");
        Assert.False(Active(panel));
        Assert.True(Active("main_menu_canvas"));

        // Choosing a level replaces the choose-level and how-to-play buttons with the three level
        // buttons; level 2 is saved under level before the game scene loads.
        Run("click " + open, "click " + prefix + "_choose_level");
        Assert.True(Active(prefix + "_level1") && Active(prefix + "_level2") && Active(prefix + "_level3"));
        Assert.False(Active(prefix + "_choose_level") || Active(prefix + "_how_to_play"));
        Run("click " + prefix + "_level2");
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.Equal(game, Engine.sceneName);

        // How to play saves the game's name under game_name, which the how-to-play scene uses to
        // pick its pages, and then loads that game's own how-to-play scene.
        Load("main_menu");
        Run("click play_button", "click " + open, "click " + prefix + "_how_to_play");
        Assert.Equal(name, PlayerPrefs.GetString("game_name"));
        Assert.Equal(howToPlay, Engine.sceneName);
    }
}
