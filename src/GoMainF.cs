/*
 * Runs the level-select scene of a race mode. It draws pages of ten race spots arranged in a ring,
 * a slide-in detail panel for the chosen race, and a level-up overlay, and it turns taps into
 * scene changes. Unity calls Start once, which loads textures and hit rectangles. After that,
 * Update handles the Escape key, and OnGUI draws and then handles input on every GUI event.
 * gGoMainScreen chooses which layer is drawn and which taps are accepted. Static fields carry the
 * selected level, the per-level records and the race setup values to other scenes; starting a race
 * or a replay goes through PrepareStartRace and RaceCardStart, which hand off to the race-card
 * scene through LoadingBoxF.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Instance fields hold this scene's button rects, pressed flags and textures. The static fields
/// marked NonSerialized live on the type rather than on the component, so their values persist when
/// this scene is left and loaded again.
/// </summary>
[System.Serializable]
public class GoMainF : MonoBehaviour
{
	/// <summary>
	/// Last pointer position read from ControlF. MouseMove, MouseDown and MouseUp each overwrite it
	/// in turn during one OnGUI call.
	/// </summary>
	public Vector2 lPressPos = new Vector2();
	/// <summary>
	/// Set once MouseUp has handled a tap, so the later checks in the same call skip. It is cleared
	/// at the start of every MouseUp.
	/// </summary>
	public bool isPress = new bool();
	[System.NonSerialized]
	public static int gGoMainScreen = new int();
	[System.NonSerialized]
	public static bool gGoMainConfirmDelete = new bool();
	[System.NonSerialized]
	public static int gSelectGoLevel = new int();
	[System.NonSerialized]
	public static int gStoreSelectGoLevel = new int();
	[System.NonSerialized]
	public static int gRacMinMinSpeed = new int();
	[System.NonSerialized]
	public static int gRacMinMaxSpeed = new int();
	[System.NonSerialized]
	public static int gRacMaxMinSpeed = new int();
	[System.NonSerialized]
	public static int gRacMaxMaxSpeed = new int();
	/// <summary>
	/// One tenth of the gap between the fastest and slowest speed sums, never below 1. See
	/// PrepareStartRace.
	/// </summary>
	[System.NonSerialized]
	public static int gRacAddSpeedFlag = new int();
	/// <summary>
	/// When true, the next start replays a stored record instead of running a fresh race.
	/// RaceCardStart branches on it.
	/// </summary>
	[System.NonSerialized]
	public static bool gRaceReplayMode = new bool();
	/// <summary>
	/// In replay mode, this takes the horse number from UserInfoF's saved record instead of from
	/// gGRA_HOR_No.
	/// </summary>
	[System.NonSerialized]
	public static bool gSaveRecordReplayMode = new bool();
	[System.NonSerialized]
	public static int gMaxGoFriend = 20;
	[System.NonSerialized]
	public static bool gConfirmFBRegister = new bool();
	[System.NonSerialized]
	public static string[] gGRA_UserResult = new string[GoRaceF.gGO_TotalLevel + 1];
	[System.NonSerialized]
	public static long[] gGRA_UserRaceTime = new long[GoRaceF.gGO_TotalLevel + 1];
	[System.NonSerialized]
	public static int[] gGRA_HOR_No = new int[GoRaceF.gGO_TotalLevel + 1];
	[System.NonSerialized]
	public static int[] gGRA_ResultNo = new int[GoRaceF.gGO_TotalLevel + 1];
	[System.NonSerialized]
	public static string[] gGRA_HOR_Name = new string[GoRaceF.gGO_TotalLevel + 1];
	[System.NonSerialized]
	public static string[] gGRA_RaceStr = new string[GoRaceF.gGO_TotalLevel + 1];
	[System.NonSerialized]
	public static bool[] gGRA_Get = new bool[GoRaceF.gGO_TotalLevel + 1];
	[System.NonSerialized]
	public static bool gFirstLoad = true;
	/// <summary>
	/// First race number on the current page of ten; the ten spots show lStartLevel through
	/// lStartLevel + 9. GetStartLevel always sets it to 1, 11, 21 and so on, and paging changes it
	/// by 10.
	/// </summary>
	public int lStartLevel = new int();
	public Rect ButUserInfo = new Rect();
	public Rect ButSetting = new Rect();
	/// <summary>
	/// Hit rects for the ten ring spots at indexes 1 to 10. Slot 0 stays an empty Rect, and every
	/// loop over it starts at 1.
	/// </summary>
	public Rect[] ButRaceNo = new Rect[11];
	public Rect ButPrevRaceNo = new Rect();
	public Rect ButNextRaceNo = new Rect();
	public Rect ButStartRace = new Rect();
	public Rect ButRecordTimeReplay = new Rect();
	public Rect ButRaceDetailClose = new Rect();
	public Rect ButLevelUpClose = new Rect();
	public Rect ButGoToiHorseGO = new Rect();
	public bool lMDUserInfo = new bool();
	public bool lMDSetting = new bool();
	/// <summary>
	/// Pressed state for each spot, indexed like ButRaceNo, so the spot can be drawn pushed down.
	/// </summary>
	public bool[] lMDRaceNo = new bool[11];
	public bool lMDPrevRaceNo = new bool();
	public bool lMDNextRaceNo = new bool();
	public bool lMDStartRace = new bool();
	public bool lMDRecordTimeReplay = new bool();
	public bool lMDGoToiHorseGO = new bool();
	public Texture2D TexPT_BG;
	public Texture2D TexMA_btn_palyer_data;
	public Texture2D TexPT_btn_setting;
	public Texture2D TexPT_btn_help;
	/// <summary>
	/// Slot 1 is the static backdrop. Slots 2 to 7 are the frames that Draw_BG cycles through once
	/// per second.
	/// </summary>
	public Texture2D[] TexGOM_menu_bg = new Texture2D[8];
	public Texture2D TexGOM_race_info_start_btn;
	public Texture2D TexGOM_race_spot_grass;
	public Texture2D TexGOM_race_spot_light;
	public Texture2D TexGOM_race_spot_mud;
	public Texture2D TexGOM_race_spot_dark;
	public Texture2D TexGOM_race_spot_grass_night;
	public Texture2D TexGOM_race_spot_rain;
	public Texture2D TexGOM_arrow_L;
	public Texture2D TexGOM_arrow_R;
	/// <summary>
	/// Indexed by a level's star count, from 1 to 12. Draw_RaceButton draws no frame for 0 stars.
	/// </summary>
	public Texture2D[] TexGOM_race_frame_light = new Texture2D[13];
	public Texture2D TexGOM_race_info_box;
	public Texture2D TexGOM_race_info_box_bar;
	public Texture2D TexGOM_race_info_box_GI;
	public Texture2D TexGOM_race_info_box_GI_int;
	public Texture2D TexGOM_race_info_box_GII;
	public Texture2D TexGOM_race_info_box_GII_int;
	public Texture2D TexGOM_race_info_box_GIII;
	public Texture2D TexGOM_race_info_box_GIII_int;
	public Texture2D TexGOM_race_info_box_weather1;
	public Texture2D TexGOM_race_info_box_weather2;
	public Texture2D TexGOM_race_info_box_weather3;
	public Texture2D TexGOM_race_info_box_bar_1;
	public Texture2D TexGOM_race_info_box_bar_2;
	public Texture2D TexGOM_race_info_box_bar_3;
	public Texture2D TexFL_flag_Australia;
	public Texture2D TexFL_flag_France;
	public Texture2D TexFL_flag_Dubai;
	public Texture2D TexFL_flag_HongKong;
	public Texture2D TexFL_flag_Japan;
	public Texture2D TexFL_flag_Macau;
	public Texture2D TexFL_flag_Singapore;
	public Texture2D TexFL_flag_United_Kingdom;
	public Texture2D TexFL_flag_United_States;
	public Texture2D TexSFL_flag_Australia;
	public Texture2D TexSFL_flag_France;
	public Texture2D TexSFL_flag_Dubai;
	public Texture2D TexSFL_flag_HongKong;
	public Texture2D TexSFL_flag_Japan;
	public Texture2D TexSFL_flag_Macau;
	public Texture2D TexSFL_flag_Singapore;
	public Texture2D TexSFL_flag_United_Kingdom;
	public Texture2D TexSFL_flag_United_States;
	public Texture2D TexCLA_race_spot_GI;
	public Texture2D TexCLA_race_spot_GI_int;
	public Texture2D TexCLA_race_spot_GII;
	public Texture2D TexCLA_race_spot_GII_int;
	public Texture2D TexCLA_race_spot_GIII;
	public Texture2D TexCLA_race_spot_GIII_int;
	public Texture2D TexGOM_race_info_box_grass;
	public Texture2D TexGOM_race_info_box_mud;
	public Texture2D TexGOM_race_spot_dark_lock;
	public Texture2D TexLEV_level_up_box_bg;
	/// <summary>
	/// Frames 1 to 5 of the level-up box animation. Slot 0 is never loaded.
	/// </summary>
	public Texture2D[] TexLEV_level_up_box = new Texture2D[6];
	public Texture2D TexLEV_level_up_light;
	public Texture2D TexLEV_level_up_spot;
	public Texture2D TexLC_btn_ihorse_go;
	/// <summary>
	/// Current animated backdrop frame. It starts at 2 because frame 1 is the fixed base layer.
	/// </summary>
	public int lGoMainBGNo = 2;
	/// <summary>
	/// Draw_LevelUp uses this as its millisecond accumulator and steps its box frame every 200 ms.
	/// </summary>
	public float lGoMainBGInterval = new float();
	public int lGoMainLevelUpNo = 1;
	/// <summary>
	/// Draw_BG uses this as its millisecond accumulator and steps the backdrop frame every 1000 ms.
	/// </summary>
	public float lGoMainLevelUpInterval = new float();
	/// <summary>
	/// Rotation angle of the level-up light, in degrees.
	/// </summary>
	public float lLevelUp_LightAngle = new float();
	/// <summary>
	/// Animated position of the race detail panel. It is passed back into DrawTextureMoveIn on
	/// every draw, and resetting it to zero when a race is chosen restarts the slide-in.
	/// </summary>
	public Vector3 lRaceInfoVec = new Vector3(0, 0, 0);
	public bool lGoAdvViewStart = new bool();
	public bool lGoAdvViewStartCount = new bool();
	public DateTime lGoAdvViewStartTime = new DateTime();
	public long lGoAdvViewNoofSec = new long();
	public bool lGoAdvFinishTCP = new bool();
	[System.NonSerialized]
	public static int gAddHeartReturn = 1;
	/// <summary>
	/// Stays true while the quit confirmation is open, so CheckMsgBoxResult knows the box result
	/// belongs to it.
	/// </summary>
	public bool lConfirmExit = new bool();
	/// <summary>
	/// Only Draw_LevelUp reads this. It plays the level-up clip on its first draw and then clears
	/// the flag, so the clip plays once per component instance.
	/// </summary>
	public bool lNextLevelSound = true;
	public AudioClip AudLevelUp;
	public virtual void Start()
	{
		this.Init();
	}
	public virtual void Init()
	{
		this.AudLevelUp = (AudioClip)Resources.Load("LevelUp", typeof(AudioClip));
		SoundF.Prepare_AudioChannel(1);
		this.Init_Button();
		this.LoadPrivateTexture();
		// A selection of 0, as on the first visit, defaults to the player's current level. A
		// nonzero value kept from an earlier visit is left alone, so a return lands on the same
		// page.
		if (GoMainF.gSelectGoLevel == 0)
		{
			GoMainF.gSelectGoLevel = PubF.gUserGoLevel;
		}
		// This must come after the defaulting above, because the page start is derived from
		// gSelectGoLevel.
		this.GetStartLevel();
		if (GoMainF.gFirstLoad)
		{
			GoMainF.gFirstLoad = false;
			// The race list loads before the per-level records. The loop bound is the record array
			// length, gGO_TotalLevel + 1, so levels 1 to gGO_TotalLevel are read.
			GoRaceF.getGO_RaceList();
			{
				int lLevel = 1;
				for (; lLevel < Extensions.get_length(GoMainF.gGRA_UserResult); lLevel++)
				{
					SaveDataF.GetGoLevelRaceRecord(lLevel);
				}
			}
		}
		// The full-screen ad request is made only when an ID is set.
		if (PubF.gAdmobFullID != string.Empty)
		{
			AdmobF.Admob_FullRequest(PubF.gAdmobFullID);
		}
	}
	public virtual void Init_Button()
	{
		// Clears input still held over from the previous scene, so that a press there is not read
		// as a tap here. Turning off multi-touch keeps input to a single pointer.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		// These two rects come from the shared PubF.gLButton values that Draw_Main also uses as
		// drawing positions, so the hit areas follow the drawn buttons.
		this.ButUserInfo = PubF.ARect(PubF.gLButton1);
		this.ButSetting = PubF.ARect(PubF.gLButton2);
		// Same positions at which Draw_RaceList draws the arrows.
		this.ButPrevRaceNo = PubF.ARect(8, 480, 69, 69);
		// The ring rects below must match the left/top pairs that Draw_RaceList passes for each
		// spot, or taps will land beside the drawn spot.
		this.ButNextRaceNo = PubF.ARect(795, 480, 69, 69);
		(this.ButRaceNo[1]) = PubF.ARect(120, 110, 107, 107);
		(this.ButRaceNo[2]) = PubF.ARect(297, 110, 107, 107);
		(this.ButRaceNo[3]) = PubF.ARect(471, 90, 107, 107);
		(this.ButRaceNo[4]) = PubF.ARect(634, 132, 107, 107);
		(this.ButRaceNo[5]) = PubF.ARect(728, 255, 107, 107);
		(this.ButRaceNo[6]) = PubF.ARect(634, 377, 107, 107);
		(this.ButRaceNo[7]) = PubF.ARect(471, 422, 107, 107);
		(this.ButRaceNo[8]) = PubF.ARect(297, 402, 107, 107);
		(this.ButRaceNo[9]) = PubF.ARect(120, 400, 107, 107);
		(this.ButRaceNo[10]) = PubF.ARect(60, 255, 107, 107);
		// The start and replay rects are fixed. They match the panel's drawn buttons only once the
		// panel has reached x 200: 200 + 216 = 416 and 200 + 472 = 672.
		this.ButStartRace = PubF.ARect(416, 454, 153, 53);
		this.ButRecordTimeReplay = PubF.ARect(672, 372, 78, 53);
		this.ButRaceDetailClose = PubF.ARect(697, 51, 86, 80);
		// Covers the whole 876 by 570 layout, so any tap closes the level-up overlay.
		this.ButLevelUpClose = PubF.ARect(0, 0, 876, 570);
		this.ButGoToiHorseGO = PubF.ARect(270, 225, 336, 160);
	}
	public virtual void LoadPrivateTexture()
	{
		int I = 0;
		this.TexPT_BG = (Texture2D)Resources.Load("PT_bg1");
		this.TexMA_btn_palyer_data = (Texture2D)Resources.Load("MA_btn_palyer_data");
		this.TexPT_btn_setting = (Texture2D)Resources.Load("PT_btn_setting");
		this.TexPT_btn_help = (Texture2D)Resources.Load("PT_btn_help");
		I = 1;
		// Each name gets its index appended, so I = 3 loads GOM_menu_bg3. Index 0 is skipped to
		// match the 1-based use.
		for (; I < TexGOM_menu_bg.Length; I++)
		{
			(this.TexGOM_menu_bg[I]) = (Texture2D)Resources.Load(RuntimeServices.op_Addition("GOM_menu_bg", I.ToString()));
		}
		this.TexGOM_race_info_start_btn = (Texture2D)Resources.Load("GOM_race_info_start_btn");
		this.TexGOM_race_spot_grass = (Texture2D)Resources.Load("GOM_race_spot_grass");
		this.TexGOM_race_spot_light = (Texture2D)Resources.Load("GOM_race_spot_light");
		this.TexGOM_race_spot_mud = (Texture2D)Resources.Load("GOM_race_spot_mud");
		this.TexGOM_race_spot_dark = (Texture2D)Resources.Load("GOM_race_spot_dark");
		this.TexGOM_race_spot_grass_night = (Texture2D)Resources.Load("GOM_race_spot_grass_night");
		this.TexGOM_race_spot_rain = (Texture2D)Resources.Load("GOM_race_spot_rain");
		this.TexGOM_arrow_L = (Texture2D)Resources.Load("GOM_arrow_L");
		this.TexGOM_arrow_R = (Texture2D)Resources.Load("GOM_arrow_R");
		I = 1;
		for (; I < TexGOM_race_frame_light.Length; I++)
		{
			(this.TexGOM_race_frame_light[I]) = (Texture2D)Resources.Load(RuntimeServices.op_Addition("GOM_race_frame_light_", I.ToString()));
		}
		this.TexGOM_race_info_box = (Texture2D)Resources.Load("GOM_race_info_box");
		this.TexGOM_race_info_box_bar = (Texture2D)Resources.Load("GOM_race_info_box_bar");
		this.TexGOM_race_info_box_GI = (Texture2D)Resources.Load("GOM_race_info_box_GI");
		this.TexGOM_race_info_box_GI_int = (Texture2D)Resources.Load("GOM_race_info_box_GI_int");
		this.TexGOM_race_info_box_GII = (Texture2D)Resources.Load("GOM_race_info_box_GII");
		this.TexGOM_race_info_box_GII_int = (Texture2D)Resources.Load("GOM_race_info_box_GII_int");
		this.TexGOM_race_info_box_GIII = (Texture2D)Resources.Load("GOM_race_info_box_GIII");
		this.TexGOM_race_info_box_GIII_int = (Texture2D)Resources.Load("GOM_race_info_box_GIII_int");
		this.TexGOM_race_info_box_weather1 = (Texture2D)Resources.Load("GOM_race_info_box_weather1");
		this.TexGOM_race_info_box_weather2 = (Texture2D)Resources.Load("GOM_race_info_box_weather2");
		this.TexGOM_race_info_box_weather3 = (Texture2D)Resources.Load("GOM_race_info_box_weather3");
		this.TexGOM_race_info_box_bar_1 = (Texture2D)Resources.Load("GOM_race_info_box_bar_1");
		this.TexGOM_race_info_box_bar_2 = (Texture2D)Resources.Load("GOM_race_info_box_bar_2");
		this.TexGOM_race_info_box_bar_3 = (Texture2D)Resources.Load("GOM_race_info_box_bar_3");
		this.TexFL_flag_Australia = (Texture2D)Resources.Load("FL_flag_Australia");
		this.TexFL_flag_France = (Texture2D)Resources.Load("FL_flag_France");
		this.TexFL_flag_Dubai = (Texture2D)Resources.Load("FL_flag_Dubai");
		this.TexFL_flag_HongKong = (Texture2D)Resources.Load("FL_flag_HongKong");
		this.TexFL_flag_Japan = (Texture2D)Resources.Load("FL_flag_Japan");
		this.TexFL_flag_Macau = (Texture2D)Resources.Load("FL_flag_Macau");
		this.TexFL_flag_Singapore = (Texture2D)Resources.Load("FL_flag_Singapore");
		this.TexFL_flag_United_Kingdom = (Texture2D)Resources.Load("FL_flag_United_Kingdom");
		this.TexFL_flag_United_States = (Texture2D)Resources.Load("FL_flag_United_States");
		this.TexSFL_flag_Australia = (Texture2D)Resources.Load("SFL_flag_Australia");
		this.TexSFL_flag_France = (Texture2D)Resources.Load("SFL_flag_France");
		this.TexSFL_flag_Dubai = (Texture2D)Resources.Load("SFL_flag_Dubai");
		this.TexSFL_flag_HongKong = (Texture2D)Resources.Load("SFL_flag_HongKong");
		this.TexSFL_flag_Japan = (Texture2D)Resources.Load("SFL_flag_Japan");
		this.TexSFL_flag_Macau = (Texture2D)Resources.Load("SFL_flag_Macau");
		this.TexSFL_flag_Singapore = (Texture2D)Resources.Load("SFL_flag_Singapore");
		this.TexSFL_flag_United_Kingdom = (Texture2D)Resources.Load("SFL_flag_United_Kingdom");
		this.TexSFL_flag_United_States = (Texture2D)Resources.Load("SFL_flag_United_States");
		this.TexCLA_race_spot_GI = (Texture2D)Resources.Load("CLA_race_spot_GI");
		this.TexCLA_race_spot_GI_int = (Texture2D)Resources.Load("CLA_race_spot_GI_int");
		this.TexCLA_race_spot_GII = (Texture2D)Resources.Load("CLA_race_spot_GII");
		this.TexCLA_race_spot_GII_int = (Texture2D)Resources.Load("CLA_race_spot_GII_int");
		this.TexCLA_race_spot_GIII = (Texture2D)Resources.Load("CLA_race_spot_GIII");
		this.TexCLA_race_spot_GIII_int = (Texture2D)Resources.Load("CLA_race_spot_GIII_int");
		this.TexGOM_race_info_box_grass = (Texture2D)Resources.Load("GOM_race_info_box_grass");
		this.TexGOM_race_info_box_mud = (Texture2D)Resources.Load("GOM_race_info_box_mud");
		this.TexGOM_race_spot_dark_lock = (Texture2D)Resources.Load("GOM_race_spot_dark_lock");
		this.TexLEV_level_up_box_bg = (Texture2D)Resources.Load("LEV_level_up_box_bg");
		I = 1;
		for (; I < TexLEV_level_up_box.Length; I++)
		{
			(this.TexLEV_level_up_box[I]) = (Texture2D)Resources.Load(RuntimeServices.op_Addition("LEV_level_up_box_", I.ToString()));
		}
		this.TexLEV_level_up_light = (Texture2D)Resources.Load("LEV_level_up_light");
		this.TexLEV_level_up_spot = (Texture2D)Resources.Load("LEV_level_up_spot");
		// This texture name carries the language suffix from PubF.gLangStr, so each language needs
		// its own resource.
		this.TexLC_btn_ihorse_go = (Texture2D)Resources.Load(RuntimeServices.op_Addition("LC_btn_ihorse_go", PubF.gLangStr));
	}
	public virtual void Update()
	{
		// Escape is handled here only on the ring layer, and not while the system is processing.
		// The detail and level-up layers read Escape inside MouseUp instead.
		if (!PubF.gSystemProcessing && GoMainF.gGoMainScreen == 0 && PubF.PressEscapeKey())
		{
			SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
			this.Back_Process();
		}
		// Re-arms the move event once per Update. MouseMove reads it and clears it, so the move
		// position is read at most once per Update, even when OnGUI runs several times per frame.
		ControlF.gMouseMove = true;
	}
	public virtual void OnGUI()
	{
		// Milliseconds since the last frame. Every animation below reads this value.
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();
		// Drawing runs back to front: backdrop, top bar, ring, then the layer overlays, with the
		// shared box on top.
		this.Draw_BG();
		this.Draw_Main();
		this.Draw_RaceList();
		// The detail panel gets a darkening layer here; Draw_LevelUp draws its own.
		if (GoMainF.gGoMainScreen == 1)
		{
			DrawF.Draw_Dark_BG();
			this.Draw_RaceDetail();
		}
		else
		{
			if (GoMainF.gGoMainScreen == 3)
			{
				this.Draw_LevelUp();
			}
		}
		PubF.Draw_PublicBox();
		this.CheckMsgBoxResult();
		// Input is read after drawing and is skipped entirely while the system is processing, so
		// pressed flags and taps wait until processing finishes.
		if (!PubF.gSystemProcessing)
		{
			this.MouseMove();
			this.MouseDown();
			this.MouseUp();
		}
	}
	public virtual void CheckMsgBoxResult()
	{
		// Acts only once the box has closed (mode 0). A result of 1 quits; any other result just
		// clears the flag, so the next Escape asks again.
		if (this.lConfirmExit && MsgBoxF.gMessageMode == 0)
		{
			if (MsgBoxF.gMessageResult == 1)
			{
				Application.Quit();
			}
			this.lConfirmExit = false;
		}
	}
	public virtual void Draw_BG()
	{
		DrawF.DrawSimpleTexture(this.TexPT_BG, 0, 0);
		DrawF.DrawSimpleTexture(this.TexGOM_menu_bg[1], 30, 77);
		// Adds the elapsed milliseconds and steps the frame once per full second, keeping the
		// remainder. For example, 1040 ms becomes 40 and frame 2 becomes 3. After frame 7 it wraps
		// back to 2.
		this.lGoMainLevelUpInterval = this.lGoMainLevelUpInterval + PubF.gTimeElapsed;
		if (!(this.lGoMainLevelUpInterval < 1000))
		{
			this.lGoMainLevelUpInterval -= 1000;
			this.lGoMainBGNo++;
			if (this.lGoMainBGNo >= TexGOM_menu_bg.Length)
			{
				this.lGoMainBGNo = 2;
			}
		}
		DrawF.DrawSimpleTexture(this.TexGOM_menu_bg[lGoMainBGNo], 66, 113);
		DrawF.DrawSimpleTexture(PubF.TexPT_bar_bottom, 0, 572);
	}
	public virtual void Draw_Main()
	{
		PubF.Draw_TopBar(4, false, 0, 0, 0);
		// Drawn at the same PubF.gLButton rects that Init_Button uses for hit-testing.
		DrawF.DrawButtonDown(this.TexMA_btn_palyer_data, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, this.lMDUserInfo);
		DrawF.DrawButtonDown(this.TexPT_btn_setting, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, this.lMDSetting);
	}
	public virtual void Draw_RaceList()
	{
		// The spot positions match ButRaceNo[1..10] and run clockwise from the top left, with race
		// lStartLevel at spot 1.
		this.Draw_RaceButton(120, 110, this.lStartLevel, 1);
		this.Draw_RaceButton(297, 110, this.lStartLevel + 1, 2);
		this.Draw_RaceButton(471, 90, this.lStartLevel + 2, 3);
		this.Draw_RaceButton(634, 132, this.lStartLevel + 3, 4);
		this.Draw_RaceButton(728, 255, this.lStartLevel + 4, 5);
		this.Draw_RaceButton(634, 377, this.lStartLevel + 5, 6);
		this.Draw_RaceButton(471, 422, this.lStartLevel + 6, 7);
		this.Draw_RaceButton(297, 402, this.lStartLevel + 7, 8);
		this.Draw_RaceButton(120, 400, this.lStartLevel + 8, 9);
		this.Draw_RaceButton(60, 255, this.lStartLevel + 9, 10);
		// An arrow appears only when another page exists on that side, and MouseUp uses the same
		// tests, so a hidden arrow cannot be tapped. With 30 levels, the page starting at 11 shows
		// both arrows and the page starting at 21 shows only the left one.
		if (this.lStartLevel > 10)
		{
			DrawF.DrawButtonDown(this.TexGOM_arrow_L, 8, 480, this.lMDPrevRaceNo);
		}
		if (this.lStartLevel < GoRaceF.gGO_TotalLevel - 10)
		{
			DrawF.DrawButtonDown(this.TexGOM_arrow_R, 795, 480, this.lMDNextRaceNo);
		}
		DrawF.DrawButtonDown(this.TexLC_btn_ihorse_go, 270, 225, this.lMDGoToiHorseGO);
	}
	public virtual void Draw_RaceButton(int lLeft, int lTop, int lRaceNo, int lButtonNo)
	{
		// Locked races, meaning those numbered above the player's level, get their flag and grade
		// badge drawn at 40% brightness.
		int lStar = PubF.getGoLevelStar(lRaceNo);
		int Sizew = 0;
		int Sizeh = 0;
		Color OldColor = GUI.color;
		if (lRaceNo > PubF.gUserGoLevel)
		{
			GUI.color = new Color((float)0.4, (float)0.4, (float)0.4);
		}
		// The flag offset depends on where the spot sits on the ring. Spots 1 to 4 and spot 10 put
		// it at the upper left (-17,-17), spot 5 at the upper right (85,-17), and spots 6 to 9 at
		// the lower left (-17,85).
		switch (lButtonNo)
		{
			case 1:
			case 2:
			case 3:
			case 4:
			{
				Sizew = -17;
				Sizeh = -17;
				break;
			}
			case 5:
			{
				Sizew = 85;
				Sizeh = -17;
				break;
			}
			case 6:
			case 7:
			case 8:
			case 9:
			{
				Sizew = -17;
				Sizeh = 85;
				break;
			}
			case 10:
			{
				Sizew = -17;
				Sizeh = -17;
				break;
			}
		}
		// A region code that is not in this chain draws no flag.
		string lRegion = GoRaceF.gGRA_Region[lRaceNo];
		if (lRegion == "AUS")
		{
			DrawF.DrawSimpleTexture(this.TexSFL_flag_Australia, lLeft + Sizew, lTop + Sizeh);
		}
		else
		{
			if (lRegion == "FRA")
			{
				DrawF.DrawSimpleTexture(this.TexSFL_flag_France, lLeft + Sizew, lTop + Sizeh);
			}
			else
			{
				if (lRegion == "UAE")
				{
					DrawF.DrawSimpleTexture(this.TexSFL_flag_Dubai, lLeft + Sizew, lTop + Sizeh);
				}
				else
				{
					if (lRegion == "HKG")
					{
						DrawF.DrawSimpleTexture(this.TexSFL_flag_HongKong, lLeft + Sizew, lTop + Sizeh);
					}
					else
					{
						if (lRegion == "JPN")
						{
							DrawF.DrawSimpleTexture(this.TexSFL_flag_Japan, lLeft + Sizew, lTop + Sizeh);
						}
						else
						{
							if (lRegion == "SGP")
							{
								DrawF.DrawSimpleTexture(this.TexSFL_flag_Singapore, lLeft + Sizew, lTop + Sizeh);
							}
							else
							{
								if (lRegion == "GBR")
								{
									DrawF.DrawSimpleTexture(this.TexSFL_flag_United_Kingdom, lLeft + Sizew, lTop + Sizeh);
								}
								else
								{
									if (lRegion == "USA")
									{
										DrawF.DrawSimpleTexture(this.TexSFL_flag_United_States, lLeft + Sizew, lTop + Sizeh);
									}
									else
									{
										if (lRegion == "MAC")
										{
											DrawF.DrawSimpleTexture(this.TexSFL_flag_Macau, lLeft + Sizew, lTop + Sizeh);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// This second offset set places the grade badge: upper right (84,-16) for spots 1 to 4,
		// lower right (84,84) for spots 5 to 9, and lower left (-16,84) for spot 10.
		switch (lButtonNo)
		{
			case 1:
			case 2:
			case 3:
			case 4:
			{
				Sizew = 84;
				Sizeh = -16;
				break;
			}
			case 5:
			{
				Sizew = 84;
				Sizeh = 84;
				break;
			}
			case 6:
			case 7:
			case 8:
			case 9:
			{
				Sizew = 84;
				Sizeh = 84;
				break;
			}
			case 10:
			{
				Sizew = -16;
				Sizeh = 84;
				break;
			}
		}
		// A gGRA_INT value of 1 picks the _int badge variants. Classes 8, 7 and 6 map to GI, GII
		// and GIII, and any other class gets no badge.
		if (GoRaceF.gGRA_INT[lRaceNo] == 1)
		{
			if (GoRaceF.gGRA_Class[lRaceNo] == 8)
			{
				DrawF.DrawSimpleTexture(this.TexCLA_race_spot_GI_int, lLeft + Sizew, lTop + Sizeh);
			}
			else
			{
				if (GoRaceF.gGRA_Class[lRaceNo] == 7)
				{
					DrawF.DrawSimpleTexture(this.TexCLA_race_spot_GII_int, lLeft + Sizew, lTop + Sizeh);
				}
				else
				{
					if (GoRaceF.gGRA_Class[lRaceNo] == 6)
					{
						DrawF.DrawSimpleTexture(this.TexCLA_race_spot_GIII_int, lLeft + Sizew, lTop + Sizeh);
					}
				}
			}
		}
		else
		{
			if (GoRaceF.gGRA_Class[lRaceNo] == 8)
			{
				DrawF.DrawSimpleTexture(this.TexCLA_race_spot_GI, lLeft + Sizew, lTop + Sizeh);
			}
			else
			{
				if (GoRaceF.gGRA_Class[lRaceNo] == 7)
				{
					DrawF.DrawSimpleTexture(this.TexCLA_race_spot_GII, lLeft + Sizew, lTop + Sizeh);
				}
				else
				{
					if (GoRaceF.gGRA_Class[lRaceNo] == 6)
					{
						DrawF.DrawSimpleTexture(this.TexCLA_race_spot_GIII, lLeft + Sizew, lTop + Sizeh);
					}
				}
			}
		}
		// The color is restored before the spot itself is drawn, so locked spots draw their dark
		// textures at full brightness.
		GUI.color = OldColor;
		if (lRaceNo <= PubF.gUserGoLevel)
		{
			// Land 2 uses the night grass spot, land 3 uses mud, and every other value uses grass.
			// Weather 4 or 5 adds the rain overlay on top.
			if (GoRaceF.gGRA_Land[lRaceNo] == 2)
			{
				DrawF.DrawButtonDown(this.TexGOM_race_spot_grass_night, lLeft, lTop, this.lMDRaceNo[lButtonNo]);
			}
			else
			{
				if (GoRaceF.gGRA_Land[lRaceNo] == 3)
				{
					DrawF.DrawButtonDown(this.TexGOM_race_spot_mud, lLeft, lTop, this.lMDRaceNo[lButtonNo]);
				}
				else
				{
					DrawF.DrawButtonDown(this.TexGOM_race_spot_grass, lLeft, lTop, this.lMDRaceNo[lButtonNo]);
				}
			}
			if (GoRaceF.gGRA_Weather[lRaceNo] == 4 || GoRaceF.gGRA_Weather[lRaceNo] == 5)
			{
				DrawF.DrawButtonDown(this.TexGOM_race_spot_rain, lLeft, lTop, this.lMDRaceNo[lButtonNo]);
			}
			// Only the player's current level gets the light drawn through DrawTextureShrink,
			// offset by 2 px to frame the spot.
			if (lRaceNo == PubF.gUserGoLevel)
			{
				DrawF.DrawTextureShrink(this.TexGOM_race_spot_light, PubF.gTimeElapsed, lLeft - 2, lTop - 2, 1, 1, false);
			}
		}
		else
		{
			DrawF.DrawSimpleTexture(this.TexGOM_race_spot_dark, lLeft, lTop);
			DrawF.DrawSimpleTexture(this.TexGOM_race_spot_dark_lock, lLeft + 33, lTop - 10);
		}
		// The star count picks the frame texture. The frame is drawn on locked spots too whenever
		// stars exist.
		if (lStar > 0)
		{
			DrawF.DrawButtonDown(this.TexGOM_race_frame_light[lStar], lLeft - 5, lTop - 5, this.lMDRaceNo[lButtonNo]);
		}
		// The last argument highlights the number shown for the player's current level.
		PubF.DrawGoRaceNo(lLeft, lTop, lRaceNo, (lRaceNo == PubF.gUserGoLevel));
	}
	public virtual void Draw_RaceDetail()
	{
		int lStar = 0;
		// The returned position is stored and passed back on the next draw, so the panel moves
		// step by step. Every element below takes its x from it; apart from the race number, the
		// rows use fixed y values.
		this.lRaceInfoVec = DrawF.DrawTextureMoveIn(this.TexGOM_race_info_box, 200, 61, 2, 0, this.lRaceInfoVec, 200, PubF.gTimeElapsed);
		PubF.DrawGoRaceNo((int)(this.lRaceInfoVec.x + 310), (int)(this.lRaceInfoVec.y - 28), GoMainF.gSelectGoLevel, false);
		lStar = 1;
		// Draws filled stars for the stars earned, then blank ones up to the horse count, 43 px
		// apart. With 2 of 8, stars 1 and 2 are filled at x+36 and x+79, and stars 3 to 8 are
		// blank.
		for (; lStar <= PubF.getGoLevelStar(GoMainF.gSelectGoLevel); lStar++)
		{
			DrawF.DrawSimpleTexture(PubF.TexGOM_race_info_box_star, (int)(this.lRaceInfoVec.x + 36 + (lStar - 1) * 43), 116);
		}
		lStar = PubF.getGoLevelStar(GoMainF.gSelectGoLevel) + 1;
		for (; lStar <= RaceF.gNoofRacingHorse; lStar++)
		{
			DrawF.DrawSimpleTexture(PubF.TexGOM_race_info_box_star_blank, (int)(this.lRaceInfoVec.x + 36 + (lStar - 1) * 43), 116);
		}
		DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_bar_1, (int)(this.lRaceInfoVec.x + 28), 170);
		// Same badge mapping as on the ring: gGRA_INT 1 picks the _int variant, and classes other
		// than 8, 7 and 6 draw no badge.
		if (GoRaceF.gGRA_INT[GoMainF.gSelectGoLevel] == 1)
		{
			if (GoRaceF.gGRA_Class[GoMainF.gSelectGoLevel] == 8)
			{
				DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_GI_int, (int)(this.lRaceInfoVec.x + 28), 170);
			}
			else
			{
				if (GoRaceF.gGRA_Class[GoMainF.gSelectGoLevel] == 7)
				{
					DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_GII_int, (int)(this.lRaceInfoVec.x + 28), 170);
				}
				else
				{
					if (GoRaceF.gGRA_Class[GoMainF.gSelectGoLevel] == 6)
					{
						DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_GIII_int, (int)(this.lRaceInfoVec.x + 28), 170);
					}
				}
			}
		}
		else
		{
			if (GoRaceF.gGRA_Class[GoMainF.gSelectGoLevel] == 8)
			{
				DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_GI, (int)(this.lRaceInfoVec.x + 28), 170);
			}
			else
			{
				if (GoRaceF.gGRA_Class[GoMainF.gSelectGoLevel] == 7)
				{
					DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_GII, (int)(this.lRaceInfoVec.x + 28), 170);
				}
				else
				{
					if (GoRaceF.gGRA_Class[GoMainF.gSelectGoLevel] == 6)
					{
						DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_GIII, (int)(this.lRaceInfoVec.x + 28), 170);
					}
				}
			}
		}
		DrawF.DrawText(GoRaceF.gGRA_Desc[GoMainF.gSelectGoLevel], (int)(this.lRaceInfoVec.x + 137), 171, 528, 42, new Vector3(1, 1, 0), Color.yellow, Color.white, 3);
		DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_bar_2, (int)(this.lRaceInfoVec.x + 27), 218);
		DrawF.DrawText(TxtF.Race_Year, (int)(this.lRaceInfoVec.x + 27), 218, 126, 42, new Vector3(1, 1, 0), Color.white, Color.white, 4);
		PubF.DrawGoNumber(PubF.CStr(GoRaceF.gGRA_Year[GoMainF.gSelectGoLevel]), (int)(this.lRaceInfoVec.x + 199), 219, 40, 42, 4, Color.white, false);
		DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_bar_2, (int)(this.lRaceInfoVec.x + 297), 218);
		DrawF.DrawText(TxtF.Race_Distance, (int)(this.lRaceInfoVec.x + 297), 218, 126, 42, new Vector3(1, 1, 0), Color.white, Color.white, 4);
		// Land 3 shows the mud icon beside the distance; every other land value shows the grass
		// icon.
		if (GoRaceF.gGRA_Land[GoMainF.gSelectGoLevel] == 3)
		{
			DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_mud, (int)(this.lRaceInfoVec.x + 424), 218);
		}
		else
		{
			DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_grass, (int)(this.lRaceInfoVec.x + 424), 218);
		}
		// The distance gets an "m" suffix, so 1600 is shown as 1600m.
		PubF.DrawGoNumber(RuntimeServices.op_Addition(PubF.CStr(GoRaceF.gGRA_Distance[GoMainF.gSelectGoLevel]), "m"), (int)(this.lRaceInfoVec.x + 469), 220, 40, 42, 4, Color.white, false);
		DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_bar_2, (int)(this.lRaceInfoVec.x + 27), 264);
		DrawF.DrawText(TxtF.Race_Regional, (int)(this.lRaceInfoVec.x + 27), 264, 126, 42, new Vector3(1, 1, 0), Color.white, Color.white, 4);
		string lRegion = GoRaceF.gGRA_Region[GoMainF.gSelectGoLevel];
		if (lRegion == "AUS")
		{
			DrawF.DrawSimpleTexture(this.TexFL_flag_Australia, (int)(this.lRaceInfoVec.x + 191), 264);
		}
		else
		{
			if (lRegion == "FRA")
			{
				DrawF.DrawSimpleTexture(this.TexFL_flag_France, (int)(this.lRaceInfoVec.x + 191), 264);
			}
			else
			{
				if (lRegion == "UAE")
				{
					DrawF.DrawSimpleTexture(this.TexFL_flag_Dubai, (int)(this.lRaceInfoVec.x + 191), 264);
				}
				else
				{
					if (lRegion == "HKG")
					{
						DrawF.DrawSimpleTexture(this.TexFL_flag_HongKong, (int)(this.lRaceInfoVec.x + 191), 264);
					}
					else
					{
						if (lRegion == "JPN")
						{
							DrawF.DrawSimpleTexture(this.TexFL_flag_Japan, (int)(this.lRaceInfoVec.x + 191), 264);
						}
						else
						{
							if (lRegion == "SGP")
							{
								DrawF.DrawSimpleTexture(this.TexFL_flag_Singapore, (int)(this.lRaceInfoVec.x + 191), 264);
							}
							else
							{
								if (lRegion == "GBR")
								{
									DrawF.DrawSimpleTexture(this.TexFL_flag_United_Kingdom, (int)(this.lRaceInfoVec.x + 191), 264);
								}
								else
								{
									if (lRegion == "USA")
									{
										DrawF.DrawSimpleTexture(this.TexFL_flag_United_States, (int)(this.lRaceInfoVec.x + 191), 264);
									}
									else
									{
										if (lRegion == "MAC")
										{
											DrawF.DrawSimpleTexture(this.TexFL_flag_Macau, (int)(this.lRaceInfoVec.x + 191), 264);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_bar_2, (int)(this.lRaceInfoVec.x + 297), 264);
		DrawF.DrawText(TxtF.Race_Racecourse, (int)(this.lRaceInfoVec.x + 297), 264, 126, 42, new Vector3(1, 1, 0), Color.white, Color.white, 4);
		DrawF.DrawText(GoRaceF.gGRA_Racecourse[GoMainF.gSelectGoLevel], (int)(this.lRaceInfoVec.x + 425), 265, 130, 42, new Vector3(1, 1, 0), Color.white, Color.white, 4);
		DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_bar_2, (int)(this.lRaceInfoVec.x + 27), 310);
		DrawF.DrawText(TxtF.Race_Weather, (int)(this.lRaceInfoVec.x + 27), 310, 126, 42, new Vector3(1, 1, 0), Color.white, Color.white, 4);
		// Weather 1 to 3 share the first icon and 4 uses the second. Any other value, including 5,
		// uses the third.
		switch (GoRaceF.gGRA_Weather[GoMainF.gSelectGoLevel])
		{
			case 1:
			case 2:
			case 3:
			{
				DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_weather1, (int)(this.lRaceInfoVec.x + 195), 311);
				break;
			}
			case 4:
			{
				DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_weather2, (int)(this.lRaceInfoVec.x + 195), 311);
				break;
			}
			default:
			{
				DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_weather3, (int)(this.lRaceInfoVec.x + 195), 311);
				break;
			}
		}
		DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_bar_2, (int)(this.lRaceInfoVec.x + 297), 310);
		DrawF.DrawText(TxtF.Race_Land, (int)(this.lRaceInfoVec.x + 297), 311, 126, 42, new Vector3(1, 1, 0), Color.white, Color.white, 4);
		DrawF.DrawText(TxtF.Weather_Str[GoRaceF.gGRA_Weather[GoMainF.gSelectGoLevel]], (int)(this.lRaceInfoVec.x + 425), 310, 130, 42, new Vector3(1, 1, 0), Color.white, Color.white, 4);
		DrawF.DrawSimpleTexture(this.TexGOM_race_info_box_bar_3, (int)(this.lRaceInfoVec.x + 27), 356);
		DrawF.DrawText(TxtF.Pub_RecordTime, (int)(this.lRaceInfoVec.x + 27), 356, 126, 84, new Vector3(1, 1, 0), Color.yellow, Color.white, 4);
		// The record time, horse name and replay button show only for a stored time above 0.
		// MouseUp applies the same test before it accepts a replay tap.
		if (GoMainF.gGRA_UserRaceTime[gSelectGoLevel] > 0)
		{
			PubF.DrawGoNumber(RunF.DispRacTime(GoMainF.gGRA_UserRaceTime[gSelectGoLevel], 2), (int)(this.lRaceInfoVec.x + 155), 357, 310, 42, 4, Color.yellow, false);
			DrawF.DrawText(GoMainF.gGRA_HOR_Name[GoMainF.gSelectGoLevel], (int)(this.lRaceInfoVec.x + 155), 400, 310, 42, new Vector3(1.1f, 1.1f, 0), Color.yellow, Color.white, 4);
			DrawF.DrawButtonDown(PubF.TexPT_btn_replay, (int)(this.lRaceInfoVec.x + 472), 372, this.lMDRecordTimeReplay);
		}
		DrawF.DrawButtonDown(this.TexGOM_race_info_start_btn, (int)(this.lRaceInfoVec.x + 216), 454, this.lMDStartRace);
	}
	public virtual void Draw_LevelUp()
	{
		DrawF.Draw_Dark_BG();
		DrawF.DrawSimpleTexture(this.TexLEV_level_up_box_bg, 267, 110);
		// Steps the box frame every 200 ms, cycling through frames 1 to 5 and keeping the leftover
		// time.
		this.lGoMainBGInterval = this.lGoMainBGInterval + PubF.gTimeElapsed;
		if (!(this.lGoMainBGInterval < 200))
		{
			this.lGoMainBGInterval -= 200;
			this.lGoMainLevelUpNo++;
			if (this.lGoMainLevelUpNo >= TexLEV_level_up_box.Length)
			{
				this.lGoMainLevelUpNo = 1;
			}
		}
		DrawF.DrawSimpleTexture(this.TexLEV_level_up_box[lGoMainLevelUpNo], 277, 196);
		// 0.12 degrees per millisecond is 120 degrees per second, which is one full turn every 3
		// seconds.
		this.lLevelUp_LightAngle = this.lLevelUp_LightAngle + 0.12f * PubF.gTimeElapsed;
		// Once the angle passes 360 one turn is taken off, so the value stays in range.
		if (!(this.lLevelUp_LightAngle < 360))
		{
			this.lLevelUp_LightAngle -= 360;
		}
		// The value DrawTextureRotate returns becomes the stored angle for the next draw.
		this.lLevelUp_LightAngle = DrawF.DrawTextureRotate(this.TexLEV_level_up_light, 569, 299, this.lLevelUp_LightAngle);
		DrawF.DrawSimpleTexture(this.TexLEV_level_up_spot, 340, 241);
		DrawF.DrawSimpleTexture(this.TexLEV_level_up_spot, 521, 241);
		// Shows the previous level beside the new one. At level 1 there is no previous number, so
		// the left spot stays empty.
		if (PubF.gUserGoLevel > 1)
		{
			PubF.DrawGoRaceNo(336, 254, PubF.gUserGoLevel - 1, false);
		}
		PubF.DrawGoRaceNo(517, 254, PubF.gUserGoLevel, false);
		if (this.lNextLevelSound)
		{
			this.lNextLevelSound = false;
			// Played 0.4 above the normal volume setting.
			SoundF.SoundPlay(0, this.AudLevelUp, SoundF.gSoundVolume + (float)0.4, false);
		}
	}
	public virtual void MouseUp()
	{
		int I = 0;
		// isPress starts false on every call, and each check below requires it to be false, so one
		// release triggers at most one action. The order of the checks sets their priority.
		this.lPressPos = ControlF.MouseUpEvent();
		this.isPress = false;
		if (GoMainF.gGoMainScreen == 0)
		{
			// Paging moves by ten under the same limits that decide whether Draw_RaceList shows
			// each arrow.
			if (!this.isPress && this.lStartLevel > 10 && ControlF.isMouseUp(this.ButPrevRaceNo, this.lPressPos.x, this.lPressPos.y))
			{
				this.lStartLevel -= 10;
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				this.isPress = true;
			}
			if (!this.isPress && this.lStartLevel < GoRaceF.gGO_TotalLevel - 10 && ControlF.isMouseUp(this.ButNextRaceNo, this.lPressPos.x, this.lPressPos.y))
			{
				this.lStartLevel += 10;
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				this.isPress = true;
			}
			if (!this.isPress && ControlF.isMouseUp(this.ButGoToiHorseGO, this.lPressPos.x, this.lPressPos.y))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixrinix.iHorseGO");
				SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
				this.isPress = true;
			}
			if (!this.isPress)
			{
				I = 1;
				for (; I < Extensions.get_length(this.ButRaceNo); I++)
				{
					if (!this.isPress && (this.lStartLevel + I - 1) <= PubF.gUserGoLevel && ControlF.isMouseUp((this.ButRaceNo[I]), this.lPressPos.x, this.lPressPos.y))
					{
						GoMainF.gSelectGoLevel = this.lStartLevel + I - 1;
						// Zeroing the panel position restarts its slide-in.
						this.lRaceInfoVec = new Vector3(0, 0, 0);
						GoMainF.gGoMainScreen = 1;
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						this.isPress = true;
						break;
					}
				}
			}
			if (!this.isPress && ControlF.isMouseUp(this.ButUserInfo, this.lPressPos.x, this.lPressPos.y))
			{
				// The selected level is stored for the user-info scene before the switch.
				// gLastLoadingScene records this scene as the previous one.
				UserInfoF.gStoreSelectGoLevel = GoMainF.gSelectGoLevel;
				LoadingBoxF.gShowLoadingBox = true;
				LoadingBoxF.gLastLoadingScene = "GoMain";
				LoadingBoxF.gLoadingScene = "UserInfo";
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				this.isPress = true;
			}
			if (!this.isPress && ControlF.isMouseUp(this.ButSetting, this.lPressPos.x, this.lPressPos.y))
			{
				LoadingBoxF.gShowLoadingBox = true;
				LoadingBoxF.gLastLoadingScene = "GoMain";
				LoadingBoxF.gLoadingScene = "Setting";
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				this.isPress = true;
			}
		}
		else
		{
			if (GoMainF.gGoMainScreen == 1)
			{
				// The close button or Escape returns to the ring.
				if (!this.isPress && (ControlF.isMouseUp(this.ButRaceDetailClose, this.lPressPos.x, this.lPressPos.y) || PubF.PressEscapeKey()))
				{
					GoMainF.gGoMainScreen = 0;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					this.isPress = true;
				}
				if (!this.isPress && ControlF.isMouseUp(this.ButStartRace, this.lPressPos.x, this.lPressPos.y))
				{
					// The race detail for this level's race number is fetched before
					// PrepareStartRace, which reads RaceF's per-horse speeds. All replay flags are
					// cleared for a fresh run.
					GoRaceF.getGO_RaceDetail(GoRaceF.gGRA_GRD_No[GoMainF.gSelectGoLevel]);
					GoMainF.gRaceReplayMode = false;
					GoMainF.gSaveRecordReplayMode = false;
					RunV.gRacReplayMode = false;
					GoMainF.PrepareStartRace();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					this.isPress = true;
				}
				if (!this.isPress && GoMainF.gGRA_UserRaceTime[gSelectGoLevel] > 0 && ControlF.isMouseUp(this.ButRecordTimeReplay, this.lPressPos.x, this.lPressPos.y))
				{
					// Replay path: the same race detail fetch, then PrepareRecordTimeDetail loads
					// the stored run string before the race setup.
					GoRaceF.getGO_RaceDetail(GoRaceF.gGRA_GRD_No[GoMainF.gSelectGoLevel]);
					GoMainF.gRaceReplayMode = true;
					GoMainF.gSaveRecordReplayMode = false;
					this.PrepareRecordTimeDetail();
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					this.isPress = true;
				}
			}
			else
			{
				if (GoMainF.gGoMainScreen == 3)
				{
					if (!this.isPress && (ControlF.isMouseUp(this.ButLevelUpClose, this.lPressPos.x, this.lPressPos.y) || PubF.PressEscapeKey()))
					{
						// Closing the overlay moves the selection to the player's new level and
						// recomputes the page so that it shows that level.
						GoMainF.gSelectGoLevel = PubF.gUserGoLevel;
						this.GetStartLevel();
						GoMainF.gGoMainScreen = 0;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						this.isPress = true;
					}
				}
			}
		}
	}
	public virtual void MouseDown()
	{
		int I = 0;
		// Only records pressed state for drawing; the actions themselves happen in MouseUp.
		this.lPressPos = ControlF.MouseDownEvent();
		if (GoMainF.gGoMainScreen == 0)
		{
			this.lMDUserInfo = ControlF.isMouseDown(this.ButUserInfo, this.lPressPos.x, this.lPressPos.y);
			this.lMDSetting = ControlF.isMouseDown(this.ButSetting, this.lPressPos.x, this.lPressPos.y);
			I = 1;
			for (; I < Extensions.get_length(this.lMDRaceNo); I++)
			{
				// Locked spots are skipped, so their flag keeps whatever value it already had.
				if ((this.lStartLevel + I - 1) <= PubF.gUserGoLevel)
				{
					(this.lMDRaceNo[I]) = ControlF.isMouseDown((this.ButRaceNo[I]), this.lPressPos.x, this.lPressPos.y);
				}
			}
			this.lMDPrevRaceNo = ControlF.isMouseDown(this.ButPrevRaceNo, this.lPressPos.x, this.lPressPos.y);
			this.lMDNextRaceNo = ControlF.isMouseDown(this.ButNextRaceNo, this.lPressPos.x, this.lPressPos.y);
			this.lMDGoToiHorseGO = ControlF.isMouseDown(this.ButGoToiHorseGO, this.lPressPos.x, this.lPressPos.y);
		}
		else
		{
			// On the detail layer, only the start and replay buttons show a pressed state. The
			// level-up layer has none.
			if (GoMainF.gGoMainScreen == 1)
			{
				this.lMDStartRace = ControlF.isMouseDown(this.ButStartRace, this.lPressPos.x, this.lPressPos.y);
				this.lMDRecordTimeReplay = ControlF.isMouseDown(this.ButRecordTimeReplay, this.lPressPos.x, this.lPressPos.y);
			}
		}
	}
	public virtual void MouseMove()
	{
		// Reads the move position only when Update has re-armed the flag, then clears it.
		if (ControlF.gMouseMove)
		{
			this.lPressPos = ControlF.MouseMoveEvent();
			ControlF.gMouseMove = false;
		}
	}
	public static void PrepareStartRace()
	{
		// The sums start at 0. A zero sum means no horse has been chosen yet, so the first horse
		// fills both pairs.
		GoMainF.gRacMinMinSpeed = 0;
		GoMainF.gRacMinMaxSpeed = 0;
		GoMainF.gRacMaxMinSpeed = 0;
		GoMainF.gRacMaxMaxSpeed = 0;
		{
			// Horses are numbered from 1 to RaceF.gNoofRacingHorse and ranked by MinSpeed +
			// MaxSpeed. Because the comparisons are strict, a tie keeps the earlier horse.
			for (int I = 1; I <= RaceF.gNoofRacingHorse; I++)
			{
				if (GoMainF.gRacMinMinSpeed + GoMainF.gRacMinMaxSpeed == 0 || GoMainF.gRacMinMinSpeed + GoMainF.gRacMinMaxSpeed > RaceF.gRAC_HOR_MinSpeed[I] + RaceF.gRAC_HOR_MaxSpeed[I])
				{
					GoMainF.gRacMinMinSpeed = RaceF.gRAC_HOR_MinSpeed[I];
					GoMainF.gRacMinMaxSpeed = RaceF.gRAC_HOR_MaxSpeed[I];
				}
				if (GoMainF.gRacMaxMinSpeed + GoMainF.gRacMaxMaxSpeed == 0 || GoMainF.gRacMaxMinSpeed + GoMainF.gRacMaxMaxSpeed < RaceF.gRAC_HOR_MinSpeed[I] + RaceF.gRAC_HOR_MaxSpeed[I])
				{
					GoMainF.gRacMaxMinSpeed = RaceF.gRAC_HOR_MinSpeed[I];
					GoMainF.gRacMaxMaxSpeed = RaceF.gRAC_HOR_MaxSpeed[I];
				}
			}
		}
		// Divides the gap between the two sums by 10. For example, a slowest sum of 300 and a
		// fastest of 365 give 65 / 10 = 6 by integer division.
		GoMainF.gRacAddSpeedFlag = (int)PubF.Int((GoMainF.gRacMaxMinSpeed + GoMainF.gRacMaxMaxSpeed - (GoMainF.gRacMinMinSpeed + GoMainF.gRacMinMaxSpeed)) / 10);
		// A gap under 10, or having no horses, gives 0, which is raised to 1 so the value is never
		// zero.
		if (GoMainF.gRacAddSpeedFlag <= 0)
		{
			GoMainF.gRacAddSpeedFlag = 1;
		}
		// Every call continues straight into RaceCardStart.
		GoMainF.RaceCardStart();
	}
	public static void RaceCardStart()
	{
		// A fresh run resets the layer to 0, so this scene next opens on the ring. A replay keeps
		// the current layer.
		if (!GoMainF.gRaceReplayMode)
		{
			GoMainF.gGoMainScreen = 0;
		}
		if (GoMainF.gRaceReplayMode)
		{
			int lNo = 0;
			// The replay horse comes either from UserInfoF's saved record or from this level's
			// stored record. It is passed to ChangeRunningMethod, and then to RetryAddFlag with
			// RunV.gRacRetryTime, before the run starts.
			if (GoMainF.gSaveRecordReplayMode)
			{
				lNo = UserInfoF.gSaveRecord_HOR_No;
			}
			else
			{
				lNo = GoMainF.gGRA_HOR_No[gSelectGoLevel];
			}
			GoRaceCardF.ChangeRunningMethod(lNo);
			GoRaceCardF.RetryAddFlag(lNo, RunV.gRacRetryTime);
			GoRaceCardF.gGoRaceCardInfo = 0;
		}
		else
		{
			GoRaceCardF.gGoRaceCardInfo = 1;
		}
		// After the run starts, the loading box is pointed at the race-card scene, with this scene
		// recorded as the previous one.
		GoRaceCardF.StartGoRaceRun();
		LoadingBoxF.gLastLoadingScene = "GoMain";
		LoadingBoxF.gShowLoadingBox = true;
		LoadingBoxF.gLoadingScene = "GoRaceCard";
	}
	public virtual void PrepareRecordTimeDetail()
	{
		// Order matters here: the stored seed, retry values and action list must be in place
		// before PrepareStartRace hands off to RaceCardStart, which reads RunV.gRacRetryTime.
		GoMainF.GetGoResult_RaceStr(GoMainF.gGRA_RaceStr[gSelectGoLevel]);
		GoMainF.PrepareStartRace();
	}
	public static string PutGoResult_RaceStr()
	{
		// Builds the fields in a fixed order, each followed by "~": seed, retry time, retry
		// running method, gate delay, action count minus one, then each action. With two actions
		// a0 and a1 the result is seed~rt~rm~gd~1~a0~a1~. GetGoResult_RaceStr reads the same
		// order, so the two must change together.
		string st = string.Empty;
		st = string.Empty;
		st = RuntimeServices.op_Addition(RuntimeServices.op_Addition(st, PubF.gRndServerSeed), "~");
		st = RuntimeServices.op_Addition(RuntimeServices.op_Addition(st, PubF.CStr(RunV.gRacRetryTime)), "~");
		st = RuntimeServices.op_Addition(RuntimeServices.op_Addition(st, PubF.CStr(RunV.gRacRetryRunningMethod)), "~");
		st = RuntimeServices.op_Addition(RuntimeServices.op_Addition(st, PubF.CStr(RunV.gRacRunGateDelate_Store)), "~");
		// The count is stored minus one because the reader loops with I <= MaxIndex. An empty list
		// writes -1, and the reader then adds no actions.
		st = RuntimeServices.op_Addition(RuntimeServices.op_Addition(st, PubF.CStr(RunV.gRacStoreAction.length - 1)), "~");
		{
			int I = 0;
			for (; I < RunV.gRacStoreAction.length; I++)
			{
				st = RuntimeServices.op_Addition(RuntimeServices.op_Addition(st, RunV.gRacStoreAction[I]), "~");
			}
		}
		return st;
	}
	public static void GetGoResult_RaceStr(string lRaceStr)
	{
		UnityScript.Lang.Array aData = PubF.getData2(lRaceStr, "~");
		int Index = 0;
		int MaxIndex = 0;
		// Clears the action list and its counters first, so stale actions from an earlier run
		// cannot mix with the ones being loaded.
		RunV.gRacStoreAction.Clear();
		RunV.gRacStoreAction_Count = 0;
		RunV.gRacStoreAction_LastCount = 0;
		RunV.gRacStoreAction_Pointer = 0;
		RunV.gRacStoreAction_AccCount = 0;
		// Index walks the fields in the order PutGoResult_RaceStr wrote them.
		PubF.gRndServerSeed = (string)RuntimeServices.Coerce(PubF.ArrayStr(aData, Index, false), typeof(string));
		Index++;
		RunV.gRacRetryTime = (int)PubF.ArrayNum(aData, Index);
		Index++;
		RunV.gRacRetryRunningMethod = (int)PubF.ArrayNum(aData, Index);
		Index++;
		RunV.gRacRunGateDelate_Store = (int)PubF.ArrayNum(aData, Index);
		Index++;
		MaxIndex = (int)PubF.ArrayNum(aData, Index);
		Index++;
		{
			int I = 0;
			// Pushes MaxIndex + 1 actions, so a stored 1 reads two.
			for (; I <= MaxIndex; I++)
			{
				RunV.gRacStoreAction.Push(PubF.ArrayStr(aData, Index, false));
				Index++;
			}
		}
	}
	public virtual void GetStartLevel()
	{
		// A selection past the last level is clamped first.
		if (GoMainF.gSelectGoLevel > GoRaceF.gGO_TotalLevel)
		{
			GoMainF.gSelectGoLevel = GoRaceF.gGO_TotalLevel;
		}
		// Rounds down to the first level of its block of ten. Level 23 gives (22 / 10) * 10 + 1 =
		// 21, level 10 gives 1, and level 11 gives 11.
		this.lStartLevel = (int)(PubF.Int((GoMainF.gSelectGoLevel - 1) / 10) * 10 + 1);
	}
	public virtual void Back_Process()
	{
		// The flag is set before the box opens, so CheckMsgBoxResult can tell the quit box's
		// result from that of any other box.
		this.lConfirmExit = true;
		MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_QuitGame"), 2);
	}
	public virtual void Main()
	{
	}
}
