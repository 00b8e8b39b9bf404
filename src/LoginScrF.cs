using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Script of scene "LoginScr", the start of the game and where a reset or a change of display
/// level returns to. It sets PubF up, reads the saved settings back in SaveDataF.SaveSetting's
/// order and goes on to "GoMain". A player with nothing saved first picks a language and types
/// a jockey name.
/// </summary>
[System.Serializable]
public class LoginScrF : MonoBehaviour
{
	public Vector2 lPressPos;
	public bool isPress;

	// 0 - language, 1 - jockey name
	public int lLoginScreen;
	public string lInputName = string.Empty;

	public Rect[] ButLang = new Rect[4];
	public Rect ButNameOK;
	public bool lMDNameOK;

	public Texture2D TexPT_BG;
	public Texture2D[] TexLG_btn_lang = new Texture2D[4];

	public void Start()
	{
		Init();
	}

	public void Init()
	{
		PubF.Init_PubF();
		UnityScript.Lang.Array lData = SaveDataF.CheckNewSave();
		PubF.gLang = (int)PubF.ArrayNum(lData, 0);
		PubF.gDisplayLevel = (int)PubF.ArrayNum(lData, 1);
		SoundF.gBGMusic = (int)PubF.ArrayNum(lData, 2);
		SoundF.gSoundOpen = (int)PubF.ArrayNum(lData, 3);
		PubF.gUserID = (long)PubF.ArrayNum(lData, 4);
		PubF.gUserName = (string)PubF.ArrayStr(lData, 5, true);
		PubF.gUserGoLevel = (int)PubF.ArrayNum(lData, 6);
		PubF.gCoin = (int)PubF.ArrayNum(lData, 7);
		PubF.gUserNoofStar = (int)PubF.ArrayNum(lData, 8);

		// Nothing saved: a new player, with the default settings.
		if (PubF.gUserID == 0) {
			PubF.gDisplayLevel = 2;
			SoundF.gBGMusic = 1;
			SoundF.gSoundOpen = 1;
			PubF.gUserGoLevel = 1;
			PubF.gCoin = 0;
			PubF.gUserNoofStar = 0;
		}
		if (PubF.gDisplayLevel == 1) {
			PubF.gHorseTexWidth = 128;
			PubF.gHorseTexHeight = 128;
		} else {
			PubF.gHorseTexWidth = 256;
			PubF.gHorseTexHeight = 256;
		}

		SoundF.Prepare_AudioChannel(1);
		SoundF.Prepare_PubSound();
		FlurryF.Flurry_Init();
		AdmobF.Admob_createBanner(0);
		Init_Button();
		LoadPrivateTexture();

		lLoginScreen = 0;
		if (PubF.gUserID != 0)
			StartGame();
	}

	public void Init_Button()
	{
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;

		for (int i = 1; i <= 3; i++)
			ButLang[i] = PubF.ARect(330, 100 + i * 100, 300, 80);
		ButNameOK = PubF.ARect(441, 400, 78, 53);
	}

	public void LoadPrivateTexture()
	{
		TexPT_BG = (Texture2D)Resources.Load("PT_bg1");
		for (int i = 1; i <= 3; i++)
			TexLG_btn_lang[i] = (Texture2D)Resources.Load("LG_btn_lang" + i.ToString());
	}

	/// <summary>
	/// The language's texts, then the race map.
	/// </summary>
	public void StartGame()
	{
		PubF.gLangStr = "_" + PubF.gLang.ToString();
		TxtF.Init_Language();
		LoadingBoxF.gShowLoadingBox = true;
		LoadingBoxF.gLoadingScene = "GoMain";
	}

	public void Update()
	{
		ControlF.gMouseMove = true;
	}

	public void OnGUI()
	{
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();

		DrawF.DrawSimpleTexture(TexPT_BG, 0, 0, 960, 640);
		if (PubF.gUserID == 0) {
			if (lLoginScreen == 0) {
				for (int i = 1; i <= 3; i++)
					DrawF.DrawSimpleTexture(TexLG_btn_lang[i], 330, 100 + i * 100, 300, 80);
			} else {
				DrawF.DrawText(TxtF.Login_InputName, 180, 180, 600, 60, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
				lInputName = DrawF.InputText(lInputName, 280, 260, 400, 60, new Vector3(1, 1, 0), 20, Color.black, PubF.gDefaultColor, 4, false);
				DrawF.DrawButtonDown(PubF.TexPT_btn_yes, 441, 400, lMDNameOK);
			}
		}
		PubF.Draw_PublicBox();

		if (PubF.gSystemProcessing == false) {
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}

	public void MouseUp()
	{
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;

		if (PubF.gUserID != 0)
			return;
		if (lLoginScreen == 0) {
			for (int i = 1; i <= 3; i++) {
				if (isPress == false && ControlF.isMouseUp(ButLang[i], lPressPos.x, lPressPos.y)) {
					PubF.gLang = i;
					TxtF.Init_Language();
					lLoginScreen = 1;
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
		} else if (isPress == false && ControlF.isMouseUp(ButNameOK, lPressPos.x, lPressPos.y)) {
			SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
			isPress = true;
			CheckUserName();
		}
	}

	public void MouseDown()
	{
		lPressPos = ControlF.MouseDownEvent();
		lMDNameOK = ControlF.isMouseDown(ButNameOK, lPressPos.x, lPressPos.y);
	}

	public void MouseMove()
	{
		ControlF.MouseMoveEvent();
	}

	/// <summary>
	/// A name of English letters takes 4 to 20 of them, any other name 2 to 5 characters. A good
	/// name makes the new player and saves it.
	/// </summary>
	public void CheckUserName()
	{
		string lName = lInputName.Trim();
		bool lEnglish = true;
		for (int i = 1; i <= PubF.Len(lName); i++)
			if (PubF.CheckisEnglish(PubF.Mid(lName, i, 1)) == false)
				lEnglish = false;

		if (lName == string.Empty) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Login_InputUserName"), 1);
		} else if ((lEnglish && (PubF.Len(lName) < 4 || PubF.Len(lName) > 20)) ||
		           (!lEnglish && (PubF.Len(lName) < 2 || PubF.Len(lName) > 5))) {
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Login_UserNameTooLong"), 1);
		} else {
			PubF.gUserName = lName;
			PubF.gUserID = (long)(DateTime.Now - new DateTime(2000, 1, 1)).TotalSeconds;
			PubF.gUserGoLevel = 1;
			SaveDataF.SaveSetting();
			SaveDataF.DataSave();
			StartGame();
		}
	}
}
