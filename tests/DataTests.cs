/*
 * Checks the static race tables and the saved level records directly, without driving any screen.
 * The race list is loaded under each language setting and compared at fixed indexes. A level
 * record written through SaveDataF is read back after Play.Start restarts with the same folder.
 */
using Xunit;

public class DataTests
{
	[Theory]
	[InlineData(1, "精英碗", "沙田")]
	[InlineData(2, "The Premier Bowl", "Sha Tin")]
	[InlineData(3, "精英碗", "沙田")]
	public void RaceListIsReadInEachLanguage(int lLang, string lName2, string lCourse2)
	{
		Play.Start();
		PubF.gLang = lLang;
		GoRaceF.getGO_RaceList();
		Assert.Equal(lName2, GoRaceF.gGRA_Desc[2]);
		Assert.Equal(lCourse2, GoRaceF.gGRA_Racecourse[2]);
		Assert.Equal(1200, GoRaceF.gGRA_Distance[2]);
		// Languages 1 and 3 give the same name and course for race 2 but different names for race
		// 3, so this line tells all three apart.
		Assert.Equal(lLang == 2 ? "The Hong Kong Macau Trophy" : (lLang == 1 ? "港澳盃" : "港澳杯"), GoRaceF.gGRA_Desc[3]);
	}

	[Fact]
	public void LevelRecordIsSavedAndReadBack()
	{
		string lFolder = Play.NewFolder();
		Play.Start(lFolder);
		SaveDataF.CheckNewSave();
		GoMainF.gGRA_UserResult[7] = "001000000100";
		GoMainF.gGRA_UserRaceTime[7] = 83450;
		GoMainF.gGRA_HOR_No[7] = 3;
		GoMainF.gGRA_ResultNo[7] = 1;
		GoMainF.gGRA_HOR_Name[7] = "快樂駒";
		GoMainF.gGRA_RaceStr[7] = "123456~0~0~15~0~~";
		SaveDataF.SaveGoLevelRaceRecord(7);

		// Read back after a restart.
		Play.Start(lFolder);
		// CheckNewSave runs again after the restart, before any level record is read.
		SaveDataF.CheckNewSave();
		SaveDataF.GetGoLevelRaceRecord(7);
		Assert.Equal("001000000100", GoMainF.gGRA_UserResult[7]);
		Assert.Equal(83450, GoMainF.gGRA_UserRaceTime[7]);
		Assert.Equal(3, GoMainF.gGRA_HOR_No[7]);
		Assert.Equal(1, GoMainF.gGRA_ResultNo[7]);
		Assert.Equal("快樂駒", GoMainF.gGRA_HOR_Name[7]);
		Assert.Equal("123456~0~0~15~0~~", GoMainF.gGRA_RaceStr[7]);
		Assert.Equal(2, PubF.getGoLevelStar(7));

		// A level never saved reads as twelve zeros.
		SaveDataF.GetGoLevelRaceRecord(8);
		Assert.Equal("000000000000", GoMainF.gGRA_UserResult[8]);
	}
}
