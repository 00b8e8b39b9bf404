/*
 * Drives the Setting screen through the Engine: music and sound toggles, graphics level, reset,
 * terms link and exit. Each is checked through static fields of SoundF, PubF and MsgBoxF or
 * through the engine's output, and saved choices are checked again after Play.Start restarts on
 * the same folder. OpenSetting and OpenRaceCard are the two routes the tests take from GoMain.
 */
using Xunit;

public class SettingTests
{
	// GoMain's Settings button, and the buttons of the Setting screen (SettingF.Init_Button).
	const string TapSettings = "tap 900 606";
	const string TapBack = "tap 60 606";
	/// <summary>
	/// TapExit is the same point as TapSettings: the bottom-right button opens Setting on GoMain
	/// and exits on the Setting screen.
	/// </summary>
	const string TapExit = "tap 900 606";
	const string TapMusic = "tap 400 177";
	const string TapSound = "tap 400 237";
	const string TapGraphic = "tap 400 297";
	const string TapService = "tap 400 357";
	const string TapReset = "tap 400 417";
	// Message box Yes and No (MsgBoxF.ButYes, ButNo).
	const string TapYes = "tap 539 511";
	const string TapNo = "tap 669 511";

	static void OpenSetting(Engine e)
	{
		e.Run(TapSettings);
		e.Run("until Setting 10");
		e.Run("frames 2");
	}

	static void OpenRaceCard(Engine e)
	{
		// Level 1's spot and the panel's start button, a few pixels off the centres used in
		// GoMainTests.
		e.Run("tap 170 160");
		e.Run("frames 20");
		e.Run("tap 490 480");
		e.Run("until GoRaceCard 10");
		e.Run("frames 2");
	}

	[Fact]
	public void MusicAndSoundToggleAreSavedByBackAndOutliveARestart()
	{
		string lFolder = Play.NewFolder();
		Engine e = Play.NewPlayer(lFolder);
		OpenRaceCard(e);
		// Before any change, the race card plays its music on AudSource[1]; after the restart the
		// test checks that this source stays silent.
		Assert.True(SoundF.AudSource[1].isPlaying);
		Assert.Equal("menu02_22050_stereo", SoundF.AudSource[1].lastClipName);
		e.Run("tap 820 150");
		e.Run(TapBack);
		e.Run("until GoMain 10");

		OpenSetting(e);
		e.Run(TapMusic);
		Assert.Equal(0, SoundF.gBGMusic);
		// Sound effects are still on: the toggle's click plays.
		Assert.Equal(1, SoundF.AudSource[0].plays);
		Assert.Equal("AudClick", SoundF.AudSource[0].lastClipName);
		e.Run(TapSound);
		Assert.Equal(0, SoundF.gSoundOpen);
		// The count stays at 1, because turning sound off silences the click of its own toggle.
		Assert.Equal(1, SoundF.AudSource[0].plays);
		e.Run(TapBack);
		e.Run("until GoMain 10");
		Assert.Equal("GoMain", e.SceneName);

		e = Play.Start(lFolder);
		e.Run("until GoMain 10");
		Assert.Equal(0, SoundF.gBGMusic);
		Assert.Equal(0, SoundF.gSoundOpen);
		// The race spot's click and the race card's music stay silent.
		e.Run("tap 170 160");
		Assert.Equal(0, SoundF.AudSource[0].plays);
		OpenRaceCard(e);
		Assert.Equal("GoRaceCard", e.SceneName);
		Assert.Equal(0, SoundF.AudSource[1].plays);
	}

	[Fact]
	public void GraphicsChangeShowsTheRestartNoticeAndStartsAgainThroughLoginScr()
	{
		Engine e = Play.NewPlayer();
		long lUserID = PubF.gUserID;
		OpenSetting(e);
		// One tap sets gDisplayLevel to 1, and Back then shows the restart notice instead of
		// leaving the screen.
		e.Run(TapGraphic);
		Assert.Equal(1, PubF.gDisplayLevel);
		e.Run(TapBack);
		e.Run("frames 2");
		Assert.Equal("Setting", e.SceneName);
		Assert.Equal(TxtF.getMsg("Setting_ChangeDisplayRestart"), MsgBoxF.gMessage);
		Assert.True(Play.Shows(e, TxtF.MSG_Title));

		e.Run("key escape");
		Assert.False(MsgBoxF.gShowMsgBox);
		// Closing the notice sends the engine through LoginScr back to GoMain as the same user,
		// with gHorseTexWidth matching the new display level.
		e.Run("until LoginScr 5");
		e.Run("until GoMain 10");
		Assert.Equal("GoMain", e.SceneName);
		Assert.Equal(lUserID, PubF.gUserID);
		Assert.Equal(1, PubF.gDisplayLevel);
		Assert.Equal(128, PubF.gHorseTexWidth);
	}

	[Fact]
	public void ResetAsksTwiceAndOnlyYesTwiceWipesBothStores()
	{
		string lFolder = Play.NewFolder();
		Engine e = Play.NewPlayer(lFolder);
		long lUserID = PubF.gUserID;
		// A save of an older version left in the older store as well.
		UnityEngine.PlayerPrefs.SetString("iHR2Data", PreviewLabs.NewPlayerPrefs.GetString("iHR2Data", ""));
		UnityEngine.PlayerPrefs.Save();
		Prime31.AdMobAndroid.interstitialLength = 0;
		OpenSetting(e);

		e.Run(TapReset);
		e.Run("frames 10");
		Assert.Equal(TxtF.getMsg("Setting_Reset"), MsgBoxF.gMessage);
		Assert.True(Play.Shows(e, "PT_btn_yes") && Play.Shows(e, "PT_btn_no"));
		e.Run(TapNo);
		e.Run("frames 2");
		Assert.False(MsgBoxF.gShowMsgBox);

		e.Run(TapReset);
		e.Run("frames 10");
		e.Run(TapYes);
		e.Run("frames 10");
		Assert.Equal(TxtF.getMsg("Setting_ConfirmReset"), MsgBoxF.gMessage);
		e.Run(TapNo);
		e.Run("frames 2");
		Assert.False(MsgBoxF.gShowMsgBox);
		Assert.Equal("Setting", e.SceneName);
		// Yes followed by No leaves both the player and the screen unchanged.
		Assert.Equal(lUserID, PubF.gUserID);

		e.Run(TapReset);
		e.Run("frames 10");
		e.Run(TapYes);
		e.Run("frames 10");
		e.Run(TapYes);
		e.Run("until LoginScr 5");
		e.Run("frames 2");
		// Only two Yes answers clear the user id and return to LoginScr, where the language
		// buttons show.
		Assert.Equal(0, PubF.gUserID);
		Assert.True(Play.Shows(e, "LG_btn_lang1"));

		// Started again before a new name: still a new player.
		e = Play.Start(lFolder);
		e.Run("frames 5");
		Assert.Equal("LoginScr", e.SceneName);
		Assert.Equal(0, PubF.gUserID);
	}

	[Fact]
	public void TermsOpenTheirLinkAndExitShowsTheAdThenQuits()
	{
		Engine e = Play.NewPlayer();
		OpenSetting(e);
		e.Run(TapService);
		Assert.Contains("open " + PubF.gServerAgreementLink, e.Out.ToString());

		e.Run(TapExit);
		// Exit shows one interstitial at once but quits only after frames have passed.
		Assert.Equal(1, Prime31.AdMobAndroid.interstitialsShown);
		Assert.False(e.Quit);
		e.Run("frames 25");
		Assert.True(e.Quit);
	}
}
