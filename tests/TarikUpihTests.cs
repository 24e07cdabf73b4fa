/*
 * Tests the race scene end to end using the shared Play helpers. Each test loads the main menu,
 * clicks through to a level and then drives the game with timed host commands. It checks
 * positions, speeds, cameras and on-screen text. Race can replay a command list such as Play.malay
 * before navigating, and the expected text differs depending on whether that list ran. SkipToStart
 * must follow Race so a test acts only once the racers are moving, and every test relies on Load
 * resetting the shared engine state.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class TarikUpihTests
{
    /// <summary>
    /// The before commands run on the main menu ahead of navigation, so the settings they change
    /// carry into the race. The level number is appended to the button name, so level 1 clicks
    /// tu_level1.
    /// </summary>
    static void Race(int level, params string[] before)
    {
        Load("main_menu");
        Run(before);
        Run("click play_button", "click tarik_upih_button", "click tu_choose_level", "click tu_level" + level);
    }

    /// <summary>
    /// Presses space right away and then waits 8.3 seconds, letting the fly-over and the countdown
    /// that the first test times run their course.
    /// </summary>
    static void SkipToStart()
    {
        Run("hold space 0.1", "wait 8.3");
    }

    static float X(string name)
    {
        return GameObject.Find(name).transform.position.x;
    }

    [Fact]
    public void FlyOverAndCountdownStartTheRace()
    {
        Race(1, malay);
        string[] racers = { "player_object", "npc_object_1", "npc_object_2", "npc_object_3" };
        // The four racers start on lanes two units apart at y -3, -1, 1 and 3, and all of them sit
        // at x -2.
        Assert.Equal(new[] { -3f, -1f, 1f, 3f }, racers.Select(name => GameObject.Find(name).transform.position.y).OrderBy(y => y));
        Assert.All(racers, name => Assert.Equal(-2f, X(name)));
        Assert.False(Active("player_canvas"));
        float camera = X("main_camera");
        Run("wait 1");
        // During the fly-over the main camera travels about 10 units in one second. The check
        // compares to one decimal place.
        Assert.Equal(camera + 10, X("main_camera"), 1);

        // After space the main camera is still on at 3 seconds and off by 3.2, when the player
        // camera takes over.
        Run("hold space 0.1", "wait 2.9");
        Assert.True(Get<Camera>("main_camera").enabled);
        Run("wait 0.2");
        Assert.False(Get<Camera>("main_camera").enabled);
        Assert.True(Get<Camera>("player_camera").enabled);
        // The first value appears half a second after the switch and each later one a second
        // apart, ending with "MULA!".
        foreach (string shown in new[] { "4", "3", "2", "1", "MULA!" })
        {
            Run("wait " + (shown == "4" ? 0.5 : 1));
            Assert.Equal(shown, Text("countdown_text"));
        }
        Assert.False(Active("player_speed"));
        Run("wait 1");
        Assert.True(Active("player_canvas") && Active("player_speed"));
        Assert.StartsWith("Kelajuan : \n", Text("player_speed"));
        float[] start = racers.Select(X).ToArray();
        Run("wait 1");
        Assert.All(racers.Zip(start), pair => Assert.True(X(pair.First) > pair.Second));
    }

    [Fact]
    public void TapsAddSpeedThatDecaysToOneAndWAndSSteer()
    {
        Race(1);
        SkipToStart();
        playerController player = Get<playerController>("script_manager");
        float speed = player.playerXSpeed;
        Run("press d");
        // One tap of d adds 0.11 while the same step decays 0.02, a net 0.09. The a, left and
        // right keys count as taps too, so four taps give speed + 0.36.
        Assert.Equal(speed + 0.11f - 0.02f, player.playerXSpeed, 3);
        Run("press a", "press left", "press right");
        Assert.Equal(speed + 4 * 0.09f, player.playerXSpeed, 3);
        Assert.Equal("Speed : \n" + player.playerXSpeed.ToString("F1") + " KM/h", Text("player_speed"));

        float y = GameObject.Find("player_object").transform.position.y;
        Run("hold w 0.3");
        // Steering moves 3 units per second: 0.3 s of w raises y by 0.9, and 0.3 s of down brings
        // it back.
        Assert.Equal(y + 0.9f, GameObject.Find("player_object").transform.position.y, 2);
        Run("hold down 0.3");
        Assert.Equal(y, GameObject.Find("player_object").transform.position.y, 2);

        Run("wait 1.5");
        // After 1.5 s without taps the speed has decayed to its floor of 1, shown with one decimal
        // as 1.0.
        Assert.InRange(player.playerXSpeed, 0.99f, 1f);
        Assert.Equal("Speed : \n1.0 KM/h", Text("player_speed"));
    }

    [Fact]
    public void RivalsRunPacedByThePlayerAndEachStopsAtTheFinish()
    {
        Race(1);
        SkipToStart();
        npc_controller npcs = Get<npc_controller>("script_manager");
        string[] rivals = { "npc_object_1", "npc_object_2", "npc_object_3" };
        float[] start = rivals.Select(X).ToArray();
        Run("wait 1");
        Assert.All(rivals.Zip(start), pair => Assert.True(X(pair.First) > pair.Second));
        // Each rival speed must lie between 1 and the player's speed plus 2.25. With the player at
        // 1, for example, the bound is 3.25.
        float limit = 1 + Get<playerController>("script_manager").playerXSpeed + 1.25f;
        Assert.All(new[] { npcs.npc1Xspeed, npcs.npc2Xspeed, npcs.npc3Xspeed }, speed => Assert.InRange(speed, 1f, limit));
        Assert.All(new[] { 1, 2, 3 }, rival => Assert.True(Get<Animator>("npc_skeleton_" + rival).GetBool("player_run")));

        // Sixty seconds lets every rival reach the finish. All three stop between x 84 and 85,
        // stay put a second later and turn off their run animation.
        Run("wait 60");
        Assert.False(npcs.npc1_move || npcs.npc2_move || npcs.npc3_move);
        float[] stopped = rivals.Select(X).ToArray();
        Assert.All(stopped, x => Assert.InRange(x, 84f, 85f));
        Run("wait 1");
        Assert.Equal(stopped, rivals.Select(X));
        Assert.All(new[] { 1, 2, 3 }, rival => Assert.False(Get<Animator>("npc_skeleton_" + rival).GetBool("player_run")));
    }

    [Fact]
    public void ObstaclesSlowBoostersSpeedUpAndBordersPushBack()
    {
        Race(1);
        SkipToStart();
        // Level 1 spawns 31 obstacles and 6 boosters. The Theory below checks the counts for the
        // other levels.
        Assert.Equal(31, Engine.Scene().Count(obj => obj.name.StartsWith("obstacle_object")));
        Assert.Equal(6, Engine.Scene().Count(obj => obj.name.StartsWith("booster_object")));
        playerController player = Get<playerController>("script_manager");
        scoreHandler score = Get<scoreHandler>("script_manager");
        Transform body = GameObject.Find("player_object").transform;

        GameObject obstacle = GameObject.Find("obstacle_object0");
        // Moving obstacle_object0 one unit ahead of the player forces a hit within half a second.
        // The obstacle is hidden, speed drops to 1 and both obstacle counters become 1.
        obstacle.transform.position = body.position + new Vector3(1, 0);
        Run("wait 0.5");
        Assert.False(obstacle.activeSelf);
        Assert.InRange(player.playerXSpeed, 0.99f, 1f);
        Assert.Equal(1, score.obstacleScore);
        Assert.Equal(1, score.totalObstacleHit);

        GameObject booster = GameObject.Find("booster_object0");
        // A booster 0.8 units ahead is hit within 0.1 s and lifts the speed to about 2.
        booster.transform.position = body.position + new Vector3(0.8f, 0);
        Run("wait 0.1");
        Assert.False(booster.activeSelf);
        Assert.InRange(player.playerXSpeed, 1.9f, 2f);
        Assert.Equal(1, score.boosterScore);
        Assert.Equal(1, score.totalBoosterHit);

        // Holding w for 3 s runs into the top border, so y ends between 3.8 and 4.06 instead of 9
        // units up, and speed is back at 1. The bottom border mirrors this.
        Run("hold w 3");
        Assert.InRange(body.position.y, 3.8f, 4.06f);
        Assert.InRange(player.playerXSpeed, 0.99f, 1f);
        Run("hold s 3");
        Assert.InRange(body.position.y, -4.06f, -3.8f);
    }

    [Fact]
    public void FinishingLastShowsTheScoreboardAndANameShowsTheScore()
    {
        Race(1);
        SkipToStart();
        Assert.False(Active("scoreboard"));
        // After 100 s the player has finished last, stops moving and the scoreboard opens.
        Run("wait 100");
        Assert.False(Get<stopPlayer>("script_manager").playerAction);
        Assert.False(Get<Animator>("player_skeleton").GetBool("player_run"));
        Assert.True(Active("scoreboard"));
        float x = X("player_object");
        Run("wait 1");
        Assert.Equal(x, X("player_object"));

        Assert.Equal("Scoreboard", Text("scoreboard_title"));
        Assert.False(Active("warning"));
        // Submitting an empty name shows a warning and keeps the score hidden. A typed name hides
        // the input and fills in the score lines.
        Run("click submit");
        Assert.Equal("PLEASE FILL IN YOUR NAME ABOVE", Text("warning"));
        Assert.False(Active("final_score"));
        Run("type name_input Siti Aminah", "click submit");
        Assert.False(Active("player_input"));

        scoreHandler score = Get<scoreHandler>("script_manager");
        Assert.Equal("Siti Aminah", Text("score_name"));
        Assert.Equal("Placement : 4 (+1)", Text("score_placement"));
        Assert.Equal("Total obstacle hit (-1 per hit) : " + score.totalObstacleHit, Text("score_obstacles"));
        Assert.Equal("Total booster hit (+1 per hit) : " + score.totalBoosterHit, Text("score_boosters"));
        // The total is 1 for fourth place plus boosters minus obstacles, floored at 0. For
        // example, 1 booster and 1 obstacle give 1.
        Assert.Equal("Total score : " + Math.Max(0, 1 + score.totalBoosterHit - score.totalObstacleHit), Text("score_total"));
        Run("click quit");
        Assert.Equal("main_menu", Engine.sceneName);
    }

    [Fact]
    public void RivalsCountOnlyWhileThePlayerRacesAndTheScoreNeverGoesBelowZero()
    {
        Race(1, malay);
        SkipToStart();
        placementHandler placement = Get<placementHandler>("script_manager");
        scoreHandler score = Get<scoreHandler>("script_manager");
        Transform first = GameObject.Find("npc_object_1").transform;
        // Putting rival 1 past the finish and the player at 83.2 ends the race for the player in
        // second place within a second.
        first.position = new Vector3(84.2f, first.position.y);
        Get<playerController>("script_manager").playerXposition = 83.2f;
        Run("wait 1");
        Assert.False(Get<stopPlayer>("script_manager").playerAction);
        Assert.Equal(2, placement.placement);

        Transform second = GameObject.Find("npc_object_2").transform;
        // Rival 2 finishing after the player has stopped leaves the placement at 2, so rivals
        // count only while the player races.
        second.position = new Vector3(84.2f, second.position.y);
        Run("wait 1");
        Assert.False(Get<npc_controller>("script_manager").npc2_move);
        Assert.Equal(2, placement.placement);
        Run("type name_input Ali", "click submit");
        // Second place is worth 5 points. The Malay wording matches the Play.malay commands run
        // before the race.
        Assert.Equal("Kedudukan : 2 (+5)", Text("score_placement"));

        // Worked totals: 5 + 0 - 6 = -1 is floored to 0, and 5 + 3 - 1 = 7. The text refreshes
        // within 0.1 s of changing the counters.
        score.obstacleScore = 6;
        score.boosterScore = 0;
        Run("wait 0.1");
        Assert.Equal("Jumlah markah diperoleh : 0", Text("score_total"));
        score.obstacleScore = 1;
        score.boosterScore = 3;
        Run("wait 0.1");
        Assert.Equal("Jumlah markah diperoleh : 7", Text("score_total"));
    }

    [Theory]
    [InlineData(1, 31, 0.010f)]
    [InlineData(2, 41, 0.010f)]
    [InlineData(3, 51, 0.011f)]
    public void LevelSetsTheObstaclesAndTheSpeedDecay(int level, int obstacles, float decay)
    {
        Race(level);
        SkipToStart();
        Assert.Equal(obstacles, Engine.Scene().Count(obj => obj.name.StartsWith("obstacle_object")));
        playerController player = Get<playerController>("script_manager");
        float speed = player.playerXSpeed;
        Run("wait 0.5");
        // Half a second without taps applies 30 decay steps. At level 3 that is 30 × 0.011 = 0.33.
        Assert.Equal(speed - 30 * decay, player.playerXSpeed, 3);
    }

    [Fact]
    public void EscapePausesAndResumesAndThePauseMenuLeaves()
    {
        Race(1, malay);
        SkipToStart();
        Run("press escape");
        // Escape sets timeScale to 0 and opens the pause menu, here in Malay.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("pause_menu"));
        Assert.Equal("Permainan Terhenti", Text("pause_title"));
        Assert.Equal("Kembali Ke Menu", Text("pause_exit"));
        float x = X("npc_object_1");
        float playerX = X("player_object");
        float speed = Get<playerController>("script_manager").playerXSpeed;
        // While paused, waiting and ten d presses change neither the positions nor the speed.
        Run("wait 1", "press d 10");
        Assert.Equal(x, X("npc_object_1"));
        Assert.Equal(playerX, X("player_object"));
        Assert.Equal(speed, Get<playerController>("script_manager").playerXSpeed);

        Run("press escape");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("pause_menu"));
        Run("wait 0.5");
        Assert.True(X("npc_object_1") > x);
        Assert.True(X("player_object") > playerX);

        // Leaving from the pause menu loads the main menu with timeScale restored to 1.
        Run("press escape", "click pause_exit");
        Assert.Equal("main_menu", Engine.sceneName);
        Assert.Equal(1f, Time.timeScale);
    }
}
