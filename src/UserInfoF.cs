/*
 * Shows a player profile screen with the user name and star count and, when the shared screen mode
 * is 4, a scrollable list of saved race records that can be replayed or deleted. Each OnGUI pass
 * draws the background, buttons and profile, then the list, then the shared box, then checks the
 * message-box answer, and finally handles pointer move, down and up unless the system is busy.
 * getSaveRecordData fills a set of parallel UnityScript arrays from SaveDataF keys, with index 0 a
 * placeholder so rows start at 1. Drawing writes per-row hit rects that the mouse handlers read
 * later in the same pass. Replay and delete can wait on a yes/no message box that
 * CheckMsgBoxResult polls on later passes.
 */
using UnityEngine;
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.Serializable]
public class UserInfoF : MonoBehaviour
{
/// <summary>
/// Last pointer position from ControlF; MouseMove, MouseDown and MouseUp each overwrite it in turn
/// during one OnGUI pass.
/// </summary>
public UnityEngine.Vector2 lPressPos= new Vector2(0,0);
/// <summary>
/// Reset at the start of every MouseUp and set once an action fires, so one release triggers at
/// most one button.
/// </summary>
public bool isPress= false;
/// <summary>
/// Screen mode shared across instances: 0 handles the profile buttons, 4 shows and handles the
/// save-record list.
/// </summary>
[System.NonSerialized]
public static int gUserInfoScreen= 0;
/// <summary>
/// Copied back into GoMainF.gSelectGoLevel by Back_Process when leaving.
/// </summary>
[System.NonSerialized]
public static int gStoreSelectGoLevel= 0;
/// <summary>
/// Scroll offset saved when a replay starts; Init restores it if the list is still the open screen.
/// </summary>
[System.NonSerialized]
public static int gScrolly= 0;
/// <summary>
/// Row index the pending message box refers to; CheckMsgBoxResult passes it on once the box closes.
/// </summary>
public int lSelectSaveDataCount= 0;
/// <summary>
/// Set on the first list open from the profile button, so MouseUp loads the records only that once.
/// </summary>
public bool lFirstGetSaveRecord= false;
/// <summary>
/// Filled from the chosen record by Prepare_SaveRecordStartRace for the replayed race.
/// </summary>
[System.NonSerialized]
public static int gSaveRecord_HOR_No= 0;
[System.NonSerialized]
public static int gSaveRecord_UserRaceTime= 0;
[System.NonSerialized]
public static int gSaveRecord_WorldRecord= 0;
	public Rect ButBack ;
	public Rect ButSaveRecord ;
	public Rect ButSaveRecordClose ;
	/// <summary>
	/// Per-row hit rects in screen coordinates, index 0 unused; Draw_SaveData rewrites them on
	/// every pass.
	/// </summary>
	public UnityScript.Lang.Array ButSaveDataReplay= new UnityScript.Lang.Array();
	public UnityScript.Lang.Array ButSaveDataDelete= new UnityScript.Lang.Array();
	public bool lMDBack= false;
	public bool lMDSaveRecord= false;
	/// <summary>
	/// Per-row pressed flags set by MouseDown and drawn as pressed buttons.
	/// </summary>
	public UnityScript.Lang.Array lMDSaveDataReplay = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lMDSaveDataDelete = new UnityScript.Lang.Array();
	public Texture2D TexPT_BG ;
	public Texture2D TexUR_use_data_bar ;
	public Texture2D TexBR_heading_w86 ;
	public Texture2D TexBR_heading_w197 ;
	public Texture2D TexBR_heading_w297 ;
	public Texture2D TexBR_bar_w86_black ;
	public Texture2D TexBR_bar_w197_black ;
	public Texture2D TexBR_bar_w297_black ;
	public Texture2D TexCLA_race_spot_GI ;
	public Texture2D TexCLA_race_spot_GI_int ;
	public Texture2D TexCLA_race_spot_GII ;
	public Texture2D TexCLA_race_spot_GII_int ;
	public Texture2D TexCLA_race_spot_GIII ;
	public Texture2D TexCLA_race_spot_GIII_int ;
	/// <summary>
	/// Set while a yes/no box is open for a replay whose stored update time differs from the race
	/// table.
	/// </summary>
	public bool lConfirmSaveDataNotMatch= false;
	public bool lConfirmSaveDataDelete= false;
	public Vector2 lSaveDataScrollPos= Vector2.zero ;
	public Rect lSaveDataScrollArea = new Rect(0, 0, 748, 370);
	/// <summary>
	/// Visible list window in layout units; pointer presses must also fall inside it to reach row
	/// buttons.
	/// </summary>
	public Rect lSaveDataScrollDispArea = new Rect(60, 157, 768, 370);
	/// <summary>
	/// Parallel record arrays: one entry per record at the same index in each, index 0 a
	/// placeholder. The key is the storage key used when deleting.
	/// </summary>
	public UnityScript.Lang.Array lSaveRecord_Key= new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lSaveRecord_gSelectGoLevel= new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lSaveRecord_gRacUserControlHorse= new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lSaveRecord_GoResult_RaceStr= new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lSaveRecord_UserRaceTime= new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lSaveRecord_WorldRecord= new UnityScript.Lang.Array();
	public UnityScript.Lang.Array lSaveRecord_gRacUpdateDateTime= new UnityScript.Lang.Array();
	public virtual void Start() 
	{
		Init();
	}
	/// <summary>
	/// When returning to this scene in list mode, records are reloaded and the saved scroll offset
	/// restored.
	/// </summary>
	public virtual void Init() {
		SoundF.Prepare_AudioChannel(1);
		Init_Button();
		LoadPrivateTexture();
		if (UserInfoF.gUserInfoScreen== 4) {
			getSaveRecordData();
			lSaveDataScrollPos.y= gScrolly;
		}
	}
	public virtual void Init_Button() {
		// Clears held input so a press carried over from the previous scene does not register
		// here.
		Input.ResetInputAxes();
		Input.multiTouchEnabled= false;
		ButBack = PubF.ARect( PubF.gLButton1);
		ButSaveRecord = PubF.ARect( PubF.gLButton2);
		ButSaveRecordClose = PubF.ARect(775, 18, 80, 80);
	}
	public virtual void LoadPrivateTexture() {
		TexPT_BG = (Texture2D)Resources.Load( "PT_bg1");
		TexUR_use_data_bar = (Texture2D)Resources.Load( "UR_use_data_bar");
		TexBR_heading_w86 = (Texture2D)Resources.Load( "BR_heading_w86");
		TexBR_heading_w197 = (Texture2D)Resources.Load( "BR_heading_w197");
		TexBR_heading_w297 = (Texture2D)Resources.Load( "BR_heading_w297");
		TexBR_bar_w86_black = (Texture2D)Resources.Load( "BR_bar_w86_black");
		TexBR_bar_w197_black = (Texture2D)Resources.Load( "BR_bar_w197_black");
		TexBR_bar_w297_black = (Texture2D)Resources.Load( "BR_bar_w297_black");
		TexCLA_race_spot_GI = (Texture2D)Resources.Load( "CLA_race_spot_GI");
		TexCLA_race_spot_GI_int = (Texture2D)Resources.Load( "CLA_race_spot_GI_int");
		TexCLA_race_spot_GII = (Texture2D)Resources.Load( "CLA_race_spot_GII");
		TexCLA_race_spot_GII_int = (Texture2D)Resources.Load( "CLA_race_spot_GII_int");
		TexCLA_race_spot_GIII = (Texture2D)Resources.Load( "CLA_race_spot_GIII");
		TexCLA_race_spot_GIII_int = (Texture2D)Resources.Load( "CLA_race_spot_GIII_int");
	}
	/// <summary>
	/// Flags once per frame that MouseMove may read the pointer; OnGUI can run several times per
	/// frame and MouseMove clears the flag after one read.
	/// </summary>
	public virtual void Update() {
		ControlF.gMouseMove = true;
	}
	public virtual void OnGUI() {
		// Frame time in milliseconds for the shared PubF timing.
		PubF.gTimeElapsed= Time.deltaTime * 1000f;
		PubF.CheckSystemProcess();
		Draw_BG();
		Draw_Main();
		Draw_UserInfo();
		if (UserInfoF.gUserInfoScreen== 4) {
			Draw_SaveData();
		}
		PubF.Draw_PublicBox();
		CheckMsgBoxResult();
		// Pointer handling is skipped while a system process runs, so clicks do not act during it.
		if (!PubF.gSystemProcessing) {
			MouseMove( );
			MouseDown( );
			MouseUp( );
		}
	}
	/// <summary>
	/// When MsgBoxF.gMessageMode is back to 0 the box has closed; result 1 carries out the action,
	/// any other result only clears the flag. Only one of the two confirmations is handled per
	/// pass.
	/// </summary>
	public virtual void CheckMsgBoxResult() {
		if (lConfirmSaveDataNotMatch) {
			if (MsgBoxF.gMessageMode== 0) {
				if (MsgBoxF.gMessageResult== 1) {
					Prepare_SaveRecordStartRace(lSelectSaveDataCount);
				}
				lConfirmSaveDataNotMatch= false;
			}
		} else if (lConfirmSaveDataDelete) {
			if (MsgBoxF.gMessageMode== 0) {
				if (MsgBoxF.gMessageResult== 1) {
					DeleteSaveData(lSelectSaveDataCount);
				}
				lConfirmSaveDataDelete= false;
			}
		}
	}
	public virtual void Draw_BG() {
		DrawF.DrawSimpleTexture( TexPT_BG, 0, 0) ;
		PubF.Draw_TopBar(4, false, 0, 0, 0) ;
		DrawF.DrawSimpleTexture( PubF.TexPT_bar_bottom, 0, 572) ;
	}
	public virtual void Draw_Main() {
		DrawF.DrawButtonDown( PubF.TexPT_backButton2, (int) (PubF.gLButton1.xMin),(int)(PubF.gLButton1.yMin), lMDBack) ;
		DrawF.DrawButtonDown( PubF.TexPT_btn_replay, (int) (PubF.gLButton2.xMin),(int)(PubF.gLButton2.yMin), lMDSaveRecord) ;
	}
	public virtual void Draw_UserInfo() {
		int  xx= 24;
		int  yy= 57;
		DrawF.DrawSimpleTexture( TexUR_use_data_bar, xx, yy) ;
		DrawF.DrawText( TxtF.User_Name, xx + 12, yy + 0, 120, 50, new Vector3(0.9f,0.9f, 0),UnityEngine.Color.white,PubF.gDefaultColor, 3);
		DrawF.DrawText( PubF.gUserName, xx + 151, yy + 0, 229, 50, new Vector3(0.9f,0.9f, 0),UnityEngine.Color.white,PubF.gDefaultColor, 3);
		yy += 50;
		DrawF.DrawSimpleTexture( TexUR_use_data_bar, xx, yy) ;
		DrawF.DrawText( TxtF.User_NoofStar, xx + 12, yy + 0, 120, 50, new Vector3(0.9f,0.9f, 0),UnityEngine.Color.white,PubF.gDefaultColor, 3);
		DrawF.DrawText( PubF.CStr( PubF.gUserNoofStar) + TxtF.User_PCS, xx + 151, yy + 0, 229, 50, new Vector3(0.9f,0.9f, 0),UnityEngine.Color.white,PubF.gDefaultColor, 3);
	}
	public virtual void Draw_SaveData() {
		int  row= 0;
		int  xx= 60;
		int  lLevel= 0;
		DrawF.Draw_Box( 1, TxtF.SaveData_Title) ;
		xx = PubF.DrawSimpleHeader( TexBR_heading_w86, xx, 110, "Level",null) ;
		xx = PubF.DrawSimpleHeader( TexBR_heading_w297, xx, 110, TxtF.Race_RaceName,null) ;
		xx = PubF.DrawSimpleHeader( TexBR_heading_w197, xx, 110, TxtF.SaveData_ClassAndDistance,null) ;
		xx = PubF.DrawSimpleHeader( TexBR_heading_w86, xx, 110, "",null) ;
		xx = PubF.DrawSimpleHeader( TexBR_heading_w86, xx, 110, "",null) ;
		// Length includes the placeholder: five records give length 6 and a 300 px content height.
		lSaveDataScrollArea.height = ((lSaveRecord_gSelectGoLevel.length - 1) * 60);
		// Scales drawing from layout units to the screen with PubF factors; reset to identity at
		// the end so later drawing is unscaled.
		UnityEngine.GUI.matrix = Matrix4x4.Scale( new Vector3(PubF.ALeft( 1), PubF.ATop( 1), 1)) ;
		lSaveDataScrollPos = UnityEngine.GUI.BeginScrollView( lSaveDataScrollDispArea, lSaveDataScrollPos, lSaveDataScrollArea, false, false) ;
		row = 1;
		for ( ; row < lSaveRecord_gSelectGoLevel.length; row++) {
			// Cleared first so rows culled below keep empty rects and cannot be clicked.
			ButSaveDataReplay[row] =  PubF.ARect(0, 0, 0, 0);
			ButSaveDataDelete[row] =  PubF.ARect(0, 0, 0, 0);
			// Row spans (row-1)*60 to row*60. With scroll y 130, row 2 (60 to 120) is skipped
			// because 130 > 120, while row 3 (120 to 180) is drawn.
			if ((lSaveDataScrollPos.y > (row * 60)) || (lSaveDataScrollPos.y + lSaveDataScrollDispArea.height < ((row - 1) * 60))) {
			} else {
				xx = 0;
				// lLevel is the race level. It indexes every GoRaceF table for this row.
				lLevel = RuntimeServices.UnboxInt32(lSaveRecord_gSelectGoLevel[row]);
				DrawF.DrawSimpleTexture( TexBR_bar_w86_black, xx, (row - 1) * 60, TexBR_bar_w86_black.width, 60, true) ;
				PubF.DrawGoNumber( PubF.CStr( lLevel), xx + 0, (row - 1) * 60, TexBR_bar_w86_black.width, 60, 4, UnityEngine.Color.white,true);
				xx += TexBR_bar_w86_black.width;
				DrawF.DrawSimpleTexture( TexBR_bar_w297_black, xx, (row - 1) * 60, TexBR_bar_w297_black.width, 60, true) ;
				DrawF.DrawTextScroll( GoRaceF.gGRA_Desc[lLevel], xx + 8, (row - 1) * 60, TexBR_bar_w297_black.width - 8, 60, 0, 23, UnityEngine.Color.yellow,PubF.gDefaultColor, 3, true);
				xx += TexBR_bar_w297_black.width;
				DrawF.DrawSimpleTexture( TexBR_bar_w197_black, xx, (row - 1) * 60, TexBR_bar_w197_black.width, 60, true) ;
				// INT 1 selects the _int icon set; class 8, 7 and 6 map to GI, GII and GIII, and
				// other class values draw no icon.
				if (GoRaceF.gGRA_INT[lLevel] == 1) {
					if (GoRaceF.gGRA_Class[lLevel] == 8) {
						DrawF.DrawSimpleTexture( TexCLA_race_spot_GI_int, xx + 10, (row - 1) * 60 + 10, true) ;
					} else if (GoRaceF.gGRA_Class[lLevel] == 7) {
						DrawF.DrawSimpleTexture( TexCLA_race_spot_GII_int, xx + 10, (row - 1) * 60 + 10, true) ;
					} else if (GoRaceF.gGRA_Class[lLevel] == 6) {
						DrawF.DrawSimpleTexture( TexCLA_race_spot_GIII_int, xx + 10, (row - 1) * 60 + 10, true) ;
					}
				} else if (GoRaceF.gGRA_Class[lLevel] == 8) {
					DrawF.DrawSimpleTexture( TexCLA_race_spot_GI, xx + 10, (row - 1) * 60 + 10, true) ;
				} else if (GoRaceF.gGRA_Class[lLevel] == 7) {
					DrawF.DrawSimpleTexture( TexCLA_race_spot_GII, xx + 10, (row - 1) * 60 + 10, true) ;
				} else if (GoRaceF.gGRA_Class[lLevel] == 6) {
					DrawF.DrawSimpleTexture( TexCLA_race_spot_GIII, xx + 10, (row - 1) * 60 + 10, true) ;
				}
				PubF.DrawGoNumber( PubF.CStr( GoRaceF.gGRA_Distance[lLevel]) + "m", xx + 60, (row - 1) * 60 + 10, 40, 42, 3, UnityEngine.Color.white,true);
				xx += TexBR_bar_w197_black.width;
				DrawF.DrawSimpleTexture( TexBR_bar_w86_black, xx, (row - 1) * 60, TexBR_bar_w86_black.width, 60, true) ;
				DrawF.DrawButtonDown( PubF.TexPT_btn_replay, xx + 4, 3 + (60 * (row - 1)), RuntimeServices.UnboxBoolean( lMDSaveDataReplay[row]),true);
				// Built in screen coordinates because the mouse handlers test it outside the
				// scroll view: 64 is window x 60 plus the 4 px button inset, 160 is window y 157
				// plus the 3 px inset, minus the scroll offset. Row 2 at scroll 0 gives ATop(220).
				ButSaveDataReplay[row] =  new UnityEngine.Rect( PubF.ALeft( 64 + xx),PubF.ATop( (160 + (60 * (row - 1))) - lSaveDataScrollPos.y),PubF.AWidth( 78),PubF.AHeight( 53)) ;
				xx += TexBR_bar_w86_black.width;
				DrawF.DrawSimpleTexture( TexBR_bar_w86_black, xx, (row - 1) * 60, TexBR_bar_w86_black.width, 60, true) ;
				DrawF.DrawButtonDown( PubF.TexPT_btn_no, xx + 4, 3 + (60 * (row - 1)), RuntimeServices.UnboxBoolean( lMDSaveDataDelete[row]),true);
				ButSaveDataDelete[row] =  new UnityEngine.Rect( PubF.ALeft(64 + xx),PubF.ATop((160 + (60 * (row - 1))) - lSaveDataScrollPos.y),PubF.AWidth(78),PubF.AHeight(53));
				xx += TexBR_bar_w86_black.width;
			}
		}
		UnityEngine.GUI.EndScrollView() ;
		UnityEngine.GUI.matrix = Matrix4x4.Scale( new Vector3(1, 1, 1)) ;
	}
	public virtual void MouseUp() {
		int  row= 0;
		lPressPos = ControlF.MouseUpEvent() ;
		isPress = false;
		// Back or Escape leaves via Back_Process; the record button loads records once and
		// switches to list mode.
		if (gUserInfoScreen == 0) {
			if (!isPress) {
				if ((ControlF.isMouseUp( ButBack, lPressPos.x,lPressPos.y)) || (PubF.PressEscapeKey()) ) {
					Back_Process();
					SoundF.SoundPlay( 0, SoundF.AudClose, SoundF.gSoundVolume,false);
					isPress= true;
				}
			}
			if (!isPress) {
				if (ControlF.isMouseUp( ButSaveRecord, lPressPos.x,lPressPos.y)) {
					if (!lFirstGetSaveRecord) {
						lFirstGetSaveRecord= true;
						getSaveRecordData();
					}
					gUserInfoScreen= 4;
					SoundF.SoundPlay( 0, SoundF.AudSelect, SoundF.gSoundVolume,false);
					isPress= true;
				}
			}
		} else if (gUserInfoScreen == 4) {
			if (!isPress) {
				// Escape closes the list before any row is checked.
				if ((ControlF.isMouseUp( ButSaveRecordClose, lPressPos.x,lPressPos.y)) || (PubF.PressEscapeKey()) ) {
					gUserInfoScreen= 0;
					SoundF.SoundPlay( 0, SoundF.AudClose, SoundF.gSoundVolume,false);
					isPress= true;
				}
			}
			if (!isPress) {
				// Only releases inside the visible window reach rows, so parts of rows clipped by
				// the scroll view cannot be clicked.
				if (PubF.CheckInArea( lPressPos, lSaveDataScrollDispArea)) {
					row = 1;
					for ( ; row < ButSaveDataReplay.length; row++) {
						if (!isPress) {
							if (ControlF.isMouseUp( ((Rect) ButSaveDataReplay[row]), lPressPos.x,lPressPos.y)) {
								lSelectSaveDataCount = row;
								// The record keeps the race table's update time from when it was
								// saved; if the current GoRaceF value for that level differs, the
								// player is asked before replaying, otherwise the replay starts at
								// once.
								if (!RuntimeServices.EqualityOperator( lSaveRecord_gRacUpdateDateTime[row], GoRaceF.gGRA_UpdateDateTime[RuntimeServices.UnboxInt32(lSaveRecord_gSelectGoLevel[row])])) {
									lConfirmSaveDataNotMatch = true;
									MsgBoxF.Start_MsgBox( TxtF.getMsg("SaveData_UpdateTimeNotMatch"),2);
								} else {
									Prepare_SaveRecordStartRace(lSelectSaveDataCount);
								}
								SoundF.SoundPlay( 0, SoundF.AudSelect, SoundF.gSoundVolume,false);
								isPress= true;
								break;
							}
						}
						if (!isPress) {
							if (ControlF.isMouseUp( ((Rect) ButSaveDataDelete[row]), lPressPos.x,lPressPos.y)) {
								lSelectSaveDataCount = row;
								lConfirmSaveDataDelete = true;
								MsgBoxF.Start_MsgBox( TxtF.getMsg("SaveData_ConfirmDelete"),2);
								SoundF.SoundPlay( 0, SoundF.AudSelect, SoundF.gSoundVolume,false);
								isPress= true;
								break;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// In list mode all row flags are cleared first, so only the row under a press inside the
	/// window shows pressed.
	/// </summary>
	public virtual void MouseDown() {
		int  row= 0;
		lPressPos = ControlF.MouseDownEvent() ;
		if (gUserInfoScreen == 0) {
			lMDBack = ControlF.isMouseDown( ButBack, lPressPos.x,lPressPos.y);
			lMDSaveRecord = ControlF.isMouseDown( ButSaveRecord, lPressPos.x,lPressPos.y);
		} else if (gUserInfoScreen == 4) {
			row = 1;
			for ( ; row < lMDSaveDataReplay.length; row++) {
				lMDSaveDataReplay[row] = false;
				lMDSaveDataDelete[row] = false;
			}
			if (PubF.CheckInArea( lPressPos, lSaveDataScrollDispArea)) {
				row = 1;
				for ( ; row < lMDSaveDataReplay.length; row++) {
					lMDSaveDataReplay[row] = ControlF.isMouseDown( ((Rect) ButSaveDataReplay[row]), lPressPos.x,lPressPos.y);
					lMDSaveDataDelete[row] = ControlF.isMouseDown( ((Rect) (ButSaveDataDelete[row])), lPressPos.x,lPressPos.y);
				}
			}
		}
	}
	public virtual void MouseMove() {
		if (ControlF.gMouseMove) {
			lPressPos = ControlF.MouseMoveEvent() ;
			ControlF.gMouseMove= false;
		}
		if (gUserInfoScreen == 4) {
			// Adds the drag amount ControlF reports over the window to the scroll y, which
			// BeginScrollView receives on the next draw.
			lSaveDataScrollPos.y = lSaveDataScrollPos.y + (ControlF.isMouseMove( PubF.ARect( (int) (lSaveDataScrollDispArea.x),(int)(lSaveDataScrollDispArea.y),(int)(lSaveDataScrollDispArea.width),(int)(lSaveDataScrollDispArea.height)), lPressPos.x,lPressPos.y));
		}
	}
	/// <summary>
	/// "OR" holds the highest record number; keys GR1 up to it are read from the top down, so
	/// newest come first, and empty or missing keys are skipped. With OR 3 and GR2 deleted, the
	/// rows become GR3 then GR1.
	/// </summary>
	public virtual void getSaveRecordData() {
		System.Int64  track= ((long)PubF.Val( SaveDataF.getKey("OR")));
		int  i= 0;
		string  recordStr= string.Empty;
		UnityScript.Lang.Array  fields = new UnityScript.Lang.Array();
		int  j = 0;
		UnityEngine.Debug.Log( "OR=" + track.ToString());
		// Clears the record arrays, then pushes one placeholder into each array so real rows start
		// at index 1.
		lSaveRecord_Key.Clear();
		lSaveRecord_gSelectGoLevel.Clear();
		lSaveRecord_gRacUserControlHorse.Clear();
		lSaveRecord_GoResult_RaceStr.Clear();
		lSaveRecord_UserRaceTime.Clear();
		lSaveRecord_WorldRecord.Clear();
		lSaveRecord_gRacUpdateDateTime.Clear();
		lSaveRecord_Key.Push( string.Empty) ;
		lSaveRecord_gSelectGoLevel.Push( 0) ;
		lSaveRecord_gRacUserControlHorse.Push( 0) ;
		lSaveRecord_GoResult_RaceStr.Push( string.Empty) ;
		lSaveRecord_UserRaceTime.Push( 0) ;
		lSaveRecord_WorldRecord.Push( 0) ;
		lSaveRecord_gRacUpdateDateTime.Push( string.Empty) ;
		ButSaveDataReplay.Push( new Rect(0, 0, 0, 0)) ;
		ButSaveDataDelete.Push( new Rect(0, 0, 0, 0)) ;
		lMDSaveDataReplay.Push( false) ;
		lMDSaveDataDelete.Push( false) ;
		i = ((int) (track));
		for (; i >= 1; i--) {
			recordStr = SaveDataF.getKey((( "GR" ) + ( PubF.CStr( i) )));
			if ((recordStr != string.Empty) && (recordStr != null)) {
				// Field order: level, controlled horse, race string, user race time, world record,
				// race-table update time.
				fields = PubF.getData2( recordStr,PubF.gSep);
				j = 0;
				lSaveRecord_Key.Push( ( "GR" ) + ( PubF.CStr( i) )) ;
				lSaveRecord_gSelectGoLevel.Push( PubF.ArrayNum( fields, j)) ;
				j += 1;
				lSaveRecord_gRacUserControlHorse.Push( PubF.ArrayNum( fields, j)) ;
				j += 1;
				lSaveRecord_GoResult_RaceStr.Push( PubF.ArrayStr( fields, j,false)) ;
				j += 1;
				lSaveRecord_UserRaceTime.Push( PubF.ArrayNum( fields, j)) ;
				j += 1;
				lSaveRecord_WorldRecord.Push( PubF.ArrayNum( fields, j)) ;
				j += 1;
				lSaveRecord_gRacUpdateDateTime.Push( PubF.ArrayStr( fields, j,false)) ;
				j += 1;
				ButSaveDataReplay.Push( new Rect(0, 0, 0, 0)) ;
				ButSaveDataDelete.Push( new Rect(0, 0, 0, 0)) ;
				lMDSaveDataReplay.Push( false) ;
				lMDSaveDataDelete.Push( false) ;
				UnityEngine.Debug.Log( (( PubF.CStr( i) ) + ( "=" )) + ( lSaveRecord_GoResult_RaceStr[lSaveRecord_GoResult_RaceStr.length - 1])) ;
			}
		}
	}
	/// <summary>
	/// Copies record lCount into GoMainF and the static fields, loads the race detail for that
	/// level, turns both replay modes on, hands the stored race string to GoMainF and starts the
	/// race. The scroll offset is kept for the return trip.
	/// </summary>
	public virtual void Prepare_SaveRecordStartRace(int  lCount) {
		GoMainF.gSelectGoLevel = RuntimeServices.UnboxInt32(lSaveRecord_gSelectGoLevel[lCount]);
		gSaveRecord_HOR_No = RuntimeServices.UnboxInt32(lSaveRecord_gRacUserControlHorse[lCount]);
		gSaveRecord_UserRaceTime = RuntimeServices.UnboxInt32(lSaveRecord_UserRaceTime[lCount]);
		gSaveRecord_WorldRecord = RuntimeServices.UnboxInt32(lSaveRecord_WorldRecord[lCount]);
		GoRaceF.getGO_RaceDetail( GoRaceF.gGRA_GRD_No[GoMainF.gSelectGoLevel]) ;
		GoMainF.gRaceReplayMode = true;
		GoMainF.gSaveRecordReplayMode = true;
		object raceStr = lSaveRecord_GoResult_RaceStr[lCount]; if (!(raceStr is String)) { raceStr = RuntimeServices.Coerce(raceStr, typeof(String)); } GoMainF.GetGoResult_RaceStr( ((string) raceStr));
		GoMainF.PrepareStartRace() ;
		gScrolly = ((int) (lSaveDataScrollPos.y));
	}
	public virtual void DeleteSaveData(int  lCount) {
		// The key is read before removal, since the row is about to be removed from every array.
		object keyObj = lSaveRecord_Key[lCount]; if (!(keyObj is String)) { keyObj = RuntimeServices.Coerce(keyObj, typeof(String)); } string  lStr = ((string) keyObj);
		// Index lCount is removed from all eleven arrays so later rows shift down together and
		// stay aligned.
		lSaveRecord_Key.RemoveAt(lCount);
		lSaveRecord_gSelectGoLevel.RemoveAt(lCount);
		lSaveRecord_gRacUserControlHorse.RemoveAt(lCount);
		lSaveRecord_GoResult_RaceStr.RemoveAt(lCount);
		lSaveRecord_UserRaceTime.RemoveAt(lCount);
		lSaveRecord_WorldRecord.RemoveAt(lCount);
		lSaveRecord_gRacUpdateDateTime.RemoveAt(lCount);
		ButSaveDataReplay.RemoveAt(lCount);
		ButSaveDataDelete.RemoveAt(lCount);
		lMDSaveDataReplay.RemoveAt(lCount);
		lMDSaveDataDelete.RemoveAt(lCount);
		// Only the record key is deleted; "OR" is left as is, and getSaveRecordData skips the
		// empty slot.
		SaveDataF.DeleteKey(lStr) ;
		SaveDataF.DataSave() ;
	}
	public virtual void Back_Process() {
		// Restores the level selection held before entering, resets the GoMain screen and asks the
		// loading box to reload the last scene.
		GoMainF.gSelectGoLevel = gStoreSelectGoLevel;
		GoMainF.gGoMainScreen= 0;
		LoadingBoxF.gShowLoadingBox = true;
		LoadingBoxF.gLoadingScene = LoadingBoxF.gLastLoadingScene;
	}
	public virtual void Main() {
	}
}
