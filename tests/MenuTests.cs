/*
 * Drives the level-select menu through StartTest's helpers: each test sends click, key, frame and
 * set commands to the running program, then checks which named objects are active, which sprite
 * names and skybox show, and the static fields of GlovalScripts. StartTest's constructor restores
 * those fields and restarts the program, so each test begins on the first panel with the same
 * values. Fly picks a stage and a level so that flight-scene objects can be checked after one
 * frame. Quitting and store links are seen only through Printed, which counts exact output lines.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu in "levelSelect", through levelmanageScript.</summary>
public class MenuTests : StartTest
{
    [Fact]
    public void PlayOpensTheStartScreen()
    {
        Do("click play_bttn_func");

        Assert.True(Active("start_pannel") && Active("plane_Obj"));
        Assert.False(Active("first_pannel"));
        Assert.True(GlovalScripts.show_banner_flag && GlovalScripts.show_ad_flag);
    }

    [Fact]
    public void ArrowsStepThePlaneWithinItsRangeAndTheFlightShowsIt()
    {
        // At index 0 a left click keeps the index at 0 and hides the left arrow, which marks the
        // lower bound.
        Do("click change_Plane left_arrow", "frames 1");
        Assert.Equal(0, GlovalScripts.gv_plane_Index);
        Assert.False(Active("l_Arrow"));

        // Five right clicks from 0 stop at 4, so 4 is the upper bound and the right arrow is
        // hidden there.
        for (int i = 0; i < 5; i++)
            Do("click change_Plane right_arrow");
        Do("frames 1");
        Assert.Equal(4, GlovalScripts.gv_plane_Index);
        Assert.False(Active("r_Arrow"));
        // Once the index moves from 3 to 4, the entry for plane 3 is no longer shown.
        Assert.False(Active("select_planes[3]"));

        Do("click change_Plane left_arrow", "frames 1");
        Assert.Equal(3, GlovalScripts.gv_plane_Index);
        Assert.True(Active("r_Arrow"));

        // Index 3, chosen in the menu, is what the flight scene shows, so the static index carries
        // across the scene load.
        Fly("Stage1", "level_2");
        Assert.True(Active("selected_planes[3]"));
        Assert.False(Active("selected_planes[4]"));
    }

    [Fact]
    public void StageChoiceSetsButtonsSceneryAndSkybox()
    {
        Do("click Stage_Select_Func Stage2", "frames 1");

        // Stage2 sets gv_stage_val to 1, and only the second button switches to its _2 sprite
        // while the others keep _1.
        Assert.Equal(new[] { "Pic1_1", "Pic2_2", "Pic3_1" }, new[] { 0, 1, 2 }.Select(i => Sprite("stage_button[" + i + "]").spriteName));
        Assert.True(Active("Ice_background") && Active("snow_Obj"));
        Assert.False(Active("Island_background") || Active("Mt_background"));
        Assert.Equal("sky_box[1]", RenderSettings.skybox.name);
        Assert.Equal(1, GlovalScripts.gv_stage_val);
    }

    [Fact]
    public void AnUnlistedStageChangesNothing()
    {
        // Stage3 sets the value to 2. Stage9 matches no stage, so all of Stage3's results stay.
        Do("click Stage_Select_Func Stage3", "click Stage_Select_Func Stage9", "frames 1");

        Assert.Equal(2, GlovalScripts.gv_stage_val);
        Assert.Equal("Pic3_2", Sprite("stage_button[2]").spriteName);
        Assert.True(Active("Mt_background"));
        Assert.Equal("sky_box[2]", RenderSettings.skybox.name);
    }

    [Fact]
    public void LevelChoiceLoadsTheFlightScene()
    {
        Do("click play_level_select_func");
        Assert.True(Active("level_pannel"));

        // level_7 gives index 6, one less than the number in the name.
        Do("click Level_Select_Func level_7");
        Assert.Equal(6, GlovalScripts.gv_level_Index);
        Assert.Equal("Jet Plane (2 Axis)", Engine.scene);
        Assert.IsType<GameUI>(Program.script);
    }

    [Fact]
    public void HighScoreScreenAndTheWaysBack()
    {
        Do("click play_bttn_func", "click score_bttn_func");
        Assert.True(Active("score_pannel"));
        Assert.False(Active("start_pannel"));

        Do("click back_first_func");
        Assert.True(Active("first_pannel"));

        Do("click play_level_select_func", "click back_main_menu_func");
        Assert.False(Active("level_pannel"));
        Assert.True(Active("first_pannel"));
    }

    [Fact]
    public void SoundTurnsOffAndOnAndStaysOffInTheFlight()
    {
        Do("click sound_func", "frames 1");
        Assert.True(AudioListener.pause);
        Assert.Equal("Sound_2", Sprite("sound_sprite").spriteName);

        Do("click sound_func", "frames 1");
        Assert.False(AudioListener.pause);
        Assert.Equal("Sound_1", Sprite("sound_sprite").spriteName);

        Fly("Stage1", "level_2");
        Do("set audio_stop true", "frames 1");
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void EscapeOpensTheExitScreenNoGoesBackAndYesQuits()
    {
        Do("key Escape", "frames 1");
        Assert.True(Active("exit_pannel"));
        Assert.False(Active("first_pannel"));

        Do("click no_func", "frames 1");
        Assert.False(Active("exit_pannel"));
        Assert.True(Active("first_pannel"));

        // Escape followed by no also closes the level and score panels.
        Do("click play_bttn_func", "click play_level_select_func", "key Escape", "frames 1", "click no_func");
        Assert.False(Active("level_pannel"));
        Do("click play_bttn_func", "click score_bttn_func", "key Escape", "frames 1", "click no_func");
        Assert.False(Active("score_pannel"));

        // Main reads its commands from console input. Yes must print Quit exactly once and must
        // not reload the menu scene.
        Console.SetIn(new StringReader("click yes_func\nshow\n"));
        Program.Main();
        Assert.Equal(1, Printed("Quit"));
        Assert.Equal(0, Printed("scene levelSelect"));
    }

    [Fact]
    public void MoreGamesAndRateOpenTheirStorePages()
    {
        Do("click More_Button", "click Rate_Button");

        // Each button prints exactly one OpenURL line: More_Button opens the developer page and
        // Rate_Button opens the app's page.
        Assert.Equal(1, Printed("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio"));
        Assert.Equal(1, Printed("OpenURL https://play.google.com/store/apps/details?id=com.example.f18.fighter.combat.warfare"));
    }
}
