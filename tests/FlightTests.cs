/*
 * Checks the flight scene end to end: each test starts with Fly on a stage and level, drives the
 * scene with commands of the start's language (set, tilt, slide, click, key, frames) and then
 * reads objects by name, widget values and GlovalScripts fields. A frame is one sixtieth of a
 * second while timeScale is 1, so frame counts stand for times: 30 frames is half a second and 300
 * is five seconds. Values written with set land in static fields, and several tests check that
 * entering a level resets them.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;
using Xunit;

/// <summary>The flight scene "Jet Plane (2 Axis)", through GameUI and the tilt control.</summary>
public class FlightTests : StartTest
{
    /// <summary>
    /// Looked up on every use, as each scene load clears the objects and builds a new plane.
    /// </summary>
    static AeroplaneController Plane
    {
        get { return Find("player_plane_Obj").GetComponent<AeroplaneController>(); }
    }

    static PlayerController Player
    {
        get { return Find("player_plane_Obj").GetComponent<PlayerController>(); }
    }

    [Fact]
    public void LevelStartsAirborneWithItsTerrainEnemiesAndPlane()
    {
        // Both values are set before the level starts and checked at the end against 100 and 2, so
        // entering the level must reset them.
        Do("set player_HP 40", "set gv_rocket_Count 0");
        Fly("Stage2", "level_2");

        // ice_two_land_enemys is wired with seven entries that all start hidden; for level_2 only
        // the first is shown.
        Assert.True(Active("ice_land_two") && Active("ice_two_land_enemys[0]"));
        Assert.False(Active("ice_two_land_enemys[1]"));
        // An airborne start: 1589 up, the wheels hidden and the speed slider at full.
        Assert.False(Active("weel_Obj"));
        Assert.Equal(1589f, Find("player_plane_Obj").transform.position.y);
        Assert.Equal(1f, Find("speedSlider").GetComponent<UISlider>().value);
        Assert.True(Active("selected_planes[0]") && Active("bomb_bttn") && Active("rocket_bttn"));
        Assert.Equal(100, GlovalScripts.player_HP);
        Assert.Equal(2, GlovalScripts.gv_rocket_Count);
    }

    [Fact]
    public void Stage3Level5HidesTheWheelsLikeTheOtherAirborneLevels()
    {
        Fly("Stage3", "level_5");

        Assert.False(Active("weel_Obj"));
    }

    [Fact]
    public void FirstStageStartsSomeLevelsOnTheGroundAndTheFirstWithoutWeapons()
    {
        // Level 7 of the first stage starts on the ground at height 0, with the wheels shown, an
        // empty briefing and the bomb button on.
        Fly("Stage1", "level_7");
        Assert.Equal(0f, Find("player_plane_Obj").transform.position.y);
        Assert.True(Active("weel_Obj"));
        Assert.Equal(string.Empty, Text("brifing_label"));
        Assert.True(Active("bomb_bttn"));

        // Back to level select and into level_1 by its button name; one frame lets the new scene's
        // Start run.
        Do("click Level_selcet_return_func", "click Level_Select_Func level_1", "frames 1");
        Assert.Equal("Take off!", Text("brifing_label"));
        Assert.False(Active("bullet_bttn") || Active("rocket_bttn") || Active("bomb_bttn"));
    }

    [Fact]
    public void TiltSteersThePlane()
    {
        Fly("Stage2", "level_2");
        // Thirty frames is half a second; the raw y of -0.2 comes out as an inp_Y of 0.3, so the
        // tilt is converted rather than copied.
        Do("tilt 0.3 -0.2 0", "frames 30");

        Assert.Equal(0.3, GlovalScripts.inp_X, 2);
        Assert.Equal(0.3, GlovalScripts.inp_Y, 2);
        Assert.Equal(1589f, GlovalScripts.player_height_val);
        Assert.True(Plane.RollAngle > 0.1f && Plane.PitchAngle > 0.1f && Plane.Throttle > 0.1f);
    }

    [Fact]
    public void FullTiltIsClampedAndThePlaneSettlesAtTheWantedAngle()
    {
        Fly("Stage2", "level_2");
        // The x of 3 is clamped to 1, and 600 frames give ten seconds to settle.
        Do("tilt 3 -0.5 0", "frames 600");

        Assert.Equal(1f, GlovalScripts.inp_X);
        // 1.5 times 80 degrees is 120 degrees, about 2.094 radians, checked to two places.
        Assert.Equal(1.5 * 80 * Mathf.Deg2Rad, Plane.RollAngle, 2);
        Assert.Equal(0, Plane.PitchAngle, 2);
        // Move raises the throttle by its input each second and clamps it at 1, so after ten
        // seconds it sits at or just under 1.
        Assert.InRange(Plane.Throttle, 0.99f, 1f);
    }

    [Fact]
    public void SpentBombAndRocketsDrainTheirGaugesThenRefill()
    {
        Fly("Stage2", "level_2");
        // 20 frames is a third of a second, too early for a refill, so both gauges are partly
        // drained.
        Do("set gv_bomb_Count 0", "set gv_rocket_Count 0", "frames 20");
        Assert.InRange(Sprite("bomb_fillamount_sprite").fillAmount, 0.01f, 0.5f);
        Assert.InRange(Sprite("rocket_fillamount_sprite").fillAmount, 0.01f, 0.5f);
        Assert.Equal("0", Text("bomb_Count"));

        // After 270 frames in all, four and a half seconds, the counts are back to one bomb and
        // two rockets, and the gauges are full.
        Do("frames 250");
        Assert.Equal(1, GlovalScripts.gv_bomb_Count);
        Assert.Equal(2, GlovalScripts.gv_rocket_Count);
        Assert.Equal(1f, Sprite("bomb_fillamount_sprite").fillAmount);
        Assert.Equal(1f, Sprite("rocket_fillamount_sprite").fillAmount);
        Assert.Equal("1", Text("bomb_Count"));
        Assert.Equal("2", Text("missile_Count"));
    }

    [Fact]
    public void OneRocketLeftShowsAHalfGaugeWithNoRefill()
    {
        Fly("Stage2", "level_2");
        // One rocket shows as a half gauge, and the count stays at one through 120 frames, two
        // seconds.
        Do("set gv_rocket_Count 1", "frames 120");

        Assert.Equal(0.5, Sprite("rocket_fillamount_sprite").fillAmount, 2);
        Assert.Equal(1, GlovalScripts.gv_rocket_Count);
    }

    [Fact]
    public void HealthBarAndAltitudeWarnings()
    {
        Fly("Stage1", "level_2");
        // HP 40 gives a fill of 0.4 and a height of 3500 turns on the high warning; -50 below
        // swaps it for the low one.
        Do("set player_HP 40", "set player_pos 0 3500 0", "frames 2");
        Assert.Equal(0.4, Sprite("player_damage_Sprite").fillAmount, 3);
        Assert.True(Active("danger_red_sprite"));
        Assert.False(Active("danger_1"));

        Do("set player_pos 0 -50 0", "frames 1");
        Assert.False(Active("danger_red_sprite"));
        Assert.True(Active("danger_1"));
    }

    [Fact]
    public void LowAltitudeWarningIsForTheFirstStageOnly()
    {
        Fly("Stage2", "level_2");
        // The same height of -50 on stage 2 leaves the low warning off.
        Do("set player_pos 0 -50 0", "frames 1");

        Assert.False(Active("danger_1"));
    }

    [Fact]
    public void BriefingAndHintsOfTheFirstLevel()
    {
        Fly("Stage1", "level_1");
        Assert.True(Active("brifing_label") && Active("level1_hand_V_Obj"));

        // Half speed with the flag swaps the first hint for the changed one; speed 0 hides that
        // one again.
        Do("slide 0.5", "set chang_brifing_flag true", "frames 1");
        Assert.False(Active("level1_hand_V_Obj"));
        Assert.True(Active("level1_hand_V_Obj_chang"));
        Do("slide 0", "frames 1");
        Assert.False(Active("level1_hand_V_Obj_chang"));

        Do("set gv_level1_out_flag true", "frames 1");
        Assert.Equal("swip left or right!", Text("brifing_label"));
        Assert.True(Active("hand_obj") && Active("black_obj"));

        // 180 frames is three seconds after the flag.
        Do("set player_jalong_flag true", "frames 180");
        Assert.Equal("Land to the aircraft!", Text("brifing_label"));
        Assert.False(Active("hand_obj") || Active("black_obj"));
    }

    [Fact]
    public void BriefingLabelHidesFiveSecondsAfterItWasLastFlagged()
    {
        Fly("Stage2", "level_2");
        // 290 frames is about 4.83 seconds and 310 about 5.17, so the label hides between them.
        Do("frames 290");
        Assert.True(Active("brifing_label"));

        Do("frames 20");
        Assert.False(Active("brifing_label"));
    }

    [Fact]
    public void PerfectSpriteTweensInAndOut()
    {
        Fly("Stage2", "level_2");
        // After one second the sprite is at height 138; after 3.5 seconds in all it has moved out
        // to x -1500 and the flag is cleared.
        Do("set gv_perfect_flag true", "frames 60");
        Assert.Equal(138f, Find("perfect_sprite_Obj").transform.position.y, 1);

        Do("frames 150");
        Assert.Equal(-1500f, Find("perfect_sprite_Obj").transform.position.x, 1);
        Assert.False(GlovalScripts.gv_perfect_flag);
    }

    [Fact]
    public void ZoomEasesBothCamerasInAndOut()
    {
        Fly("Stage2", "level_2");
        // Ten frames after each click both cameras' field of view has reached 30, then 60 again,
        // checked to whole degrees.
        Do("click Zoom_func", "frames 10");
        Assert.Equal("Zoom_2", Sprite("zoom_sprite").spriteName);
        Assert.Equal(30, Find("Main Camera").camera.fieldOfView, 0);
        Assert.Equal(30, Find("cockpit_camera").camera.fieldOfView, 0);

        Do("click Zoom_func", "frames 10");
        Assert.Equal("Zoom_1", Sprite("zoom_sprite").spriteName);
        Assert.Equal(60, Find("Main Camera").camera.fieldOfView, 0);
        Assert.Equal(60, Find("cockpit_camera").camera.fieldOfView, 0);
    }

    [Fact]
    public void PauseFreezesTheGameAndResumeRunsIt()
    {
        Fly("Stage2", "level_2");
        // Pause works only once start_brifing_flag is set; Mode 2 comes with time stopped and the
        // player's controls off.
        Do("set start_brifing_flag true", "click pause_func", "frames 1");
        Assert.Equal(2, UI.Mode);
        Assert.True(Active("stop_pannel"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Player.Active);

        Do("click resume_func", "frames 1");
        Assert.Equal(0, UI.Mode);
        Assert.False(Active("stop_pannel"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Player.Active);
    }

    [Fact]
    public void PauseWaitsForTheBriefingFlagsAndEscapeForItsEnd()
    {
        Fly("Stage2", "level_2");
        // Escape is down only in the frame after the key command; without brifing_end_flag neither
        // it nor the button pauses.
        Do("click pause_func", "key Escape", "frames 2");
        Assert.Equal(0, UI.Mode);
        Assert.Equal(1f, Time.timeScale);

        Do("set brifing_end_flag true", "key Escape", "frames 2");
        Assert.Equal(2, UI.Mode);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void DeathShowsTheDeadScreenAndFreezesFiveSecondsLater()
    {
        Fly("Stage2", "level_2");
        // The radar appears once the briefing has ended.
        Do("set brifing_end_flag true", "frames 1");
        Assert.True(Active("radar"));

        // After 290 frames Mode is 1 and time still runs; it stops only after 20 more frames, past
        // five seconds.
        Do("set time_dead_flag true", "frames 290");
        Assert.Equal(1, UI.Mode);
        Assert.True(Active("dead_pannel") && Active("dead_sprite"));
        Assert.False(Active("radar"));
        Assert.False(Player.Active);
        Assert.Equal(1f, Time.timeScale);

        Do("frames 20");
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void SuccessShowsItsScreenAndFreezes()
    {
        Fly("Stage2", "level_2");
        // Success follows a frame with brifing_end_flag; it sets Mode 3 and stops time within one
        // frame.
        Do("set brifing_end_flag true", "frames 1", "set Chang_Level_Succese_flag true", "frames 1");

        Assert.True(Active("succes_pannel"));
        Assert.False(Active("radar"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(3, UI.Mode);
    }

    [Fact]
    public void DeathWinsOverSuccess()
    {
        Fly("Stage2", "level_2");
        // With death flagged a frame earlier, the success screen stays hidden and Mode stays 1.
        Do("set time_dead_flag true", "frames 1", "set Chang_Level_Succese_flag true", "frames 1");

        Assert.False(Active("succes_pannel"));
        Assert.Equal(1, UI.Mode);
    }

    [Fact]
    public void AfterALevelTheButtonsLoadTheirScenesWithTimeRunning()
    {
        Fly("Stage2", "level_2");
        // Each button needs the success screen up from a frame earlier; time runs again in each
        // new scene.
        Do("set Chang_Level_Succese_flag true", "frames 1", "click next_level", "frames 1");
        Assert.Equal(2, GlovalScripts.gv_level_Index);
        Assert.False(Active("succes_pannel"));
        Assert.Equal(1f, Time.timeScale);

        Do("set Chang_Level_Succese_flag true", "frames 1", "click replay_func", "frames 1");
        Assert.Equal(2, GlovalScripts.gv_level_Index);
        Assert.Equal(0, UI.Mode);
        Assert.Equal(1f, Time.timeScale);

        // No frames follow, as the click ends its own frame and so loads the level select at once.
        Do("set Chang_Level_Succese_flag true", "frames 1", "click main_menu_func");
        Assert.Equal("levelSelect", Engine.scene);
        Assert.Equal(1f, Time.timeScale);

        Fly("Stage2", "level_2");
        Do("set Chang_Level_Succese_flag true", "frames 1", "click Level_selcet_return_func", "frames 1");
        Assert.Equal("levelSelect", Engine.scene);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void NextLevelAfterTheTwentiethStartsTheNextStageAndNothingAfterTheLast()
    {
        Fly("Stage1", "level_20");
        Do("set Chang_Level_Succese_flag true", "frames 1", "click next_level", "frames 1");
        // After stage 1's twentieth level the index goes back to 0 and the stage value to 1.
        Assert.Equal(0, GlovalScripts.gv_level_Index);
        Assert.Equal(1, GlovalScripts.gv_stage_val);
        Assert.Equal(0, UI.Mode);
        Assert.Equal(1f, Time.timeScale);

        Do("click main_menu_func");
        Fly("Stage3", "level_20");
        GameUI last = UI;
        Do("click next_level");

        // On the last stage's last level next_level changes nothing: the index stays 19 and the
        // GameUI read before the click is the same object after it, so no scene was loaded.
        Assert.Equal(19, GlovalScripts.gv_level_Index);
        Assert.Same(last, UI);
    }

    [Fact]
    public void RingPlaysOnceAndButtonsClickOnlyWhileAudioIsOn()
    {
        Fly("Stage2", "level_2");
        // The ring plays clip2 once over three frames, and the button click plays audioClip once.
        Do("set ring_sound_flag true", "frames 3", "click resume_func", "frames 2");
        Assert.Equal(1, Printed("PlayOneShot clip2"));
        Assert.Equal(1, Printed("PlayOneShot audioClip"));

        // With audio_stop set, the same click plays nothing more.
        Do("set audio_stop true", "click resume_func", "frames 2");
        Assert.Equal(1, Printed("PlayOneShot audioClip"));
    }

    [Fact]
    public void HandlersRaiseTheAdFlags()
    {
        Fly("Stage2", "level_2");
        // Entering the level raises the banner and ad flags but not show_ad_flag.
        Assert.True(GlovalScripts.hide_banner_flag && GlovalScripts.g_admob_flag);
        Assert.False(GlovalScripts.show_ad_flag);

        Do("click admob_func");
        Assert.True(GlovalScripts.show_ad_flag);

        // After g_admob_flag is cleared, the pause click raises it again.
        Do("set g_admob_flag false", "set start_brifing_flag true", "click pause_func");
        Assert.True(GlovalScripts.g_admob_flag);
    }
}
