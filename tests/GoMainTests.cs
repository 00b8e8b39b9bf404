/*
 * Drives the map and the race card through an Engine using scripted commands: taps at fixed screen
 * points, frame steps, key presses and waits for a named scene. Each test then checks static
 * fields of GoMainF, GoRaceCardF, RunV and PubF, or the text on screen. ToRaceCard is the shared
 * route from the map to level 1's race card. The screens keep their state in static fields, so a
 * test can set those fields between commands to put a screen into a chosen state, as the replay
 * and level-up tests do.
 */
using Xunit;

public class GoMainTests
{
	// Button centres in the 960x640 layout (GoMainF.Init_Button, GoRaceCardF.Init_Button, PubF.gLButton*, MsgBoxF).
	const string TapSpot1 = "tap 173 163", TapSpot2 = "tap 350 163", TapNextPage = "tap 829 514", TapPrevPage = "tap 42 514";
	const string TapPanelClose = "tap 740 91", TapPanelStart = "tap 492 480", TapPanelReplay = "tap 711 398";
	/// <summary>
	/// TapBar2 is the same point as the Settings and Exit buttons in SettingTests, so what it does
	/// depends on the scene being shown.
	/// </summary>
	const string TapBar1 = "tap 60 606", TapBar2 = "tap 900 606", TapBar3 = "tap 180 606", TapBar4 = "tap 300 606", TapBar5 = "tap 420 606", TapBar8 = "tap 780 606";
	const string TapMissionClose = "tap 820 150", TapYes = "tap 539 511", TapNo = "tap 669 511";

	/// <summary>
	/// Opens level 1's panel, presses its start button and waits, with a limit of 50, for the
	/// GoRaceCard scene. The frame steps give the panel and the card time to draw before the next
	/// tap.
	/// </summary>
	static Engine ToRaceCard(Engine e)
	{
		e.Run(TapSpot1);
		e.Run("frames 20");
		e.Run(TapPanelStart);
		e.Run("until GoRaceCard 50");
		e.Run("frames 20");
		return e;
	}

	[Fact]
	public void RaceMapTurnsPagesAndOpensTheDetailOfOpenLevelsOnly()
	{
		Engine e = Play.NewPlayer();
		// The first page holds levels 1 to 10, so "10" is on screen and "11" is not.
		Assert.True(Play.Shows(e, "10") && !Play.Shows(e, "11"));
		e.Run(TapNextPage);
		e.Run("frames 2");
		Assert.True(Play.Shows(e, "11") && Play.Shows(e, "20") && !Play.Shows(e, "10"));
		// The right arrow stops at the last page, 41-50.
		for (int i = 0; i < 4; i++)
			e.Run(TapNextPage);
		e.Run("frames 2");
		Assert.True(Play.Shows(e, "41") && Play.Shows(e, "50"));
		e.Run(TapPrevPage);
		e.Run("frames 2");
		Assert.True(Play.Shows(e, "31") && Play.Shows(e, "40"));
		// From page 31-40, three left taps go to 21-30, then 11-20, then 1-10, where spots 1 and 2
		// are.
		for (int i = 0; i < 3; i++)
			e.Run(TapPrevPage);

		// Level 2 is locked.
		e.Run(TapSpot2);
		// gGoMainScreen stays 0, the bare map, because the new player's level is 1.
		Assert.Equal(0, GoMainF.gGoMainScreen);
		e.Run(TapSpot1);
		e.Run("frames 20");
		Assert.Equal(1, GoMainF.gGoMainScreen);
		foreach (string s in new[] { "The National Day Cup", "1000m", "Sha Tin", "Good", "Record" })
			Assert.True(Play.Shows(e, s), s);
		e.Run(TapPanelClose);
		Assert.Equal(0, GoMainF.gGoMainScreen);
		e.Run(TapSpot1);
		// Escape on the open panel closes it without raising the quit box, unlike escape on the
		// bare map in the next test.
		e.Run("key escape");
		Assert.Equal(0, GoMainF.gGoMainScreen);
		Assert.False(MsgBoxF.gShowMsgBox);
	}

	[Fact]
	public void MapButtonsOpenTheirScreensAndEscapeQuitsOnYes()
	{
		Engine e = Play.NewPlayer();
		// A tap near the middle of the map is expected to write an open command for a store page
		// to the engine's output.
		e.Run("tap 438 305");
		Assert.Contains("open https://play.google.com/store/apps/details?id=", e.Out.ToString());

		e.Run(TapBar1);
		e.Run("until UserInfo 50");
		e.Run("frames 2");
		e.Run(TapBar1);
		e.Run("until GoMain 50");
		Assert.Equal("GoMain", e.SceneName);
		e.Run(TapBar2);
		e.Run("until Setting 50");
		e.Run("frames 2");
		e.Run(TapBar1);
		e.Run("until GoMain 50");
		Assert.Equal("GoMain", e.SceneName);

		e.Run("frames 2");
		e.Run("key escape");
		e.Run("frames 30");
		Assert.Equal(TxtF.getMsg("Sys_QuitGame"), MsgBoxF.gMessage);
		// No closes the quit box and leaves the engine running; only the later Yes sets Quit.
		e.Run(TapNo);
		e.Run("frames 2");
		Assert.False(e.Quit);
		e.Run("key escape");
		e.Run("frames 30");
		e.Run(TapYes);
		e.Run("frames 2");
		Assert.True(e.Quit);
	}

	[Fact]
	public void RaceCardListsTheRunnersTakesAnotherHorseAndStartsTheRace()
	{
		Engine e = ToRaceCard(Play.NewPlayer());
		Assert.Equal("GoRaceCard", e.SceneName);
		for (int i = 1; i <= 12; i++)
			Assert.True(Play.Shows(e, "Horse " + i));
		// The player's level: the mission sheet opens by itself.
		Assert.Equal(1, GoRaceCardF.gGoRaceCardScreen);
		e.Run(TapMissionClose);
		Assert.Equal(0, GoRaceCardF.gGoRaceCardScreen);
		e.Run(TapBar8);
		Assert.Equal(1, GoRaceCardF.gGoRaceCardScreen);
		e.Run("key escape");
		Assert.Equal(0, GoRaceCardF.gGoRaceCardScreen);

		// Row 3 of the card.
		int lOld = ((GoRaceCardF)e.Script).lSelectDispHorseNo;
		// With rows 40 high and Horse 1's text at y 90, row 3 starts at 170, so y 190 falls inside
		// it.
		e.Run("tap 100 190");
		Assert.Equal(3, ((GoRaceCardF)e.Script).lSelectDispHorseNo);
		Assert.Equal(PubF.gUserID, RaceF.gRAC_USR_ID[3]);
		Assert.Equal(0, RaceF.gRAC_USR_ID[lOld]);

		e.Run(TapBar2);
		e.Run("until PlayGround_HK_SaiTin 50");
		Assert.Equal("PlayGround_HK_SaiTin", e.SceneName);
		// Starting the race hands the chosen row to RunV: horse 3 becomes the user's and is no
		// longer computer controlled.
		Assert.Equal(3, RunV.gRacUserControlHorse);
		Assert.False(RunV.gRacComputerControl[3]);
	}

	[Fact]
	public void RaceCardBelowThePlayersLevelOpensWithoutTheMissionSheet()
	{
		Engine e = Play.NewPlayer();
		PubF.gUserGoLevel = 2;
		ToRaceCard(e);
		Assert.Equal(0, GoRaceCardF.gGoRaceCardScreen);
	}

	[Fact]
	public void RaceCardViewsZoomScrollVideoAndBack()
	{
		Engine e = ToRaceCard(Play.NewPlayer());
		e.Run(TapMissionClose);
		e.Run(TapBar3);
		Assert.Equal(0, GoRaceCardF.gGoRaceCardInfo);
		e.Run(TapBar3);
		// TapBar3 toggles gGoRaceCardInfo, so the second tap gives 1.
		Assert.Equal(1, GoRaceCardF.gGoRaceCardInfo);

		// Twelve rows of 40 fit the card: a drag leaves it in place.
		e.Run("drag 400 400 400 200");
		e.Run("frames 10");
		Assert.Contains("\"Horse 1\" 69,90 ", e.ScreenText());
		e.Run(TapBar4);
		e.Run("frames 1");
		Assert.Equal(60, GoRaceCardF.gHeight);
		Assert.False(Play.Shows(e, "Horse 12"));
		// Rows of 60 don't: the drag scrolls to the end of the card, and a tap hits the row shown.
		e.Run("drag 400 400 400 200");
		e.Run("frames 10");
		// After the scroll, Horse 12's text sits at y 514, so the tap at y 540 lands on its row.
		Assert.Contains("\"Horse 12\" 69,514 ", e.ScreenText());
		e.Run("tap 100 540");
		Assert.Equal(12, ((GoRaceCardF)e.Script).lSelectDispHorseNo);

		e.Run(TapBar5);
		e.Run("frames 30");
		Assert.Equal(TxtF.getMsg("GoRace_ConfirmYoutube"), MsgBoxF.gMessage);
		e.Run(TapYes);
		// Yes on the video question writes an open command built from RunV.gRacYoutube.
		Assert.Contains("open https://youtu.be/" + RunV.gRacYoutube, e.Out.ToString());

		e.Run(TapBar1);
		e.Run("until GoMain 50");
		Assert.Equal("GoMain", e.SceneName);
	}

	[Fact]
	public void BestTimeReplayOpensTheCardInReplayModeAndReplaysTheRace()
	{
		string lFolder = Play.NewFolder();
		Engine e = Play.NewPlayer(lFolder);
		// No stored time: the replay button does nothing.
		e.Run(TapSpot1);
		e.Run("frames 20");
		e.Run(TapPanelReplay);
		Assert.Equal("GoMain", e.SceneName);

		// A time is stored for level 1 and the engine is restarted, so the map loads the record;
		// the panel then shows the horse and the replay button opens the card.
		GoMainF.gGRA_UserRaceTime[1] = 58230;
		GoMainF.gGRA_HOR_No[1] = 5;
		GoMainF.gGRA_ResultNo[1] = 1;
		GoMainF.gGRA_HOR_Name[1] = "Best Horse";
		GoMainF.gGRA_RaceStr[1] = "246810~0~0~15~-1~";
		SaveDataF.SaveGoLevelRaceRecord(1);
		e = Play.Start(lFolder);
		e.Run("until GoMain 10");
		e.Run(TapSpot1);
		e.Run("frames 20");
		Assert.True(Play.Shows(e, "Best Horse"));
		e.Run(TapPanelReplay);
		e.Run("until GoRaceCard 50");
		e.Run("frames 2");
		Assert.Equal("GoRaceCard", e.SceneName);
		Assert.True(GoMainF.gRaceReplayMode);
		Assert.Equal(0, GoRaceCardF.gGoRaceCardInfo);
		// In replay mode the card opens on the stored horse, number 5.
		Assert.Equal(5, ((GoRaceCardF)e.Script).lSelectDispHorseNo);
		// No other horse can be taken in a replay.
		e.Run("tap 100 110");
		Assert.Equal(5, ((GoRaceCardF)e.Script).lSelectDispHorseNo);

		e.Run(TapBar2);
		e.Run("until PlayGround_HK_SaiTin 50");
		Assert.Equal("PlayGround_HK_SaiTin", e.SceneName);
		Assert.True(RunV.gRacReplayMode);
		Assert.Equal(5, RunV.gRacUserControlHorse);
		// The text before the first tilde of the stored race string is what PubF.gRndSeed holds
		// once the race starts.
		Assert.Equal("246810", PubF.gRndSeed);
	}

	[Fact]
	public void LevelUpOverlayClosesOnATapAndTurnsToTheNewLevelsPage()
	{
		Engine e = ToRaceCard(Play.NewPlayer());
		// As GoRaceResultF leaves it after level 10 is won.
		GoMainF.gSelectGoLevel = 10;
		PubF.gUserGoLevel = 11;
		GoMainF.gGoMainScreen = 3;
		e.Run("key escape");
		e.Run(TapBar1);
		e.Run("until GoMain 50");
		e.Run("frames 2");
		Assert.Equal(3, GoMainF.gGoMainScreen);
		// The overlay still shows level 10's page, 1-10. The tap closes it and moves lStartLevel
		// to 11, the first level of page 11-20.
		Assert.True(Play.Shows(e, "10") && !Play.Shows(e, "20"));
		e.Run("tap 480 300");
		e.Run("frames 2");
		Assert.Equal(0, GoMainF.gGoMainScreen);
		Assert.Equal(11, ((GoMainF)e.Script).lStartLevel);
		Assert.True(Play.Shows(e, "11") && Play.Shows(e, "20"));
	}
}
