using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Shared helpers and state of every scene: layout scaling from the 960x640 design layout, the
/// VB-style string and number helpers, record reading, the save-data encoding, the seeded
/// random numbers of a race, the shared textures and the boxes drawn over every screen.
/// </summary>
[System.Serializable]
public class PubF : MonoBehaviour {

	// Design layout that every position in the scenes is written in.
	public static float gLayoutWidth = 960;
	public static float gLayoutHeight = 640;

	// Record field separator, and the end mark of a "N HEX" UTF-8 field.
	public static string gSep = "\u001F";
	public static string gUTF8End = "\u001D";
	public static UnityScript.Lang.Array gArr = new UnityScript.Lang.Array();

	// Language: 1 Traditional Chinese, 2 English, 3 Simplified Chinese. gLangStr is the suffix
	// of the language's textures.
	public static int gLang = 0;
	public static string gLangStr = string.Empty;
	public static int gDisplayLevel = 2;
	public static int gHorseTexWidth = 256;
	public static int gHorseTexHeight = 256;
	public static string gDevice = "Android";
	public static bool gNewSave = true;

	// Player
	public static long gUserID = 0;
	public static string gUserName = string.Empty;
	public static int gUserGoLevel = 1;
	public static string gUserGoResult = string.Empty;
	public static int gUserNoofStar = 0;
	public static int gCoin = 0;
	public static int gCoinToRetry = 1;

	public static string gAdmobID = "YOUR_ADMOB_BANNER_ID";
	public static string gAdmobFullID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public static string gServerAgreementLink = "https://www.example.com/terms";

	// Frame
	public static float gTimeElapsed = 0;
	public static bool gSystemProcessing = false;
	private static int lEscapeFrame = -1;

	// Random numbers of a race: the same seed gives the same numbers, so a replay repeats it.
	public static string gRndServerSeed = string.Empty;
	private static string lRndSeed = string.Empty;
	private static ulong lRndState = 0;
	public static string gRndSeed {
		get { return lRndSeed; }
		set {
			lRndSeed = value;
			lRndState = 0;
		}
	}

	// Buttons of the top and bottom bars, in the design layout.
	public static Rect gLButton1 = new Rect(0, 572, 120, 68);
	public static Rect gLButton2 = new Rect(840, 572, 120, 68);
	public static Rect gLButton3 = new Rect(120, 572, 120, 68);
	public static Rect gLButton4 = new Rect(240, 572, 120, 68);
	public static Rect gLButton5 = new Rect(360, 572, 120, 68);
	public static Rect gLButton8 = new Rect(720, 572, 120, 68);

	public static Color gDefaultColor = Color.white;
	public static GUISkin[] MainSkin;

	public static Texture2D TexBX_box1;
	public static Texture2D TexBX_box2;
	public static Texture2D TexBX_box3;
	public static Texture2D TexGOM_race_info_box_star;
	public static Texture2D TexGOM_race_info_box_star_blank;
	public static Texture2D TexGRC_tv_box_bar;
	public static Texture2D TexGRC_tv_box_bar_power_blue;
	public static Texture2D TexGRC_tv_box_bar_power_green;
	public static Texture2D TexGRC_tv_box_bar_power_red;
	public static Texture2D TexMA_btn_register3;
	public static Texture2D TexMD_btn_diamond_icon;
	public static Texture2D TexPO_Girl;
	public static Texture2D TexPO_Jockey;
	public static Texture2D TexPO_Trainer;
	public static Texture2D TexPT_Dark_BG;
	public static Texture2D TexPT_GoToLinkButton;
	public static Texture2D TexPT_Horse_icon;
	public static Texture2D TexPT_Jockey_icon;
	public static Texture2D TexPT_Shirt_icon;
	public static Texture2D TexPT_backButton2;
	public static Texture2D TexPT_bar_bottom;
	public static Texture2D TexPT_bar_top;
	public static Texture2D TexPT_btn_help;
	public static Texture2D TexPT_btn_light;
	public static Texture2D TexPT_btn_no;
	public static Texture2D TexPT_btn_replay;
	public static Texture2D TexPT_btn_yes;
	public static Texture2D TexPT_icon_First;
	public static Texture2D TexPT_icon_Second;
	public static Texture2D TexPT_icon_Third;
	public static Texture2D TexPT_result_part_1_icon_1st;
	public static Texture2D TexPT_result_part_1_icon_2nd;
	public static Texture2D TexPT_result_part_1_icon_3rd;
	public static Texture2D TexPT_race_no;
	public static Texture2D TexPT_race_no_light;
	public static Texture TexHorse_Shadow;
	public static Texture2D[] TexIR_HorseHair = new Texture2D[7];

	//-----------------------------------------------------
	// Set-up: the skins of the three languages and the shared textures. Run again after a
	// reset or a change of display level.
	//-----------------------------------------------------
	public static void Init_PubF() {
		int i = 0;
		MainSkin = new GUISkin[4];
		for (i = 0; i < MainSkin.Length; i++)
			MainSkin[i] = new GUISkin();
		gRndSeed = string.Empty;
		gRndServerSeed = string.Empty;
		gSystemProcessing = false;
		Load_PubTexture();
	}

	public static void Load_PubTexture() {
		TexBX_box1 = (Texture2D)Resources.Load("BX_box1");
		TexBX_box2 = (Texture2D)Resources.Load("BX_box2");
		TexBX_box3 = (Texture2D)Resources.Load("BX_box3");
		TexGOM_race_info_box_star = (Texture2D)Resources.Load("GOM_race_info_box_star");
		TexGOM_race_info_box_star_blank = (Texture2D)Resources.Load("GOM_race_info_box_star_blank");
		TexGRC_tv_box_bar = (Texture2D)Resources.Load("GRC_tv_box_bar");
		TexGRC_tv_box_bar_power_blue = (Texture2D)Resources.Load("GRC_tv_box_bar_power_blue");
		TexGRC_tv_box_bar_power_green = (Texture2D)Resources.Load("GRC_tv_box_bar_power_green");
		TexGRC_tv_box_bar_power_red = (Texture2D)Resources.Load("GRC_tv_box_bar_power_red");
		TexMA_btn_register3 = (Texture2D)Resources.Load("MA_btn_register3");
		TexMD_btn_diamond_icon = (Texture2D)Resources.Load("MD_btn_diamond_icon");
		TexPO_Girl = (Texture2D)Resources.Load("PO_Girl");
		TexPO_Jockey = (Texture2D)Resources.Load("PO_Jockey");
		TexPO_Trainer = (Texture2D)Resources.Load("PO_Trainer");
		TexPT_Dark_BG = (Texture2D)Resources.Load("PT_Dark_BG");
		TexPT_GoToLinkButton = (Texture2D)Resources.Load("PT_GoToLinkButton");
		TexPT_Horse_icon = (Texture2D)Resources.Load("PT_Horse_icon");
		TexPT_Jockey_icon = (Texture2D)Resources.Load("PT_Jockey_icon");
		TexPT_Shirt_icon = (Texture2D)Resources.Load("PT_Shirt_icon");
		TexPT_backButton2 = (Texture2D)Resources.Load("PT_backButton2");
		TexPT_bar_bottom = (Texture2D)Resources.Load("PT_bar_bottom");
		TexPT_bar_top = (Texture2D)Resources.Load("PT_bar_top");
		TexPT_btn_help = (Texture2D)Resources.Load("PT_btn_help");
		TexPT_btn_light = (Texture2D)Resources.Load("PT_btn_light");
		TexPT_btn_no = (Texture2D)Resources.Load("PT_btn_no");
		TexPT_btn_replay = (Texture2D)Resources.Load("PT_btn_replay");
		TexPT_btn_yes = (Texture2D)Resources.Load("PT_btn_yes");
		TexPT_icon_First = (Texture2D)Resources.Load("PT_icon_First");
		TexPT_icon_Second = (Texture2D)Resources.Load("PT_icon_Second");
		TexPT_icon_Third = (Texture2D)Resources.Load("PT_icon_Third");
		TexPT_result_part_1_icon_1st = (Texture2D)Resources.Load("PT_result_part_1_icon_1st");
		TexPT_result_part_1_icon_2nd = (Texture2D)Resources.Load("PT_result_part_1_icon_2nd");
		TexPT_result_part_1_icon_3rd = (Texture2D)Resources.Load("PT_result_part_1_icon_3rd");
		TexPT_race_no = (Texture2D)Resources.Load("PT_race_no");
		TexPT_race_no_light = (Texture2D)Resources.Load("PT_race_no_light");
		TexHorse_Shadow = (Texture)Resources.Load("Horse_Shadow");
		for (int i = 1; i < TexIR_HorseHair.Length; i++)
			TexIR_HorseHair[i] = (Texture2D)Resources.Load("IR_HorseHair" + i.ToString());
	}

	/// <summary>
	/// The horse textures are made at the display level's size and kept between races; this
	/// drops them so that the next race makes them again.
	/// </summary>
	public static void Reset_Texture() {
		for (int i = 0; i < MainF.TexHorse.Length; i++)
			MainF.TexHorse[i] = null;
	}

	//-----------------------------------------------------
	// Layout: design layout to screen
	//-----------------------------------------------------
	public static float ALeft(float lLeft) {
		return lLeft * Screen.width / gLayoutWidth;
	}
	public static float ATop(float lTop) {
		return lTop * Screen.height / gLayoutHeight;
	}
	public static float AWidth(float lWidth) {
		return lWidth * Screen.width / gLayoutWidth;
	}
	public static float AHeight(float lHeight) {
		return lHeight * Screen.height / gLayoutHeight;
	}
	public static Rect ARect(float lLeft, float lTop, float lWidth, float lHeight) {
		return new Rect(ALeft(lLeft), ATop(lTop), AWidth(lWidth), AHeight(lHeight));
	}
	public static Rect ARect(Rect lRect) {
		return ARect(lRect.x, lRect.y, lRect.width, lRect.height);
	}

	/// <summary>
	/// True when a screen point lies inside an area given in the design layout.
	/// </summary>
	public static bool CheckInArea(Vector2 lPos, Rect lArea) {
		return ControlF.isMouseUp(ARect(lArea), lPos.x, lPos.y);
	}

	//-----------------------------------------------------
	// Frame
	//-----------------------------------------------------
	/// <summary>
	/// Input is held while a message box, the ad box or a scene load is showing.
	/// </summary>
	public static void CheckSystemProcess() {
		gSystemProcessing = MsgBoxF.gShowMsgBox || AdvViewF.gShowAdvView || LoadingBoxF.gShowLoadingBox;
	}

	/// <summary>
	/// True once for a press of Escape (the back key), however many handlers ask in that frame.
	/// </summary>
	public static bool PressEscapeKey() {
		if (Input.GetKeyDown(KeyCode.Escape) && lEscapeFrame != Time.frameCount) {
			lEscapeFrame = Time.frameCount;
			return true;
		}
		return false;
	}

	/// <summary>
	/// The boxes that stand over every screen, in this order: the ad box, the message box and the
	/// loading box on top.
	/// </summary>
	public static void Draw_PublicBox() {
		AdvViewF.Draw_AdvView(gTimeElapsed);
		MsgBoxF.Draw_MessageBox(gTimeElapsed);
		LoadingBoxF.Draw_LoadingBox();
	}

	public static void ShowWeb(string lUrl) {
		Application.OpenURL(lUrl);
	}

	//-----------------------------------------------------
	// Drawing
	//-----------------------------------------------------
	/// <summary>
	/// Top bar. Type 4: the player's name, stars and diamonds. Type 5: the race's level, class
	/// and name.
	/// </summary>
	public static void Draw_TopBar(int lType, bool lScroll, int lLeft, int lTop, int lValue) {
		Draw_TopBar(lType, lScroll, lLeft, lTop, lValue, 0, 0, 0, string.Empty);
	}
	public static void Draw_TopBar(int lType, bool lScroll, int lLeft, int lTop, int lValue, int lLevel, int lClass, int lINT, string lDesc) {
		DrawF.DrawSimpleTexture(TexPT_bar_top, lLeft, lTop, 960, 90, lScroll);
		if (lType == 4) {
			DrawF.DrawSimpleTexture(TexPT_Jockey_icon, lLeft + 20, lTop + 20, 50, 50, lScroll);
			DrawF.DrawText(gUserName, lLeft + 80, lTop + 20, 400, 50, new Vector3(1, 1, 0), Color.white, gDefaultColor, 3);
			DrawF.DrawSimpleTexture(TexGOM_race_info_box_star, lLeft + 560, lTop + 20, 50, 50, lScroll);
			DrawGoNumber(CStr(gUserNoofStar), lLeft + 620, lTop + 24, 100, 42, 3, Color.white, lScroll);
			DrawF.DrawSimpleTexture(TexMD_btn_diamond_icon, lLeft + 740, lTop + 20, 50, 50, lScroll);
			DrawGoNumber(CStr(gCoin), lLeft + 800, lTop + 24, 100, 42, 3, Color.white, lScroll);
		} else if (lType == 5) {
			DrawGoRaceNo(lLeft + 20, lTop + 10, lLevel, false);
			DrawF.DrawText(lDesc, lLeft + 120, lTop + 20, 640, 50, new Vector3(1, 1, 0), Color.white, gDefaultColor, 3);
			DrawF.DrawText("G" + CStr(9 - lClass), lLeft + 780, lTop + 20, 80, 50, new Vector3(1, 1, 2), Color.yellow, gDefaultColor, 4);
		}
	}

	/// <summary>
	/// A column heading: its background, then the text or the icon centred on it. Returns the
	/// left of the next column.
	/// </summary>
	public static int DrawSimpleHeader(Texture2D lTexture, int lLeft, int lTop, string lText, Texture2D lIcon) {
		DrawF.DrawSimpleTexture(lTexture, lLeft, lTop);
		if (lIcon != null)
			DrawF.DrawSimpleTexture(lIcon, lLeft + (lTexture.width - lIcon.width) / 2, lTop + (lTexture.height - lIcon.height) / 2);
		else if (lText != string.Empty)
			DrawF.DrawText(lText, lLeft, lTop, lTexture.width, lTexture.height, new Vector3(1, 1, 0), Color.white, gDefaultColor, 4);
		return lLeft + lTexture.width;
	}

	/// <summary>
	/// A cell of a list, lHeight high. lStyle: 0 no text, 1 text, 2 white number, 6 red number,
	/// 8 yellow number. Returns the left of the next cell.
	/// </summary>
	public static int DrawSimpleDetail(Texture2D lTexture, int lLeft, int lTop, string lText, int lStyle, Texture2D lIcon, bool lScroll, int lAlignment, int lHeight) {
		DrawF.DrawSimpleTexture(lTexture, lLeft, lTop, lTexture.width, lHeight, lScroll);
		if (lIcon != null)
			DrawF.DrawSimpleTexture(lIcon, lLeft + (lTexture.width - lIcon.width) / 2, lTop + (lHeight - lIcon.height) / 2, lScroll);
		if (lStyle == 1)
			DrawF.DrawTextScroll(lText, lLeft + 5, lTop, lTexture.width - 10, lHeight, 0, 24, Color.white, gDefaultColor, lAlignment, false);
		else if (lStyle == 2)
			DrawGoNumber(lText, lLeft, lTop, lTexture.width, lHeight, lAlignment, Color.white, lScroll);
		else if (lStyle == 6)
			DrawGoNumber(lText, lLeft, lTop, lTexture.width, lHeight, lAlignment, Color.red, lScroll);
		else if (lStyle == 8)
			DrawGoNumber(lText, lLeft, lTop, lTexture.width, lHeight, lAlignment, Color.yellow, lScroll);
		return lLeft + lTexture.width;
	}

	/// <summary>
	/// Numbers and times in the number font (skin 2).
	/// </summary>
	public static void DrawGoNumber(string lText, int lLeft, int lTop, int lWidth, int lHeight, int lAlignment, Color lColor, bool lScroll) {
		if (lScroll == true)
			DrawF.DrawTextScroll(lText, lLeft, lTop, lWidth, lHeight, 2, 26, lColor, gDefaultColor, lAlignment, false);
		else
			DrawF.DrawText(lText, lLeft, lTop, lWidth, lHeight, new Vector3(1, 1, 2), lColor, gDefaultColor, lAlignment);
	}

	/// <summary>
	/// A level's badge with its number; lLight marks the player's current level.
	/// </summary>
	public static void DrawGoRaceNo(int lLeft, int lTop, int lLevel, bool lLight) {
		if (lLight == true)
			DrawF.DrawSimpleTexture(TexPT_race_no_light, lLeft, lTop, 80, 80);
		else
			DrawF.DrawSimpleTexture(TexPT_race_no, lLeft, lTop, 80, 80);
		DrawGoNumber(CStr(lLevel), lLeft, lTop + 18, 80, 42, 4, Color.white, false);
	}

	//-----------------------------------------------------
	// Textures of horses and silks
	//-----------------------------------------------------
	/// <summary>
	/// Saddle cloth colour of a race: blue for international races, red for group races, white
	/// otherwise (ComHorseF.getJockeyColor numbers).
	/// </summary>
	public static int getClothColor(int lINT, int lClass, int lType) {
		if (lINT == 1)
			return 15;
		if (lClass >= 6)
			return 21;
		return 20;
	}

	/// <summary>
	/// A horse's texture at the display level's size: its coat (resource "IR_Horse" + lHR) with
	/// the saddle cloth, the lower band, painted in the cloth colour.
	/// </summary>
	public static Texture2D Prepare_HorseTexture(int lHR, int lType1, int lType2, int lType3, int lType4, int lType5, bool lCloth, int lClothColor, int lHorseNo, int lMarkColor1, int lMarkColor2, int lPattern, int lPatternColor, int lLineColor) {
		Texture2D lTex = new Texture2D(gHorseTexWidth, gHorseTexHeight, TextureFormat.ARGB32, false);
		CopyTex(lTex, (Texture2D)Resources.Load("IR_Horse" + lHR.ToString()));
		if (lCloth == true) {
			Color lColor = ComHorseF.getJockeyColor(lClothColor);
			for (int y = 0; y < lTex.height / 4; y++)
				for (int x = 0; x < lTex.width / 2; x++)
					lTex.SetPixel(x, y, lColor);
		}
		lTex.Apply();
		return lTex;
	}

	/// <summary>
	/// A jockey's silks, lWidth x lHeight: the cap in the top quarter, the body in the middle and
	/// the sleeves at both sides. Each part is its first colour, with its style's pattern in its
	/// second and third colours: 1 plain, 2 stripes, 3 hoops, 4 and above checks.
	/// </summary>
	public static Texture2D Prepare_UserShirtTexture(int lCapStyle, int lCap0, int lCap1, int lCap2, int lBodyStyle, int lBody0, int lBody1, int lBody2, int lSleeveStyle, int lSleeve0, int lSleeve1, int lSleeve2, int lWidth, int lHeight) {
		Texture2D lTex = new Texture2D(lWidth, lHeight, TextureFormat.ARGB32, false);
		int lCapBottom = lHeight * 3 / 4;
		int lSleeve = lWidth / 4;
		for (int y = 0; y < lHeight; y++) {
			for (int x = 0; x < lWidth; x++) {
				if (y >= lCapBottom)
					lTex.SetPixel(x, y, getSilkColor(lCapStyle, lCap0, lCap1, lCap2, x, y, lWidth));
				else if (x < lSleeve || x >= lWidth - lSleeve)
					lTex.SetPixel(x, y, getSilkColor(lSleeveStyle, lSleeve0, lSleeve1, lSleeve2, x, y, lWidth));
				else
					lTex.SetPixel(x, y, getSilkColor(lBodyStyle, lBody0, lBody1, lBody2, x, y, lWidth));
			}
		}
		lTex.Apply();
		return lTex;
	}

	private static Color getSilkColor(int lStyle, int lColor0, int lColor1, int lColor2, int x, int y, int lWidth) {
		int lBand = Math.Max(1, lWidth / 8);
		int lPart = 0;
		if (lStyle == 2)
			lPart = (x / lBand) % 2;
		else if (lStyle == 3)
			lPart = (y / lBand) % 2;
		else if (lStyle >= 4)
			lPart = ((x / lBand) + (y / lBand)) % 3;
		if (lPart == 1)
			return ComHorseF.getJockeyColor(lColor1);
		if (lPart == 2)
			return ComHorseF.getJockeyColor(lColor2);
		return ComHorseF.getJockeyColor(lColor0);
	}

	/// <summary>
	/// Copies lSource into lTarget, scaled to lTarget's size.
	/// </summary>
	public static void CopyTex(Texture2D lTarget, Texture2D lSource) {
		for (int y = 0; y < lTarget.height; y++)
			for (int x = 0; x < lTarget.width; x++)
				lTarget.SetPixel(x, y, lSource.GetPixel(x * lSource.width / lTarget.width, y * lSource.height / lTarget.height));
		lTarget.Apply();
	}

	/// <summary>
	/// Tints every pixel of lTexture with lColor.
	/// </summary>
	public static Texture2D TexAddcolor(Texture2D lTexture, Color lColor) {
		Color[] lPixels = lTexture.GetPixels();
		for (int i = 0; i < lPixels.Length; i++)
			lPixels[i] = new Color(lPixels[i].r * lColor.r, lPixels[i].g * lColor.g, lPixels[i].b * lColor.b, lPixels[i].a * lColor.a);
		lTexture.SetPixels(lPixels);
		lTexture.Apply();
		return lTexture;
	}

	//-----------------------------------------------------
	// Game values
	//-----------------------------------------------------
	/// <summary>
	/// Stars of a level: the horses it was won with, the "1"s of its result string.
	/// </summary>
	public static int getGoLevelStar(int lLevel) {
		int lStar = 0;
		string lResult = GoMainF.gGRA_UserResult[lLevel];
		for (int i = 1; i <= Len(lResult); i++)
			if (Mid(lResult, i, 1) == "1")
				lStar++;
		return lStar;
	}

	public static bool CheckAnimationisPlay(Animator lAnimator, string lName) {
		return lAnimator.GetCurrentAnimatorStateInfo(0).IsName(lName);
	}

	/// <summary>
	/// The point lDistance away from lTo on the line towards lFrom.
	/// </summary>
	public static Vector3 MovePointBetweenVector(Vector3 lFrom, Vector3 lTo, long lDistance) {
		Vector3 lDir = lFrom - lTo;
		if (lDir.magnitude == 0)
			return lTo;
		return lTo + lDir.normalized * lDistance;
	}

	/// <summary>
	/// "mm:ss:cc.f" (minutes, seconds, hundredths) to milliseconds.
	/// </summary>
	public static long TimeToNumber(string lTime) {
		UnityScript.Lang.Array lPart = getData2(lTime, ":");
		return (long)(ArrayNum(lPart, 0) * 60000 + ArrayNum(lPart, 1) * 1000 + Math.Round(ArrayNum(lPart, 2) * 10));
	}

	public static long DateBetweenToSecond(DateTime lFrom, DateTime lTo) {
		return (long)(lTo - lFrom).TotalSeconds;
	}

	//-----------------------------------------------------
	// Random numbers
	//-----------------------------------------------------
	/// <summary>
	/// A number in [0, 1). The sequence starts again from gRndSeed each time gRndSeed is set;
	/// with no seed it starts from the clock.
	/// </summary>
	public static float Rnd() {
		if (lRndState == 0) {
			ulong lHash = 14695981039346656037UL;
			string lSeed = (lRndSeed == string.Empty) ? DateTime.Now.Ticks.ToString() : lRndSeed;
			for (int i = 0; i < lSeed.Length; i++)
				lHash = (lHash ^ lSeed[i]) * 1099511628211UL;
			lRndState = (lHash == 0) ? 1 : lHash;
		}
		lRndState ^= lRndState << 13;
		lRndState ^= lRndState >> 7;
		lRndState ^= lRndState << 17;
		return (float)((lRndState >> 40) / 16777216.0);
	}

	/// <summary>
	/// A new race seed: digits only, so that it never holds a record separator.
	/// </summary>
	public static string RndSeed() {
		return (DateTime.Now.Ticks % 1000000000L).ToString() + new System.Random().Next(1000, 9999).ToString();
	}

	//-----------------------------------------------------
	// Numbers
	//-----------------------------------------------------
	/// <summary>
	/// The whole part, rounded down.
	/// </summary>
	public static float Int(double lValue) {
		return (float)Math.Floor(lValue);
	}
	public static float Int(object lValue) {
		return Int(ObjVal(lValue));
	}

	public static float Round(double lValue, int lDigits) {
		return (float)Math.Round(lValue, lDigits);
	}

	/// <summary>
	/// The number at the start of a text ("12.5m" is 12.5, "" is 0); a number as it is.
	/// </summary>
	public static double Val(object lValue) {
		if (lValue == null)
			return 0;
		if (!(lValue is string))
			return Convert.ToDouble(lValue, CultureInfo.InvariantCulture);
		string lText = ((string)lValue).Trim();
		int i = 0;
		if (i < lText.Length && (lText[i] == '-' || lText[i] == '+'))
			i++;
		while (i < lText.Length && (char.IsDigit(lText[i]) || lText[i] == '.'))
			i++;
		double lNum = 0;
		double.TryParse(lText.Substring(0, i), NumberStyles.Float, CultureInfo.InvariantCulture, out lNum);
		return lNum;
	}

	public static double ObjVal(object lValue) {
		return Val(lValue);
	}

	public static string CStr(object lValue) {
		if (lValue == null)
			return string.Empty;
		return Convert.ToString(lValue, CultureInfo.InvariantCulture);
	}

	//-----------------------------------------------------
	// Strings, VB style: positions start at 1
	//-----------------------------------------------------
	public static int Len(string lText) {
		return (lText == null) ? 0 : lText.Length;
	}

	public static string Left(string lText, int lLength) {
		if (lText == null || lLength <= 0)
			return string.Empty;
		return (lLength >= lText.Length) ? lText : lText.Substring(0, lLength);
	}

	public static string Right(string lText, int lLength) {
		if (lText == null || lLength <= 0)
			return string.Empty;
		return (lLength >= lText.Length) ? lText : lText.Substring(lText.Length - lLength);
	}

	/// <summary>
	/// lLength characters from position lStart; nothing stands before position 1.
	/// </summary>
	public static string Mid(string lText, int lStart, int lLength) {
		if (lText == null || lStart < 1 || lStart > lText.Length || lLength <= 0)
			return string.Empty;
		return lText.Substring(lStart - 1, Math.Min(lLength, lText.Length - lStart + 1));
	}

	/// <summary>
	/// Position of lFind in lText, 0 when it is not there.
	/// </summary>
	public static int inStr(string lText, string lFind) {
		if (lText == null || lFind == null)
			return 0;
		return lText.IndexOf(lFind, StringComparison.Ordinal) + 1;
	}

	public static string Chr(int lCode) {
		return ((char)lCode).ToString();
	}

	/// <summary>
	/// lText with its character at position lPos replaced by lNew.
	/// </summary>
	public static string ReplaceStr(string lText, int lPos, string lNew) {
		return Left(lText, lPos - 1) + lNew + Right(lText, Len(lText) - lPos);
	}

	public static bool CheckisEnglish(string lChar) {
		return Len(lChar) > 0 && lChar[0] < 256;
	}

	//-----------------------------------------------------
	// Records: fields each followed by a separator
	//-----------------------------------------------------
	public static UnityScript.Lang.Array getData2(string lText, string lSep) {
		UnityScript.Lang.Array lArr = new UnityScript.Lang.Array();
		if (lText == null || lText == string.Empty)
			return lArr;
		foreach (string lField in lText.Split(new string[] { lSep }, StringSplitOptions.None))
			lArr.Push(lField);
		return lArr;
	}

	/// <summary>
	/// Field lIndex as text, "" when it is missing. With lUTF8 the field is in the "N HEX" form
	/// of gStrToUTF8 and comes back as the text it holds.
	/// </summary>
	public static object ArrayStr(UnityScript.Lang.Array lArr, int lIndex, bool lUTF8) {
		string lText = (lArr == null || lIndex < 0 || lIndex >= lArr.length || lArr[lIndex] == null) ? string.Empty : lArr[lIndex].ToString();
		return (lUTF8 == true) ? getUTF8Str(lText) : lText;
	}

	public static double ArrayNum(UnityScript.Lang.Array lArr, int lIndex) {
		return Val(ArrayStr(lArr, lIndex, false));
	}

	/// <summary>
	/// lText as "N HEX" + gUTF8End: N is the byte count less one, HEX the UTF-8 bytes.
	/// </summary>
	public static string gStrToUTF8(string lText) {
		if (lText == null || lText == string.Empty)
			return string.Empty;
		byte[] lBytes = Encoding.UTF8.GetBytes(lText);
		return (lBytes.Length - 1).ToString() + " " + BitConverter.ToString(lBytes).Replace("-", string.Empty) + gUTF8End;
	}

	private static string getUTF8Str(string lText) {
		StringBuilder lResult = new StringBuilder();
		int lPos = 0;
		while (lPos < lText.Length) {
			int lSpace = lText.IndexOf(' ', lPos);
			int lCount = 0;
			if (lSpace < 0 || !int.TryParse(lText.Substring(lPos, lSpace - lPos), out lCount) || lSpace + 1 + (lCount + 1) * 2 > lText.Length)
				return lText;
			byte[] lBytes = new byte[lCount + 1];
			for (int i = 0; i <= lCount; i++)
				lBytes[i] = Convert.ToByte(lText.Substring(lSpace + 1 + i * 2, 2), 16);
			lResult.Append(Encoding.UTF8.GetString(lBytes));
			lPos = lSpace + 1 + lBytes.Length * 2;
			if (lPos < lText.Length && lText.Substring(lPos, 1) == gUTF8End)
				lPos++;
		}
		return lResult.ToString();
	}

	//-----------------------------------------------------
	// Saved values: EncodeStr on write, DecodeStr on read
	//-----------------------------------------------------
	public static string EncodeStr(string lText) {
		if (lText == null || lText == string.Empty)
			return string.Empty;
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(lText));
	}

	public static string DecodeStr(string lText) {
		if (lText == null || lText == string.Empty)
			return string.Empty;
		return Encoding.UTF8.GetString(Convert.FromBase64String(lText));
	}
}
