/*
 * Runs a watch-an-ad dialog that Draw_AdvView draws on each GUI pass, after Start_AdvView has
 * preloaded an interstitial and reset the shared static state. Pressing the start button shows the
 * interstitial, queues the next one and starts a timer. A long enough gap between passes then
 * calls FinishAdvView, which for type 2 grants one coin, saves and opens a message box. Closing by
 * button or Escape, or finishing, sets gCloseAdvView, and the check at the end of Draw_AdvView
 * then hides the dialog.
 */
using UnityEngine;
using System.IO;//FileInfo

public class AdvViewF : MonoBehaviour 
{
	//1.廣告
	public static bool gShowAdvView		 = false;
	public static bool gCloseAdvView		 = false;
	
	public static Vector2 		lPressPos=Vector2.zero;
	public static bool			isPress=false;
	
	public static bool 		gMDAdvViewStart = false;
	/// <summary>
	/// These hit areas are scaled once, at class load, from the same design coordinates that
	/// Draw_AdvView passes to the drawing calls. For example, the start button uses 377,230 with
	/// size 122x53.
	/// </summary>
	public static Rect 		ButAdvViewStart = new Rect( PubF.ALeft(377),PubF.ATop(230),PubF.AWidth(122),PubF.AHeight(53));
	public static Rect 		ButAdvViewClose = new Rect( PubF.ALeft(633),PubF.ATop(48),PubF.AWidth(80),PubF.AHeight(80));
	
	public static bool 	gAdvViewStartCount = false;
	public static System.DateTime gAdvViewStartTime;
	public static long 	gAdvViewNoofSec = 0;
	
	public static int 	gAdvViewType = 0;
	public static bool 	gSendTCP = false;

	public static void Start_AdvView(int lAdvType){
		AdmobF.Admob_FullRequest(PubF.gAdmobFullID);
		LoadPublicTexture();
		gAdvViewStartCount = false;
		gCloseAdvView = false;
		gShowAdvView = true;
		gAdvViewNoofSec = 0;
		gAdvViewType = lAdvType;
		gSendTCP = false;
	}
	
	public static void Draw_AdvView (float lTimeElapsed) {
		if (gShowAdvView == true) {
			if(gAdvViewType == 2){
				DrawF.Draw_Box(2, TxtF.AdvView_Title21, 192, 82, 1);
				DrawF.DrawText(TxtF.AdvView_Detail21, 192, 135, 492, 38, new Vector3(1, 1, 0), new Color(0, 0, 0, 0.7f), GUI.color, 4);
				DrawF.DrawText(TxtF.AdvView_Detail22, 192, 175, 492, 38, new Vector3(1, 1, 0), new Color(0, 0, 0, 0.7f), GUI.color, 4);
			}
			
			DrawF.DrawButtonDown (PubF.TexMA_btn_register3, 377, 230,gMDAdvViewStart);
			DrawF.DrawText(TxtF.AdvView_Start, 377, 230, 122, 53, new Vector3(1, 1, 0), Color.white, GUI.color, 4);
			
			if(MsgBoxF.gShowMsgBox == false){
				MouseMove();
				MouseDown();	
				MouseUp();
			}
			if(gAdvViewStartCount == true){
				gAdvViewNoofSec=PubF.DateBetweenToSecond(gAdvViewStartTime,System.DateTime.Now);				
				
				Debug.Log("AdvViewF.gAdvViewNoofSec="+gAdvViewNoofSec);
				// The start time is reset to now whenever the count is under 10, so the count
				// measures the gap since the previous pass rather than since the press. It reaches
				// 10 only when a single pass is delayed that long, such as while the interstitial
				// covers the game. gSendTCP keeps the finish step from running twice.
				if(gAdvViewNoofSec < 10)
					gAdvViewStartTime = System.DateTime.Now;//條過10秒初始化,回到本來設定的時間
				else if(gSendTCP == false && gAdvViewNoofSec>=10){//已超過10秒
					gAdvViewStartCount =false;
					gSendTCP = true;
					gAdvViewNoofSec = 0;
					FinishAdvView();
				}
			}			
			if(gCloseAdvView == true){
				gShowAdvView = false;
				ClearPublicTexture();
			}
		}
	}
	
	public static void MouseUp (){
		if(gShowAdvView == true){
			lPressPos = ControlF.MouseUpEvent();
			// isPress is cleared here and set by whichever button handles the release. One release
			// therefore triggers at most one of the two actions, and start is checked first.
			isPress = false;
			
			if(isPress == false){
				if(ControlF.isMouseUp( ButAdvViewStart, lPressPos.x, lPressPos.y )){
					gAdvViewStartTime = System.DateTime.Now;
					gAdvViewStartCount = true;
					Debug.Log("AdvViewF.gAdvViewStartTime="+gAdvViewStartTime);
					//廣告顯示 AdmobF
					AdmobF.Admob_DisplayFull();
					AdmobF.Admob_FullRequest(PubF.gAdmobFullID);
					SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			
			if(isPress == false){//關閉
				if(ControlF.isMouseUp( ButAdvViewClose, lPressPos.x, lPressPos.y ) ||
				   PubF.PressEscapeKey() == true	){
					gAdvViewStartCount = false;
					gCloseAdvView = true;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}			
		}
	}
	
	public static void MouseDown (){
		if(gShowAdvView == true){
			lPressPos = ControlF.MouseDownEvent();
			
			gMDAdvViewStart = ControlF.isMouseDown( ButAdvViewStart, lPressPos.x, lPressPos.y );			
		}
	}

	public static bool MouseMove(){
		return false;
	}	
	public static void FinishAdvView(){
		// Type 1 has no effect here, and any type other than 2 leaves the dialog open because only
		// that branch sets gCloseAdvView.
		if(gAdvViewType == 1);//收看連線廣告
		else if(gAdvViewType == 2){
			PubF.gCoin++;
			SaveDataF.SaveSetting();
			gCloseAdvView = true;
			SaveDataF.SaveGoRaceRecord();
			MsgBoxF.Start_MsgBox(TxtF.getMsg("SaveRecord_Success"),1);
		}
		return;
	}

	public static void LoadPublicTexture(){}
	public static void ClearPublicTexture(){}
}
