/*
 * Supplies fixed per-horse race data for numbered races, with one public static getter for each
 * band of fifty race numbers. Each getter allocates a table indexed by race number and horse
 * number. It fills the rows of the races it holds by calling getGO_RaceDetailRec with hand-set
 * stats, then copies the requested race's row into a one-based result array. getGO_RaceDetailRec
 * works out the remaining fields (names, weights, silks, ground ratings, speed range) from those
 * stats and joins them into one separator-terminated string. Nothing is cached or shared between
 * calls, and every member is static, so no MonoBehaviour instance is needed to use them.
 */
using UnityEngine;

public partial class GoRaceF : MonoBehaviour
{
	/// <summary>
	/// Builds one horse's race-detail record: the 44 fields in the order getGO_RaceDetail reads
	/// them, each followed by PubF.gSep. Names come from the horse number (language 2 plain, 1 and
	/// 3 in the gStrToUTF8 form), MinSpeed is MaxSpeed - 250, silks (styles 1-4, colours 1-8) are
	/// worked out from the horse number, draw and HR, and lPosNo is the 1-5 step that
	/// GoRaceCardF.getNoToRunningMethodPos turns into the running method position.
	/// </summary>
	private static string getGO_RaceDetailRec(int lNo, int lResultNo, int lDrawNo, int lHR, int lHair,
	                                          int lStarting, int lControl, int lTurnRound, int lMaxSpeed,
	                                          int lMethod, int lTopSpeed, int lPosNo, int lTrack)
	{
		// Indexed directly by lMethod, so lMethod must be 0 to 4; any other value throws
		// IndexOutOfRangeException before a field is built. Index 0 holds an empty string, so
		// lMethod 0 would give an empty method field and pass an empty string to
		// getNoToRunningMethodPos. The same entry feeds both the method field and the position
		// lookup, which keeps the two consistent. The rows below pass 1 to 4.
		string[] lMethodStr = { "", "170405599", "250406299", "330406699", "410407499" };
		// The names depend on lNo alone, so horse 3 is "Horse 3", ridden by "Jockey 3", in every
		// race. The plain string and its two converted copies always describe the same name.
		string lHorse = "Horse " + lNo;
		string lJockey = "Jockey " + lNo;
		// Draw and HR enter with weights 3 and 5, so a step in either moves the seed by 3 or 5
		// rather than 1. For horse 1 of race 1 (lNo 1, draw 9, HR 6) the seed is 1 + 27 + 30 = 58.
		// With all three inputs between 1 and 12 the seed lies in 9 to 108 and is never negative,
		// so the modulo results below stay in range. The mapping is not one-to-one: horse 3 of
		// race 1 (lNo 3, draw 5, HR 8) also gives 3 + 15 + 40 = 58, so both horses get identical
		// silks.
		int lSilk = lNo + lDrawNo * 3 + lHR * 5;
		// Colours fall in 1 to 8 because each is the seed modulo 8 plus one. Seed 58 gives 58 % 8
		// + 1 = 3 here, 61 % 8 + 1 = 6 for lC1 and 63 % 8 + 1 = 8 for lC2.
		int lC0 = lSilk % 8 + 1;
		// Offsets 0, 3 and 5 are distinct modulo 8, so the three colours of one record always
		// differ from one another, whatever the seed.
		int lC1 = (lSilk + 3) % 8 + 1;
		// The body, sleeve and cap entries below reuse these three colours in rotated order
		// (0-1-2, 1-0-2, 2-0-1), so every part carries the same palette with a different first
		// colour. Changing an offset here recolours all three parts at once.
		int lC2 = (lSilk + 5) % 8 + 1;
		// The entries are boxed objects so that ints and strings can be joined in one pass. A
		// field is known only by its position, so inserting or removing an entry shifts every
		// later field for the reader. Worked for horse 1 of race 1: WT is 126 + (12 - 8) * 9 / 11
		// = 126 + 36 / 11 = 129 after integer division. Weight is 1000 + (37 + 66 + 14) % 160 =
		// 1117. The styles are 58 % 4 + 1 = 3, 58 / 4 % 4 + 1 = 3 and 58 / 16 % 4 + 1 = 4.
		// MinSpeed is 942 - 250 = 692, TopSpeed becomes "303779", and Green, Dirt and Rain are 1,
		// 3 and 2.
		object[] lField = {
			lNo, lResultNo,
			lHorse, PubF.gStrToUTF8(lHorse), PubF.gStrToUTF8(lHorse),
			lJockey, PubF.gStrToUTF8(lJockey), PubF.gStrToUTF8(lJockey),
			// WT 126-135 by result, Weight 1000-1159
			126 + (12 - lResultNo) * 9 / 11, 1000 + (lNo * 37 + lHR * 11 + lHair * 7) % 160,
			lDrawNo, lHR, lHair,
			// Body, sleeve and cap: style and three colours each
			lSilk % 4 + 1, lC0, lC1, lC2,
			lSilk / 4 % 4 + 1, lC1, lC0, lC2,
			lSilk / 16 % 4 + 1, lC2, lC0, lC1,
			// ComStarting
			0, lStarting, lControl, lTurnRound,
			lMaxSpeed - 250, lMaxSpeed,
			"30" + lTopSpeed, lMethodStr[lMethod],
			GoRaceCardF.getNoToRunningMethodPos(lMethodStr[lMethod], lPosNo),
			// GoodRM
			"",
			// Green, Dirt, Rain 1-3
			lHR % 3 + 1, lHair % 3 + 1, lNo % 3 + 1,
			// Adj1-5, Track
			0, 0, 0, 0, 0, lTrack };
		// string.Join puts 43 separators between the 44 entries, and the gSep appended here makes
		// every field end with one, including the last Track value. The empty GoodRM entry yields
		// two separators in a row, so splitting must keep empty entries or every later field moves
		// down by one. The int fields are written through ToString as plain decimal digits.
		return string.Join(PubF.gSep, lField) + PubF.gSep;
	}
	
	/// <summary>
	/// Holds races 1, 6, 10, 15, 20, 22, 26, 28, 40 and 48. Each call allocates a 51 by
	/// gNoofRacingHorse + 1 table and builds all 120 records before reading one row, so the cost of
	/// a call depends on how many races are filled, not on which one is asked for. Any other number
	/// from 0 to 50 returns an array whose horse slots are all null. The writes to column 12 need
	/// RaceF.gNoofRacingHorse to be at least 12 or they throw; if it is larger, the extra slots
	/// stay null.
	/// </summary>
	public static string[] getGO_RaceDetail_1To50(int lGRD_No)
	{
		// lGRD_No must be 0 to 50, or indexing throws.
		string[,] raceDetail = new string[51, RaceF.gNoofRacingHorse + 1];
		
		// No, ResultNo, DrawNo, HR, Hair, Starting, Control, TurnRound, MaxSpeed, RunningMethod, TopSpeed,
		// RunningMethodPos step, Track.
		raceDetail[1,1] = getGO_RaceDetailRec(1,8,9,6,2,61,61,94,942,4,3779,2,1);
		// Horse 2 of race 1, traced: the seed 2 + 36 + 60 = 98 gives colours 3, 6 and 8, and
		// styles 98 % 4 + 1 = 3, 24 % 4 + 1 = 1 and 6 % 4 + 1 = 3. ResultNo 12 gives the lowest
		// WT, 126. Weight is 1000 + (74 + 132 + 21) % 160 = 1000 + 227 % 160 = 1067.
		raceDetail[1,2] = getGO_RaceDetailRec(2,12,12,12,3,93,74,88,911,2,3589,2,0);
		// ResultNo 1 gives the highest WT, 126 + 11 * 9 / 11 = 135. MaxSpeed 950 yields MinSpeed
		// 700. RunningMethod 1 selects the first non-empty entry of lMethodStr, which is used for
		// both the method field and the position lookup with step 3.
		raceDetail[1,3] = getGO_RaceDetailRec(3,1,5,8,3,61,86,95,950,1,3495,3,0);
		// Ground ratings for this row: Green from HR 12 is 12 % 3 + 1 = 1, Dirt from Hair 6 is 1,
		// and Rain from horse number 4 is 2. Weight wraps: 148 + 132 + 42 = 322 and 322 % 160 = 2,
		// giving 1002, near the bottom of the range. WT from ResultNo 9 is 126 + 27 / 11 = 128.
		raceDetail[1,4] = getGO_RaceDetailRec(4,9,2,12,6,92,87,92,932,3,3691,5,1);
		raceDetail[1,5] = getGO_RaceDetailRec(5,6,3,9,4,97,62,90,943,4,3787,2,0);
		raceDetail[1,6] = getGO_RaceDetailRec(6,7,4,9,3,65,88,92,943,2,3584,4,0);
		raceDetail[1,7] = getGO_RaceDetailRec(7,4,6,8,1,90,62,79,939,4,3780,2,0);
		raceDetail[1,8] = getGO_RaceDetailRec(8,11,11,9,2,60,72,94,913,2,3588,5,0);
		raceDetail[1,9] = getGO_RaceDetailRec(9,5,10,10,3,89,77,95,935,1,3488,5,0);
		raceDetail[1,10] = getGO_RaceDetailRec(10,2,7,9,2,87,63,90,955,2,3570,5,1);
		raceDetail[1,11] = getGO_RaceDetailRec(11,10,1,8,3,86,82,60,917,3,3686,5,0);
		// In race 1 the ResultNo values 8, 12, 1, 9, 6, 7, 4, 11, 5, 2, 10, 3 use 1 to 12 exactly
		// once, and so do the draw numbers, so each finishing place and each draw belongs to one
		// horse. HR and Hair do repeat between horses.
		raceDetail[1,12] = getGO_RaceDetailRec(12,3,8,4,2,95,97,71,960,3,3699,1,0);
		// Every row in these blocks writes slot k with horse number k as the first argument. The
		// No field of each record therefore matches its column, and the copied result array is
		// ordered by horse number.
		raceDetail[6,1] = getGO_RaceDetailRec(1,7,3,11,3,87,81,65,935,4,3775,3,1);
		raceDetail[6,2] = getGO_RaceDetailRec(2,6,2,12,3,72,100,78,947,1,3482,2,0);
		raceDetail[6,3] = getGO_RaceDetailRec(3,3,7,8,2,92,96,92,962,3,3693,5,1);
		raceDetail[6,4] = getGO_RaceDetailRec(4,4,11,5,3,97,67,65,942,2,3597,5,0);
		raceDetail[6,5] = getGO_RaceDetailRec(5,9,10,5,2,84,90,74,934,2,3574,5,0);
		// ResultNo 11 gives WT 126 + 1 * 9 / 11 = 126, the same as ResultNo 12, because integer
		// division drops the 9 / 11. Weight is 1000 + (222 + 44 + 14) % 160 = 1120. Track 2 passes
		// through unchanged as the last field.
		raceDetail[6,6] = getGO_RaceDetailRec(6,11,9,4,2,61,81,95,911,3,3689,4,2);
		raceDetail[6,7] = getGO_RaceDetailRec(7,12,12,7,3,68,91,63,921,4,3781,4,0);
		raceDetail[6,8] = getGO_RaceDetailRec(8,1,4,8,2,65,98,88,956,4,3775,1,2);
		raceDetail[6,9] = getGO_RaceDetailRec(9,5,8,7,3,79,86,65,948,3,3686,4,0);
		raceDetail[6,10] = getGO_RaceDetailRec(10,8,5,1,1,94,67,76,924,3,3694,3,2);
		raceDetail[6,11] = getGO_RaceDetailRec(11,2,1,8,3,93,76,86,953,4,3792,5,1);
		raceDetail[6,12] = getGO_RaceDetailRec(12,10,6,11,6,91,69,84,919,3,3680,4,0);
		// Horse 1 of race 10: the seed 1 + 15 + 50 = 66 gives colours 3, 6 and 8 and styles 3, 1
		// and 1. Green from HR 10 is 10 % 3 + 1 = 2, Dirt from Hair 3 is 1, and Rain from horse
		// number 1 is 2.
		raceDetail[10,1] = getGO_RaceDetailRec(1,12,5,10,3,84,86,78,918,4,3795,3,0);
		raceDetail[10,2] = getGO_RaceDetailRec(2,9,4,3,4,75,88,99,926,1,3482,1,0);
		raceDetail[10,3] = getGO_RaceDetailRec(3,5,7,3,2,79,94,83,947,3,3679,5,1);
		raceDetail[10,4] = getGO_RaceDetailRec(4,3,12,7,3,64,97,80,946,2,3574,2,1);
		raceDetail[10,5] = getGO_RaceDetailRec(5,6,3,4,1,62,91,79,931,1,3483,1,0);
		raceDetail[10,6] = getGO_RaceDetailRec(6,4,11,7,4,83,98,69,955,1,3486,2,0);
		raceDetail[10,7] = getGO_RaceDetailRec(7,2,10,6,3,86,88,75,958,2,3581,5,0);
		raceDetail[10,8] = getGO_RaceDetailRec(8,11,2,2,3,89,79,70,910,2,3576,2,1);
		raceDetail[10,9] = getGO_RaceDetailRec(9,8,6,6,3,87,74,60,925,1,3490,3,0);
		raceDetail[10,10] = getGO_RaceDetailRec(10,7,8,2,3,88,85,97,941,4,3771,4,0);
		raceDetail[10,11] = getGO_RaceDetailRec(11,1,9,12,6,93,90,98,955,1,3495,4,1);
		raceDetail[10,12] = getGO_RaceDetailRec(12,10,1,7,2,86,94,97,923,4,3785,2,2);
		// Horse 1 of race 15 uses RunningMethod 2 with step 4, so getNoToRunningMethodPos receives
		// lMethodStr[2] and 4. WT from ResultNo 5 is 126 + 63 / 11 = 131, and TopSpeed 3582 is
		// stored as "303582".
		raceDetail[15,1] = getGO_RaceDetailRec(1,5,11,6,3,74,79,92,941,2,3582,4,1);
		raceDetail[15,2] = getGO_RaceDetailRec(2,12,9,8,1,89,96,83,912,3,3671,4,1);
		raceDetail[15,3] = getGO_RaceDetailRec(3,8,1,2,4,61,72,68,925,2,3581,1,0);
		raceDetail[15,4] = getGO_RaceDetailRec(4,7,5,9,4,69,66,67,934,1,3498,4,2);
		raceDetail[15,5] = getGO_RaceDetailRec(5,6,7,5,3,92,74,71,933,3,3698,2,0);
		raceDetail[15,6] = getGO_RaceDetailRec(6,10,12,5,2,100,80,84,919,3,3673,4,0);
		raceDetail[15,7] = getGO_RaceDetailRec(7,2,3,5,3,69,67,91,954,4,3800,3,0);
		raceDetail[15,8] = getGO_RaceDetailRec(8,3,10,5,2,62,88,63,954,2,3574,4,2);
		raceDetail[15,9] = getGO_RaceDetailRec(9,11,8,8,4,62,92,63,915,1,3482,4,0);
		raceDetail[15,10] = getGO_RaceDetailRec(10,9,6,10,4,76,65,99,938,1,3490,4,1);
		raceDetail[15,11] = getGO_RaceDetailRec(11,1,2,6,2,99,79,98,956,3,3683,1,1);
		raceDetail[15,12] = getGO_RaceDetailRec(12,4,4,7,2,82,99,84,942,1,3496,3,0);
		// Horse 1 of race 20: the seed 1 + 30 + 30 = 61 gives colours 6, 1 and 3 and styles 61 % 4
		// + 1 = 2, 15 % 4 + 1 = 4 and 3 % 4 + 1 = 4. Weight is 1000 + (37 + 66 + 28) % 160 = 1131,
		// and WT from ResultNo 6 is 126 + 54 / 11 = 130.
		raceDetail[20,1] = getGO_RaceDetailRec(1,6,10,6,4,81,81,87,948,4,3788,1,0);
		raceDetail[20,2] = getGO_RaceDetailRec(2,4,9,10,2,62,72,66,956,2,3592,3,0);
		// Horse 3 of race 20: ResultNo 1 and MaxSpeed 970 give WT 135 and MinSpeed 720. Its seed,
		// 3 + 3 + 60 = 66, matches horse 1 of race 10, so the two share silks. Weight is 1000 +
		// (111 + 132 + 42) % 160 = 1125.
		raceDetail[20,3] = getGO_RaceDetailRec(3,1,1,12,6,70,99,67,970,3,3678,2,0);
		raceDetail[20,4] = getGO_RaceDetailRec(4,8,8,10,2,63,60,99,933,3,3696,3,2);
		raceDetail[20,5] = getGO_RaceDetailRec(5,9,12,12,6,69,100,77,921,4,3795,2,1);
		raceDetail[20,6] = getGO_RaceDetailRec(6,10,5,12,3,68,97,87,923,2,3597,5,0);
		raceDetail[20,7] = getGO_RaceDetailRec(7,7,4,9,2,87,71,71,944,1,3475,3,0);
		raceDetail[20,8] = getGO_RaceDetailRec(8,2,6,11,6,85,89,93,965,2,3597,4,2);
		raceDetail[20,9] = getGO_RaceDetailRec(9,5,3,6,2,64,96,66,952,3,3692,1,0);
		raceDetail[20,10] = getGO_RaceDetailRec(10,3,11,11,3,61,72,74,946,1,3495,1,2);
		raceDetail[20,11] = getGO_RaceDetailRec(11,11,2,3,3,68,86,77,927,4,3797,2,0);
		raceDetail[20,12] = getGO_RaceDetailRec(12,12,7,4,2,66,79,68,909,4,3772,2,0);
		raceDetail[22,1] = getGO_RaceDetailRec(1,5,4,5,3,72,71,67,936,1,3478,3,2);
		raceDetail[22,2] = getGO_RaceDetailRec(2,2,2,6,3,71,85,79,946,2,3592,3,0);
		raceDetail[22,3] = getGO_RaceDetailRec(3,11,9,7,2,81,94,62,917,3,3684,3,2);
		raceDetail[22,4] = getGO_RaceDetailRec(4,7,8,7,3,71,79,96,935,4,3782,1,0);
		raceDetail[22,5] = getGO_RaceDetailRec(5,9,5,10,5,95,94,93,925,4,3798,1,1);
		raceDetail[22,6] = getGO_RaceDetailRec(6,10,12,6,2,87,85,63,928,2,3588,1,0);
		raceDetail[22,7] = getGO_RaceDetailRec(7,6,11,8,2,70,61,94,938,3,3695,3,0);
		raceDetail[22,8] = getGO_RaceDetailRec(8,12,7,11,3,88,62,64,909,2,3575,2,0);
		raceDetail[22,9] = getGO_RaceDetailRec(9,8,3,1,2,86,67,69,924,4,3799,1,1);
		raceDetail[22,10] = getGO_RaceDetailRec(10,1,10,12,3,97,78,90,955,1,3480,3,0);
		raceDetail[22,11] = getGO_RaceDetailRec(11,4,6,10,3,67,61,71,942,3,3680,1,0);
		raceDetail[22,12] = getGO_RaceDetailRec(12,3,1,2,2,100,98,87,954,2,3599,1,0);
		raceDetail[26,1] = getGO_RaceDetailRec(1,5,9,4,1,61,78,94,937,1,3484,1,0);
		raceDetail[26,2] = getGO_RaceDetailRec(2,6,3,8,5,95,80,80,937,4,3773,2,0);
		raceDetail[26,3] = getGO_RaceDetailRec(3,3,5,5,2,99,84,87,943,2,3599,1,0);
		raceDetail[26,4] = getGO_RaceDetailRec(4,9,8,3,5,95,62,63,925,2,3589,5,0);
		raceDetail[26,5] = getGO_RaceDetailRec(5,8,6,9,3,66,86,62,929,4,3782,1,0);
		raceDetail[26,6] = getGO_RaceDetailRec(6,10,11,6,2,75,65,68,926,3,3672,5,1);
		raceDetail[26,7] = getGO_RaceDetailRec(7,2,2,6,4,90,98,84,965,1,3496,5,0);
		raceDetail[26,8] = getGO_RaceDetailRec(8,1,10,9,1,99,90,62,952,2,3574,5,0);
		raceDetail[26,9] = getGO_RaceDetailRec(9,7,1,12,3,87,63,78,933,2,3598,3,0);
		raceDetail[26,10] = getGO_RaceDetailRec(10,11,12,2,1,98,62,61,917,1,3475,3,1);
		raceDetail[26,11] = getGO_RaceDetailRec(11,4,7,6,4,100,95,85,958,1,3497,2,1);
		raceDetail[26,12] = getGO_RaceDetailRec(12,12,4,4,3,74,69,98,910,4,3788,5,0);
		raceDetail[28,1] = getGO_RaceDetailRec(1,7,5,7,3,68,71,92,930,3,3681,2,1);
		raceDetail[28,2] = getGO_RaceDetailRec(2,10,9,3,2,60,78,100,926,1,3484,5,0);
		raceDetail[28,3] = getGO_RaceDetailRec(3,1,6,12,3,96,86,70,964,3,3698,1,1);
		raceDetail[28,4] = getGO_RaceDetailRec(4,5,11,8,3,70,84,76,942,2,3593,2,0);
		raceDetail[28,5] = getGO_RaceDetailRec(5,8,8,10,2,94,86,61,935,2,3599,3,0);
		raceDetail[28,6] = getGO_RaceDetailRec(6,6,1,11,6,66,91,69,935,2,3583,4,2);
		raceDetail[28,7] = getGO_RaceDetailRec(7,12,2,7,2,86,75,89,917,4,3793,2,0);
		raceDetail[28,8] = getGO_RaceDetailRec(8,4,4,1,4,86,95,76,944,2,3574,5,2);
		raceDetail[28,9] = getGO_RaceDetailRec(9,11,10,1,4,83,83,65,923,4,3794,5,0);
		raceDetail[28,10] = getGO_RaceDetailRec(10,9,12,10,2,67,78,92,919,4,3798,2,0);
		raceDetail[28,11] = getGO_RaceDetailRec(11,3,7,3,5,65,88,92,952,4,3772,4,1);
		raceDetail[28,12] = getGO_RaceDetailRec(12,2,3,7,4,64,81,75,950,3,3682,5,2);
		raceDetail[40,1] = getGO_RaceDetailRec(1,11,5,10,3,67,76,80,926,1,3487,1,0);
		raceDetail[40,2] = getGO_RaceDetailRec(2,7,11,12,6,74,69,79,941,3,3678,3,1);
		raceDetail[40,3] = getGO_RaceDetailRec(3,12,7,3,5,73,91,87,910,1,3495,5,0);
		raceDetail[40,4] = getGO_RaceDetailRec(4,5,4,10,5,60,65,89,935,3,3697,2,0);
		raceDetail[40,5] = getGO_RaceDetailRec(5,2,2,8,4,66,90,100,956,4,3791,5,2);
		raceDetail[40,6] = getGO_RaceDetailRec(6,6,6,4,1,62,69,98,938,2,3575,4,0);
		raceDetail[40,7] = getGO_RaceDetailRec(7,3,10,12,6,72,97,61,949,4,3784,2,0);
		raceDetail[40,8] = getGO_RaceDetailRec(8,4,3,8,2,70,70,79,950,1,3495,3,0);
		raceDetail[40,9] = getGO_RaceDetailRec(9,1,9,4,1,75,71,63,954,2,3594,4,1);
		raceDetail[40,10] = getGO_RaceDetailRec(10,9,1,8,3,79,92,75,937,4,3770,1,0);
		raceDetail[40,11] = getGO_RaceDetailRec(11,10,8,11,3,79,61,79,923,4,3780,4,0);
		raceDetail[40,12] = getGO_RaceDetailRec(12,8,12,9,1,94,99,93,934,4,3792,5,0);
		// Race 48 again uses each ResultNo and each draw from 1 to 12 exactly once. The race
		// numbers in this table are not contiguous; the first index of each block is the number a
		// caller passes as lGRD_No.
		raceDetail[48,1] = getGO_RaceDetailRec(1,11,3,1,1,87,64,68,915,2,3570,2,0);
		raceDetail[48,2] = getGO_RaceDetailRec(2,10,1,12,6,81,81,66,927,3,3692,1,2);
		raceDetail[48,3] = getGO_RaceDetailRec(3,1,10,5,2,82,87,71,964,4,3775,5,0);
		raceDetail[48,4] = getGO_RaceDetailRec(4,4,12,1,3,66,78,96,949,4,3778,1,0);
		raceDetail[48,5] = getGO_RaceDetailRec(5,2,6,4,2,81,90,94,956,4,3797,1,0);
		raceDetail[48,6] = getGO_RaceDetailRec(6,8,5,7,3,80,60,97,922,4,3785,4,2);
		raceDetail[48,7] = getGO_RaceDetailRec(7,7,7,5,2,83,72,89,928,2,3574,5,0);
		raceDetail[48,8] = getGO_RaceDetailRec(8,5,9,4,2,70,77,97,941,4,3782,4,0);
		raceDetail[48,9] = getGO_RaceDetailRec(9,12,4,8,5,78,62,100,923,1,3500,1,0);
		raceDetail[48,10] = getGO_RaceDetailRec(10,3,8,6,2,98,88,92,948,1,3471,4,2);
		raceDetail[48,11] = getGO_RaceDetailRec(11,6,2,2,4,70,73,64,931,2,3573,2,0);
		// Horse 12 of race 48: the seed 12 + 33 + 5 = 50 gives colours 3, 6 and 8 and styles 3, 1
		// and 4. Weight is 1000 + (444 + 11 + 28) % 160 = 1000 + 483 % 160 = 1003, and WT from
		// ResultNo 9 is 128.
		raceDetail[48,12] = getGO_RaceDetailRec(12,9,11,1,4,94,87,62,930,1,3477,3,1);
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// The first read, raceDetail[lGRD_No, 1], is where a race number outside 0 to 50 throws
		// IndexOutOfRangeException, negative numbers included. That happens only after every block
		// above has been built. The result holds the same strings as the table, which is dropped
		// when the method returns.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// Holds races 59, 64, 67, 81, 90 and 93 through 97. The table has 101 rows, so any lGRD_No
	/// from 0 to 100 is accepted, including numbers below 51 that another getter holds; those
	/// return all-null horse slots, not that race's data. As above, gNoofRacingHorse must be at
	/// least 12 for the writes to column 12.
	/// </summary>
	public static string[] getGO_RaceDetail_51To100(int lGRD_No)
	{
		// lGRD_No must be 0 to 100, or indexing throws.
		string[,] raceDetail = new string[101, RaceF.gNoofRacingHorse + 1];
		
		// No, ResultNo, DrawNo, HR, Hair, Starting, Control, TurnRound, MaxSpeed, RunningMethod, TopSpeed,
		// RunningMethodPos step, Track.
		raceDetail[59,1] = getGO_RaceDetailRec(1,12,11,11,3,80,79,65,925,2,3577,1,2);
		// Horse 2 of race 59: the seed 2 + 21 + 50 = 73 gives colours 2, 5 and 7 and styles 2, 3
		// and 1. Weight is 1000 + (74 + 110 + 7) % 160 = 1031. Green from HR 10 is 2, Dirt from
		// Hair 1 is 2, and Rain from horse number 2 is 3.
		raceDetail[59,2] = getGO_RaceDetailRec(2,6,7,10,1,76,79,65,932,1,3473,3,2);
		raceDetail[59,3] = getGO_RaceDetailRec(3,11,4,3,4,60,65,88,921,2,3590,5,1);
		raceDetail[59,4] = getGO_RaceDetailRec(4,5,1,12,6,98,68,63,934,4,3781,4,2);
		raceDetail[59,5] = getGO_RaceDetailRec(5,9,10,6,4,76,82,69,921,2,3585,5,0);
		raceDetail[59,6] = getGO_RaceDetailRec(6,10,2,4,4,74,93,98,921,2,3580,5,0);
		raceDetail[59,7] = getGO_RaceDetailRec(7,7,12,9,1,83,61,80,926,3,3682,4,0);
		raceDetail[59,8] = getGO_RaceDetailRec(8,3,6,1,5,89,64,75,944,4,3799,4,1);
		// Horse 9 of race 59 finishes first, so WT is 135, and MinSpeed is 959 - 250 = 709. The
		// seed 9 + 9 + 15 = 33 gives colours 2, 5 and 7 and styles 2, 1 and 3. Weight is 1000 +
		// (333 + 33 + 21) % 160 = 1067, the same as horse 2 of race 1, reached from different
		// inputs.
		raceDetail[59,9] = getGO_RaceDetailRec(9,1,3,3,3,80,94,81,959,1,3475,3,0);
		raceDetail[59,10] = getGO_RaceDetailRec(10,8,5,5,3,65,91,70,935,2,3586,5,0);
		raceDetail[59,11] = getGO_RaceDetailRec(11,2,9,2,3,86,83,60,959,1,3470,3,0);
		raceDetail[59,12] = getGO_RaceDetailRec(12,4,8,4,1,81,76,86,948,4,3800,5,0);
		raceDetail[64,1] = getGO_RaceDetailRec(1,6,11,10,3,74,94,72,948,1,3476,4,1);
		raceDetail[64,2] = getGO_RaceDetailRec(2,4,3,4,3,68,95,87,947,3,3677,3,1);
		raceDetail[64,3] = getGO_RaceDetailRec(3,12,5,9,2,63,60,74,912,2,3594,2,0);
		raceDetail[64,4] = getGO_RaceDetailRec(4,5,9,11,6,73,75,61,945,1,3472,2,0);
		raceDetail[64,5] = getGO_RaceDetailRec(5,9,12,4,2,75,69,99,930,4,3771,4,0);
		raceDetail[64,6] = getGO_RaceDetailRec(6,3,10,12,6,70,77,69,957,3,3699,2,0);
		raceDetail[64,7] = getGO_RaceDetailRec(7,11,6,2,1,92,63,70,920,3,3674,4,1);
		// Horse 8 of race 64, with HR 1 and Hair 4: Green is 1 % 3 + 1 = 2, Dirt is 4 % 3 + 1 = 2
		// and Rain is 8 % 3 + 1 = 3. MaxSpeed 969 gives MinSpeed 719, and TopSpeed 3679 becomes
		// "303679".
		raceDetail[64,8] = getGO_RaceDetailRec(8,1,7,1,4,80,92,62,969,3,3679,2,0);
		raceDetail[64,9] = getGO_RaceDetailRec(9,7,2,9,3,79,99,92,942,4,3774,4,0);
		raceDetail[64,10] = getGO_RaceDetailRec(10,10,1,3,3,86,60,60,925,2,3588,2,2);
		raceDetail[64,11] = getGO_RaceDetailRec(11,2,4,12,3,90,77,96,952,1,3490,3,0);
		raceDetail[64,12] = getGO_RaceDetailRec(12,8,8,1,4,83,66,67,927,3,3677,4,0);
		// Horse 1 of race 67: the seed 1 + 24 + 40 = 65 gives colours 2, 5 and 7, so the body
		// lists 2-5-7, the sleeve 5-2-7 and the cap 7-2-5, with styles 2, 1 and 1. ResultNo 1 and
		// MaxSpeed 970 give WT 135 and MinSpeed 720.
		raceDetail[67,1] = getGO_RaceDetailRec(1,1,8,8,3,75,85,97,970,4,3780,5,0);
		raceDetail[67,2] = getGO_RaceDetailRec(2,11,9,3,3,93,60,88,923,4,3774,1,0);
		raceDetail[67,3] = getGO_RaceDetailRec(3,9,7,3,4,95,60,98,924,3,3693,1,0);
		raceDetail[67,4] = getGO_RaceDetailRec(4,6,6,10,1,70,98,75,936,1,3488,1,0);
		raceDetail[67,5] = getGO_RaceDetailRec(5,4,12,10,4,68,72,93,941,1,3478,4,0);
		raceDetail[67,6] = getGO_RaceDetailRec(6,5,2,9,1,84,64,78,940,4,3776,2,0);
		raceDetail[67,7] = getGO_RaceDetailRec(7,3,10,3,5,89,91,75,952,1,3485,3,0);
		raceDetail[67,8] = getGO_RaceDetailRec(8,10,5,10,5,84,93,83,933,1,3476,3,0);
		raceDetail[67,9] = getGO_RaceDetailRec(9,8,3,9,2,89,67,68,923,3,3672,3,0);
		raceDetail[67,10] = getGO_RaceDetailRec(10,7,1,9,1,88,98,94,946,3,3684,5,0);
		raceDetail[67,11] = getGO_RaceDetailRec(11,12,11,1,2,70,69,88,926,4,3770,5,0);
		raceDetail[67,12] = getGO_RaceDetailRec(12,2,4,3,1,82,99,64,947,3,3681,1,0);
		// Horse 1 of race 81: the seed 1 + 9 + 50 = 60 gives colours 5, 8 and 2 and styles 1, 4
		// and 4. WT from ResultNo 3 is 126 + 81 / 11 = 133, and Weight is 1000 + (37 + 110 + 35) %
		// 160 = 1022.
		raceDetail[81,1] = getGO_RaceDetailRec(1,3,3,10,5,71,81,71,950,2,3580,4,0);
		raceDetail[81,2] = getGO_RaceDetailRec(2,10,7,12,6,61,95,87,923,3,3689,3,2);
		raceDetail[81,3] = getGO_RaceDetailRec(3,11,9,6,4,66,70,63,917,3,3673,3,0);
		raceDetail[81,4] = getGO_RaceDetailRec(4,5,1,4,4,66,74,72,951,2,3581,3,1);
		raceDetail[81,5] = getGO_RaceDetailRec(5,2,8,1,1,85,94,71,962,1,3473,4,1);
		raceDetail[81,6] = getGO_RaceDetailRec(6,1,2,4,1,97,82,60,963,3,3672,4,1);
		raceDetail[81,7] = getGO_RaceDetailRec(7,4,10,5,2,86,62,87,952,1,3500,5,1);
		raceDetail[81,8] = getGO_RaceDetailRec(8,7,11,12,3,82,78,96,928,1,3485,5,1);
		raceDetail[81,9] = getGO_RaceDetailRec(9,12,4,9,3,72,77,85,918,4,3779,5,2);
		raceDetail[81,10] = getGO_RaceDetailRec(10,6,12,3,5,62,93,62,945,1,3493,3,0);
		raceDetail[81,11] = getGO_RaceDetailRec(11,8,5,11,6,92,73,70,928,2,3577,1,0);
		raceDetail[81,12] = getGO_RaceDetailRec(12,9,6,10,4,79,83,73,931,2,3590,3,2);
		// Horse 1 of race 90: ResultNo 1 gives WT 135 and MaxSpeed 968 gives MinSpeed 718. The
		// seed 1 + 36 + 15 = 52 yields colours 5, 8 and 2 and styles 1, 2 and 4. Weight stays
		// below the wrap at 1000 + 105 = 1105.
		raceDetail[90,1] = getGO_RaceDetailRec(1,1,12,3,5,93,71,63,968,1,3497,5,0);
		raceDetail[90,2] = getGO_RaceDetailRec(2,10,7,4,1,66,87,64,934,1,3498,2,0);
		raceDetail[90,3] = getGO_RaceDetailRec(3,11,10,1,5,87,92,64,915,3,3677,3,2);
		raceDetail[90,4] = getGO_RaceDetailRec(4,3,8,5,2,98,83,79,948,3,3679,5,2);
		raceDetail[90,5] = getGO_RaceDetailRec(5,9,4,7,3,94,63,91,928,4,3787,5,0);
		raceDetail[90,6] = getGO_RaceDetailRec(6,12,11,11,6,72,79,63,908,4,3785,2,0);
		raceDetail[90,7] = getGO_RaceDetailRec(7,7,1,9,2,95,95,68,939,3,3679,2,0);
		raceDetail[90,8] = getGO_RaceDetailRec(8,6,3,11,6,78,77,84,947,3,3699,3,1);
		raceDetail[90,9] = getGO_RaceDetailRec(9,5,9,11,3,86,67,96,939,4,3796,1,0);
		raceDetail[90,10] = getGO_RaceDetailRec(10,8,2,12,6,96,99,92,940,4,3790,5,1);
		raceDetail[90,11] = getGO_RaceDetailRec(11,2,6,1,1,79,95,87,963,2,3599,2,2);
		raceDetail[90,12] = getGO_RaceDetailRec(12,4,5,2,1,83,90,100,953,4,3788,2,0);
		// Horse 1 of race 93: WT from ResultNo 5 is 131 and MinSpeed is 686. Green from HR 11 is
		// 11 % 3 + 1 = 3, the top of its range; Dirt from Hair 3 is 1 and Rain is 2.
		raceDetail[93,1] = getGO_RaceDetailRec(1,5,8,11,3,74,90,70,936,3,3681,3,0);
		raceDetail[93,2] = getGO_RaceDetailRec(2,7,7,4,4,64,64,63,941,1,3498,1,0);
		raceDetail[93,3] = getGO_RaceDetailRec(3,1,11,1,2,96,72,96,958,2,3590,4,0);
		raceDetail[93,4] = getGO_RaceDetailRec(4,4,4,8,4,70,95,69,938,1,3471,3,0);
		raceDetail[93,5] = getGO_RaceDetailRec(5,11,3,10,1,92,60,79,913,1,3487,5,0);
		raceDetail[93,6] = getGO_RaceDetailRec(6,12,5,1,5,88,60,60,910,4,3771,2,2);
		raceDetail[93,7] = getGO_RaceDetailRec(7,3,6,5,2,77,100,74,961,3,3699,2,0);
		raceDetail[93,8] = getGO_RaceDetailRec(8,9,2,11,6,73,90,63,921,3,3682,3,0);
		raceDetail[93,9] = getGO_RaceDetailRec(9,2,9,7,3,97,93,85,957,2,3600,3,0);
		raceDetail[93,10] = getGO_RaceDetailRec(10,6,12,11,6,93,60,70,933,3,3685,1,0);
		raceDetail[93,11] = getGO_RaceDetailRec(11,10,1,9,3,62,60,97,915,1,3491,1,2);
		raceDetail[93,12] = getGO_RaceDetailRec(12,8,10,1,3,67,69,88,925,1,3485,4,1);
		raceDetail[94,1] = getGO_RaceDetailRec(1,6,8,4,1,86,89,70,942,2,3598,3,1);
		raceDetail[94,2] = getGO_RaceDetailRec(2,8,11,12,6,64,83,87,922,3,3699,5,0);
		raceDetail[94,3] = getGO_RaceDetailRec(3,10,2,5,2,62,88,81,927,3,3695,1,0);
		raceDetail[94,4] = getGO_RaceDetailRec(4,11,3,11,6,96,73,90,930,2,3583,5,0);
		raceDetail[94,5] = getGO_RaceDetailRec(5,7,4,11,6,62,68,95,926,2,3594,2,0);
		raceDetail[94,6] = getGO_RaceDetailRec(6,1,6,7,4,99,99,70,963,2,3579,2,1);
		raceDetail[94,7] = getGO_RaceDetailRec(7,4,12,11,3,92,87,73,948,3,3680,4,0);
		raceDetail[94,8] = getGO_RaceDetailRec(8,12,7,9,2,99,80,100,913,2,3586,2,2);
		raceDetail[94,9] = getGO_RaceDetailRec(9,5,1,6,3,79,92,63,934,3,3690,2,2);
		raceDetail[94,10] = getGO_RaceDetailRec(10,2,9,11,3,92,73,69,960,2,3596,3,1);
		raceDetail[94,11] = getGO_RaceDetailRec(11,3,5,8,2,61,88,85,950,1,3500,2,2);
		raceDetail[94,12] = getGO_RaceDetailRec(12,9,10,3,3,75,85,65,937,1,3477,1,0);
		raceDetail[95,1] = getGO_RaceDetailRec(1,4,5,6,2,71,71,85,948,2,3581,4,2);
		raceDetail[95,2] = getGO_RaceDetailRec(2,6,8,5,2,67,66,83,930,4,3791,1,0);
		raceDetail[95,3] = getGO_RaceDetailRec(3,10,2,6,4,93,93,97,923,3,3671,3,0);
		raceDetail[95,4] = getGO_RaceDetailRec(4,5,3,7,4,84,67,68,952,1,3500,2,1);
		raceDetail[95,5] = getGO_RaceDetailRec(5,7,11,4,4,96,70,85,926,4,3796,5,2);
		raceDetail[95,6] = getGO_RaceDetailRec(6,2,7,2,4,89,72,96,956,3,3688,5,0);
		raceDetail[95,7] = getGO_RaceDetailRec(7,1,6,5,2,74,67,71,953,2,3598,1,0);
		raceDetail[95,8] = getGO_RaceDetailRec(8,8,12,8,1,83,78,70,930,2,3593,5,0);
		raceDetail[95,9] = getGO_RaceDetailRec(9,3,9,10,3,94,69,61,942,3,3687,3,1);
		raceDetail[95,10] = getGO_RaceDetailRec(10,11,10,11,6,63,92,88,916,4,3797,5,0);
		raceDetail[95,11] = getGO_RaceDetailRec(11,12,1,4,3,63,81,74,912,2,3590,1,0);
		raceDetail[95,12] = getGO_RaceDetailRec(12,9,4,3,5,76,74,65,938,4,3781,4,0);
		raceDetail[96,1] = getGO_RaceDetailRec(1,11,4,9,4,88,80,75,919,3,3700,2,0);
		raceDetail[96,2] = getGO_RaceDetailRec(2,8,9,2,4,92,73,83,940,2,3582,1,2);
		raceDetail[96,3] = getGO_RaceDetailRec(3,9,8,5,3,76,72,87,925,1,3492,5,0);
		raceDetail[96,4] = getGO_RaceDetailRec(4,5,1,11,6,86,65,98,936,2,3578,4,0);
		raceDetail[96,5] = getGO_RaceDetailRec(5,1,10,4,1,96,79,68,963,2,3591,4,0);
		raceDetail[96,6] = getGO_RaceDetailRec(6,3,7,8,2,70,64,60,948,3,3679,1,0);
		raceDetail[96,7] = getGO_RaceDetailRec(7,10,3,12,3,82,71,100,932,3,3678,2,0);
		raceDetail[96,8] = getGO_RaceDetailRec(8,2,12,3,1,67,73,81,957,1,3483,3,0);
		raceDetail[96,9] = getGO_RaceDetailRec(9,4,5,2,2,99,97,70,944,3,3695,3,0);
		raceDetail[96,10] = getGO_RaceDetailRec(10,7,2,12,3,66,92,90,936,4,3796,1,0);
		raceDetail[96,11] = getGO_RaceDetailRec(11,12,6,1,4,87,65,78,909,4,3776,5,0);
		raceDetail[96,12] = getGO_RaceDetailRec(12,6,11,11,3,65,69,98,943,4,3783,3,0);
		raceDetail[97,1] = getGO_RaceDetailRec(1,12,4,7,4,72,71,66,919,2,3598,2,0);
		raceDetail[97,2] = getGO_RaceDetailRec(2,11,5,2,5,94,77,99,928,1,3486,1,0);
		raceDetail[97,3] = getGO_RaceDetailRec(3,2,1,3,1,97,69,92,960,3,3698,5,0);
		raceDetail[97,4] = getGO_RaceDetailRec(4,3,6,1,2,60,69,91,962,4,3800,1,2);
		raceDetail[97,5] = getGO_RaceDetailRec(5,10,9,8,4,66,62,93,934,1,3483,5,2);
		raceDetail[97,6] = getGO_RaceDetailRec(6,8,3,9,2,95,87,86,931,2,3586,1,2);
		raceDetail[97,7] = getGO_RaceDetailRec(7,5,7,12,6,98,78,81,953,2,3593,2,0);
		raceDetail[97,8] = getGO_RaceDetailRec(8,9,12,5,2,92,94,92,920,1,3482,2,1);
		raceDetail[97,9] = getGO_RaceDetailRec(9,1,10,2,1,95,88,61,956,3,3684,1,0);
		raceDetail[97,10] = getGO_RaceDetailRec(10,6,8,9,3,92,62,66,933,3,3688,2,0);
		raceDetail[97,11] = getGO_RaceDetailRec(11,7,11,12,3,93,98,70,934,1,3473,2,1);
		// Horse 12 of race 97: Weight is 1000 + (444 + 44 + 28) % 160 = 1000 + 516 % 160 = 1036.
		// WT from ResultNo 4 is 126 + 72 / 11 = 132, and Track 1 ends the record.
		raceDetail[97,12] = getGO_RaceDetailRec(12,4,2,4,4,60,68,72,953,4,3795,1,1);
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// A bad index still pays for building the whole table before the first read throws,
		// because the check happens only here.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// Holds races 106, 111, 113, 114, 115, 138 and 139. Any other number from 0 to 150 gives
	/// all-null horse slots. Each call still allocates the full 151 by gNoofRacingHorse + 1 array,
	/// although only seven rows are filled.
	/// </summary>
	public static string[] getGO_RaceDetail_101To150(int lGRD_No)
	{
		// lGRD_No must be 0 to 150, or indexing throws.
		string[,] raceDetail = new string[151, RaceF.gNoofRacingHorse + 1];
		
		// No, ResultNo, DrawNo, HR, Hair, Starting, Control, TurnRound, MaxSpeed, RunningMethod, TopSpeed,
		// RunningMethodPos step, Track.
		raceDetail[106,1] = getGO_RaceDetailRec(1,5,12,6,3,82,64,78,943,3,3674,2,0);
		// Horse 2 of race 106: the seed 2 + 30 + 35 = 67 gives colours 4, 7 and 1 and styles 4, 1
		// and 1. Weight is 1000 + (74 + 77 + 14) % 160 = 1005, and WT from ResultNo 6 is 130.
		raceDetail[106,2] = getGO_RaceDetailRec(2,6,10,7,2,62,65,80,947,2,3575,3,1);
		raceDetail[106,3] = getGO_RaceDetailRec(3,4,1,12,6,98,76,91,944,4,3793,2,0);
		raceDetail[106,4] = getGO_RaceDetailRec(4,2,2,8,2,69,75,72,956,2,3596,3,0);
		raceDetail[106,5] = getGO_RaceDetailRec(5,7,9,3,5,100,82,95,932,4,3794,4,0);
		raceDetail[106,6] = getGO_RaceDetailRec(6,3,6,11,6,84,84,68,957,1,3477,3,2);
		raceDetail[106,7] = getGO_RaceDetailRec(7,10,3,9,1,66,94,90,919,2,3583,1,0);
		raceDetail[106,8] = getGO_RaceDetailRec(8,11,11,2,4,67,83,74,921,2,3575,2,0);
		raceDetail[106,9] = getGO_RaceDetailRec(9,9,4,2,5,79,77,66,928,4,3800,4,2);
		raceDetail[106,10] = getGO_RaceDetailRec(10,1,5,9,2,66,79,77,969,3,3700,4,0);
		raceDetail[106,11] = getGO_RaceDetailRec(11,8,8,5,2,62,98,80,942,2,3579,5,0);
		// Horse 12 of race 106: the seed 12 + 21 + 60 = 93 gives colours 6, 1 and 3 and styles 2,
		// 4 and 2. Weight is 1000 + 618 % 160 = 1138. HR 12, Hair 6 and horse number 12 are all
		// multiples of 3, so Green, Dirt and Rain are all 1.
		raceDetail[106,12] = getGO_RaceDetailRec(12,12,7,12,6,67,62,77,909,1,3497,2,2);
		raceDetail[111,1] = getGO_RaceDetailRec(1,1,5,8,1,80,75,96,956,4,3798,4,2);
		raceDetail[111,2] = getGO_RaceDetailRec(2,10,2,2,3,66,81,89,928,3,3693,5,0);
		raceDetail[111,3] = getGO_RaceDetailRec(3,3,1,12,3,86,100,92,953,4,3785,4,2);
		raceDetail[111,4] = getGO_RaceDetailRec(4,11,6,2,5,69,60,70,915,4,3783,5,0);
		raceDetail[111,5] = getGO_RaceDetailRec(5,2,10,6,4,73,88,69,962,4,3782,5,1);
		raceDetail[111,6] = getGO_RaceDetailRec(6,5,11,1,5,98,73,68,950,3,3689,1,1);
		raceDetail[111,7] = getGO_RaceDetailRec(7,9,12,1,3,100,64,97,935,4,3789,2,0);
		raceDetail[111,8] = getGO_RaceDetailRec(8,7,7,10,5,90,66,93,934,4,3794,1,0);
		raceDetail[111,9] = getGO_RaceDetailRec(9,12,8,5,2,87,68,72,924,4,3785,3,0);
		raceDetail[111,10] = getGO_RaceDetailRec(10,8,3,1,2,74,86,98,939,1,3499,5,0);
		raceDetail[111,11] = getGO_RaceDetailRec(11,6,4,5,3,73,100,96,933,3,3690,2,1);
		raceDetail[111,12] = getGO_RaceDetailRec(12,4,9,6,3,99,95,71,946,3,3674,5,1);
		raceDetail[113,1] = getGO_RaceDetailRec(1,7,9,8,4,79,62,93,935,2,3570,5,0);
		raceDetail[113,2] = getGO_RaceDetailRec(2,6,1,10,3,91,89,70,942,4,3779,3,0);
		raceDetail[113,3] = getGO_RaceDetailRec(3,9,2,4,1,62,88,71,937,3,3684,5,0);
		raceDetail[113,4] = getGO_RaceDetailRec(4,4,6,3,1,70,90,65,942,1,3484,5,0);
		raceDetail[113,5] = getGO_RaceDetailRec(5,2,4,4,3,94,99,98,957,2,3599,4,0);
		raceDetail[113,6] = getGO_RaceDetailRec(6,3,7,12,3,99,75,90,956,1,3480,2,0);
		raceDetail[113,7] = getGO_RaceDetailRec(7,10,11,10,3,83,75,64,914,2,3572,2,0);
		raceDetail[113,8] = getGO_RaceDetailRec(8,8,8,8,2,98,73,79,933,3,3676,2,0);
		raceDetail[113,9] = getGO_RaceDetailRec(9,12,12,1,4,73,97,86,913,2,3589,2,0);
		raceDetail[113,10] = getGO_RaceDetailRec(10,5,10,1,4,88,88,98,944,4,3795,3,1);
		raceDetail[113,11] = getGO_RaceDetailRec(11,11,3,4,2,99,72,75,915,2,3585,2,0);
		raceDetail[113,12] = getGO_RaceDetailRec(12,1,5,8,4,94,96,77,961,4,3788,1,0);
		raceDetail[114,1] = getGO_RaceDetailRec(1,7,3,10,5,79,83,93,933,4,3793,4,0);
		raceDetail[114,2] = getGO_RaceDetailRec(2,8,5,6,4,79,66,65,938,3,3689,2,2);
		raceDetail[114,3] = getGO_RaceDetailRec(3,3,11,4,4,81,65,93,958,1,3491,3,0);
		raceDetail[114,4] = getGO_RaceDetailRec(4,11,4,4,4,65,77,81,928,2,3593,2,1);
		raceDetail[114,5] = getGO_RaceDetailRec(5,1,7,2,2,96,90,86,959,3,3697,3,1);
		raceDetail[114,6] = getGO_RaceDetailRec(6,5,1,10,1,68,60,76,938,1,3481,4,0);
		raceDetail[114,7] = getGO_RaceDetailRec(7,9,8,1,3,82,77,62,923,2,3592,3,2);
		raceDetail[114,8] = getGO_RaceDetailRec(8,12,12,9,4,88,76,81,925,1,3475,2,2);
		raceDetail[114,9] = getGO_RaceDetailRec(9,6,6,5,3,67,88,92,948,4,3780,4,2);
		raceDetail[114,10] = getGO_RaceDetailRec(10,2,9,7,2,89,98,92,961,2,3570,5,1);
		raceDetail[114,11] = getGO_RaceDetailRec(11,10,2,2,1,81,88,99,915,4,3778,4,0);
		raceDetail[114,12] = getGO_RaceDetailRec(12,4,10,6,3,82,82,66,957,1,3495,1,1);
		// Horse 1 of race 115: TopSpeed 3800 becomes "303800", MinSpeed is 716 and WT is 135. The
		// seed 1 + 15 + 15 = 31 gives colours 8, 3 and 5 and styles 4, 4 and 2, and Weight is 1000
		// + 84 = 1084.
		raceDetail[115,1] = getGO_RaceDetailRec(1,1,5,3,2,69,93,73,966,4,3800,2,2);
		raceDetail[115,2] = getGO_RaceDetailRec(2,8,6,6,4,75,77,98,935,3,3674,4,0);
		raceDetail[115,3] = getGO_RaceDetailRec(3,11,4,9,2,90,81,71,911,4,3773,5,1);
		raceDetail[115,4] = getGO_RaceDetailRec(4,6,7,5,2,93,68,99,940,3,3683,5,2);
		raceDetail[115,5] = getGO_RaceDetailRec(5,7,12,3,1,65,86,98,938,1,3499,2,0);
		raceDetail[115,6] = getGO_RaceDetailRec(6,12,11,9,3,86,84,77,917,3,3670,4,0);
		raceDetail[115,7] = getGO_RaceDetailRec(7,3,2,11,3,92,72,67,943,1,3490,1,0);
		raceDetail[115,8] = getGO_RaceDetailRec(8,10,3,9,3,92,93,71,926,4,3783,5,2);
		raceDetail[115,9] = getGO_RaceDetailRec(9,9,10,8,2,79,93,92,928,4,3784,1,0);
		raceDetail[115,10] = getGO_RaceDetailRec(10,2,9,11,3,69,66,93,959,4,3783,1,0);
		raceDetail[115,11] = getGO_RaceDetailRec(11,4,1,2,5,85,91,75,952,1,3487,1,1);
		raceDetail[115,12] = getGO_RaceDetailRec(12,5,8,10,1,97,98,93,934,2,3598,3,0);
		raceDetail[138,1] = getGO_RaceDetailRec(1,6,10,3,3,61,100,83,943,1,3496,3,2);
		raceDetail[138,2] = getGO_RaceDetailRec(2,10,11,7,4,68,79,85,918,1,3478,4,2);
		// Horse 3 of race 138: the seed 3 + 36 + 5 = 44 gives colours 5, 8 and 2 and styles 44 % 4
		// + 1 = 1, 11 % 4 + 1 = 4 and 2 % 4 + 1 = 3. ResultNo 1 and MaxSpeed 970 give WT 135 and
		// MinSpeed 720.
		raceDetail[138,3] = getGO_RaceDetailRec(3,1,12,1,5,84,62,92,970,1,3479,5,1);
		raceDetail[138,4] = getGO_RaceDetailRec(4,11,9,4,1,67,100,97,918,1,3490,5,0);
		raceDetail[138,5] = getGO_RaceDetailRec(5,2,1,4,3,62,67,83,962,2,3594,1,0);
		raceDetail[138,6] = getGO_RaceDetailRec(6,3,5,6,3,78,100,81,960,3,3688,5,1);
		raceDetail[138,7] = getGO_RaceDetailRec(7,9,7,5,2,80,93,93,918,4,3788,4,0);
		raceDetail[138,8] = getGO_RaceDetailRec(8,12,8,7,3,94,88,91,925,4,3789,3,0);
		raceDetail[138,9] = getGO_RaceDetailRec(9,5,2,12,3,98,93,66,948,1,3486,4,0);
		raceDetail[138,10] = getGO_RaceDetailRec(10,8,4,5,2,70,69,78,938,4,3786,3,1);
		raceDetail[138,11] = getGO_RaceDetailRec(11,7,6,4,4,94,84,85,926,3,3684,2,0);
		raceDetail[138,12] = getGO_RaceDetailRec(12,4,3,9,4,85,96,67,955,3,3685,5,1);
		raceDetail[139,1] = getGO_RaceDetailRec(1,2,7,6,4,83,64,66,949,3,3670,5,0);
		raceDetail[139,2] = getGO_RaceDetailRec(2,8,12,1,5,88,79,94,941,2,3582,5,0);
		raceDetail[139,3] = getGO_RaceDetailRec(3,4,6,11,3,97,87,87,946,4,3780,5,0);
		raceDetail[139,4] = getGO_RaceDetailRec(4,7,1,5,3,93,92,76,939,1,3491,4,0);
		raceDetail[139,5] = getGO_RaceDetailRec(5,6,9,11,6,67,91,82,947,4,3780,2,0);
		raceDetail[139,6] = getGO_RaceDetailRec(6,3,3,4,4,83,60,72,948,3,3684,1,0);
		raceDetail[139,7] = getGO_RaceDetailRec(7,11,2,12,6,86,94,68,920,3,3676,5,0);
		raceDetail[139,8] = getGO_RaceDetailRec(8,12,8,11,3,62,60,73,919,3,3691,2,0);
		raceDetail[139,9] = getGO_RaceDetailRec(9,5,11,6,4,84,72,67,953,2,3593,4,0);
		raceDetail[139,10] = getGO_RaceDetailRec(10,9,4,5,3,65,71,86,919,4,3773,3,1);
		raceDetail[139,11] = getGO_RaceDetailRec(11,10,5,8,1,74,89,91,914,2,3598,1,2);
		raceDetail[139,12] = getGO_RaceDetailRec(12,1,10,4,2,99,95,99,970,4,3796,1,1);
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// result[g] holds horse g's record for the requested race, so callers can index by horse
		// number directly.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// No row of this table is written, so for any lGRD_No from 0 to 200 every horse slot of the
	/// result is null, and numbers outside that range throw. The table is still allocated on every
	/// call.
	/// </summary>
	public static string[] getGO_RaceDetail_151To200(int lGRD_No)
	{
		// lGRD_No must be 0 to 200, or indexing throws.
		string[,] raceDetail = new string[201, RaceF.gNoofRacingHorse + 1];
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// Nothing is written before this loop, so the only range check on lGRD_No is the read
		// inside it.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// Holds races 246 to 250. Numbers 0 to 245 are accepted but return all-null horse slots, and
	/// numbers above 250 throw.
	/// </summary>
	public static string[] getGO_RaceDetail_201To250(int lGRD_No)
	{
		// lGRD_No must be 0 to 250, or indexing throws.
		string[,] raceDetail = new string[251, RaceF.gNoofRacingHorse + 1];
		
		// No, ResultNo, DrawNo, HR, Hair, Starting, Control, TurnRound, MaxSpeed, RunningMethod, TopSpeed,
		// RunningMethodPos step, Track.
		raceDetail[246,1] = getGO_RaceDetailRec(1,3,11,4,1,63,88,94,957,4,3773,4,0);
		// Horse 2 of race 246: the seed 2 + 9 + 40 = 51 gives colours 4, 7 and 1 and styles 4, 1
		// and 4. WT is 126 from ResultNo 12, and Weight is 1000 + (74 + 88 + 35) % 160 = 1037.
		raceDetail[246,2] = getGO_RaceDetailRec(2,12,3,8,5,96,68,69,923,2,3572,3,0);
		raceDetail[246,3] = getGO_RaceDetailRec(3,10,7,1,2,86,62,64,920,2,3573,4,2);
		raceDetail[246,4] = getGO_RaceDetailRec(4,5,8,7,4,94,89,65,940,3,3687,5,1);
		raceDetail[246,5] = getGO_RaceDetailRec(5,8,1,9,1,65,72,78,922,3,3694,3,0);
		raceDetail[246,6] = getGO_RaceDetailRec(6,4,2,1,3,83,67,81,951,3,3697,4,2);
		raceDetail[246,7] = getGO_RaceDetailRec(7,11,10,12,3,73,85,92,917,1,3499,5,1);
		raceDetail[246,8] = getGO_RaceDetailRec(8,2,5,11,6,78,63,83,954,2,3580,1,1);
		raceDetail[246,9] = getGO_RaceDetailRec(9,6,9,8,2,90,61,76,935,1,3493,4,2);
		raceDetail[246,10] = getGO_RaceDetailRec(10,7,4,12,3,62,77,78,929,1,3496,3,2);
		raceDetail[246,11] = getGO_RaceDetailRec(11,9,6,3,1,79,97,96,930,4,3781,3,0);
		raceDetail[246,12] = getGO_RaceDetailRec(12,1,12,1,4,70,84,61,954,2,3576,4,0);
		raceDetail[247,1] = getGO_RaceDetailRec(1,4,11,2,5,100,66,77,957,4,3770,2,0);
		raceDetail[247,2] = getGO_RaceDetailRec(2,2,12,6,3,85,63,63,955,3,3699,3,0);
		raceDetail[247,3] = getGO_RaceDetailRec(3,9,7,7,2,91,96,100,938,3,3697,2,0);
		raceDetail[247,4] = getGO_RaceDetailRec(4,3,2,10,1,99,76,68,946,3,3694,5,0);
		raceDetail[247,5] = getGO_RaceDetailRec(5,5,8,6,4,63,100,90,939,1,3475,3,0);
		raceDetail[247,6] = getGO_RaceDetailRec(6,10,6,11,3,83,67,66,934,2,3587,3,2);
		raceDetail[247,7] = getGO_RaceDetailRec(7,7,9,1,5,64,72,81,932,1,3493,2,0);
		raceDetail[247,8] = getGO_RaceDetailRec(8,12,10,12,3,89,82,77,914,2,3572,5,0);
		raceDetail[247,9] = getGO_RaceDetailRec(9,11,5,8,3,96,63,87,918,2,3586,3,0);
		raceDetail[247,10] = getGO_RaceDetailRec(10,1,4,11,3,88,60,63,969,2,3576,1,0);
		raceDetail[247,11] = getGO_RaceDetailRec(11,6,3,1,2,92,100,73,950,3,3695,4,0);
		raceDetail[247,12] = getGO_RaceDetailRec(12,8,1,9,1,93,88,97,924,3,3681,5,1);
		// Horse 1 of race 248: WT 135, MinSpeed 713 and Track 2. The seed 1 + 27 + 20 = 48 gives
		// colours 1, 4 and 6 and styles 1, 1 and 4. Weight is 1000 + 102 = 1102, and Green from HR
		// 4 is 2.
		raceDetail[248,1] = getGO_RaceDetailRec(1,1,9,4,3,77,88,96,963,3,3683,5,2);
		raceDetail[248,2] = getGO_RaceDetailRec(2,6,1,3,4,72,89,96,937,4,3800,1,0);
		raceDetail[248,3] = getGO_RaceDetailRec(3,9,11,8,2,63,95,62,929,2,3577,5,0);
		raceDetail[248,4] = getGO_RaceDetailRec(4,10,5,5,3,64,72,74,920,2,3587,1,0);
		raceDetail[248,5] = getGO_RaceDetailRec(5,5,4,1,1,65,99,60,943,1,3494,2,1);
		raceDetail[248,6] = getGO_RaceDetailRec(6,12,6,10,5,87,83,66,916,1,3482,2,0);
		raceDetail[248,7] = getGO_RaceDetailRec(7,3,3,7,3,74,89,85,955,4,3797,5,0);
		raceDetail[248,8] = getGO_RaceDetailRec(8,2,12,9,1,62,100,82,955,2,3585,3,1);
		raceDetail[248,9] = getGO_RaceDetailRec(9,11,8,2,5,85,96,82,927,3,3689,4,0);
		raceDetail[248,10] = getGO_RaceDetailRec(10,4,10,8,2,72,82,60,957,1,3470,3,0);
		raceDetail[248,11] = getGO_RaceDetailRec(11,8,7,6,3,88,85,62,928,1,3481,1,1);
		raceDetail[248,12] = getGO_RaceDetailRec(12,7,2,4,1,89,81,70,938,3,3687,4,0);
		raceDetail[249,1] = getGO_RaceDetailRec(1,4,1,9,3,70,72,87,943,1,3486,5,0);
		raceDetail[249,2] = getGO_RaceDetailRec(2,3,8,11,6,99,61,63,960,2,3575,4,0);
		raceDetail[249,3] = getGO_RaceDetailRec(3,6,5,1,4,86,81,75,939,1,3475,4,0);
		raceDetail[249,4] = getGO_RaceDetailRec(4,1,7,10,5,92,71,76,961,3,3694,3,1);
		raceDetail[249,5] = getGO_RaceDetailRec(5,2,11,4,4,75,83,68,956,2,3592,2,1);
		raceDetail[249,6] = getGO_RaceDetailRec(6,9,10,9,3,92,90,91,933,2,3576,4,1);
		raceDetail[249,7] = getGO_RaceDetailRec(7,7,4,5,2,80,100,74,928,2,3597,3,1);
		raceDetail[249,8] = getGO_RaceDetailRec(8,8,3,10,1,89,62,88,938,4,3777,2,0);
		// Horse 9 of race 249: MaxSpeed 907 gives MinSpeed 657, and ResultNo 12 gives WT 126. The
		// record still carries TopSpeed "303583" and RunningMethod 2.
		raceDetail[249,9] = getGO_RaceDetailRec(9,12,12,3,2,63,76,100,907,2,3583,2,0);
		raceDetail[249,10] = getGO_RaceDetailRec(10,11,9,2,3,89,78,79,915,3,3684,5,0);
		raceDetail[249,11] = getGO_RaceDetailRec(11,10,6,6,4,89,92,92,923,2,3596,3,0);
		raceDetail[249,12] = getGO_RaceDetailRec(12,5,2,4,3,66,83,73,946,3,3675,1,0);
		raceDetail[250,1] = getGO_RaceDetailRec(1,10,3,8,3,73,96,87,920,2,3588,5,1);
		raceDetail[250,2] = getGO_RaceDetailRec(2,4,1,6,4,73,72,80,944,3,3677,3,0);
		raceDetail[250,3] = getGO_RaceDetailRec(3,11,4,4,1,66,92,62,914,4,3773,4,2);
		raceDetail[250,4] = getGO_RaceDetailRec(4,8,10,4,4,90,79,96,926,2,3592,5,0);
		raceDetail[250,5] = getGO_RaceDetailRec(5,5,2,12,3,83,67,75,938,1,3497,2,0);
		// Horse 6 of race 250: ResultNo 1 and MaxSpeed 970 give WT 135 and MinSpeed 720. Weight is
		// 1000 + (222 + 33 + 35) % 160 = 1130.
		raceDetail[250,6] = getGO_RaceDetailRec(6,1,9,3,5,97,67,81,970,1,3494,5,0);
		raceDetail[250,7] = getGO_RaceDetailRec(7,6,6,6,4,79,93,77,933,1,3486,2,0);
		raceDetail[250,8] = getGO_RaceDetailRec(8,2,11,7,4,71,84,76,946,2,3599,2,0);
		raceDetail[250,9] = getGO_RaceDetailRec(9,9,8,7,2,94,64,99,937,3,3672,1,0);
		raceDetail[250,10] = getGO_RaceDetailRec(10,3,12,6,3,64,61,76,945,4,3777,4,0);
		raceDetail[250,11] = getGO_RaceDetailRec(11,12,5,5,3,61,90,87,915,3,3680,4,0);
		raceDetail[250,12] = getGO_RaceDetailRec(12,7,7,8,1,90,69,71,935,1,3485,3,0);
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// Rows 246 to 250 are the only non-null results this getter can return.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// Holds races 253, 254, 257, 259, 260, 262, 265, 266, 267, 272, 277, 280, 284, 285 and 294, so
	/// every call builds 180 records before reading one row. Other numbers from 0 to 300 give
	/// all-null horse slots.
	/// </summary>
	public static string[] getGO_RaceDetail_251To300(int lGRD_No)
	{
		// lGRD_No must be 0 to 300, or indexing throws.
		string[,] raceDetail = new string[301, RaceF.gNoofRacingHorse + 1];
		
		// No, ResultNo, DrawNo, HR, Hair, Starting, Control, TurnRound, MaxSpeed, RunningMethod, TopSpeed,
		// RunningMethodPos step, Track.
		raceDetail[253,1] = getGO_RaceDetailRec(1,8,4,5,3,91,65,78,934,2,3586,5,0);
		// Horse 2 of race 253: the seed 2 + 21 + 20 = 43 gives colours 4, 7 and 1 and styles 4, 3
		// and 3. WT from ResultNo 4 is 132, and Weight is 1000 + 139 = 1139.
		raceDetail[253,2] = getGO_RaceDetailRec(2,4,7,4,3,83,71,60,946,3,3673,4,2);
		raceDetail[253,3] = getGO_RaceDetailRec(3,5,11,10,1,85,83,98,949,2,3583,3,1);
		raceDetail[253,4] = getGO_RaceDetailRec(4,1,10,6,3,85,100,72,963,2,3576,4,0);
		raceDetail[253,5] = getGO_RaceDetailRec(5,2,9,4,3,84,78,82,952,3,3696,5,0);
		raceDetail[253,6] = getGO_RaceDetailRec(6,11,2,6,4,86,72,65,929,3,3672,1,2);
		raceDetail[253,7] = getGO_RaceDetailRec(7,6,12,12,3,82,99,66,948,1,3495,4,2);
		raceDetail[253,8] = getGO_RaceDetailRec(8,3,1,6,4,63,86,64,950,4,3782,3,1);
		raceDetail[253,9] = getGO_RaceDetailRec(9,10,6,1,4,81,91,60,925,2,3585,1,1);
		raceDetail[253,10] = getGO_RaceDetailRec(10,7,8,4,2,77,97,81,928,2,3571,4,0);
		raceDetail[253,11] = getGO_RaceDetailRec(11,12,5,6,3,74,60,79,914,1,3500,3,0);
		raceDetail[253,12] = getGO_RaceDetailRec(12,9,3,1,1,99,69,81,936,1,3485,4,2);
		raceDetail[254,1] = getGO_RaceDetailRec(1,8,6,2,3,93,62,60,930,1,3488,1,0);
		raceDetail[254,2] = getGO_RaceDetailRec(2,11,4,5,3,75,82,94,916,2,3581,2,0);
		raceDetail[254,3] = getGO_RaceDetailRec(3,4,12,6,4,98,93,90,946,1,3470,1,0);
		raceDetail[254,4] = getGO_RaceDetailRec(4,3,5,7,2,88,95,90,947,2,3590,1,0);
		raceDetail[254,5] = getGO_RaceDetailRec(5,10,2,8,2,95,98,99,930,2,3595,5,2);
		raceDetail[254,6] = getGO_RaceDetailRec(6,1,9,3,2,82,60,92,950,3,3675,1,0);
		raceDetail[254,7] = getGO_RaceDetailRec(7,2,7,5,2,68,94,67,963,1,3473,4,0);
		raceDetail[254,8] = getGO_RaceDetailRec(8,12,1,10,1,71,88,80,921,4,3790,4,0);
		raceDetail[254,9] = getGO_RaceDetailRec(9,7,8,3,1,72,78,82,942,3,3671,4,1);
		raceDetail[254,10] = getGO_RaceDetailRec(10,5,3,9,1,61,62,71,938,3,3674,3,1);
		raceDetail[254,11] = getGO_RaceDetailRec(11,9,10,6,2,80,76,67,924,2,3570,2,2);
		raceDetail[254,12] = getGO_RaceDetailRec(12,6,11,8,3,67,83,66,948,1,3496,4,0);
		raceDetail[257,1] = getGO_RaceDetailRec(1,10,9,12,3,67,64,84,929,4,3770,4,0);
		raceDetail[257,2] = getGO_RaceDetailRec(2,12,12,2,2,100,92,66,922,2,3578,4,0);
		raceDetail[257,3] = getGO_RaceDetailRec(3,3,5,1,2,83,97,62,955,3,3680,1,0);
		raceDetail[257,4] = getGO_RaceDetailRec(4,8,11,10,5,99,74,74,941,4,3778,3,0);
		raceDetail[257,5] = getGO_RaceDetailRec(5,11,1,12,6,65,100,91,921,2,3592,2,0);
		raceDetail[257,6] = getGO_RaceDetailRec(6,9,2,11,3,91,91,99,931,1,3491,1,1);
		raceDetail[257,7] = getGO_RaceDetailRec(7,1,7,3,3,71,90,78,964,4,3780,5,0);
		raceDetail[257,8] = getGO_RaceDetailRec(8,4,3,9,1,94,75,61,956,3,3687,5,0);
		raceDetail[257,9] = getGO_RaceDetailRec(9,5,8,12,3,68,77,95,937,4,3774,4,2);
		raceDetail[257,10] = getGO_RaceDetailRec(10,2,10,8,1,90,93,72,960,4,3796,3,0);
		raceDetail[257,11] = getGO_RaceDetailRec(11,7,6,6,4,93,64,83,939,2,3571,4,2);
		raceDetail[257,12] = getGO_RaceDetailRec(12,6,4,7,2,85,92,62,949,4,3799,3,2);
		raceDetail[259,1] = getGO_RaceDetailRec(1,3,6,8,1,79,72,90,960,4,3793,4,2);
		raceDetail[259,2] = getGO_RaceDetailRec(2,5,9,2,1,73,70,84,935,1,3485,5,0);
		raceDetail[259,3] = getGO_RaceDetailRec(3,4,8,11,6,83,79,97,952,4,3772,1,2);
		// Horse 4 of race 259: the seed 4 + 33 + 60 = 97 gives colours 2, 5 and 7 and styles 2, 1
		// and 3. ResultNo 12 and MaxSpeed 908 give WT 126 and MinSpeed 658.
		raceDetail[259,4] = getGO_RaceDetailRec(4,12,11,12,3,85,97,93,908,2,3580,1,1);
		raceDetail[259,5] = getGO_RaceDetailRec(5,10,1,2,5,89,85,61,924,4,3799,5,0);
		raceDetail[259,6] = getGO_RaceDetailRec(6,11,7,5,3,65,69,63,911,2,3573,4,1);
		raceDetail[259,7] = getGO_RaceDetailRec(7,6,12,9,2,76,79,84,940,3,3672,4,0);
		raceDetail[259,8] = getGO_RaceDetailRec(8,8,3,7,3,85,89,86,940,4,3800,3,1);
		raceDetail[259,9] = getGO_RaceDetailRec(9,7,5,12,6,94,69,95,938,3,3683,4,0);
		raceDetail[259,10] = getGO_RaceDetailRec(10,2,10,9,1,94,99,93,960,4,3793,2,0);
		raceDetail[259,11] = getGO_RaceDetailRec(11,9,4,3,1,96,64,71,930,1,3487,2,0);
		raceDetail[259,12] = getGO_RaceDetailRec(12,1,2,7,3,70,78,62,964,3,3689,5,2);
		raceDetail[260,1] = getGO_RaceDetailRec(1,9,6,7,4,83,84,83,938,2,3582,1,0);
		raceDetail[260,2] = getGO_RaceDetailRec(2,10,11,10,2,68,63,77,920,1,3488,4,1);
		raceDetail[260,3] = getGO_RaceDetailRec(3,11,9,10,1,81,72,91,921,3,3699,1,2);
		raceDetail[260,4] = getGO_RaceDetailRec(4,3,12,11,3,96,100,82,961,2,3574,3,1);
		raceDetail[260,5] = getGO_RaceDetailRec(5,5,3,11,6,69,69,66,952,3,3687,3,2);
		raceDetail[260,6] = getGO_RaceDetailRec(6,1,8,11,6,97,81,87,964,3,3698,4,0);
		raceDetail[260,7] = getGO_RaceDetailRec(7,6,7,10,3,71,73,69,945,2,3578,3,2);
		raceDetail[260,8] = getGO_RaceDetailRec(8,12,1,8,5,82,69,79,921,4,3786,3,0);
		raceDetail[260,9] = getGO_RaceDetailRec(9,8,4,3,1,80,80,96,932,4,3789,3,0);
		raceDetail[260,10] = getGO_RaceDetailRec(10,7,2,12,6,73,61,92,941,3,3680,5,0);
		raceDetail[260,11] = getGO_RaceDetailRec(11,2,10,4,3,84,75,91,957,2,3576,1,0);
		raceDetail[260,12] = getGO_RaceDetailRec(12,4,5,10,1,98,78,74,958,4,3773,4,2);
		raceDetail[262,1] = getGO_RaceDetailRec(1,5,8,9,4,64,60,78,942,4,3787,5,0);
		raceDetail[262,2] = getGO_RaceDetailRec(2,4,1,5,2,74,78,78,950,4,3796,5,0);
		raceDetail[262,3] = getGO_RaceDetailRec(3,11,12,1,2,90,70,90,918,3,3700,1,1);
		// Horse 4 of race 262: the seed 4 + 6 + 5 = 15 gives colours 8, 3 and 5 and styles 15 % 4
		// + 1 = 4, 3 % 4 + 1 = 4 and 0 % 4 + 1 = 1. Weight wraps to 1000 + 166 % 160 = 1006, and
		// Green, Dirt and Rain are all 2.
		raceDetail[262,4] = getGO_RaceDetailRec(4,1,2,1,1,96,93,63,970,4,3794,2,0);
		raceDetail[262,5] = getGO_RaceDetailRec(5,2,10,8,4,90,95,84,959,1,3488,3,1);
		raceDetail[262,6] = getGO_RaceDetailRec(6,10,9,4,4,71,86,99,922,3,3681,4,0);
		raceDetail[262,7] = getGO_RaceDetailRec(7,3,5,11,6,66,74,84,957,3,3678,4,0);
		raceDetail[262,8] = getGO_RaceDetailRec(8,12,4,9,2,81,66,71,925,3,3690,1,0);
		raceDetail[262,9] = getGO_RaceDetailRec(9,8,6,1,2,95,99,74,936,2,3579,5,0);
		raceDetail[262,10] = getGO_RaceDetailRec(10,7,11,7,2,98,67,82,940,4,3790,3,1);
		raceDetail[262,11] = getGO_RaceDetailRec(11,9,3,6,2,82,81,68,926,4,3780,2,1);
		raceDetail[262,12] = getGO_RaceDetailRec(12,6,7,5,2,99,73,66,939,2,3598,5,0);
		raceDetail[265,1] = getGO_RaceDetailRec(1,3,11,2,5,96,95,73,955,2,3587,5,2);
		raceDetail[265,2] = getGO_RaceDetailRec(2,1,5,1,4,64,81,62,963,4,3794,1,2);
		raceDetail[265,3] = getGO_RaceDetailRec(3,4,12,7,3,99,84,68,958,2,3584,5,0);
		raceDetail[265,4] = getGO_RaceDetailRec(4,5,8,5,3,91,76,67,954,2,3576,2,1);
		raceDetail[265,5] = getGO_RaceDetailRec(5,12,10,11,6,89,91,60,921,3,3684,5,1);
		raceDetail[265,6] = getGO_RaceDetailRec(6,9,2,2,2,90,71,81,934,4,3778,1,2);
		raceDetail[265,7] = getGO_RaceDetailRec(7,2,4,1,1,78,95,63,950,3,3700,1,0);
		raceDetail[265,8] = getGO_RaceDetailRec(8,10,7,8,3,95,69,96,927,3,3671,3,0);
		raceDetail[265,9] = getGO_RaceDetailRec(9,11,3,6,2,73,69,66,930,1,3473,2,1);
		raceDetail[265,10] = getGO_RaceDetailRec(10,6,6,7,2,94,60,63,947,2,3590,2,0);
		raceDetail[265,11] = getGO_RaceDetailRec(11,8,1,11,6,85,83,98,939,3,3690,2,0);
		raceDetail[265,12] = getGO_RaceDetailRec(12,7,9,10,3,84,94,81,933,2,3594,4,0);
		raceDetail[266,1] = getGO_RaceDetailRec(1,10,8,10,4,69,94,79,925,4,3778,5,1);
		raceDetail[266,2] = getGO_RaceDetailRec(2,3,7,1,1,99,84,86,958,4,3784,1,0);
		raceDetail[266,3] = getGO_RaceDetailRec(3,7,5,6,2,82,88,92,933,2,3600,3,0);
		raceDetail[266,4] = getGO_RaceDetailRec(4,1,12,2,4,75,91,61,968,3,3698,5,0);
		raceDetail[266,5] = getGO_RaceDetailRec(5,6,11,8,2,98,75,73,943,1,3487,4,1);
		raceDetail[266,6] = getGO_RaceDetailRec(6,11,10,10,5,69,79,78,912,4,3800,3,0);
		raceDetail[266,7] = getGO_RaceDetailRec(7,5,2,2,2,75,66,95,944,3,3696,2,1);
		raceDetail[266,8] = getGO_RaceDetailRec(8,4,4,11,6,65,89,76,941,3,3696,4,0);
		raceDetail[266,9] = getGO_RaceDetailRec(9,8,6,8,5,60,65,87,929,3,3672,4,1);
		raceDetail[266,10] = getGO_RaceDetailRec(10,12,1,5,3,62,90,92,922,4,3775,5,0);
		raceDetail[266,11] = getGO_RaceDetailRec(11,9,9,2,3,61,78,84,918,4,3786,2,0);
		raceDetail[266,12] = getGO_RaceDetailRec(12,2,3,7,4,95,63,62,962,2,3591,2,1);
		raceDetail[267,1] = getGO_RaceDetailRec(1,10,8,6,3,64,94,100,924,1,3474,4,1);
		raceDetail[267,2] = getGO_RaceDetailRec(2,9,9,10,2,93,96,80,923,4,3797,4,0);
		raceDetail[267,3] = getGO_RaceDetailRec(3,3,2,4,3,61,72,61,947,3,3689,5,1);
		raceDetail[267,4] = getGO_RaceDetailRec(4,7,4,8,3,98,95,74,936,3,3679,3,0);
		raceDetail[267,5] = getGO_RaceDetailRec(5,12,5,11,3,98,98,68,921,2,3579,1,0);
		raceDetail[267,6] = getGO_RaceDetailRec(6,5,6,11,3,88,70,84,947,3,3699,3,2);
		raceDetail[267,7] = getGO_RaceDetailRec(7,11,7,11,3,66,68,92,919,2,3572,4,1);
		raceDetail[267,8] = getGO_RaceDetailRec(8,2,3,10,2,96,65,61,957,1,3476,3,0);
		raceDetail[267,9] = getGO_RaceDetailRec(9,6,11,10,1,62,76,67,950,1,3474,2,1);
		raceDetail[267,10] = getGO_RaceDetailRec(10,8,12,10,4,83,88,99,926,2,3570,4,0);
		raceDetail[267,11] = getGO_RaceDetailRec(11,1,1,4,4,64,99,74,966,3,3697,5,0);
		raceDetail[267,12] = getGO_RaceDetailRec(12,4,10,2,2,75,70,96,938,1,3480,5,0);
		// Horse 1 of race 272: WT from ResultNo 10 is 126 + 18 / 11 = 127. The seed 1 + 12 + 55 =
		// 68 gives colours 5, 8 and 2 and styles 1, 2 and 1. Weight is 1000 + 179 % 160 = 1019.
		raceDetail[272,1] = getGO_RaceDetailRec(1,10,4,11,3,90,64,89,920,4,3794,5,0);
		raceDetail[272,2] = getGO_RaceDetailRec(2,1,5,10,1,84,71,81,960,4,3798,4,1);
		raceDetail[272,3] = getGO_RaceDetailRec(3,4,8,7,3,61,79,74,958,1,3483,5,0);
		raceDetail[272,4] = getGO_RaceDetailRec(4,7,11,8,5,78,96,95,942,2,3590,4,0);
		raceDetail[272,5] = getGO_RaceDetailRec(5,5,10,3,1,81,62,86,944,3,3699,3,0);
		raceDetail[272,6] = getGO_RaceDetailRec(6,9,12,5,2,68,100,86,918,1,3488,5,0);
		raceDetail[272,7] = getGO_RaceDetailRec(7,3,2,5,3,93,90,68,947,3,3678,3,0);
		raceDetail[272,8] = getGO_RaceDetailRec(8,11,1,3,2,61,100,77,926,3,3692,4,0);
		raceDetail[272,9] = getGO_RaceDetailRec(9,12,7,7,4,63,75,100,916,1,3470,2,1);
		raceDetail[272,10] = getGO_RaceDetailRec(10,2,3,7,2,81,79,93,953,4,3776,5,2);
		raceDetail[272,11] = getGO_RaceDetailRec(11,6,6,8,5,77,91,71,939,4,3787,3,0);
		raceDetail[272,12] = getGO_RaceDetailRec(12,8,9,3,2,60,67,81,922,4,3800,3,0);
		raceDetail[277,1] = getGO_RaceDetailRec(1,8,6,8,5,69,62,91,926,2,3578,1,1);
		raceDetail[277,2] = getGO_RaceDetailRec(2,9,3,7,4,72,78,85,921,4,3798,2,1);
		raceDetail[277,3] = getGO_RaceDetailRec(3,6,1,1,2,66,85,96,931,2,3590,5,0);
		raceDetail[277,4] = getGO_RaceDetailRec(4,7,10,1,2,84,63,81,946,1,3497,1,0);
		raceDetail[277,5] = getGO_RaceDetailRec(5,12,11,1,2,83,88,89,918,3,3677,4,0);
		raceDetail[277,6] = getGO_RaceDetailRec(6,5,8,7,4,62,95,83,942,2,3589,2,0);
		raceDetail[277,7] = getGO_RaceDetailRec(7,10,7,2,3,86,84,91,919,3,3685,2,2);
		raceDetail[277,8] = getGO_RaceDetailRec(8,11,9,12,3,63,94,89,926,4,3777,3,0);
		raceDetail[277,9] = getGO_RaceDetailRec(9,1,2,5,2,99,90,60,950,2,3579,1,0);
		raceDetail[277,10] = getGO_RaceDetailRec(10,4,5,6,4,86,89,69,952,4,3774,2,2);
		raceDetail[277,11] = getGO_RaceDetailRec(11,3,12,6,2,67,87,63,956,2,3587,3,0);
		raceDetail[277,12] = getGO_RaceDetailRec(12,2,4,6,2,100,96,66,950,3,3683,1,0);
		raceDetail[280,1] = getGO_RaceDetailRec(1,6,1,12,6,83,77,79,933,3,3700,5,0);
		raceDetail[280,2] = getGO_RaceDetailRec(2,4,7,2,4,88,83,69,945,4,3774,4,0);
		raceDetail[280,3] = getGO_RaceDetailRec(3,10,3,5,3,95,89,91,932,3,3695,5,1);
		raceDetail[280,4] = getGO_RaceDetailRec(4,1,12,11,3,64,73,61,954,3,3672,2,2);
		raceDetail[280,5] = getGO_RaceDetailRec(5,7,5,2,3,90,62,74,937,4,3781,4,1);
		raceDetail[280,6] = getGO_RaceDetailRec(6,3,6,8,1,76,82,62,948,1,3498,3,0);
		raceDetail[280,7] = getGO_RaceDetailRec(7,9,2,9,1,82,78,65,936,2,3572,1,1);
		raceDetail[280,8] = getGO_RaceDetailRec(8,11,9,8,5,75,61,80,927,1,3488,2,1);
		raceDetail[280,9] = getGO_RaceDetailRec(9,12,8,2,5,63,79,86,916,3,3671,5,0);
		raceDetail[280,10] = getGO_RaceDetailRec(10,2,4,2,3,65,67,81,962,3,3676,3,2);
		raceDetail[280,11] = getGO_RaceDetailRec(11,8,11,2,5,81,71,91,942,3,3700,2,2);
		raceDetail[280,12] = getGO_RaceDetailRec(12,5,10,11,6,85,60,84,945,3,3680,3,0);
		raceDetail[284,1] = getGO_RaceDetailRec(1,10,8,3,2,84,81,89,934,3,3671,3,0);
		raceDetail[284,2] = getGO_RaceDetailRec(2,7,7,6,4,98,66,60,943,4,3780,2,2);
		raceDetail[284,3] = getGO_RaceDetailRec(3,12,4,6,3,90,72,75,910,4,3800,5,0);
		raceDetail[284,4] = getGO_RaceDetailRec(4,4,9,4,1,67,68,75,942,4,3788,3,2);
		raceDetail[284,5] = getGO_RaceDetailRec(5,9,10,4,3,93,79,91,929,4,3776,3,0);
		raceDetail[284,6] = getGO_RaceDetailRec(6,11,12,3,1,66,69,89,922,1,3493,1,0);
		raceDetail[284,7] = getGO_RaceDetailRec(7,3,5,6,2,82,81,75,947,1,3470,5,0);
		raceDetail[284,8] = getGO_RaceDetailRec(8,8,1,8,3,69,68,95,941,2,3593,5,2);
		raceDetail[284,9] = getGO_RaceDetailRec(9,2,3,2,2,76,93,100,952,3,3675,5,0);
		raceDetail[284,10] = getGO_RaceDetailRec(10,6,11,4,4,69,97,89,943,2,3596,5,0);
		raceDetail[284,11] = getGO_RaceDetailRec(11,5,6,6,3,87,67,100,934,4,3781,4,0);
		raceDetail[284,12] = getGO_RaceDetailRec(12,1,2,7,3,72,65,71,967,3,3689,3,0);
		// Horse 1 of race 285 has one of the smaller seeds, 1 + 6 + 5 = 12, which gives colours 5,
		// 8 and 2 and styles 1, 4 and 1. Weight is 1000 + 69 = 1069, and WT from ResultNo 6 is
		// 130.
		raceDetail[285,1] = getGO_RaceDetailRec(1,6,2,1,3,60,91,87,945,4,3773,2,0);
		raceDetail[285,2] = getGO_RaceDetailRec(2,9,4,8,4,95,73,89,927,3,3686,2,1);
		raceDetail[285,3] = getGO_RaceDetailRec(3,1,6,6,4,92,74,78,968,2,3589,2,2);
		raceDetail[285,4] = getGO_RaceDetailRec(4,11,9,4,2,74,63,80,927,2,3586,5,0);
		raceDetail[285,5] = getGO_RaceDetailRec(5,4,10,5,2,83,98,82,955,2,3581,5,0);
		raceDetail[285,6] = getGO_RaceDetailRec(6,12,12,6,2,64,77,85,913,4,3781,1,1);
		raceDetail[285,7] = getGO_RaceDetailRec(7,3,1,6,4,67,95,60,945,1,3482,5,0);
		raceDetail[285,8] = getGO_RaceDetailRec(8,2,7,2,2,92,69,79,953,2,3597,3,0);
		raceDetail[285,9] = getGO_RaceDetailRec(9,8,5,11,6,60,92,65,929,3,3694,3,0);
		raceDetail[285,10] = getGO_RaceDetailRec(10,7,11,10,2,62,73,88,943,4,3798,5,0);
		raceDetail[285,11] = getGO_RaceDetailRec(11,5,3,3,4,86,67,70,944,2,3585,3,0);
		raceDetail[285,12] = getGO_RaceDetailRec(12,10,8,10,2,96,71,85,918,2,3589,4,0);
		raceDetail[294,1] = getGO_RaceDetailRec(1,11,1,6,3,88,70,70,923,2,3588,3,0);
		raceDetail[294,2] = getGO_RaceDetailRec(2,12,8,9,3,80,71,89,918,2,3592,4,0);
		raceDetail[294,3] = getGO_RaceDetailRec(3,10,2,6,3,93,72,100,933,1,3483,5,1);
		raceDetail[294,4] = getGO_RaceDetailRec(4,7,12,8,3,70,69,85,934,1,3492,5,0);
		raceDetail[294,5] = getGO_RaceDetailRec(5,5,7,8,2,74,60,81,937,1,3498,4,2);
		raceDetail[294,6] = getGO_RaceDetailRec(6,6,9,12,3,78,95,77,936,1,3478,3,0);
		raceDetail[294,7] = getGO_RaceDetailRec(7,9,3,5,3,75,69,73,918,4,3782,2,0);
		raceDetail[294,8] = getGO_RaceDetailRec(8,2,6,4,1,95,72,69,959,1,3483,1,2);
		raceDetail[294,9] = getGO_RaceDetailRec(9,4,11,10,3,82,86,63,951,4,3797,1,1);
		raceDetail[294,10] = getGO_RaceDetailRec(10,8,10,5,3,84,69,87,942,2,3572,5,1);
		raceDetail[294,11] = getGO_RaceDetailRec(11,1,4,10,2,98,76,67,960,4,3794,4,1);
		// Horse 12 of race 294: Weight is 1000 + (444 + 44 + 7) % 160 = 1015, and WT from ResultNo
		// 3 is 133. Green from HR 4 is 2, Dirt from Hair 1 is 2, and Rain from horse number 12 is
		// 1.
		raceDetail[294,12] = getGO_RaceDetailRec(12,3,5,4,1,87,87,98,944,2,3581,1,0);
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// As in the other getters, a race number outside 0 to 300 throws here, after all fifteen
		// races have been built.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// Holds race 333 only. Any other number from 0 to 350 returns all-null horse slots.
	/// </summary>
	public static string[] getGO_RaceDetail_301To350(int lGRD_No)
	{
		// lGRD_No must be 0 to 350, or indexing throws.
		string[,] raceDetail = new string[351, RaceF.gNoofRacingHorse + 1];
		
		// No, ResultNo, DrawNo, HR, Hair, Starting, Control, TurnRound, MaxSpeed, RunningMethod, TopSpeed,
		// RunningMethodPos step, Track.
		raceDetail[333,1] = getGO_RaceDetailRec(1,8,5,10,3,89,74,90,925,3,3699,3,0);
		// Horse 2 of race 333 has the same horse number, draw, HR and Hair as horse 2 of race 106.
		// It therefore gets the same silks (colours 4, 7 and 1) and the same Weight, 1005; only
		// the passed-through stats differ.
		raceDetail[333,2] = getGO_RaceDetailRec(2,12,10,7,2,66,68,61,925,3,3696,4,0);
		raceDetail[333,3] = getGO_RaceDetailRec(3,2,2,6,2,66,75,84,955,4,3771,3,1);
		raceDetail[333,4] = getGO_RaceDetailRec(4,10,11,2,4,83,97,94,915,3,3698,2,0);
		raceDetail[333,5] = getGO_RaceDetailRec(5,5,8,1,2,83,80,91,937,1,3495,1,2);
		raceDetail[333,6] = getGO_RaceDetailRec(6,3,3,5,2,84,65,99,950,3,3688,3,0);
		// Horse 7 of race 333: the seed 7 + 3 + 15 = 25 gives colours 2, 5 and 7 and styles 2, 3
		// and 2. Weight is 1000 + 306 % 160 = 1146, and ResultNo 1 gives WT 135.
		raceDetail[333,7] = getGO_RaceDetailRec(7,1,1,3,2,72,95,90,961,3,3686,3,0);
		raceDetail[333,8] = getGO_RaceDetailRec(8,7,7,11,3,80,65,60,932,2,3572,5,2);
		raceDetail[333,9] = getGO_RaceDetailRec(9,4,12,9,3,62,69,78,947,4,3773,5,1);
		raceDetail[333,10] = getGO_RaceDetailRec(10,11,9,8,2,70,72,83,919,4,3780,3,0);
		raceDetail[333,11] = getGO_RaceDetailRec(11,6,6,4,1,80,72,84,931,2,3587,2,0);
		// Race 333 uses each ResultNo and each draw from 1 to 12 exactly once, as the other blocks
		// checked here do.
		raceDetail[333,12] = getGO_RaceDetailRec(12,9,4,6,4,81,68,92,925,4,3773,5,1);
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// Only lGRD_No 333 yields records from this getter.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// No row of this table is written, so any lGRD_No from 0 to 400 returns a result whose horse
	/// slots are all null, and larger or negative numbers throw.
	/// </summary>
	public static string[] getGO_RaceDetail_351To400(int lGRD_No)
	{
		// lGRD_No must be 0 to 400, or indexing throws.
		string[,] raceDetail = new string[401, RaceF.gNoofRacingHorse + 1];
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// The loop only copies nulls, since nothing is written to this table first.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// Holds races 415 and 417. Other numbers from 0 to 450 return all-null horse slots.
	/// </summary>
	public static string[] getGO_RaceDetail_401To450(int lGRD_No)
	{
		// lGRD_No must be 0 to 450, or indexing throws.
		string[,] raceDetail = new string[451, RaceF.gNoofRacingHorse + 1];
		
		// No, ResultNo, DrawNo, HR, Hair, Starting, Control, TurnRound, MaxSpeed, RunningMethod, TopSpeed,
		// RunningMethodPos step, Track.
		raceDetail[415,1] = getGO_RaceDetailRec(1,3,12,8,4,73,85,80,949,2,3575,3,1);
		raceDetail[415,2] = getGO_RaceDetailRec(2,8,6,12,6,89,73,64,933,1,3479,4,0);
		raceDetail[415,3] = getGO_RaceDetailRec(3,12,9,12,6,77,94,95,911,4,3778,2,0);
		raceDetail[415,4] = getGO_RaceDetailRec(4,7,7,11,6,74,78,97,944,2,3592,1,2);
		// Horse 5 of race 415: the seed 5 + 24 + 45 = 74 gives colours 3, 6 and 8 and styles 3, 3
		// and 1. ResultNo 1 gives WT 135, and MaxSpeed 967 gives MinSpeed 717.
		raceDetail[415,5] = getGO_RaceDetailRec(5,1,8,9,4,98,73,80,967,4,3771,1,1);
		raceDetail[415,6] = getGO_RaceDetailRec(6,2,11,10,4,93,100,69,964,2,3575,1,1);
		raceDetail[415,7] = getGO_RaceDetailRec(7,10,10,1,2,68,66,74,918,1,3473,1,2);
		raceDetail[415,8] = getGO_RaceDetailRec(8,9,3,11,6,60,98,70,934,3,3678,2,0);
		raceDetail[415,9] = getGO_RaceDetailRec(9,11,5,3,4,63,94,62,919,1,3499,4,1);
		// Horse 10 of race 415: the seed 10 + 3 + 5 = 18 gives colours 3, 6 and 8 and styles 3, 1
		// and 2. Weight is 1000 + 416 % 160 = 1096, and WT from ResultNo 5 is 131.
		raceDetail[415,10] = getGO_RaceDetailRec(10,5,1,1,5,78,87,64,949,3,3671,5,1);
		raceDetail[415,11] = getGO_RaceDetailRec(11,4,2,8,1,89,81,82,957,3,3690,1,0);
		// Race 415 uses each ResultNo and each draw from 1 to 12 exactly once.
		raceDetail[415,12] = getGO_RaceDetailRec(12,6,4,12,6,79,95,70,940,2,3585,3,0);
		raceDetail[417,1] = getGO_RaceDetailRec(1,4,11,1,3,86,66,90,943,1,3481,5,1);
		raceDetail[417,2] = getGO_RaceDetailRec(2,11,5,12,3,92,87,76,919,2,3596,4,2);
		raceDetail[417,3] = getGO_RaceDetailRec(3,8,10,7,4,77,82,68,932,3,3695,3,0);
		raceDetail[417,4] = getGO_RaceDetailRec(4,9,8,2,5,61,93,67,922,4,3792,4,0);
		raceDetail[417,5] = getGO_RaceDetailRec(5,3,3,8,3,73,97,81,954,2,3590,1,0);
		raceDetail[417,6] = getGO_RaceDetailRec(6,12,9,1,5,79,74,84,913,1,3499,2,0);
		raceDetail[417,7] = getGO_RaceDetailRec(7,6,4,8,2,64,100,77,948,3,3686,4,0);
		raceDetail[417,8] = getGO_RaceDetailRec(8,5,6,9,2,71,98,62,952,4,3796,1,2);
		raceDetail[417,9] = getGO_RaceDetailRec(9,7,12,4,3,88,84,91,937,3,3686,5,0);
		raceDetail[417,10] = getGO_RaceDetailRec(10,1,2,9,1,91,68,65,953,1,3477,4,2);
		raceDetail[417,11] = getGO_RaceDetailRec(11,2,7,6,2,62,83,97,957,3,3694,2,1);
		// Horse 12 of race 417: Weight is 1000 + (444 + 22 + 7) % 160 = 1153, near the top of the
		// range. WT from ResultNo 10 is 127, and MaxSpeed 914 gives MinSpeed 664.
		raceDetail[417,12] = getGO_RaceDetailRec(12,10,1,2,1,83,75,94,914,3,3676,2,0);
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// Race numbers 415 and 417 are the only ones that return records here; others inside the
		// table's range give nulls.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
	
	/// <summary>
	/// No row of this table is written, so any lGRD_No from 0 to 500 returns all-null horse slots,
	/// and numbers outside that range throw.
	/// </summary>
	public static string[] getGO_RaceDetail_451To500(int lGRD_No)
	{
		// lGRD_No must be 0 to 500, or indexing throws.
		string[,] raceDetail = new string[501, RaceF.gNoofRacingHorse + 1];
		
		// Index zero stays unused; horses fill one through gNoofRacingHorse.
		string[] result = new string[RaceF.gNoofRacingHorse + 1];
		// As with the other empty tables, this read is the only place a bad lGRD_No is caught.
		for(int g=1; g<=RaceF.gNoofRacingHorse; g++)
			result[g] = raceDetail[lGRD_No,g];
		return result;
	}
}
