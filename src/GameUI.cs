/*
 * Runs the in-flight HUD and the match flow of the game scene by reading and writing the static
 * fields of GlovalScripts that other scripts share. Start reads the stage, level and plane index.
 * It uses them to place the player, enable that level's scenery and enemies, and reset per-run
 * counters. Update polls the shared flags each frame to drive audio, the weapon gauges and
 * buttons, the warning sprites, the briefing and tutorial timers, success detection and camera
 * zoom. OnGUI acts on Mode (0 play, 1 dead, 2 paused, 3 success), and the public button handlers
 * change Mode, the time scale and the flags, or load scenes.
 */
using UnityEngine;

public class GameUI : MonoBehaviour
{
    public GUISkin skin;
    public Texture2D Logo;
	/// <summary>
	/// Selects the branch OnGUI runs on each GUI event. Update sets it to 3 on success, OnGUI sets
	/// 1 when time_dead_flag is up and 2 on Escape, pause_func sets 2 and resume_func sets 0.
	/// </summary>
	public int Mode;

	/// <summary>
	/// Its fill is copied from hp_val every Update, while hp_val is recomputed in OnGUI, so the bar
	/// shows the health from the latest GUI pass.
	/// </summary>
	public UISprite player_damage_Sprite;
	public UISprite missile_Sprite_fillamount;
	/// <summary>
	/// Start sets it to 1 for every airborne start; in level 0, Update reads it to decide which
	/// tutorial hand prompt stays visible.
	/// </summary>
	public UISlider speedSlider;

	//sound
	
	public AudioClip audioClip;
	/// <summary>
	/// Played once by Update when GlovalScripts.ring_sound_flag is raised, which pause_func does on
	/// every press.
	/// </summary>
	public AudioClip clip2;
	/// <summary>
	/// Both clips play through this source; Update checks it for null only before playing
	/// audioClip, not before clip2.
	/// </summary>
	public AudioSource source;
	public AudioSource source_1;

	//selectable planes
	public GameObject[] selected_planes;

	//pannels
    public GameObject dead_pannel;
    /// <summary>
    /// Shown by Update on level success and hidden again whenever the player is dead, both in
    /// Update and in OnGUI mode 1.
    /// </summary>
    public GameObject succes_pannel;
    /// <summary>
    /// Shown by OnGUI mode 2 and hidden only by resume_func.
    /// </summary>
    public GameObject stop_pannel;
	/// <summary>
	/// Hidden whenever another screen takes over (success, death, pause) and shown again by
	/// resume_func.
	/// </summary>
	public GameObject window_pannel;

	//others

	public GameObject perfect_sprite_Obj;
	public GameObject stone_mt_2;

	public GameObject island_obj;
	/// <summary>
	/// Enabled by Start for stage 1 levels 0, 2, 4, 5, 7, 10, 12, 15 and 19.
	/// </summary>
	public GameObject ice_obj;
	public GameObject stone_obj;

	//cameras
	public GameObject cockpit_camera;

	/// <summary>
	/// Shown in every stage while GlovalScripts.player_pos.y is above 3000, and hidden otherwise.
	/// </summary>
	public GameObject danger_red_sprite;
	/// <summary>
	/// Used only in stage 0, where it is shown while player_pos.y is below -30.
	/// </summary>
	public GameObject danger_1;

	/// <summary>
	/// Enabled for stage 1 levels 1, 3, 6, 8, 9 and 11, together with the first few entries of
	/// ice_two_land_enemys.
	/// </summary>
	public GameObject ice_land_two;

	bool zoom_flag;

	/// <summary>
	/// While true, Update keeps brifing_label visible and counts down brifing_show_time, then
	/// clears the flag when the time runs out.
	/// </summary>
	bool brifing_flag;
	/// <summary>
	/// Read only when GlovalScripts.audio_stop is true: true unpauses the AudioListener and false
	/// pauses it. pause_func and the first success frame set it, and resume_func clears it.
	/// </summary>
	bool audio_pause_resume_flag;

	/// <summary>
	/// Zoom_func swaps its sprite name between Zoom_1 and Zoom_2 to match the shared zoom state.
	/// </summary>
	public UISprite zoom_sprite;
	public UILabel brifing_label;
	/// <summary>
	/// hand_obj and black_obj form the level-0 swipe hint overlay that Update shows while
	/// gv_level1_out_flag is set.
	/// </summary>
	public GameObject  hand_obj;
	public GameObject  black_obj;

	/// <summary>
	/// The three weapon buttons are hidden by Start only in stage 0 level 0. Update re-enables them
	/// every frame in stage 0 at any other level, and in other stages whenever riRuck_falg is true.
	/// </summary>
	public GameObject bullet_bttn;
	public GameObject  rocket_bttn;
	public GameObject  bomb_bttn;

	/// <summary>
	/// Hidden by Update in level 0 as soon as speedSlider rises above 0; nothing here shows it
	/// again.
	/// </summary>
	public GameObject level1_hand_V_Obj;
	/// <summary>
	/// Shown in level 0 once chang_brifing_flag is raised, but hidden in any frame where that flag
	/// is set and the slider sits at exactly 0.
	/// </summary>
	public GameObject level1_hand_V_Obj_chang;

	public GameObject Start_Obj;

	//player plane object
	public GameObject player_plane_Obj;
	/// <summary>
	/// Shown in mode 0 once brifing_end_flag is set; success, death and pause hide it, and
	/// resume_func shows it again.
	/// </summary>
	public GameObject radar;

	//bomb and rocket
	
	public UILabel missile_Count;
	/// <summary>
	/// Both count labels are rewritten every Update from gv_rocket_Count and gv_bomb_Count, so they
	/// follow changes made anywhere.
	/// </summary>
	public UILabel bomb_Count;

	/// <summary>
	/// Rocket gauge: full at two rockets, eased to 0.5 at one and to 0 at none before the automatic
	/// refill.
	/// </summary>
	public UISprite rocket_fillamount_sprite;
	/// <summary>
	/// Bomb gauge for a single bomb: eased toward 1 while one is held, drained to 0 when spent,
	/// then refilled.
	/// </summary>
	public UISprite bomb_fillamount_sprite;

	/// <summary>
	/// Raised once the empty rocket gauge drains below 0.01; while set, the gauge eases back to 1,
	/// and the count is restored to 2 when the gauge passes 0.95.
	/// </summary>
	bool rocket_fill_flag;
	/// <summary>
	/// Same refill latch as rocket_fill_flag, but it restores one bomb; it also blocks the drain
	/// branch, so the drain and the refill never run in the same frame.
	/// </summary>
	bool bomb_fill_flag;
	/// <summary>
	/// Set by the button handlers; the next Update with audio enabled plays audioClip once and
	/// clears it.
	/// </summary>
	bool once_volume_flag;


	/// <summary>
	/// Disabled by Start in every branch that sets the airborne start.
	/// </summary>
	public GameObject weel_Obj;
	
	//two_land enemys
	public GameObject[] ice_two_land_enemys;
	
	//for ice enemys for island
	public GameObject[] ice_island_Enemy_Base_Enemy;
	
	//island enemy base
	public GameObject ice_base_island;
	/// <summary>
	/// Turned off by Start for stage 1 levels 14, 17 and 18, which show ice_base_island without
	/// enabling any of its enemies.
	/// </summary>
	public GameObject ice_island_base;


	/// <summary>
	/// Shown in OnGUI mode 1 with the dead panel.
	/// </summary>
	public GameObject dead_sprite;



	/// <summary>
	/// Player health scaled to 0..1 by OnGUI (HP 100 gives 1.0) and copied into the damage bar by
	/// Update.
	/// </summary>
	float hp_val=1.0f;

	//wait for 3 second  to show perfect very goods to play 
	float perfect_time=3.0f;


	/// <summary>
	/// Counts down only while the level-0 swipe hint is up. The hint ends once this is below 0 and
	/// player_jalong_flag is true, and nothing here resets it.
	/// </summary>
	float black_time=3.0f;
	/// <summary>
	/// Reset to 5 each time the briefing label hides, so a raise of brifing_flag after that shows
	/// the label for a fresh 5 seconds; a raise while the label is visible does not extend it.
	/// </summary>
	float brifing_show_time=5.0f;

	/// <summary>
	/// Countdown for OnGUI mode 3; once it drops below 0, that branch holds the time scale at 0.
	/// </summary>
	float mode3_time=5.0f; 

	float rocket_fill_time=3.0f;
	float bomb_fill_time=3.0f;

	//wait for dead screen after displaying 
	float dead_time=5.0f;

	/// <summary>
	/// Hidden on pause, success and death; resume_func shows it again.
	/// </summary>
	public GameObject bomb_camera;
	//dead time start flag
	bool dead_time_start_flag;


	/// <summary>
	/// Lets the success branch request an ad and set audio_pause_resume_flag only on the first
	/// frame of success, not on every frozen frame after it.
	/// </summary>
	bool once_succes_flag;
	/// <summary>
	/// One-shot guard for mode 1: the dead-screen countdown and the ad request start once, even
	/// though OnGUI runs mode 1 many times.
	/// </summary>
	bool once_failed_flag;

	/// <summary>
	/// Runs once per scene load, in this order: audio state, stage and level placement, per-run
	/// resets, plane selection, then tutorial UI.
	/// </summary>
	void Start ()
	{
		// stop_pause_skid_flag is cleared only when audio is on; with audio stopped it keeps the
		// value it had before the load.
		if (GlovalScripts.audio_stop == true) {
		} else {
			GlovalScripts.stop_pause_skid_flag=false;
		}

		// The listener's pause state follows the saved audio setting from the first frame; Update
		// keeps adjusting it only while audio_stop is true.
		if (GlovalScripts.audio_stop == true) {
			AudioListener.pause=true;
		} else {
			AudioListener.pause=false;
		}

		// Each run starts with two rockets, which matches the full rocket gauge; gv_bomb_Count is
		// left as it was.
		GlovalScripts.gv_rocket_Count=2;

		GlovalScripts.pause_flag=false;

		//dont show radar flag
		GlovalScripts.radarDontShowFlag=false;

		// Stage 1: every level from 0 to 19 starts airborne at the same point with full speed,
		// raised flags and the wheels hidden. The levels differ only in which scenery and enemy
		// objects they enable.
		if (GlovalScripts.gv_stage_val == 1) {

			if (GlovalScripts.gv_level_Index == 0) {
				// Same spawn vector as almost every other branch; riRuck_falg and
				// fly_Up_state_flag are raised for other scripts to read, and gv_speed_val is set
				// to match the slider.
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 1) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_land_two.gameObject.SetActive (true);
				// Two-land levels enable a growing prefix of ice_two_land_enemys: 1 entry at level
				// 1, then 2, 3, 5, 5 and 7 at levels 3, 6, 8, 9 and 11.
				ice_two_land_enemys [0].gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 2) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 3) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_land_two.gameObject.SetActive (true);
				ice_two_land_enemys [0].gameObject.SetActive (true);
				ice_two_land_enemys [1].gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 4) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 5) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 6) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_land_two.gameObject.SetActive (true);
				ice_two_land_enemys [0].gameObject.SetActive (true);
				ice_two_land_enemys [1].gameObject.SetActive (true);
				ice_two_land_enemys [2].gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 7) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 8) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_land_two.gameObject.SetActive (true);
				ice_two_land_enemys [0].gameObject.SetActive (true);
				ice_two_land_enemys [1].gameObject.SetActive (true);
				ice_two_land_enemys [2].gameObject.SetActive (true);
				ice_two_land_enemys [3].gameObject.SetActive (true);
				ice_two_land_enemys [4].gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 9) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_land_two.gameObject.SetActive (true);
				ice_two_land_enemys [0].gameObject.SetActive (true);
				ice_two_land_enemys [1].gameObject.SetActive (true);
				ice_two_land_enemys [2].gameObject.SetActive (true);
				ice_two_land_enemys [3].gameObject.SetActive (true);
				ice_two_land_enemys [4].gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 10) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 11) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_land_two.gameObject.SetActive (true);
				ice_two_land_enemys [0].gameObject.SetActive (true);
				ice_two_land_enemys [1].gameObject.SetActive (true);
				ice_two_land_enemys [2].gameObject.SetActive (true);
				ice_two_land_enemys [3].gameObject.SetActive (true);
				ice_two_land_enemys [4].gameObject.SetActive (true);
				ice_two_land_enemys [5].gameObject.SetActive (true);
				// Level 11 indexes up to entry 6, so ice_two_land_enemys must hold at least seven
				// objects, or this line throws and the rest of Start is skipped.
				ice_two_land_enemys [6].gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 12) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 13) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				// Island-base levels 13 and 16 enable the first 5 and 7 entries of
				// ice_island_Enemy_Base_Enemy, so that array also needs at least seven objects.
				ice_base_island.gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [0].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [1].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [2].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [3].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [4].gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 14) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_base_island.gameObject.SetActive (true);
				// Levels 14, 17 and 18 show the island while switching ice_island_base off, and
				// enable no enemies from the arrays.
				ice_island_base.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 15) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 16) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_base_island.gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [0].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [1].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [2].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [3].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [4].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [5].gameObject.SetActive (true);
				ice_island_Enemy_Base_Enemy [6].gameObject.SetActive (true);
			} else if (GlovalScripts.gv_level_Index == 17) {
			
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_base_island.gameObject.SetActive (true);
				ice_island_base.gameObject.SetActive (false);

			} else if (GlovalScripts.gv_level_Index == 18) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_base_island.gameObject.SetActive (true);
				ice_island_base.gameObject.SetActive (false);

			} else if (GlovalScripts.gv_level_Index == 19) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;
				weel_Obj.gameObject.SetActive (false);
				ice_obj.gameObject.SetActive (true);
					
			}
		}

		else if (GlovalScripts.gv_stage_val == 2) {

			// Stage 2 starts every level from 0 to 19 airborne the same way but enables no extra
			// scenery or enemies here.
			if (GlovalScripts.gv_level_Index == 0) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 1) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 2) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 3) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);

			} else if (GlovalScripts.gv_level_Index == 4) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);

			} else if (GlovalScripts.gv_level_Index == 5) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);


			} else if (GlovalScripts.gv_level_Index == 6) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 7) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 8) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 9) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 10) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 11) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 12) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 13) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 14) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 15) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 16) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 17) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);

			} else if (GlovalScripts.gv_level_Index == 18) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);

			} else if (GlovalScripts.gv_level_Index == 19) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			}
		}



		// Stage 0 is checked after the stage 1 and 2 chain. Levels 1, 2, 4, 5, 7 and 10 to 19
		// start airborne; levels 0, 3 and 9 match no branch, so the plane keeps its scene
		// position.
		if (GlovalScripts.gv_stage_val == 0) {

			if (GlovalScripts.gv_level_Index == 2) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);

			} else if (GlovalScripts.gv_level_Index == 4) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);


			} else if (GlovalScripts.gv_level_Index == 1) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 5) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			} else if (GlovalScripts.gv_level_Index == 6) {
				// Levels 6 and 8 only move the plane to height 0 at the same x and z, leaving the
				// slider, speed, flags and wheels as the scene set them.
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 0f, -634.4248f);	

			} else if (GlovalScripts.gv_level_Index == 7) {
				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);


			} else if (GlovalScripts.gv_level_Index == 8) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 0f, -634.4248f);	

			} else if (GlovalScripts.gv_level_Index > 9) {

				player_plane_Obj.transform.position = new Vector3 (210.7135f, 1589f, -634.4248f);	
				speedSlider.value = 1.0f;
				GlovalScripts.riRuck_falg = true;
				GlovalScripts.gv_speed_val = 1.0f;
				GlovalScripts.fly_Up_state_flag = true;

				weel_Obj.gameObject.SetActive (false);
			}
		}

		// Per-run resets follow: full health (100, which OnGUI turns into a full bar), no pending
		// success or hit signal, no zoom and a zero kill count.
		GlovalScripts.player_HP = 100;
        GlovalScripts.Chang_Level_Succese_flag = false;
        GlovalScripts.plane_hit_jindong_flag = false;

		//dont zoom at first
		GlovalScripts.gv_zoom_flag=false;
		GlovalScripts.gv_level1_out_flag = false;
		GlovalScripts.chang_brifing_flag = false;

		GlovalScripts.gv_enemy_killed_count = 0;

		//if selected one palne than apply to game
		if (GlovalScripts.gv_plane_Index == 0) {
			// gv_plane_Index enables one of the first five selected_planes; any other value leaves
			// all of them as the scene set them.
			selected_planes[0].gameObject.SetActive(true);
		} else if (GlovalScripts.gv_plane_Index == 1) {
			selected_planes[1].gameObject.SetActive(true);
		} else if (GlovalScripts.gv_plane_Index == 2) {
			selected_planes[2].gameObject.SetActive(true);
		} else if (GlovalScripts.gv_plane_Index == 3) {
			selected_planes[3].gameObject.SetActive(true);
		}  else if (GlovalScripts.gv_plane_Index == 4) {
			selected_planes[4].gameObject.SetActive(true);
		} 

		//for first time trial we don't need any beggage things
		if (GlovalScripts.gv_level_Index == 0 && GlovalScripts.gv_stage_val == 0) {

			//first time things
			bullet_bttn.gameObject.SetActive(false);
			// Hiding the buttons here lasts only in stage 0 level 0, because Update re-enables
			// them every frame at any other stage-0 level.
			rocket_bttn.gameObject.SetActive(false);
			bomb_bttn.gameObject.SetActive(false);
		}

		if (GlovalScripts.gv_level_Index == 0) {
			// The take-off text appears at level 0 of every stage; other levels clear the label,
			// and brifing_flag below shows it for 5 seconds either way.
			brifing_label.text = "Take off!";
		} else {
			brifing_label.text = string.Empty;
		}


		brifing_flag = true;


		//dont fly
		//after chang mission again press fly so that not to rukim
		GlovalScripts.ChangRuck_Aular_flag=false;
		// Both flags are cleared so a freshly loaded mission does not start with the values the
		// previous one left.
		GlovalScripts.ChangRuck_flag=false;

	}
	
	/// <summary>
	/// Runs every frame and polls the shared flags. Sections are independent, and a later one can
	/// override an earlier one in the same frame, such as success forcing Mode 3 and a zero time
	/// scale.
	/// </summary>
	void Update()
	{
		// When the player has switched audio off, the listener stays paused except while
		// audio_pause_resume_flag is set by the pause or success screen.
		if (GlovalScripts.audio_stop == true) {
			//if pause stop all audio
			if (audio_pause_resume_flag == true) {
				AudioListener.pause=false;
			} else {
				AudioListener.pause=true;
			}

		}


		// One-shot request raised by pause_func; it is cleared right after playing, so the clip
		// sounds once per press.
		if (GlovalScripts.ring_sound_flag == true) {
			source.PlayOneShot(clip2);
			GlovalScripts.ring_sound_flag=false;
		}



		// Plays audioClip once after a handler sets once_volume_flag, and only when audio is
		// enabled; with audio off the flag stays set until audio comes back on.
		if (GlovalScripts.audio_stop == false && once_volume_flag == true) {

			Debug.Log("____");

			if (source) {
			//if the audio source exists, PlayOneShot
			source.PlayOneShot(audioClip);
			}

			once_volume_flag=false;

		}


		missile_Count.text = GlovalScripts.gv_rocket_Count.ToString();
		bomb_Count.text = GlovalScripts.gv_bomb_Count.ToString();

		//bomb amount min:0
		if (GlovalScripts.gv_bomb_Count == 0 && bomb_fill_flag == false) {

			// Lerp toward 0 at rate deltaTime*5: at 60 fps each frame closes about 8% of the gap,
			// so from 1.0 the gauge falls below 0.01 after about 53 frames, just under a second.
			bomb_fillamount_sprite.fillAmount = Mathf.Lerp (bomb_fillamount_sprite.fillAmount, 0.0f, Time.deltaTime * 5.0f);

			if (bomb_fillamount_sprite.fillAmount < 0.01f && bomb_fill_flag == false) {
				bomb_fill_flag = true;
			}
		} 

		//max 1
		else if (GlovalScripts.gv_bomb_Count == 1) {
			// While a bomb is held, the gauge eases toward full at plain deltaTime rate.
			bomb_fillamount_sprite.fillAmount = Mathf.Lerp (bomb_fillamount_sprite.fillAmount, 1.0f, Time.deltaTime);
		}


		//after consume 0->refill
		if (bomb_fill_flag == true) {

			// Refill at deltaTime rate: at 60 fps each frame closes about 1.7% of the gap, so from
			// 0.01 the gauge passes 0.95 after about 178 frames (roughly 3 s), then snaps to 1 and
			// restores one bomb.
			bomb_fillamount_sprite.fillAmount = Mathf.Lerp (bomb_fillamount_sprite.fillAmount, 1.0f, Time.deltaTime);

			if (bomb_fillamount_sprite.fillAmount > 0.95f) {
				bomb_fillamount_sprite.fillAmount = 1.0f;
				GlovalScripts.gv_bomb_Count = 1;
				bomb_fill_flag = false;
			}
		}
		//rocket amount min 0
		if (GlovalScripts.gv_rocket_Count == 1) {
			// With one rocket left the gauge eases to half; with two, no branch moves the gauge,
			// so it keeps the 1 the refill left.
			rocket_fillamount_sprite.fillAmount = Mathf.Lerp(rocket_fillamount_sprite.fillAmount, 0.5f, Time.deltaTime * 5.0f);
		} else if (GlovalScripts.gv_rocket_Count == 0 && rocket_fill_flag == false) {
			rocket_fillamount_sprite.fillAmount = Mathf.Lerp(rocket_fillamount_sprite.fillAmount, 0.0f, Time.deltaTime * 5.0f);

			// Draining below 0.01 latches the refill below; until then the count stays 0 and this
			// branch keeps easing.
			if (rocket_fillamount_sprite.fillAmount < 0.01f) {
				rocket_fill_flag = true;
			}
		}

		else if (GlovalScripts.gv_rocket_Count == 2) {
		}

		// The same refill as the bomb gauge, except that crossing 0.95 restores both rockets at
		// once.
		if (rocket_fill_flag == true) {
			rocket_fillamount_sprite.fillAmount = Mathf.Lerp(rocket_fillamount_sprite.fillAmount, 1.0f, Time.deltaTime);
			if (rocket_fillamount_sprite.fillAmount > 0.95f) {
				rocket_fillamount_sprite.fillAmount = 1.0f;
				GlovalScripts.gv_rocket_Count = 2;
				rocket_fill_flag = false;
			}
		}

		//bullet firing
		if (GlovalScripts.bullet_Instance_flag == true) {
			// Each firing flag is lowered on the first Update after it is raised, so it stays true
			// for at most about a frame.
			GlovalScripts.bullet_Instance_flag = false;
		}

		//bomb firing
		if (GlovalScripts.bomb_Instance_flag == true) {
			GlovalScripts.bomb_Instance_flag = false;
		}

		//rocket firing
		if (GlovalScripts.rocket_Instance_flag == true) {
			GlovalScripts.rocket_Instance_flag = false;
		}

		// Outside stage 0 the buttons come back once riRuck_falg is true, which every airborne
		// branch of Start already sets.
		if (GlovalScripts.gv_stage_val != 0) {
			if (GlovalScripts.riRuck_falg == true) {
				bullet_bttn.gameObject.SetActive(true);
				rocket_bttn.gameObject.SetActive(true);
				bomb_bttn.gameObject.SetActive(true);
			}
		} else {

			if (GlovalScripts.gv_level_Index != 0) {
				bullet_bttn.gameObject.SetActive (true);
				rocket_bttn.gameObject.SetActive (true);
				bomb_bttn.gameObject.SetActive (true);
			}
		}

		// Only stage 0 checks the low-altitude warning; other stages check only the high one.
		if (GlovalScripts.gv_stage_val == 0) {
			if (GlovalScripts.player_pos.y > 3000.0f) {
				danger_red_sprite.gameObject.SetActive (true);
			} else {
				danger_red_sprite.gameObject.SetActive (false);
			}
			if (GlovalScripts.player_pos.y < -30.0f) {
				danger_1.gameObject.SetActive(true);
			} else {
				danger_1.gameObject.SetActive(false);
			}
		} else if (GlovalScripts.player_pos.y > 3000.0f) {
			danger_red_sprite.gameObject.SetActive (true);
		} else {
			danger_red_sprite.gameObject.SetActive (false);
		}

		//for first time to handle picture object
		if (GlovalScripts.gv_level_Index == 0) {
			if (GlovalScripts.chang_brifing_flag == true) {
				level1_hand_V_Obj_chang.gameObject.SetActive (true);
			}
			if (GlovalScripts.chang_brifing_flag == true && speedSlider.value == 0.0f) {
				level1_hand_V_Obj_chang.gameObject.SetActive(false);
			}

			if (GlovalScripts.gv_level_Index == 0 && speedSlider.value > 0.0f) {
				level1_hand_V_Obj.gameObject.SetActive (false);
			}
		}

		// While gv_level1_out_flag is set in level 0, the overlay stays up and brifing_flag is
		// re-raised every frame. It ends only when black_time has run out and player_jalong_flag
		// is true, and then the landing prompt replaces the swipe text.
		if (GlovalScripts.gv_level1_out_flag == true && GlovalScripts.gv_level_Index == 0) {
			
			hand_obj.gameObject.SetActive(true);
			black_obj.gameObject.SetActive(true);
			black_time = black_time - Time.deltaTime;
			brifing_flag = true;
			brifing_label.text = "swip left or right!";

			if (black_time < 0.0f && GlovalScripts.player_jalong_flag == true) {
				GlovalScripts.gv_level1_out_flag = false;
				hand_obj.gameObject.SetActive(false);
				black_obj.gameObject.SetActive(false);
				brifing_flag = true; 
				brifing_label.text = "Land to the aircraft!";
			}
		}

		// With the 5 s default, the label shows for 5 seconds of scaled time; brifing_show_time
		// then resets so the next raise starts fresh.
		if (brifing_flag == true) {

			brifing_label.gameObject.SetActive (true);

			brifing_show_time = brifing_show_time - Time.deltaTime;
			if (brifing_show_time < 0.0f) {
				brifing_label.gameObject.SetActive(false);
				brifing_flag = false;
				brifing_show_time = 5.0f;
			}
		}

		player_damage_Sprite.fillAmount = hp_val;

		// Success is taken only while the player is not dead. Its first frame requests an ad and
		// sets audio_pause_resume_flag. Every frame then freezes time and sets Mode 3 for OnGUI.
		if (GlovalScripts.Chang_Level_Succese_flag == true && GlovalScripts.gv_dead_falg == false) {

			window_pannel.gameObject.SetActive (false);	
			//if succesed
			succes_pannel.gameObject.SetActive (true);
			bomb_camera.gameObject.SetActive(false);

			//for ad show only for one time
			if (once_succes_flag == false) {
				GlovalScripts.show_ad_flag = true;
				once_succes_flag=true;

				//audio_pause resume falg to put pause playing
				audio_pause_resume_flag = true;
			}

			GlovalScripts.radarDontShowFlag = true;
			radar.gameObject.SetActive (false);
			Time.timeScale = 0.0f;
			Mode = 3;
		}

		//when failed hide the success panel

		else if (GlovalScripts.gv_dead_falg == true) {
			// Death takes priority: once gv_dead_falg is set, the success branch is skipped and
			// its panel is hidden every frame.
			succes_pannel.gameObject.SetActive(false);
		}

		//check for perfect falg
		if(GlovalScripts.gv_perfect_flag == true){

			// Perfect banner: while more than 2.8 s of the 3 s remain it tweens in to x 0, y 138.
			// At 0.5 s or less it tweens out to x -1500, lowers the flag and resets the timer.
			perfect_time=perfect_time-Time.deltaTime;
			if(perfect_time>2.8f){
				TweenPosition.Begin(perfect_sprite_Obj.gameObject,0.5f, new Vector3(0.0f,138.0f,0.0f));
			}

			else if(perfect_time<=0.5f){
				TweenPosition.Begin(perfect_sprite_Obj.gameObject,0.5f, new Vector3(-1500.0f,138.0f,0.0f));

				//falg to off
				GlovalScripts.gv_perfect_flag=false;
				//set 3 sec timer again
				perfect_time=3.0f;
			}

		}

		//zoom falg
		if(GlovalScripts.gv_zoom_flag==true){

			// Field of view eases to 30 when zoomed and back to 60 otherwise; at 60 fps the factor
			// 30*deltaTime is 0.5, so each frame covers half the gap and the change looks almost
			// instant.
			camera.fieldOfView = Mathf.Lerp(camera.fieldOfView , 30.0f, Time.deltaTime * 30f);

			if(cockpit_camera.gameObject!=null){
				cockpit_camera.camera.fieldOfView = Mathf.Lerp(cockpit_camera.camera.fieldOfView , 30.0f, Time.deltaTime * 30f);
			}
		}

		else{

			camera.fieldOfView = Mathf.Lerp(camera.fieldOfView , 60.0f, Time.deltaTime * 30f);

			if(cockpit_camera.gameObject!=null){
				cockpit_camera.camera.fieldOfView = Mathf.Lerp(cockpit_camera.camera.fieldOfView , 60.0f, Time.deltaTime * 30f);
			}
		}
	
	}


	//when chang level
	public void Level_selcet_return_func(){
		// Loads the level-select scene without touching Time.timeScale, unlike main_menu_func,
		// which resets it first.
		Application.LoadLevel("levelSelect");
	}


	/// <summary>
	/// OnGUI runs once for each GUI event, so it runs several times a frame. The dead-screen
	/// countdown below therefore counts on the Repaint event only, once a frame.
	/// </summary>
	public void OnGUI()
    {

		//wait 5s in level display than go to dead pannel

		if (dead_time_start_flag == true && Event.current.type == EventType.Repaint) {
			
			// Counts down 5 seconds of scaled time after death starts, then freezes the game; Mode
			// is left as it is.
			dead_time=dead_time-Time.deltaTime;
			if(dead_time < 0.0f){
				Time.timeScale=0.0f;
			}
		}

		//when goto menu after dead timer 5 s
		if (GlovalScripts.time_dead_flag == true) {
			// While time_dead_flag is set, every GUI event forces mode 1.
			Mode=1;
		}


		// Both lookups search the scene on every GUI event. pc may be null, and the mode branches
		// test it before use.
		GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
        PlayerController pc = (PlayerController)FindObjectOfType(typeof(PlayerController));

		//for float health divide by 100
		hp_val = Mathf.Floor(GlovalScripts.player_HP)/100.0f;
       
        switch (Mode)
        {
            case 0:
           	//press key
				if (Input.GetKeyDown(KeyCode.Escape) && GlovalScripts.brifing_end_flag == true)
                {
                    Mode = 2;
				}

				//when brifing end then show radar
				if (GlovalScripts.brifing_end_flag == true) {

					radar.gameObject.SetActive(true);
				}

              
                // Mode 0 clears the shared pause flag on every GUI event, so pause_flag is true
                // only while another mode runs.
                GlovalScripts.pause_flag = false;
				//if the player controller is found, activate it
				if (pc)
				{
					// GetComponent must find a WeaponController whose CurrentWeapon indexes
					// WeaponLists, because the ammo test below dereferences both.
					WeaponController wc = pc.GetComponent<WeaponController>();
					pc.Active = true;



					if (wc.WeaponLists[wc.CurrentWeapon].Ammo <= 0 && wc.WeaponLists[wc.CurrentWeapon].ReloadingProcess > 0 )
					{
						if (!wc.WeaponLists[wc.CurrentWeapon].InfinityAmmo)
						{

							
						}
					}
					else if (!wc.WeaponLists[wc.CurrentWeapon].InfinityAmmo)
					{
						

					}
				}
                break;
            	//dead
			case 1:
				
				//if pressed key deo not work so must mmake ctrlfalg will be false after failed 
				//and will be reset when reloaded again
				if (pc)
				{
					// The player controller is switched off so input no longer drives the plane
					// after failure.
					pc.Active=false;
				}
				GlovalScripts.pause_flag = false;			
				Screen.lockCursor = false;

				// The dead panel, its sprite and the bomb camera are set every GUI event while in
				// mode 1, not just once.
				dead_pannel.gameObject.SetActive(true);

				//bomb off when dead
				bomb_camera.gameObject.SetActive(false);
				dead_sprite.gameObject.SetActive(true);

				//once
				if(once_failed_flag == false){
					// The first pass of mode 1 starts the Repaint-only dead countdown at the top
					// of OnGUI and requests an ad.
					dead_time_start_flag = true;
					GlovalScripts.show_ad_flag=true;
					once_failed_flag=true;
				}


				//after dead
				succes_pannel.gameObject.SetActive(false);
				// Setting gv_dead_falg makes Update skip the success branch and hide the success
				// panel from then on.
				GlovalScripts.gv_dead_falg = true;
				window_pannel.gameObject.SetActive(false);
				radar.gameObject.SetActive(false);
				break;
				
				//mode2 stop pannel
			case 2:


				// Pause: controller off, cursor unlocked, time frozen, HUD hidden and stop panel
				// shown; resume_func undoes each of these.
				if (pc)
				{
					pc.Active=false;
				}

				Screen.lockCursor = false;
				Time.timeScale=0.0f;
				window_pannel.gameObject.SetActive(false);
				radar.gameObject.SetActive(false);
				stop_pannel.gameObject.SetActive(true);


				
			break;
			

		case 3:
			//for sslomo wait 5s
			mode3_time=mode3_time-Time.deltaTime;
			// Mode 3 holds the freeze that the success branch of Update already applied.
			if(mode3_time<0.0f){
				Time.timeScale=0.0f;
			}
				break;
        }

		

    }

	//when press stop

	public void pause_func(){

		//for playing once
		once_volume_flag=true;
		// Every press queues the ring clip and the once_volume_flag sound, requests an ad and
		// hides the bomb camera, even when the state change below is skipped.
		GlovalScripts.ring_sound_flag = true;
		//for dsiaply admob
		GlovalScripts.show_ad_flag = true;
		//for hide bomb camera
		bomb_camera.gameObject.SetActive(false);



		// With audio_stop set, Update unpauses the listener while this flag is true; resume_func
		// clears it again.
		audio_pause_resume_flag = true;

		GlovalScripts.stop_pause_skid_flag = true;
	

		// The pause runs only while start_brifing_flag is true. It is cleared below and raised
		// again by resume_func, so repeated presses between resumes do not re-enter it.
		if (GlovalScripts.start_brifing_flag == true) {
			

			// OnGUI mode 2 then freezes time and shows the stop panel on its next pass.
			Mode = 2;
			

			GlovalScripts.pause_flag = true;
			window_pannel.gameObject.SetActive (false);
			radar.gameObject.SetActive(false);
		
			//after pause mode start admob 

			GlovalScripts.g_admob_flag = true;

			//dont pause again when pressed next level pause continiou playing bad audio so made it some flag falg
			GlovalScripts.start_brifing_flag = false;
		}
	}

	//when press main menu from stop menu
	public void main_menu_func(){

		//for playing once
		once_volume_flag=true;
		// Time.timeScale is global and survives scene loads, so it is restored before loading or
		// the menu would start frozen.
		Time.timeScale = 1.0f;

		GlovalScripts.show_ad_flag = true;

		Application.LoadLevel("levelSelect");
	

	}

	/// <summary>
	/// Undoes pause_func and OnGUI mode 2: it clears the audio flag, restores time, hides the stop
	/// panel and shows the HUD and bomb camera. It also raises start_brifing_flag so the next pause
	/// press works.
	/// </summary>
	public void resume_func()
	{
		//for playing once
		once_volume_flag=true;
		bomb_camera.gameObject.SetActive(true);

		audio_pause_resume_flag = false;
		GlovalScripts.stop_pause_skid_flag = false;

		GlovalScripts.show_ad_flag = true;

        
		// Mode 0 re-enables the player controller on the next GUI event.
		Mode = 0;
       
        Time.timeScale = 1.0f;
        
        stop_pannel.gameObject.SetActive(false);
		window_pannel.gameObject.SetActive (true);
		radar.gameObject.SetActive(true);

		//when resume again:
		//resume falg continiou on
		GlovalScripts.start_brifing_flag=true;
	}





	/// <summary>
	/// Reloads the game scene with the same stage and level, since neither is changed here; Start
	/// then resets health, counts and flags.
	/// </summary>
	public void replay_func(){

		//for playing once
		once_volume_flag=true;
		GlovalScripts.show_ad_flag = true;

		Time.timeScale = 1.0f;

		//before reload show startup ad

		GlovalScripts.g_admob_flag = true;

		Application.LoadLevel("Jet Plane (2 Axis)");
		

	}

	
	//Zoom func
	public void Zoom_func(){

		// Toggles the shared zoom flag, which Update turns into a field-of-view change, and swaps
		// the button sprite to match.
		if (GlovalScripts.gv_zoom_flag == true) {
		
			GlovalScripts.gv_zoom_flag = false;
			zoom_sprite.spriteName = "Zoom_1";
		
		} else {

			GlovalScripts.gv_zoom_flag=true;
			zoom_sprite.spriteName = "Zoom_2";
		}

	}

	public void next_level(){

		//for playing once
		once_volume_flag=true;
		GlovalScripts.show_ad_flag = true;

		// Levels run from 0 to 19. Below 19 the next level loads in the same game scene; after
		// level 19 stages 0 and 1 go on to level 0 of the next stage, and the last stage loads nothing.
		if (GlovalScripts.gv_level_Index < 19) {
			// The incremented index is read by Start in the reloaded scene to pick that level's
			// layout.
			GlovalScripts.gv_level_Index++;
			Time.timeScale = 1.0f;
			GlovalScripts.g_admob_flag = true;
			Application.LoadLevel ("Jet Plane (2 Axis)");
		}
		//trial done
		else if (GlovalScripts.gv_level_Index == 19 && GlovalScripts.gv_stage_val == 0) {
			// Moving on to a new stage restarts at level 0; unlike the branch above, g_admob_flag
			// is not raised here.
			GlovalScripts.gv_level_Index=0;
			GlovalScripts.gv_stage_val = 1;
			Time.timeScale = 1.0f;
			Application.LoadLevel ("Jet Plane (2 Axis)");

		} else if (GlovalScripts.gv_level_Index == 19 && GlovalScripts.gv_stage_val == 1) {
			GlovalScripts.gv_level_Index=0;
			GlovalScripts.gv_stage_val = 2;
			Time.timeScale = 1.0f;
			Application.LoadLevel ("Jet Plane (2 Axis)");

		}

		}

	public void admob_func(){
	
		// Only raises the shared ad request flag; nothing else in the scene changes.
		GlovalScripts.show_ad_flag = true;
	}



}
