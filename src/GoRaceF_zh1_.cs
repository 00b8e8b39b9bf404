using UnityEngine;

public partial class GoRaceF : MonoBehaviour
{
	public static string[] getGO_RaceDetail_451To500(int lGRD_No)
	{
		// lGRD_No must be 0 to 500, or indexing throws.
		string[,] raceDetail = new string[501, RaceF.gNoofRacingHorse + 1];
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
}
