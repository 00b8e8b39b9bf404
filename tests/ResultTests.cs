using System;
using Xunit;

public class ResultTests
{
	// Button centres in the 960x640 layout (GoMainF, GoRaceCardF, MainF, GoRaceResultF, AdvViewF, MsgBoxF, PubF.gLButton*).
	const string TapSpot1 = "tap 173 163", TapSpot8 = "tap 350 455", TapPanelStart = "tap 492 480";
	const string TapBar1 = "tap 60 606", TapBar2 = "tap 900 606", TapMissionClose = "tap 820 150";
	const string TapStartTutorial = "tap 300 500", TapGate = "tap 797 447", TapSpeedTutorial = "tap 480 250", TapQuit = "tap 878 40";
	const string TapRetry = "tap 480 480", TapRetryClose = "tap 885 91", TapWatch = "tap 438 256", TapAdvClose = "tap 673 88";
	const string TapYes = "tap 539 511", TapMsgClose = "tap 815 58";
	static readonly string[] TapStyle = { null, "tap 164 390", "tap 248 390", "tap 332 390", "tap 416 390" };

	/// <summary>
	/// From GoMain: the race of the spot on the race card, then RunToResult.
	/// </summary>
	static void RaceToResult(Engine e, string lSpot, bool lWin, float lGate = 90, long lTime = 0, int lHorse = 0, bool lSkip = false)
	{
		e.Run(lSpot);
		e.Run("frames 20");
		e.Run(TapPanelStart);
		e.Run("until GoRaceCard 50");
		e.Run("frames 20");
		if (GoRaceCardF.gGoRaceCardScreen == 1)
			e.Run(TapMissionClose);
		if (lHorse > 0)
			e.Run("tap 100 " + (110 + (lHorse - 1) * 40));
		e.Run(TapBar2);
		RunToResult(e, lWin, lGate, lTime, lSkip);
	}

	/// <summary>
	/// The race run past the gate and quit (the rest runs at once), then the finish as the race
	/// leaves it for a win or a loss of the player's horse, with its start rate lGate and, in a
	/// win, its time (lTime, or just before the second horse's); with lSkip, Escape skips the
	/// finish replay.
	/// </summary>
	static void RunToResult(Engine e, bool lWin, float lGate = 90, long lTime = 0, bool lSkip = false)
	{
		e.Run("until PlayGround_HK_SaiTin 50");
		MainF m = (MainF)e.Script;
		for (int i = 0; i < 100 && !m.lGateDelateOK; i++) {
			e.Run(TapStartTutorial);
			e.Run(TapGate);
		}
		for (int i = 0; i < 100 && RunV.gRacStatus < 8; i++)
			e.Run(TapSpeedTutorial);
		e.Run("frames 10");
		e.Run(TapQuit);
		e.Run("frames 30");
		e.Run(TapYes);
		e.Run("frames 2");
		// The rest of the race has run; its finish replay leads to GoRaceResult.
		int u = RunV.gRacUserControlHorse, p = Array.IndexOf(RunV.gRacRunResult, u);
		int q = lWin ? 1 : (p == 1 ? 2 : p);
		RunV.gRacRunResult[p] = RunV.gRacRunResult[q];
		RunV.gRacRunResult[q] = u;
		if (lWin)
			RunV.gRacRunTime[u] = lTime > 0 ? lTime : RunV.gRacRunTime[RunV.gRacRunResult[2]] - 10;
		RunV.gRacRunGateDelate_ToServer = lGate;
		if (lSkip)
			e.Run("key escape");
		e.Run("until GoRaceResult 3000");
		e.Run("frames 5");
	}

	static void TapRect(Engine e, object lRect)
	{
		UnityEngine.Rect r = (UnityEngine.Rect)lRect;
		e.Run("tap " + (int)(r.x + r.width / 2) + " " + (int)(r.y + r.height / 2));
	}

	[Fact]
	public void LostRaceShowsMissionsRetryOfferStylesAndTheTable()
	{
		Engine e = Play.NewPlayer();
		RaceToResult(e, TapSpot1, false);
		Assert.Equal(4, GoRaceResultF.gRaceResultScreen);
		e.Run(TapMissionClose);
		Assert.Equal(2, GoRaceResultF.gRaceResultScreen);

		// No coins: a message, nothing spent, no race.
		e.Run(TapRetry);
		e.Run("frames 30");
		Assert.Equal(TxtF.getMsg("User_NoCoin", "0"), MsgBoxF.gMessage);
		e.Run(TapMsgClose);
		Assert.Equal(0, PubF.gCoin);
		Assert.Equal("GoRaceResult", e.SceneName);

		int u = RunV.gRacUserControlHorse;
		for (int i = 1; i <= 4; i++) {
			e.Run(TapStyle[i]);
			Assert.Equal(i, RunV.gRacRetryRunningMethod);
			Assert.StartsWith(i.ToString(), RaceF.gRAC_HOR_RunningMethod[u]);
		}
		e.Run(TapRetryClose);
		Assert.Equal(0, GoRaceResultF.gRaceResultScreen);

		// One row of 60 a place: nine fit, the drag brings up the last.
		int[] r = RunV.gRacRunResult;
		string s = e.ScreenText();
		for (int i = 1; i <= 9; i++)
			Assert.Contains("\"Horse " + r[i] + "\" 133," + (30 + i * 60) + " ", s);
		Assert.Contains("\"" + RunF.DispRacTime(RunV.gRacRunTime[r[1]], 2) + "\" 320,90 ", s);
		Assert.False(Play.Shows(e, "Horse " + r[12]));
		e.Run("drag 400 400 400 200");
		e.Run("frames 2");
		Assert.True(Play.Shows(e, "Horse " + r[12]) && !Play.Shows(e, "Horse " + r[1]));
		Assert.Contains("\"12\" 5,", e.ScreenText());

		e.Run("key escape");
		e.Run("until GoMain 20");
		Assert.Equal("GoMain", e.SceneName);
	}

	[Fact]
	public void RetrySpendsCoinsForGoodAndRunsTheRaceAgain()
	{
		string lFolder = Play.NewFolder();
		Engine e = Play.NewPlayer(lFolder);
		PubF.gCoin = 3;
		// Level 8's first win is its best time; a start rate under 80 % misses its mission.
		PubF.gUserGoLevel = 8;
		RaceToResult(e, TapSpot8, true, 70);
		Assert.True(Play.Shows(e, TxtF.Race_WorldRecordTime));
		e.Run(TapMissionClose);
		e.Run(TapRetry);
		e.Run("until PlayGround_HK_SaiTin 20");
		Assert.Equal("PlayGround_HK_SaiTin", e.SceneName);
		Assert.False(RunV.gRacReplayMode);
		Assert.Equal(1, RunV.gRacRetryTime);
		Assert.Equal(3 - PubF.gCoinToRetry, PubF.gCoin);
		// The retry lost: no record beside its winner.
		RunToResult(e, false);
		Assert.False(Play.Shows(e, TxtF.Race_WorldRecordTime));

		Play.Start(lFolder).Run("until GoMain 10");
		Assert.Equal(3 - PubF.gCoinToRetry, PubF.gCoin);
	}

	[Fact]
	public void WonRaceAtThePlayersLevelLevelsUpAndTheWatchedOfferSavesTheRace()
	{
		string lFolder = Play.NewFolder();
		Engine e = Play.NewPlayer(lFolder);
		RaceToResult(e, TapSpot1, true, lSkip: true);
		long lTime = RunV.gRacRunTime[RunV.gRacUserControlHorse];
		// The mission sheet first, from the one load of the result scene.
		Assert.Equal(4, GoRaceResultF.gRaceResultScreen);
		Assert.Equal(lTime, GoMainF.gGRA_UserRaceTime[1]);
		Assert.Equal(1, PubF.gUserNoofStar);
		Assert.Equal(2, PubF.gUserGoLevel);
		Assert.Equal(3, GoMainF.gGoMainScreen);

		e.Run(TapMissionClose);
		Assert.True(AdvViewF.gShowAdvView);
		e.Run(TapWatch);
		e.Run("frames 2");
		Assert.False(AdvViewF.gShowAdvView);
		Assert.Equal(1, PubF.gCoin);
		Assert.Equal(TxtF.getMsg("SaveRecord_Success"), MsgBoxF.gMessage);
		e.Run("frames 30");
		e.Run(TapMsgClose);
		e.Run(TapBar1);
		e.Run("until GoMain 20");
		Assert.Equal("GoMain", e.SceneName);
		Assert.Equal(3, GoMainF.gGoMainScreen);

		e = Play.Start(lFolder);
		e.Run("until GoMain 10");
		e.Run("frames 2");
		Assert.Equal(2, PubF.gUserGoLevel);
		Assert.Equal(1, PubF.gUserNoofStar);
		Assert.Equal(1, PubF.gCoin);
		Assert.Equal(lTime, GoMainF.gGRA_UserRaceTime[1]);
		Assert.Equal("1", SaveDataF.getKey("OR"));
		Assert.StartsWith("1" + PubF.gSep, SaveDataF.getKey("GR1"));
	}

	[Fact]
	public void WonRaceBelowThePlayersLevelKeepsTheBestAndOneStarAndTheOfferClosesEmpty()
	{
		Engine e = Play.NewPlayer();
		PubF.gUserGoLevel = 2;
		RaceToResult(e, TapSpot1, true);
		int u = RunV.gRacUserControlHorse;
		long lTime = RunV.gRacRunTime[u];
		Assert.Equal(0, GoRaceResultF.gRaceResultScreen);
		Assert.True(AdvViewF.gShowAdvView);
		Assert.Equal(lTime, GoMainF.gGRA_UserRaceTime[1]);
		Assert.Contains(PubF.gSep + lTime + PubF.gSep, SaveDataF.getKey("RR1"));
		Assert.Equal(1, PubF.gUserNoofStar);
		Assert.Equal(2, PubF.gUserGoLevel);
		e.Run(TapAdvClose);
		Assert.False(AdvViewF.gShowAdvView);
		Assert.Equal(0, PubF.gCoin);
		Assert.Equal("", SaveDataF.getKey("OR"));

		// The same horse, slower: no second star, the best time stays.
		e.Run(TapBar1);
		e.Run("until GoMain 20");
		RaceToResult(e, TapSpot1, true, 90, lTime + 100, u);
		Assert.Equal(u, RunV.gRacUserControlHorse);
		Assert.Equal(1, PubF.gUserNoofStar);
		Assert.Equal(lTime, GoMainF.gGRA_UserRaceTime[1]);
		e.Run("key escape");
		Assert.False(AdvViewF.gShowAdvView);
		Assert.Equal("", SaveDataF.getKey("OR"));
		Assert.Equal("GoRaceResult", e.SceneName);
	}

	[Fact]
	public void LevelUpWaitsForEveryMissionHorseAndAMissedMissionOffersARetry()
	{
		// Level 8: won with horses 6 and 11, each with a start rate of 80 % or more.
		Engine e = Play.NewPlayer();
		PubF.gUserGoLevel = 8;
		RaceToResult(e, TapSpot8, true, 90);
		Assert.Equal(6, RunV.gRacUserControlHorse);
		Assert.Equal(1, PubF.gUserNoofStar);
		Assert.Equal(8, PubF.gUserGoLevel);
		e.Run(TapMissionClose);
		e.Run(TapAdvClose);
		e.Run(TapBar1);
		e.Run("until GoMain 20");

		RaceToResult(e, TapSpot8, true, 70);
		Assert.Equal(11, RunV.gRacUserControlHorse);
		Assert.Equal(1, PubF.gUserNoofStar);
		e.Run(TapMissionClose);
		Assert.Equal(2, GoRaceResultF.gRaceResultScreen);
		Assert.False(AdvViewF.gShowAdvView);
		e.Run(TapRetryClose);
		e.Run(TapBar1);
		e.Run("until GoMain 20");

		RaceToResult(e, TapSpot8, true, 90);
		Assert.Equal(2, PubF.gUserNoofStar);
		Assert.Equal(9, PubF.gUserGoLevel);
		Assert.Equal(3, GoMainF.gGoMainScreen);
	}

	[Fact]
	public void UserInfoShowsThePlayerReplaysASavedRaceAndDeletesIt()
	{
		Engine e = Play.NewPlayer();
		RaceToResult(e, TapSpot1, false);
		// What the save offer's reward writes (AdvViewF.FinishAdvView).
		SaveDataF.SaveGoRaceRecord();
		e.Run(TapMissionClose);
		e.Run(TapRetryClose);
		e.Run(TapBar1);
		e.Run("until GoMain 20");
		e.Run("frames 2");
		// The retry offer's Close left GoMain on the race's panel.
		e.Run("key escape");
		e.Run(TapBar1);
		e.Run("until UserInfo 20");
		e.Run("frames 2");
		Assert.Contains("\"Rider\" 175,57 ", e.ScreenText());
		Assert.Contains("\"0" + TxtF.User_PCS + "\" 175,107 ", e.ScreenText());

		e.Run(TapBar2);
		e.Run("frames 1");
		Assert.Equal(4, UserInfoF.gUserInfoScreen);
		Assert.True(Play.Shows(e, "The National Day Cup"));
		TapRect(e, ((UserInfoF)e.Script).ButSaveDataReplay[1]);
		e.Run("until GoRaceCard 20");
		e.Run("frames 2");
		Assert.True(GoMainF.gSaveRecordReplayMode);
		e.Run(TapBar2);
		e.Run("until PlayGround_HK_SaiTin 20");
		Assert.True(RunV.gRacReplayMode);
		e.Run("until GoRaceResult 3000");
		e.Run("frames 5");
		e.Run(TapMissionClose);
		e.Run(TapRetryClose);
		e.Run(TapBar1);
		e.Run("until UserInfo 20");
		e.Run("frames 2");
		Assert.Equal(4, UserInfoF.gUserInfoScreen);
		Assert.True(Play.Shows(e, "The National Day Cup"));

		TapRect(e, ((UserInfoF)e.Script).ButSaveDataDelete[1]);
		e.Run("frames 30");
		Assert.Equal(TxtF.getMsg("SaveData_ConfirmDelete"), MsgBoxF.gMessage);
		e.Run(TapYes);
		e.Run("frames 2");
		Assert.Equal("", SaveDataF.getKey("GR1"));
		Assert.False(Play.Shows(e, "The National Day Cup"));

		e.Run("key escape");
		e.Run(TapBar1);
		e.Run("until GoMain 20");
		Assert.Equal("GoMain", e.SceneName);
	}
}
