/*
 * Holds the data for one race as static, process-wide parallel arrays, one slot per runner, which
 * any code can read or write without an instance of the component. Each array is sized once, when
 * the class is first initialised, to gNoofRacingHorse plus one. Runner data sits in slots 1 to
 * gNoofRacingHorse, so one index ties together a runner's entry, rider and horse values across
 * every array. ClearRacingData blanks those slots so the arrays can be reused for the next race;
 * it never writes slot 0 and leaves gRaceWeather unchanged.
 */
using UnityEngine;

[System.Serializable]
public class RaceF : MonoBehaviour
{
	/// <summary>
	/// Resets slots 1 through the current gNoofRacingHorse of every per-runner array: numbers to 0,
	/// IDs to 0L and text to string.Empty. With the default count of 12 it writes indices 1 to 12
	/// of each 13-slot array. The loop bound is read at call time, so the count must stay at or
	/// below the array length minus one, or the first out-of-range write throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static void ClearRacingData()
	{
		for (int i = 1; i <= RaceF.gNoofRacingHorse; i++)
		{
			RaceF.gRAC_No[i] = 0;
			RaceF.gRAC_HOR_ID[i] = 0L;
			RaceF.gRAC_USR_ID[i] = 0L;
			RaceF.gRAC_DrawNo[i] = 0;
			// Text slots are set to string.Empty rather than left null, so after a clear they can
			// be concatenated or measured without a null check; before the first clear they still
			// hold null from array creation.
			RaceF.gRAC_USR_Name[i] = string.Empty;
			RaceF.gRAC_USR_BodyStyle[i] = 0;
			RaceF.gRAC_USR_BodyColour0[i] = 0;
			RaceF.gRAC_USR_BodyColour1[i] = 0;
			RaceF.gRAC_USR_BodyColour2[i] = 0;
			RaceF.gRAC_USR_SleeveStyle[i] = 0;
			RaceF.gRAC_USR_SleeveColour0[i] = 0;
			RaceF.gRAC_USR_SleeveColour1[i] = 0;
			RaceF.gRAC_USR_SleeveColour2[i] = 0;
			RaceF.gRAC_USR_CapStyle[i] = 0;
			RaceF.gRAC_USR_CapColour0[i] = 0;
			RaceF.gRAC_USR_CapColour1[i] = 0;
			RaceF.gRAC_USR_CapColour2[i] = 0;
			RaceF.gRAC_HOR_Name[i] = string.Empty;
			RaceF.gRAC_HOR_WT[i] = 0;
			RaceF.gRAC_HOR_Point[i] = 0;
			RaceF.gRAC_HOR_Weight[i] = 0;
			RaceF.gRAC_HOR_ComStarting[i] = 0;
			RaceF.gRAC_HOR_Starting[i] = 0;
			RaceF.gRAC_HOR_Control[i] = 0;
			RaceF.gRAC_HOR_TurnRound[i] = 0;
			// The Default_ arrays are zeroed together with their working counterparts, so after a
			// clear no value from the previous race is left in either copy.
			RaceF.gRAC_HOR_Default_Starting[i] = 0;
			RaceF.gRAC_HOR_Default_Control[i] = 0;
			RaceF.gRAC_HOR_Default_TurnRound[i] = 0;
			RaceF.gRAC_HOR_MaxSpeed[i] = 0;
			RaceF.gRAC_HOR_Default_MaxSpeed[i] = 0;
			RaceF.gRAC_HOR_MinSpeed[i] = 0;
			RaceF.gRAC_HOR_Default_MinSpeed[i] = 0;
			RaceF.gRAC_HOR_TopSpeed[i] = string.Empty;
			RaceF.gRAC_HOR_Default_TopSpeed[i] = string.Empty;
			RaceF.gRAC_HOR_Distance[i] = 0;
			RaceF.gRAC_HOR_RunningMethod[i] = string.Empty;
			RaceF.gRAC_HOR_RunningMethodPos[i] = string.Empty;
			RaceF.gRAC_HOR_Green[i] = 0;
			RaceF.gRAC_HOR_Dirt[i] = 0;
			RaceF.gRAC_HOR_Rain[i] = 0;
			RaceF.gRAC_HOR_HR[i] = 0;
			RaceF.gRAC_HOR_Hair[i] = 0;
			RaceF.gRAC_HOR_HA[i] = 0;
			RaceF.gRAC_HOR_HB[i] = 0;
			RaceF.gRAC_HOR_HC[i] = 0;
			RaceF.gRAC_HOR_HD[i] = 0;
			RaceF.gRAC_HOR_MarkColor1[i] = 0;
			RaceF.gRAC_HOR_MarkColor2[i] = 0;
			RaceF.gRAC_HOR_Pattern[i] = 0;
			RaceF.gRAC_HOR_PatternColor[i] = 0;
			RaceF.gRAC_HOR_LineColor[i] = 0;
		}
	}

	[System.NonSerialized]
	public static int gRaceWeather = 1;

    [System.NonSerialized]
	public static int gNoofRacingHorse = 12;

    [System.NonSerialized]
	public static int[] gRAC_No = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static long[] gRAC_HOR_ID = new long[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static long[] gRAC_USR_ID = new long[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_DrawNo = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static string[] gRAC_USR_Name = new string[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_BodyStyle = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_BodyColour0 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_BodyColour1 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_BodyColour2 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_SleeveStyle = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_SleeveColour0 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_SleeveColour1 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_SleeveColour2 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_CapStyle = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_CapColour0 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_CapColour1 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_USR_CapColour2 = new int[RaceF.gNoofRacingHorse + 1];

	/// <summary>
	/// Horse-side fields start here. Like the rider fields above, they share the runner index, so
	/// slot i of gRAC_HOR_Name belongs with slot i of gRAC_USR_Name.
	/// </summary>
	[System.NonSerialized]
	public static string[] gRAC_HOR_Name = new string[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_WT = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Point = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Weight = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_ComStarting = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Starting = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Control = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_TurnRound = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Default_Starting = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Default_Control = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Default_TurnRound = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_MaxSpeed = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Default_MaxSpeed = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_MinSpeed = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Default_MinSpeed = new int[RaceF.gNoofRacingHorse + 1];

	/// <summary>
	/// TopSpeed and its Default_ copy are held as text, not numbers, so a clear resets them to
	/// string.Empty instead of 0.
	/// </summary>
	[System.NonSerialized]
	public static string[] gRAC_HOR_TopSpeed = new string[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static string[] gRAC_HOR_Default_TopSpeed = new string[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Distance = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static string[] gRAC_HOR_RunningMethod = new string[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static string[] gRAC_HOR_RunningMethodPos = new string[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Green = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Dirt = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Rain = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_HR = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Hair = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_HA = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_HB = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_HC = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_HD = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_MarkColor1 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_MarkColor2 = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_Pattern = new int[RaceF.gNoofRacingHorse + 1];

	[System.NonSerialized]
	public static int[] gRAC_HOR_PatternColor = new int[RaceF.gNoofRacingHorse + 1];

	/// <summary>
	/// This is the last of the per-runner arrays. Any array added after it also needs a line in
	/// ClearRacingData, or its values will survive from one race to the next.
	/// </summary>
	[System.NonSerialized]
	public static int[] gRAC_HOR_LineColor = new int[RaceF.gNoofRacingHorse + 1];
}
