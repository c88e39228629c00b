/*
 * Runs the main-menu scene. It switches between the title, start, level-select, high-score and
 * exit panels, lets the player choose a stage and a plane, toggles sound, and launches the play
 * scene. Button handlers only write choices into static fields of GlovalScripts or into stage_val.
 * Update reads those values every frame and redraws the sound icon, stage buttons, backgrounds,
 * skybox and plane models from them. Level_Select_Func ends the menu: it stores the level index
 * and loads the play scene.
 */
using UnityEngine;

public class levelmanageScript : MonoBehaviour {
	public UISprite [] stage_label_sprite;
	public UISprite [] stage_button;
	public UISprite stage_background;
	/// <summary>
	/// Menu-local stage choice, 0 to 2. It defaults to 0, so the island stage shows until a stage
	/// button is pressed.
	/// </summary>
	private int stage_val;

	public GameObject start_pannel; //start GUI Obj
	public GameObject level_pannel; //Level Select GUI Obj
	public GameObject score_pannel; //High score GUI Obj
	public GameObject first_pannel; //Title GUI Obj
	public GameObject start_window_down;
	public GameObject start_windeow_up;
	public GameObject r_Arrow;
	public GameObject l_Arrow;

	public GameObject loding_pannel; //Level Loading GUI Obj
	public GameObject exit_pannel; //Exit GUI Obj
	/// <summary>
	/// Indexed by GlovalScripts.gv_plane_Index, 0 to 4. Update hides the entries other than the
	/// selected one, so five entries are needed.
	/// </summary>
	public GameObject[] select_planes; //Select_planes GUI Obj
	public GameObject[] title; //Titles GUI Obj
	public GameObject[] speed_label;
	public UISprite [] level_button_sprite;
	public UISprite sound_sprite;
	private float Rd_Value ;

	public GameObject plane_Obj;
	public GameObject Mt_background;
	public GameObject Island_background;
	public GameObject Ice_background;
	public GameObject snow_Obj;

	/// <summary>
	/// Indexed by stage_val: 0 island, 1 ice, 2 mountain. At least three materials are needed.
	/// </summary>
	public Material[] sky_box;
	
	// Use this for initialization
	void Start () {
		// Time scale and audio pause are global and persist across scene loads, so both are reset
		// when this menu starts.
		Time.timeScale = 1.0f;
		AudioListener.pause = false;
	}
	// Update is called once per frame
	void Update () {
		// Escape opens the exit dialog from any screen; exit_func hides the other panels first.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			exit_func();
		}
				// Listener pause mirrors the shared flag every frame, so a change made by
				// sound_func or elsewhere takes effect on the next frame.
				if (GlovalScripts.audio_stop)
						AudioListener.pause = true;
				else
						AudioListener.pause = false;

				//sound sprites
				if (GlovalScripts.audio_stop)
						sound_sprite.spriteName = "Sound_2";
				else
						sound_sprite.spriteName = "Sound_1";

				// Each frame the selected stage button gets its "_2" sprite and the others get
				// "_1". The matching background and skybox are switched on; snow is shown only for
				// stage 1. A stage_val outside 0 to 2 leaves everything unchanged.
				if (stage_val == 0) {
						stage_button [0].spriteName = "Pic1_2";
						stage_button [1].spriteName = "Pic2_1";
						stage_button [2].spriteName = "Pic3_1";
						Island_background.gameObject.SetActive (true);
						Ice_background.gameObject.SetActive (false);
						Mt_background.gameObject.SetActive (false);
						snow_Obj.gameObject.SetActive (false);
						RenderSettings.skybox = sky_box [0];
				} else if (stage_val == 1) {
						stage_button [0].spriteName = "Pic1_1";
						stage_button [1].spriteName = "Pic2_2";
						stage_button [2].spriteName = "Pic3_1";
						Island_background.gameObject.SetActive (false);
						Ice_background.gameObject.SetActive (true);
						Mt_background.gameObject.SetActive (false);
						snow_Obj.gameObject.SetActive (true);
						RenderSettings.skybox = sky_box [1];
				} else if (stage_val == 2) {
						stage_button [0].spriteName = "Pic1_1";
						stage_button [1].spriteName = "Pic2_1";
						stage_button [2].spriteName = "Pic3_2";
						Island_background.gameObject.SetActive (false);
						Ice_background.gameObject.SetActive (false);
						Mt_background.gameObject.SetActive (true);
						snow_Obj.gameObject.SetActive (false);
						RenderSettings.skybox = sky_box [2];
				}


				// Hides every plane model except the selected index. The arrows are hidden at the
				// ends: the left arrow at 0, the right arrow at 4. Index 1 re-shows the left arrow
				// and index 3 re-shows the right one.
				if (GlovalScripts.gv_plane_Index == 0) {
						l_Arrow.gameObject.SetActive (false);
						select_planes [1].gameObject.SetActive (false);
						select_planes [2].gameObject.SetActive (false);
						select_planes [3].gameObject.SetActive (false);
						select_planes [4].gameObject.SetActive (false);
				} else if (GlovalScripts.gv_plane_Index == 1) {
						l_Arrow.gameObject.SetActive (true);
						select_planes [0].gameObject.SetActive (false);
						select_planes [2].gameObject.SetActive (false);
						select_planes [3].gameObject.SetActive (false);
						select_planes [4].gameObject.SetActive (false);
				} else if (GlovalScripts.gv_plane_Index == 2) {
						select_planes [0].gameObject.SetActive (false);
						select_planes [1].gameObject.SetActive (false);
						select_planes [3].gameObject.SetActive (false);
						select_planes [4].gameObject.SetActive (false);
				} else if (GlovalScripts.gv_plane_Index == 3) {
						select_planes [0].gameObject.SetActive (false);
						select_planes [1].gameObject.SetActive (false);
						select_planes [2].gameObject.SetActive (false);
						select_planes [4].gameObject.SetActive (false);
						r_Arrow.gameObject.SetActive (true);
				} else if (GlovalScripts.gv_plane_Index == 4) {
						select_planes [0].gameObject.SetActive (false);
						select_planes [1].gameObject.SetActive (false);
						select_planes [3].gameObject.SetActive (false);
						select_planes [2].gameObject.SetActive (false);
						r_Arrow.gameObject.SetActive (false);
				}

		}

//level clicked
		public void Level_Select_Func (UIButton levelBttn) 
		{
				// Set before the scene load so the banner is hidden once the game scene starts.
				GlovalScripts.hide_banner_flag = true;
				// Maps "level_N" to index N-1; for example, a button named "level_7" gives 6. Any
				// other name leaves the previous gv_level_Index in place but still loads the
				// scene.
				if (levelBttn.name == "level_1") {
						GlovalScripts.gv_level_Index = 0;
				} else if (levelBttn.name == "level_2") {
						GlovalScripts.gv_level_Index = 1;
				} else if (levelBttn.name == "level_3") {
						GlovalScripts.gv_level_Index = 2;
				} else if (levelBttn.name == "level_4") {
						GlovalScripts.gv_level_Index = 3;
				} else if (levelBttn.name == "level_5") {
						GlovalScripts.gv_level_Index = 4;
				} else if (levelBttn.name == "level_6") {
						GlovalScripts.gv_level_Index = 5;
				} else if (levelBttn.name == "level_7") {
						GlovalScripts.gv_level_Index = 6;
				} else if (levelBttn.name == "level_8") {
						GlovalScripts.gv_level_Index = 7;
				} else if (levelBttn.name == "level_9") {
						GlovalScripts.gv_level_Index = 8;
				} else if (levelBttn.name == "level_10") {
						GlovalScripts.gv_level_Index = 9;
				} else if (levelBttn.name == "level_11") {
						GlovalScripts.gv_level_Index = 10;
				} else if (levelBttn.name == "level_12") {
						GlovalScripts.gv_level_Index = 11;
				} else if (levelBttn.name == "level_13") {
						GlovalScripts.gv_level_Index = 12;
				} else if (levelBttn.name == "level_14") {
						GlovalScripts.gv_level_Index = 13;
				} else if (levelBttn.name == "level_15") {
						GlovalScripts.gv_level_Index = 14;
				} else if (levelBttn.name == "level_16") {
						GlovalScripts.gv_level_Index = 15;
				} else if (levelBttn.name == "level_17") {
						GlovalScripts.gv_level_Index = 16;
				} else if (levelBttn.name == "level_18") {
						GlovalScripts.gv_level_Index = 17;
				} else if (levelBttn.name == "level_19") {
						GlovalScripts.gv_level_Index = 18;
				} else if (levelBttn.name == "level_20") {
						GlovalScripts.gv_level_Index = 19;
				}
		


				// Shows the loading panel over the menu while the play scene loads.
				loding_pannel.gameObject.SetActive (true);
				level_pannel.gameObject.SetActive (false);
				start_pannel.gameObject.SetActive (false);
				
				Application.LoadLevel ("Jet Plane (2 Axis)");
				GlovalScripts.g_admob_flag = true;

		}
		
		public void Stage_Select_Func (UIButton stageBttn) {
				// Keeps the local stage_val, which drives Update's visuals, and the shared
				// gv_stage_val in step. An unknown button name changes neither.
				if (stageBttn.name == "Stage1") {
						stage_val = 0;
						GlovalScripts.gv_stage_val = 0;
				} else if (stageBttn.name == "Stage2") {
						stage_val = 1;
						GlovalScripts.gv_stage_val = 1;
				} else if (stageBttn.name == "Stage3") {
						GlovalScripts.gv_stage_val = 2;
						stage_val = 2;
				}
				
		}
		// start game functions
		public void play_bttn_func()
		{
				// Entering the start screen requests the banner and an ad, then shows the plane
				// model used for plane selection.
				GlovalScripts.show_banner_flag = true;
				GlovalScripts.show_ad_flag = true;

				start_pannel.gameObject.SetActive (true);
				first_pannel.gameObject.SetActive (false);
				plane_Obj.gameObject.SetActive (true);
		
		}
		// level select gui
		public void play_level_select_func()
		{
				// The plane model is hidden while the level grid is shown.
				start_pannel.gameObject.SetActive (false);
				level_pannel.gameObject.SetActive (true);
				plane_Obj.gameObject.SetActive (false);
		}
		//high score gui
		public void score_bttn_func()
		{
				// The plane model stays active here because only the start panel is hidden.
				start_pannel.gameObject.SetActive (false);
				score_pannel.gameObject.SetActive (true);
		}
		//main menu select func
		public void back_main_menu_func()
		{
				// Returns from level select straight to the title, skipping the start panel.
				level_pannel.gameObject.SetActive (false);
				first_pannel.gameObject.SetActive (true);
		}
		// main menu select gui
		public void back_first_func()
		{
				first_pannel.gameObject.SetActive (true);
				start_pannel.gameObject.SetActive (false);
		}
		/// <summary>
		/// Steps the plane index and clamps it to 0 to 4; for example, at 4 a right press stays at
		/// 4. Update shows the new model on the next frame.
		/// </summary>
		public void change_Plane (UIButton change_Bttn){
				if (change_Bttn.name == "right_arrow") {
						GlovalScripts.gv_plane_Index++;
						if(GlovalScripts.gv_plane_Index>4)
						{
								GlovalScripts.gv_plane_Index=4;
						}
				} else if (change_Bttn.name == "left_arrow") {
						GlovalScripts.gv_plane_Index--;
						if(GlovalScripts.gv_plane_Index<0)
						{
								GlovalScripts.gv_plane_Index=0;
						}
				}
		}
		public void More_Button(){
				// Opens the developer's store listing in the external browser or store app.
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		public void Rate_Button(){
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.f18.fighter.combat.warfare");
		}

		// exit
		public void exit_func()
		{
				// Hides the start, title, level and score panels, so no_func always returns to the
				// title, whichever screen was open.
				GlovalScripts.show_ad_flag = true;
				exit_pannel.gameObject.SetActive (true);
				start_pannel.gameObject.SetActive (false);
				first_pannel.gameObject.SetActive (false);
				level_pannel.gameObject.SetActive (false);
				score_pannel.gameObject.SetActive (false);
				plane_Obj.gameObject.SetActive (false);
		}
		//no
		public void no_func()
		{
				// Reopens only the title panel; the plane model stays hidden until play_bttn_func
				// runs.
				exit_pannel.gameObject.SetActive (false);
				first_pannel.gameObject.SetActive (true);
		}
		//yes
		public void yes_func()
		{
				// Application.Quit has no effect in the editor; it only closes a built player.
				Application.Quit ();
		}
		// game bg sound
		public void sound_func()
		{
				// Flips the shared flag and updates the icon at once. Update sets the same sprite
				// from the flag on the next frame, so the two always agree.
				if (GlovalScripts.audio_stop) {
						GlovalScripts.audio_stop = false;
			sound_sprite.spriteName="Sound_1";

				} else {
						GlovalScripts.audio_stop = true;
			sound_sprite.spriteName="Sound_2";
				}
		}
}
