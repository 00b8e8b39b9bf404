using System;

using UnityEngine;

[System.Serializable]
//========================
//
// Variables
//
//========================  
// MON - Race Course
// ================
// Now starting with a basic of 10 races

// RUN - Race Course
// ================
// Now started with a basic of 50 races

public partial class GoRaceF: MonoBehaviour{
	/// <summary>
	/// Static fields are shared by every GoRaceF instance and keep their values across scene loads
	/// until the domain reloads.
	/// </summary>
	public static int gGO_OpenRace = 50; // For Initial In-House and Free Versions
	public static int gGO_TotalLevel = 50; // For Initial Releases
	public static int gGO_NoofRace = 10; // When Initial Releases
	/// <summary>
	/// Each array is sized once from gGO_TotalLevel when the class is first used, so changing
	/// gGO_TotalLevel at runtime does not resize them. The extra slot gives indices 0 to 50, so a
	/// race level can be used directly as a 1-based index.
	/// </summary>
	public static int[] gGRA_No = new int[gGO_TotalLevel + 1]; 
	public static int[] gGRA_GRD_No = new int[gGO_TotalLevel + 1]; // Additional 1 to go for the next expansion release - Shows address of race data
	
	public static int[] gGRA_Year = new int[gGO_TotalLevel + 1];
	
	public static string[] gGRA_Desc = new string[gGO_TotalLevel + 1];
	public static int[] gGRA_Distance = new int[gGO_TotalLevel + 1];
	public static int[] gGRA_Land = new int[gGO_TotalLevel + 1];
	public static int[] gGRA_Class = new int[gGO_TotalLevel + 1];
	public static int[] gGRA_INT = new int[gGO_TotalLevel + 1];
	public static int[] gGRA_Weather = new int[gGO_TotalLevel + 1];
	public static string[] gGRA_Racecourse = new string[gGO_TotalLevel + 1];
	public static string[] gGRA_Region = new string[gGO_TotalLevel + 1];
	public static int[] gGRA_EasyMode = new int[gGO_TotalLevel + 1];
	public static int[] gGRA_EasyModeResultNo = new int[gGO_TotalLevel + 1];
	public static int[] gGRA_RaceHint = new int[gGO_TotalLevel + 1];
	public static string[] gGRA_Condition = new string[gGO_TotalLevel + 1];
	public static string[] gGRA_Youtube = new string[gGO_TotalLevel + 1];
	public static string[] gGRA_UpdateDateTime = new string[gGO_TotalLevel + 1];

	// HSD - Race Horse Data
	
	public static int[] gGRD_ResultNo = new int[RaceF.gNoofRacingHorse + 1];
	public static string[] gGRD_JockeyName = new string[RaceF.gNoofRacingHorse + 1];
	public static string[] gGRD_RunningMethodPos = new string[RaceF.gNoofRacingHorse + 1];	
	/// <summary>
	/// Holds the default running method and position so gGRD_RunningMethodPos can be reset to it.
	/// </summary>
	public static string[] gGRD_Default_RunningMethodPos = new string[RaceF.gNoofRacingHorse + 1];	// RMPsample - for jotting down default running methods duties and position
	public static string[] gGRD_GoodRM = new string[RaceF.gNoofRacingHorse + 1];	
	public static int[] gGRD_Adj1 = new int[RaceF.gNoofRacingHorse + 1];
	public static int[] gGRD_Adj2 = new int[RaceF.gNoofRacingHorse + 1];
	public static int[] gGRD_Adj3 = new int[RaceF.gNoofRacingHorse + 1];
	public static int[] gGRD_Adj4 = new int[RaceF.gNoofRacingHorse + 1];
	public static int[] gGRD_Adj5 = new int[RaceF.gNoofRacingHorse + 1];
	public static int[] gGRD_Track = new int[RaceF.gNoofRacingHorse + 1];
}
