using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class RaceTests
{
	// Button centres in the 960x640 layout (GoMainF, GoRaceCardF and MainF.Init_Button, PubF.gLButton*, MsgBoxF).
	const string TapSpot1 = "tap 173 163", TapNextPage = "tap 829 514", TapPanelStart = "tap 492 480", TapPanelReplay = "tap 711 398";
	const string TapMissionClose = "tap 820 150", TapBar1 = "tap 60 606", TapBar2 = "tap 900 606", TapGraphics = "tap 438 297";
	const string TapStartingLearningClose = "tap 456 431", TapSpeedLearningClose = "tap 480 274";
	const string TapUp = "tap 797 447", TapDown = "tap 167 447", TapLeft = "tap 342 372", TapRight = "tap 620 372";
	const string TapLast400 = "tap 879 40", TapReplayView = "tap 73 46";
	const string TapYes = "tap 539 511", TapNo = "tap 669 511", TapMsgClose = "tap 815 58";
	// A stored race's seed: the same race each run.
	const string Seed = "20261214";

	static int User { get { return RunV.gRacUserControlHorse; } }

	static float Leader { get { return RunV.gRacRunHor[RunV.gRacRunSortHor[1]]; } }

	static string Result()
	{
		return string.Join(" ", Enumerable.Range(1, 12).Select(i => RunV.gRacRunResult[i] + ":" + RunV.gRacRunTime[RunV.gRacRunResult[i]]));
	}

	static void Until(Engine e, System.Func<bool> lDone)
	{
		for (int i = 0; i < 3000 && !lDone(); i++)
			e.Run("frames 1");
	}

	/// <summary>
	/// The player pushes the speed button (the whip in the final straight) every lEvery frames
	/// until the race is over, then the finish replay runs to GoRaceResult.
	/// </summary>
	static void Ride(Engine e, int lEvery)
	{
		for (int i = 0; i < 2000 && e.Script is MainF && RunV.gRacMode == 1; i++) {
			e.Run(TapUp);
			e.Run("frames " + (lEvery - 2));
		}
		e.Run("until GoRaceResult 3000");
	}

	/// <summary>
	/// From the race map, level lLevel's race card and Start; the race scene at the gate.
	/// </summary>
	static void StartLevel(Engine e, int lLevel, string lSpot, string lScene)
	{
		PubF.gRndServerSeed = Seed;
		for (int i = 0; i < (lLevel - 1) / 10; i++)
			e.Run(TapNextPage);
		e.Run(lSpot);
		e.Run("frames 20");
		e.Run(TapPanelStart);
		e.Run("until GoRaceCard 50");
		e.Run("frames 20");
		if (lLevel == PubF.gUserGoLevel)
			e.Run(TapMissionClose);
		e.Run(TapBar2);
		e.Run("until " + lScene + " 50");
		e.Run("frames 5");
	}

	/// <summary>
	/// Level 1 for a new player: both tutorial boxes closed and the gate stop pressed; ends as the
	/// gate opens.
	/// </summary>
	static Engine Level1Race(string lFolder = null)
	{
		Engine e = Play.NewPlayer(lFolder);
		StartLevel(e, 1, TapSpot1, "PlayGround_HK_SaiTin");
		e.Run(TapStartingLearningClose);
		e.Run("frames 40");
		e.Run(TapUp);
		Until(e, () => RunV.gRacStatus == 7);
		e.Run(TapSpeedLearningClose);
		Until(e, () => RunV.gRacStatus == 8);
		return e;
	}

	[Fact]
	public void Level1RaceRunsFromTheCardToTheResultAndItsReplaysRepeatIt()
	{
		string lFolder = Play.NewFolder();
		Engine e = Level1Race(lFolder);
		Ride(e, 6);
		Assert.Equal("GoRaceResult", e.SceneName);
		string lLive = Result();
		Assert.Equal(12, Enumerable.Range(1, 12).Select(i => RunV.gRacRunResult[i]).Where(h => h >= 1 && h <= 12).Distinct().Count());
		for (int i = 1; i < 12; i++) {
			long a = RunV.gRacRunTime[RunV.gRacRunResult[i]], b = RunV.gRacRunTime[RunV.gRacRunResult[i + 1]];
			Assert.True(a > 0 && b >= a, lLive);
			// The margin is how far the next horse was behind when this one passed the post: at
			// over 10 m/s, more than a hundredth of a metre for each millisecond between them.
			Assert.True(RunV.gRacRunWinDistance[RunV.gRacRunResult[i]] >= b - a, i + ": " + RunV.gRacRunWinDistance[RunV.gRacRunResult[i]] + " for " + (b - a) + " ms");
		}
		e.Run("frames 30");
		Assert.True(Play.Shows(e, RaceF.gRAC_HOR_Name[RunV.gRacRunResult[1]]));
		Assert.True(Play.Shows(e, RunF.DispRacTime(RunV.gRacRunTime[RunV.gRacRunResult[1]], 2)));

		// Replay, once the mission and the ad box are closed: the same race again.
		Assert.Equal(User, RunV.gRacRunResult[1]);
		e.Run("key escape");
		e.Run("frames 30");
		e.Run("key escape");
		e.Run(TapBar2);
		e.Run("until PlayGround_HK_SaiTin 50");
		Assert.True(RunV.gRacReplayMode);
		e.Run("until GoRaceResult 3000");
		Assert.Equal(lLive, Result());

		// The win is the level's best time: after a restart, its replay button on the race map.
		e = Play.Start(lFolder);
		e.Run("until GoMain 10");
		e.Run(TapSpot1);
		e.Run("frames 20");
		e.Run(TapPanelReplay);
		e.Run("until GoRaceCard 50");
		e.Run("frames 20");
		e.Run(TapBar2);
		e.Run("until PlayGround_HK_SaiTin 50");
		e.Run("until GoRaceResult 3000");
		Assert.Equal(lLive, Result());
	}

	[Fact]
	public void PushingMoreOftenShortensThePlayersTimeOnTheDirt()
	{
		long[] lTime = new long[2];
		for (int n = 0; n < 2; n++) {
			Engine e = Play.NewPlayer();
			PubF.gUserGoLevel = 50;
			StartLevel(e, 19, "tap 173 453", "PlayGround_HK_SaiTin");
			Assert.Equal(3, RunV.gRacLand);
			e.Run(TapUp);
			Ride(e, n == 0 ? 6 : 10);
			lTime[n] = RunV.gRacRunTime[User];
		}
		Assert.True(lTime[0] > 0 && lTime[1] > lTime[0], lTime[0] + " " + lTime[1]);
	}

	[Fact]
	public void ButtonsDriveThePlayersHorseAtHappyValleyInLowDisplay()
	{
		Engine e = Play.NewPlayer();
		e.Run(TapBar2);
		e.Run("until Setting 50");
		e.Run(TapGraphics);
		e.Run(TapBar1);
		e.Run("frames 5");
		e.Run("key escape");
		e.Run("until GoMain 100");
		Assert.Equal(1, PubF.gDisplayLevel);
		PubF.gUserGoLevel = 50;
		StartLevel(e, 43, "tap 524 143", "PlayGroun_HK_HappyValley");

		e.Run(TapUp);
		e.Run("frames 2");
		Assert.True(RunV.gRacRunGateDelate_Store < 300);
		Assert.True(Play.Shows(e, "Start rate"));
		Until(e, () => RunV.gRacStatus == 8);
		e.Run("frames 20");
		float lSpeed = RunV.gRacRunCurSpeed[User];
		e.Run(TapUp);
		e.Run(TapUp);
		e.Run("frames 8");
		Assert.True(RunV.gRacRunCurSpeed[User] > lSpeed);

		// Left and right only in the straight's window.
		Until(e, () => { e.Run(TapUp); return RunV.gRacRunHor[User] >= RunV.gRacControlLFStart; });
		e.Run("frames 8");
		float lVer = RunV.gRacRunVer[User];
		e.Run(TapLeft);
		e.Run("frames 8");
		Assert.True(RunV.gRacRunVer[User] > lVer);
		lVer = RunV.gRacRunVer[User];
		e.Run(TapRight);
		e.Run("frames 8");
		Assert.True(RunV.gRacRunVer[User] < lVer);
		lSpeed = RunV.gRacRunCurSpeed[User];
		e.Run(TapDown);
		e.Run(TapDown);
		e.Run("frames 8");
		Assert.True(RunV.gRacRunCurSpeed[User] < lSpeed);

		// In the final run the same button is the whip.
		Until(e, () => RunV.gRacRunHor[User] >= RunV.gRacRunDistance[4]);
		lSpeed = RunV.gRacRunCurSpeed[User];
		e.Run(TapUp);
		e.Run("frames 8");
		Assert.EndsWith("5", (string)RunV.gRacStoreAction[RunV.gRacStoreAction.length - 1]);
		Assert.True(RunV.gRacRunCurSpeed[User] > lSpeed);
	}

	[Fact]
	public void PauseHoldsTheRaceQuitRunsTheRestAndTheReplaySkips()
	{
		Engine e = Level1Race();
		// Steps of 45 ms keep up with the frames: 22 in 20 frames of 50 ms.
		long lTotal = RunV.gRacTotalTime;
		e.Run("frames 20");
		Assert.True(RunV.gRacTotalTime - lTotal >= 22 * RunV.gRacTimeFlag, (RunV.gRacTotalTime - lTotal).ToString());
		e.Run("pause");
		Assert.Equal(TxtF.getMsg("GoRace_Pause"), MsgBoxF.gMessage);
		float lLeader = Leader;
		e.Run("frames 20");
		Assert.Equal(lLeader, Leader);
		e.Run(TapMsgClose);
		e.Run("frames 5");
		Assert.True(Leader > lLeader);

		e.Run(TapLast400);
		e.Run("frames 30");
		Assert.Equal(TxtF.getMsg("GoRace_ConfirmRaceQuit"), MsgBoxF.gMessage);
		e.Run(TapNo);
		e.Run("frames 2");
		Assert.Equal(1, RunV.gRacMode);
		e.Run(TapLast400);
		e.Run("frames 30");
		e.Run(TapYes);
		e.Run("frames 2");
		// The rest of the race in one frame, then its finish replayed; Escape skips that.
		Assert.Equal(2, RunV.gRacMode);
		Assert.True(RunV.gRacRunResult[12] > 0);
		string lLive = Result();
		e.Run("key escape");
		e.Run("frames 5");
		Assert.Equal("GoRaceResult", e.SceneName);
		Assert.Single(Regex.Matches(e.Out.ToString(), "scene GoRaceResult"));

		// Watching the replay: the broadcast view, and the last 400 m button runs on at once.
		e.Run("key escape");
		e.Run("frames 30");
		e.Run("key escape");
		e.Run(TapBar2);
		e.Run("until PlayGround_HK_SaiTin 50");
		e.Run(TapReplayView);
		Assert.False(RunV.gRacControlView);
		Until(e, () => Leader > 0);
		e.Run(TapLast400);
		e.Run("frames 1");
		Assert.True(Leader >= RunV.gRacRunDistance[4]);
		e.Run("until GoRaceResult 3000");
		Assert.Equal(lLive, Result());
	}
}
