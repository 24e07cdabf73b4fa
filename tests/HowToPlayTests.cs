/*
 * Walks the how-to-play pages of both games through their previous and next buttons. For each page
 * it checks the text, the language, the image or animator state, which pointer or hint objects
 * show, and where the navigation buttons hide. The music volume set on the main menu must reach
 * this scene. The game comes from what the menu saved: the page set follows that game, and a name
 * without pages sends the player back to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class HowToPlayTests
{
    [Fact]
    public void TarikUpihPagesShowTheirTextAnimationKeysAndImages()
    {
        Load("main_menu");
        Run("click settings_button", "click language_button", "set volume_slider 0.4", "click settings_close");
        Run("click play_button", "click tarik_upih_button", "click tu_how_to_play");
        Animator animator = Get<Animator>("htp_image");
        Assert.Equal("TARIK UPIH", Text("htp_title"));
        Assert.Equal("CARA UNTUK BERMAIN", Text("htp_header"));
        Assert.Equal("KEMBALI KE MENU", Text("htp_back"));
        Assert.Equal(0.4f, Get<AudioSource>("bg_sound").volume);
        Assert.StartsWith("Penunjuk Pemain\n\nWatak", Text("htp_text"));
        Assert.True(animator.GetBool("player_arrow"));
        Assert.False(Active("htp_previous"));

        // The third page toggles between two button groups: the horizontal hints on one page, the
        // vertical ones on the next, with the matching animator flag switched over.
        Run("click htp_next", "click htp_next");
        Assert.StartsWith("Kawalan Pemain\n\nUntuk menambahkan", Text("htp_text"));
        Assert.True(animator.GetBool("player_speed"));
        Assert.True(Active("htp_btn_group"));
        Assert.False(Active("htp_btn_group_vertical"));
        Run("click htp_next");
        Assert.True(animator.GetBool("player_vertical"));
        Assert.False(animator.GetBool("player_speed"));
        Assert.False(Active("htp_btn_group"));
        Assert.True(Active("htp_btn_group_vertical"));

        // From the Halangan page on, still images replace the animation, so the animator is
        // disabled and the sprite changes per page; on the last page the next button is hidden.
        Run("click htp_next");
        Assert.StartsWith("Halangan", Text("htp_text"));
        Assert.False(animator.enabled);
        Assert.Equal("image_set_2", Get<Image>("htp_image").sprite.name);
        Run("click htp_next");
        Assert.StartsWith("Penguat", Text("htp_text"));
        Assert.Equal("image_set_3", Get<Image>("htp_image").sprite.name);
        Assert.False(Active("htp_next"));
        // Stepping back two pages re-enables the animator and shows the next button again.
        Run("click htp_previous", "click htp_previous");
        Assert.True(animator.enabled);
        Assert.True(Active("htp_next"));

        Run("click htp_back");
        Assert.Equal("main_menu", Engine.sceneName);
    }

    [Fact]
    public void GalahPanjangPagesShowTheirPointersHintsAndSprites()
    {
        Load("main_menu");
        Run("click settings_button", "set volume_slider 0.7", "click settings_close");
        Run("click play_button", "click galah_panjang_button", "click gp_how_to_play");
        Assert.Equal(0.7f, Get<AudioSource>("bg_sound").volume);
        Animator animator = Get<Animator>("gp_image");
        // The hint for each of the five pages, by index; the last page has none, so at index 4
        // every hint must be hidden.
        string[] hints = { "gp_point_round", "gp_point_time", "horizontal", "vertical", null };
        Assert.Equal("GALAH PANJANG", Text("gp_title"));
        Assert.Equal("HOW TO PLAY", Text("gp_header"));
        Assert.Equal("Back to menu", Text("gp_back_to_menu"));
        Assert.StartsWith("Player Indicator\n\nCurrent game round", Text("gp_text_object"));
        for (int page = 0; page < 5; page++)
        {
            Assert.Equal(page > 0, Active("gp_previous"));
            Assert.Equal(page < 4, Active("gp_next"));
            Assert.Equal("image_list_" + page, Get<Image>("gp_image").sprite.name);
            foreach (string hint in hints)
            {
                // Each page shows exactly its own hint object and hides the others; a null entry
                // compares false on both sides.
                Assert.Equal(hint != null && hint == hints[page], hint != null && Active(hint));
            }
            Assert.Equal(page == 2 || page == 3, animator.GetBool("show_normal"));
            Assert.Equal(page == 4, animator.GetBool("bot_hit"));
            Run("click gp_next");
        }
        Assert.StartsWith("Opponent", Text("gp_text_object"));
        Run("click gp_previous");
        Assert.StartsWith("Player Controller\n\nTo move player vertically", Text("gp_text_object"));

        Run("click gp_back_to_menu");
        Assert.Equal("main_menu", Engine.sceneName);
    }

    [Fact]
    public void EachPageFollowsTheOtherLanguageAndAnUnknownGameGoesBack()
    {
        Load("main_menu");
        Run("click play_button", "click tarik_upih_button", "click tu_how_to_play");
        Assert.Equal("HOW TO PLAY", Text("htp_header"));
        Assert.Equal("BACK TO MENU", Text("htp_back"));
        Assert.StartsWith("Player Indicator\n\nPlayer character", Text("htp_text"));

        Run("click htp_back");
        Run(malay);
        Run("click play_button", "click galah_panjang_button", "click gp_how_to_play");
        Assert.Equal("CARA UNTUK BERMAIN", Text("gp_header"));
        Assert.Equal("Kembali ke menu", Text("gp_back_to_menu"));
        Assert.StartsWith("Penunjuk Pemain\n\nPusingan permainan", Text("gp_text_object"));

        // Loading the scene directly with a saved name shows that the page set follows game_name,
        // not the menu path. Galah Panjang text appears in the Tarik Upih text object, still in
        // Malay.
        PlayerPrefs.SetString("game_name", "GALAH PANJANG");
        Engine.Load("how_to_play");
        Run("");
        Assert.Equal("Penunjuk Pemain\n\nPusingan pemain boleh dilihat di hujung kiri bawah skrin", Text("htp_text"));

        // A game name with no pages makes the scene load the main menu.
        PlayerPrefs.SetString("game_name", "CONGKAK");
        Engine.Load("how_to_play");
        Run("");
        Assert.Equal("main_menu", Engine.sceneName);
    }
}
