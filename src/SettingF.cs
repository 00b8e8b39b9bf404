/*
 * Runs the settings screen: it draws toggles for background music, sound and graphic level, plus
 * back, exit, service-agreement and reset-account buttons, and applies taps to the static settings
 * in SoundF and PubF. Init captures the display level on entry. On each call, OnGUI draws, polls
 * message-box results, runs the quit countdown and, unless PubF.gSystemProcessing is set, handles
 * input. Toggles only set lSettingChange; Back_Process writes the settings through SaveDataF and
 * either returns to the previous scene or, if the display level changed, resets progress state and
 * restarts at the login scene. Account reset runs as a two-step message-box chain driven by flags.
 */
using UnityEngine;

[System.Serializable]
public class SettingF : MonoBehaviour
{

    public Vector2 lPressPos;
    public bool isPress;

    public int lSettingScreen;
    public bool lSettingChange;

    public Rect ButBack;
    public Rect ButExit;
    public Rect ButService;
    public Rect ButReset;
    public Rect ButBGMusic;
    public Rect ButSound;
    public Rect ButGraphic;

    public bool lMDBack;
    public bool lMDExit;
    public bool lMDService;
    public bool lMDReset;

    public Texture2D TexPT_BG;
    public Texture2D TexST_btn_exit;
    public Texture2D TexST_btn_hd;
    public Texture2D TexST_btn_off;
    public Texture2D TexST_btn_on;
    public Texture2D TexST_btn_sd;
    public Texture2D TexST_setting_btn;
    public Texture2D TexST_setting_btn_bg;
    public Texture2D TexST_setting_btn_bg_1;
    public Texture2D TexST_setting_btn_bg_2;
    public Texture2D TexST_setting_btn_box;

    public bool lResetAccount;
    public bool lResetConfirm;
    public bool lConfirmRestart;
    public int lOldDisplayLevel;

    /// <summary>
    /// Delay in milliseconds between tapping exit while a full-screen ad is shown and quitting; it
    /// counts down only while lQuitGame is set.
    /// </summary>
    public int lQuitGameSec = 1000;
    public bool lQuitGame;

    public void Start()
    {
        Init();
    }

	public void Init ()
	{
        SoundF.Prepare_AudioChannel(1);
        Init_Button();
        LoadPrivateTexture();
		// Back_Process compares against this value to decide whether leaving the screen needs a
		// restart.
		lOldDisplayLevel = PubF.gDisplayLevel;
	}


	public void Init_Button ()
	{
		Input.ResetInputAxes();
		Input.multiTouchEnabled =false;

		ButBack = PubF.ARect(PubF.gLButton1);
		ButExit = PubF.ARect(PubF.gLButton2);
		// These layout coordinates match the positions Draw_Main draws at, so hit areas and images
		// line up; changing one means changing the other.
		ButService = new Rect(PubF.ALeft(240),PubF.ATop(327),PubF.AWidth(396),PubF.AHeight(60));
		ButReset = new Rect(PubF.ALeft(240),PubF.ATop(387),PubF.AWidth(396),PubF.AHeight(60));
		ButBGMusic = new Rect(PubF.ALeft(240),PubF.ATop(147),PubF.AWidth(396),PubF.AHeight(60));
		ButSound = new Rect(PubF.ALeft(240),PubF.ATop(207),PubF.AWidth(396),PubF.AHeight(60));
		ButGraphic = new Rect(PubF.ALeft(240),PubF.ATop(267),PubF.AWidth(396),PubF.AHeight(60));
	}

	public void LoadPrivateTexture () 
	{
        TexPT_BG = (Texture2D)Resources.Load("PT_bg1");
        TexST_btn_exit = (Texture2D)Resources.Load("ST_btn_exit");
        TexST_btn_hd = (Texture2D)Resources.Load("ST_btn_hd");
        TexST_btn_off = (Texture2D)Resources.Load("ST_btn_off");
        TexST_btn_on = (Texture2D)Resources.Load("ST_btn_on");
        TexST_btn_sd = (Texture2D)Resources.Load("ST_btn_sd");
        TexST_setting_btn = (Texture2D)Resources.Load("ST_setting_btn");
        TexST_setting_btn_bg = (Texture2D)Resources.Load("ST_setting_btn_bg");
        TexST_setting_btn_bg_1 = (Texture2D)Resources.Load("ST_setting_btn_bg_1");
        TexST_setting_btn_bg_2 = (Texture2D)Resources.Load("ST_setting_btn_bg_2");
        TexST_setting_btn_box = (Texture2D)Resources.Load("ST_setting_btn_box");
	}

	public void Update () {	
		ControlF.gMouseMove =true;
	}

	public void OnGUI () {		
		// Frame time in milliseconds, the unit lQuitGameSec is counted in.
		PubF.gTimeElapsed =Time.deltaTime *1000;		
		PubF.CheckSystemProcess();

		Draw_BG();
		Draw_Main();
		PubF.Draw_PublicBox();
		CheckMsgBoxResult();

		if (PubF.gSystemProcessing ==false && lQuitGame ==true ) {
			// Example: starting from 1000 with about 16.7 ms per call, the game quits after
			// roughly 60 calls.
			lQuitGameSec =(int)(lQuitGameSec -PubF.gTimeElapsed);

			if (lQuitGameSec <=0)
				Application.Quit();
		}
		
		// Input is ignored while PubF.gSystemProcessing is set; move, down and up are read in that
		// order on each call.
		if (PubF.gSystemProcessing ==false ) {
            MouseMove();
            MouseDown();
			MouseUp();
        }
				
	}

    public void CheckMsgBoxResult()
    {
		// The flag waits until MsgBoxF.gMessageMode returns to 0 and is then cleared whatever the
		// answer; only result 1 opens the second confirmation.
		if (lResetAccount == true && MsgBoxF.gMessageMode ==0){	
			if (MsgBoxF.gMessageResult ==1) {
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Setting_ConfirmReset"), 2);
				lResetConfirm =true;
			}
			lResetAccount =false;
		}
		
		if (lResetConfirm == true && MsgBoxF.gMessageMode ==0){	
			if (MsgBoxF.gMessageResult ==1) {
                if (PubF.gAdmobFullID != string.Empty)
				    AdmobF.Admob_DisplayFull();

				// State is cleared in memory before the stored data is wiped, and the login scene
				// is loaded afterwards.
				Reset_Variable();
				SaveDataF.DeleteAll();

				LoadingBoxF.gShowLoadingBox =true;
				LoadingBoxF.gLoadingScene = "LoginScr"; 
			}
			lResetConfirm =false;
		}

		// Loads the login scene once the restart notice closes, regardless of its result.
		if (lConfirmRestart == true && MsgBoxF.gMessageMode ==0){	
			LoadingBoxF.gShowLoadingBox=true;
			LoadingBoxF.gLoadingScene ="LoginScr"; 
			lConfirmRestart =false;
		}
    }


    public void Draw_BG()
    {
        DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);
        PubF.Draw_TopBar(4, false, 0, 0, 0);
        DrawF.DrawSimpleTexture(PubF.TexPT_bar_bottom, 0, 572);
    }

    public void Draw_Main()
    {
		Color defColor =PubF.gDefaultColor;
        
		//back button
		DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack);	
		//exit button
		DrawF.DrawButtonDown(TexST_btn_exit, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, lMDExit);	

        // Text areas for the three toggles are 258 wide from x 240, ending near the toggle box
        // drawn at 497. Inside that box, the on image sits at 499 and the off image at 547.
        DrawF.DrawSimpleTexture(TexST_setting_btn, 240, 147);
        DrawF.DrawSimpleTexture(TexST_setting_btn_box, 497, 156);

        DrawF.DrawSimpleTexture(TexST_setting_btn, 240, 207);
        DrawF.DrawSimpleTexture(TexST_setting_btn_box, 497, 216);

        DrawF.DrawSimpleTexture(TexST_setting_btn, 240, 267);
        DrawF.DrawSimpleTexture(TexST_setting_btn_box, 497, 276);

        DrawF.DrawButtonDown(TexST_setting_btn, 240, 327, lMDService);
        DrawF.DrawButtonDown(TexST_setting_btn, 240, 387, lMDReset);

        DrawF.DrawText(TxtF.Setting_BackMusic, 240, 147, 258, 60, new Vector3( 1.2f,1.2f,0), Color.white, defColor,4);
        DrawF.DrawText(TxtF.Setting_Sound, 240, 207, 258, 60, new Vector3( 1.2f, 1.2f, 0), Color.white, defColor, 4);
        DrawF.DrawText(TxtF.Setting_Graphic, 240, 267, 258, 60, new Vector3( 1.2f, 1.2f, 0), Color.white, defColor,4);
		DrawF.DrawText(TxtF.Setting_ServiceAgree, 240, 327, 396, 60, new Vector3( 1.2f, 1.2f, 0), Color.white, defColor,4);
		DrawF.DrawText(TxtF.Setting_ResetAccount, 240, 387, 396, 60, new Vector3( 1.2f, 1.2f, 0), Color.white, defColor,4);

        if (SoundF.gBGMusic == 1)
            DrawF.DrawSimpleTexture(TexST_btn_on, 499, 158);
        else
            DrawF.DrawSimpleTexture(TexST_btn_off, 547, 158);

        if (SoundF.gSoundOpen == 1)
            DrawF.DrawSimpleTexture(TexST_btn_on, 499, 218);
        else
            DrawF.DrawSimpleTexture(TexST_btn_off, 547, 218);

        if (PubF.gDisplayLevel == 2)
            DrawF.DrawSimpleTexture(TexST_btn_hd, 499, 278);
        else
            DrawF.DrawSimpleTexture(TexST_btn_sd, 547, 278);
    }

    public void MouseUp()
    {
        // isPress lets at most one button act per release: each handler sets it, and later checks
        // skip once it is true.
        lPressPos = ControlF.MouseUpEvent();
        isPress = false;

        if (lSettingScreen == 0)
        {
			if (isPress == false )
				if (ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y) || PubF.PressEscapeKey()) {
					Back_Process();
					SoundF.SoundPlay(0,SoundF.AudClose,SoundF.gSoundVolume,false);
					isPress = true;
				}
           
			if (isPress == false && ControlF.isMouseUp(ButExit, lPressPos.x, lPressPos.y)) {
                // With a full-screen ad ID, the ad is shown and quitting is deferred to the
                // lQuitGameSec countdown in OnGUI; otherwise the app quits at once.
                if (PubF.gAdmobFullID != string.Empty)
                {
					lQuitGame =true;
					AdmobF.Admob_DisplayFull();    
                }
				else
					Application.Quit();
					
				SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
				isPress = true;
			}

            if (isPress == false && ControlF.isMouseUp(ButService, lPressPos.x, lPressPos.y)) {
				PubF.ShowWeb(PubF.gServerAgreementLink);				
				SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
				isPress = true;
			}

            if (isPress == false && ControlF.isMouseUp(ButReset, lPressPos.x, lPressPos.y)) {
                MsgBoxF.Start_MsgBox(TxtF.getMsg("Setting_Reset"), 2);
                lResetAccount = true;
				SoundF.SoundPlay(0,SoundF.AudSelect,SoundF.gSoundVolume,false);
				isPress = true;
			}

            if (isPress ==false && ControlF.isMouseUp(ButBGMusic, lPressPos.x, lPressPos.y)) {
                lSettingChange = true;
                if (SoundF.gBGMusic == 1) 
                    SoundF.gBGMusic = 0;
                else
                    SoundF.gBGMusic = 1;

				SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
				isPress = true;
			}

            if (isPress == false && ControlF.isMouseUp(ButSound, lPressPos.x, lPressPos.y)) {
                lSettingChange = true;
                if (SoundF.gSoundOpen == 1)
                    SoundF.gSoundOpen = 0;
                else
                    SoundF.gSoundOpen = 1;

				SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
				isPress = true;
			}

            if (isPress == false && ControlF.isMouseUp(ButGraphic, lPressPos.x, lPressPos.y)) {
                lSettingChange = true;                
                // Graphic level 2 uses 256 by 256 horse textures and level 1 uses 128 by 128; a
                // tap flips between them.
                if (PubF.gDisplayLevel == 2) {
                    PubF.gDisplayLevel = 1;
                    PubF.gHorseTexWidth = 128;
                    PubF.gHorseTexHeight = 128;
                } else {
                    PubF.gDisplayLevel = 2;
                    PubF.gHorseTexWidth = 256;
                    PubF.gHorseTexHeight = 256;
                }

				SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
				isPress = true;
			}
        }
    }

    public void MouseDown()
    {
        lPressPos = ControlF.MouseDownEvent();

        if (lSettingScreen == 0)
        {
            // These pressed flags only feed DrawButtonDown's pressed look; the toggles have no
            // pressed state.
            lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
            lMDExit = ControlF.isMouseDown(ButExit, lPressPos.x, lPressPos.y);
            lMDService = ControlF.isMouseDown(ButService, lPressPos.x, lPressPos.y);
            lMDReset = ControlF.isMouseDown(ButReset, lPressPos.x, lPressPos.y);
        }
    }

    public void MouseMove()
    {
		// Update sets gMouseMove each frame, so the move position is read at most once per frame
		// even if OnGUI runs several times.
		if (ControlF.gMouseMove ==true ) {
			lPressPos = ControlF.MouseMoveEvent();
			ControlF.gMouseMove =false;
		}
    }

	/// <summary>
	/// Clears progress state held in GoMainF and PubF. Entries from index 1 to the last index of
	/// gGRA_UserResult are reset and index 0 is left as is, so the other arrays must be at least
	/// that long.
	/// </summary>
	public static void Reset_Variable () {
		int i = 0;
		
		PubF.Reset_Texture();				
		
		GoMainF.gSelectGoLevel =0;
		
		for (i = 1 ;  i <= GoMainF.gGRA_UserResult.Length - 1; i++) 
			{
				GoMainF.gGRA_UserResult[i]="";
				GoMainF.gGRA_UserRaceTime[i]=0;
				GoMainF.gGRA_HOR_No[i]=0;
				GoMainF.gGRA_ResultNo[i]=0;
				GoMainF.gGRA_RaceStr[i]="";
				GoMainF.gGRA_Get[i]=false;
			}
		PubF.gUserNoofStar=0;
		PubF.gUserGoResult ="";
		GoMainF.gFirstLoad=true;

        PubF.gUserID = 0;
	}

    public void Back_Process()
    {

        // Settings are written and committed only when a toggle was tapped.
        if(lSettingChange){
            SaveDataF.SaveSetting();
            SaveDataF.DataSave();
        }
        
        // Example: entering at level 2 and tapping Graphic once gives 1, so progress state is
        // reset and a restart notice is shown. Tapping twice returns to 2, and the previous scene
        // loads as usual.
        if (PubF.gDisplayLevel != lOldDisplayLevel ) {
			Reset_Variable();
			lConfirmRestart =true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Setting_ChangeDisplayRestart"), 1);			
		}else {
			LoadingBoxF.gShowLoadingBox =true;
			LoadingBoxF.gLoadingScene = LoadingBoxF.gLastLoadingScene; 
		}
    }
	
}
