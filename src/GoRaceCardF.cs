/*
 * Runs the race-card screen shown before a go race. It picks which horse the player rides, draws
 * the field as a scrollable table with a 3D parade-ring preview and stat bars, and can lay a
 * mission overlay over the card before handing off to a race scene. Start calls Init, which parses
 * the race's mission conditions, selects and claims a horse, and rebuilds the cached shirt and tag
 * textures when the level has changed. Each OnGUI pass draws the background, buttons, card and
 * optional overlay, then handles input unless a system process is running. Most state is static
 * and shared with other screens: Draw_Mission's flag adds pass or fail stamps from RunV results
 * (this screen passes false), and StartGoRaceRun, RetryAddFlag and ChangeRunningMethod copy or
 * adjust per-horse data in RaceF, RunV and GoRaceF.
 */
using UnityEngine;
using System;
[Serializable]
public class GoRaceCardF : MonoBehaviour
{
	// Press
	public Vector2 lPressPos = new Vector2();
	/// <summary>
	/// MouseUp sets isPress once a button has acted, so the checks after it in the same pass are
	/// skipped and one release triggers at most one action.
	/// </summary>
	public bool isPress = false;

	/// <summary>
	/// PrepareShirtTexture points the main camera at this target, renders each jockey shirt into it
	/// and reads the pixels back into TexShirtSmall.
	/// </summary>
	public RenderTexture RSShirtSmall;
	/// <summary>
	/// Drawn into the TV box only while gGoRaceCardInfo is 0, with TexGRC_tv_box_bg beneath it and
	/// the cover drawn over it.
	/// </summary>
	public RenderTexture RTParadeRing;

	// Private
	[NonSerialized]
	public static bool gGoRaceCardResult = false;
	/// <summary>
	/// PrepareGoRaceStart sets gGoRaceRetry to 0 before a normal, non-replay start.
	/// </summary>
	[NonSerialized]
	public static int gGoRaceRetry = 0;
	/// <summary>
	/// 0 shows the card and routes input to its buttons; 1 draws the mission overlay on top, and
	/// MouseUp then reacts only to ButMissionBack or Escape.
	/// </summary>
	[NonSerialized]
	public static int gGoRaceCardScreen = 0;
	public int lGoRaceCardPage = 1;
	/// <summary>
	/// The 1-based number of the horse the player rides, which is also shown in the parade ring.
	/// Only MouseUp changes it after Init, and it is then copied into RunV.gRacUserControlHorse
	/// when the race starts.
	/// </summary>
	public int lSelectDispHorseNo = 1;

	// public
	[NonSerialized]
	public static int gHeight = 40;
	/// <summary>
	/// gHeight is the row height of the card, toggled between 40 and 60 by the zoom button. Being
	/// static, it keeps the zoom level across visits to this screen. lButHeight follows it, 53 for
	/// 60 and 35 for 40.
	/// </summary>
	public int lButHeight = 0;

	// Button
	public Rect ButBack = new Rect();
	public Rect ButRaceCardInfo = new Rect();
	public Rect ButRaceRun = new Rect();
	public Rect ButZoom = new Rect();
	public Rect ButVideo = new Rect();
	public Rect ButHelp = new Rect();
	/// <summary>
	/// One hit rectangle per horse, index 0 unused. Draw_GoRaceCard rebuilds them in screen
	/// coordinates on each pass, so they follow scrolling and zoom.
	/// </summary>
	public Rect[] ButSelectHorse = new Rect[RaceF.gNoofRacingHorse+1];
	public Rect ButMissionBack = new Rect();
	// Button MouseDown
	public bool lMDBack = false;
	/// <summary>
	/// The lMD flags are written by MouseDown from the current press and read by Draw_Main on the
	/// next draw to show buttons in their pressed state.
	/// </summary>
	public bool lMDRaceCardInfo = false;
	public bool lMDRaceRun = false;
	public bool lMDZoom = false;
	public bool lMDVideo = false;
	public bool lMDHelp = false;

	// Texture
	public Texture2D TexPT_BG;
	public Texture2D TexRA_btn_tv;
	public Texture2D TexRA_btn_race_start;
	public Texture2D TexRA_btn_zoom_in;
	public Texture2D TexRA_btn_zoom_out;
	public Texture2D TexRA_race_card_bar_select_light;
	public Texture2D TexRA_race_card_bar_select_light_2;
	public Texture2D TexMA_style_arrow1;
	public Texture2D TexRA_btn_race_card_detail;
	public Texture2D TexGRC_btn_video;
	public Texture2D TexGRC_tv_box_bg;
	public Texture2D TexGRC_tv_box_bg_cover;

	public Texture2D TexBR_heading_w43;
	public Texture2D TexBR_bar_w43_black;
	public Texture2D TexBR_bar_w43_red;
	public Texture2D TexBR_heading_w52;
	public Texture2D TexBR_bar_w52_black;
	public Texture2D TexBR_bar_w52_blue;
	public Texture2D TexBR_heading_w86;
	public Texture2D TexBR_bar_w86_black;

	public Texture2D TexBR_heading_w107;
	public Texture2D TexBR_bar_w107_blue;
	public Texture2D TexBR_heading_w197;
	public Texture2D TexBR_bar_w197_black;
	public Texture2D TexBR_bar_w197_red;
	public Texture2D TexBR_heading_w66;
	public Texture2D TexBR_bar_w66_black;


	/// <summary>
	/// These static per-horse texture arrays, index 0 unused, are built by PrepareShirtTexture and
	/// outlive the scene. Init rebuilds them only when the selected level differs from gTexGoLevel.
	/// </summary>
	[NonSerialized]
	public static Texture2D[] TexShirtSmall = new Texture2D[RaceF.gNoofRacingHorse+1];
	[NonSerialized]
	public static Texture2D[] TexJockey = new Texture2D[RaceF.gNoofRacingHorse+1];
	[NonSerialized]
	public static Texture[] TexMM_No = new Texture[RaceF.gNoofRacingHorse+1];
	[NonSerialized]
	public static Texture2D[] TexMM_tag = new Texture2D[RaceF.gNoofRacingHorse+1];
	[NonSerialized]
	public static Texture2D TexMM_Mine;
	[NonSerialized]
	public static Texture2D TexMM_OtherP;
	[NonSerialized]
	public static Texture2D TexMIS_chop_fail;
	[NonSerialized]
	public static Texture2D TexMIS_chop_pass;
	//MIS_mission_1, MIS_mission_2, MIS_mission_3 ... MIS_mission_7
	[NonSerialized]
	public static Texture2D[] TexMIS_mission = new Texture2D[8];
	[NonSerialized]
	public static Texture2D TexMIS_mission_2_arrow_up;
	[NonSerialized]
	public static Texture2D TexMIS_mission_2_arrow_down;
	[NonSerialized]
	public static Texture2D TexMIS_mission_4_run_in;
	[NonSerialized]
	public static Texture2D TexMIS_mission_4_run_out;
	[NonSerialized]
	public static Texture2D TexMIS_mission_5_fire;
	[NonSerialized]
	public static Texture2D TexMIS_mission_5_wind;
	//MIS_mission_bar_no_tag 1,2,3
	[NonSerialized]
	public static Texture2D[] TexMIS_mission_bar_no_tag = new Texture2D[4];
	[NonSerialized]
	public static Texture2D TexMIS_mission_bar;
	[NonSerialized]
	public static Texture2D TexMIS_mission_bar_half;
	[NonSerialized]
	public static Texture2D TexMIS_mission_box;


	// Scroll
	public Vector2 lRaceScrollPos = Vector2.zero;
	/// <summary>
	/// Content size of the card's scroll view. Its height is rows times gHeight, so a zoom change
	/// must also update it or the bottom rows can't be scrolled to.
	/// </summary>
	public Rect lRaceScrollArea = new Rect(0,0,836,720);
	/// <summary>
	/// Visible viewport of the card in design coordinates. Its top of 90 is repeated in the
	/// ButSelectHorse rectangles, and MouseUp accepts horse picks only inside this area.
	/// </summary>
	public Rect lRaceScrollDispArea = new Rect(0,90,866,484);

	// Mission
	[NonSerialized]
	public static Vector2 gMissionScrollPos = Vector2.zero;
	[NonSerialized]
	public static Rect gMissionScrollArea = new Rect(0,0,628,400);
	[NonSerialized]
	public static Rect gMissionScrollDispArea = new Rect(164,196,658,284);
	/// <summary>
	/// gMission holds the raw text of missions 1 to 7, index 0 unused, and an empty slot means that
	/// mission is absent. gMission_Horse lists the horse numbers named by mission 1, packed from
	/// index 1, with 0 marking the end.
	/// </summary>
	[NonSerialized]
	public static string[] gMission = new string[8];
	[NonSerialized]
	public static int[] gMission_Horse = new int[RaceF.gNoofRacingHorse+1];

	[NonSerialized]
	public static string gGoRaceRndNo = string.Empty;
	[NonSerialized]
	public static int gGoRaceCardInfo = 1; // 0 = Rule, 1 = Race Card
	/// <summary>
	/// The go level for which the static shirt and tag textures were last built. Comparing it with
	/// GoMainF.gSelectGoLevel lets Init skip the costly render-and-read step when the player
	/// returns to the same level.
	/// </summary>
	[NonSerialized]
	public static int gTexGoLevel = 0;
	[NonSerialized]
	public static float gDrawBarInterval = 0;
	[NonSerialized]
	public static bool gDrawBarShrinkOn = false;
	/// <summary>
	/// The number of horses named in mission 1. Zero means mission 1 accepts any horse.
	/// </summary>
	[NonSerialized]
	public static int gMission_NoofHorse = 0;

	/// <summary>
	/// These objects and animators are looked up by name in Init, so the scene must contain objects
	/// with those exact names.
	/// </summary>
	public GameObject ObjHorseDummy;
	public GameObject ObjHorseRenderer;
	public GameObject ObjJockeyRenderer;
	public Animator lHorseAnimator;
	public Animator lJockeyAnimator;


	// Music
	public AudioClip AudBGMusic = null;
	// Youtube
	public bool lConfirmYoutube = false;


	/// <summary>
	/// Unity calls Start once when the object is enabled. All setup runs through Init.
	/// </summary>
	public virtual void Start() {
		Init();
	}
	
	// Init
	public virtual void Init() {
		// Init selects the horse the player rides, either by searching the field or by restoring
		// it from replay data, and writes the player's ID and name into that horse's slot. It then
		// binds the parade-ring models and sets the initial scroll position. Init_Mission must run
		// before the selection, because the selection reads gMission_Horse.
		int x_Temp = 0;
		int y_Temp = 0;
		bool tPrepare = false;

		// With the default gHeight of 40 and 12 horses, for example, the content is 480 tall.
		lRaceScrollArea.height = RaceF.gNoofRacingHorse * gHeight;
		if (gHeight == 60) {
			lButHeight = 53;
		} else {
			lButHeight = 35;
		}

		//Load Sound
		SoundF.Prepare_AudioChannel(2);
		// Background Music
		AudBGMusic = (AudioClip)Resources.Load("menu02_22050_stereo", typeof(AudioClip));

		Init_Button();
		LoadPrivateTexture();	

		// The static textures are rebuilt for every horse (argument 0) only when the level
		// changed. Otherwise the textures built on an earlier visit are reused.
		if (gTexGoLevel != GoMainF.gSelectGoLevel) {
			tPrepare = true;
			gTexGoLevel = GoMainF.gSelectGoLevel;
		}
		if (tPrepare == true) {
			PrepareShirtTexture(0);
			// Clear Busy Horse Texture
			for(x_Temp=1;x_Temp<MainF.TexHorse.Length;x_Temp++) {
				// Clearing the horse textures from index 1 up forces ChangeDispHorse to rebuild
				// each one lazily with this level's horse data.
				MainF.TexHorse[x_Temp] = null;
			}
		}


		
		// Race No
		lGoRaceCardPage = 1;
		Init_Mission();


		// The value is reset here and set again only in replay mode, where it takes the saved
		// record's value or 1.
		GoRaceResultF.gGoResult_WorldRecord = 0;
		// Replay Mode
		if (GoMainF.gRaceReplayMode == false) {
			// My Horse
			lSelectDispHorseNo = 0;
			// Search Empty Seat
			for (x_Temp=1;x_Temp<=RaceF.gNoofRacingHorse;x_Temp++) {
				// First choice: walk the mission-1 horses in order and take the first one whose
				// character in the level's user result string, at the horse's position, is not
				// "1". Horses already marked "1" are skipped.
				if (gMission_Horse[x_Temp] > 0) {
					if (PubF.Mid(GoMainF.gGRA_UserResult[GoMainF.gSelectGoLevel],gMission_Horse[x_Temp],1) == "1") {
						continue;
					} else {
						lSelectDispHorseNo = gMission_Horse[x_Temp];
						break;
					}
				}
			}
			// All Horse
			if (lSelectDispHorseNo == 0) {
				// Second choice: among all horses not marked "1", take the one with the lowest
				// GoRaceF.gGRD_ResultNo. Starting the minimum at 13 means only result numbers
				// below 13 can win, and a tie keeps the earlier horse.
				y_Temp = 13;
				for (x_Temp=1;x_Temp<=RaceF.gNoofRacingHorse;x_Temp++) {
					if (PubF.Mid(GoMainF.gGRA_UserResult[GoMainF.gSelectGoLevel],x_Temp,1) == "1") {
						continue;
					}
					if (GoRaceF.gGRD_ResultNo[x_Temp] < y_Temp) {
						y_Temp = GoRaceF.gGRD_ResultNo[x_Temp];
						lSelectDispHorseNo = x_Temp;
					}
				}
			}
			// Last choice: ignore the result marks and take the horse with the lowest result
			// number in the whole field.
			if (lSelectDispHorseNo == 0) {
				y_Temp = 13;
				for (x_Temp=1;x_Temp<=RaceF.gNoofRacingHorse;x_Temp++) {
					if (GoRaceF.gGRD_ResultNo[x_Temp] < y_Temp) {
						y_Temp = GoRaceF.gGRD_ResultNo[x_Temp];
						lSelectDispHorseNo = x_Temp;
					}
				}
			}
			// Claiming the slot here is what makes the card draw this row in red and place the
			// "mine" marker on its number tag.
			RaceF.gRAC_USR_ID[lSelectDispHorseNo] = PubF.gUserID;
			
			RunV.gRacUserID[lSelectDispHorseNo] = PubF.gUserID;
			RunV.gRacUserName[lSelectDispHorseNo] = PubF.gUserName;

			// The mission overlay opens on entry only when the selected level is the player's
			// current level.
			if (GoMainF.gSelectGoLevel == PubF.gUserGoLevel) {
				gGoRaceCardScreen = 1;
			}
		} else {
			int rHorseNo  = 0;
			long rUserID = 0;
			string rUserName =string.Empty;
			// Change Save Record Mode
			if (GoMainF.gSaveRecordReplayMode) {
				// A saved-record replay restores the horse and world-record value from UserInfoF.
				// A level replay uses the horse recorded for this level and forces the
				// world-record value to 1.
				rHorseNo = UserInfoF.gSaveRecord_HOR_No;
				rUserID = PubF.gUserID;
				rUserName = PubF.gUserName;
				GoRaceResultF.gGoResult_WorldRecord = UserInfoF.gSaveRecord_WorldRecord;
			} else {
				rHorseNo = GoMainF.gGRA_HOR_No[GoMainF.gSelectGoLevel];
				rUserID = PubF.gUserID;
				rUserName = PubF.gUserName;
				GoRaceResultF.gGoResult_WorldRecord = 1;
			}
			// A stored horse number of 0 or less falls back to horse 1, so the replay always has a
			// horse to show.
			if (rHorseNo > 0) {
				lSelectDispHorseNo = rHorseNo;
			} else {
				lSelectDispHorseNo = 1;
			}
			RaceF.gRAC_USR_ID[ lSelectDispHorseNo] = rUserID;

			RunV.gRacUserID[lSelectDispHorseNo] = RaceF.gRAC_USR_ID[lSelectDispHorseNo];
			RunV.gRacUserName[lSelectDispHorseNo] = rUserName;
		}
		
		// Parade Ring GameObject
		ObjHorseDummy = GameObject.Find("HorseDummy");
		// The horse and jockey animators are set to play the same clip at speed 1.1 with no blend
		// time, so the two models stay in step in the parade ring.
		ObjHorseRenderer = GameObject.Find("Horse02");
		lHorseAnimator = GameObject.Find("RaceHorse").
			 GetComponent("Animator") as Animator;
		lHorseAnimator.speed = 1.1f;
		lHorseAnimator.CrossFade("RaceHsAddSp01", 0f, 0);

		// The jockey model takes the shirt texture built by PrepareShirtTexture for the selected
		// horse.
		ObjJockeyRenderer = GameObject.Find("Ridder02");
		// Change Jockey Texture
		ObjJockeyRenderer.GetComponent<Renderer>().material.mainTexture = TexJockey[lSelectDispHorseNo];
		lJockeyAnimator = GameObject.Find("Ridder").
			 GetComponent("Animator") as Animator;
		lJockeyAnimator.speed = 1.1f;
		lJockeyAnimator.CrossFade("RidAddSp01", 0f, 0);

		// Scroll Position
		if (gHeight == 60) {
			// When zoomed in, the view scrolls so the selected row is at the top; horse 5, for
			// example, gives 4 × 60 = 240. At row height 40 no scroll is applied.
			lRaceScrollPos.y = (lSelectDispHorseNo - 1) * gHeight;
		} else {
			lRaceScrollPos.y = 0;
		}
		// Horse Texture
		ChangeDispHorse();
	}

	//Init_Mission
	public virtual void Init_Mission() {
		// Init_Mission fills gMission and gMission_Horse from RunV.gRacCondition. The text is
		// split on "~", and each token's first letter, A to G, selects mission slot 1 to 7 and
		// stores the rest of the token. A token such as "A3,7" leaves "3,7" in gMission[1].
		string tRace = string.Empty;
		string tS = string.Empty;
		int x_Temp = 0;
		int y_Temp = 0;

		tRace = RunV.gRacCondition;
		UnityScript.Lang.Array TempArray = PubF.getData2(tRace,"~");
		// "~A1Sa0~E3S300,400,500,000.000,000.000.000.000.000~C," (Empty)

		y_Temp = 0;
		// All slots are cleared first, so any letter missing from the condition string leaves its
		// mission empty and Draw_MissionDetail skips it. Tokens starting with other letters are
		// ignored.
		for (x_Temp=1;x_Temp<gMission.Length;x_Temp++) {
			gMission[x_Temp] = string.Empty;
		}

		while (y_Temp < TempArray.length) {
			tS = (string)PubF.ArrayStr(TempArray,y_Temp,false);
			y_Temp++;
			// Mission No.
			if (PubF.Left(tS,1) == "A") {
				gMission[1] = PubF.Right(tS,PubF.Len(tS)-1);
				Debug.Log("gMission1="+gMission[1]);
			} else if (PubF.Left(tS,1) == "B") {
				gMission[2] = PubF.Right(tS,PubF.Len(tS)-1);
				Debug.Log("gMission2="+gMission[2]);
			} else if (PubF.Left(tS,1) == "C") {
				gMission[3] = PubF.Right(tS,PubF.Len(tS)-1);
				Debug.Log("gMission3="+gMission[3]);
			} else if (PubF.Left(tS,1) == "D") {
				gMission[4] = PubF.Right(tS,PubF.Len(tS)-1);
				Debug.Log("gMission4="+gMission[4]);
			} else if (PubF.Left(tS,1) == "E") {
				gMission[5] = PubF.Right(tS,PubF.Len(tS)-1);
				Debug.Log("gMission5="+gMission[5]);
			} else if (PubF.Left(tS,1) == "F") {
				gMission[6] = PubF.Right(tS,PubF.Len(tS)-1);
				Debug.Log("gMission6="+gMission[6]);
			} else if (PubF.Left(tS,1) == "G") {
				gMission[7] = PubF.Right(tS,PubF.Len(tS)-1);
				Debug.Log("gMission6="+gMission[7]);
			}
		}
		
		gMission_NoofHorse = 0;
		// Clearing the horse list before parsing matters because the arrays are static and would
		// otherwise keep horses from the previous race.
		for (x_Temp=1;x_Temp<gMission_Horse.Length;x_Temp++) {
			gMission_Horse[x_Temp] = 0;
		}
		
		// A mission-1 value of "0" or empty leaves the horse count at 0, which is the "anyone"
		// case. Otherwise the comma-separated horse numbers are stored from index 1, with a comma
		// appended before splitting.
		if ((gMission[1] != "0") && (gMission[1] != string.Empty)) {
			tS = gMission[1]+",";
			TempArray = PubF.getData2(tS,",");
			// Mission 1
			gMission_NoofHorse = TempArray.length;
			Debug.Log("gMission_NoofHorse="+gMission_NoofHorse.ToString());
			for (y_Temp=0;y_Temp<gMission_NoofHorse;y_Temp++) {
				gMission_Horse[y_Temp+1] = (int)PubF.ArrayNum(TempArray,y_Temp);
				Debug.Log("gMission_Horse"+(y_Temp+1).ToString()+"="+gMission_Horse[y_Temp+1].ToString());
			}
		}
	}
	
	// ChangeDispHorse
	public virtual void ChangeDispHorse() {
		// ChangeDispHorse shows the selected horse in the parade ring. The horse texture is built
		// only the first time a horse is shown and is cached in MainF.TexHorse. The mane and
		// jockey textures are swapped on every call.
		int tHorse = PubF.getClothColor(RunV.gRacINT,RunV.gRacClass,0);
		// Prepare Parade Ring Texture
		if (MainF.TexHorse[lSelectDispHorseNo] == null) {
			// The cloth colour from the race's type and class, along with the horse's rating,
			// marks and patterns, goes into the generated texture for that horse.
			MainF.TexHorse[lSelectDispHorseNo] 
				= PubF.Prepare_HorseTexture(RaceF.gRAC_HOR_HR[lSelectDispHorseNo],0,0,0,0,0,
				                             true,tHorse,lSelectDispHorseNo,
				                             RaceF.gRAC_HOR_MarkColor1[lSelectDispHorseNo],
				                             RaceF.gRAC_HOR_MarkColor2[lSelectDispHorseNo],
				                             RaceF.gRAC_HOR_Pattern[lSelectDispHorseNo],
				                             RaceF.gRAC_HOR_PatternColor[lSelectDispHorseNo],
				                             RaceF.gRAC_HOR_LineColor[lSelectDispHorseNo]);
		}
		// Material 0 of the horse renderer takes the body texture, and material 1 takes the mane
		// chosen by the horse's hair index.
		ObjHorseRenderer.GetComponent<Renderer>().material.mainTexture = MainF.TexHorse[lSelectDispHorseNo];
		// Mane
		ObjHorseRenderer.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", PubF.TexIR_HorseHair[RaceF.gRAC_HOR_Hair[lSelectDispHorseNo]]);

		ObjJockeyRenderer.GetComponent<Renderer>().material.mainTexture = TexJockey[lSelectDispHorseNo];
	}

	//Init_Button
	public virtual void Init_Button() {


		// Resetting input axes discards input still held over from the previous scene, and turning
		// off multi-touch keeps a second finger from producing extra presses.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		// The card's buttons take their rectangles from the shared PubF layout slots, and
		// Draw_Main draws at the same slots, so hit areas and images line up. Only the mission
		// back button has fixed coordinates.
		ButBack = PubF.ARect(PubF.gLButton1);
		ButRaceRun = PubF.ARect(PubF.gLButton2);
		ButRaceCardInfo = PubF.ARect(PubF.gLButton3);
		ButZoom = PubF.ARect(PubF.gLButton4);
		ButVideo = PubF.ARect(PubF.gLButton5);
		ButHelp = PubF.ARect(PubF.gLButton8);
		ButMissionBack = PubF.ARect(780,110,80,80);

	}
	
	// LoadTexture
	public virtual void LoadPrivateTexture() {
		// LoadPrivateTexture loads every texture this screen draws by resource name. The mission
		// textures go into static fields, which Draw_Mission, being static, needs.
		int x_Temp = 0;
		TexPT_BG = (Texture2D)Resources.Load("PT_bg1");
		TexRA_btn_tv = (Texture2D)Resources.Load("RA_btn_tv");
		TexRA_btn_race_start = (Texture2D)Resources.Load("RA_btn_race_start");
		TexRA_btn_zoom_in = (Texture2D)Resources.Load("RA_btn_zoom_in");
		TexRA_btn_zoom_out = (Texture2D)Resources.Load("RA_btn_zoom_out");
		TexRA_race_card_bar_select_light = (Texture2D)Resources.Load("RA_race_card_bar_select_light");
		TexRA_race_card_bar_select_light_2 = (Texture2D)Resources.Load("RA_race_card_bar_select_light_2");
		TexMA_style_arrow1 = (Texture2D)Resources.Load("MA_style_arrow1");
		TexRA_btn_race_card_detail = (Texture2D)Resources.Load("RA_btn_race_card_detail");
		TexGRC_btn_video = (Texture2D)Resources.Load("GRC_btn_video");
		TexGRC_tv_box_bg = (Texture2D)Resources.Load("GRC_tv_box_bg");
		TexGRC_tv_box_bg_cover = (Texture2D)Resources.Load("GRC_tv_box_bg_cover");

		TexBR_heading_w43 = (Texture2D)Resources.Load("BR_heading_w43");
		TexBR_bar_w43_black = (Texture2D)Resources.Load("BR_bar_w43_black");
		TexBR_bar_w43_red = (Texture2D)Resources.Load("BR_bar_w43_red");
		TexBR_heading_w52 = (Texture2D)Resources.Load("BR_heading_w52");
		TexBR_bar_w52_black = (Texture2D)Resources.Load("BR_bar_w52_black");
		TexBR_bar_w52_blue = (Texture2D)Resources.Load("BR_bar_w52_blue");
		TexBR_heading_w86 = (Texture2D)Resources.Load("BR_heading_w86");
		TexBR_bar_w86_black = (Texture2D)Resources.Load("BR_bar_w86_black");
		TexBR_heading_w107 = (Texture2D)Resources.Load("BR_heading_w107");
		TexBR_bar_w107_blue = (Texture2D)Resources.Load("BR_bar_w107_blue");
		TexBR_heading_w197 = (Texture2D)Resources.Load("BR_heading_w197");
		TexBR_bar_w197_black = (Texture2D)Resources.Load("BR_bar_w197_black");
		TexBR_bar_w197_red = (Texture2D)Resources.Load("BR_bar_w197_red");
		TexBR_heading_w66 = (Texture2D)Resources.Load("BR_heading_w66");
		TexBR_bar_w66_black = (Texture2D)Resources.Load("BR_bar_w66_black");

		TexMIS_chop_fail = (Texture2D)Resources.Load("MIS_chop_fail");
		TexMIS_chop_pass = (Texture2D)Resources.Load("MIS_chop_pass");
		// The mission images and number tags are loaded from index 1 with the index as a name
		// suffix, matching the 1-based mission numbers; index 0 stays empty.
		for (x_Temp=1;x_Temp<TexMIS_mission.Length;x_Temp++) {
			TexMIS_mission[x_Temp] = (Texture2D)Resources.Load("MIS_mission_"+x_Temp.ToString());
		}
		TexMIS_mission_2_arrow_up = (Texture2D)Resources.Load("MIS_mission_2_arrow_up");
		TexMIS_mission_2_arrow_down = (Texture2D)Resources.Load("MIS_mission_2_arrow_down");
		TexMIS_mission_4_run_in = (Texture2D)Resources.Load("MIS_mission_4_run_in");
		TexMIS_mission_4_run_out = (Texture2D)Resources.Load("MIS_mission_4_run_out");
		TexMIS_mission_5_fire = (Texture2D)Resources.Load("MIS_mission_5_fire");
		TexMIS_mission_5_wind = (Texture2D)Resources.Load("MIS_mission_5_wind");
		TexMIS_mission_bar = (Texture2D)Resources.Load("MIS_mission_bar");
		TexMIS_mission_bar_half = (Texture2D)Resources.Load("MIS_mission_bar_half");
		for (x_Temp=1;x_Temp<TexMIS_mission_bar_no_tag.Length;x_Temp++) {
			TexMIS_mission_bar_no_tag[x_Temp] = (Texture2D)Resources.Load("MIS_mission_bar_no_tag_"+x_Temp.ToString());
		}
		TexMIS_mission_box = (Texture2D)Resources.Load("MIS_mission_box");
	}
	
	public virtual void Update() {
		// BG Music
		SoundF.SoundPlay(1,AudBGMusic,SoundF.gBGMusicVolume,true);
		// The flag is raised once per frame so that MouseMove applies the drag delta only once,
		// even though OnGUI runs several times per frame.
		ControlF.gMouseMove = true;
	}

	// OnGUI
	public virtual void OnGUI() {
		// The card is drawn first, then the mission overlay, then the shared message box, so each
		// layer covers the ones beneath it. Input is handled last and only while no system process
		// is running.
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();
		// Draw Background
		Draw_BG();
		Draw_Main();
		// Draw GoRace Card
		Draw_GoRaceCard();
		// The overlay draws after the card, so it hides the card but not the message box drawn
		// after it.
		if (gGoRaceCardScreen == 1) {
			Draw_Mission(false);
		}
		// Check Message Box Result
		PubF.Draw_PublicBox();
		// CheckMsgBoxResult runs after Draw_PublicBox so it can read a result the box set in this
		// pass.
		CheckMsgBoxResult();
		// SystemProcess
		if (PubF.gSystemProcessing == false) {
			// MouseMove
			MouseMove();
			// MouseDown
			MouseDown();
			// MouseUp
			MouseUp();
		}
	}
	
	// CheckMsgBoxResult
	public virtual void CheckMsgBoxResult() {
		// CheckMsgBoxResult acts only after a video confirmation was requested and the message box
		// has closed. A result of 1 opens the video page for RunV.gRacYoutube, and the flag is
		// cleared either way, so the answer is handled once.
		if ((lConfirmYoutube) && (MsgBoxF.gMessageMode == 0)) {
			if (MsgBoxF.gMessageResult == 1) {
				// Yes
				Application.OpenURL("https://youtu.be/"+RunV.gRacYoutube);
			}
			lConfirmYoutube = false;
		}
	}
	
	//Draw_BG
	public virtual void Draw_BG() {
		// Draw_BG paints the full background, the shared top bar filled from the selected level
		// and race data, and the bottom bar.
		DrawF.DrawSimpleTexture(TexPT_BG,0,0);
		PubF.Draw_TopBar(5,false,0,0,0,
		                 GoMainF.gSelectGoLevel,
		                 RunV.gRacClass,RunV.gRacINT,RunV.gRacDesc);
		DrawF.DrawSimpleTexture(PubF.TexPT_bar_bottom,0,572);
	}
	
	//Draw_Main
	public virtual void Draw_Main() {
		
		// Back Button
		DrawF.DrawButtonDown(PubF.TexPT_backButton2,
		                     (int)PubF.gLButton1.xMin,
		                     (int)PubF.gLButton1.yMin,lMDBack);
		// RaceRun Button
		if (GoMainF.gRaceReplayMode) {
			// In replay mode the race button shows the replay image; pressing it still goes
			// through PrepareGoRaceStart.
			DrawF.DrawButtonDown(PubF.TexPT_btn_replay,
			                     (int)PubF.gLButton2.xMin,
			                     (int)PubF.gLButton2.yMin,lMDRaceRun, false,
			                     PubF.gTimeElapsed,1,1); // Replay
		} else {
			DrawF.DrawButtonDown(TexRA_btn_race_start,
			                     (int)PubF.gLButton2.xMin,
			                     (int)PubF.gLButton2.yMin,lMDRaceRun, false,
			                     PubF.gTimeElapsed,1,1); // Start
		}
		// RaceCardInfo Button
		if (gGoRaceCardInfo == 0) {
			DrawF.DrawButtonDown(TexRA_btn_race_card_detail,
			                     (int)PubF.gLButton3.xMin,
			                     (int)PubF.gLButton3.yMin,lMDRaceCardInfo); // Race Rule
		} else {
			DrawF.DrawButtonDown(TexRA_btn_tv,
			                     (int)PubF.gLButton3.xMin,
			                     (int)PubF.gLButton3.yMin,lMDRaceCardInfo); // Race Card
		}
		// Zoom Button
		if (gHeight == 60) {
			// The zoom button shows zoom-out while rows are 60 tall and zoom-in while they are 40.
			DrawF.DrawButtonDown(TexRA_btn_zoom_out,
			                     (int)PubF.gLButton4.xMin,
			                     (int)PubF.gLButton4.yMin,lMDZoom);
		} else {
			DrawF.DrawButtonDown(TexRA_btn_zoom_in,
			                     (int)PubF.gLButton4.xMin,
			                     (int)PubF.gLButton4.yMin,lMDZoom);
		}
		// Video Button
		if (RunV.gRacYoutube != string.Empty) {
			// The video button is drawn only when the race has a video ID, and MouseUp applies the
			// same check.
			DrawF.DrawButtonDown(TexGRC_btn_video,
			                     (int)PubF.gLButton5.xMin,
			                     (int)PubF.gLButton5.yMin,lMDVideo);
		}
		// Help Button
		DrawF.DrawButtonDown(PubF.TexPT_btn_help,
		                     (int)PubF.gLButton8.xMin,
		                     (int)PubF.gLButton8.yMin,lMDHelp);
	}

	// Draw_GoRaceCard
	public virtual void Draw_GoRaceCard() {
		// Draw_GoRaceCard lays out headers left to right, with each call returning the x where the
		// next column starts. Mode 0 adds the parade-ring box and five stat bars for the selected
		// horse. Mode 1 adds four more columns. Rows are then drawn inside a scroll view.
		int a = 0;
		int lLeft = 0;

		if (gGoRaceCardInfo == 0) {
			// The render texture is drawn between the box background and its cover.
			DrawF.DrawSimpleTexture(TexGRC_tv_box_bg,396,44);
			DrawF.DrawRenderTexture(RTParadeRing,410,51,
			                        455,304,
			                        50,120);
			// Parade Ring Back Border
			DrawF.DrawSimpleTexture(TexGRC_tv_box_bg_cover,396,44);
		}
		
		// Horse No.
		lLeft = PubF.DrawSimpleHeader(TexBR_heading_w43,lLeft,44,
		                                TxtF.Race_HorseNo,null);
		// Horse Name
		lLeft = PubF.DrawSimpleHeader(TexBR_heading_w197,lLeft,44,
		                                string.Empty,
		                                PubF.TexPT_Horse_icon);
		// Colours
		lLeft = PubF.DrawSimpleHeader(TexBR_heading_w52,lLeft,44,
		                                string.Empty,
		                                PubF.TexPT_Shirt_icon);
		// Draw No.
		lLeft = PubF.DrawSimpleHeader(TexBR_heading_w52,lLeft,44,
		                                TxtF.Race_DrawNo,null);
		// Weight
		lLeft = PubF.DrawSimpleHeader(TexBR_heading_w52,lLeft,44,
		                                TxtF.Race_WT,null);
		
		// The stat bars read the selected horse's default values, not its retry-adjusted ones.
		// RunV.gRacRetryTime is passed so the blinking extra segments show what retries would add.
		if (gGoRaceCardInfo == 0) {
			// Speed
			DrawBar(1,415,382,
			        RaceF.gRAC_HOR_Default_MinSpeed[lSelectDispHorseNo] + RaceF.gRAC_HOR_Default_MaxSpeed[lSelectDispHorseNo],
			        string.Empty,RunV.gRacRetryTime);
			// Power
			DrawBar(2,415,416,
			        (float)PubF.Val(PubF.Right(RaceF.gRAC_HOR_Default_TopSpeed[lSelectDispHorseNo],4)),
			        RaceF.gRAC_HOR_RunningMethod[lSelectDispHorseNo],RunV.gRacRetryTime);
			// Starting
			DrawBar(3,415,450,
			        RaceF.gRAC_HOR_Default_Starting[lSelectDispHorseNo],
			        string.Empty,RunV.gRacRetryTime);
			// Turn Round
			DrawBar(4,415,484,
			        RaceF.gRAC_HOR_Default_TurnRound[lSelectDispHorseNo],
			        string.Empty,RunV.gRacRetryTime);
			// Control
			DrawBar(5,415,518,
			        RaceF.gRAC_HOR_Default_Control[lSelectDispHorseNo],
			        string.Empty,RunV.gRacRetryTime);
		} else if (gGoRaceCardInfo == 1) {
			// RunningMethod Likes
			lLeft = PubF.DrawSimpleHeader(TexBR_heading_w107,lLeft,44,
			                                TxtF.Horse_GoodRM,null);
			// Jockey Name
			lLeft = PubF.DrawSimpleHeader(TexBR_heading_w197,lLeft,44,
			                                string.Empty,
			                                PubF.TexPT_Jockey_icon);
			// Result No.
			lLeft = PubF.DrawSimpleHeader(TexBR_heading_w86,lLeft,44,
			                                TxtF.GoRace_Result,null);
			// Win or Lose
			lLeft = PubF.DrawSimpleHeader(TexBR_heading_w66,lLeft,44,
			                                string.Empty,null);
		}
		
		// Scaling GUI.matrix lets the scroll view and its rows use fixed design coordinates on any
		// screen size. It is set back to identity after EndScrollView.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1),PubF.ATop(1),1));
		lRaceScrollPos = GUI.BeginScrollView(lRaceScrollDispArea, lRaceScrollPos, 
		                                     lRaceScrollArea, GUIStyle.none, GUIStyle.none);
		
		for (a=1;a<=RaceF.gNoofRacingHorse;a++) {
			// Rows wholly above or below the visible part are skipped. At height 40 with the
			// scroll at 100, for example, rows 1 and 2 end at 40 and 80 and are skipped, while row
			// 3 starts at 80 and is drawn.
			if (lRaceScrollPos.y > a * gHeight) {
				continue;
			}
			if (lRaceScrollPos.y + lRaceScrollDispArea.height < (a-1) * gHeight) {
				continue;
			}
			// The x position restarts for each row. Each DrawSimpleDetail returns the next
			// column's x, so cell widths must match the header widths used above.
			lLeft = 0;
			//Horse No. Border
			if (RaceF.gRAC_USR_ID[a] == PubF.gUserID)	 {
				// The player's own row uses red bars in its number and name cells, and black
				// elsewhere.
				lLeft = PubF.DrawSimpleDetail(TexBR_bar_w43_red,lLeft,gHeight*(a-1),
				                                string.Empty,0,null,true,4,gHeight);
			} else {
				lLeft = PubF.DrawSimpleDetail(TexBR_bar_w43_black,lLeft,gHeight*(a-1),
				                                string.Empty,0,null,true,4,gHeight);
			}
			// Horse No.
			Draw_HorseNo(6,((gHeight-32)/2)+(gHeight*(a-1)),a,true);

			// Horse Name
			if (RaceF.gRAC_USR_ID[a] == PubF.gUserID) {
				lLeft = PubF.DrawSimpleDetail(TexBR_bar_w197_red,lLeft,gHeight*(a-1),
				                                RaceF.gRAC_HOR_Name[a],
				                                1,null,true,3,gHeight);
			} else {
				lLeft = PubF.DrawSimpleDetail(TexBR_bar_w197_black,lLeft,gHeight*(a-1),
				                                RaceF.gRAC_HOR_Name[a],
				                                1,null,true,3,gHeight);
			}
			
			// Colours
			lLeft = PubF.DrawSimpleDetail(TexBR_bar_w52_blue,lLeft,gHeight*(a-1),
			                                string.Empty,0,null,true,4,gHeight);
			// lLeft has just been advanced past the 52-wide colours cell, so subtracting 51
			// places the 50-pixel shirt back inside it.
			DrawF.DrawSimpleTexture(TexShirtSmall[a],
			                        lLeft-51,((gHeight-50)/2)+(gHeight*(a-1)),
			                        50,50,true);
			// Draw No.
			lLeft = PubF.DrawSimpleDetail(TexBR_bar_w52_black,lLeft,gHeight*(a-1),
			                                PubF.CStr(RaceF.gRAC_DrawNo[a]),
			                                2,null,true,4,gHeight);
			// Weight
			if (PubF.ObjVal(RaceF.gRAC_HOR_WT[a]) >= 130) {
				lLeft = PubF.DrawSimpleDetail(TexBR_bar_w52_black,lLeft,gHeight*(a-1),
				                                PubF.CStr(RaceF.gRAC_HOR_WT[a]),
				                                6,null,true,4,gHeight);
			} else {
				lLeft = PubF.DrawSimpleDetail(TexBR_bar_w52_black,lLeft,gHeight*(a-1),
				                                PubF.CStr(RaceF.gRAC_HOR_WT[a]),
				                                2,null,true,4,gHeight);
			}
			// Select Light
			if (lSelectDispHorseNo == a) {
				// The highlight covers the left part of the selected row. In mode 1 a second
				// highlight is added at x 396 over the extra columns.
				DrawF.DrawSimpleTexture(TexRA_race_card_bar_select_light,0,((a-1)*gHeight),
				                        TexRA_race_card_bar_select_light.width,gHeight,true);
			}
			
			// The hit rectangle is converted to screen space: 90 for the viewport top, plus the
			// row's top, minus the scroll offset. At height 40, scroll 0 and horse 3, for example,
			// the design y is 90 + 80 = 170.
			ref Rect rButSelectHorse = ref ButSelectHorse[a];
			rButSelectHorse = PubF.ARect(0,(int)(90+(((a-1)*gHeight)-lRaceScrollPos.y)),
			                             800,gHeight);
			// The running-method, jockey, result and win-mark columns exist only in card mode 1.
			if (gGoRaceCardInfo == 1) {
				// RunningMethod Likes
				lLeft = PubF.DrawSimpleDetail(TexBR_bar_w107_blue,lLeft,gHeight*(a-1),
				                                string.Empty,0,null,true,4,gHeight);
				// The first digit of the running method, 1 to 4, places the arrow in one of four
				// 26-pixel slots inside the 107-wide cell just passed. At row height 40 the arrow
				// is squeezed to 20 pixels tall; at 60 it keeps its own size.
				if (gHeight == 40) {
					if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[a],1) == "1") {
						DrawF.DrawSimpleTexture(TexMA_style_arrow1,
						                        lLeft-105,11+(gHeight*(a-1)),
						                        TexMA_style_arrow1.width,20,true);
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[a],1) == "2") {
						DrawF.DrawSimpleTexture(TexMA_style_arrow1,
						                        lLeft-79,11+(gHeight*(a-1)),
						                        TexMA_style_arrow1.width,20,true);
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[a],1) == "3") {
						DrawF.DrawSimpleTexture(TexMA_style_arrow1,
						                        lLeft-53,11+(gHeight*(a-1)),
						                        TexMA_style_arrow1.width,20,true);
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[a],1) == "4") {
						DrawF.DrawSimpleTexture(TexMA_style_arrow1,
						                        lLeft-27,11+(gHeight*(a-1)),
						                        TexMA_style_arrow1.width,20,true);
					}
				} else {
					if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[a],1) == "1") {
						DrawF.DrawSimpleTexture(TexMA_style_arrow1,
						                        lLeft-105,17+(60*(a-1)),true);
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[a],1) == "2") {
						DrawF.DrawSimpleTexture(TexMA_style_arrow1,
						                        lLeft-79,17+(60*(a-1)),true);
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[a],1) == "3") {
						DrawF.DrawSimpleTexture(TexMA_style_arrow1,
						                        lLeft-53,17+(60*(a-1)),true);
					} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[a],1) == "4") {
						DrawF.DrawSimpleTexture(TexMA_style_arrow1,
						                        lLeft-27,17+(60*(a-1)),true);
					}
				}
				// Jockey Name
				if (RaceF.gRAC_USR_ID[a] == PubF.gUserID) {
					lLeft = PubF.DrawSimpleDetail(TexBR_bar_w197_red,lLeft,gHeight*(a-1),
					                                RunV.gRacUserName[a],
					                                1,null,true,3,gHeight);
				} else {
					lLeft = PubF.DrawSimpleDetail(TexBR_bar_w197_black,lLeft,gHeight*(a-1),
					                                RunV.gRacUserName[a],
					                                1,null,true,3,gHeight);
				}
				// Result No.
				if (GoRaceF.gGRD_ResultNo[a] == 1) {
					// Places 1 to 3 show medal icons; any other result number is printed as text.
					lLeft = PubF.DrawSimpleDetail(TexBR_bar_w86_black,lLeft,gHeight*(a-1),
					                                string.Empty,
					                                1,PubF.TexPT_icon_First,true,3,gHeight);
				} else if (GoRaceF.gGRD_ResultNo[a] == 2) {
					lLeft = PubF.DrawSimpleDetail(TexBR_bar_w86_black,lLeft,gHeight*(a-1),
					                                string.Empty,
					                                1,PubF.TexPT_icon_Second,true,3,gHeight);
				} else if (GoRaceF.gGRD_ResultNo[a] == 3) {
					lLeft = PubF.DrawSimpleDetail(TexBR_bar_w86_black,lLeft,gHeight*(a-1),
					                                string.Empty,
					                                1,PubF.TexPT_icon_Third,true,3,gHeight);
				} else {
					lLeft = PubF.DrawSimpleDetail(TexBR_bar_w86_black,lLeft,gHeight*(a-1),
					                                PubF.CStr(GoRaceF.gGRD_ResultNo[a]),
					                                1,null,true,4,gHeight);
				}
				// Win or Lose
				if (GoMainF.gRaceReplayMode == false){
					// Outside replay mode, a star is filled when the level's user result string
					// has "1" at this horse's position. In replay mode the cell stays empty.
					if (PubF.Mid(GoMainF.gGRA_UserResult[GoMainF.gSelectGoLevel],a,1) == "1") {
						lLeft = PubF.DrawSimpleDetail(TexBR_bar_w66_black,lLeft,gHeight*(a-1),
						                                string.Empty,
						                                1,PubF.TexGOM_race_info_box_star,
						                                true,3,gHeight);
					} else {
						lLeft = PubF.DrawSimpleDetail(TexBR_bar_w66_black,lLeft,gHeight*(a-1),
						                                string.Empty,
						                                1,PubF.TexGOM_race_info_box_star_blank,
						                                true,3,gHeight);
					}
				} else {
					lLeft = PubF.DrawSimpleDetail(TexBR_bar_w66_black,lLeft,gHeight*(a-1),
					                                string.Empty,
					                                1,null,true,3,gHeight);
				}
				
				// Select Light
				if (lSelectDispHorseNo == a) {
					DrawF.DrawSimpleTexture(TexRA_race_card_bar_select_light_2,396,((a-1)*gHeight),
					                        TexRA_race_card_bar_select_light_2.width,gHeight,true);
				}
			}
		}
		
		GUI.EndScrollView();
		// The matrix is restored so that anything drawn afterwards in this pass, such as the
		// message box, uses screen coordinates.
		GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));
	}

	// Draw_Mission
	public static void Draw_Mission(bool lResult) {
		// Draw_Mission dims the screen, draws the mission box, and lists missions 1 to 7 in a
		// scroll view. Each Draw_MissionDetail call receives the y where the previous one stopped,
		// and the final y becomes the scroll content height. Because the method is static it can
		// be drawn from other screens.
		int x = 0;
		DrawF.Draw_Dark_BG();
		DrawF.DrawSimpleTexture(TexMIS_mission_box,
		                        118,45);
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1),PubF.ATop(1),1));
		gMissionScrollPos = GUI.BeginScrollView(gMissionScrollDispArea, gMissionScrollPos, 
		                                        gMissionScrollArea, false, false);
		x = Draw_MissionDetail(1,0,x,lResult);
		x = Draw_MissionDetail(2,0,x,lResult);
		x = Draw_MissionDetail(3,0,x,lResult);
		x = Draw_MissionDetail(4,0,x,lResult);
		x = Draw_MissionDetail(5,0,x,lResult);
		x = Draw_MissionDetail(6,0,x,lResult);
		x = Draw_MissionDetail(7,0,x,lResult);
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1,1,1));
		// Setting the height after drawing means the content size lags one pass behind when
		// missions change. It settles on the next pass.
		gMissionScrollArea.height = x;
	
	}
	
	// Draw_MissionDetail
	public static int Draw_MissionDetail(int lNo,int lLeft,int lTop,bool lResult) {
		// Variable
		int x_Temp = lNo;
		// Draw_MissionDetail draws one mission row when gMission[lNo] is not empty and returns the
		// y for the next row: lTop plus 70, plus any extra height mission 1 used for its horse
		// list. An empty mission returns lTop unchanged and takes no space. With lResult true,
		// each mission also gets a pass or fail stamp at x 550.
		if (gMission[lNo] != string.Empty) {
			// BG
			switch (lNo) {
			// The number-tag background cycles through images 1, 2, 3 by mission number. Missions
			// 1 to 3 keep their own number, so for example 4 uses tag 1, 5 uses 2 and 7 uses 1.
			case 4:
			case 7:
			case 10:
			case 13:
				x_Temp = 1;
				break;
			case 5:
			case 8:
			case 11:
			case 14:
				x_Temp = 2;
				break;
			case 6:
			case 9:
			case 12:
			case 15:
				x_Temp = 3;
				break;
			default:
				if (lNo > 15) {
					x_Temp = 1;
				}
				break; 
			}
			DrawF.DrawSimpleTexture(TexMIS_mission_bar,
			                        0,lTop,true);
			DrawF.DrawSimpleTexture(TexMIS_mission_bar_no_tag[x_Temp],
			                        lLeft-1,lTop-1,true);
			// The mission number is drawn in green over the tag, and the mission's title text
			// follows.
			PubF.DrawGoNumber(PubF.CStr(lNo),
			                  lLeft-1,lTop-1,66,69,4,new Color(0,1,0),true);
			// Mission
			DrawF.DrawTextScroll(TxtF.GoRace_Mission[lNo],
			                     202,lTop,138,69,0,23,
			                     Color.white,PubF.gDefaultColor,
			                     4,false);

			// Mission 1 names the horse that must win.
			if (lNo == 1) {
				DrawF.DrawSimpleTexture(TexMIS_mission[lNo],
				                        98,lTop-3,true);
				// Anyone
				if (gMission_NoofHorse == 0) {
					// With no horses listed, any horse counts. The mission passes when the horse
					// the player controls finished first, that is when RunV.gRacRunResult[1]
					// equals RunV.gRacUserControlHorse.
					DrawF.DrawTextScroll(TxtF.GoRace_Mission1_Anyone,
					                     367,lTop,200,69,0,25,
					                     Color.yellow,PubF.gDefaultColor,
					                     4,false);
					if (lResult) {
						if (RunV.gRacRunResult[1] == RunV.gRacUserControlHorse) {
							DrawF.DrawSimpleTexture(TexMIS_chop_pass,
							                        550,lTop-3,true);
						} else {
							DrawF.DrawSimpleTexture(TexMIS_chop_fail,
							                        550,lTop-3,true);
						}
					}
				} else if (gMission_NoofHorse <= RaceF.gNoofRacingHorse) {
					// With a horse list and lResult set, only the controlled horse is shown. The
					// mission passes only when that horse won and also appears in gMission_Horse.
					if (lResult) {
						// Set Fail First
						bool lPassResult = false;
						Draw_HorseNo(373,lTop+18,RunV.gRacUserControlHorse,true);
						DrawF.DrawTextScroll(RaceF.gRAC_HOR_Name[RunV.gRacUserControlHorse],
						                     410,lTop,160,69,0,25,
						                     Color.yellow,PubF.gDefaultColor,
						                     3,false);
						if (RunV.gRacRunResult[1] ==  RunV.gRacUserControlHorse) {
							for (x_Temp=1;x_Temp<=RaceF.gNoofRacingHorse;x_Temp++) {
								if (gMission_Horse[x_Temp] == RunV.gRacUserControlHorse) {
									lPassResult = true;
									break;
								}
							}
						}
						if (lPassResult) {
							DrawF.DrawSimpleTexture(TexMIS_chop_pass,
							                        550,lTop-3,true);
						} else {
							DrawF.DrawSimpleTexture(TexMIS_chop_fail,
							                        550,lTop-3,true);
						}
					} else {
						// Horse
						int tX = 0;
						// Without results, every listed horse is shown. The second row starts 64
						// below the first, later rows 61 below the one before, each on a
						// half-height bar. The number and star are raised 4 pixels to fit. Two
						// horses, for example, put the second at lTop + 64, and the method then
						// returns lTop + 134.
						int tHeight = 69;
						for (x_Temp=1;x_Temp<=RaceF.gNoofRacingHorse;x_Temp++) {
							if (gMission_Horse[x_Temp] != 0) {
								if (x_Temp > 1) {
									if (x_Temp == 2) {
										lTop+= 64;
									} else {
										lTop+= 61;
									}
									tX = -4;
									tHeight = 61;
									DrawF.DrawSimpleTexture(TexMIS_mission_bar_half,
									                        344,lTop,true);
								}
								Draw_HorseNo(373,lTop+18+tX,gMission_Horse[x_Temp],true);
								DrawF.DrawTextScroll(RaceF.gRAC_HOR_Name[gMission_Horse[x_Temp]],
								                     410,lTop,160,tHeight,0,25,
								                     Color.yellow,PubF.gDefaultColor,
								                     3,false);
								// The star shows whether the level's user result string already
								// marks this horse with "1", the same mark Init uses to skip
								// horses.
								if (GoMainF.gRaceReplayMode == false){
									if (PubF.Mid(GoMainF.gGRA_UserResult[GoMainF.gSelectGoLevel],gMission_Horse[x_Temp],1) == "1") {
										DrawF.DrawSimpleTexture(PubF.TexGOM_race_info_box_star,
										                        575,lTop+16+tX,true);
									} else {
										DrawF.DrawSimpleTexture(PubF.TexGOM_race_info_box_star_blank,
										                        575,lTop+16+tX,true);
									}
								} else {
									DrawF.DrawSimpleTexture(PubF.TexGOM_race_info_box_star_blank,
									                        575,lTop+16+tX,true);
								}
							}
						}
					}
				}
			} else if (lNo == 2) {
				// Mission 2's value is a number followed by a sign, such as "12-". The number is
				// displayed with a % sign, and the sign picks the up or down arrow.
				float tTemp = (float)PubF.Val(PubF.Left(gMission[lNo],PubF.Len(gMission[lNo])-1));
				DrawF.DrawSimpleTexture(TexMIS_mission[lNo],
				                        82,lTop-2,true);
				PubF.DrawGoNumber(PubF.CStr(tTemp)+"%",366,lTop,114,69,5,
				                  Color.yellow,true);
				if (PubF.Right(gMission[2],1) == "+") {
					DrawF.DrawSimpleTexture(TexMIS_mission_2_arrow_up,
					                        490,lTop+8,true);
				} else if (PubF.Right(gMission[2],1)  == "-") {
					DrawF.DrawSimpleTexture(TexMIS_mission_2_arrow_down,
					                        490,lTop+8,true);
				}

				// Check Pass
				if (lResult) {
					// The mission starts as passed. With "+" it fails when
					// RunV.gRacRunGateDelate_ToServer is below the number, and with "-" it fails
					// when that value is above it. With "12-", for example, 12 passes and 12.5
					// fails. A value without a sign always passes.
					bool lPassResult = true;
					if (PubF.Right(gMission[2],1) == "+") {
						if (RunV.gRacRunGateDelate_ToServer < tTemp) {
							lPassResult = false;
						}
					} else if (PubF.Right(gMission[2],1)  == "-") {
						if (RunV.gRacRunGateDelate_ToServer > tTemp) {
							lPassResult = false;
						}
					}
					if (lPassResult) {
						DrawF.DrawSimpleTexture(TexMIS_chop_pass,
						                        550,lTop-3,true);
					} else {
						DrawF.DrawSimpleTexture(TexMIS_chop_fail,
						                        550,lTop-3,true);
					}
				}
			} else if (lNo == 3) {
				// Mission 3's value is a range "low-high": the text before the dash is the lower
				// bound and the text after it the upper bound.
				int tTemp1 = 0;
				int tTemp2 = 0;
				tTemp1 = (int)PubF.Val(PubF.Left(gMission[lNo],PubF.inStr(gMission[lNo],"-")-1));
				tTemp2 = (int)PubF.Val(PubF.Right(gMission[lNo],PubF.Len(gMission[lNo])-PubF.inStr(gMission[lNo],"-")));
				DrawF.DrawSimpleTexture(TexMIS_mission[lNo],
				                        81,lTop-2,true);
				PubF.DrawGoNumber(PubF.CStr(tTemp1)+"-"+PubF.CStr(tTemp2),366,lTop,114,69,5,
				                  Color.yellow,true);
				DrawF.DrawTextScroll(TxtF.GoRace_Mission3_Pacing_No,
				                     490,lTop,160,69,0,23,
				                     Color.white,PubF.gDefaultColor,
				                     3,false);
				// Check Pass
				if (lResult) {
					// The check uses the average of RunV.gRacRunAccPos over its sample count
					// RunV.gRacRunAccPosFlag, rounded to one decimal, and passes when it falls
					// inside the range, bounds included. A sum of 40 over 10 samples, for example,
					// gives 4.0, which passes "3-5". With no samples the average stays 0.
					float tR1 = 0;
					if (RunV.gRacRunAccPosFlag[RunV.gRacUserControlHorse] > 0) {
						tR1 = PubF.Round(RunV.gRacRunAccPos[RunV.gRacUserControlHorse]/(RunV.gRacRunAccPosFlag[RunV.gRacUserControlHorse]*1.0f),1);
					}
					if ((tR1 >= tTemp1) && (tR1 <= tTemp2)) {
						DrawF.DrawSimpleTexture(TexMIS_chop_pass,
						                        550,lTop-3,true);
					} else {
						DrawF.DrawSimpleTexture(TexMIS_chop_fail,
						                        550,lTop-3,true);
					}
				}
			} else if (lNo == 4) {
				DrawF.DrawSimpleTexture(TexMIS_mission[lNo],
				                        76,lTop-2,true);
				// Mission 4's value is "1" or "2". The value picks the image and label shown, and
				// the check passes when RunV.gRacRunInOutSide equals it as a number.
				if (gMission[lNo] == "1") {
					DrawF.DrawSimpleTexture(TexMIS_mission_4_run_in,
					                        373,lTop-2,true);
					DrawF.DrawTextScroll(TxtF.GoRace_Mission4_In,
					                     475,lTop,100,69,0,23,
					                     Color.white,PubF.gDefaultColor,
					                     3,false);
				} else if (gMission[lNo] == "2") {
					DrawF.DrawSimpleTexture(TexMIS_mission_4_run_out,
					                        373,lTop-2,true);
					DrawF.DrawTextScroll(TxtF.GoRace_Mission4_Out,
					                     475,lTop,100,69,0,23,
					                     Color.white,PubF.gDefaultColor,
					                     3,false);
				}
				// Check Pass
				if (lResult) {
					if (RunV.gRacRunInOutSide == PubF.Val(gMission[lNo])) {
						DrawF.DrawSimpleTexture(TexMIS_chop_pass,
						                        550,lTop-3,true);
					} else {
						DrawF.DrawSimpleTexture(TexMIS_chop_fail,
						                        550,lTop-3,true);
					}
				}
			} else if (lNo == 5) {
				DrawF.DrawSimpleTexture(TexMIS_mission[lNo],
				                        70,lTop-1,true);
				// Mission 5's value "1" or "2" picks the wind or fire image and label.
				if (gMission[lNo] == "1") {
					DrawF.DrawSimpleTexture(TexMIS_mission_5_wind,
					                        373,lTop+3,true);
					DrawF.DrawTextScroll(TxtF.GoRace_Mission5_wind,
					                     475,lTop,100,69,0,23,
					                     Color.white,PubF.gDefaultColor,
					                     3,false);
				} else if (gMission[lNo] == "2") {
					DrawF.DrawSimpleTexture(TexMIS_mission_5_fire,
					                        373,lTop+3,true);
					DrawF.DrawTextScroll(TxtF.GoRace_Mission5_fire,
					                     475,lTop,100,69,0,23,
					                     Color.white,PubF.gDefaultColor,
					                     3,false);
				}
				// Check Pass
				if (lResult) {
					// Set Fail First
					x_Temp = 0;
					// The horse's RunV.gRacRunWind reading is mapped to a level: 2 gives 1, 3 or
					// more gives 2, anything else 0. The mission passes when that level reaches
					// the required value. A reading of 3 against "1", for example, gives level 2
					// and passes, while a reading of 2 against "2" gives level 1 and fails.
					if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 2) {
						// Dull
						x_Temp = 1;
					} else if (RunV.gRacRunWind[RunV.gRacUserControlHorse] >= 3) {
						// Storm
						x_Temp = 2;
					}
				
					if (x_Temp >= PubF.Val(gMission[lNo])) {
						DrawF.DrawSimpleTexture(TexMIS_chop_pass,
						                        550,lTop-3,true);
					} else {
						DrawF.DrawSimpleTexture(TexMIS_chop_fail,
						                        550,lTop-3,true);
					}
				}
			} else if (lNo == 6) {
				DrawF.DrawSimpleTexture(TexMIS_mission[lNo],
				                        91,lTop-1,true);
				// Mission 6 holds a time limit, shown formatted by RunF.DispRacTime. It passes
				// when the horse's RunV.gRacRunTime is at or under the limit.
				PubF.DrawGoNumber(RunF.DispRacTime((long)PubF.Val(gMission[lNo]),2),
				                  367,lTop,200,69,4,Color.yellow,
				                  true);
				// Check Pass
				if (lResult) {
					if (RunV.gRacRunTime[RunV.gRacUserControlHorse] <= PubF.Val(gMission[lNo])) {
						DrawF.DrawSimpleTexture(TexMIS_chop_pass,
						                        550,lTop-3,true);
					} else {
						DrawF.DrawSimpleTexture(TexMIS_chop_fail,
						                        550,lTop-3,true);
					}
				}
			} else if (lNo == 7) {
				float tTemp1 = 0;
				string tTemp2 = string.Empty;

				// Mission 7's value is a text number followed by "+" or "-", such as "1.5+". The
				// number is looked up in the fixed table below: "1.5", for example, gives 570. Any
				// text not in the table leaves the threshold at 0.
				tTemp2 = PubF.Right(gMission[lNo],1);
				string tTemp3 = PubF.Left(gMission[lNo],PubF.Len(gMission[lNo])-1);
				if (tTemp3 == "0.5") {
					tTemp1 = 140;
				} else if (tTemp3 == "1") {
					tTemp1 = 320;
				} else if (tTemp3 == "1.5") {
					tTemp1 = 570;
				} else if (tTemp3 == "2") {
					tTemp1 = 859;
				} else if (tTemp3 == "2.5") {
					tTemp1 = 1000;
				} else if (tTemp3 == "3") {
					tTemp1 = 1290;
				}
				DrawF.DrawSimpleTexture(TexMIS_mission[lNo],
				                        70,lTop-2,true);
				// "+" and "-" build different label texts around RunF.getWinDistance of the
				// threshold.
				if (tTemp2 == "+") {
					DrawF.DrawTextScroll(RunF.getWinDistance(tTemp1)+TxtF.GoRace_Mission7_up,
					                     367,lTop,200,69,0,23,
					                     Color.white,PubF.gDefaultColor,
					                     4,false);
				} else if (tTemp2 == "-") {
					DrawF.DrawTextScroll(TxtF.GoRace_Mission7_down1+RunF.getWinDistance(tTemp1)+TxtF.GoRace_Mission7_down2,
					                     367,lTop,200,69,0,23,
					                     Color.white,PubF.gDefaultColor,
					                     4,false);
				}
				
				// Check Pass
				if (lResult) {
					// The horse must win first. Then "+" passes when RunV.gRacRunWinDistance is at
					// least the threshold, and "-" passes when it is at most the threshold. With
					// "1.5+", for example, a win distance of 600 passes and 500 fails.
					if (RunV.gRacRunResult[1] != RunV.gRacUserControlHorse) {
						DrawF.DrawSimpleTexture(TexMIS_chop_fail,
						                        550,lTop-3,true);
					} else if (tTemp2 == "+") {
						if (RunV.gRacRunWinDistance[RunV.gRacUserControlHorse] >= tTemp1) {
							DrawF.DrawSimpleTexture(TexMIS_chop_pass,
							                        550,lTop-3,true);
						} else {
							DrawF.DrawSimpleTexture(TexMIS_chop_fail,
							                        550,lTop-3,true);
						}	
					} else if (tTemp2 == "-") {
						if (RunV.gRacRunWinDistance[RunV.gRacUserControlHorse] <= tTemp1) {
							DrawF.DrawSimpleTexture(TexMIS_chop_pass,
							                        550,lTop-3,true);
						} else {
							DrawF.DrawSimpleTexture(TexMIS_chop_fail,
							                        550,lTop-3,true);
						}
					}
				}
			} 
			
			// A fixed 70 pixels is added per mission, on top of any extra space the mission-1
			// horse list took.
			lTop+= 70;
		}
		return lTop;
	}
	
	// MouseUp
	public virtual void MouseUp() {
		// MouseUp handles a release by checking the buttons in a fixed order, and the first match
		// wins. The card branch offers back, card mode, race start, zoom, video, help and horse
		// pick. The overlay branch offers only its back button, and Escape acts as back on either
		// screen.
		int x_Temp = 0;
		
		// ControlF.MouseUpEvent supplies the release position, which every check below compares
		// against.
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		
		if (gGoRaceCardScreen == 0) {
			if (isPress == false) {
				// Back
				if ((ControlF.isMouseUp(ButBack,lPressPos.x,lPressPos.y)) ||
				    (PubF.PressEscapeKey())) {
					Back_Process();
					SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
					isPress = true;
				}
			}
			// Race Card Info
			if (isPress == false) {
				// The button switches between mode 0 (parade ring and stat bars) and mode 1 (full
				// field columns).
				if (ControlF.isMouseUp(ButRaceCardInfo,lPressPos.x,lPressPos.y)) {
					if (gGoRaceCardInfo == 0) {
						gGoRaceCardInfo = 1;
					} else {
						gGoRaceCardInfo = 0;
					}
					SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
					isPress = true;
				}
			}
			// RaceRun
			if (isPress == false) {
				// The horse shown at the moment of the press becomes the controlled horse before
				// the race setup reads it.
				if (ControlF.isMouseUp(ButRaceRun,lPressPos.x,lPressPos.y)) {
					// Prepare Race Data Here
					RunV.gRacUserControlHorse = lSelectDispHorseNo;
					PrepareGoRaceStart();
					SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
					isPress = true;
				}
			}
			// Zoom
			if (isPress == false) {
				// After switching between 40 and 60, the content height and button height are
				// updated to match. The scroll position is left unchanged.
				if (ControlF.isMouseUp(ButZoom,lPressPos.x,lPressPos.y)) {
					if (gHeight == 60) {
						gHeight = 40;
					} else {
						gHeight = 60;
					}
					lRaceScrollArea.height = 12 * gHeight;
					if (gHeight == 60) {
						lButHeight = 53;
					} else {
						lButHeight = 35;
					}
					SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
					isPress = true;
				}
			}
			// Youtube
			if (isPress == false) {
				if (RunV.gRacYoutube != string.Empty) {
					if (ControlF.isMouseUp(ButVideo,lPressPos.x,lPressPos.y)) {
						// Only the message box opens here. The link is opened later by
						// CheckMsgBoxResult, once the answer is known.
						MsgBoxF.Start_MsgBox(TxtF.getMsg("GoRace_ConfirmYoutube"),2);
						lConfirmYoutube = true;
						SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
						isPress = true;
					}
				}
			}
			// Help
			if (isPress == false) {
				if (ControlF.isMouseUp(ButHelp,lPressPos.x,lPressPos.y)) {
					gGoRaceCardScreen = 1;
					SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
					isPress = true;
				}
			}
			// Select Horse
			if (isPress == false) {
				// A horse can be picked only outside replay mode, with the press inside the
				// visible card area, and only a horse other than the current one.
				if (GoMainF.gRaceReplayMode == false) {
					for (x_Temp=1;x_Temp<=(ButSelectHorse.Length-1);x_Temp++) {
						if ((PubF.CheckInArea(lPressPos,lRaceScrollDispArea)) &&
						    (ControlF.isMouseUp(ButSelectHorse[x_Temp],lPressPos.x,lPressPos.y)) &&
						    (lSelectDispHorseNo != x_Temp)) {
							// The player's claim moves to the new horse: the old slot's user ID
							// becomes 0 and its name goes back to RaceF.gRAC_USR_Name, then the
							// new slot takes the player's ID and name, and the parade ring is
							// refreshed.
							RaceF.gRAC_USR_ID[lSelectDispHorseNo] = 0;
			
							RunV.gRacUserID[lSelectDispHorseNo] = 0;
							RunV.gRacUserName[lSelectDispHorseNo] = RaceF.gRAC_USR_Name[lSelectDispHorseNo];
							lSelectDispHorseNo = x_Temp;
							RaceF.gRAC_USR_ID[lSelectDispHorseNo] = PubF.gUserID;

							RunV.gRacUserID[lSelectDispHorseNo] = PubF.gUserID;
							RunV.gRacUserName[lSelectDispHorseNo] = PubF.gUserName;
							ChangeDispHorse();
							SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
							isPress = true;
							break;
						}
					}
				}
			}
		} else if (gGoRaceCardScreen == 1) {
			if (isPress == false) {
				// Back
				if ((ControlF.isMouseUp(ButMissionBack,lPressPos.x,lPressPos.y)) ||
				    (PubF.PressEscapeKey())) {
					// Closing the overlay returns input to the card's buttons on the next pass.
					gGoRaceCardScreen = 0;
					SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
					isPress = true;
				}
			}
		}

	}
	
	// MouseDown
	public virtual void MouseDown() {
		// MouseDown refreshes the pressed flags from the current press position, and only while
		// the card itself is active. While the overlay is open the flags keep their last values.
		lPressPos = ControlF.MouseDownEvent();
		
		if (gGoRaceCardScreen == 0) {
			lMDBack = ControlF.isMouseDown(ButBack,lPressPos.x,lPressPos.y);
			lMDRaceCardInfo = ControlF.isMouseDown(ButRaceCardInfo,lPressPos.x,lPressPos.y);
			lMDRaceRun = ControlF.isMouseDown(ButRaceRun,lPressPos.x,lPressPos.y);
			lMDZoom = ControlF.isMouseDown(ButZoom,lPressPos.x,lPressPos.y);
			lMDVideo = ControlF.isMouseDown(ButVideo,lPressPos.x,lPressPos.y);
			lMDHelp = ControlF.isMouseDown(ButHelp,lPressPos.x,lPressPos.y);
		}
	}
	
	// MouseMove
	public virtual void MouseMove() {
		
		// MouseMove applies the drag distance that ControlF.isMouseMove reports for the active
		// screen's viewport, converted to screen space, to that screen's scroll position. Clearing
		// the flag afterwards keeps it to one update per frame.
		if (ControlF.gMouseMove) {
			lPressPos = ControlF.MouseMoveEvent();
			
			if (gGoRaceCardScreen == 0) {
				// Scroll Race Result Area
				lRaceScrollPos.y += ControlF.isMouseMove(
					PubF.ARect((int)lRaceScrollDispArea.x,(int)lRaceScrollDispArea.y,
					           (int)lRaceScrollDispArea.width,(int)lRaceScrollDispArea.height),
					lPressPos.x,lPressPos.y);
			} else if (gGoRaceCardScreen == 1) {
				gMissionScrollPos.y += ControlF.isMouseMove(
					PubF.ARect((int)gMissionScrollDispArea.x,(int)gMissionScrollDispArea.y,
					           (int)gMissionScrollDispArea.width,(int)gMissionScrollDispArea.height),
					lPressPos.x,lPressPos.y);
			}
			ControlF.gMouseMove = false;
		}
	}
	
	// RaceStart
	public static void RaceStart() {
		// Finish Process
		gGoRaceCardResult = true;
		// RaceStart marks the card as finished and asks the loading box to load one of two track
		// scenes, chosen by RunV.gRacLand: 2 picks one, and any other value picks the other.
		LoadingBoxF.gShowLoadingBox = true;
		if (RunV.gRacLand == 2) {
			// Happy Valley Horse Racing
			LoadingBoxF.gLoadingScene = "PlayGroun_HK_HappyValley";
		} else {
			// Sai Tin Horse Racing
			LoadingBoxF.gLoadingScene = "PlayGround_HK_SaiTin";
		}
	}
	
	// PrepareShirtTexture
	public virtual void PrepareShirtTexture(int lHorseNo) {
		// PrepareShirtTexture builds textures for every horse (argument 0) or for one horse
		// number. For each horse it creates the jockey texture from the cap, body and sleeve
		// styles and colours, then photographs it on the scene's shirt model. It also loads each
		// number image and tints a tag with the cap's first colour.
		int x = 0;
		int y = 0;
		GameObject mObjShirt = null;

		mObjShirt = GameObject.Find("ridderCloth");
		// RenderTexture
		for (x=1;x<TexShirtSmall.Length;x++) {
			if ((lHorseNo == 0) || (lHorseNo == x)) {
				TexShirtSmall[x] = new Texture2D(128,128,TextureFormat.ARGB32,false);
				TexJockey[x] = new Texture2D(128,128,TextureFormat.ARGB32,false);
				TexJockey[x] = PubF.Prepare_UserShirtTexture(RaceF.gRAC_USR_CapStyle[x],
				                                             RaceF.gRAC_USR_CapColour0[x],
				                                             RaceF.gRAC_USR_CapColour1[x],
				                                             RaceF.gRAC_USR_CapColour2[x],
				                                             RaceF.gRAC_USR_BodyStyle[x],
				                                             RaceF.gRAC_USR_BodyColour0[x],
				                                             RaceF.gRAC_USR_BodyColour1[x],
				                                             RaceF.gRAC_USR_BodyColour2[x],
				                                             RaceF.gRAC_USR_SleeveStyle[x],
				                                             RaceF.gRAC_USR_SleeveColour0[x],
				                                             RaceF.gRAC_USR_SleeveColour1[x],
				                                             RaceF.gRAC_USR_SleeveColour2[x],
				                                             128,128);
				// Change Jockey Shirt Texture
				mObjShirt.GetComponent<Renderer>().material.mainTexture = TexJockey[x];
				// The order matters: the shirt material is set before the main camera renders into
				// RSShirtSmall. ReadPixels copies from whichever RenderTexture is active, so that
				// texture must be made active before the read, and the camera is detached
				// afterwards.
				Camera.main.targetTexture = RSShirtSmall;
				Camera.main.Render();
				RenderTexture.active = RSShirtSmall;
				TexShirtSmall[x].ReadPixels(new Rect(0,0,128,128),0,0);
				TexShirtSmall[x].Apply();
				Camera.main.targetTexture = null;
				// Every pixel whose RGB matches the first pixel is made fully transparent, so the
				// rendered background around the shirt disappears when the small shirt is drawn on
				// the card.
				Color[] clrBlank = TexShirtSmall[x].GetPixels();
				float r = clrBlank[0].r;
				float g = clrBlank[0].g;
				float b = clrBlank[0].b;
				for(y=0; y<clrBlank.Length; y++)
					if(r == clrBlank[y].r && g == clrBlank[y].g && b == clrBlank[y].b){
						clrBlank[y].a = 0;
					}
				TexShirtSmall[x].SetPixels (clrBlank);
				TexShirtSmall[x].Apply();
			}
		}
		// No.
		TexMM_Mine = (Texture2D)Resources.Load("MM_Mine");
		TexMM_OtherP = (Texture2D)Resources.Load("MM_OtherP");
		
		for (x=1;x<TexMM_No.Length;x++) {
			if ((lHorseNo == 0) || (lHorseNo == x)) {
				TexMM_No[x] = (Texture)Resources.Load("MM_No"+x.ToString());
				TexMM_tag[x] = new Texture2D(32,32,TextureFormat.RGBA32,true);
				PubF.CopyTex(TexMM_tag[x],(Texture2D)Resources.Load("MM_tag"));
				// The tag starts as a writable copy of the shared MM_tag image, so tinting one
				// horse's tag doesn't change the others.
				TexMM_tag[x] = PubF.TexAddcolor(TexMM_tag[x],ComHorseF.getJockeyColor(RaceF.gRAC_USR_CapColour0[x]));
			}
		}
	}
	
	// StartGoRaceRun
	public static void StartGoRaceRun() {
		// StartGoRaceRun copies the selected level's race settings from GoRaceF into RunV, then
		// fills each horse's run data from RaceF and GoRaceF. The retry-adjusted values are
		// copied, not the defaults, so RetryAddFlag or ChangeRunningMethod must run before this
		// for their changes to count.
		int x_Temp = 0;
		// Replay Mode
		if (GoMainF.gRaceReplayMode) {
			RunV.gRacReplayMode = true;
		}
		// A seed is made only when none exists, so repeated starts reuse the same server seed
		// until Back_Process clears it.
		if (PubF.gRndServerSeed == string.Empty) {
			PubF.gRndServerSeed = PubF.RndSeed();
		}
		PubF.gRndSeed = PubF.gRndServerSeed;
		Debug.Log("PubF.gRndSeed 1="+PubF.gRndSeed);
		RunV.gFinishWait18 = false;
		RaceF.gRaceWeather = GoRaceF.gGRA_Weather[GoMainF.gSelectGoLevel];
		RunV.gRacINT = GoRaceF.gGRA_INT[GoMainF.gSelectGoLevel];
		RunV.gRacClass = GoRaceF.gGRA_Class[GoMainF.gSelectGoLevel];
		RunV.gRacDistance = GoRaceF.gGRA_Distance[GoMainF.gSelectGoLevel];
		RunV.gRacLand = GoRaceF.gGRA_Land[GoMainF.gSelectGoLevel];
		RunV.gRacDesc = GoRaceF.gGRA_Desc[GoMainF.gSelectGoLevel];
		RunV.gRacYoutube = GoRaceF.gGRA_Youtube[GoMainF.gSelectGoLevel];
		RunV.gRacCondition = GoRaceF.gGRA_Condition[GoMainF.gSelectGoLevel];
		RunV.gRacUpdateDateTime = GoRaceF.gGRA_UpdateDateTime[GoMainF.gSelectGoLevel];
		
		RunV.gRacSeries = 0;
		RunV.gRacFastRecord = 0;
		RunV.gRacGroup = 0;
		RunV.gRacWeather = RaceF.gRaceWeather;
		// The stand time and last time come from the class, distance, land and weather just
		// copied, so these lines must follow those assignments.
		RunV.gRacStandTime = MainF.getRacStandTime(RunV.gRacClass,RunV.gRacDistance,RunV.gRacLand);
		RunV.gRacLastTime = RunF.getRacLastTime(RunV.gRacDistance,RunV.gRacWeather);
		// An INT of 1 sets race type 1; every other value sets 0.
		if (RunV.gRacINT == 1) {
			RunV.gRacType = 1;
		} else {
			RunV.gRacType = 0;
		}
		RunV.gRacEasyMode = GoRaceF.gGRA_EasyMode[GoMainF.gSelectGoLevel];
		RunV.gRacEasyModeResultNo = GoRaceF.gGRA_EasyModeResultNo[GoMainF.gSelectGoLevel];
		RunV.gRacRaceHint = GoRaceF.gGRA_RaceHint[GoMainF.gSelectGoLevel];
		Debug.Log("RunV.gRacEasyMode="+RunV.gRacEasyMode.ToString());
		Debug.Log("RunV.gRacEasyModeResultNo="+RunV.gRacEasyModeResultNo.ToString());	
		Debug.Log("RunV.gRacRaceHint="+RunV.gRacRaceHint.ToString());
		RunF.PrepareDistance();
		// RunF.getComputerHorse runs for each horse before that horse's fields are copied. Every
		// horse starts under computer control; PrepareGoRaceStart later hands the player's horse
		// back to the player.
		for (x_Temp=1;x_Temp<=RaceF.gNoofRacingHorse;x_Temp++) {
			RunF.getComputerHorse(x_Temp,RunV.gRacClass,RunV.gRacDistance);
			RunV.gRacUserJockeyName[x_Temp] = GoRaceF.gGRD_JockeyName[x_Temp];

			RunV.gRacComputerControl[x_Temp] = true;
			RunV.gRacControlView = true;
			RaceF.gRAC_USR_Name[x_Temp] = RunV.gRacUserJockeyName[x_Temp];
			RunV.gRacRunStandNo[x_Temp] = RaceF.gRAC_DrawNo[x_Temp];
			RunV.gRacUserID[x_Temp] = RaceF.gRAC_USR_ID[x_Temp];
			RunV.gRacUserName[x_Temp] = RaceF.gRAC_USR_Name[x_Temp];
			RunV.gRacHORHR[x_Temp] = RaceF.gRAC_HOR_HR[x_Temp];
			RunV.gRacHORHair[x_Temp] = RaceF.gRAC_HOR_Hair[x_Temp];
			RunV.gRacHORPoint[x_Temp] = RaceF.gRAC_HOR_Point[x_Temp];
			
			RaceF.gRAC_USR_BodyStyle[x_Temp] = RaceF.gRAC_USR_BodyStyle[x_Temp];
			RaceF.gRAC_USR_BodyColour0[x_Temp] = RaceF.gRAC_USR_BodyColour0[x_Temp];
			RaceF.gRAC_USR_BodyColour1[x_Temp] = RaceF.gRAC_USR_BodyColour1[x_Temp];
			RaceF.gRAC_USR_BodyColour2[x_Temp] = RaceF.gRAC_USR_BodyColour2[x_Temp];
			
			RaceF.gRAC_USR_SleeveStyle[x_Temp] = RaceF.gRAC_USR_SleeveStyle[x_Temp];
			RaceF.gRAC_USR_SleeveColour0[x_Temp] = RaceF.gRAC_USR_SleeveColour0[x_Temp];
			RaceF.gRAC_USR_SleeveColour1[x_Temp] = RaceF.gRAC_USR_SleeveColour1[x_Temp];
			RaceF.gRAC_USR_SleeveColour2[x_Temp] = RaceF.gRAC_USR_SleeveColour2[x_Temp];
			
			RaceF.gRAC_USR_CapStyle[x_Temp] = RaceF.gRAC_USR_CapStyle[x_Temp];
			RaceF.gRAC_USR_CapColour0[x_Temp] = RaceF.gRAC_USR_CapColour0[x_Temp];
			RaceF.gRAC_USR_CapColour1[x_Temp] = RaceF.gRAC_USR_CapColour1[x_Temp];
			RaceF.gRAC_USR_CapColour2[x_Temp] = RaceF.gRAC_USR_CapColour2[x_Temp];
			
			RunV.gRacHORRunningMethod[x_Temp] = RaceF.gRAC_HOR_RunningMethod[x_Temp];
			RunV.gRacHORTopSpeed[x_Temp] = RaceF.gRAC_HOR_TopSpeed[x_Temp];
			RunV.gRacHORRunningMethodPos[x_Temp] = GoRaceF.gGRD_RunningMethodPos[x_Temp];
			// The good-running-method value is copied only for levels 50 and above. Below that,
			// RunV keeps whatever it already held.
			if (GoMainF.gSelectGoLevel >= 50) {
				RunV.gRacHORGoodRM[x_Temp] = GoRaceF.gGRD_GoodRM[x_Temp];
			}
			RunV.gRacHORMinSpeed[x_Temp] = RaceF.gRAC_HOR_MinSpeed[x_Temp];
			RunV.gRacHORMaxSpeed[x_Temp] = RaceF.gRAC_HOR_MaxSpeed[x_Temp];
			RunV.gRacHORGreen[x_Temp] = RaceF.gRAC_HOR_Green[x_Temp];
			RunV.gRacHORDirt[x_Temp] = RaceF.gRAC_HOR_Dirt[x_Temp];
			RunV.gRacHORRain[x_Temp] = RaceF.gRAC_HOR_Rain[x_Temp];

			RunV.gRacHORComStarting[x_Temp] = RaceF.gRAC_HOR_ComStarting[x_Temp];
			// Apply Retry Data
			RunV.gRacHORStarting[x_Temp] = RaceF.gRAC_HOR_Starting[x_Temp];
			RunV.gRacHORControl[x_Temp] = RaceF.gRAC_HOR_Control[x_Temp];
			RunV.gRacHORTurnRound[x_Temp] = RaceF.gRAC_HOR_TurnRound[x_Temp];
			
			// The five running-method adjustments and the chosen track lane come straight from the
			// level's per-horse GoRaceF data.
			RunV.gRacHORRunningMethodAdj1[x_Temp] = GoRaceF.gGRD_Adj1[x_Temp];
			RunV.gRacHORRunningMethodAdj2[x_Temp] = GoRaceF.gGRD_Adj2[x_Temp];
			RunV.gRacHORRunningMethodAdj3[x_Temp] = GoRaceF.gGRD_Adj3[x_Temp];
			RunV.gRacHORRunningMethodAdj4[x_Temp] = GoRaceF.gGRD_Adj4[x_Temp];
			RunV.gRacHORRunningMethodAdj5[x_Temp] = GoRaceF.gGRD_Adj5[x_Temp];
			RunV.gRacRunSelectTrack[x_Temp] = GoRaceF.gGRD_Track[x_Temp];
		}
	}
	
	// RetryAddFlag
	public static void RetryAddFlag(int lHorseNo,int lRetryTime) {
		// RetryAddFlag rebuilds one horse's retry-boosted stats from its defaults, so calling it
		// again with the same count gives the same result rather than stacking.
		int y_Temp = 0;
		int z_Temp = 0;
		y_Temp = lRetryTime;
		// Each retry adds 1 to min speed until it reaches GoMainF.gRacMaxMinSpeed, and only then
		// to max speed, up to its own cap. With 3 retries and min speed one below its cap, for
		// example, min speed rises by 1 and max speed by 2.
		RaceF.gRAC_HOR_MinSpeed[lHorseNo] = RaceF.gRAC_HOR_Default_MinSpeed[lHorseNo];
		RaceF.gRAC_HOR_MaxSpeed[lHorseNo] = RaceF.gRAC_HOR_Default_MaxSpeed[lHorseNo];
		for (;y_Temp>0;y_Temp--) {
			if (RaceF.gRAC_HOR_MinSpeed[lHorseNo] < GoMainF.gRacMaxMinSpeed) {
				RaceF.gRAC_HOR_MinSpeed[lHorseNo] +=1;
			} else if (RaceF.gRAC_HOR_MaxSpeed[lHorseNo] < GoMainF.gRacMaxMaxSpeed) {
				RaceF.gRAC_HOR_MaxSpeed[lHorseNo] +=1;
			}
		}
		
		z_Temp = 0;
		y_Temp = 0;
		// Top speed is the last four digits of the default plus 3 per retry, capped by the running
		// method: 3500 for "1", 3600 for "2", 3700 for "3", 3800 for "4". Default "303550" with 2
		// retries, for example, gives 3556, which stays under the 3600 cap for "2".
		z_Temp = (int)PubF.Val(PubF.Right(RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo],4));
		z_Temp += (3 * lRetryTime);
		if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lHorseNo],1) == "1") {
			// Finish
			y_Temp = 3500;
		} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lHorseNo],1) == "2") {
			// 5th to 6th
			y_Temp = 3600;
		} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lHorseNo],1) == "3") {
			// 7th to 9th
			y_Temp = 3700;
		} else if (PubF.Left(RaceF.gRAC_HOR_RunningMethod[lHorseNo],1) == "4") {
			// Last
			y_Temp = 3800;
		}
		
		if (z_Temp > y_Temp) {
			z_Temp = y_Temp;
		}
		
		// The value is stored as "30" followed by the speed padded to four digits, so 3556 becomes
		// "303556".
		RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.Right("0000"+PubF.CStr(z_Temp),4);
		
		y_Temp = 0;
		// The default position pattern is turned into a rank from 1 to 5, lowered by one per retry
		// with a floor of 1, and turned back into a pattern. For method "1" with "~2~3~4~5~" (rank
		// 4) and 2 retries, for example, the result is rank 2, "~1~2~3~".
		y_Temp = getRunningMethodPosToNo(RaceF.gRAC_HOR_RunningMethod[lHorseNo],GoRaceF.gGRD_Default_RunningMethodPos[lHorseNo]);
		y_Temp-= lRetryTime;
		if (y_Temp < 1) {
			y_Temp = 1;
		}
		GoRaceF.gGRD_RunningMethodPos[lHorseNo] = getNoToRunningMethodPos(RaceF.gRAC_HOR_RunningMethod[lHorseNo],y_Temp);
		
		// Add Run Data
		RaceF.gRAC_HOR_Starting[lHorseNo] = RaceF.gRAC_HOR_Default_Starting[lHorseNo] + (lRetryTime * 5);
		// Starting, turn-round and control each gain 5 per retry over their defaults and are
		// capped at 100. A default of 85 with 4 retries, for example, gives 105, which becomes
		// 100.
		if (RaceF.gRAC_HOR_Starting[lHorseNo] > 100) {
			RaceF.gRAC_HOR_Starting[lHorseNo] = 100;
		}
		RaceF.gRAC_HOR_TurnRound[lHorseNo] = RaceF.gRAC_HOR_Default_TurnRound[lHorseNo] + (lRetryTime * 5);
		if (RaceF.gRAC_HOR_TurnRound[lHorseNo] > 100) {
			RaceF.gRAC_HOR_TurnRound[lHorseNo] = 100;
		}
		RaceF.gRAC_HOR_Control[lHorseNo] = RaceF.gRAC_HOR_Default_Control[lHorseNo] + (lRetryTime * 5);
		if (RaceF.gRAC_HOR_Control[lHorseNo] > 100) {
			RaceF.gRAC_HOR_Control[lHorseNo] = 100;
		}
	}
	
	// ChangeRunningMethod
	public static void ChangeRunningMethod(int lHorseNo) {
		// ChangeRunningMethod acts only for a real horse and a retry running method from 1 to 4.
		// It replaces the method string, shifts the top speed to match, and moves the position
		// pattern to the same rank under the new method.
		if ((lHorseNo > 0) && 
		    (RunV.gRacRetryRunningMethod >= 1) &&
		    (RunV.gRacRetryRunningMethod <= 4)) {
			// The old method string is kept because its first digit decides the top-speed shift
			// and how the current position pattern is read.
			string tStr = RaceF.gRAC_HOR_RunningMethod[lHorseNo];
			// Reset In Retry Run
			int tTopSpeed = (int)PubF.Val(PubF.Right(RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo],4));
			int tRetryTopSpeed = (int)PubF.Val(PubF.Right(RaceF.gRAC_HOR_TopSpeed[lHorseNo],4));
			int tNo = 0 ;
			// Apply Change Running Method
			if (RunV.gRacRetryRunningMethod == 1) {
				RaceF.gRAC_HOR_RunningMethod[lHorseNo] = "170405599";
			} else if (RunV.gRacRetryRunningMethod == 2) {
				RaceF.gRAC_HOR_RunningMethod[lHorseNo] = "250406299";
			} else if (RunV.gRacRetryRunningMethod == 3) {
				RaceF.gRAC_HOR_RunningMethod[lHorseNo] = "330406699";
			} else if (RunV.gRacRetryRunningMethod == 4) {
				RaceF.gRAC_HOR_RunningMethod[lHorseNo] = "410407499";
			}
			
			// Change Top Speed
			if (PubF.Left(tStr,1) == "1") {
				// Finish
				if (RunV.gRacRetryRunningMethod == 2) {
					// In every branch both the current and default top speed move by 100 times the
					// difference between the new and old method digits. Going from "1" to "3", for
					// example, adds 200, and going from "4" to "1" subtracts 300. Keeping the same
					// method changes nothing. The result is "30" plus the unpadded number.
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed+100);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed+100);
				} else if (RunV.gRacRetryRunningMethod == 3) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed+200);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed+200);
				} else if (RunV.gRacRetryRunningMethod == 4) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed+300);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed+300);
				}
			} else if (PubF.Left(tStr,1) == "2") {
				// 5th to 6th
				if (RunV.gRacRetryRunningMethod == 1) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed-100);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed-100);
				} else if (RunV.gRacRetryRunningMethod == 3) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed+100);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed+100);
				} else if (RunV.gRacRetryRunningMethod == 4) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed+200);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed+200);
				}
			} else if (PubF.Left(tStr,1) == "3") {
				// 7th to 9th
				if (RunV.gRacRetryRunningMethod == 1) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed-200);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed-200);
				} else if (RunV.gRacRetryRunningMethod == 2) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed-100);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed-100);
				} else if (RunV.gRacRetryRunningMethod == 4) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed+100);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed+100);
				}
			} else if (PubF.Left(tStr,1) == "4") {
				// Last
				if (RunV.gRacRetryRunningMethod == 1) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed-300);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed-300);
				} else if (RunV.gRacRetryRunningMethod == 2) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed-200);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed-200);
				} else if (RunV.gRacRetryRunningMethod == 3) {
					RaceF.gRAC_HOR_TopSpeed[lHorseNo] = "30"+PubF.CStr(tRetryTopSpeed-100);
					RaceF.gRAC_HOR_Default_TopSpeed[lHorseNo] = "30"+PubF.CStr(tTopSpeed-100);
				}
			}
			// Change RunningMethod Pos
			tNo = getRunningMethodPosToNo(tStr,GoRaceF.gGRD_RunningMethodPos[lHorseNo]);
			// The rank is read with the old method and written with the new one, so a horse at
			// rank 2 under "1" ends up at rank 2 under "3" ("~7~8~9~10~"). The default pattern is
			// overwritten too, so later RetryAddFlag calls start from the new pattern.
			GoRaceF.gGRD_RunningMethodPos[lHorseNo] = getNoToRunningMethodPos(RaceF.gRAC_HOR_RunningMethod[lHorseNo],tNo);
			// Change Base RunningMethod Pos
			GoRaceF.gGRD_Default_RunningMethodPos[lHorseNo] = GoRaceF.gGRD_RunningMethodPos[lHorseNo];
			UnityEngine.Debug.Log("New gRAC_HOR_RunningMethod="+RaceF.gRAC_HOR_RunningMethod[lHorseNo]);
			UnityEngine.Debug.Log("New gRAC_HOR_TopSpeed="+RaceF.gRAC_HOR_TopSpeed[lHorseNo]);
			UnityEngine.Debug.Log("New gGRD_RunningMethodPos="+GoRaceF.gGRD_RunningMethodPos[lHorseNo]);
		}
	}
	
	// getRunningMethodPosToNo
	public static int getRunningMethodPosToNo(string lRunningMethod,string lRunningMethodPos) {
		// getRunningMethodPosToNo maps a position pattern to its rank from 1 to 5 within the
		// method's fixed set of five patterns. Any pattern or method digit that doesn't match
		// returns 5.
		int rNo = 5;
		
		if (PubF.Left(lRunningMethod,1) == "1") {
			if (lRunningMethodPos == "~1~2~3~4~") {
				// Horse No.
				rNo = 1;
			} else if (lRunningMethodPos == "~1~2~3~") {
				rNo = 2;
			} else if (lRunningMethodPos == "~1~2~") {
				rNo = 3;
			} else if (lRunningMethodPos == "~2~3~4~5~") {
				rNo = 4;
			} else if (lRunningMethodPos == "~3~4~5~6~") {
				// Last
				rNo = 5;
			}
		} else if (PubF.Left(lRunningMethod,1) == "2") {
			if (lRunningMethodPos == "~3~4~5~6~") {
				rNo = 1;
			} else if (lRunningMethodPos == "~3~4~5~") {
				rNo = 2;
			} else if (lRunningMethodPos == "~3~4~") {
				rNo = 3;
			} else if (lRunningMethodPos == "~4~5~6~7~") {
				rNo = 4;
			} else if (lRunningMethodPos == "~4~5~6~") {
				rNo = 5;
			}
		} else if (PubF.Left(lRunningMethod,1) == "3") {
			if (lRunningMethodPos == "~6~7~8~9~") {
				rNo = 1;
			} else if (lRunningMethodPos == "~7~8~9~10~") {
				rNo = 2;
			} else if (lRunningMethodPos == "~6~7~8~") {
				rNo = 3;
			} else if (lRunningMethodPos == "~7~8~9~") {
				rNo = 4;
			} else if (lRunningMethodPos == "~6~7~") {
				rNo = 5;
			}
		} else if (PubF.Left(lRunningMethod,1) == "4") {
			if (lRunningMethodPos == "~8~9~10~11~") {
				rNo = 1;
			} else if (lRunningMethodPos == "~9~10~11~12~") {
				rNo = 2;
			} else if (lRunningMethodPos == "~8~9~10~") {
				rNo = 3;
			} else if (lRunningMethodPos == "~9~10~11~") {
				rNo = 4;
			} else if (lRunningMethodPos == "~10~11~12~") {
				// Last
				rNo = 5;
			}
		}
		
		return rNo;
	}
	
	// getNoToRunningMethodPos
	public static string getNoToRunningMethodPos(string lRunningMethod,int lNo) {
		// getNoToRunningMethodPos is the inverse mapping. Ranks other than 1 to 4 give the fifth
		// pattern, and a method whose first digit is not 1 to 4 gives an empty string.
		string rStr = string.Empty;
		if (PubF.Left(lRunningMethod,1) == "1") {
			if (lNo == 1) {
				rStr = "~1~2~3~4~";
			} else if (lNo == 2) {
				rStr = "~1~2~3~";
			} else if (lNo == 3) {
				rStr = "~1~2~";
			} else if (lNo == 4) {
				rStr = "~2~3~4~5~";
			} else {
				rStr = "~3~4~5~6~";
			}
		} else if (PubF.Left(lRunningMethod,1) == "2") {
			if (lNo == 1) {
				rStr = "~3~4~5~6~";
			} else if (lNo == 2) {
				rStr = "~3~4~5~";
			} else if (lNo == 3) {
				rStr = "~3~4~";
			} else if (lNo == 4) {
				rStr = "~4~5~6~7~";
			} else {
				rStr = "~4~5~6~";
			}
		} else if (PubF.Left(lRunningMethod,1) == "3") {
			if (lNo == 1) {
				rStr = "~6~7~8~9~";
			} else if (lNo == 2) {
				rStr = "~7~8~9~10~";
			} else if (lNo == 3) {
				rStr = "~6~7~8~";
			} else if (lNo == 4) {
				rStr = "~7~8~9~";
			} else {
				rStr = "~6~7~";
			}
		} else if (PubF.Left(lRunningMethod,1) == "4") {
			if (lNo == 1) {
				rStr = "~8~9~10~11~";
			} else if (lNo == 2) {
				rStr = "~9~10~11~12~";
			} else if (lNo == 3) {
				rStr = "~8~9~10~";
			} else if (lNo == 4) {
				rStr = "~9~10~11~";
			} else {
				rStr = "~10~11~12~";
			}
		}
		
		return rStr;
	}
	
	// DrawBar
	public static void DrawBar(int lType,int lLeft,int lTop,float lValue,string lRunningMethod,int lGoRaceRetry) {
		int x = 0;
		int y = 0;
		int y_Temp = 0;
		int x_Temp = 1;
		
		// The timer is in milliseconds, from PubF.gTimeElapsed, and advances once a pass, with the
		// first bar. Every 2000 ms it flips gDrawBarShrinkOn. While the flag is on, the segments
		// gained from retries blink on top of the base bar. Subtracting 2000, rather than
		// resetting to 0, keeps the rhythm steady when frames overrun.
		if (lType == 1) gDrawBarInterval+= PubF.gTimeElapsed;
		if (gDrawBarInterval >= 2000) {
			gDrawBarInterval -= 2000;
			if (gDrawBarShrinkOn) {
				gDrawBarShrinkOn = false;
			} else {
				gDrawBarShrinkOn = true;
			}
		}
		
		if (lType == 1) {
			// Speed
			// = 10 - (GoMainF.gRacMaxMinSpeed + GoMainF.gRacMaxMaxSpeed - lValue) / GoMainF.gRacAddSpeedFlag
			x_Temp = (int)(10 - ((GoMainF.gRacMaxMinSpeed + GoMainF.gRacMaxMaxSpeed - lValue) / GoMainF.gRacAddSpeedFlag));
			// Speed fills up to 10 blue segments, each 23 pixels wide from 130 pixels into the
			// bar. A combined speed equal to the sum of both caps gives 10, and each
			// gRacAddSpeedFlag step below that removes one segment. The count is clamped to 0 to
			// 10.
			if (x_Temp < 0) {
				x_Temp = 0;
			} else if (x_Temp > 10) {
				x_Temp = 10;
			}
			DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar,lLeft,lTop);
			DrawF.DrawText(TxtF.Horse_Speed,lLeft,lTop,128,34,new Vector3(1,1,0),
			               Color.white,Color.white,4);
			for (x=1;x<=x_Temp;x++) {
				DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar_power_blue,
				                        lLeft+130+((x-1)*23),lTop);
			}
			// Shrink
			if ((gDrawBarShrinkOn) && (lGoRaceRetry > 0)) {
				// While the blink flag is on and retries are present, one extra segment per retry
				// is drawn after the base ones, stopping at 10. A base of 7 with 5 retries, for
				// example, blinks segments 8 to 10.
				y_Temp = x_Temp + lGoRaceRetry;
				if (y_Temp > 10) {
					y_Temp = 10;
				}
				for (x=x_Temp+1;x<=y_Temp;x++) {
					DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar_power_blue,
					                        lLeft+130+((x-1)*23),lTop);
				}				
			}
		} else if (lType == 2) {
			// Power
			if (PubF.Left(lRunningMethod,1) == "1") {
				// Finish
				y = 3500;
			} else if (PubF.Left(lRunningMethod,1) == "2") {
				// 5th to 6th
				y = 3600;
			} else if (PubF.Left(lRunningMethod,1) == "3") {
				// 7th to 9th
				y = 3700;
			} else if (PubF.Left(lRunningMethod,1) == "4") {
				// Last
				y = 3800;
			}
			
			// Power compares the top-speed digits with the method's cap, and every 3 points below
			// the cap removes one segment. For method "2" (cap 3600) and a value of 3594, for
			// example, 10 − 6/3 gives 8 red segments.
			x_Temp = (int)(10 - ((y - lValue)/3));
			if (x_Temp < 0) {
				x_Temp = 0;
			} else if (x_Temp > 10) {
				x_Temp = 10;
			}
			DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar,lLeft,lTop);
			DrawF.DrawText(TxtF.Horse_Power,lLeft,lTop,128,34,new Vector3(1,1,0),
			               Color.white,Color.white,4);
			for (x=1;x<=x_Temp;x++) {
				DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar_power_red,
				                        lLeft+130+((x-1)*23),lTop);
			}
			// Shrink
			if ((gDrawBarShrinkOn) && (lGoRaceRetry > 0)) {
				y_Temp = x_Temp + lGoRaceRetry;
				if (y_Temp > 10) {
					y_Temp = 10;
				}
				for (x=x_Temp+1;x<=y_Temp;x++) {
					DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar_power_red,
					                        lLeft+130+((x-1)*23),lTop);
				}				
			}
		} else if ((lType == 3) || (lType == 4) || (lType == 5)) {
			// Starting, turn-round and control share one scale: (value − 50) / 5, clamped to 0 to
			// 10. A value of 80, for example, gives 6 green segments, and 50 or below gives none.
			x_Temp = (int)PubF.Int((object)((lValue-50)/5));
			if (x_Temp < 0) {
				x_Temp = 0;
			} else if (x_Temp > 10) {
				x_Temp = 10;
			}
			DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar,lLeft,lTop);
			if (lType == 3) {
				// Starting
				DrawF.DrawText(TxtF.Horse_Starting,lLeft,lTop,128,34,new Vector3(1,1,0),
				               Color.white,Color.white,4);
			} else if (lType == 4) {
				// TurnRound
				DrawF.DrawText(TxtF.Horse_TurnRound,lLeft,lTop,128,34,new Vector3(1,1,0),
				               Color.white,Color.white,4);
			} else if (lType == 5) {
				// Control
				DrawF.DrawText(TxtF.Horse_Control,lLeft,lTop,128,34,new Vector3(1,1,0),
				               Color.white,Color.white,4);
			}
			for (x=1;x<=x_Temp;x++) {
				DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar_power_green,
				                        lLeft+130+((x-1)*23),lTop);
			}
			// Shrink
			if ((gDrawBarShrinkOn) && (lGoRaceRetry > 0)) {
				y_Temp = x_Temp + lGoRaceRetry;
				if (y_Temp > 10) {
					y_Temp = 10;
				}
				for (x=x_Temp+1;x<=y_Temp;x++) {
					DrawF.DrawSimpleTexture(PubF.TexGRC_tv_box_bar_power_green,
					                        lLeft+130+((x-1)*23),lTop);
				}				
			}
		}
	}

	// PrepareGoRaceStart
	public virtual void PrepareGoRaceStart() {
		// In both modes the controlled horse is taken off computer control before RaceStart. Only
		// a normal start also resets the retry counter.
		if (GoMainF.gRaceReplayMode == false) {
			gGoRaceRetry = 0;
			// Execute All Running Process 
			RunV.gRacComputerControl[RunV.gRacUserControlHorse] = false;
			RaceStart();
		} else {
			RunV.gRacComputerControl[RunV.gRacUserControlHorse] = false;
			RaceStart();
		}
	}
	
	//Draw_HorseNo
	public static void Draw_HorseNo(int lLeft,int lTop,int lHorseNo,bool lDrawBall) {
		// This overload draws in scroll-view coordinates by passing lScroll as true.
		Draw_HorseNo(lLeft,lTop,lHorseNo,lDrawBall,true);
	}
	
	//Draw_HorseNo
	public static void Draw_HorseNo(int lLeft,int lTop,int lHorseNo,bool lDrawBall,
	                                bool lScroll) {
		// Horse 0 draws nothing. Otherwise the tinted tag is drawn, then the "mine" overlay if the
		// player holds this horse, then the number on top.
		if (lHorseNo > 0) {
			if (lDrawBall) {
				DrawF.DrawSimpleTexture(TexMM_tag[lHorseNo],
				                        lLeft,lTop,lScroll);
				if (RaceF.gRAC_USR_ID[lHorseNo] == PubF.gUserID) {
					DrawF.DrawSimpleTexture(TexMM_Mine,
					                        lLeft,lTop,lScroll);
				}
			}
			DrawF.DrawSimpleTexture(TexMM_No[lHorseNo],
			                        lLeft,lTop,lScroll);
		}
	}

	// Back_Process
	public virtual void Back_Process() {
		// Back_Process clears both seeds, so the next race on this screen gets a fresh seed. It
		// resets the go-race results and retry settings, then returns to the user-info scene after
		// a saved-record replay, or to the go main scene otherwise.
		PubF.gRndSeed = string.Empty;
		PubF.gRndServerSeed = string.Empty;
		GoRaceResultF.Reset_GoRace();
		RunV.gRacRetryTime = 0;
		RunV.gRacRetryRunningMethod = 0;
		LoadingBoxF.gShowLoadingBox = true;
		if (GoMainF.gSaveRecordReplayMode) {
			LoadingBoxF.gLoadingScene = "UserInfo";
		} else {
			LoadingBoxF.gLoadingScene = "GoMain";
		}
	}

	public virtual void Main() {
	}
}
