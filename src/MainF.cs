/*
 * Holds the per-race state of the horse race scene and runs its setup, frame timing and screen
 * overlay. The state covers horse poses, gate timing, camera, sound levels, control button
 * rectangles and loaded textures and clips. Start seeds the random source, fills each horse's
 * running values, trims scenery for the display level, loads assets, resets the fields through
 * Init_Variable, Init_Sound and Init_Button, and builds the horses and the track scenery for the
 * current land. Update turns each frame's time into milliseconds in RunV.gTimeElapsed and renders
 * while RunV.gRacStatus is not 0. OnGUI reads that value for its timers, draws the overlay for the
 * current status, handles input, and then sets the value back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public partial class MainF : MonoBehaviour
{
	// for route line
	public Vector3 lGatePos; // gate's pos
	public bool lGateHide; // hide gate while start

	public int lReplayView; // 0:no replay 1:sort replay 2:complete replay
	/// <summary>
	/// Each per-horse array has RaceF.gNoofRacingHorse + 1 slots because horses are numbered from
	/// 1; slot 0 is never touched by the loops here, which all run from 1 to
	/// RaceF.gNoofRacingHorse.
	/// </summary>
	public int[] lActionHistory = new int[RaceF.gNoofRacingHorse + 1];

	public Vector3[] lHorsePos = new Vector3[RaceF.gNoofRacingHorse + 1]; // left-right pos
	public Vector3[] lHorseRot = new Vector3[RaceF.gNoofRacingHorse + 1]; // left-right rot
	public float[] lHorseLRRotY = new float[RaceF.gNoofRacingHorse + 1]; // left-right slightly rot
	public float[] lHorseRoundRotZ = new float[RaceF.gNoofRacingHorse + 1]; // around rot
	// boom move
	public float[] lHorseLRBoomMoveZ = new float[RaceF.gNoofRacingHorse + 1];
	public float[] lHorseLRBoomRotZ = new float[RaceF.gNoofRacingHorse + 1];

	public int lScreenUpDownMove; // 0:stop 1:up 2:down
	public float lScreenUpDown;
	public float lScreenLast400FocusMove;

	public int lCamMove = 0; // 0:no move 1:fast-slow 2:slow-fast
	public float lCamMoveInterval;
	public int lRunViewerFocusHorse;
	public int lRunCountDownFlag; // 0:starting 1:go 2:stop
	public float lRunInterval; // racing interval
	public float lRunReplyInterval;

	// gatein/gateout animation
	public float lGateStartingFlag;
	/// <summary>
	/// Gate timing pair: Init_Variable sets the starting flag to 1 for trial races or to a random
	/// value otherwise, with the up flag set to true. The control flag gets 300 or a random value,
	/// with its up flag set to false.
	/// </summary>
	public bool lGateStartingUp;
	public float lGateControlFlag;
	public bool lGateControlUp;
	public float lGateDelateCount;
	/// <summary>
	/// Set to false by Init_Variable; OnGUI draws the speed and power bar only once this is true
	/// and RunV.gRacStatus is 7 or more.
	/// </summary>
	public bool lGateDelateOK;
	public bool lGateOpen;

	public float lGateColor;
	// for final rot (make all run forward)
	public float lRunCurCamMove;
	public float lRunCamMove;
	public float lRunCamRotY;
	public float lRunCamPosX;

	public bool lGetOnlineValue;

	public int[] lMinimapOnFireNo = new int[RaceF.gNoofRacingHorse + 1];
	public float[] lMinimapOnFireInterval = new float[RaceF.gNoofRacingHorse + 1];

	public Vector3 lOrigin1;
	public Vector3 lOrigin2;
	public Vector3 lOrigin3;
	public Vector3 lOrigin4;

	// people sound
	public int lLastPeopleSoundHorNo;
	public float lLastPeopleSoundVolume;
	public float lLastPeopleSoundVolume2;
	public float lLastPeopleSoundUpDown;

	// running sound
	public int lRunningSoundUpDown; // 0:none 1:up 2:stable 3:down
	public float lRunningSoundVolume;
	public float lRunningHorseRunUpDown;
	public float lRunningHorseRunVolume;
	public int lLastPeopleRandomSound;
	public float lLastPeopleRandomInterval;

	// for combo camera - for getting asset camera position
	public float lCCTempHor;
	public float lCCTempVer;
	public bool lCCCamStop;
	public bool lCCSpecialCam;
	public int lCCHorSortNo;
	public Vector3 lCCCamPosVector;
	public Vector3 lCCOldPos;
	public Vector3 lCCOldLookAt;
	public Vector3 lCCNewPos;
	public Vector3 lCCNewLookAt;

	public float lCCHorVer;
	public int lCCOldStatus;
	public int lCCStatus;
	public float lCCSecond;
	public float lCCDistance;
	public float lCCCurDistance;
	public float lCCFlagDistance;
	public Vector3 lCCAdj;
	public Vector3 lCCCurAdj;
	public Vector3 lCCFlagAdj;
	public Vector3 lCCLookAtAdj;
	public Vector3 lCCLookAtCurAdj;
	public Vector3 lCCLookAtFlagAdj;
	public float lCCViewFrustum;
	public float lCCCurViewFrustum;
	public float lCCFlagViewFrustum;

	public float lLast400CamMove;

	public int lControlHorseCamNo;
	public string lTempAction = string.Empty;
	public float lSpAddSpeed;
	public bool lisRound;
	public bool lWinAction;

	public Rect ButLast400;
	public Rect ButGateStop;
	public Rect ButControlUp;
	public Rect ButControlDown;
	public Rect ButControlLeft;
	public Rect ButControlRight;
	public Rect ButReplayView;
	public Rect ButStartingLearningClose;
	public Rect ButSpeedControlLearningClose;

	public bool lMDLast400;
	public bool lMDReplayView;
	public float lControlUpInterval;
	public float lControlDownInterval;
	public float lControlLeftInterval;
	public float lControlRightInterval;

	// Gyroscope For Iphone
	public int liphone_iconLR; // 0:stop 1:turn left 2:turn right
	public float liphone_iconAngle;
	public float lGryoCenter;
	public float lPressHold;
	public Vector2 lPressPos;
	public bool isPress;
	public float lPlayWhipInterval;

	// sp bar calling the sp reel and check the bar color to display
	public float lSPLevel; // SP reel index
	public float lSPCurLevel; // current
	public float lAPLevel; // speed bar level
	public float lAPCurLevel; // current
	public float lAPMaxLevel; // max

	public float lSpPerLevel1, lSpPerLevel2;
	public float lSpCurPerLevel1, lSpCurPerLevel2;
	public int lSpLevelShrink;
	public bool lSpLevelShrinkOn;
	public float lSpLevelShrinkInterval;
	public float lPowerLevel;

	/// <summary>
	/// Static, so every MainF instance shares one texture array, and it stays loaded across scene
	/// loads.
	/// </summary>
	[NonSerialized]
	public static Texture2D[] TexHorse = new Texture2D[RaceF.gNoofRacingHorse + 1];

	public GameObject[] ObjHorseShadow = new GameObject[RaceF.gNoofRacingHorse + 1];
	public GameObject[] ObjHorseFootEffect = new GameObject[RaceF.gNoofRacingHorse + 1];

	public GameObject ObjWind;
	public GameObject ObjFire;
	public Texture2D lHorseObj;

	public GameObject ObjLugger_W_Race1000;
	public GameObject ObjLugger_W_Race1800;

	public Texture2D TexMM_BG;
	public Texture[] TexMM_Distance = new Texture[14];
	public Texture2D TexMM_Line;
	public Texture[] TexMM_OnFireA = new Texture[RaceF.gNoofRacingHorse + 1];
	public Texture[] TexMM_OnFireB = new Texture[RaceF.gNoofRacingHorse + 1];
	public Texture[] TexMM_OnFireC = new Texture[RaceF.gNoofRacingHorse + 1];

	public Texture2D TexLC_btn_last_400m;
	public Texture2D TexSP_btn_skip;

	public Texture2D TexRB_CPU; // "Other" << replay bottom common name
	public Texture2D TexRB_Mine; // "Me"
	public Texture[] TexRB_no = new Texture[RaceF.gNoofRacingHorse + 1];

	public Texture2D TexGS_inGameMenu_ReadyStartBG;
	public Texture2D TexGS_ReadyStart_downMark;
	public Texture2D TexGS_ReadyStart_upMark;

	public Texture2D TexGO_btn_stop;
	public Texture2D TexRA_btn_fast;
	public Texture2D TexRA_btn_slow;
	public Texture2D TexRA_btn_left;
	public Texture2D TexRA_btn_right;
	public Texture2D TexRA_btn_whip_L;
	public Texture2D TexRA_btn_whip_R;
	public Texture2D TexRA_btn_light_1;
	public Texture2D TexRA_btn_light_2;

	public Texture2D TexSP_GREEN_bar;
	public Texture2D TexSP_PWR_bar;
	public Texture2D TexSP_PWR_bg;
	public Texture2D TexSP_SP_bar;
	public Texture2D TexSP_ST_bar;
	public Texture2D TexSP_ST_bg;
	public Texture2D TexSP_style_arrow;
	public Texture2D TexSP_style_place_bg;
	public Texture2D Texcountdown_1;
	public Texture2D Texcountdown_2;
	public Texture2D Texcountdown_3;
	public Texture2D Texcountdown_go;

	public Texture2D TexRA_iphone_icon;

	public Texture2D TexSP_btn_view_back;
	public Texture2D TexSP_btn_view_side;

	public Texture2D TexSP_tag_speed_explain;
	public Texture2D TexSP_tag_warning;
	public Texture2D TexGS_tag_gate;

	public Texture2D TexWH_rhythm_bar;
	public Texture2D TexWH_rhythm_bar_hit_light;
	public Texture2D TexWH_rhythm_bar_hit_miss;
	public Texture2D TexWH_rhythm_bar_hit_perfect;
	public Texture2D TexWH_rhythm_bar_horsewhip;
	public Texture2D TexWH_rhythm_bar_horsewhip_hit;
	public Texture2D TexWH_rhythm_bar_sign;
	public Texture2D TexWH_rhythm_bar_hit_boom;

	public Texture2D TexWH_guideline_ready_bar_w400;
	public Texture2D TexWH_guideline_SP_bar_w400;
	public Texture2D TexWH_rhythm_bar_good;
	public Texture2D TexWH_rhythm_bar_miss;

	public GameObject[] gRunHorse = new GameObject[RaceF.gNoofRacingHorse + 1];
	public GameObject[] gRunJockey = new GameObject[RaceF.gNoofRacingHorse + 1];

	// for material changing for option setting
	public GameObject[] gRunHorseRenderer = new GameObject[RaceF.gNoofRacingHorse + 1];
	public GameObject[] gRunJockeyRenderer = new GameObject[RaceF.gNoofRacingHorse + 1];

	public Animator[] gRunHorseAnimator = new Animator[RaceF.gNoofRacingHorse + 1];
	public Animator[] gRunJockeyAnimator = new Animator[RaceF.gNoofRacingHorse + 1];

	public GameObject gGateObject;
	public GameObject[] gGateDoorObject = new GameObject[33];

	public GameObject lLightObject; // only in scene Game1Finish

	public bool lLast400;
	public bool lFinishRace;

	public AudioClip AudHorseRun;

	public AudioClip AudRacingStart;
	public AudioClip AudStandOpen;
	public AudioClip AudRunningBG;
	public AudioClip AudPeopleBG;
	public AudioClip AudDing;
	public AudioClip Audwhip1;
	public AudioClip AudFire;
	public AudioClip AudWind;

	public string lTotalTimeStr = string.Empty;
	public bool lTerminationPos;
	public bool lReplayLast200;

	public bool lRacingFinish; // link to photo page
	public float lWaitFinishInterval;
	public float lTempDistance1;
	public float lCDistance;
	public float lShrinkInterval;
	public bool lShrinkOn;
	public float lDisplaySpeedSlowFastInterval;
	public float lHitHintX;
	public float lHitHintShrinkInterval;
	public float lHitMissShrinkInterval;
	public float lHitHintWordShrinkInterval;
	public float lHitMissWordShrinkInterval;
	public float lHitWhipInterval;
	public bool lFireSoundStart;
	public float lLast100_Shrink_Internal;
	public int lLast100_Shrink_On;

	[NonSerialized]
	public static bool gStartingLearningFinish;

	[NonSerialized]
	public static bool gSpeedControlLearningFinish;

	public bool lConfirmQuit;
	public bool lConfirmPause;

	/// <summary>
	/// Lowers scene detail. At display level 1 on lands other than 2, it removes four building
	/// objects and switches many track and building materials to unlit shaders. It then switches
	/// the win post materials to unlit transparent for land 1, or for the dirt win post on the
	/// other lands except 2.
	/// </summary>
	public virtual void SetDisplayLevel()
	{
		// can delete some display level2-1 thing
		if (PubF.gDisplayLevel == 1 && RunV.gRacLand != 2)
		{
			// Unity runs Destroy at the end of the frame, so Box3583 and WindowsHouse01 can still
			// be found and re-shaded further down in this same call.
			Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583"));
			Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/WindowsHouse01"));
			Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant1"));
			Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant2"));

			// Each material index chosen here must exist on that renderer, or the array access
			// throws; the transparent shader goes only on the slots picked for it.
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Transparent");
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[2].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[3].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[4].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box09").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");

			GameObject.Find("PlayGround_HK_SaiTin_Building/Box10").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box10").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");

			GameObject.Find("PlayGround_HK_SaiTin_Building/Box13").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box13").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");

			GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Transparent");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box3585").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Box3585").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");

			GameObject.Find("PlayGround_HK_SaiTin_Building/Object05").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Object05").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/Object06").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/TV07").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Building/WindowsHouse01").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");

			GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");

			GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1000").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
			GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1800").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
		}

		// Land 1 keeps its win post under the track object, other lands except 2 use a separate
		// dirt win post, and land 2 has neither, so nothing is changed there.
		if (RunV.gRacLand == 1)
		{
			GameObject.Find("PlayGround_HK_SaiTin_Track/WinPointOBJ_share/WinPointObj_A").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Transparent");
			GameObject.Find("PlayGround_HK_SaiTin_Track/WinPointOBJ_share/WinPointOBJ_BFlower").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
		}
		else if (RunV.gRacLand != 2)
		{
			GameObject.Find("WinPointOBJ_share_Dirt/WinPointObj_A").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Transparent");
			GameObject.Find("WinPointOBJ_share_Dirt/WinPointOBJ_BFlower").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
		}
	}

	public virtual void Start()
	{
		// Copies the server seed before any setup step draws random numbers, such as the gate
		// timings in Init_Variable.
		PubF.gRndSeed = PubF.gRndServerSeed;
		Debug.Log("PubF.gRndSeed 2=" + PubF.gRndSeed);
		ShatinScr_Start();
		// Status 0 makes Update skip ShatinScr_RenderAll while the scene is built; the closing
		// lines switch it to 6.
		RunV.gRacStatus = 0;
		AdmobF.Admob_destroyBanner();
		// The gyro is enabled only on devices that report one; DeviceGryo is still called from
		// OnGUI either way.
		if (SystemInfo.supportsGyroscope == true)
		{
			UnityEngine.Input.gyro.enabled = true;
		}

		// for getting distance of each horse
		for (int i = 1; i <= RaceF.gNoofRacingHorse; i++)
			RunF.CalHorseRunningValue(i);

		// Scene detail is trimmed before any textures, horses or scenery are prepared for the
		// race.
		SetDisplayLevel();
		LoadPrivateTexture();
		Init_Variable();
		Init_Sound();
		Init_Button();
		Prepare_HorseJockey();

		// Display level 1 gets two audio channels; any other level gets four.
		if (PubF.gDisplayLevel == 1)
			SoundF.Prepare_AudioChannel(2);
		else
			SoundF.Prepare_AudioChannel(4);

		// Land 2 builds its own lugger, tree, lamp, land and gate set; every other land uses the
		// shared track scenery.
		if (RunV.gRacLand == 2)
		{
			Prepare_Lugger_HV();
			Prepare_Tree_HV();
			Prepare_Lamp_HV();
			Prepare_Land_HV();
			Prepare_HVGate();
		}
		else
		{
			Prepare_BlackBoard();
			Prepare_Tree();
			Prepare_Building();
			Prepare_OutsideGround();
			Prepare_Lugger();
		}

		// Status 6 is the gate stage: OnGUI then draws the gate control or gate percentage and the
		// countdown.
		RunV.gRacMode = 1;
		RunV.gRacStatus = 6;
	}

	/// <summary>
	/// Resets every per-race field and the shared RunV counters to their starting values; Start
	/// calls it once, after textures are loaded and before sounds, buttons and horses are set up.
	/// </summary>
	public virtual void Init_Variable()
	{
		// On land 2 the four origins are not set here, so they keep their earlier values.
		if (RunV.gRacLand != 2)
		{
			lOrigin1 = new Vector3(17381.2f, 32, 55000);
			lOrigin2 = new Vector3(17381.2f, 32, 105000);
			lOrigin3 = new Vector3(17381.2f, 32, 55500);
			lOrigin4 = new Vector3(17381.2f, 32, 104500);
		}

		RunV.gTimeElapsed = 0;
		RunV.gRacStartTime = string.Empty;
		RunV.gRacCountDown = 5;

		// start point, stand position
		for (int i = 1; i <= RaceF.gNoofRacingHorse; i++)
		{
			// Spreads the horses sideways at the start, 150 apart from 200: horse 1 at x 350,
			// horse 3 at x 650, all at height 32 and z 0, each turned 180 degrees around the
			// vertical axis.
			lHorsePos[i] = new Vector3(200 + (i * 150), 32, 0);
			lHorseRot[i] = new Vector3(0, 180, 0);
			lHorseLRRotY[i] = 0;
			lHorseRoundRotZ[i] = 0;
			// boom move
			lHorseLRBoomMoveZ[i] = 0;
			lHorseLRBoomRotZ[i] = 0;
			RunV.gRacRunSortHor[i] = 0;
			RunV.gRacRunSortVer[i] = 0;
		}

		// Trial races (hint 2 or 4) use fixed gate timings, 1 for the starting sound and 300 for
		// gate-in, so every trial starts the same way.
		if (RunV.gRacRaceHint == 2 || RunV.gRacRaceHint == 4) // trial
		{
			// animation control timing
			// for begin sound
			lGateStartingFlag = 1;
			lGateStartingUp = true;
			// for gateIN
			lGateControlFlag = 300;
			lGateControlUp = false;
		}
		else
		{
			// animation control timing - while new game is loaded, this is immediately called, so rand new timing
			// for begin sound
			lGateStartingFlag = PubF.Int(PubF.Rnd() * 300) + 1;
			lGateStartingUp = true;
			// for gateIN
			lGateControlFlag = PubF.Int(PubF.Rnd() * 300) + 1;
			lGateControlUp = false;
		}

		lGateDelateOK = false;
		RunV.gGateOpen = false;
		lGateDelateCount = 0;
		lGateHide = false;

		lRunCountDownFlag = 0;
		lRunInterval = 0;
		lRunCurCamMove = 0;
		lRunCamMove = 0;
		lRunCamRotY = 0;

		// The view starts moving down from offset 8, and the camera starts in slow-fast mode with
		// a negative interval of -1.8.
		lScreenUpDownMove = 2;
		lScreenUpDown = 8;
		lScreenLast400FocusMove = 0;
		lLast400CamMove = 0;

		lCamMove = 2;
		lCamMoveInterval = -1.8f;

		// Gyro or CC variable
		lCCOldStatus = 0;
		lCCStatus = 0;

		lPowerLevel = 0;
		lSPLevel = 0;
		lSPCurLevel = 0;
		lAPLevel = 0;
		// The current speed bar level starts at 1 while its target and maximum start at 0.
		lAPCurLevel = 1;
		lAPMaxLevel = 0;

		// Marks two points on the user horse's speed range from 490 to its maximum speed: the
		// running-method value plus 15, and that value minus 30. With float values 700 and 790,
		// level 1 is (700+15-490)/300 = 0.75 and level 2 is (700-30-490)/300 = 0.6.
		lSpPerLevel1 = (RunV.gRacHORRunningMethodPer1[RunV.gRacUserControlHorse] + 15 - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);
		lSpPerLevel2 = (RunV.gRacHORRunningMethodPer1[RunV.gRacUserControlHorse] - 30 - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);

		// The shrinking current marks start equal to their targets, with shrinking switched off.
		lSpCurPerLevel1 = lSpPerLevel1;
		lSpCurPerLevel2 = lSpPerLevel2;
		lSpLevelShrink = 0;
		lSpLevelShrinkInterval = 0;
		lSpLevelShrinkOn = false;

		liphone_iconLR = 0;
		liphone_iconAngle = 0;

		lRunViewerFocusHorse = 0;
		lControlHorseCamNo = 1;

		lTempAction = string.Empty;

		// new system
		RunV.gRunTempInterval = 45;

		lRunningHorseRunVolume = 0.2f;
		lRunningHorseRunUpDown = 1;
		lLastPeopleSoundVolume = 0;
		lLastPeopleSoundVolume2 = 0;
		lLastPeopleSoundUpDown = 0;
		lLastPeopleRandomSound = 0;
		lLastPeopleRandomInterval = 0;

		// The action store counters and pointer go back to zero so this race's actions are counted
		// from the start.
		RunV.gRacStoreAction_Count = 0;
		RunV.gRacStoreAction_LastCount = 0;
		RunV.gRacStoreAction_Pointer = 0;
		RunV.gRacStoreAction_AccCount = 0;
		RunV.gRacRunInOutSide = 0;
	}

	/// <summary>
	/// Loads sound clips by name from Resources. The crowd, fire and wind clips load only at
	/// display level 2 and otherwise keep their earlier value. Replay music is prepared last.
	/// </summary>
	public virtual void Init_Sound()
	{
		AudHorseRun = (AudioClip)Resources.Load("Horse1", typeof(AudioClip));
		AudRacingStart = (AudioClip)Resources.Load("RacingStart", typeof(AudioClip));
		AudStandOpen = (AudioClip)Resources.Load("StandOpen", typeof(AudioClip));
		if (PubF.gDisplayLevel == 2)
		{
			AudPeopleBG = (AudioClip)Resources.Load("PeopleBG", typeof(AudioClip));
			AudFire = (AudioClip)Resources.Load("Fire", typeof(AudioClip));
			AudWind = (AudioClip)Resources.Load("Wind", typeof(AudioClip));
		}
		AudDing = (AudioClip)Resources.Load("Ding", typeof(AudioClip));
		Audwhip1 = (AudioClip)Resources.Load("whip1", typeof(AudioClip));
		PrepareReplayMusic();
	}

	public virtual void Init_Button()
	{
		// Button areas come from PubF.ARect with fixed layout numbers. ButGateStop and
		// ButControlUp share the same rectangle, so both buttons sit in one spot.
		ButLast400 = PubF.ARect(798, 0, 162, 80);
		ButGateStop = PubF.ARect(700, 350, 195, 195);
		ButControlUp = PubF.ARect(700, 350, 195, 195);
		ButControlDown = PubF.ARect(70, 350, 195, 195);
		ButControlLeft = PubF.ARect(290, 320, 105, 105);
		ButControlRight = PubF.ARect(568, 320, 105, 105);
		ButReplayView = PubF.ARect(21, 5, 104, 83);
		ButStartingLearningClose = PubF.ARect(210, 315, 492, 232);
		ButSpeedControlLearningClose = PubF.ARect(234, 158, 492, 232);
	}

	public virtual void Update()
	{
		// Frame time in milliseconds, e.g. 0.016 s becomes 16; OnGUI zeroes it once it has been
		// used.
		RunV.gTimeElapsed = UnityEngine.Time.deltaTime * 1000;

		if (RunV.gRacStatus != 0)
		{
			// The whip cooldown counts down in milliseconds and can drop below zero before it is
			// checked.
			if (lPlayWhipInterval > 0)
				lPlayWhipInterval -= RunV.gTimeElapsed;

			// 近景 實景
			ShatinScr_RenderAll();
		}
	}

	// Main code- InitGUI using
	public virtual void OnGUI()
	{	
		// The PubF timer gets its own millisecond value, apart from RunV.gTimeElapsed.
		PubF.gTimeElapsed = UnityEngine.Time.deltaTime * 1000;
		PubF.CheckSystemProcess();

		Draw_MiniMap();
		// With the control view on, the overlay depends on status. At 7 or above, once the gate
		// delay is done, the speed and power bar is shown. At 6, replays show the gate percentage
		// and live races show the gate control. Without the control view only the bottom horse
		// numbers are drawn.
		if (RunV.gRacControlView == true)
		{
			if (RunV.gRacStatus >= 7 && lGateDelateOK == true)
				Draw_SpeedPowerbar();
			if (RunV.gRacStatus == 6)
            {
				if (RunV.gRacReplayMode == true)
					Draw_GatePer(); // draw speed per
				else
					Draw_GateControl();  // draw speed control button
			}
			if (RunV.gRacStatus == 6 && RunV.gRacReplayMode == false)
			{
				// The starting tutorial replaces the countdown only in trial races (hint 2 or 4)
				// at go level 1 until it has been finished.
				if ((RunV.gRacRaceHint == 2 || RunV.gRacRaceHint == 4) && GoMainF.gSelectGoLevel == 1 && gStartingLearningFinish == false) // trial
					Draw_Staring_Learning();
				else
					Draw_CountDown();
			}
			if (RunV.gRacReplayMode == false)
				Draw_WhipHint();
		}
		else
			Draw_BottomNo();

		Draw_Button();

		// The speed control tutorial shows only for hints 3 or 4 at go level 1, in a live race at
		// status 7 with the control view on.
		if (RunV.gRacRaceHint == 3 || RunV.gRacRaceHint == 4) // trial
			if (GoMainF.gSelectGoLevel == 1 && gSpeedControlLearningFinish == false && RunV.gRacStatus == 7 && RunV.gRacControlView == true && RunV.gRacReplayMode == false)
				Draw_SpeedControl_Learning();

		Display_RacTime();
		PubF.Draw_PublicBox();

		CheckMsgBoxResult();

		// Should not block other button processing
		if (!PubF.gSystemProcessing)
		{
			MouseMove();
			MouseDown();
			MouseUp();
			DeviceGryo();
		}

		// After the finish flag is set, time is added up until it passes 50 ms; from then on the
		// photo screen is drawn on every OnGUI call.
		if (lRacingFinish == true)
			if (lWaitFinishInterval > 50)
				Draw_Photo(); // get into photo mode
			else
				lWaitFinishInterval += RunV.gTimeElapsed;

		// OnGUI can run more than once per frame, so zeroing the elapsed time here makes the
		// finish wait and other OnGUI timers advance only once per frame.
		if (RunV.gTimeElapsed > 0)
			RunV.gTimeElapsed = 0;
	}

	/// <summary>
	/// Polls the message box after each draw. A pending pause takes priority: when the box closes
	/// (mode 0), both the pause and quit flags are cleared. Otherwise, when a quit box closes,
	/// result 1 sets lFinishRace and the quit flag is cleared.
	/// </summary>
	public virtual void CheckMsgBoxResult()
	{
		if (lConfirmPause == true)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				lConfirmPause = false;
				lConfirmQuit = false;
			}
		}
		else
		{
			if (lConfirmQuit == true)
				if (MsgBoxF.gMessageMode == 0)
				{
					if (MsgBoxF.gMessageResult == 1)
						lFinishRace = true;
					lConfirmQuit = false;
				}
		}
	}
}
