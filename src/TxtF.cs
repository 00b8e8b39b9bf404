/*
 * Holds the game's user-facing text for three languages in static fields and builds formatted
 * dialog messages on request. Init_Language reads PubF.gLang (1, 2 or 3) and calls Init_Chinese,
 * Init_English or Init_SimChinese, which overwrite the shared label fields. It then builds the
 * three marker strings from PubF.gSep. getMsg and its overloads dispatch on the same PubF.gLang
 * value to Msg_CHI, Msg_ENG or Msg_SIMCHI, which match a message key and join fixed text, the
 * caller's lField1 value and the marker strings. The message builders read gCBlue, gCRed and
 * gCDefault, so Init_Language has to run before the first getMsg call for those markers to appear
 * in the output.
 */
using System;
				
[Serializable]
public class TxtF : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The same attribute sits on every field below. Because each field is static, it exists once
	/// for the whole process and starts as string.Empty until one of the Init_* methods assigns it.
	/// </summary>
	[NonSerialized]
	public static string Pub_Day = string.Empty;
	[NonSerialized]
	public static string Pub_RecordTime = string.Empty;
	[NonSerialized]
	public static string Control_SpeedUp = string.Empty;
	[NonSerialized]
	public static string Control_SpeedDown = string.Empty;
	[NonSerialized]
	public static string Control_TooFast = string.Empty;
	[NonSerialized]
	public static string Control_TooSlow = string.Empty;
	[NonSerialized]
	public static string Control_Whip = string.Empty;
	[NonSerialized]
	public static string Control_GateResult = string.Empty;
	[NonSerialized]
	public static string Login_InputName = string.Empty;
	[NonSerialized]
	public static string Learning_Starting_Title = string.Empty;
	[NonSerialized]
	public static string Learning_Starting_Detail1 = string.Empty;
	[NonSerialized]
	public static string Learning_Starting_Detail2 = string.Empty;
	[NonSerialized]
	public static string Learning_Starting_Detail3 = string.Empty;
	[NonSerialized]
	public static string Learning_SpeedControl_Title = string.Empty;
	[NonSerialized]
	public static string Learning_SpeedControl_Detail1 = string.Empty;
	[NonSerialized]
	public static string Learning_SpeedControl_Detail2 = string.Empty;
	[NonSerialized]
	public static string Learning_SpeedControl_Detail3 = string.Empty;
	[NonSerialized]
	public static string MSG_Title = string.Empty;
	[NonSerialized]
	public static string GoRace_Result = string.Empty;
	/// <summary>
	/// Sized 8, but the Init_* methods fill only indices 1 through 7, so a mission number can be
	/// used directly as the index. Index 0 is never assigned by this class and stays null.
	/// </summary>
	[NonSerialized]
	public static string[] GoRace_Mission = new string[8];
	/// <summary>
	/// These fields hold the extra words for the mission with the matching number, for example
	/// GoRace_Mission4_In and GoRace_Mission4_Out for GoRace_Mission[4].
	/// </summary>
	[NonSerialized]
	public static string GoRace_Mission1_Anyone = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission3_Pacing_No = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission4_In = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission4_Out = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission5_wind = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission5_fire = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission6_down = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission7_up = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission7_down1 = string.Empty;
	[NonSerialized]
	public static string GoRace_Mission7_down2 = string.Empty;
	[NonSerialized]
	public static string GoRace_Retry_Title = string.Empty;
	[NonSerialized]
	public static string GoRace_Retry_Detail1 = string.Empty;
	[NonSerialized]
	public static string GoRace_Retry_Detail2 = string.Empty;
	[NonSerialized]
	public static string GoRace_Retry_Detail3 = string.Empty;
	[NonSerialized]
	public static string User_Name = string.Empty;
	[NonSerialized]
	public static string Horse_GoodRM = string.Empty;
	[NonSerialized]
	public static string Horse_Speed = string.Empty;
	[NonSerialized]
	public static string Horse_Power = string.Empty;
	[NonSerialized]
	public static string Horse_Starting = string.Empty;
	[NonSerialized]
	public static string Horse_TurnRound = string.Empty;
	[NonSerialized]
	public static string Horse_Control = string.Empty;
	[NonSerialized]
	public static string AdvView_Title = string.Empty;
	[NonSerialized]
	public static string AdvView_Detail = string.Empty;
	[NonSerialized]
	public static string AdvView_Start = string.Empty;
	[NonSerialized]
	public static string AdvView_Title2 = string.Empty;
	[NonSerialized]
	public static string AdvView_Detail2 = string.Empty;
	[NonSerialized]
	public static string AdvView_Title21 = string.Empty;
	[NonSerialized]
	public static string AdvView_Detail21 = string.Empty;
	[NonSerialized]
	public static string AdvView_Detail22 = string.Empty;
	[NonSerialized]
	public static string AdvView_Title3 = string.Empty;
	[NonSerialized]
	public static string AdvView_Detail3 = string.Empty;
	[NonSerialized]
	public static string Race_RaceName = string.Empty;
	[NonSerialized]
	public static string Race_Distance = string.Empty;
	[NonSerialized]
	public static string Race_Land = string.Empty;
	[NonSerialized]
	public static string Race_WT = string.Empty;
	[NonSerialized]
	public static string Race_HorseNo = string.Empty;
	[NonSerialized]
	public static string Race_DrawNo = string.Empty;
	[NonSerialized]
	public static string Race_Year = string.Empty;
	[NonSerialized]
	public static string Race_Regional = string.Empty;
	[NonSerialized]
	public static string Race_Racecourse = string.Empty;
	[NonSerialized]
	public static string Race_Weather = string.Empty;
	[NonSerialized]
	public static string Race_ResultNo = string.Empty;
	[NonSerialized]
	public static string Race_LBW = string.Empty;
	[NonSerialized]
	public static string Race_FinishTime = string.Empty;
	[NonSerialized]
	public static string Race_UserRecordTime = string.Empty;
	[NonSerialized]
	public static string Race_WorldRecordTime = string.Empty;
	[NonSerialized]
	public static string User_NoofStar = string.Empty;
	[NonSerialized]
	public static string User_PCS = string.Empty;
	[NonSerialized]
	public static string SaveData_Title = string.Empty;
	[NonSerialized]
	public static string SaveData_ClassAndDistance = string.Empty;
	[NonSerialized]
	public static string Setting_BackMusic = string.Empty;
	[NonSerialized]
	public static string Setting_Sound = string.Empty;
	[NonSerialized]
	public static string Setting_Graphic = string.Empty;
	[NonSerialized]
	public static string Setting_BG = string.Empty;
	[NonSerialized]
	public static string Setting_ServiceAgree = string.Empty;
	[NonSerialized]
	public static string Setting_ResetAccount = string.Empty;
	/// <summary>
	/// Sized 7, but the Init_* methods fill only indices 1 through 6, with the same condition at
	/// each index in every language. Index 0 is never assigned here and stays null.
	/// </summary>
	[NonSerialized]
	public static string[] Weather_Str = new string[7];
	/// <summary>
	/// Winning-margin labels range from Level through Nose, Head and Neck to fractions of a body
	/// length. WinDistance_Body is the unit suffix, and Nil and Lost cover the remaining cases.
	/// </summary>
	[NonSerialized]
	public static string WinDistance_Level = string.Empty;
	[NonSerialized]
	public static string WinDistance_Nose = string.Empty;
	[NonSerialized]
	public static string WinDistance_ShortHead = string.Empty;
	[NonSerialized]
	public static string WinDistance_Head = string.Empty;
	[NonSerialized]
	public static string WinDistance_Neck = string.Empty;
	[NonSerialized]
	public static string WinDistance_1Over4 = string.Empty;
	[NonSerialized]
	public static string WinDistance_1Over2 = string.Empty;
	[NonSerialized]
	public static string WinDistance_3Over4 = string.Empty;
	[NonSerialized]
	public static string WinDistance_1Body = string.Empty;
	[NonSerialized]
	public static string WinDistance_Body = string.Empty;
	[NonSerialized]
	public static string WinDistance_Nil = string.Empty;
	[NonSerialized]
	public static string WinDistance_Lost = string.Empty;
	/// <summary>
	/// Every highlighted fragment in the Msg_* output has gCBlue or gCRed placed directly before it
	/// and gCDefault directly after it. Each marker is PubF.gSep followed by one digit and is
	/// assigned only in Init_Language. Before that call all three are string.Empty, so messages
	/// built earlier carry no markers.
	/// </summary>
	[NonSerialized]
	public static string gCDefault = string.Empty;
	[NonSerialized]
	public static string gCBlue = string.Empty;
	[NonSerialized]
	public static string gCRed = string.Empty;
			/// <summary>
			/// Loads the label fields for the language in PubF.gLang: 1 selects Init_Chinese, 2
			/// Init_English and 3 Init_SimChinese. Any other value assigns no labels and leaves
			/// whatever the fields already held, which on the first run is string.Empty. Calling it
			/// again after PubF.gLang changes overwrites the labels with the new language.
			/// </summary>
			public static void Init_Language()
	{
					    if (PubF.gLang == 1)
	    {
	        Init_Chinese();
	    }
		else if (PubF.gLang == 2)
	    {
	        Init_English();
	    }
		else if (PubF.gLang == 3)
	    {
	        Init_SimChinese();
	    }
					// The markers are set after the language branch, so they are created even when
					// PubF.gLang matched no language. Example: if PubF.gSep were "#", gCDefault
					// becomes "#1", gCBlue "#2" and gCRed "#3"; only the trailing digit tells the
					// three apart.
					gCDefault = (PubF.gSep + "1");
					gCBlue = (PubF.gSep + "2");
					gCRed = (PubF.gSep + "3");
	}
				
			/// <summary>
			/// Overload for messages with no inserted values. It passes string.Empty for all three
			/// fields to the four-argument getMsg and returns that result unchanged.
			/// </summary>
			public static string getMsg(string lMsgStr)
	{
					string getMsgRet = string.Empty;
					getMsgRet = getMsg(lMsgStr, string.Empty, string.Empty, string.Empty);
					return getMsgRet;
	}
				
			/// <summary>
			/// Overload for messages with one inserted value, such as the diamond count in
			/// User_NoCoin or the version in Sys_UpgradeNewVerion. The caller formats the value as
			/// a string beforehand, and the remaining fields become string.Empty.
			/// </summary>
			public static string getMsg(string lMsgStr, string lField1)
	{
					string getMsgRet = string.Empty;
					getMsgRet = getMsg(lMsgStr, lField1, string.Empty, string.Empty);
					return getMsgRet;
	}
				
			/// <summary>
			/// Two-field overload that forwards with string.Empty as the third field.
			/// </summary>
			public static string getMsg(string lMsgStr, string lField1, string lField2)
	{
					string getMsgRet = string.Empty;
					getMsgRet = getMsg(lMsgStr, lField1, lField2, string.Empty);
					return getMsgRet;
	}
				
			/// <summary>
			/// Chooses the builder from PubF.gLang at call time: 1 goes to Msg_CHI, 2 to Msg_ENG
			/// and 3 to Msg_SIMCHI. For any other value no builder runs and string.Empty is
			/// returned. When a builder runs but does not know lMsgStr, its null comes back
			/// unchanged. Example: with PubF.gLang = 2, getMsg("Login_MaxLogin", "3") returns "Can
			/// only log into " + gCBlue + "3" + gCDefault + " accounts per device" + PubF.Chr(13).
			/// </summary>
			public static string getMsg(string lMsgStr, string lField1, string lField2, string lField3)
	{
					string getMsgRet = string.Empty;
					// PubF.gLang is read again on every call, unlike the labels, which keep the
					// language of the last Init_Language run. If gLang changes without a new
					// Init_Language call, labels and messages can be in different languages.
					if (PubF.gLang == 1)
	    {
	        getMsgRet = Msg_CHI(lMsgStr, lField1, lField2, lField3);
	    }
		else if (PubF.gLang == 2)
	    {
	        getMsgRet = Msg_ENG(lMsgStr, lField1, lField2, lField3);
	    }
		else if (PubF.gLang == 3)
	    {
	        getMsgRet = Msg_SIMCHI(lMsgStr, lField1, lField2, lField3);
	    }
					return getMsgRet;
	}
				
				
			/// <summary>
			/// Assigns the traditional Chinese text to the shared label fields, including the
			/// GoRace_Mission and Weather_Str slots. It only overwrites values, so calling it after
			/// another Init_* method replaces that language's labels entirely.
			/// </summary>
			public static void Init_Chinese()
	{
					    AdvView_Title = "看廣告送裝備";
	    AdvView_Detail = "看十秒廣告送全副裝備碎片";
	    AdvView_Start = "看廣告";
	
	    AdvView_Title2 = "儲存賽事紀錄及過程";
	    AdvView_Detail2 = "看十秒廣告可儲存賽事在本機內";
	
	    AdvView_Title21 = "送鑽石、儲存賽事紀錄及過程";
	    AdvView_Detail21 = "看十秒廣告可儲存賽事在本機內";
	    AdvView_Detail22 = "送鑽石一粒";
	
	    AdvView_Title3 = "轉換策騎馬匹";
	    AdvView_Detail3 = "看十秒廣告可轉換策騎馬匹";
	
	    Control_SpeedUp = "推騎";
	    Control_SpeedDown = "收慢";
	    Control_TooFast = "太快啦";
	    Control_TooSlow = "太慢啦";
	    Control_Whip = "打鞭";
	    Control_GateResult = "出閘成功率";
	
	    Horse_GoodRM = "最佳跑法";
	    Horse_Speed = "速度";
	    Horse_Power = "力量";
	    Horse_Starting = "出閘";
	    Horse_TurnRound = "轉彎";
	    Horse_Control = "脾氣";
	    MSG_Title = "訊息";
	    GoRace_Result = "賽果";
	    // Mission titles go in slots 1 through 7, in the same slot order that Init_English and
	    // Init_SimChinese use.
	    GoRace_Mission[1] = "策騎勝出馬匹";
	    GoRace_Mission[2] = "出閘";
	    GoRace_Mission[3] = "沿途走位";
	    GoRace_Mission[4] = "直路取位";
	    GoRace_Mission[5] = "最後衝刺";
	    GoRace_Mission[6] = "指定時間內";
	    GoRace_Mission[7] = "勝出距離";
	
	    GoRace_Mission1_Anyone = "任何一匹";
	    // This unit has no leading space, while the English one is " place", so callers can join
	    // it directly to a position number in either language.
	    GoRace_Mission3_Pacing_No = "位";
	    GoRace_Mission4_In = "內檔";
	    GoRace_Mission4_Out = "外檔";
	    GoRace_Mission5_wind = "爆風";
	    GoRace_Mission5_fire = "爆火";
	    GoRace_Mission6_down = "或以下";
	    GoRace_Mission7_up = "或以上";
	    // The Chinese phrase is split across down1 and down2. Init_English puts its whole phrase
	    // in down1 and sets down2 to string.Empty, so joining both fields reads correctly in each
	    // language.
	    GoRace_Mission7_down1 = "短距離";
	    GoRace_Mission7_down2 = "之內";
	    GoRace_Retry_Title = "再挑戰一次";
	    GoRace_Retry_Detail1 = "策騎的馬匹各種能力會提升";
	    GoRace_Retry_Detail2 = "策騎的馬匹可以更改【跑法】";
	    GoRace_Retry_Detail3 = "所以電腦馬匹能力、步速不變";
	    Pub_Day = "天";
	    Pub_RecordTime = "紀錄時間";
	    Race_RaceName = "賽事名稱";
	    Race_Distance = "路程";
	    Race_Land = "場地";
	    Race_WT = "負磅";
	    Race_HorseNo = "馬號";
	    Race_DrawNo = "檔位";
	    Race_Year = "年份";
	    Race_Regional = "地區";
	    Race_Racecourse = "馬場";
	    Race_Weather = "天氣";
	    Race_ResultNo = "名次";
	    Race_LBW = "頭馬距離";
	    Race_FinishTime = "完成時間";
	    Race_UserRecordTime = "新個人紀錄";
	    Race_WorldRecordTime = "新世界紀錄";
	    User_NoofStar = "獲得星星";
	    User_PCS = "粒";
	    SaveData_Title = "賽事紀錄";
	    SaveData_ClassAndDistance = "班次及路程";
	    Setting_BackMusic = "背景音樂";
	    Setting_Sound = "音效";
	    Setting_Graphic = "畫質";
	    Setting_BG = "背景";
	    Setting_ServiceAgree = "服務條款";
	    Setting_ResetAccount = "本機重設";
	    Login_InputName = "輸入騎師名稱";
	    Learning_Starting_Title = "出閘教學";
	    Learning_Starting_Detail1 = "目標：紅色剪咀上下對齊，出閘最快";
	    // The three leading full-width spaces match the width of the three-character prefix that
	    // opens Detail1. The three lines therefore line up when shown one above another.
	    Learning_Starting_Detail2 = "　　　剪咀分開越闊，出閘越慢";
	    Learning_Starting_Detail3 = "　　　按下右方鍵，剪咀停止移動";
	    Learning_SpeedControl_Title = "控制馬匹步速教學";
	    Learning_SpeedControl_Detail1 = "將籃色棒(SP)控制在綠色範圍內";
	    Learning_SpeedControl_Detail2 = "推騎：馬匹速度上升";
	    Learning_SpeedControl_Detail3 = "收慢：馬匹速度下降";
	    // Track-condition labels for slots 1 to 6, in the same order as the other initializers, so
	    // a given index picks the same condition in every language.
	    Weather_Str[1] = "快地";
	    Weather_Str[2] = "好至快地";
	    Weather_Str[3] = "好地";
	    Weather_Str[4] = "好至黏地";
	    Weather_Str[5] = "軟地";
	    Weather_Str[6] = "大爛地";
	    WinDistance_Level = "平頭";
	    WinDistance_Nose = "鼻位";
	    WinDistance_ShortHead = "短頭";
	    WinDistance_Head = "頭位";
	    WinDistance_Neck = "頸位";
	    WinDistance_1Over4 = "1/4 馬位";
	    WinDistance_1Over2 = "1/2 馬位";
	    WinDistance_3Over4 = "3/4 馬位";
	    WinDistance_1Body = "1 馬位";
	    // Starts with a space, matching the "1 馬位" layout of WinDistance_1Body, so the text reads
	    // correctly when placed right after a number.
	    WinDistance_Body = " 馬位";
	    WinDistance_Nil = "無紀錄";
	    WinDistance_Lost = "多位";
	    User_Name = "騎師名稱";
	}
				
			/// <summary>
			/// Builds the traditional Chinese text for lMsgStr by comparing it with each known key
			/// in turn. C# string == is ordinal and case-sensitive, so a key must match exactly.
			/// The first matching branch appends its lines and the others are skipped. result
			/// starts as null, and C# treats null as empty in concatenation. A matched key
			/// therefore yields just its text, while an unknown key returns null.
			/// </summary>
			public static string Msg_CHI(string lMsgStr, string lField1, string lField2, string lField3)
	{
					string result = null;
					string msgKey = lMsgStr;
	if (msgKey == "User_NoCoin")
	    {
	        // Example: with lField1 = "12", the result is the prefix text, then gCBlue, "12",
	        // gCDefault, the unit 粒 and PubF.Chr(13). Every line in these builders ends with
	        // PubF.Chr(13).
	        result = result + "沒有足夠鑽石，戶口鑽石" + gCBlue + lField1 + gCDefault + "粒" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_ConfirmYoutube")
	    {
	        result = result + "觀看賽事視頻，將會使用數據流量" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "確定觀看？" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_Pause")
	    {
	        result = result + "賽事暫停" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_HorseRetire")
	    {
	        result = result + "馬匹已經老退, 不能再參與賽事" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_DistanceNotMatch")
	    {
	        result = result + "馬匹路程不合適" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "確定報名出賽?" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_InputUserName")
	    {
	        result = result + "請輸入騎師名稱" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_UserNameTooLong")
	    {
	        result = result + "騎師名稱輸入錯誤" + PubF.Chr(13) + PubF.Chr(13);
	        // The allowed name lengths are fixed in the text: 2-5 characters for Chinese and 4-20
	        // letters for English, each range highlighted with gCRed. The message itself checks no
	        // length.
	        result = result + "【" + "中文" + "】" + gCRed + "2-5" + gCDefault + "個字" + PubF.Chr(13);
	        result = result + "【" + "英文" + "】" + gCRed + "4-20" + gCDefault + "個字母" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_UserNameExists")
	    {
	        result = result + "騎師名稱已經存在，請更改其他名字" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_LangError")
	    {
	        result = result + "選擇語言錯誤，請選擇戶口登記時語言" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_MaxLogin")
	    {
	        // lField1 is the account limit to display, inserted as given between the blue marker
	        // and gCDefault.
	        result = result + "每個裝置在一季內只可登入" + gCBlue + lField1 + gCDefault + "個戶口" + PubF.Chr(13);
	    }
		else if (msgKey == "InputCode_notNull")
	    {
	        result = result + "請輸入" + lField1 + PubF.Chr(13);
	    }
		else if (msgKey == "InputCode_Invalid")
	    {
	        result = result + "輸入含有不准許符號" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_LevelClose")
	    {
	        // The word "Level" stays in English in both Chinese builders. lField1 holds the level
	        // number and is highlighted together with that word.
	        result = result + gCBlue + "Level " + lField1 + gCDefault + " 快將開放" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_NoReplayRecord")
	    {
	        result = result + "沒有賽事重播提供" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_ConfirmRaceQuit")
	    {
	        result = result + "確定離開？" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_GoChampEnd")
	    {
	        result = result + "GO 計分賽已經完畢，請等待下次比賽" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_RanchClosed")
	    {
	        result = result + "馬房快將開放啟用" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_GoOnlineChampClosed")
	    {
	        result = result + "連線對戰快將舉行" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveData_UpdateTimeNotMatch")
	    {
	        result = result + "如果赛事的马匹能力值更新了" + PubF.Chr(13);
	        result = result + "之前储存的结果可能会出现偏差" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "继续观看?" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveData_ConfirmDelete")
	    {
	        result = result + "確定刪除這場賽事紀錄?" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveRecord_Success")
	    {
	        result = result + "賽事紀錄及過程已經成功儲存" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "可在會員資料來重播" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_Reset")
	    {
	        // Highlights the name of the reset in red, then ends with the same question line that
	        // Setting_ConfirmReset returns on its own.
	        result = result + gCRed + "本機重設" + gCDefault + "將會刪除本機內資料" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "確定本機重設？" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_ConfirmReset")
	    {
	        result = result + "確定本機重設？" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_SelectReset")
	    {
	        result = result + "需要本機重設？" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_DeleteAllSuccess")
	    {
	        result = result + "本機重設完成，現在可重新開始" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_ChangeDisplayRestart")
	    {
	        result = result + "更改畫質必須重新登入才可生效" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ConfirmLang")
	    {
	        // Each Msg_* builder names its own language at this point, in that language's script
	        // and highlighted blue.
	        result = result + "確定選擇" + gCBlue + "繁體中文" + gCDefault + "？" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "注意：選擇語言後，將不能更改" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ConfirmInputName")
	    {
	        result = result + "騎師名稱將不能更改，是否確定？" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_QuitGame")
	    {
	        result = result + "退出遊戲？" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_UpgradeNewVerion")
	    {
	        result = result + "請更新最新版本" + PubF.Chr(13) + PubF.Chr(13);
	        // lField1 is the version identifier, inserted unchanged between gCBlue and gCDefault.
	        result = result + "最新版本編號：" + gCBlue + lField1 + gCDefault + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "詳情可到Facebook專頁查看" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ServerMaintenance")
	    {
	        result = result + "系統定期檢查，遊戲關閉" + PubF.Chr(13) + PubF.Chr(13);
	        // lField1 is the restart time text, shown highlighted exactly as the caller formatted
	        // it.
	        result = result + "重開時間：" + gCBlue + lField1 + gCDefault + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "詳情可到Facebook專頁查看" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_SystemError")
	    {
	        result = result + "系統資料出現問題" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "請重新登入或" + PubF.Chr(13);
	        result = result + "使用" + gCBlue + "本機還原" + gCDefault + "功能還原戶口" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_SystemError_Login")
	    {
	        result = result + "系統資料出現問題" + PubF.Chr(13) + PubF.Chr(13);
	        // One line carries two separate highlighted fragments, each closed by its own
	        // gCDefault before the plain text continues.
	        result = result + "請使用" + gCBlue + "戶口還原" + gCDefault + "功能或" + gCBlue + "本機重設" + gCDefault + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_DataTransferError")
	    {
	        result = result + "傳訊資料失敗，請檢查網絡連線是否正常" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "再試一次？" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_AccountErrorRelogin")
	    {
	        result = result + "戶口資料出現問題，請重新登入" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_RestartLogin")
	    {
	        result = result + "新的一天，請重新登入" + PubF.Chr(13);
	    }
		else if (msgKey == "InputName_InputEnglish")
	    {
	        result = result + "只接受英文輸入" + PubF.Chr(13);
	    }
					// Returns null, not string.Empty, when no branch matched. A key that exists in
					// only some builders would give null in the others.
					return result;
	}
				
			/// <summary>
			/// Assigns English text to the same label fields as Init_Chinese, in a different order.
			/// Each assignment is independent, so the order has no effect on the result.
			/// </summary>
			public static void Init_English()
	{
					AdvView_Title = "Watch ads and get parts";
	    AdvView_Detail = "Watch 10 Sec. ad and receive all parts";
	    AdvView_Start = "Watch";
	    Horse_GoodRM = "Run style";
	    Horse_Speed = "Speed";
	    Horse_Power = "Power";
	    Horse_Starting = "Start";
	    Horse_TurnRound = "Corner";
	    Horse_Control = "Temper";
	    MSG_Title = "Message";
	    Pub_Day = "day";
	    Pub_RecordTime = "Record";
	    Race_RaceName = "Race name";
	    Race_Distance = "Distance";
	    Race_Land = "Track";
	    Race_WT = "Jcky";
	    Race_HorseNo = "No.";
	    Race_DrawNo = "Draw";
	    Race_Year = "Year";
	    Race_Regional = "Region";
	    Race_Racecourse = "Racecourse";
	    Race_Weather = "Weather";
	    Race_ResultNo = "Result";
	    Race_LBW = "LBW";
	    Race_FinishTime = "Time";
	    SaveData_Title = "Race Record";
	    SaveData_ClassAndDistance = "Class and Distance";
	    Setting_BackMusic = "Music";
	    Setting_Sound = "Sound effects";
	    Setting_Graphic = "Graphics";
	    Setting_BG = "Background";
	    Setting_ServiceAgree = "Agreement";
	    Setting_ResetAccount = "Account reset";
	    Login_InputName = "Please enter jockey name";
	    // The condition order matches the Chinese initializers: slot 1 is Fast and slot 6 is
	    // Heavy.
	    Weather_Str[1] = "Fast";
	    Weather_Str[2] = "Good to Fast";
	    Weather_Str[3] = "Good";
	    Weather_Str[4] = "Good to Yielding";
	    Weather_Str[5] = "Wet Slow";
	    Weather_Str[6] = "Heavy";
	    WinDistance_Level = "Level";
	    WinDistance_Nose = "Nose";
	    WinDistance_ShortHead = "Short head";
	    WinDistance_Head = "Head";
	    WinDistance_Neck = "Neck";
	    WinDistance_1Over4 = "1/4";
	    WinDistance_1Over2 = "1/2";
	    WinDistance_3Over4 = "3/4";
	    // Unlike the Chinese initializers, WinDistance_1Body here is only the digit and
	    // WinDistance_Body is " body" with a leading space. Joining "2" with WinDistance_Body
	    // gives "2 body".
	    WinDistance_1Body = "1";
	    WinDistance_Body = " body";
	    WinDistance_Nil = "Nil";
	    WinDistance_Lost = "Lost";
	    User_Name = "Trainer name";
	    Race_UserRecordTime = "Record";
	    Race_WorldRecordTime = "World Record";
	    User_NoofStar = "Total Star";
	    User_PCS = "PCS";
	    GoRace_Result = "Result";
	    Control_SpeedUp = "Speed Up";
	    Control_SpeedDown = "Speed Down";
	    Control_TooFast = "Too Fast";
	    Control_TooSlow = "Too Slow";
	    Control_Whip = "Whip";
	    Control_GateResult = "Start rate";
	    Learning_Starting_Title = "Jump out of the gate";
	    Learning_Starting_Detail1 = "Align the red arrows together";
	    Learning_Starting_Detail2 = "to get the best start out of the gate";
	    Learning_Starting_Detail3 = "Press the blinking button to stop the arrows";
	    Learning_SpeedControl_Title = "Controlling your pace";
	    Learning_SpeedControl_Detail1 = "Maintain the blue bar (SP) within the green zone";
	    Learning_SpeedControl_Detail2 = "Push：accelerate";
	    Learning_SpeedControl_Detail3 = "Pull：decelerate";
	    GoRace_Mission[1] = "Win with";
	    GoRace_Mission[2] = "Jump success";
	    GoRace_Mission[3] = "Pacing";
	    GoRace_Mission[4] = "Track";
	    GoRace_Mission[5] = "Final Dash";
	    GoRace_Mission[6] = "Within";
	    GoRace_Mission[7] = "Winning margin";
	    GoRace_Mission1_Anyone = "Any horse";
	    // Leading spaces in " place", " or below" and " and over" separate these words from the
	    // value they follow, while "Within " carries a trailing space for the value that comes
	    // after it.
	    GoRace_Mission3_Pacing_No = " place";
	    GoRace_Mission4_In = "Inner track";
	    GoRace_Mission4_Out = "Run wide";
	    GoRace_Mission5_wind = "Wind!";
	    GoRace_Mission5_fire = "On Fire!";
	    GoRace_Mission6_down = " or below";
	    GoRace_Mission7_up = " and over";
	    GoRace_Mission7_down1 = "Within ";
	    GoRace_Mission7_down2 = string.Empty;
	    GoRace_Retry_Title = "Challenge again?";
	    GoRace_Retry_Detail1 = "Your horse will be enhanced!";
	    GoRace_Retry_Detail2 = "You can choose its Running Style";
	    GoRace_Retry_Detail3 = "No changes to the AI horses!";
	    AdvView_Title2 = "Save race replay";
	    AdvView_Detail2 = "Watch 10 sec. ad to save race in device!";
	    AdvView_Title21 = "Free Diamond, Save race replay";
	    AdvView_Detail21 = "Watch 10 sec. ad to save race in device!";
	    AdvView_Detail22 = "and get free diamond";
	    AdvView_Title3 = "Change your horse";
	    AdvView_Detail3 = "Watch 10 sec. ad to ride another horse!";
	}
				
			/// <summary>
			/// English counterpart of Msg_CHI. It checks the same set of keys in a different order;
			/// each key appears once, so the order does not change which text is returned. Matching
			/// is exact and ordinal, and the result starts as null just as in the Chinese builders.
			/// </summary>
			public static string Msg_ENG(string lMsgStr, string lField1, string lField2, string lField3)
	{
					string result = null;
					string msgKey = lMsgStr;
	if (msgKey == "Login_InputUserName")
	    {
	        result = result + "Please insert Jockey name" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_UserNameTooLong")
	    {
	        result = result + "Trainer name cannot be used" + PubF.Chr(13) + PubF.Chr(13);
	        // Gives only the English length range, 4-20 characters highlighted red. The Chinese
	        // builders list both ranges.
	        result = result + "[English] " + gCRed + "4-20" + gCDefault + " characters " + PubF.Chr(13);
	    }
		else if (msgKey == "Login_UserNameExists")
	    {
	        result = result + "Trainer name already exists," + PubF.Chr(13);
	        result = result + " please use another name " + PubF.Chr(13);
	    }
		else if (msgKey == "Login_LangError")
	    {
	        result = result + "Incorrect language selected" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Please select the language used" + PubF.Chr(13);
	        result = result + "on the account//s first registration" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_MaxLogin")
	    {
	        // Example: lField1 = "3" produces "Can only log into " + gCBlue + "3" + gCDefault + "
	        // accounts per device" followed by PubF.Chr(13).
	        result = result + "Can only log into " + gCBlue + lField1 + gCDefault + " accounts per device" + PubF.Chr(13);
	    }
		else if (msgKey == "InputCode_notNull")
	    {
	        result = result + "Insert " + lField1 + PubF.Chr(13);
	    }
		else if (msgKey == "InputCode_Invalid")
	    {
	        result = result + "Contains disallowed characters" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_Reset")
	    {
	        // The reset warning ends with two PubF.Chr(13) calls and has no question line. The
	        // question comes from the separate Setting_ConfirmReset and Setting_SelectReset keys,
	        // which return identical text here.
	        result = result + gCRed + "Account reset!!!" + gCDefault + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Account data will be erased!" + PubF.Chr(13) + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_ConfirmReset")
	    {
	        result = result + "Confirm account reset?" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_SelectReset")
	    {
	        result = result + "Confirm account reset?" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_DeleteAllSuccess")
	    {
	        result = result + "Account reset successful, " + PubF.Chr(13);
	        result = result + "the game will now restart" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_ChangeDisplayRestart")
	    {
	        result = result + "Restart game to apply" + PubF.Chr(13);
	        result = result + "display changes" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ConfirmLang")
	    {
	        result = result + "Confirm " + gCBlue + "English" + gCDefault + "？" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Caution: You cannot change language after " + PubF.Chr(13);
	        result = result + "this selection" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ConfirmInputName")
	    {
	        result = result + "Caution: You cannot change Jockey name afterwards" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Confirm?" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_QuitGame")
	    {
	        result = result + "Quit game?" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_UpgradeNewVerion")
	    {
	        result = result + "Please update to the latest version" + PubF.Chr(13) + PubF.Chr(13);
	        // lField1 is the version identifier, inserted unchanged between the blue marker and
	        // gCDefault.
	        result = result + "Version : " + gCBlue + lField1 + gCDefault + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Please refer to our Facebook page" + PubF.Chr(13);
	        // Adds a second highlighted line after the page reference, which the Chinese builders
	        // do not include.
	        result = result + gCBlue + "iHorse GO ENG" + gCDefault + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ServerMaintenance")
	    {
	        result = result + "Undergoing server maintenance" + PubF.Chr(13) + PubF.Chr(13);
	        // lField1 is the restart time, highlighted and inserted exactly as the caller
	        // formatted it.
	        result = result + "Restarts at : " + gCBlue + lField1 + gCDefault + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Please refer to our Facebook page" + PubF.Chr(13);
	        result = result + gCBlue + "iHorse GO ENG" + gCDefault + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_SystemError")
	    {
	        result = result + "Data error" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Please quit game, and reload or" + PubF.Chr(13);
	        result = result + "use" + gCBlue + " Account recovery" + gCDefault + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_SystemError_Login")
	    {
	        result = result + "Data error" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Please attempt" + gCBlue + " Account recovery " + gCDefault + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_DataTransferError")
	    {
	        result = result + "Data connection failed " + PubF.Chr(13);
	        result = result + "Please check your network" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Reconnect? " + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_AccountErrorRelogin")
	    {
	        result = result + "Account data error" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Please quit game, and reload" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_RestartLogin")
	    {
	        result = result + "Starting a new day (server time)," + PubF.Chr(13);
	        result = result + "please log in again" + PubF.Chr(13);
	    }
		else if (msgKey == "InputName_InputEnglish")
	    {
	        result = result + "Please enter English only" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_NoReplayRecord")
	    {
	        result = result + "No replay record" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_LevelClose")
	    {
	        result = result + gCBlue + "Level " + lField1 + gCDefault + " releasing soon" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_ConfirmRaceQuit")
	    {
	        result = result + "Give up？" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_ConfirmYoutube")
	    {
	        result = result + "Watching our video will incur data usage" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Confirm to watch？" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_Pause")
	    {
	        result = result + "Racing Pause" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveRecord_Success")
	    {
	        result = result + "Race replay save successful!" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Review replay at Profile" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveData_UpdateTimeNotMatch")
	    {
	        result = result + "Upon server update," + PubF.Chr(13);
	        result = result + "your saved race may give a different result" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "Continue?" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveData_ConfirmDelete")
	    {
	        result = result + "Delete record?" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_GoChampEnd")
	    {
	        result = result + "GO Championship has ended!" + PubF.Chr(13);
	        result = result + "Please wait for the next round." + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_RanchClosed")
	    {
	        result = result + "Ranch opening soon" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_GoOnlineChampClosed")
	    {
	        result = result + "Online Battle opening soon" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_HorseRetire")
	    {
	        result = result + "The horse can't run anymore. Please retire it!" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_DistanceNotMatch")
	    {
	        result = result + "Your horse does not run at its best at this distance." + PubF.Chr(13);
	        result = result + "You still want to enroll in this race?" + PubF.Chr(13);
	    }
		else if (msgKey == "User_NoCoin")
	    {
	        result = result + "Insufficient diamonds" + PubF.Chr(13) + PubF.Chr(13);
	        // Unlike the Chinese builders, the diamond count from lField1 goes on its own line
	        // after the heading rather than inside the first sentence.
	        result = result + gCBlue + lField1 + gCDefault + " diamonds in account" + PubF.Chr(13);
	    }
					// Returns null when no branch matched, like the other builders, and getMsg
					// passes that null on to its caller.
					return result;
	}
				
			/// <summary>
			/// Simplified Chinese counterpart of Init_Chinese. It assigns the same fields in the
			/// same order using simplified characters, so the two methods can be compared line by
			/// line when a label changes.
			/// </summary>
			public static void Init_SimChinese()
	{
					    AdvView_Title = "看广告送装备";
	    AdvView_Detail = "看十秒广告送全副装备碎片";
	    AdvView_Start = "看广告";
	
	    AdvView_Title2 = "储存赛事纪录及过程";
	    AdvView_Detail2 = "看十秒广告可储存赛事在本机内";
	
	    AdvView_Title21 = "送钻石丶储存赛事纪录及过程";
	    AdvView_Detail21 = "看十秒广告可储存赛事在本机内";
	    AdvView_Detail22 = "送钻石一粒";
	
	    AdvView_Title3 = "转换策骑马匹";
	    AdvView_Detail3 = "看十秒广告可转换策骑马匹";
	
	    Control_SpeedUp = "推骑";
	    Control_SpeedDown = "收慢";
	    Control_TooFast = "太快了";
	    Control_TooSlow = "太慢了";
	    Control_Whip = "打鞭";
	    Control_GateResult = "出闸成功率";
	
	    Horse_GoodRM = "最佳跑法";
	    Horse_Speed = "速度";
	    Horse_Power = "力量";
	    Horse_Starting = "出闸";
	    Horse_TurnRound = "转弯";
	    Horse_Control = "脾气";
	    MSG_Title = "讯息";
	    GoRace_Result = "赛果";
	    // Same slot layout as the other initializers: mission titles go in slots 1 through 7 and
	    // slot 0 is left untouched.
	    GoRace_Mission[1] = "策骑胜出马匹";
	    GoRace_Mission[2] = "出闸";
	    GoRace_Mission[3] = "沿途走位";
	    GoRace_Mission[4] = "直路取位";
	    GoRace_Mission[5] = "最後冲刺";
	    GoRace_Mission[6] = "指定时间内";
	    GoRace_Mission[7] = "胜出距离";
	
	    GoRace_Mission1_Anyone = "任何一匹";
	    GoRace_Mission3_Pacing_No = "位";
	    GoRace_Mission4_In = "内档";
	    GoRace_Mission4_Out = "外档";
	    GoRace_Mission5_wind = "爆风";
	    GoRace_Mission5_fire = "爆火";
	    GoRace_Mission6_down = "或以下";
	    GoRace_Mission7_up = "或以上";
	    GoRace_Mission7_down1 = "短距离";
	    GoRace_Mission7_down2 = "之内";
	    GoRace_Retry_Title = "再挑战一次";
	    GoRace_Retry_Detail1 = "策骑的马匹各种能力会提升";
	    GoRace_Retry_Detail2 = "策骑的马匹可以更改【跑法】";
	    GoRace_Retry_Detail3 = "所以电脑马匹能力丶步速不变";
	    Pub_Day = "天";
	    Pub_RecordTime = "纪录时间";
	    Race_RaceName = "赛事名称";
	    Race_Distance = "路程";
	    Race_Land = "场地";
	    Race_WT = "负磅";
	    Race_HorseNo = "马号";
	    Race_DrawNo = "档位";
	    Race_Year = "年份";
	    Race_Regional = "地区";
	    Race_Racecourse = "马场";
	    Race_Weather = "天气";
	    Race_ResultNo = "名次";
	    Race_LBW = "头马距离";
	    Race_FinishTime = "完成时间";
	    Race_UserRecordTime = "新个人纪录";
	    Race_WorldRecordTime = "新世界纪录";
	    User_NoofStar = "获得星星";
	    User_PCS = "粒";
	    SaveData_Title = "赛事纪录";
	    SaveData_ClassAndDistance = "班次及路程";
	    Setting_BackMusic = "背景音乐";
	    Setting_Sound = "音效";
	    Setting_Graphic = "画质";
	    Setting_BG = "背景";
	    Setting_ServiceAgree = "服务条款";
	    Setting_ResetAccount = "本机重设";
	    Login_InputName = "输入骑师名称";
	    Learning_Starting_Title = "出闸教学";
	    Learning_Starting_Detail1 = "目标：红色剪咀上下对齐，出闸最快";
	    // The full-width leading spaces line these rows up under the text after the
	    // three-character prefix of Detail1, as in Init_Chinese.
	    Learning_Starting_Detail2 = "　　　剪咀分开越阔，出闸越慢";
	    Learning_Starting_Detail3 = "　　　按下右方键，剪咀停止移动";
	    Learning_SpeedControl_Title = "控制马匹步速教学";
	    Learning_SpeedControl_Detail1 = "将篮色棒(SP)控制在绿色范围内";
	    Learning_SpeedControl_Detail2 = "推骑：马匹速度上升";
	    Learning_SpeedControl_Detail3 = "收慢：马匹速度下降";
	    // Same six slots and the same condition order as the other initializers.
	    Weather_Str[1] = "快地";
	    Weather_Str[2] = "好至快地";
	    Weather_Str[3] = "好地";
	    Weather_Str[4] = "好至黏地";
	    Weather_Str[5] = "软地";
	    Weather_Str[6] = "大烂地";
	    WinDistance_Level = "平头";
	    WinDistance_Nose = "鼻位";
	    WinDistance_ShortHead = "短头";
	    WinDistance_Head = "头位";
	    WinDistance_Neck = "颈位";
	    WinDistance_1Over4 = "1/4 马位";
	    WinDistance_1Over2 = "1/2 马位";
	    WinDistance_3Over4 = "3/4 马位";
	    WinDistance_1Body = "1 马位";
	    // Starts with a space so it can follow a number directly, matching the "1 马位" form of
	    // WinDistance_1Body.
	    WinDistance_Body = " 马位";
	    WinDistance_Nil = "无纪录";
	    WinDistance_Lost = "多位";
	    User_Name = "骑师名称";
	}
				
			/// <summary>
			/// Simplified Chinese builder that checks the same 37 keys as Msg_CHI, with the same
			/// marker placement and mostly the same wording. A change to one message usually needs
			/// matching edits in Msg_CHI and Msg_ENG too. Unmatched keys leave result at null.
			/// </summary>
			public static string Msg_SIMCHI(string lMsgStr, string lField1, string lField2, string lField3)
	{
					string result = null;
					string msgKey = lMsgStr;
	if (msgKey == "User_NoCoin")
	    {
	        // lField1 is the diamond count, inserted highlighted in the middle of the sentence
	        // before the unit 粒.
	        result = result + "没有足够钻石，户口钻石" + gCBlue + lField1 + gCDefault + "粒" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_ConfirmYoutube")
	    {
	        result = result + "观看赛事视频，将会使用数据流量" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "确定观看？" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_Pause")
	    {
	        result = result + "赛事暂停" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_HorseRetire")
	    {
	        result = result + "马匹已经老退, 不能再参与赛事" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_DistanceNotMatch")
	    {
	        result = result + "马匹路程不合适" + PubF.Chr(13);
	        result = result + "确定报名出赛?" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_InputUserName")
	    {
	        result = result + "请输入骑师名称" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_UserNameTooLong")
	    {
	        result = result + "骑师名称输入错误" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "【" + "中文" + "】" + gCRed + "2-5" + gCDefault + "个字" + PubF.Chr(13);
	        result = result + "【" + "英文" + "】" + gCRed + "4-20" + gCDefault + "个字母" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_UserNameExists")
	    {
	        result = result + "骑师名称已经存在，请更改其他名字" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_LangError")
	    {
	        result = result + "选择语言错误，请选择户口登记时语言" + PubF.Chr(13);
	    }
		else if (msgKey == "Login_MaxLogin")
	    {
	        result = result + "每个装置在一季内只可登入" + gCBlue + lField1 + gCDefault + "个户口" + PubF.Chr(13);
	    }
		else if (msgKey == "InputCode_notNull")
	    {
	        result = result + "请输入" + lField1 + PubF.Chr(13);
	    }
		else if (msgKey == "InputCode_Invalid")
	    {
	        result = result + "输入含有不准许符号" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_NoReplayRecord")
	    {
	        result = result + "没有赛事重播提供" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_LevelClose")
	    {
	        // The level number from lField1 is highlighted together with the English word "Level",
	        // as in Msg_CHI.
	        result = result + gCBlue + "Level " + lField1 + gCDefault + " 快将开放" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_ConfirmRaceQuit")
	    {
	        result = result + "确定离开？" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_GoChampEnd")
	    {
	        result = result + "GO 计分赛已经完毕，请等待下次比赛" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_RanchClosed")
	    {
	        result = result + "马房快将开放启用" + PubF.Chr(13);
	    }
		else if (msgKey == "GoRace_GoOnlineChampClosed")
	    {
	        result = result + "连线对战快将举行" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveRecord_Success")
	    {
	        result = result + "赛事纪录及过程已经成功储存" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "可在会员资料来重播" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveData_UpdateTimeNotMatch")
	    {
	        result = result + "如果赛事的马匹能力值更新了" + PubF.Chr(13);
	        result = result + "之前储存的结果可能会出现偏差" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "继续观看?" + PubF.Chr(13);
	    }
		else if (msgKey == "SaveData_ConfirmDelete")
	    {
	        result = result + "确定删除这场赛事纪录?" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_Reset")
	    {
	        result = result + gCRed + "本机重设" + gCDefault + "将会删除本机内资料" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "确定本机重设？" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_ConfirmReset")
	    {
	        result = result + "确定本机重设？" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_SelectReset")
	    {
	        result = result + "需要本机重设？" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_DeleteAllSuccess")
	    {
	        result = result + "本机重设完成，现在可重新开始" + PubF.Chr(13);
	    }
		else if (msgKey == "Setting_ChangeDisplayRestart")
	    {
	        result = result + "更改画质必须重新登入才可生效" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ConfirmLang")
	    {
	        // Names simplified Chinese in its own script, highlighted blue, before the warning
	        // that the choice cannot be changed.
	        result = result + "确定选择" + gCBlue + "简体中文" + gCDefault + "？" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "注意：选择语言后，将不能更改" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ConfirmInputName")
	    {
	        result = result + "骑师名称将不能更改，是否确定？" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_QuitGame")
	    {
	        result = result + "退出遊戏？" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_UpgradeNewVerion")
	    {
	        result = result + "请更新最新版本" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "最新版本编号：" + gCBlue + lField1 + gCDefault + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "详情可到Facebook专页查看" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_ServerMaintenance")
	    {
	        result = result + "系统定期检查，遊戏关闭" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "重开时间：" + gCBlue + lField1 + gCDefault + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "详情可到Facebook专页查看" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_SystemError")
	    {
	        result = result + "系统资料出现问题" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "请重新登入或" + PubF.Chr(13);
	        result = result + "使用" + gCBlue + "本机还原" + gCDefault + "功能还原户口" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_SystemError_Login")
	    {
	        result = result + "系统资料出现问题" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "请使用" + gCBlue + "户口还原" + gCDefault + "功能或" + gCBlue + "本机重设" + gCDefault + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_DataTransferError")
	    {
	        result = result + "传讯资料失败，请检查网络连线是否正常" + PubF.Chr(13) + PubF.Chr(13);
	        result = result + "再试一次？" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_AccountErrorRelogin")
	    {
	        result = result + "户口资料出现问题，请重新登入" + PubF.Chr(13);
	    }
		else if (msgKey == "Sys_RestartLogin")
	    {
	        result = result + "新的一天，请重新登入" + PubF.Chr(13);
	    }
		else if (msgKey == "InputName_InputEnglish")
	    {
	        result = result + "只接受英文输入" + PubF.Chr(13);
	    }
					// Returns null for an unknown key, and getMsg hands that null straight back to
					// its caller.
					return result;
	}
}
