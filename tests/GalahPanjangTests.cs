/*
 * Plays the Galah Panjang chase through the real menus and checks the whole round cycle by
 * scripted input and waits. The opening pan, the countdown and the HUD come first, then a chaser
 * that follows the player in its section, the back block and the clock. After that come
 * qualifying, disqualifying, the three-round scoreboard with name entry, the per-level chaser
 * speed and the pause menu. Each test starts from the main menu, so settings such as volume and
 * language reach the game scene only through whatever the menu scripts save.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using static Play;

public class GalahPanjangTests
{
    /// <summary>
    /// Reaches the chosen level the way a player does: any extra steps in before run on the main
    /// menu first (for example opening settings), then the play, game, choose-level and level
    /// buttons are clicked in order.
    /// </summary>
    static void Chase(int level, params string[] before)
    {
        Load("main_menu");
        Run(before);
        Run("click play_button", "click galah_panjang_button", "click gp_choose_level", "click gp_level" + level);
    }

    /// <summary>
    /// Holding space for 0.1 seconds skips the camera pan. The 7.1 seconds match the first test:
    /// 3.1 seconds until the player camera takes over, then four one-second countdown steps.
    /// Afterwards the round is running and the player can move.
    /// </summary>
    static void SkipToRound()
    {
        Run("hold space 0.1", "wait 7.1");
    }

    static Vector3 At(GameObject obj)
    {
        return obj.transform.position;
    }

    static GameObject[] Chasers()
    {
        return GameObject.FindGameObjectsWithTag("character_npc");
    }

    [Fact]
    public void PanAndCountdownStartTheFirstRound()
    {
        // Volume 0.3 and the language switch are set on the main menu, so the assertions below
        // check that both are carried into the game scene.
        Chase(1, "click settings_button", "click language_button", "set volume_slider 0.3", "click settings_close");
        string[] hud = { "round_title", "round_counter", "time_title", "time_clock" };
        Assert.All(hud, name => Assert.False(Get<TMP_Text>(name).enabled));
        Assert.Equal(0.3f, Get<AudioSource>("bg_audio").volume);
        Assert.Equal(new Vector3(-12, 0), At(GameObject.Find("playable_character")));
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("character_dummy").Length);
        Assert.Equal(new[] { -2f, 6f, 14f }, Chasers().Select(npc => At(npc).x));
        float camera = At(GameObject.Find("main_camera")).x;
        // Without input the pan moves the main camera about 5 units in one second, checked to one
        // decimal place.
        Run("wait 1");
        Assert.Equal(camera + 5, At(GameObject.Find("main_camera")).x, 1);

        // Skipping jumps the camera to x 20 at once and removes both dummy characters.
        Run("hold space 0.1");
        Assert.Equal(20f, At(GameObject.Find("main_camera")).x);
        Assert.Empty(GameObject.FindGameObjectsWithTag("character_dummy"));
        Run("wait 2.9");
        Assert.True(Get<Camera>("main_camera").enabled);
        // The camera switch falls between 2.9 and 3.1 seconds after the skip.
        Run("wait 0.2");
        Assert.False(Get<Camera>("main_camera").enabled);
        Assert.True(Get<Camera>("player_camera").enabled);
        foreach (string shown in new[] { "3", "2", "1", "MULA!" })
        {
            Assert.Equal(shown, Text("countdown_counter"));
            Run("wait 1");
        }
        Assert.All(hud, name => Assert.True(Get<TMP_Text>(name).enabled));
        Assert.False(Get<TMP_Text>("countdown_counter").enabled);
        Assert.Equal("Pusingan", Text("round_title"));
        Assert.Equal("1", Text("round_counter"));
        Assert.Equal("Masa", Text("time_title"));
    }

    [Fact]
    public void SectionChaserFollowsUntilItsEndAndTheClockCounts()
    {
        Chase(1);
        SkipToRound();
        GameObject player = GameObject.Find("playable_character");
        // Holding a and s for 0.2 seconds moves the player 0.6 left and 0.6 down, so the player
        // moves 3 units per second on each axis.
        Run("hold a s 0.2");
        Assert.Equal(-12.6f, At(player).x, 2);
        Assert.Equal(-0.6f, At(player).y, 2);
        Run("hold up right 1.5", "hold d 2.7");
        Assert.Equal(0f, At(player).x, 1);
        Assert.Equal(3.9f, At(player).y, 1);
        GameObject[] chasers = Chasers();
        // Only the first chaser has moved toward the player; the other two still sit at y 0.
        Assert.InRange(At(chasers[0]).y, 1f, 3f);
        Assert.Equal(0f, At(chasers[1]).y);
        Assert.Equal(0f, At(chasers[2]).y);

        // One more second and a bit ends the first chaser's section: it stops where it was, and a
        // single back block appears at x -3.
        float followed = At(chasers[0]).y;
        Assert.Empty(GameObject.FindGameObjectsWithTag("back_block"));
        Run("wait 1.1");
        Assert.Equal(followed, At(chasers[0]).y);
        Assert.Equal(-3f, At(GameObject.FindGameObjectsWithTag("back_block").Single()).x);
        // By now 0.2 + 1.5 + 2.7 + 1.1 = 5.5 seconds have passed, shown as 0:5 (whole seconds, not
        // zero-padded); after 56 more seconds the total is 61.5, shown as 1:1.
        Assert.Equal("0:5", Text("time_clock"));
        Run("wait 56");
        Assert.Equal("1:1", Text("time_clock"));
    }

    [Fact]
    public void FinishQualifiesAndAChaserOrABorderDisqualifies()
    {
        Chase(1);
        SkipToRound();
        // Running up and right to the end of the course qualifies the round. The result label
        // grows after 1.5 seconds and is hidden 3 seconds later, when round 2 starts with the
        // player, chasers, back blocks and start checkpoints reset.
        Run("hold w d 1.3", "hold d 9");
        Assert.Equal("QUALIFIED", Text("disqualified"));
        Run("wait 1.5");
        Assert.True(GameObject.Find("disqualified").transform.localScale.x > 1);
        Run("wait 3");
        Assert.Equal(0f, GameObject.Find("disqualified").transform.localScale.x);
        Assert.Equal("2", Text("round_counter"));
        Assert.Equal(new Vector3(-12, 0), At(GameObject.Find("playable_character")));
        Assert.All(Chasers(), npc => Assert.Equal(0f, At(npc).y));
        Assert.Empty(GameObject.FindGameObjectsWithTag("back_block"));
        Assert.All(GameObject.FindGameObjectsWithTag("checkpoint_start"), point => Assert.True(point.GetComponent<Collider2D>().enabled));

        // In round 2, running right alone for 3.5 seconds ends in disqualification, as does moving
        // up only in round 3.
        Run("hold d 3.5");
        Assert.Equal("DISQUALIFIED", Text("disqualified"));
        Run("wait 4.5");
        Assert.Equal("3", Text("round_counter"));
        Run("hold w 1.5");
        Assert.Equal("DISQUALIFIED", Text("disqualified"));
    }

    [Fact]
    public void ScoreboardListsEachRoundAndANameShowsIt()
    {
        // With the Malay steps applied on the menu, the result labels and the scoreboard come out
        // in Malay.
        Chase(1, malay);
        SkipToRound();
        Run("hold w d 1.3", "hold d 9");
        Assert.Equal("BERJAYA", Text("disqualified"));
        Run("wait 4.5", "hold d 3.5");
        Assert.Equal("TERSINGKIR", Text("disqualified"));
        Run("wait 4.5", "hold s 1.5", "wait 5");

        Assert.Equal("Papan Markah", Text("scoreboard_title"));
        Assert.Equal("Simpan Nama", Text("submit_name_btn"));
        Assert.Equal("Pusingan\n1\n2\n3", Text("round_number"));
        Assert.Equal("Keputusan\nLulus\nTersingkir\nTersingkir", Text("round_success"));
        // The first round took 1.3 + 9 = 10.3 seconds and is listed as 0 : 10; the lost rounds'
        // times are not fixed, so only their digits are matched.
        Assert.Matches(@"^Masa\n0 : 10\n0 : \d+\n0 : \d+$", Text("round_clock"));
        Assert.Equal(0f, GameObject.Find("no_name_warning").transform.localScale.x);

        // Submitting an empty name shows the warning by scaling it to 1; a typed name hides the
        // input, shows the name and reveals the score table.
        Run("click submit_name_btn");
        Assert.Equal(1f, GameObject.Find("no_name_warning").transform.localScale.x);
        Run("type enter_name_field Ali", "click submit_name_btn");
        Assert.False(Active("player_name_input"));
        Assert.Equal("Ali", Text("player_name"));
        Assert.Equal(1f, GameObject.Find("player_score_table").transform.localScale.x);
        Run("click back_to_menu");
        Assert.Equal("main_menu", Engine.sceneName);
    }

    [Fact]
    public void AChasersTouchBesideTheBorderScoresTheRoundOnce()
    {
        Chase(1);
        SkipToRound();
        // The last step brings the player to a chaser right beside the border. Only one result, 1,
        // may be stored for round 1, and the scoreboard still lists exactly three rounds.
        Run("hold w 1.3", "hold d 3", "wait 1.5", "hold w d 0.2");
        Assert.Equal("DISQUALIFIED", Text("disqualified"));
        Assert.Equal(new[] { 1 }, Get<round_data>("script_manager").round);
        Run("wait 4.5", "hold d 3.5", "wait 4.5", "hold s 1.5", "wait 5");
        Assert.Equal("Round\n1\n2\n3", Text("round_number"));
    }

    [Theory]
    [InlineData(1, 2f)]
    [InlineData(2, 2.2f)]
    [InlineData(3, 2.5f)]
    public void LevelSetsTheChaserSpeed(int level, float speed)
    {
        Chase(level);
        SkipToRound();
        // After the player has drawn the first chaser along, its y grows by speed times 0.5 over
        // half a second, for example 2.5 × 0.5 = 1.25 on level 3.
        Run("hold w 1", "hold d 2.7");
        GameObject chaser = Chasers()[0];
        float y = At(chaser).y;
        Run("wait 0.5");
        Assert.Equal(y + speed * 0.5f, At(chaser).y, 2);
    }

    [Fact]
    public void EscapePausesTheChaseAndBackToMenuLeaves()
    {
        Chase(1, malay);
        // Escape is pressed twice around the skip before the round begins; the later escape, once
        // the round is running, is the one expected to pause.
        Run("press escape", "hold space 0.1", "press escape", "wait 7.1");
        Run("press escape");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("pause_panel"));
        Assert.Equal("Permainan Berhenti", Text("pause_title"));
        Assert.Equal("Kembali Ke Menu", Text("backtomenu"));
        // While paused, timeScale is 0, so holding d for a second leaves the player at x -12.
        Run("hold d 1");
        Assert.Equal(-12f, At(GameObject.Find("playable_character")).x);

        Run("press escape");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("pause_panel"));
        Run("hold d 1");
        // After resuming, one second of d moves the player 3 units, to x -9. Leaving through the
        // pause menu must put timeScale back to 1 for the menu.
        Assert.Equal(-9f, At(GameObject.Find("playable_character")).x, 1);
        Run("press escape", "click backtomenu");
        Assert.Equal("main_menu", Engine.sceneName);
        Assert.Equal(1f, Time.timeScale);
    }
}
