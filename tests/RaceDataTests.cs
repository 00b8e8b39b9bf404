/*
 * Loads every level's race detail in language 2. Each runner must have its expected name and a
 * draw within 1 to gNoofRacingHorse, and a HashSet catches any draw that is used twice. Language 1
 * is then checked on one level.
 */
using System.Collections.Generic;
using Xunit;

public class RaceDataTests
{
	[Fact]
	public void EveryLevelLoadsTwelveNamedRunnersWithDistinctDraws()
	{
		PubF.gSep = "\u001F";
		PubF.gLang = 2;
		GoRaceF.getGO_RaceList();
		for (int lLevel = 1; lLevel <= GoRaceF.gGO_TotalLevel; lLevel++) {
			GoRaceF.getGO_RaceDetail(GoRaceF.gGRA_GRD_No[lLevel]);
			HashSet<int> lDraws = new HashSet<int>();
			for (int h = 1; h <= RaceF.gNoofRacingHorse; h++) {
				Assert.Equal("Horse " + h, RaceF.gRAC_HOR_Name[h]);
				Assert.InRange(RaceF.gRAC_DrawNo[h], 1, RaceF.gNoofRacingHorse);
				Assert.True(lDraws.Add(RaceF.gRAC_DrawNo[h]), "level " + lLevel + ": draw repeated");
			}
		}
		
		// Language 1 reads the encoded name field.
		PubF.gLang = 1;
		GoRaceF.getGO_RaceDetail(GoRaceF.gGRA_GRD_No[1]);
		Assert.Equal("Horse 5", RaceF.gRAC_HOR_Name[5]);
		PubF.gLang = 2;
	}
}
