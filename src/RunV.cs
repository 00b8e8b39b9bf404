/*
 * Holds shared state for the race code as public static fields and declares no methods, so every
 * reader and writer in the program works on one copy by naming RunV directly. The fields fall into
 * course geometry (start coordinates, arc radii, origins and lengths, straight lengths), speed and
 * power limits per distance, scalar race settings, arrays sized RaceF.gNoofRacingHorse + 1,
 * four-slot item tables, growable replay buffers and camera state. Static initializers run once,
 * in textual order, when RunV is first used, so each derived value below is a snapshot of the
 * fields it reads at that moment. Values then persist across scene loads until code overwrites
 * them.
 */
using UnityEngine;
using System;

using UnityScript.Lang;

/// <summary>
/// Serializable has nothing to act on here: the class declares only static fields, which neither
/// Unity's serializer nor .NET serialization writes out, so an attached instance carries no data of
/// its own and code reaches every member as RunV.name without needing an instance.
/// </summary>
[System.Serializable]
public class RunV : MonoBehaviour
{
	/// <summary>
	/// gRacTimeFlag starts at 60 and gRacNo at 0; like every field here they are plain mutable
	/// statics, so a value set during one race is still there for the next unless code resets it.
	/// </summary>
	[System.NonSerialized]
	public static int gRacTimeFlag = 60;
	[System.NonSerialized]
	public static int gRacNo;
	/// <summary>
	/// Item counts per kind: A and D start at 3, B and C at 30. The item tables further down are
	/// each new int[4], so they accept indexes 0 to 3 only; these counts do not set or track those
	/// lengths.
	/// </summary>
	[System.NonSerialized]
	public static int gNoofItemA = 3;
	[System.NonSerialized]
	public static int gNoofItemB = 30;
	[System.NonSerialized]
	public static int gNoofItemC = 30;
	[System.NonSerialized]
	public static int gNoofItemD = 3;
	/// <summary>
	/// gRunRaceCourseTop has no initializer and so starts at 0, while gRunRaceCourseBottom starts
	/// at 2748; until code assigns the top, the difference between the two is 2748.
	/// </summary>
	[System.NonSerialized]
	public static float gRunRaceCourseTop;
	/// <summary>
	/// Speed and power limits come in triples per distance suffix, 1000 to 2400. Across the nine
	/// suffixes the max speed never rises (967, 967, 966, 952, 951, 951, 950, 937, 936) and the max
	/// power never falls (1350, 1350, 1500, 1780, 2000, 2000, 2200, 2450, 2650); a new suffix keeps
	/// both orderings if its values lie between its neighbours'.
	/// </summary>
	[System.NonSerialized]
	public static int gMaxSpeed1000 = 967;
	/// <summary>
	/// Each min speed is its max minus 250, worked out once at type initialization: 967 - 250 = 717
	/// here. C# runs static initializers in textual order, so the max must stay declared above the
	/// min; moved below it, the min would read the max's default 0 and become -250. Assigning a new
	/// max at runtime does not update the min.
	/// </summary>
	[System.NonSerialized]
	public static int gMinSpeed1000 = (gMaxSpeed1000 - 250);
	[System.NonSerialized]
	public static int gMaxPower1000 = 1350;
	[System.NonSerialized]
	public static int gMaxSpeed1200 = 967;
	[System.NonSerialized]
	public static int gMinSpeed1200 = (gMaxSpeed1200 - 250);
	[System.NonSerialized]
	public static int gMaxPower1200 = 1350;
	/// <summary>
	/// 966 - 250 gives 716; the other mins follow the same rule: 702 for 1600, 701 for 1650 and
	/// 1800, 700 for 2000, 687 for 2200 and 686 for 2400.
	/// </summary>
	[System.NonSerialized]
	public static int gMaxSpeed1400 = 966;
	[System.NonSerialized]
	public static int gMinSpeed1400 = (gMaxSpeed1400 - 250);
	[System.NonSerialized]
	public static int gMaxPower1400 = 1500;
	[System.NonSerialized]
	public static int gMaxSpeed1600 = 952;
	[System.NonSerialized]
	public static int gMinSpeed1600 = (gMaxSpeed1600 - 250);
	[System.NonSerialized]
	public static int gMaxPower1600 = 1780;
	[System.NonSerialized]
	public static int gMaxSpeed1650 = 951;
	[System.NonSerialized]
	public static int gMinSpeed1650 = (gMaxSpeed1650 - 250);
	[System.NonSerialized]
	public static int gMaxPower1650 = 2000;
	[System.NonSerialized]
	public static int gMaxSpeed1800 = 951;
	[System.NonSerialized]
	public static int gMinSpeed1800 = (gMaxSpeed1800 - 250);
	[System.NonSerialized]
	public static int gMaxPower1800 = 2000;
	[System.NonSerialized]
	public static int gMaxSpeed2000 = 950;
	[System.NonSerialized]
	public static int gMinSpeed2000 = (gMaxSpeed2000 - 250);
	[System.NonSerialized]
	public static int gMaxPower2000 = 2200;
	[System.NonSerialized]
	public static int gMaxSpeed2200 = 937;
	[System.NonSerialized]
	public static int gMinSpeed2200 = (gMaxSpeed2200 - 250);
	[System.NonSerialized]
	public static int gMaxPower2200 = 2450;
	[System.NonSerialized]
	public static int gMaxSpeed2400 = 936;
	[System.NonSerialized]
	public static int gMinSpeed2400 = (gMaxSpeed2400 - 250);
	[System.NonSerialized]
	public static int gMaxPower2400 = 2650;
	[System.NonSerialized]
	public static float gRunRaceCourseBottom = 2748;
	/// <summary>
	/// Horse size pairs: actual 320 by 82 and picture 110 by 73. Picture over actual is 110 / 320 =
	/// 0.34375 across but 73 / 82 ≈ 0.89 down, so the two axes do not share one scale factor.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHorseActualWidth = 320;
	[System.NonSerialized]
	public static float gRunHorseActualHeight = 82;
	[System.NonSerialized]
	public static float gRunHorsePicWidth = 110;
	[System.NonSerialized]
	public static float gRunHorsePicHeight = 73;
	/// <summary>
	/// Jockey picture width equals the horse picture width, 110, while its height is 50 against the
	/// horse's 73; neither width is derived from the other, so changing one leaves the other as it
	/// is.
	/// </summary>
	[System.NonSerialized]
	public static float gRunJockeyPicWidth = 110;
	[System.NonSerialized]
	public static float gRunJockeyPicHeight = 50;
	/// <summary>
	/// Grass and dirt half-round lengths feed the start Z initializers below, which read them once
	/// at type initialization; changing either field at runtime leaves every stored start Z
	/// unchanged.
	/// </summary>
	[System.NonSerialized]
	public static float gRunGrassHalfRoundLenght = 45242.703f;
	[System.NonSerialized]
	public static float gRunDirtHalfRoundLenght = 32183.104f;
	/// <summary>
	/// gPI holds the float nearest π, the same value as Unity's Mathf.PI, so either can be used
	/// without changing any result.
	/// </summary>
	[System.NonSerialized]
	public static float gPI = 3.1415927f;
	/// <summary>
	/// The grass 1000 start has X 1028 and no initializer for Z, so its Z is 0; it is the only
	/// grass start whose Z is not computed from gRunGrassHalfRoundLenght.
	/// </summary>
	[System.NonSerialized]
	public static float gRunGrass1000StartX = 1028;
	[System.NonSerialized]
	public static float gRunGrass1000StartZ;
	[System.NonSerialized]
	public static float gRunGrass1200StartX = 32534.4f;
	/// <summary>
	/// Grass starts for 1200 to 1800 share X 32534.4 and use Z = 55000 + (D -
	/// gRunGrassHalfRoundLenght - 45000), where the literal D is the suffix times 100. For 1200:
	/// 120000 - 45242.703 = 74757.297, minus 45000 is 29757.297, plus 55000 gives 84757.297.
	/// </summary>
	[System.NonSerialized]
	public static float gRunGrass1200StartZ = (55000 + ((120000 - gRunGrassHalfRoundLenght) - 45000));
	[System.NonSerialized]
	public static float gRunGrass1400StartX = 32534.4f;
	/// <summary>
	/// Each step of 200 in the suffix adds 20000 to the literal and so to Z: 1400 gives 104757.297,
	/// 1600 gives 124757.297 and 1800 gives 144757.297.
	/// </summary>
	[System.NonSerialized]
	public static float gRunGrass1400StartZ = (55000 + ((140000 - gRunGrassHalfRoundLenght) - 45000));
	[System.NonSerialized]
	public static float gRunGrass1600StartX = 32534.4f;
	[System.NonSerialized]
	public static float gRunGrass1600StartZ = (55000 + ((160000 - gRunGrassHalfRoundLenght) - 45000));
	[System.NonSerialized]
	public static float gRunGrass1800StartX = 32534.4f;
	[System.NonSerialized]
	public static float gRunGrass1800StartZ = (55000 + ((180000 - gRunGrassHalfRoundLenght) - 45000));
	/// <summary>
	/// Grass starts for 2000 to 2400 share X 2228 and use a second form, Z = 105000 - (D - (45000 +
	/// H + 50000 + H)) with H = gRunGrassHalfRoundLenght, so Z falls as D grows, where the first
	/// form makes it rise.
	/// </summary>
	[System.NonSerialized]
	public static float gRunGrass2000StartX = 2228;
	/// <summary>
	/// Inner sum: 45000 + 50000 + 2 × 45242.703 = 185485.406. For 2000: 200000 - 185485.406 =
	/// 14514.594, and 105000 minus that is 90485.406. 2200 gives 70485.406 and 2400 gives
	/// 50485.406, 20000 lower per step.
	/// </summary>
	[System.NonSerialized]
	public static float gRunGrass2000StartZ = (105000 - ((200000 - (45000 + gRunGrassHalfRoundLenght + 50000 + gRunGrassHalfRoundLenght))));
	[System.NonSerialized]
	public static float gRunGrass2200StartX = 2228;
	[System.NonSerialized]
	public static float gRunGrass2200StartZ = (105000 - ((220000 - (45000 + gRunGrassHalfRoundLenght + 50000 + gRunGrassHalfRoundLenght))));
	[System.NonSerialized]
	public static float gRunGrass2400StartX = 2228;
	[System.NonSerialized]
	public static float gRunGrass2400StartZ = (105000 - ((240000 - (45000 + gRunGrassHalfRoundLenght + 50000 + gRunGrassHalfRoundLenght))));
	/// <summary>
	/// Dirt 1200 uses the first form with its own constants: 55500 + ((120000 - 32183.104) - 44500)
	/// = 55500 + 43316.896 = 98816.896, at X 28377.
	/// </summary>
	[System.NonSerialized]
	public static float gRunDirt1200StartX = 28377;
	[System.NonSerialized]
	public static float gRunDirt1200StartZ = (55500 + ((120000 - gRunDirtHalfRoundLenght) - 44500));
	/// <summary>
	/// Dirt 1650 to 2000 share X 6385 and the second form with 44500, 49000 and 104500: the inner
	/// sum is 44500 + 49000 + 2 × 32183.104 = 157866.208, so 1650 gives 104500 - (165000 -
	/// 157866.208) = 97366.208, 1800 gives 82366.208 and 2000 gives 62366.208.
	/// </summary>
	[System.NonSerialized]
	public static float gRunDirt1650StartX = 6385;
	[System.NonSerialized]
	public static float gRunDirt1650StartZ = (104500 - ((165000 - (44500 + gRunDirtHalfRoundLenght + 49000 + gRunDirtHalfRoundLenght))));
	[System.NonSerialized]
	public static float gRunDirt1800StartX = 6385;
	[System.NonSerialized]
	public static float gRunDirt1800StartZ = (104500 - ((180000 - (44500 + gRunDirtHalfRoundLenght + 49000 + gRunDirtHalfRoundLenght))));
	[System.NonSerialized]
	public static float gRunDirt2000StartX = 6385;
	[System.NonSerialized]
	public static float gRunDirt2000StartZ = (104500 - ((200000 - (44500 + gRunDirtHalfRoundLenght + 49000 + gRunDirtHalfRoundLenght))));
	/// <summary>
	/// Six arcs A to F, each with radius, length, origin, start and end in the X-Z plane with Y 0.
	/// Length equals radius times the swept angle in radians, and each angle comes out as whole
	/// degrees: A gives 8950.887 / 18316 = 0.4887 rad = 28°. Start and end sit one radius from the
	/// origin: A's start minus origin is (17318.1, 0, 5963.1), whose length is about 18316.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHVRoundA_Radius = 18316;
	[System.NonSerialized]
	public static float gRunHVRoundA_Length = 8950.887f;
	[System.NonSerialized]
	public static Vector3 gRunHVRoundA_Origin = new Vector3(-337.2851f, 0, -13651.24f);
	[System.NonSerialized]
	public static Vector3 gRunHVRoundA_Start = new Vector3(16980.83f, 0, -7688.134f);
	/// <summary>
	/// A ends exactly where B starts: both vectors use the literals (17753.21, 0, -16516.5), so
	/// editing one without the other opens a gap between the arcs.
	/// </summary>
	[System.NonSerialized]
	public static Vector3 gRunHVRoundA_End = new Vector3(17753.21f, 0, -16516.5f);
	/// <summary>
	/// B sweeps 12512.93 / 15254 = 0.8203 rad = 47°; its start lies 15254 from its origin, as
	/// (15140.3, 0, -1859.0) has that length.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHVRoundB_Radius = 15254;
	[System.NonSerialized]
	public static float gRunHVRoundB_Length = 12512.93f;
	[System.NonSerialized]
	public static Vector3 gRunHVRoundB_Origin = new Vector3(2612.917f, 0, -14657.5f);
	[System.NonSerialized]
	public static Vector3 gRunHVRoundB_Start = new Vector3(17753.21f, 0, -16516.5f);
	/// <summary>
	/// B's end and C's start likewise share the literals (11578.99, 0, -26998.25).
	/// </summary>
	[System.NonSerialized]
	public static Vector3 gRunHVRoundB_End = new Vector3(11578.99f, 0, -26998.25f);
	/// <summary>
	/// C sweeps 12076.56 / 12356 = 0.9774 rad = 56°.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHVRoundC_Radius = 12356;
	[System.NonSerialized]
	public static float gRunHVRoundC_Length = 12076.56f;
	[System.NonSerialized]
	public static Vector3 gRunHVRoundC_Origin = new Vector3(4669.605f, 0, -16754.65f);
	[System.NonSerialized]
	public static Vector3 gRunHVRoundC_Start = new Vector3(11578.99f, 0, -26998.25f);
	/// <summary>
	/// C's end (40.165, 0, -28210.93) is not D's start (-5681.526, 0, -25616.1); the distance
	/// between them is about 6283, close to gRunHVStraightC_Length, 6283.312.
	/// </summary>
	[System.NonSerialized]
	public static Vector3 gRunHVRoundC_End = new Vector3(40.165f, 0, -28210.93f);
	/// <summary>
	/// D sweeps 3983.33 / 8778 = 0.4538 rad = 26°.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHVRoundD_Radius = 8778;
	[System.NonSerialized]
	public static float gRunHVRoundD_Length = 3983.33f;
	[System.NonSerialized]
	public static Vector3 gRunHVRoundD_Origin = new Vector3(-2393.226f, 0, -17477.28f);
	[System.NonSerialized]
	public static Vector3 gRunHVRoundD_Start = new Vector3(-5681.526f, 0, -25616.1f);
	/// <summary>
	/// D's end and E's start share the literals (-8916.552, 0, -23350.91).
	/// </summary>
	[System.NonSerialized]
	public static Vector3 gRunHVRoundD_End = new Vector3(-8916.552f, 0, -23350.91f);
	/// <summary>
	/// E sweeps 8910.081 / 13090 = 0.6807 rad = 39°. E's end has the origin's Z and an X one radius
	/// smaller, 1256.288 - 13090 = -11833.712.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHVRoundE_Radius = 13090;
	[System.NonSerialized]
	public static float gRunHVRoundE_Length = 8910.081f;
	[System.NonSerialized]
	public static Vector3 gRunHVRoundE_Origin = new Vector3(1256.288f, 0, -15113.1f);
	[System.NonSerialized]
	public static Vector3 gRunHVRoundE_Start = new Vector3(-8916.552f, 0, -23350.91f);
	[System.NonSerialized]
	public static Vector3 gRunHVRoundE_End = new Vector3(-11833.71f, 0, -15113.1f);
	/// <summary>
	/// F sweeps 26439.65 / 9468 = 2.7925 rad = 160°, the widest of the six arcs.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHVRoundF_Radius = 9468;
	[System.NonSerialized]
	public static float gRunHVRoundF_Length = 26439.65f;
	[System.NonSerialized]
	public static Vector3 gRunHVRoundF_Origin = new Vector3(-2235.581f, 0, 19073.47f);
	[System.NonSerialized]
	public static Vector3 gRunHVRoundF_Start = new Vector3(-11697.81f, 0, 19403.9f);
	[System.NonSerialized]
	public static Vector3 gRunHVRoundF_End = new Vector3(6769.022f, 0, 21999.24f);
	/// <summary>
	/// Straight lengths match gaps between arc ends and starts: D, 34517.27, is the distance from
	/// E's end to F's start, whose Z values differ by 34517.0 and X by 135.9; A plus B, 30306.4 +
	/// 1088.205 = 31394.605, is about the 31394.6 from F's end to A's start.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHVStraightA_Length = 30306.4f;
	[System.NonSerialized]
	public static float gRunHVStraightB_Length = 1088.205f;
	[System.NonSerialized]
	public static float gRunHVStraightC_Length = 6283.312f;
	[System.NonSerialized]
	public static float gRunHVStraightD_Length = 34517.27f;
	/// <summary>
	/// A and B carry the same angle, 160.852, consistent with their summed length spanning the
	/// single gap from F's end to A's start; D has no initializer and reads 0.
	/// </summary>
	[System.NonSerialized]
	public static float gRunHVStraightA_Angle = 160.852f;
	[System.NonSerialized]
	public static float gRunHVStraightB_Angle = 160.852f;
	[System.NonSerialized]
	public static float gRunHVStraightC_Angle = 293.834f;
	[System.NonSerialized]
	public static float gRunHVStraightD_Angle;
	/// <summary>
	/// Fixed start points keyed by distance suffix. The 1000 and 2400 starts share X -11833.71 with
	/// E's end and differ only in Z.
	/// </summary>
	[System.NonSerialized]
	public static Vector3 gRunHV1000Start = new Vector3(-11833.71f, 0, -23849.78f);
	[System.NonSerialized]
	public static Vector3 gRunHV1200Start = new Vector3(8784.85f, 0, -32074);
	[System.NonSerialized]
	public static Vector3 gRunHV1650Start = new Vector3(10143.63f, 0, 12188.36f);
	[System.NonSerialized]
	public static Vector3 gRunHV1800Start = new Vector3(5168.734f, 0, 26339.57f);
	[System.NonSerialized]
	public static Vector3 gRunHV2200Start = new Vector3(-11769.41f, 0, 1218.716f);
	[System.NonSerialized]
	public static Vector3 gRunHV2400Start = new Vector3(-11833.71f, 0, -18781.16f);
	[System.NonSerialized]
	public static Vector3 gRunHVDist = new Vector3(16626.55f, 0, -6659.215f);
	/// <summary>
	/// The part-distance tables start as zeros, with 15 and 9 slots, and hold nothing until code
	/// fills them; a read before that yields 0.
	/// </summary>
	[System.NonSerialized]
	public static float[] gRunHVPartDistance = new float[15];
	[System.NonSerialized]
	public static float[] gRunHVAfterPartDistance = new float[9];
	/// <summary>
	/// gRunUDPoint and gRunUDPointLength both have 54 slots, so one index addresses a point and its
	/// length together; resizing one means resizing its partner.
	/// </summary>
	[System.NonSerialized]
	public static Vector3[] gRunUDPoint = new Vector3[54];
	[System.NonSerialized]
	public static float[] gRunUDPointLength = new float[54];
	/// <summary>
	/// Distance and PosY arrays come in pairs of equal length, 100 here and 49 for the after-part
	/// pair, so a single index lines up each distance with its Y value.
	/// </summary>
	[System.NonSerialized]
	public static float[] gRunHVUDPartDistance = new float[100];
	[System.NonSerialized]
	public static float[] gRunHVUDPartPosY = new float[100];
	[System.NonSerialized]
	public static float[] gRunHVUDAfterPartDistance = new float[49];
	[System.NonSerialized]
	public static float[] gRunHVUDAfterPartPosY = new float[49];
	/// <summary>
	/// Scalar race settings. The numeric ones default to 0, so a read before race data is set gets
	/// 0 rather than an error; gRacDistance is the only float in this run of fields.
	/// </summary>
	[System.NonSerialized]
	public static int gRacWT;
	[System.NonSerialized]
	public static int gRacClass;
	[System.NonSerialized]
	public static int gRacType;
	[System.NonSerialized]
	public static int gRacGroup;
	[System.NonSerialized]
	public static float gRacDistance;
	[System.NonSerialized]
	public static int gRacLand;
	[System.NonSerialized]
	public static int gRacWeather;
	[System.NonSerialized]
	public static int gRacEasyMode;
	[System.NonSerialized]
	public static int gRacEasyModeResultNo;
	[System.NonSerialized]
	public static int gRacRaceHint;
	[System.NonSerialized]
	public static int gRacRetryTime;
	/// <summary>
	/// These strings have no initializer and start as null, unlike gRacValid below; calling a
	/// member such as Length on one before it is assigned throws NullReferenceException.
	/// </summary>
	[System.NonSerialized]
	public static string gRacDesc;
	[System.NonSerialized]
	public static string gRacYoutube;
	[System.NonSerialized]
	public static string gRacCondition;
	[System.NonSerialized]
	public static string gRacUpdateDateTime;
	/// <summary>
	/// Stand and last times are long, so they can hold values past int's 2,147,483,647 limit.
	/// </summary>
	[System.NonSerialized]
	public static long gRacStandTime;
	[System.NonSerialized]
	public static long gRacLastTime;
	[System.NonSerialized]
	public static int gRacINT;
	[System.NonSerialized]
	public static int gRacSeries;
	[System.NonSerialized]
	public static int gRacUserControlHorse;
	[System.NonSerialized]
	public static float gRacControlLFStart;
	[System.NonSerialized]
	public static float gRacControlLFEnd;
	[System.NonSerialized]
	public static int gRacMode;
	[System.NonSerialized]
	public static int gRacStatus;
	[System.NonSerialized]
	public static bool gRacControlView;
	[System.NonSerialized]
	public static int gRacTempResult;
	/// <summary>
	/// gRacValid starts as an empty string, so string operations on it work before any assignment.
	/// </summary>
	[System.NonSerialized]
	public static string gRacValid = string.Empty;
	/// <summary>
	/// Eleven slots each, indexes 0 to 10, independent of the horse count.
	/// </summary>
	[System.NonSerialized]
	public static float[] gRacFirstDistance = new float[11];
	[System.NonSerialized]
	public static float[] gRacLastDistance = new float[11];
	/// <summary>
	/// Five slots each, indexes 0 to 4, again fixed rather than sized by the horse count.
	/// </summary>
	[System.NonSerialized]
	public static float[] gRacRunDistance = new float[5];
	[System.NonSerialized]
	public static float[] gRacRoundDistance = new float[5];
	/// <summary>
	/// From here most arrays are sized RaceF.gNoofRacingHorse + 1, giving indexes 0 through
	/// RaceF.gNoofRacingHorse. That count is read once when RunV's static fields initialize, so a
	/// later change to it does not resize any of these arrays.
	/// </summary>
	[System.NonSerialized]
	public static bool[] gRacComputerControl = new bool[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacUserID = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacUserName = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacUserJockeyID = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacUserJockeyName = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserJockeyGrade = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacUserJockeyRM = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserJockeyRM1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserJockeyRM2 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserJockeyRM3 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserJockeyRM4 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserJockeyLevel = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// new string[n] fills every element with null, so each action slot needs assigning before
	/// string methods are called on it.
	/// </summary>
	[System.NonSerialized]
	public static string[] gRacUserAction = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacUserActionPrev = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacUserActionClick = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacUserLastClick = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserActionLRClick = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacUserActionClickFlag = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserActionStopLR = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacUserActionStore = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserImagePrev = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserImageNext = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserLeftImageCount = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserBodyStyle = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserBodyColour0 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserBodyColour1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserBodyColour2 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserCapStyle = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserCapColour0 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserCapColour1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserCapColour2 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserSleeveStyle = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserSleeveColour0 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserSleeveColour1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacUserSleeveColour2 = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// Profile values under the HOR prefix. gRacHORID is long while gResultHORID further down is
	/// int, so copying one into the other needs an explicit cast, which keeps only the low 32 bits
	/// of a large ID.
	/// </summary>
	[System.NonSerialized]
	public static long[] gRacHORID = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORName = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORGrade = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORClass = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORPoint = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORWT = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORRunningMethod = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORBRunningMethod = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORFoot = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORBlueFire = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORRMPos = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORDistance = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORMinDistance = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORMaxDistance = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORGoodGreenDistance = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORGoodDirtDistance = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORGoodRaceNo = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORGoodRM = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORGreen = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORDirt = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORRain = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORHR = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORHA = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORHB = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORHC = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORHD = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORHair = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORChance = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacHORTopSpeed is a string array, while the min and max speed arrays beside it are int, so
	/// code moving values between them must parse or format.
	/// </summary>
	[System.NonSerialized]
	public static string[] gRacHORTopSpeed = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORMinSpeed = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORMaxSpeed = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORBMaxSpeed = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORTopPower = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORBTopPower = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORAge = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORComStarting = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORStarting = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORControl = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORTurnRound = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORBoomLR = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORAcceptHit = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORSex = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORPeriod = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORWeight = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORBWeight1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORBWeight2 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORTrain1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORTrain2 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORTrain3 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORTrain4 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORTrain5 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacHORNoofTrain1 = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacHORNoofTrain2 = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORAllowTrain = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORBAllowTrain = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORNoofRace = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORG1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORG2 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORG3 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORClass1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORFirst = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORSecond = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORThird = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORFourth = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORLost = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacHORFatherID = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORFather = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacHORMotherID = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORMother = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORResultList = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORSpRun = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORStatus = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORCheckStr = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORNoofAction = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHOROpenGate = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORTooFastTime = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORTooSlowTime = new float[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// The gEncode arrays mirror fields declared later under the same names without the prefix:
	/// gRacRunCurTopPower, gRacRunCurSpeed, gRacRunCurMaxSpeed, gRacRunCurPower, gRacRunTopPower,
	/// gRacHORMaxSpeed, gRacHORMaxPower, gRacHORBMaxSpeed and gRacHORBTopPower. Each mirror has its
	/// partner's length, and all but one share its element type.
	/// </summary>
	[System.NonSerialized]
	public static float[] gEncodeRacRunCurTopPower = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gEncodeRacRunCurSpeed = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gEncodeRacRunCurMaxSpeed = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gEncodeRacRunCurPower = new float[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gEncodeRacRunTopPower is int while gRacRunTopPower is float, so a value carried from the
	/// float array into this one needs a cast that drops the fraction, e.g. 1350.7 becomes 1350.
	/// </summary>
	[System.NonSerialized]
	public static int[] gEncodeRacRunTopPower = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gEncodeRacHORMaxSpeed = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gEncodeRacHORMaxPower = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gEncodeRacHORBMaxSpeed = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gEncodeRacHORBTopPower = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gEncodeRacRndNo1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gEncodeRacRndNo2 = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// Item tables: four slots per array, indexes 0 to 3. Kind A has credit, starting and
	/// turn-round additions plus start and end numbers; B adds only top power; C adds starting,
	/// turn round and control; D adds only max speed. Arrays within one kind share a length, so one
	/// index lines them up.
	/// </summary>
	[System.NonSerialized]
	public static int[] gITMACredit = new int[4];
	[System.NonSerialized]
	public static int[] gITMAAddStarting = new int[4];
	[System.NonSerialized]
	public static int[] gITMAAddTurnRound = new int[4];
	[System.NonSerialized]
	public static int[] gITMAStartNo = new int[4];
	[System.NonSerialized]
	public static int[] gITMAEndNo = new int[4];
	[System.NonSerialized]
	public static int[] gITMBCredit = new int[4];
	[System.NonSerialized]
	public static int[] gITMBAddTopPower = new int[4];
	[System.NonSerialized]
	public static int[] gITMBStartNo = new int[4];
	[System.NonSerialized]
	public static int[] gITMBEndNo = new int[4];
	[System.NonSerialized]
	public static int[] gITMCCredit = new int[4];
	[System.NonSerialized]
	public static int[] gITMCAddStarting = new int[4];
	[System.NonSerialized]
	public static int[] gITMCAddTurnRound = new int[4];
	[System.NonSerialized]
	public static int[] gITMCAddControl = new int[4];
	[System.NonSerialized]
	public static int[] gITMCStartNo = new int[4];
	[System.NonSerialized]
	public static int[] gITMCEndNo = new int[4];
	[System.NonSerialized]
	public static int[] gITMDCredit = new int[4];
	[System.NonSerialized]
	public static int[] gITMDAddMaxSpeed = new int[4];
	[System.NonSerialized]
	public static int[] gITMDStartNo = new int[4];
	[System.NonSerialized]
	public static int[] gITMDEndNo = new int[4];
	/// <summary>
	/// gRacCountDown starts at 5; nothing here resets it, so code that changes it must put 5 back
	/// for a later run to see the initial value.
	/// </summary>
	[System.NonSerialized]
	public static int gRacCountDown = 5;
	/// <summary>
	/// gTimeElapsed and gFPS default to 0; a float division by a zero gFPS yields Infinity or NaN
	/// instead of throwing, so such results pass silently.
	/// </summary>
	[System.NonSerialized]
	public static float gTimeElapsed;
	[System.NonSerialized]
	public static float gFPS;
	/// <summary>
	/// Replay buffers are UnityScript.Lang.Array instances, which grow on demand and store elements
	/// as object, so values read back need a cast or unboxing to their real type.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array gRacReplayHorArr = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gRacReplayVerArr = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gRacReplayImageNoArr = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static UnityScript.Lang.Array gRacReplayCurSpeedArr = new UnityScript.Lang.Array();
	/// <summary>
	/// gRacTime and gRacTimeStr have seven slots, indexes 0 to 6; the top index matches the highest
	/// suffix of gRacRunTime1 to gRacRunTime6.
	/// </summary>
	[System.NonSerialized]
	public static long[] gRacTime = new long[7];
	[System.NonSerialized]
	public static string[] gRacTimeStr = new string[7];
	/// <summary>
	/// Each finish wait is a bool flag with a float counter beside it, starting false and 0.
	/// </summary>
	[System.NonSerialized]
	public static bool gFinishWait18;
	[System.NonSerialized]
	public static float gFinishWait18Count;
	[System.NonSerialized]
	public static bool gFinishWait3;
	[System.NonSerialized]
	public static float gFinishWait3Count;
	/// <summary>
	/// gRacRunCount starts at 8; like every initialized scalar here, it gets that value only once,
	/// at type initialization.
	/// </summary>
	[System.NonSerialized]
	public static int gRacRunCount = 8;
	[System.NonSerialized]
	public static int[] gRacRunStandNo = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunImageNo = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunHor = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunVer = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunActualHor = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSortHor = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSortVer = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static bool[] gRacRunFinish = new bool[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunResult = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacRunTime and its six numbered siblings are long arrays, while gRacRunTimeStr1 to
	/// gRacRunTimeStr6 below are single strings, not one per slot.
	/// </summary>
	[System.NonSerialized]
	public static long[] gRacRunTime = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunTime1 = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunTime2 = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunTime3 = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunTime4 = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunTime5 = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunTime6 = new long[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// These six strings start empty, not null, so concatenation or Length works at once.
	/// </summary>
	[System.NonSerialized]
	public static string gRacRunTimeStr1 = string.Empty;
	[System.NonSerialized]
	public static string gRacRunTimeStr2 = string.Empty;
	[System.NonSerialized]
	public static string gRacRunTimeStr3 = string.Empty;
	[System.NonSerialized]
	public static string gRacRunTimeStr4 = string.Empty;
	[System.NonSerialized]
	public static string gRacRunTimeStr5 = string.Empty;
	[System.NonSerialized]
	public static string gRacRunTimeStr6 = string.Empty;
	[System.NonSerialized]
	public static bool gRacHaveRunning;
	[System.NonSerialized]
	public static bool gRacReplayMode;
	/// <summary>
	/// gRacStoreAction is another untyped growable array; the long scalars gRacStoreAction_Pointer,
	/// _AccCount, _Count and _LastCount further down share its name and default to 0.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array gRacStoreAction = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static float[] gRacRunLastAddSpeed = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunNoofLeftBoom = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunNoofRightBoom = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunNoofLeftBoomBy = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunNoofRightBoomBy = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunLastHor = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunLastVer = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunLastSpeed = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunTempHor = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunTempVer = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunTempResult = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunTempDiffTime = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunTempActTime = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunCurSpeed = new float[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// Remind fields: left and right each have a value, flag, next value, user-control bool and
	/// mod, so handling one side has a matching field for the other. gRacRunRemindSpeedFlag is int,
	/// while the left and right flags are float arrays, not bool.
	/// </summary>
	[System.NonSerialized]
	public static int[] gRacRunRemindCount = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindSpeed = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunRemindSpeedFlag = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindSpeedMod = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindLeft = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindLeftFlag = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindLeftNext = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static bool[] gRacRunRemindLeftUserControl = new bool[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindLeftMod = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindRight = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindRightFlag = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindRightNext = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static bool[] gRacRunRemindRightUserControl = new bool[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRemindRightMod = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunClickStop = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunAccPosFlag = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunAccPos = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgPos = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunAvgSpeedReduce = new long[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long[] gRacRunAvgSpeedReduceSp = new long[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// Acc speed 1 and 2 each come as flag, accumulator and average, all float; averages 3 to 6
	/// follow later beside their Fast counterparts.
	/// </summary>
	[System.NonSerialized]
	public static float[] gRacRunAccSpeedFlag1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAccSpeed1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeed1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAccSpeedFlag2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAccSpeed2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeed2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunAutoReduceSpeed = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// Running-method arrays: an int type, four Per values but only three CurPer values, and five
	/// Adj values, so an index into CurPer stops one short of Per.
	/// </summary>
	[System.NonSerialized]
	public static int[] gRacHORRunningMethodType = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodPer1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodPer2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodPer3 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodPer4 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodCurPer1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodCurPer2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodCurPer3 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodAdj1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodAdj2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodAdj3 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodAdj4 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORRunningMethodAdj5 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunFindGoodPosFirst400 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSelectTrack = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSelectFirst200 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSelectLast600 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSelectLast400 = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacHORRunningMethodPos is a string array, while the P1 to P4 fields beside it are int
	/// arrays.
	/// </summary>
	[System.NonSerialized]
	public static string[] gRacHORRunningMethodPos = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORRunningMethodP1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORRunningMethodP2 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORRunningMethodP3 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacHORRunningMethodP4 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHORGoReduceFlag = new string[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacRunCurMaxSpeed is int while the power arrays around it are float.
	/// </summary>
	[System.NonSerialized]
	public static int[] gRacRunCurMaxSpeed = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORMaxPower = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunCurPower = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunTopAddSpeed = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunTopPower = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunCurTopPower = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunImageCount = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacRunImageStr = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacRunImageRemindAction = new string[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacRunGateDelate is an int array with one slot per index, while gRacRunGateDelate_Store is
	/// one int starting at 300 and gRacRunGateDelate_ToServer one float starting at 0.
	/// </summary>
	[System.NonSerialized]
	public static int[] gRacRunGateDelate = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static long gRacRunUserTime;
	[System.NonSerialized]
	public static int gRacRunGateDelate_Store = 300;
	[System.NonSerialized]
	public static float gRacRunGateDelate_ToServer;
	[System.NonSerialized]
	public static int[] gRacRunNoofClick = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunClickFlag = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunLeftBoom = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunRightBoom = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunCamLeftBoom = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunCamRightBoom = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacRunInOutSide is a single int shared by all slots, not an array.
	/// </summary>
	[System.NonSerialized]
	public static int gRacRunInOutSide;
	/// <summary>
	/// Average-speed tracking: a current part and a count, then Fast averages 1 to 6 and plain
	/// averages 3 to 6; plain averages 1 and 2 are the ones declared earlier beside their
	/// accumulators, and average positions 1 to 6 follow.
	/// </summary>
	[System.NonSerialized]
	public static int[] gRacRunAvgSpeedCurPart = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeedCount = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeedFast1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeedFast2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeedFast3 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeed3 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeedFast4 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeed4 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeedFast5 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeed5 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeedFast6 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgSpeed6 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgPos1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgPos2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgPos3 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgPos4 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgPos5 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAvgPos6 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunWind = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSpeedStatus1 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSpeedStatus2 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSpeedStatus3 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSpeedStatus4 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunSpeedStatus5 = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunVerPos = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunNoofStop = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacRunWinDistance is a long array while gRacHORWinDistance further down is float, so the
	/// two cannot be assigned to each other without a conversion.
	/// </summary>
	[System.NonSerialized]
	public static long[] gRacRunWinDistance = new long[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacHorRunningMethodAdj1 to 3 differ from gRacHORRunningMethodAdj1 to 5 above only in letter
	/// case; C# treats them as separate arrays, so a write to one is never seen through the other.
	/// </summary>
	[System.NonSerialized]
	public static float[] gRacHorRunningMethodAdj1 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHorRunningMethodAdj2 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHorRunningMethodAdj3 = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHorRunningMethodLeftMove = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHorSelectLR = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHorRunningMethodAdjHit = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static string[] gRacHorTempLastClickLR = new string[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHorTempClickInterval = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacComputerDefaultHitLR = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunFirst400Pos = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gRacRunLast400Ver has a fixed 15 slots, indexes 0 to 14, whereas its neighbours are sized
	/// from RaceF.gNoofRacingHorse + 1.
	/// </summary>
	[System.NonSerialized]
	public static int[] gRacRunLast400Ver = new int[15];
	[System.NonSerialized]
	public static int[] gRacRunLast800Pos = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunTRPos = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunLast400Click = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunLast300Click = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunLast200Click = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunLast100Click = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacHORWinDistance = new float[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// AI winner fields mix float start and distance arrays with an int array; all start at 0.
	/// </summary>
	[System.NonSerialized]
	public static float[] gRacRunAIWinnerStart = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunAIWinner = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAIWinnerDis = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunAIWinnerTempDis = new float[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// new bool[n] fills every slot with false, so each starts as false until code sets it.
	/// </summary>
	[System.NonSerialized]
	public static bool[] gHorseAnimationFirstTime = new bool[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// Fixed-size name tables: 12 horse action strings and 20 jockey action strings, all null until
	/// filled.
	/// </summary>
	[System.NonSerialized]
	public static string[] gRunHorseAction = new string[12];
	[System.NonSerialized]
	public static string[] gRunJockeyAction = new string[20];
	/// <summary>
	/// Current and last action numbers are separate arrays, so comparing a slot's current number
	/// with its last needs both kept up to date.
	/// </summary>
	[System.NonSerialized]
	public static int[] gRacRunHorseActionNo = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunJockeyActionNo = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunHorseLastActionNo = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunJockeyLastActionNo = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunActionStatus = new int[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static bool[] gRacRunActionLast400 = new bool[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static bool[] gRacRunActionEnd = new bool[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunStartingInterval = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunRandomInterval = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static bool[] gRacRunActionStarting = new bool[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static bool[] gRacRunActionFinish = new bool[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static float[] gRacRunActionFinishDistance = new float[RaceF.gNoofRacingHorse + 1];
	[System.NonSerialized]
	public static int[] gRacRunActionFinishNo = new int[RaceF.gNoofRacingHorse + 1];
	/// <summary>
	/// gMainViewOpen defaults to false, and the int scalars after it default to 0.
	/// </summary>
	[System.NonSerialized]
	public static bool gMainViewOpen;
	[System.NonSerialized]
	public static int gRecActionTime;
	/// <summary>
	/// lTempVolume and lTempPen are static fields like the rest, so their values survive between
	/// uses.
	/// </summary>
	[System.NonSerialized]
	public static int lTempVolume;
	[System.NonSerialized]
	public static int lTempPen;
	/// <summary>
	/// gMainCamera is a static reference to a Unity object; when that camera is destroyed, for
	/// example on a scene unload, Unity's overloaded == reports the stale reference as null, so it
	/// needs a check before use after a scene change.
	/// </summary>
	[System.NonSerialized]
	public static Camera gMainCamera;
	/// <summary>
	/// Camera position, rotation and look-at vectors default to Vector3.zero until assigned.
	/// </summary>
	[System.NonSerialized]
	public static Vector3 gMainCamPos;
	[System.NonSerialized]
	public static Vector3 gMainCamRot;
	[System.NonSerialized]
	public static Vector3 gMainCamLookAt;
	[System.NonSerialized]
	public static int gRacRunActionWinPost;
	[System.NonSerialized]
	public static bool gRacRandomWinAction;
	[System.NonSerialized]
	public static int gRacRunTheFastestHorseNo;
	[System.NonSerialized]
	public static float gRunTempInterval;
	/// <summary>
	/// The replay counts are long, while UnityScript.Lang.Array indexes and lengths are int, so a
	/// count used as an index needs a cast.
	/// </summary>
	[System.NonSerialized]
	public static long gRacReplayHorCount;
	[System.NonSerialized]
	public static long gRacReplayVerCount;
	[System.NonSerialized]
	public static long gRacReplayImageNoCount;
	[System.NonSerialized]
	public static long gRacReplayCurSpeedCount;
	/// <summary>
	/// gRacTotalTime is long and gRacFastRecord int; both start at 0.
	/// </summary>
	[System.NonSerialized]
	public static long gRacTotalTime;
	[System.NonSerialized]
	public static int gRacFastRecord;
	/// <summary>
	/// The gRacStoreAction_ counters are long and start at 0; nothing here keeps them in step with
	/// gRacStoreAction's length.
	/// </summary>
	[System.NonSerialized]
	public static long gRacStoreAction_Pointer;
	[System.NonSerialized]
	public static long gRacStoreAction_AccCount;
	[System.NonSerialized]
	public static long gRacStoreAction_Count;
	[System.NonSerialized]
	public static long gRacStoreAction_LastCount;
	[System.NonSerialized]
	public static int lRegNo;
	[System.NonSerialized]
	public static int lHORNo;
	[System.NonSerialized]
	public static int gRacRetryRunningMethod;
	[System.NonSerialized]
	public static int gViewerMode;

	/// <summary>
	/// gRacStartTime is a string with no initializer, so it is null until assigned.
	/// </summary>
	[System.NonSerialized]
	public static string gRacStartTime;
	/// <summary>
	/// The CRH and CLH pairs each hold a returned slot number and a count; both default to 0, and 0
	/// is also a valid index into the arrays sized RaceF.gNoofRacingHorse + 1.
	/// </summary>
	[System.NonSerialized]
	public static int gCRHRetHorseNo;
	[System.NonSerialized]
	public static int gCRHNoofRightHorse;
	[System.NonSerialized]
	public static int gCLHRetHorseNo;
	[System.NonSerialized]
	public static int gCLHNoofLeftHorse;
	/// <summary>
	/// gGateOpen defaults to false.
	/// </summary>
	[System.NonSerialized]
	public static bool gGateOpen;
	/// <summary>
	/// gResultRndNo is a string while the other result fields are numbers; gResultHORID and
	/// gResultJockeyID are int, unlike the long gRacHORID and gRacUserJockeyID arrays, and
	/// gResultRaceTime is long.
	/// </summary>
	[System.NonSerialized]
	public static string gResultRndNo;
	[System.NonSerialized]
	public static int gResultRunNo;
	[System.NonSerialized]
	public static int gResultHORID;
	[System.NonSerialized]
	public static int gResultJockeyID;
	[System.NonSerialized]
	public static long gResultRaceTime;
	/// <summary>
	/// Race-list selection fields are int and default to 0.
	/// </summary>
	[System.NonSerialized]
	public static int gRaceListSelectJockeyAI;
	[System.NonSerialized]
	public static int gRaceListJockeyID;
	/// <summary>
	/// gOnlineRun defaults to false.
	/// </summary>
	[System.NonSerialized]
	public static bool gOnlineRun;
}
