/*
 * Shows the results after a race at the selected Go level and decides what comes next. Init picks
 * a panel through the static gRaceResultScreen: 0 is the finishing-order list with Back and
 * Replay, 2 is the retry box for changing the running method and paying coins to rerun, and 4 is
 * the mission panel. A live win first goes through Prepare_GoRaceFinish, which stores a new best
 * time, checks the level's mission conditions in RaceFinishProcess and saves progress. OnGUI draws
 * every frame and then sends input through MouseMove, MouseDown and MouseUp, whose handlers switch
 * panels, start a replay or retry, or leave the scene.
 */
using UnityEngine;
using System;

[Serializable]
public class GoRaceResultF:MonoBehaviour{
	/// <summary>
	/// Pointer position from the latest ControlF event call; MouseMove, MouseDown and MouseUp each
	/// overwrite it before testing their rectangles.
	/// </summary>
	public Vector2 lPressPos=new Vector2();
	/// <summary>
	/// Set false at the start of MouseUp and true once a handler fires, so at most one button acts
	/// per release.
	/// </summary>
	public bool isPress=false;

	public static long gGoResult_RecordTime;
	public static int gGoResult_ResultNo;
	public static int gGoResult_RunningResult;
	/// <summary>
	/// Non-zero after Prepare_GoRaceFinish stores a new best time for the selected level; it makes
	/// the winner's row show the record banner, and Reset_GoRace clears it.
	/// </summary>
	public static int gGoResult_WorldRecord;
	public static int gGoResult_UpdateRecord;
	/// <summary>
	/// Current panel: 0 result list, 2 retry box, 4 mission panel; static so the static SaveRecord
	/// can switch back to the list.
	/// </summary>
	public static int gRaceResultScreen;
	public int lRaceResultPage=1;
	/// <summary>
	/// Result of RaceFinishProcess: true only if the user is on their current level, won under the
	/// horse rules and met every mission condition that applies.
	/// </summary>
	public static bool gRaceResult_LevelUp;
	/// <summary>
	/// Set to 1 by RaceFinishProcess when a mission condition fails; with 0 and a win, closing the
	/// mission panel saves the record instead of opening the retry box.
	/// </summary>
	public static int gRaceResult_RetryBox;

	public Rect ButBack=new Rect();
	public Rect ButReplay=new Rect();
	public Rect ButNextRetry=new Rect();
	/// <summary>
	/// Hit areas for the four running-method buttons; index 0 is unused, so the index equals the
	/// method number 1 to 4 stored in gRacRetryRunningMethod.
	/// </summary>
	public Rect[] ButNextRetryRM=new Rect[5];
	public Rect ButNextNext=new Rect();
	public Rect ButNextClose=new Rect();
	public Rect ButRetryClose=new Rect();
	public Rect ButRetry=new Rect();
	public Rect ButMissionBack=new Rect();
	
	public bool lMDBack;
	public bool lMDReplay;
	public bool lMDNextRetry;
	/// <summary>
	/// Pressed state for each running-method button, indexed like ButNextRetryRM.
	/// </summary>
	public bool[] lMDNextRetryRM=new bool[5];
	public bool lMDNextNext;
	public bool lMDRetry;

	public Texture2D TexPT_BG;
	public Texture2D TexBR_heading_w86;
	public Texture2D TexBR_heading_w43;
	public Texture2D TexBR_heading_w52;
	public Texture2D TexBR_heading_w146;
	public Texture2D TexBR_heading_w197;
	public Texture2D TexBR_bar_w43_red;
	public Texture2D TexBR_bar_w43_black;
	public Texture2D TexBR_bar_w52_black;
	public Texture2D TexBR_bar_w86_black;
	public Texture2D TexBR_bar_w146_black;
	public Texture2D TexBR_bar_w197_red;
	public Texture2D TexBR_bar_w197_black;
	public Texture2D TexGOM_race_info_box;
	public Texture2D TexGOM_race_info_box_bar;
	public Texture2D TexGOM_race_info_box_GI;
	public Texture2D TexGOM_race_info_box_GI_int;
	public Texture2D TexGOM_race_info_box_GII;
	public Texture2D TexGOM_race_info_box_GII_int;
	public Texture2D TexGOM_race_info_box_GIII;
	public Texture2D TexGOM_race_info_box_GIII_int;
	public Texture2D TexMA_btn_diamond_icon_w122;
	public Texture2D TexBR_bar_w146_boom;

	public Texture2D TexRR_result_continue_box;
	public Texture2D TexRR_result_continue_box_big;
	public Texture2D TexRR_result_continue_style_btn;
	public Texture2D TexRR_result_continue_style_btn_light;

	public Vector2 lRaceScrollPos=Vector2.zero;
	/// <summary>
	/// Scrollable content; a height of 720 holds 12 result rows of 60 units each.
	/// </summary>
	public Rect lRaceScrollArea=new Rect(0,0,876,720);
	/// <summary>
	/// Visible window of the list in layout units; its height of 484 is also used for row culling
	/// in Draw_RaceResult.
	/// </summary>
	public Rect lRaceScrollDispArea=new Rect(0,90,906,484);

	/// <summary>
	/// Current position of the sliding retry box, fed back into DrawTextureMoveIn each frame so the
	/// slide-in animation carries on across calls.
	/// </summary>
	public Vector3 lRaceInfoVec=new Vector3(0,0,0);

	public AudioClip AudBGMusic;

	public float lResultInterval=0;
	public bool lStartFacebook=false;
	public bool lStartAdv=false;
	public static bool gDisplayFacebookBox;
	public static long gSaveRecordCount;

	public virtual void Start(){
		Init();
	}

	/////////////////////////////////////////////////////////////////////////////////////////////////
	public virtual void Init(){

		// Background music plays on channel 1 from Update and button sounds use channel 0.
		SoundF.Prepare_AudioChannel(2);

		AudBGMusic=(AudioClip)Resources.Load("result01_22050_stereo",typeof(AudioClip));

		Init_Button();

		LoadPrivateTexture();

		gRaceResultScreen=0;
		gRaceResult_RetryBox=0;
		
		// Only a live, non-replay race that the user's horse won goes through record and mission
		// processing. A loss on the user's current level shows the mission panel, and any other
		// loss opens the retry box. Replays also land in these fallback branches, so they never
		// call Prepare_GoRaceFinish.
		if((RunV.gRacReplayMode==false)&&(RunV.gRacRunResult[1]==RunV.gRacUserControlHorse)) Prepare_GoRaceFinish();
		else if(PubF.gUserGoLevel==GoMainF.gSelectGoLevel) gRaceResultScreen=4;
		else gRaceResultScreen=2;
	}
	
	public virtual void Init_Button(){

		Input.ResetInputAxes();
		Input.multiTouchEnabled=false;
		ButBack=PubF.ARect(PubF.gLButton1);
		ButReplay =PubF.ARect(PubF.gLButton2);

		// Fixed layout rectangles converted by PubF.ARect; Retry, NextRetry and NextNext share one
		// spot, and the four method buttons sit 84 units apart.
		ButNextRetry=PubF.ARect(419,454,122,53);
		ButNextRetryRM[1]=PubF.ARect(121,347,87,87);
		ButNextRetryRM[2]=PubF.ARect(205,347,87,87);
		ButNextRetryRM[3]=PubF.ARect(289,347,87,87);
		ButNextRetryRM[4]=PubF.ARect(373,347,87,87);
		ButNextNext=PubF.ARect(419,454,122,53);
		ButNextClose=PubF.ARect(685,51,86,80);

		ButRetry=PubF.ARect(419,454,122,53);
		ButRetryClose=PubF.ARect(842,51,86,80);

		ButMissionBack=PubF.ARect(780,110,80,80);
	}

	public virtual void LoadPrivateTexture(){
	
		// Each texture is loaded by resource name; a missing resource makes the cast yield null,
		// which is then passed to the draw calls.
		TexPT_BG=(Texture2D)Resources.Load("PT_bg1");
		TexBR_heading_w86=(Texture2D)Resources.Load("BR_heading_w86");
		TexBR_heading_w43=(Texture2D)Resources.Load("BR_heading_w43");
		TexBR_heading_w52=(Texture2D)Resources.Load("BR_heading_w52");
		TexBR_heading_w146=(Texture2D)Resources.Load("BR_heading_w146");
		TexBR_heading_w197=(Texture2D)Resources.Load("BR_heading_w197");
		TexBR_bar_w43_red=(Texture2D)Resources.Load("BR_bar_w43_red");
		TexBR_bar_w43_black=(Texture2D)Resources.Load("BR_bar_w43_black");
		TexBR_bar_w52_black=(Texture2D)Resources.Load("BR_bar_w52_black");
		TexBR_bar_w86_black=(Texture2D)Resources.Load("BR_bar_w86_black");
		TexBR_bar_w146_black=(Texture2D)Resources.Load("BR_bar_w146_black");
		TexBR_bar_w197_red=(Texture2D)Resources.Load("BR_bar_w197_red");
		TexBR_bar_w197_black=(Texture2D)Resources.Load("BR_bar_w197_black");
		TexGOM_race_info_box=(Texture2D)Resources.Load("GOM_race_info_box");
		TexGOM_race_info_box_bar=(Texture2D)Resources.Load("GOM_race_info_box_bar");
		TexGOM_race_info_box_GI=(Texture2D)Resources.Load("GOM_race_info_box_GI");
		TexGOM_race_info_box_GI_int=(Texture2D)Resources.Load("GOM_race_info_box_GI_int");
		TexGOM_race_info_box_GII=(Texture2D)Resources.Load("GOM_race_info_box_GII");
		TexGOM_race_info_box_GII_int=(Texture2D)Resources.Load("GOM_race_info_box_GII_int");
		TexGOM_race_info_box_GIII=(Texture2D)Resources.Load("GOM_race_info_box_GIII");
		TexGOM_race_info_box_GIII_int=(Texture2D)Resources.Load("GOM_race_info_box_GIII_int");
		TexMA_btn_diamond_icon_w122=(Texture2D)Resources.Load("MA_btn_diamond_icon_w122");
		TexBR_bar_w146_boom=(Texture2D)Resources.Load("BR_bar_w146_boom");

		TexRR_result_continue_box=(Texture2D)Resources.Load("RR_result_continue_box");
		TexRR_result_continue_box_big=(Texture2D)Resources.Load("RR_result_continue_box_big");
		TexRR_result_continue_style_btn=(Texture2D)Resources.Load("RR_result_continue_style_btn");
		TexRR_result_continue_style_btn_light=(Texture2D)Resources.Load("RR_result_continue_style_btn_light");
}

	public virtual void Update(){
		SoundF.SoundPlay(1,AudBGMusic,SoundF.gBGMusicVolume,true);

		// Re-arms the single scroll step per Update that MouseMove consumes.
		ControlF.gMouseMove=true;
	}

	public virtual void OnGUI(){
		// Frame time in milliseconds, used by the slide-in and shrink animations.
		PubF.gTimeElapsed=(Time.deltaTime*1000);
		PubF.CheckSystemProcess();

		// Draw order matters: background, then Back and Replay, then the result list, then any
		// overlay panel, and the shared message box last so it sits on top.
		Draw_BG();
		Draw_Main();

		Draw_RaceResult();
		if(gRaceResultScreen==2) Draw_RaceRetry();
		else if(gRaceResultScreen==4) GoRaceCardF.Draw_Mission(true);

		PubF.Draw_PublicBox();
		CheckMsgBoxResult();

		// Input is handled after drawing and is skipped while PubF.gSystemProcessing is true.
		if(PubF.gSystemProcessing==false){
			  MouseMove();
			  MouseDown();
			  MouseUp();
		}
	}

	public virtual void CheckMsgBoxResult(){
	}

	public virtual void Draw_BG(){
		DrawF.DrawSimpleTexture(TexPT_BG,0,0);
		PubF.Draw_TopBar(5,false,0,0,0,GoMainF.gSelectGoLevel,RunV.gRacClass,RunV.gRacINT,RunV.gRacDesc);
		DrawF.DrawSimpleTexture(PubF.TexPT_bar_bottom,0,572);
	}

	public virtual void Draw_Main(){
		// The lMD flags give each button its pressed look; MouseDown updates them.
		DrawF.DrawButtonDown(PubF.TexPT_backButton2,(int)PubF.gLButton1.xMin,(int)PubF.gLButton1.yMin,lMDBack);
		DrawF.DrawButtonDown(PubF.TexPT_btn_replay,(int)PubF.gLButton2.xMin,(int)PubF.gLButton2.yMin,lMDReplay);
	}

	public virtual void Draw_RaceResult(){
		int lHorNo=0;
		int I;
		int lPrevHorNo=0;

		int lLeft=0;
		// Each DrawSimpleHeader returns the next column's left edge, so the header widths 86, 43,
		// 197, 197, 146, 146 and 52 line up with the row bars drawn below.
		lLeft=PubF.DrawSimpleHeader(TexBR_heading_w86,lLeft,44,TxtF.Race_ResultNo,null);
		lLeft=PubF.DrawSimpleHeader(TexBR_heading_w43,lLeft,44,TxtF.Race_HorseNo,null);
		lLeft=PubF.DrawSimpleHeader(TexBR_heading_w197,lLeft,44,"",PubF.TexPT_Horse_icon);
		lLeft=PubF.DrawSimpleHeader(TexBR_heading_w197,lLeft,44,"",PubF.TexPT_Jockey_icon);
		lLeft=PubF.DrawSimpleHeader(TexBR_heading_w146,lLeft,44,TxtF.Race_LBW,null);
		lLeft=PubF.DrawSimpleHeader(TexBR_heading_w146,lLeft,44,TxtF.Race_FinishTime,null);
		lLeft=PubF.DrawSimpleHeader(TexBR_heading_w52,lLeft,44,TxtF.Race_DrawNo,null);

		// Scales the GUI by the screen-to-layout ratio so the scroll view and rows use layout
		// units; the matrix is reset to identity after EndScrollView.
		GUI.matrix=Matrix4x4.Scale(new Vector3(PubF.ALeft(1),PubF.ATop(1),1));
		
		lRaceScrollPos=GUI.BeginScrollView(lRaceScrollDispArea,lRaceScrollPos,lRaceScrollArea,GUIStyle.none,GUIStyle.none);

			for(I=1;I<=RaceF.gNoofRacingHorse;I++){
				// Skips rows that lie wholly outside the window. Example: a scroll y of 150 with
				// height 484 shows 150 to 634, so row 2 (60 to 120) is skipped, row 3 (120 to 180)
				// is drawn, row 11 (600 to 660) is drawn and row 12 (from 660) is skipped.
				if((lRaceScrollPos.y>(I*60))||((lRaceScrollPos.y+lRaceScrollDispArea.height)<((I-1)*60))) continue;

				lHorNo=RunV.gRacRunResult[I];
				lLeft=0;
				// Places 1 to 3 get medal icons; later places print their number.
				if(I==1) lLeft=PubF.DrawSimpleDetail(TexBR_bar_w86_black,lLeft,60*(I-1),"",0,PubF.TexPT_result_part_1_icon_1st,true,4,60);
				else if(I==2) lLeft=PubF.DrawSimpleDetail(TexBR_bar_w86_black,lLeft,60*(I-1),"",0,PubF.TexPT_result_part_1_icon_2nd,true,4,60);
				else if(I==3) lLeft=PubF.DrawSimpleDetail(TexBR_bar_w86_black,lLeft,60*(I-1),"",0,PubF.TexPT_result_part_1_icon_3rd,true,4,60);
				else lLeft=PubF.DrawSimpleDetail(TexBR_bar_w86_black,lLeft,60*(I-1),PubF.CStr(I),1,null,true,4,60);
				// The horse-number, horse-name and user-name cells turn red when the horse belongs
				// to the current user ID.
				if(RaceF.gRAC_USR_ID[lHorNo]==PubF.gUserID) lLeft=PubF.DrawSimpleDetail(TexBR_bar_w43_red,lLeft,60*(I-1),"",0,null,true,4,60);
				else lLeft=PubF.DrawSimpleDetail(TexBR_bar_w43_black,lLeft,60*(I-1),"",0,null,true,4,60);
				// Draws the number badge back inside the 43-wide cell just passed, 37 units left
				// of the new edge.
				GoRaceCardF.Draw_HorseNo(lLeft-37,14+ 60 * (I - 1), lHorNo,true);
				if(RaceF.gRAC_USR_ID[lHorNo]==PubF.gUserID) lLeft=PubF.DrawSimpleDetail(TexBR_bar_w197_red,lLeft,60*(I-1),RaceF.gRAC_HOR_Name[lHorNo],1,null,true,3,60);
				else lLeft=PubF.DrawSimpleDetail(TexBR_bar_w197_black,lLeft,60*(I-1),RaceF.gRAC_HOR_Name[lHorNo],1,null,true,3,60);
				if(RaceF.gRAC_USR_ID[lHorNo]==PubF.gUserID) lLeft=PubF.DrawSimpleDetail(TexBR_bar_w197_red,lLeft,60*(I-1),RunV.gRacUserName[lHorNo],1,null,true,3,60);
				else lLeft=PubF.DrawSimpleDetail(TexBR_bar_w197_black,lLeft,60*(I-1),RunV.gRacUserName[lHorNo],1,null,true,3,60);
				if(I>1){
					lPrevHorNo =RunV.gRacRunResult[I-1];
					lLeft=PubF.DrawSimpleDetail(TexBR_bar_w146_black,lLeft,60*(I-1),RunF.getWinDistance(RunV.gRacRunWinDistance[lPrevHorNo]),1,null,true,4,60);
				}
				else{
					if(gGoResult_WorldRecord!=0) lLeft=PubF.DrawSimpleDetail(TexBR_bar_w146_boom,lLeft,60*(I-1),TxtF.Race_WorldRecordTime,8,null,true,4,60);
					else lLeft=PubF.DrawSimpleDetail(TexBR_bar_w146_black,lLeft,60*(I-1),"",0,null,true,4,60);
				} 
				// Finish time formatted by RunF.DispRacTime, then the draw number.
				lLeft=PubF.DrawSimpleDetail(TexBR_bar_w146_black,lLeft,60*(I-1),RunF.DispRacTime(RunV.gRacRunTime[lHorNo],2),2,null,true,4,60);
				lLeft=PubF.DrawSimpleDetail(TexBR_bar_w52_black,lLeft,60*(I-1),PubF.CStr(RaceF.gRAC_DrawNo[lHorNo]),2,null,true,4,60);
			}

		GUI.EndScrollView();
		GUI.matrix=Matrix4x4.Scale(new Vector3(1,1,1));
	}
	
	public virtual void Draw_RaceRetry(){
		int I=0;

		DrawF.Draw_Dark_BG();
		// DrawTextureMoveIn returns the box's updated position; later elements offset from
		// lRaceInfoVec.x so they slide with it.
		lRaceInfoVec=DrawF.DrawTextureMoveIn(TexRR_result_continue_box_big,38,61,2,0,lRaceInfoVec,200,PubF.gTimeElapsed);
		PubF.DrawGoRaceNo((int)(lRaceInfoVec.x+468),(int)(lRaceInfoVec.y-28),GoMainF.gSelectGoLevel,false);

		// Filled stars up to the level's star count, then blank stars up to the number of runners,
		// 43 units apart. Example: 3 stars and 8 runners give three filled and five blank.
		for(I=1;I<=PubF.getGoLevelStar(GoMainF.gSelectGoLevel);I++){
			DrawF.DrawSimpleTexture(PubF.TexGOM_race_info_box_star,(int)(lRaceInfoVec.x+184+((I-1)*43)),116);
		}
		for(I=PubF.getGoLevelStar(GoMainF.gSelectGoLevel)+1;I<=RaceF.gNoofRacingHorse;I++){
			DrawF.DrawSimpleTexture(PubF.TexGOM_race_info_box_star_blank,(int)(lRaceInfoVec.x+184+((I-1)*43)),116);
		}

		DrawF.DrawText(TxtF.GoRace_Retry_Title,(int)(lRaceInfoVec.x+487),190,400,42,new Vector3(1,1,0),new Color(0,0,0,0.7f),Color.white,3);
		DrawF.DrawText(TxtF.GoRace_Retry_Detail1,(int)(lRaceInfoVec.x+487),240,400,42,new Vector3(1,1,0),new Color(0,0,0,0.7f),Color.white,3);
		DrawF.DrawText(TxtF.GoRace_Retry_Detail2,(int)(lRaceInfoVec.x+487),290,400,42,new Vector3(1,1,0),new Color(0,0,0,0.7f),Color.white,3);
		DrawF.DrawText(TxtF.GoRace_Retry_Detail3,(int)(lRaceInfoVec.x+487),340,400,42,new Vector3(1,1,0),new Color(0,0,0,0.7f),Color.white,3);

		DrawF.DrawSimpleTexture(TexRR_result_continue_box,(int)(lRaceInfoVec.x+59),168);
		// Stat bars for the user's horse, 34 units apart; the last argument is the retry number
		// the next run will use (current count + 1), matching the flag added when a method button
		// is pressed.
		GoRaceCardF.DrawBar(1,(int)(lRaceInfoVec.x+71),182,RaceF.gRAC_HOR_Default_MinSpeed[RunV.gRacUserControlHorse]+RaceF.gRAC_HOR_Default_MaxSpeed[RunV.gRacUserControlHorse],"",RunV.gRacRetryTime+1);
		GoRaceCardF.DrawBar(2,(int)(lRaceInfoVec.x+71),216,(float)PubF.Val(PubF.Right(RaceF.gRAC_HOR_Default_TopSpeed[RunV.gRacUserControlHorse],4)),RaceF.gRAC_HOR_RunningMethod[RunV.gRacUserControlHorse],RunV.gRacRetryTime+1);
		GoRaceCardF.DrawBar(3,(int)(lRaceInfoVec.x+71),250,RaceF.gRAC_HOR_Default_Starting[RunV.gRacUserControlHorse],"",RunV.gRacRetryTime+1);
		GoRaceCardF.DrawBar(4,(int)(lRaceInfoVec.x+71),284,RaceF.gRAC_HOR_Default_TurnRound[RunV.gRacUserControlHorse],"",RunV.gRacRetryTime+1);
		GoRaceCardF.DrawBar(5,(int)(lRaceInfoVec.x+71),318,RaceF.gRAC_HOR_Default_Control[RunV.gRacUserControlHorse],"",RunV.gRacRetryTime+1);

		DrawF.DrawButtonDown(TexRR_result_continue_style_btn,(int)(lRaceInfoVec.x+97),363,lMDNextRetryRM[1]);
		DrawF.DrawButtonDown(TexRR_result_continue_style_btn,(int)(lRaceInfoVec.x+181),363,lMDNextRetryRM[2]);
		DrawF.DrawButtonDown(TexRR_result_continue_style_btn,(int)(lRaceInfoVec.x+265),363,lMDNextRetryRM[3]);
		DrawF.DrawButtonDown(TexRR_result_continue_style_btn,(int)(lRaceInfoVec.x+349),363,lMDNextRetryRM[4]);

		// Lights the method button whose number matches the first character of the horse's running
		// method; any other value leaves none lit.
		if(PubF.Left(RaceF.gRAC_HOR_RunningMethod[RunV.gRacUserControlHorse],1)=="1") DrawF.DrawTextureShrink(TexRR_result_continue_style_btn_light,PubF.gTimeElapsed,(int)(lRaceInfoVec.x+83),347,1,1,false);
		else if(PubF.Left(RaceF.gRAC_HOR_RunningMethod[RunV.gRacUserControlHorse],1)=="2") DrawF.DrawTextureShrink(TexRR_result_continue_style_btn_light,PubF.gTimeElapsed,(int)(lRaceInfoVec.x+167),347,1,1,false);
		else if(PubF.Left(RaceF.gRAC_HOR_RunningMethod[RunV.gRacUserControlHorse],1)=="3") DrawF.DrawTextureShrink(TexRR_result_continue_style_btn_light,PubF.gTimeElapsed,(int)(lRaceInfoVec.x+251),347,1,1,false);
		else if(PubF.Left(RaceF.gRAC_HOR_RunningMethod[RunV.gRacUserControlHorse],1)=="4") DrawF.DrawTextureShrink(TexRR_result_continue_style_btn_light,PubF.gTimeElapsed,(int)(lRaceInfoVec.x+335),347,1,1,false);

		// Retry button, with the coin cost PubF.gCoinToRetry printed beside it.
		DrawF.DrawButtonDown(TexMA_btn_diamond_icon_w122,(int)(lRaceInfoVec.x+380),454,lMDRetry);
		PubF.DrawGoNumber(PubF.CStr(PubF.gCoinToRetry),(int)(lRaceInfoVec.x+438),454,48,53,4,Color.white,false);

	}

	public virtual void MouseUp(){
		int I=0;

		// Reads the release position once; every branch tests it against its own rectangles.
		lPressPos=ControlF.MouseUpEvent();

		isPress=false;
		// Each panel checks only its own buttons, and isPress stops the later checks after the
		// first hit.
		if(gRaceResultScreen==0){
			if(isPress==false){
				if((ControlF.isMouseUp(ButBack,lPressPos.x,lPressPos.y)==true)||(PubF.PressEscapeKey()==true)){
					// In GoMainF replay mode the main screen is also set to 1; both paths clear
					// the race through Back_Process.
					if(GoMainF.gRaceReplayMode==true){
						GoMainF.gGoMainScreen=1;
						Back_Process();
					}
					else {
						Back_Process();
					}
					SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
					isPress=true;
				}
			}
			if(isPress==false){
				if(ControlF.isMouseUp(ButReplay,lPressPos.x,lPressPos.y)==true){
					PrepareRaceReplay();
					SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
					isPress=true;
				}
			}
		}
		else if(gRaceResultScreen==2){
			if(isPress==false){
				// Retry is tested before close, so a release on Retry never also closes the box.
				if(ControlF.isMouseUp(ButRetry,lPressPos.x,lPressPos.y)==true){
					PrepareRaceRetry();
					SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
					isPress=true;
				}
			}
			if(isPress==false){
				// Close or Escape returns to the result list (screen 0) and sets
				// GoMainF.gGoMainScreen to 1.
				if((ControlF.isMouseUp(ButRetryClose,lPressPos.x,lPressPos.y)==true)||(PubF.PressEscapeKey()==true)){
					GoMainF.gGoMainScreen=1;
					gRaceResultScreen=0;
					SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
					isPress=true;
				} 
			}
			if(isPress==false){
				for(I=1;I<=(ButNextRetryRM.Length-1);I++){
					if(ControlF.isMouseUp(ButNextRetryRM[I],lPressPos.x,lPressPos.y)==true){
						RunV.gRacRetryRunningMethod=I;
						GoRaceCardF.ChangeRunningMethod(RunV.gRacUserControlHorse);
						GoRaceCardF.RetryAddFlag(RunV.gRacUserControlHorse,RunV.gRacRetryTime+1);
						SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
						isPress=true;
						break;
					}
				}
			}
		}
		else if(gRaceResultScreen==4){
			// Leaving the mission panel saves and shows the list only for a win with no failed
			// mission; a loss or a failed mission opens the retry box.
			if((ControlF.isMouseUp(ButMissionBack,lPressPos.x,lPressPos.y)==true)||(PubF.PressEscapeKey()==true)){
				if((gRaceResult_RetryBox==0)&&(RunV.gRacRunResult[1]==RunV.gRacUserControlHorse)) SaveRecord();
				else gRaceResultScreen=2;
				SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
				isPress=true;
			}
		}
	}

	public virtual void MouseDown(){

		// Pressed flags are recomputed only for the current panel; the mission panel has none.
		lPressPos=ControlF.MouseDownEvent();

		if(gRaceResultScreen==0){
			lMDBack=ControlF.isMouseDown(ButBack,lPressPos.x,lPressPos.y);
			lMDReplay=ControlF.isMouseDown(ButReplay,lPressPos.x,lPressPos.y);
		}
		else if(gRaceResultScreen==2){
			lMDRetry=ControlF.isMouseDown(ButRetry,lPressPos.x,lPressPos.y);
			lMDNextRetryRM[1]=ControlF.isMouseDown(ButNextRetryRM[1],lPressPos.x,lPressPos.y);
			lMDNextRetryRM[2]=ControlF.isMouseDown(ButNextRetryRM[2],lPressPos.x,lPressPos.y);
			lMDNextRetryRM[3]=ControlF.isMouseDown(ButNextRetryRM[3],lPressPos.x,lPressPos.y);
			lMDNextRetryRM[4]=ControlF.isMouseDown(ButNextRetryRM[4],lPressPos.x,lPressPos.y);
		}
	}

	public virtual void MouseMove(){

		if(ControlF.gMouseMove){	//在同一個 Frame, Android 會有多次觸發 MouseMove 的情形, 導至滑動效果太快, 所以在這裡做一個限制.
			lPressPos=ControlF.MouseMoveEvent();

			// Only the result list scrolls: the drag delta inside the visible window is added to
			// the scroll position.
			if(gRaceResultScreen==0){
				lRaceScrollPos.y=lRaceScrollPos.y+ControlF.isMouseMove(PubF.ARect((int)lRaceScrollDispArea.x,(int)lRaceScrollDispArea.y,(int)lRaceScrollDispArea.width,(int)lRaceScrollDispArea.height),lPressPos.x,lPressPos.y);
			}
			// Consumed here and set true again by Update, so scrolling moves at most once per
			// Update.
			ControlF.gMouseMove=false;
		}
	}

	public virtual void Prepare_GoRaceFinish(){
		bool lN=false;

		// A run counts as a new best for the level when none is stored yet (time 0), when it is
		// faster, or on an equal time when its gGRD_ResultNo is higher. Example: with 9500 stored,
		// a run of 9480 replaces it, while a run of 9500 needs a higher result number.
		if(GoMainF.gGRA_UserRaceTime[GoMainF.gSelectGoLevel]==0) lN=true;
		else if(RunV.gRacRunTime[RunV.gRacUserControlHorse]<GoMainF.gGRA_UserRaceTime[GoMainF.gSelectGoLevel]) lN=true;
		else if(RunV.gRacRunTime[RunV.gRacUserControlHorse]==GoMainF.gGRA_UserRaceTime[GoMainF.gSelectGoLevel]) if(GoRaceF.gGRD_ResultNo[RunV.gRacUserControlHorse]>GoMainF.gGRA_ResultNo[GoMainF.gSelectGoLevel]) lN=true;
		if(lN==true){
			// Stores the run as the level's best and marks the record so the winner's row shows
			// the banner.
			GoMainF.gGRA_UserRaceTime[GoMainF.gSelectGoLevel]=RunV.gRacRunTime[RunV.gRacUserControlHorse];
			GoMainF.gGRA_HOR_No[GoMainF.gSelectGoLevel]=RunV.gRacUserControlHorse;
			GoMainF.gGRA_ResultNo[GoMainF.gSelectGoLevel]=GoRaceF.gGRD_ResultNo[RunV.gRacUserControlHorse];
			GoMainF.gGRA_HOR_Name[GoMainF.gSelectGoLevel]=RaceF.gRAC_HOR_Name[RunV.gRacUserControlHorse];
			GoMainF.gGRA_RaceStr[GoMainF.gSelectGoLevel]=GoMainF.PutGoResult_RaceStr();
			gGoResult_WorldRecord=1;
		}

		// Mission checks run after the record update and before the save.
		RaceFinishProcess();

		// On the user's current level the mission panel follows. A passed level up below
		// gGO_OpenRace advances the level and sets main screen 3, while at gGO_OpenRace the level
		// stays and main screen is set to 1.
		if(PubF.gUserGoLevel==GoMainF.gSelectGoLevel){
			gRaceResultScreen=4;
			if(gRaceResult_LevelUp&&(PubF.gUserGoLevel<GoRaceF.gGO_OpenRace)){
				PubF.gUserGoLevel++;
				GoMainF.gGoMainScreen=3;
			}
			else if(PubF.gUserGoLevel==GoRaceF.gGO_OpenRace){
				PubF.gUserGoLevel=GoRaceF.gGO_OpenRace;
				GoMainF.gGoMainScreen=1;
			}
			SaveDataF.SaveSetting();
			SaveDataF.SaveGoLevelRaceRecord(GoMainF.gSelectGoLevel);
		}
//		直接 save 結果
		else {
			// On a level other than the user's current one, nothing levels up; after saving, it
			// goes straight to SaveRecord and the result list.
			SaveDataF.SaveSetting();
			SaveDataF.SaveGoLevelRaceRecord(GoMainF.gSelectGoLevel);
			SaveRecord();
		}
	}

	public virtual void RaceFinishProcess(){
		int I=0;
		bool lSpecial=false;

		// Every check starts from a clean state. Each later check runs only while
		// gRaceResult_LevelUp is still true, so the first failing condition sets RetryBox and the
		// rest are skipped.
		gRaceResult_LevelUp=false;
		gRaceResult_RetryBox=0;

		if(PubF.gUserGoLevel==GoMainF.gSelectGoLevel){
			// With mission horses listed, only a win with one of them can level up, and such a win
			// marks the run special. With none listed, any win on the current level qualifies.
			if(GoRaceCardF.gMission_NoofHorse>0){
				for(I=1;I<=RaceF.gNoofRacingHorse;I++){
					if(GoRaceCardF.gMission_Horse[I]==RunV.gRacUserControlHorse){
						gRaceResult_LevelUp=true;
						lSpecial=true;
						break;
					}
				}
			}
			else gRaceResult_LevelUp=true;
		}

//		Check Gate Delate result
		if(gRaceResult_LevelUp&&(GoRaceCardF.gMission[2]!=string.Empty)){
			// The mission text is a number with a trailing '+' (the gate value must be at least
			// that number) or '-' (at most that number). Example: '0.3+' with a gate value of 0.25
			// fails.
			float lVal=(float)PubF.Val(PubF.Left(GoRaceCardF.gMission[2],PubF.Len(GoRaceCardF.gMission[2])-1));
			if(PubF.Right(GoRaceCardF.gMission[2],1)=="+"){
				if(RunV.gRacRunGateDelate_ToServer<lVal){
					gRaceResult_LevelUp=false;
					gRaceResult_RetryBox=1;
				}
			}
			else if((PubF.Right(GoRaceCardF.gMission[2],1)=="-")&&(RunV.gRacRunGateDelate_ToServer>lVal)){
					gRaceResult_LevelUp=false;
					gRaceResult_RetryBox=1;
			}
		}

//		Check 平均位置
		if(gRaceResult_LevelUp&&(GoRaceCardF.gMission[3]!=string.Empty)){
			int lTarget=0,lTarget1=0;
			// Splits the text at the dash into lower and upper bounds for the average position,
			// which is rounded to one decimal. Example: '2-4' with 18 accumulated over 5 samples
			// gives 3.6 and passes; with no samples the average stays 0 and fails any lower bound
			// above 0.
			lTarget=(int)PubF.Val(PubF.Left(GoRaceCardF.gMission[3],PubF.inStr(GoRaceCardF.gMission[3],"-")-1));
			lTarget1=(int)PubF.Val(PubF.Right(GoRaceCardF.gMission[3],PubF.Len(GoRaceCardF.gMission[3])-PubF.inStr(GoRaceCardF.gMission[3],"-")));
			float lVal=0;

			if(RunV.gRacRunAccPosFlag[RunV.gRacUserControlHorse]>0) lVal=PubF.Round(RunV.gRacRunAccPos[RunV.gRacUserControlHorse]/(RunV.gRacRunAccPosFlag[RunV.gRacUserControlHorse]*1f),1);
			if((lVal<lTarget)||(lVal>lTarget1)){
				gRaceResult_LevelUp=false;
				gRaceResult_RetryBox=1;
			}
		}

//		Check IN/OUT side
		if(gRaceResult_LevelUp&&(GoRaceCardF.gMission[4]!=string.Empty)){
			// The in/out side must match the mission value exactly.
			if(RunV.gRacRunInOutSide!=PubF.Val(GoRaceCardF.gMission[4])){
				gRaceResult_LevelUp=false;
				gRaceResult_RetryBox=1;
			}
		}

//		Check Wind
		if(gRaceResult_LevelUp&&(GoRaceCardF.gMission[5]!=string.Empty)){
			int lRunWind=0;
			// Maps the wind value to a level: 2 becomes 1, 3 or more becomes 2, anything else 0;
			// the level must reach the mission value.
			if(RunV.gRacRunWind[RunV.gRacUserControlHorse]==2) lRunWind=1;
			else if(RunV.gRacRunWind[RunV.gRacUserControlHorse]>=3) lRunWind=2;
			if(lRunWind<PubF.Val(GoRaceCardF.gMission[5])){
				gRaceResult_LevelUp=false;
				gRaceResult_RetryBox=1;
			}
		}

//		Check Time
		if(gRaceResult_LevelUp&&(GoRaceCardF.gMission[6]!=string.Empty)){
			// Fails when the run time exceeds the mission limit; an equal time passes.
			if(RunV.gRacRunTime[RunV.gRacUserControlHorse]>PubF.Val(GoRaceCardF.gMission[6])){
				gRaceResult_LevelUp=false;
				gRaceResult_RetryBox=1;
			}
		}

//		Check 距離
		if(gRaceResult_LevelUp&&(GoRaceCardF.gMission[7]!=string.Empty)){
			float lVal=0;
			string lMode=string.Empty;
			lMode=PubF.Right(GoRaceCardF.gMission[7],1);
			string lMissWin=PubF.Left(GoRaceCardF.gMission[7],PubF.Len(GoRaceCardF.gMission[7])-1);
			// Maps the distance text to a win-distance threshold, and unlisted text leaves 0.
			// Example: '1.5+' needs at least 570 and '1-' at most 320.
			if(lMissWin=="0.5") lVal=140;
			else if(lMissWin=="1") lVal=320;
			else if(lMissWin=="1.5") lVal=570;
			else if(lMissWin=="2") lVal=859;
			else if(lMissWin=="2.5") lVal=1000;
			else if(lMissWin=="3") lVal=1290;			
			// This condition also requires the user's horse to have won.
			if(RunV.gRacRunResult[1]!=RunV.gRacUserControlHorse){
				gRaceResult_LevelUp=false;
				gRaceResult_RetryBox=1;
			}
			else if(lMode=="+"){
				if(RunV.gRacRunWinDistance[RunV.gRacUserControlHorse]<lVal){
					gRaceResult_LevelUp=false;
					gRaceResult_RetryBox=1;
				}
			}
			else if((lMode=="-")&&(RunV.gRacRunWinDistance[RunV.gRacUserControlHorse]>lVal)){
				gRaceResult_LevelUp=false;
				gRaceResult_RetryBox=1;
			}
		}

		// The star for this horse is withheld only when it is a mission horse that failed.
		// Otherwise its character in gGRA_UserResult, picked by horse number, changes from '0' to
		// '1' once and adds one star.
		if((lSpecial==true)&&(gRaceResult_LevelUp==false)){
		}
		else if(PubF.Mid(GoMainF.gGRA_UserResult[GoMainF.gSelectGoLevel],RunV.gRacUserControlHorse,1)=="0"){
			GoMainF.gGRA_UserResult[GoMainF.gSelectGoLevel]=PubF.ReplaceStr(GoMainF.gGRA_UserResult[GoMainF.gSelectGoLevel],RunV.gRacUserControlHorse,"1");
			PubF.gUserNoofStar++;
		}

		// Level up also needs a star on every mission horse; any '0' at their positions cancels it
		// without opening the retry box.
		if(gRaceResult_LevelUp&&(GoRaceCardF.gMission_NoofHorse>0)){
			for(I=1;I<=RaceF.gNoofRacingHorse;I++){
				if(PubF.Mid(GoMainF.gGRA_UserResult[GoMainF.gSelectGoLevel],GoRaceCardF.gMission_Horse[I],1)=="0"){
					gRaceResult_LevelUp=false;
					break;
				}
			}
		}
	}

	public virtual void PrepareRaceReplay(){
		// Replay mode makes Init skip Prepare_GoRaceFinish on the next result screen, so the race
		// isn't processed again.
		RunV.gRacReplayMode=true;
		GoRaceCardF.StartGoRaceRun();
		RunV.gRacComputerControl[RunV.gRacUserControlHorse]=false;
		GoRaceCardF.RaceStart();
	}

	public virtual void PrepareRaceRetry(){
		// With too few coins, a message shows the current balance and nothing else changes.
		if(PubF.gCoin<PubF.gCoinToRetry) MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin",PubF.CStr(PubF.gCoin)),1);
		else {
			// Coins are deducted and saved before the race restarts.
			PubF.gCoin=PubF.gCoin-PubF.gCoinToRetry;
			SaveDataF.SaveSetting();
			SaveDataF.DataSave();

			// The retry count is raised first, so RetryAddFlag receives the same number the retry
			// box previewed as count + 1.
			RunV.gRacRetryTime++;
			RunV.gRacReplayMode=false;
			GoRaceCardF.ChangeRunningMethod(RunV.gRacUserControlHorse);
			GoRaceCardF.RetryAddFlag(RunV.gRacUserControlHorse,RunV.gRacRetryTime);
			GoRaceCardF.StartGoRaceRun();
			Reset_GoRace();
			// The user's horse is handed back to player control before the race starts.
			RunV.gRacComputerControl[RunV.gRacUserControlHorse]=false;
			GoRaceCardF.RaceStart();
		}
	}

	public static void SaveRecord(){
		// Counts the save, returns to the result list and starts ad view 2.
		gSaveRecordCount++;

		gRaceResultScreen=0;
		AdvViewF.Start_AdvView(2);
	}

	public static void Reset_GoRace(){
		RunV.gRacReplayMode=false;
		RunV.gRacStoreAction.Clear();
		RunV.gRacStoreAction_Count=0;
		RunV.gRacStoreAction_LastCount=0;
		RunV.gRacStoreAction_Pointer=0;
		RunV.gRacStoreAction_AccCount=0;

		// Resets the recorded replay actions, gate values and record mark, so a retry records a
		// fresh run instead of appending to the previous one.
		RunV.gRacRunGateDelate_Store=300;
		RunV.gRacRunGateDelate_ToServer=0;
		gGoResult_WorldRecord=0;
	}

	public virtual void Back_Process(){

		// Leaving clears the random seeds, the stored replay and the retry state, then lets the
		// loading box switch scenes: UserInfo when gSaveRecordReplayMode is set, GoMain otherwise.
		PubF.gRndSeed=string.Empty;
		PubF.gRndServerSeed=string.Empty;
		Reset_GoRace();

		RunV.gRacRetryTime=0;
		RunV.gRacRetryRunningMethod=0;

		LoadingBoxF.gShowLoadingBox=true;
		if(GoMainF.gSaveRecordReplayMode) LoadingBoxF.gLoadingScene="UserInfo";
		else LoadingBoxF.gLoadingScene="GoMain";
	}
}
