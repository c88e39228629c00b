/*
 * Holds shared game state as public static fields that any script can read or write directly, with
 * no methods, locking or reset logic. Static fields live for the whole app domain, so loading
 * another scene does not restore these values; only explicit assignments elsewhere change them.
 */
using UnityEngine;
using AdmobAdLib;

/// <summary>
/// Because the class is static it cannot be instantiated, so every reader and writer sees the same
/// single copy of each field.
/// </summary>
public static class GlovalScripts
{
		public static float gv_speed_val = 0f;
		/// <summary>
		/// Without an initializer these start at 0f, the same value gv_speed_val gets explicitly.
		/// </summary>
		public static float inp_X;
		public static float inp_Y;

		/// <summary>
		/// The initializers run only once per app domain, so this 100 comes back only if other code
		/// assigns it again.
		/// </summary>
		public static int player_HP = 100;
		public static float player_height_val = 0f;
		public static bool riRuck_falg = false;
		public static bool level_left_time_flag = false;
		public static bool isLeadBolt = true;

		public static bool audio_stop = false;
		public static bool ring_sound_flag = false;

		/// <summary>
		/// With no initializer this starts as Vector3.zero.
		/// </summary>
		public static Vector3 player_pos;

		public static int gv_bomb_Count = 1;
		public static int gv_rocket_Count = 2;

		#region sence1

		public static int gv_level_Index = 0;
		public static int gv_enemy_killed_count = 0;
		public static bool ChangRuck_flag = false;
		public static bool gv_cockpit_camera_flag = false;

		public static bool chang_brifing_flag = false;
		public static bool ChangRuck_Aular_flag = false;

		public static bool Chang_Level_Succese_flag = false;
		public static bool gv_zoom_flag = false;
		public static bool gv_level1_out_flag = false;
		public static bool rot_skill_LR_flag = false;
		public static bool skid_flag = false;
		public static bool first_flag = false;

		public static bool skill_rot_start_flag = false;

		#endregion

		#region Player

		public static bool player_jalong_flag = false;

		#endregion

		#region plane

		/// <summary>
		/// Starts at 0 by default, like gv_stage_val below.
		/// </summary>
		public static int gv_plane_Index;

		public static int gv_stage_val = 0;
		public static bool landing_Open_wheel_flag = false;
		public static bool mission_brifing_flag = false;
		public static bool gv_perfect_flag = false;

		public static bool plane_JinDong_flag = false;
		public static bool plane_Chang_JinDong_flag = false;


		public static bool plane_hit_jindong_flag = false;
		public static bool fly_Up_state_flag = false;
		public static bool time_dead_flag = false;

		#endregion

		public static bool pause_flag = false;

		public static bool brifing_end_flag = false;
		public static bool g_admob_flag = false;

		public static bool bullet_Instance_flag = false;

		public static bool rocket_Instance_flag = false;
		public static bool bomb_Instance_flag = false;

		#region admob

		public static bool hide_banner_flag = false;

		#endregion

		#region BOMB

		public static bool UDO_bomb_flag = false;

		#endregion

		public static bool target_change_flag = false;

		public static bool start_brifing_flag = false;

		/// <summary>
		/// This field and the others down to show_banner_flag have no initializer, so they start
		/// false, just like the flags given false explicitly.
		/// </summary>
		public static bool radarDontShowFlag;

		public static bool ri_Up_flag;

		public static bool gv_dead_falg;

		public static bool stop_pause_skid_flag;

		public static bool show_ad_flag;

		public static bool show_banner_flag;
}
