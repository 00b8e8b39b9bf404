/*
 * Runs the race rules on the shared race state in RunV. These rules cover how far each horse may
 * move forward, left or right without overlapping another, how speed, power and top power rise and
 * fall in each section of the course, and which key digits a computer-driven horse presses. RunHor
 * is the position along the course, at 100 units per unit of gRacDistance, so a 1600 race ends at
 * 160000. RunVer is the position across it, rising to the left, and each horse covers
 * gRunHorseActualWidth by gRunHorseActualHeight. PrepareDistance and InitRunVariable set the
 * section marks and starting lanes, getComputerHorse and CalHorseRunningValue turn horse data into
 * targets, and the step methods then read and write RunV. Methods that produce several values
 * store them in static fields named after the method, and the caller must copy them out before the
 * next call overwrites them.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// The class has only static members. Every method works on the race state in RunV, the horse count
/// in RaceF and the helpers in PubF, so an instance of this component carries no data of its own.
/// </summary>
[Serializable]
public class RunF : MonoBehaviour {
	/// <summary>
	/// CheckFrontHorse sets this to the nearest horse ahead that limits the forward move, or to 0
	/// when nothing does. HorseFrontMove and ComputerControl_New read it straight after that call.
	/// </summary>
	[NonSerialized]
	public static int CheckFrontHorse_HorseNo;
	
	/// <summary>
	/// CheckFrontHorse sets this to the number of horses in the checked stretch ahead in an
	/// overlapping lane. A horse is counted whether or not it tightened the limit.
	/// </summary>
	[NonSerialized]
	public static int CheckFrontHorse_NoofHorse;
	
	/// <summary>
	/// CheckRightHorse sets this to the last horse that tightened the rightward limit, or to 0 when
	/// only the course limit, or nothing, stopped the move. HorseRightMove uses it to decide which
	/// horse gets bumped.
	/// </summary>
	[NonSerialized]
	public static int CheckRightHorse_HorseNo;
	
	/// <summary>
	/// Counts each time CheckRightHorse tightened its limit. Unlike the front count, it leaves out
	/// horses further away than the limit already found.
	/// </summary>
	[NonSerialized]
	public static int CheckRightHorse_NoofHorse;
	
	/// <summary>
	/// CheckLeftHorse sets this the same way for the left side. ComputerControl_New calls
	/// CheckLeftHorse a second time on the horse found here, and that call resets this field.
	/// </summary>
	[NonSerialized]
	public static int CheckLeftHorse_HorseNo;
	
	[NonSerialized]
	public static int CheckLeftHorse_NoofHorse;
	
	/// <summary>
	/// getRunningMethodValue writes its four percentages and its top-power base into these five
	/// fields, and getRNDRunningMethod copies them out straight after the call.
	/// </summary>
	[NonSerialized]
	public static int getRunningMethodValue_RunningMethodPer1;
	
	[NonSerialized]
	public static int getRunningMethodValue_RunningMethodPer2;
	
	[NonSerialized]
	public static int getRunningMethodValue_RunningMethodPer3;
	
	[NonSerialized]
	public static int getRunningMethodValue_RunningMethodPer4;
	
	/// <summary>
	/// This is the four-digit base of the top-power part of the TopSpeed string, 3500 to 3800 by
	/// method, before getRNDRunningMethod cuts it at random.
	/// </summary>
	[NonSerialized]
	public static int getRunningMethodValue_TopSpeedFlag;
	
	/// <summary>
	/// getMinMaxSpeedPower fills these from the per-distance constants in RunV. For a distance with
	/// no row, the values from the previous call stay.
	/// </summary>
	[NonSerialized]
	public static int getMinMaxSpeedPower_MinSpeed;
	
	[NonSerialized]
	public static int getMinMaxSpeedPower_MaxSpeed;
	
	[NonSerialized]
	public static int getMinMaxSpeedPower_MaxPower;
	
	/// <summary>
	/// Outputs of getRNDHorseSpeed. The B-prefixed pair holds the same numbers and is written
	/// first.
	/// </summary>
	[NonSerialized]
	public static int getRNDHorseSpeed_MinSpeed;

	[NonSerialized]
	public static int getRNDHorseSpeed_MaxSpeed;
	
	[NonSerialized]
	public static int getRNDHorseSpeed_BMinSpeed;

	[NonSerialized]
	public static int getRNDHorseSpeed_BMaxSpeed;
	
	/// <summary>
	/// Outputs of getRNDHA. They are written only for classes 6 to 9, so any other class gets the
	/// values from the last call.
	/// </summary>
	[NonSerialized]
	public static int getRNDHA_HA;
	
	[NonSerialized]
	public static int getRNDHA_HB;
	
	[NonSerialized]
	public static int getRNDHA_HC;
	
	[NonSerialized]
	public static int getRNDHA_HD;

	/// <summary>
	/// Outputs of the getRNDWeight overload with no arguments: two base weights and a weight 10
	/// above the first.
	/// </summary>
	[NonSerialized]
	public static int getRNDWeight_BWeight1;
	
	[NonSerialized]
	public static int getRNDWeight_BWeight2;

	[NonSerialized]
	public static int getRNDWeight_Weight;
	
	/// <summary>
	/// Outputs of getItemCreditsLevel: the item's credit cost and its level from 1 to 3. Both are 0
	/// when the item number falls in no range of its group.
	/// </summary>
	[NonSerialized]
	public static long gRetCredits;

	[NonSerialized]
	public static int gRetLevel;
	
	/// <summary>
	/// Outputs of getRNDRunningMethod: a six-character top-speed string and a nine-character
	/// running-method string, in the fixed layout that CalHorseRunningValue reads by position.
	/// </summary>
	[NonSerialized]
	public static string getRNDRunningMethod_TopSpeed = string.Empty;
	
	[NonSerialized]
	public static string getRNDRunningMethod_RunningMethod = string.Empty;
	
	/// <summary>
	/// Maps a race distance to a fixed time string and converts it with PubF.TimeToNumber. Any
	/// distance not listed, 2400 included, gets the last string.
	/// </summary>
	public static long getRacLastTime(float lDistance, int lWeather) {
		string Li_TempStr;
		float Lf_Distance;
		Li_TempStr = string.Empty;
		
		Lf_Distance = lDistance;
		// The distance is a float compared with exact whole numbers, so it must arrive as exactly
		// one of these values to pick its own row.
		if(Lf_Distance == 1000) {
			Li_TempStr = "01:02:00.0";
		} else if(Lf_Distance == 1200) {
			Li_TempStr = "01:15:00.0";
		} else if(Lf_Distance == 1400) {
			Li_TempStr = "01:28:00.0";
		} else if(Lf_Distance == 1600) {
			Li_TempStr = "01:45:00.0";
		} else if(Lf_Distance == 1650) {
			Li_TempStr = "01:50:00.0";
		} else if(Lf_Distance == 1800) {
			Li_TempStr = "01:58:00.0";
		} else if(Lf_Distance == 2000) {
			Li_TempStr = "02:15:00.0";
		} else if(Lf_Distance == 2200) {
			Li_TempStr = "02:30:00.0";
		} else {
			Li_TempStr = "02:45:00.0";
		}	
		return PubF.TimeToNumber(Li_TempStr);
	}
	
	
	/// <summary>
	/// Formats a time given in thousandths of a second as M:SS.ff, or as S.ff when under a minute.
	/// lRoundUp sets how many digits of the three-digit fraction are kept. A time of zero or below
	/// gives an empty string.
	/// </summary>
	public static string DispRacTime(long lTime, int lRoundUp) {
		int Ln_Min;
		int Ln_Sec;
		int Ln_MSec;
		string Ls_Min;
		string Ls_Sec;
		string Ls_MSec;
		
		string Ls_RetStr;
		Ln_Min = 0;
		Ln_Sec = 0;
		Ln_MSec = 0;
		Ls_Min = string.Empty;
		Ls_Sec = string.Empty;
		Ls_MSec = string.Empty;

		Ls_RetStr = string.Empty;
		
		// With a long, lTime <= -1 covers every negative value, so only positive times are
		// formatted.
		if (lTime == 0 || lTime <= -1) {
			Ls_RetStr = string.Empty;
		} else {
			// lTime/1000/60 is whole-number long division before Floor is applied, so the minutes
			// are already truncated. For example, 75500 gives 1.
			Ln_Min = (int) Mathf.Floor(lTime/1000/60);
			Ls_Min = Ln_Min.ToString();
			// Seconds within the minute: 75500/1000 is 75, and 75 % 60 is 15.
			Ln_Sec = (int) (Mathf.Floor(lTime/1000) % 60);
			Ls_Sec = Ln_Sec.ToString();
			// The fraction uses float division instead. 75.5 minus Floor 75 is 0.5, and times 1000
			// that is 500 thousandths.
			Ln_MSec = (int) (PubF.Int((object) ((lTime/1000f - Mathf.Floor(lTime/1000f))*1000)));
			// Prefixing "000" and keeping the last three characters pads the thousandths to three
			// digits, so 5 becomes "005" and 500 stays "500".
			Ls_MSec = PubF.Right(RuntimeServices.op_Addition("000",Ln_MSec.ToString()), 3);
			if (Ln_Min > 0) {
				// Seconds are padded to two digits only when minutes are shown. With lRoundUp 2,
				// 65250 gives "1:05.25" while 5250 gives "5.25".
				Ls_Sec = PubF.Right(RuntimeServices.op_Addition("0",Ls_Sec), 2);
				// Example: 75500 with lRoundUp 2 gives "1:15.50". PubF.Left keeps the leading
				// digits of the fraction, so it truncates and does not round.
				Ls_RetStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ls_Min,":"),Ls_Sec),"."),PubF.Left(Ls_MSec, lRoundUp));
			} else {
				Ls_RetStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ls_Sec,"."),PubF.Left(Ls_MSec, lRoundUp));
			}
			
		}
		return Ls_RetStr;
	}
	
	
	/// <summary>
	/// Scales a horse's top speed by a factor fixed for each land and distance, then casts to int,
	/// which drops the fraction: land 1 at 1600 with 950 gives 911. A distance with no row for its
	/// land, and any land other than 1 to 3, returns lMaxSpeed unchanged. CalHorseRunningValue
	/// stores MaxSpeed minus this result, 39 in the example.
	/// </summary>
	public static int CalMaxSpeedDependDistance(int lLand, int lRacDistance, int lMaxSpeed) {
		int Ln_Temp;
		Ln_Temp = 0;
		Ln_Temp = lMaxSpeed;
		if (lLand == 1) {
			int Ln_Distance = lRacDistance;
			if (Ln_Distance == 1000) {
				// Only this row, and land 3 at 1200, raise the speed. Land 1 at 1200 has no row
				// and keeps lMaxSpeed.
				Ln_Temp = (int) (lMaxSpeed*1.005f);//shatin is a special case
			}
			else if (Ln_Distance == 1400) {
				Ln_Temp = (int) (lMaxSpeed*0.968f);
			}
			else if (Ln_Distance == 1600) {
				Ln_Temp = (int) (lMaxSpeed*0.959f);
			}
			else if (Ln_Distance == 1800) {
				Ln_Temp = (int) (lMaxSpeed*0.937f);
			}
			else if (Ln_Distance == 2000) {
				Ln_Temp = (int) (lMaxSpeed*0.915f);
			}
			else if (Ln_Distance == 2200) {
				Ln_Temp = (int) (lMaxSpeed*0.9025f);
			}
			else if (Ln_Distance == 2400) {
				Ln_Temp = (int) (lMaxSpeed*0.89f);
			}
				
			//End Switch
		} else if (lLand == 2) {
			int Ln_Distance = lRacDistance;
			if (Ln_Distance == 1000) {
				// Land 2 at 1000 and 1200 multiply by 1, which gives the same result as having no
				// row.
				Ln_Temp = lMaxSpeed*1;
			}
			else if (Ln_Distance == 1200) {
				Ln_Temp = lMaxSpeed*1;
			}
			else if (Ln_Distance == 1650) {
				Ln_Temp = (int) (lMaxSpeed*0.970f);
			}
			else if (Ln_Distance == 1800) {
				Ln_Temp = (int) (lMaxSpeed*0.95f);
			}
			else if (Ln_Distance == 2200) {
				Ln_Temp = (int) (lMaxSpeed*0.9025f);
			}
				
			//End Switch
		} else if (lLand == 3) {
			int Ln_Distance = lRacDistance;
			if (Ln_Distance == 1200) {
				Ln_Temp = (int) (lMaxSpeed*1.012f);
			}
			else if (Ln_Distance == 1650) {
				Ln_Temp = (int) (lMaxSpeed*0.96f);
			}
			else if (Ln_Distance == 1800) {
				Ln_Temp = (int) (lMaxSpeed*0.95f);
			}
			else if (Ln_Distance == 2000) {
				Ln_Temp = (int) (lMaxSpeed*0.94f);
			}
				
			//End Switch
		}
		return Ln_Temp;
	}
	
	
	/// <summary>
	/// Moves lCur toward lNew at lFlag per second, with lTimeElapsed in thousandths of a second,
	/// and never overshoots. With a rate from CalFlagBySecond the whole gap closes in lSecond
	/// seconds. Example: going from 100 toward 160 over 2 seconds gives a rate of 30, so a 500 step
	/// adds 15 and the value stops at 160.
	/// </summary>
	public static float CalNewCur(float lNew, float lCur, float lFlag, float lSecond, float lTimeElapsed) {
		// lSecond acts only as a switch here, since the rate already carries the duration. A value
		// of 0 jumps straight to the target.
		if (lSecond == 0) {
			lCur = lNew;
		} else if (lCur > lNew) {
			lCur = lCur - ((lFlag*lTimeElapsed)*0.001f);
			if (lCur < lNew) {
				lCur = lNew;
			}
		} else if (lCur < lNew) {
			lCur = lCur + ((lFlag*lTimeElapsed)*0.001f);
			if (lCur > lNew) {
				lCur = lNew;
			}
		}
		return lCur;
	}

	/// <summary>
	/// Returns the rate per second that closes the gap between lOld and lNew in lSecond seconds.
	/// Abs keeps it from going negative, so CalNewCur chooses the direction itself. A duration of
	/// zero gives 0 instead of a division by zero.
	/// </summary>
	public static float CalFlagBySecond(float lOld, float lNew, float lSecond) {
		float Lf_RetFlag;
		Lf_RetFlag = 0;
		if (lSecond == 0) {
			Lf_RetFlag = 0;
		} else {
			Lf_RetFlag = Mathf.Abs(lOld - lNew)/lSecond;
		}
		return Lf_RetFlag;
	}
	
	/// <summary>
	/// Draws a random running method for a computer horse of class lClass and writes two strings to
	/// the static outputs. The first is the method digit followed by four two-digit percentages.
	/// The second is a six-digit string made of a two-digit click gain and a four-digit top power.
	/// Classes 8 and 9 get the smallest random cuts and class 7 larger ones; any other class gets
	/// the largest. Example: method 3 in class 7 with cuts of 2 and 1 gives "328406599".
	/// </summary>
	public static void getRNDRunningMethod(int lClass) {
		int Ln_Flag;
		Ln_Flag = 0;
		string Ls_Temp;
		Ls_Temp = string.Empty;
		string Ls_TopSpeed;
		Ls_TopSpeed = string.Empty;
		int Ln_Per1;
		Ln_Per1 = 0;
		int Ln_Per2;
		Ln_Per2 = 0;
		int Ln_Per3;
		Ln_Per3 = 0;
		int Ln_Per4;
		Ln_Per4 = 0;
		int Ln_TopSpeed;
		Ln_TopSpeed = 0;
		// Random draws in this file take the form Int(Rnd()*n)+k. If Rnd stays below 1 and Int
		// drops the fraction, the result is k to k+n-1, which here is a method from 1 to 4. The
		// ranges given in later comments read the draws this way.
		Ln_Flag = (int) ((PubF.Int((object) (PubF.Rnd()*4))) + 1);
		
		Ls_Temp = PubF.CStr(Ln_Flag);
		// getRunningMethodValue reports only through static fields, so its five outputs are copied
		// into locals before anything else can call it again.
		getRunningMethodValue(Ln_Flag);
		Ln_Per1 = getRunningMethodValue_RunningMethodPer1;
		Ln_Per2 = getRunningMethodValue_RunningMethodPer2;
		Ln_Per3 = getRunningMethodValue_RunningMethodPer3;
		Ln_Per4 = getRunningMethodValue_RunningMethodPer4;
		Ln_TopSpeed = getRunningMethodValue_TopSpeedFlag;
		int Ln_Class = lClass;
		if (Ln_Class == 8 || Ln_Class == 9) {
			// One draw in five, a value of 3, keeps the full base top power and a click gain of
			// 30. Otherwise Per1 and Per3 are each cut by 0 or 1.
			if (((int) ((PubF.Int((object) (PubF.Rnd()*5))))) == 3) {
				Ls_TopSpeed = RuntimeServices.op_Addition("30",PubF.CStr(Ln_TopSpeed));
			} else {
				Ln_Per1 = Ln_Per1 - ((int)((PubF.Int((object)(PubF.Rnd() * 2)))));
				Ln_Per3 = Ln_Per3 - ((int)((PubF.Int((object)(PubF.Rnd() * 2)))));
				// Click gain 28 to 30 is followed by the base top power less 0 to 30. For example,
				// "29" and "3480" make "293480".
				Ls_TopSpeed = RuntimeServices.op_Addition(PubF.CStr((((int) ((PubF.Int((object) (PubF.Rnd()*3))))) + 28)),PubF.CStr((Ln_TopSpeed - ((int) ((PubF.Int((object) (PubF.Rnd()*31))))))));
			}
			
		} else if (Ln_Class == 7) {
			Ln_Per1 = Ln_Per1 - (((int)((PubF.Int((object)(PubF.Rnd() * 4))))));
			Ln_Per3 = Ln_Per3 - (((int)((PubF.Int((object)(PubF.Rnd() * 4))))));
			// Class 7: the percentages are cut by 0 to 3, the click gain is 26 to 30, and top
			// power is cut by up to 50.
			Ls_TopSpeed = RuntimeServices.op_Addition(PubF.CStr((((int) ((PubF.Int((object) (PubF.Rnd()*5))))) + 26)),PubF.CStr((Ln_TopSpeed - (((int) ((PubF.Int((object) (PubF.Rnd()*51)))))))));
			
		} else {
			// Any other class: the percentages are cut by 0 to 5, the click gain is 24 to 30, and
			// top power is cut by up to 70.
			Ln_Per1 = Ln_Per1 - (((int)((PubF.Int((object)(PubF.Rnd() * 6))))));
			Ln_Per3 = Ln_Per3 - (((int)((PubF.Int((object)(PubF.Rnd() * 6))))));
			Ls_TopSpeed = RuntimeServices.op_Addition(PubF.CStr((((int) ((PubF.Int((object) (PubF.Rnd()*7))))) + 24)),PubF.CStr((Ln_TopSpeed - (((int) ((PubF.Int((object) (PubF.Rnd()*71)))))))));
			
		}
		
		// Keeps the last six characters. Both parts are already two and four digits, so the string
		// keeps the width that CalHorseRunningValue reads with Left 2 and Right 4.
		Ls_TopSpeed = PubF.Right(RuntimeServices.op_Addition("0",Ls_TopSpeed), 6);
		// Only Per1 is padded, because method 4 with a cut of 5 reaches 5 and must read as "05".
		// Per2 and Per4 are fixed two-digit values and Per3 cannot fall below 50, so every pair
		// stays two digits for the Mid reads at positions 2, 4, 6 and 8.
		Ls_Temp = RuntimeServices.op_Addition(Ls_Temp,PubF.Right(RuntimeServices.op_Addition("0",PubF.CStr(Ln_Per1)), 2));
		Ls_Temp = RuntimeServices.op_Addition(Ls_Temp,PubF.CStr(Ln_Per2));
		Ls_Temp = RuntimeServices.op_Addition(Ls_Temp,PubF.CStr(Ln_Per3));
		Ls_Temp = RuntimeServices.op_Addition(Ls_Temp,PubF.CStr(Ln_Per4));
		
		getRNDRunningMethod_TopSpeed = Ls_TopSpeed;
		getRNDRunningMethod_RunningMethod = Ls_Temp;
	}

	/// <summary>
	/// Picks the target places for a running method as a string separated by "~".
	/// CalHorseRunningValue splits it into P1 to P4, and a list of fewer than four places leaves
	/// the rest at 0. The method digit, the first character of lRunningMethod, chooses one of four
	/// tables, with lower places for method 1 and higher ones for the last group. Pos2 chooses the
	/// row and is drawn as 8 to 10. For example, method 3 with row 9 gives "~9~10~11~".
	/// </summary>
	public static string getRNDRunningMethodPos(int lClass, string lRunningMethod) {
		int Ln_Pos1 = 0;
		int Ln_Pos2 = 0;
		string Ls_Temp = string.Empty;
		
		int Ln_Class = lClass;
		if (Ln_Class == 8 || Ln_Class == 9) {
			Ln_Pos1 = 4;
			
		} else if (Ln_Class == 7) {
			Ln_Pos1 = (int) ((PubF.Int((object) (PubF.Rnd()*2)))) + 3;
			
		} else {
			Ln_Pos1 = (int) ((PubF.Int((object) (PubF.Rnd()*3)))) + 2;
			
		}
		
		// This is the row index for the tables below. The class-based value computed above is not
		// part of the result.
		Ln_Pos2 = (int) ((PubF.Int((object) (PubF.Rnd()*3)))) + 8;
		// Digits 5 to 9 and 0 share tables with 1 to 4, as the conditions below group them. This
		// is the same folding that getRunningMethodValue uses.
		double Lf_Method = PubF.Val(PubF.Left(lRunningMethod, 1));
		if (Lf_Method == 1) {
			int Ln_Case = Ln_Pos2;
			if (Ln_Case == 1) {
				Ls_Temp = "~1~2~3~4~";
			}
			else if (Ln_Case == 2) {
				Ls_Temp = "~1~2~3~";
			}
			else if (Ln_Case == 3) {
				Ls_Temp = "~1~2~";
			}
			else if (Ln_Case == 4) {
				Ls_Temp = "~2~3~4~5~";
			}
			else if (Ln_Case == 5) {
				Ls_Temp = "~3~4~5~6~";
			}
			else if (Ln_Case == 6) {
				Ls_Temp = "~3~4~5~";
			}
			else if (Ln_Case == 7) {
				Ls_Temp = "~3~4~";
			}
			else if (Ln_Case == 8) {
				Ls_Temp = "~4~5~6~7~";
			}
			else if (Ln_Case == 9) {
				Ls_Temp = "~4~5~6~";
			}
			else if (Ln_Case == 10) {
				Ls_Temp = "~2~3~";
			}
			else if (Ln_Case == 11) {
				Ls_Temp = "~2~3~4~";
			}
			else {
				Ls_Temp = "~4~5~";
			}
				
			//End Switch
		} else if (Lf_Method == 2 || Lf_Method == 5) {
			int Ln_Case = Ln_Pos2;
			if (Ln_Case == 1) {
				Ls_Temp = "~3~4~5~6~";
				
			}
			else if (Ln_Case == 2) {
				Ls_Temp = "~3~4~5~";
				
			}
			else if (Ln_Case == 3) {
				Ls_Temp = "~3~4~";
				
			}
			else if (Ln_Case == 4) {
				Ls_Temp = "~4~5~6~7~";
				
			}
			else if (Ln_Case == 5) {
				Ls_Temp = "~4~5~6~";
				
			}
			else if (Ln_Case == 6) {
				Ls_Temp = "~4~5~";
				
			}
			else if (Ln_Case == 7) {
				Ls_Temp = "~6~7~8~9~";
				
			}
			else if (Ln_Case == 8) {
				Ls_Temp = "~5~6~7~8~";
				
			}
			else if (Ln_Case == 9) {
				Ls_Temp = "~5~6~7~";
				
			}
			else if (Ln_Case == 10) {
				Ls_Temp = "~6~7~8~";
				
			}
			else if (Ln_Case == 11) {
				Ls_Temp = "~5~6~";
				
			}
			else {
				Ls_Temp = "~6~7~";
			}
				
			//End Switch
		} else if ((Lf_Method == 3 || Lf_Method == 6) || Lf_Method == 8) {
			int Ln_Case = Ln_Pos2;
			if (Ln_Case == 1) {
				Ls_Temp = "~6~7~8~9~";
			}
			else if (Ln_Case == 2) {
				Ls_Temp = "~7~8~9~10~";
			}
			else if (Ln_Case == 3) {
				Ls_Temp = "~6~7~8~";
			}
			else if (Ln_Case == 4) {
				Ls_Temp = "~7~8~9~";
			}
			else if (Ln_Case == 5) {
				Ls_Temp = "~6~7~";
			}
			else if (Ln_Case == 6) {
				Ls_Temp = "~8~9~10~11~";
			}
			else if (Ln_Case == 7) {
				Ls_Temp = "~7~8~";
			}
			else if (Ln_Case == 8) {
				Ls_Temp = "~8~9~10~";
			}
			else if (Ln_Case == 9) {
				Ls_Temp = "~9~10~11~";
				
			}
			else if (Ln_Case == 10) {
				Ls_Temp = "~9~10~11~12~";
				
			}
			else if (Ln_Case == 11) {
				Ls_Temp = "~8~9~";
				
			}
			else {
				Ls_Temp = "~9~10~";
			}
				
			//End Switch
		} else if (((Lf_Method == 4 || Lf_Method == 7) || Lf_Method == 9) || Lf_Method == 0) {
			int Ln_Case = Ln_Pos2;
			if (Ln_Case == 1) {
				Ls_Temp = "~8~9~10~11~";
				
			}
			else if (Ln_Case == 2) {
				Ls_Temp = "~9~10~11~12~";
				
			}
			else if (Ln_Case == 3) {
				Ls_Temp = "~8~9~10~";
				
			}
			else if (Ln_Case == 4) {
				Ls_Temp = "~9~10~11~";
				
			}
			else if (Ln_Case == 5) {
				Ls_Temp = "~10~11~12~13~";
				
			}
			else if (Ln_Case == 6) {
				Ls_Temp = "~9~10~";
				
			}
			else if (Ln_Case == 7) {
				Ls_Temp = "~8~9~";
				
			}
			else if (Ln_Case == 8) {
				Ls_Temp = "~10~11~12~";
				
			}
			else if (Ln_Case == 9) {
				Ls_Temp = "~11~12~13~";
				
			}
			else if (Ln_Case == 10) {
				Ls_Temp = "~10~11~";
				
			}
			else if (Ln_Case == 11) {
				Ls_Temp = "~11~12~";
				
			}
			else {
				Ls_Temp = "~11~12~";
			}
				
			//End Switch
		}
		return Ls_Temp;
	}

	/// <summary>
	/// Draws a preferred place for a horse. Grades 6 and 7 give 1 or 2 with equal chance. Grade 5
	/// gives 1 on one draw in four, grade 4 on one in six and any other grade on one in eight, and
	/// a miss gives 2 or 3. The running method then moves the place back: 1 more for method 2, 3
	/// for method 3 and 5 for method 4.
	/// </summary>
	public static int getRNDRMPos(int lGrade, int lRunningMethod) {
		int Ln_PosPer = 0;
		Ln_PosPer = 0;
		int Ln_Grade= lGrade;
		if (Ln_Grade == 6 || Ln_Grade == 7) {
			if (((int) ((PubF.Int((object) (PubF.Rnd()*2))))) == 1) {
				Ln_PosPer = 1;
			} else {
				Ln_PosPer = 2;
			}
			
		} else if (Ln_Grade == 5) {
			if (((int) ((PubF.Int((object) (PubF.Rnd()*4))))) == 1) {
				Ln_PosPer = 1;
			}
			
		} else if (Ln_Grade == 4) {
			if (((int) ((PubF.Int((object) (PubF.Rnd()*6))))) == 1) {
				Ln_PosPer = 1;
			}
			
		} else {
			if (((int) ((PubF.Int((object) (PubF.Rnd()*8))))) == 1) {
				Ln_PosPer = 1;
			}
			
		}
		
		// 0 means no draw above gave place 1, so the place becomes 2 or 3. Example: grade 5 with
		// no hit and method 3 ends at 5 or 6.
		if (Ln_PosPer == 0) {
			Ln_PosPer = (int) ((PubF.Int((object) (PubF.Rnd()*2))) + 2);
		}
		
		int Ln_Method = lRunningMethod;
		// Method 1 keeps the place as drawn, and so does any method outside 1 to 4.
		if (Ln_Method == 1) {
			
		}
		else if (Ln_Method == 2) {
			Ln_PosPer++;
		}
		else if (Ln_Method == 3) {
			Ln_PosPer = Ln_PosPer + 3;
		}
		else if (Ln_Method == 4) {
			Ln_PosPer = Ln_PosPer + 5;
		}
				
		//End Switch
		return Ln_PosPer;
	}
	
	/// <summary>
	/// Returns the starting power for a distance, with close distances sharing a value; any other
	/// distance gives 0. CalHorseRunningValue sets CurPower to this value and MaxPower to a
	/// hundredth of it.
	/// </summary>
	public static float getDefaultMaxPower(float lDistance) {
		float Lf_Default;
		Lf_Default = 0;

		float Lf_Distance = lDistance;
		if (Lf_Distance == 1000 || Lf_Distance == 1200) {
			Lf_Default = 135000;
		}
		else if (Lf_Distance == 1400) {
			Lf_Default = 150000;
		}
		else if (Lf_Distance == 1600) {
			Lf_Default = 178000;
		}
		else if (Lf_Distance == 1650 || Lf_Distance == 1800) {
			Lf_Default = 200000;
		}
		else if (Lf_Distance == 2000) {
			Lf_Default = 220000;
		}
		else if (Lf_Distance == 2200) {
			Lf_Default = 243000;
		}
		else if (Lf_Distance == 2400) {
			Lf_Default = 265000;
		}
		return Lf_Default;
	}
	
	/// <summary>
	/// Gives "F" only when the draw is 0, one time in thirty, and "M" otherwise. getComputerHorse
	/// sets "M" directly and does not call this.
	/// </summary>
	public static string getRNDSex() {
		return ((int) ((PubF.Int((object) (PubF.Rnd()*30))))) != 0 ? "M" : "F";
	}
	
	/// <summary>
	/// Sorts lAvgSpeed into codes 1 to 8, from highest to lowest. Above 0 only the value matters.
	/// From -10 to 0 the tolerance depends on how many places the horse, lCurPos, sits ahead of
	/// lRMPos, where a lower place number is further ahead. Four or more places ahead allows only
	/// -1 for the tight band and -6 for the next one. A horse at most one place ahead of lRMPos, or
	/// behind it, is allowed -5 and -10.
	/// </summary>
	public static int getSpeedStatus(float lAvgSpeed, float lFastSpeed, float lCurPos, int lRMPos) {
		int Ln_Ret = 0;
		if (lAvgSpeed > 80) {
			Ln_Ret = 1;
			//超快
		} else if (lAvgSpeed > 30) {
			Ln_Ret = 2;
			//稍快
		} else if (lAvgSpeed > 0) {
			Ln_Ret = 3;
			//匹正常速度
		} else if (!(lAvgSpeed < -10) && !(lAvgSpeed > 0)) {
			//正常(跑法速度-10 or 跑法速度負值)
			if (!(lCurPos > lRMPos - 4)) {
				//前面
				if (!(lAvgSpeed < -1) && !(lAvgSpeed > 0)) {
					// Example: with lCurPos 2 and lRMPos 7 the horse is in the first band, since 2
					// <= 3. Here -0.5 gives 4, or 5 when lFastSpeed is not 0; -4 gives 5 and -8
					// gives 6.
					if (lFastSpeed == 0) {
						Ln_Ret = 4;
						//未超
					} else {
						Ln_Ret = 5;
						//超
					}
					
				} else if (!(lAvgSpeed < -6) && !(lAvgSpeed > -1)) {
					// In every band, a value past the tight band but within five more units gives
					// 5.
					Ln_Ret = 5;
					//超
				} else {
					Ln_Ret = 6;
					//嚴超
				}
				
			} else if (!(lCurPos > lRMPos - 3)) {
				//中間
				if (!(lAvgSpeed < -2) && !(lAvgSpeed > 0)) {
					if (lFastSpeed == 0) {
						Ln_Ret = 4;
						//未超
					} else {
						Ln_Ret = 5;
						//超
					}
					
				} else if (!(lAvgSpeed < -7) && !(lAvgSpeed > -2)) {
					Ln_Ret = 5;
					//超
				} else {
					Ln_Ret = 6;
					//嚴超
				}
				
			} else if (!(lCurPos > lRMPos - 2)) {
				//後面
				if (!(lAvgSpeed < -3) && !(lAvgSpeed > 0)) {
					if (lFastSpeed == 0) {
						Ln_Ret = 4;
						//未超
					} else {
						Ln_Ret = 5;
						//超
					}
					
				} else if (!(lAvgSpeed < -8) && !(lAvgSpeed > -3)) {
					Ln_Ret = 5;
					//超
				} else {
					Ln_Ret = 6;
					//嚴超
				}
				
			} else if (!(lCurPos > lRMPos - 1)) {
				//尾巴
				if (!(lAvgSpeed < -4) && !(lAvgSpeed > 0)) {
					if (lFastSpeed == 0) {
						Ln_Ret = 4;
						//未超
					} else {
						Ln_Ret = 5;
						//超
					}
					
				} else if (!(lAvgSpeed < -9) && !(lAvgSpeed > -4)) {
					Ln_Ret = 5;
					//超
				} else {
					Ln_Ret = 6;
					//嚴超
				}
				
			} else if (!(lAvgSpeed < -5) && !(lAvgSpeed > 0)) {
				//停撳
				if (lFastSpeed == 0) {
					// The last band, for a horse no more than one place ahead of lRMPos, has no
					// code 6. The tight band reaches -5, and -10 to -5 gives 5.
					Ln_Ret = 4;
					//未超
				} else {
					Ln_Ret = 5;
					//超
				}
				
			} else if (!(lAvgSpeed < -10) && !(lAvgSpeed > -5)) {
				Ln_Ret = 5;
				//超
			}
			
		} else if (!(lAvgSpeed < -30) && !(lAvgSpeed > -10)) {
			// Below -10 the place no longer matters: down to -30 gives 6, down to -90 gives 7, and
			// anything lower gives 8.
			Ln_Ret = 6;
			//嚴超
		} else if (!(lAvgSpeed < -90) && !(lAvgSpeed > -30)) {
			Ln_Ret = 7;
			//狂超
		} else {
			Ln_Ret = 8;
			//衰敗
		}
		
		return Ln_Ret;
	}
	
	/// <summary>
	/// Scores the same place bands as getSpeedStatus. Any positive lAvgSpeed costs 4 points. The
	/// tight band earns 3 when lFastSpeed is 0 and 1 otherwise, the next five units earn 1, and
	/// anything lower costs 2. There is no outer -10 limit, so -50 four places ahead of lRMPos
	/// scores -2.
	/// </summary>
	public static int getPacingStatusPoint(float lAvgSpeed, float lFastSpeed, float lCurPos, int lRMPos) {
		int Ln_Ret = 0;
		if (!(lCurPos > lRMPos - 4)) {
			//前面
			if (lAvgSpeed > 0) Ln_Ret = -4; else if (!(lAvgSpeed < -1) && !(lAvgSpeed > 0)) {
				if (lFastSpeed == 0)
					Ln_Ret = 3;
				else
					Ln_Ret = 1;
			} else if (!(lAvgSpeed < -6) && !(lAvgSpeed > -1)) Ln_Ret = 1; else
				Ln_Ret = -2;
		} else if (!(lCurPos > lRMPos - 3)) {
			//中間
			if (lAvgSpeed > 0) Ln_Ret = -4; else if (!(lAvgSpeed < -2) && !(lAvgSpeed > 0)) {
				if (lFastSpeed == 0) Ln_Ret = 3; else
					Ln_Ret = 1;
			} else if (!(lAvgSpeed < -7) && !(lAvgSpeed > -2)) Ln_Ret = 1; else
				Ln_Ret = -2;
		} else if (!(lCurPos > lRMPos - 2)) {
			//後面
			if (lAvgSpeed > 0) Ln_Ret = -4; else if (!(lAvgSpeed < -3) && !(lAvgSpeed > 0)) {
				if (lFastSpeed == 0) Ln_Ret = 3; else
					Ln_Ret = 1;
			} else if (!(lAvgSpeed < -8) && !(lAvgSpeed > -3)) Ln_Ret = 1; else
				Ln_Ret = -2;
		} else if (!(lCurPos > lRMPos - 1)) {
			//尾巴
			if (lAvgSpeed > 0) Ln_Ret = -4; else if (!(lAvgSpeed < -4) && !(lAvgSpeed > 0)) {
				if (lFastSpeed == 0) Ln_Ret = 3; else
					Ln_Ret = 1;
			} else if (!(lAvgSpeed < -9) && !(lAvgSpeed > -4)) Ln_Ret = 1; else
				Ln_Ret = -2;
		} else if (lAvgSpeed > 0) Ln_Ret = -4; else if (!(lAvgSpeed < -5) && !(lAvgSpeed > 0)) {
			//停撳
			if (lFastSpeed == 0) Ln_Ret = 3; else
				Ln_Ret = 1;
		} else if (!(lAvgSpeed < -10) && !(lAvgSpeed > -5)) Ln_Ret = 1; else
			Ln_Ret = -2;
		
		return Ln_Ret;
	}

	/// <summary>
	/// Chooses this step's key string for one computer-driven horse and stores it in
	/// gRacUserAction. ComputerPushHorse gives '1', ComputerStopHorse '4', ComputerLeftHorse '2',
	/// ComputerRightHorse '3', and ComputerClickHorse '5' or '6'. Speed is handled first, section
	/// by section, and a lane change is sought only when that left the string empty, so one step
	/// never mixes the two. lFullControl skips the speed rules, the click stretch and the lane rule
	/// from ControlLFStart on; the earlier lane rules still run.
	/// </summary>
	public static void ComputerControl_New(int lHorseNo, bool lisRound, bool lFullControl) {
		int Ln_Hor;
		Ln_Hor = 0;
		int Ln_Temp;
		Ln_Temp = 0;
		int Ln_AllowSpeed = 0;
		int Ln_AllowSpeed2;
		Ln_AllowSpeed2 = 0;
		int Ln_CheckDistance;
		Ln_CheckDistance = 0;
		bool Lb_ExistLeft;
		// This is the per-band offset from CalPacingDependOnAdjust. When it is not 0, the retuning
		// below is skipped and the offset is added to the target instead.
		int Ln_AdjPacing = CalPacingDependOnAdjust(lHorseNo);
		// The string is cleared first because every later rule acts only while it is still empty.
		RunV.gRacUserAction[lHorseNo] = string.Empty;
		// Sections switch 1000 units before each RunDistance mark, so the horse starts aiming at
		// the next target early. On an exact overlap the earlier branch wins.
		if (RunV.gRacRunHor[lHorseNo] >= 0 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1] - 1000) {
			if (lFullControl == false) {
				//********************
				//第一個 Pacing
				//********************
				if (Ln_AdjPacing == 0 && !(RunV.gRacRunCurSpeed[lHorseNo] < RunV.gRacHORRunningMethodPer1[lHorseNo] - 30) && !(RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORRunningMethodPer1[lHorseNo] + 15)) {
					Ln_Hor = SortHorseHOR(lHorseNo);
					// A lower place number is further ahead. Ahead of P1 the target drops by 2 and
					// behind P4 it rises by 2, and AdjustHorseSpeed then holds it between Per1-25
					// and Per1+10.
					if (Ln_Hor < RunV.gRacHORRunningMethodP1[lHorseNo]) {
						RunV.gRacHORRunningMethodCurPer1[lHorseNo] = RunV.gRacHORRunningMethodCurPer1[lHorseNo] - 2;
					} else if (Ln_Hor > RunV.gRacHORRunningMethodP4[lHorseNo]) {
						RunV.gRacHORRunningMethodCurPer1[lHorseNo] = RunV.gRacHORRunningMethodCurPer1[lHorseNo] + 2;
					}
					
					AdjustHorseSpeed(1, lHorseNo, -25, 10);
				}
				
				if (RunV.gRacUserAction[lHorseNo] == string.Empty) {
					// Stopping is tried before pushing. The two act on opposite sides of the same
					// target, so at most one of them returns keys.
					RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (int) ((RunV.gRacHORRunningMethodCurPer1[lHorseNo]) + Ln_AdjPacing));
				}
				
				if (RunV.gRacUserAction[lHorseNo] == string.Empty) {
					RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (int) ((RunV.gRacHORRunningMethodCurPer1[lHorseNo]) + Ln_AdjPacing));
				}
				
			}
			
		} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1] - 1000 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[3] - 1000) {
			if (lFullControl == false) {
				//********************
				//第二個 Pacing
				//********************
				if (Ln_AdjPacing == 0 && !(RunV.gRacRunCurSpeed[lHorseNo] < RunV.gRacHORRunningMethodPer2[lHorseNo] - 30) && !(RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORRunningMethodPer2[lHorseNo] + 15)) {
					Ln_Hor = SortHorseHOR(lHorseNo);
					// For the first 20000 units after RunDistance[1], a horse at Ver 200 or more
					// sets FindGoodPosFirst400 once. The value 2, set when the horse is at or
					// ahead of P2, keeps lowering the target by 10. The value 1, set when it is at
					// or behind P3, keeps raising it by 10. The target stays within Per2-29 to
					// Per2+14. Land 1 at 1000 skips this.
					if (!(RunV.gRacRunVer[lHorseNo] < 200) && CheckShatin1000() == false && RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1] + 20000) {
						if (RunV.gRacRunFindGoodPosFirst400[lHorseNo] == 2) {
							RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodCurPer2[lHorseNo] - 10;
						} else if (RunV.gRacRunFindGoodPosFirst400[lHorseNo] == 1) {
							RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodCurPer2[lHorseNo] + 10;
						} else if (Ln_Hor <= RunV.gRacHORRunningMethodP2[lHorseNo]) {
							RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodCurPer2[lHorseNo] - 10;
							RunV.gRacRunFindGoodPosFirst400[lHorseNo] = 2;
						} else if (Ln_Hor >= RunV.gRacHORRunningMethodP3[lHorseNo]) {
							RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodCurPer2[lHorseNo] + 10;
							RunV.gRacRunFindGoodPosFirst400[lHorseNo] = 1;
						}
						
						AdjustHorseSpeed(2, lHorseNo, -29, 14);
					} else {
						// A leader with 100 clear on both sides eases its target by 2 within
						// Per2-28 to Per2+10. Every other horse retunes by 2 against P1 and P4
						// within Per2-20 to Per2+5.
						if (Ln_Hor == 1 && CheckLeftHorse(lHorseNo, 100) >= 100 && CheckRightHorse(lHorseNo, 100) >= 100) {
							RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodCurPer2[lHorseNo] - 2;
							AdjustHorseSpeed(2, lHorseNo, -28, 10);
						} else {
							if (Ln_Hor < RunV.gRacHORRunningMethodP1[lHorseNo]) {
								RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodCurPer2[lHorseNo] - 2;
							} else if (Ln_Hor > RunV.gRacHORRunningMethodP4[lHorseNo]) {
								RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodCurPer2[lHorseNo] + 2;
							}
							
							AdjustHorseSpeed(2, lHorseNo, -20, 5);
						}
						
					}
					
				}
				
				if (RunV.gRacUserAction[lHorseNo] == string.Empty) {
					RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (int) ((RunV.gRacHORRunningMethodCurPer2[lHorseNo]) + Ln_AdjPacing));
				}
				
				if (RunV.gRacUserAction[lHorseNo] == string.Empty) {
					RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (int) ((RunV.gRacHORRunningMethodCurPer2[lHorseNo]) + Ln_AdjPacing));
				}
				
			}
			
		} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[3] - 1000 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4]) {
			if (lFullControl == false) {
				// Section three runs to RunDistance[4]. The leader rule is the same as in section
				// two, and the other horses get the wider range Per3-25 to Per3+10.
				if (Ln_AdjPacing == 0 && !(RunV.gRacRunCurSpeed[lHorseNo] < RunV.gRacHORRunningMethodPer3[lHorseNo] - 30) && !(RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORRunningMethodPer3[lHorseNo] + 15)) {
					//********************
					//第三個 Pacing
					//********************
					Ln_Hor = SortHorseHOR(lHorseNo);
					if (Ln_Hor == 1 && CheckLeftHorse(lHorseNo, 100) >= 100 && CheckRightHorse(lHorseNo, 100) >= 100) {
						RunV.gRacHORRunningMethodCurPer3[lHorseNo] = RunV.gRacHORRunningMethodCurPer3[lHorseNo] - 2;
						AdjustHorseSpeed(3, lHorseNo, -28, 10);
					} else {
						if (Ln_Hor < RunV.gRacHORRunningMethodP1[lHorseNo]) {
							RunV.gRacHORRunningMethodCurPer3[lHorseNo] = RunV.gRacHORRunningMethodCurPer3[lHorseNo] - 2;
						} else if (Ln_Hor > RunV.gRacHORRunningMethodP4[lHorseNo]) {
							RunV.gRacHORRunningMethodCurPer3[lHorseNo] = RunV.gRacHORRunningMethodCurPer3[lHorseNo] + 2;
						}
						
						AdjustHorseSpeed(3, lHorseNo, -25, 10);
					}
					
				}
				
				if (RunV.gRacUserAction[lHorseNo] == string.Empty) {
					RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (int) ((RunV.gRacHORRunningMethodCurPer3[lHorseNo]) + Ln_AdjPacing));
				}
				
				if (RunV.gRacUserAction[lHorseNo] == string.Empty) {
					RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (int) ((RunV.gRacHORRunningMethodCurPer3[lHorseNo]) + Ln_AdjPacing));
				}
				
			}
			
		} else if (!(RunV.gRacRunHor[lHorseNo] > RunV.gRacDistance*100) && lFullControl == false) {
			RunV.gRacUserAction[lHorseNo] = ComputerClickHorse(lHorseNo);
		}
		
		// Lane rules run only when nothing was chosen above, and never for land 1 at 1000.
		if (CheckShatin1000() == false && RunV.gRacUserAction[lHorseNo] == string.Empty) {
			// Between FirstDistance[1] and RunDistance[1] the horse moves right using the
			// restricted rule of ComputerRightHorse.
			if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacFirstDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1]) {
				RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true);
			} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4]) {
				// From ControlLFStart, a horse with another horse ahead in its lane goes to the
				// side named by gRacRunSelectTrack: 1 for right, 2 for left. Otherwise it goes
				// left when a horse is within 1000 ahead.
				if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) {
					if (lFullControl == false) {
						//檢查有無馬正衝埋
						if (CheckFrontHaveHorse(lHorseNo) && RunV.gRacRunSelectTrack[lHorseNo] == 1) {
							RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true);
						} else if (CheckFrontHaveHorse(lHorseNo) && RunV.gRacRunSelectTrack[lHorseNo] == 2) {
							RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, true);
						} else if ((CheckFrontHorse(lHorseNo, 500, 0) < 500) || (CheckFrontHorse(lHorseNo, 1000, 0) < 1000)) {
							RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, true);
						}
						
					}
					
				} else {
					//安全距離
					Ln_Temp = (int) (PubF.Int((object) ((RunV.gRacRunCurSpeed[lHorseNo]/(RunV.gRacRunCount/2)))));
					
					// The look-ahead is the speed divided by half of gRacRunCount, plus 1, so a
					// result equal to Ln_Temp+1 means nothing is in the way. Example: speed 900
					// with a count of 30 gives 60, checked as 61.
					Ln_CheckDistance = (int) (CheckFrontHorse(lHorseNo, Ln_Temp + 1, 0));
					if (!(Ln_CheckDistance == Ln_Temp + 1)) {
						// Passing is considered only against a slower horse ahead, the one
						// CheckFrontHorse left in CheckFrontHorse_HorseNo.
						if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurSpeed[CheckFrontHorse_HorseNo]) {
							if (RunV.gRacRunVer[lHorseNo] <= RunV.gRacRunVer[CheckFrontHorse_HorseNo]) {
								// AllowSpeed is how far this horse must move left to clear the
								// horse ahead with 4 to spare, and AllowSpeed2 is how far it must
								// move right. Example: height 80, own Ver 300 and the other at 340
								// need 124 left and 44 right.
								Ln_AllowSpeed = (int) ((RunV.gRunHorseActualHeight + (RunV.gRacRunVer[CheckFrontHorse_HorseNo] - RunV.gRacRunVer[lHorseNo])) + 4);
							} else {
								Ln_AllowSpeed = (int) ((RunV.gRunHorseActualHeight - (RunV.gRacRunVer[lHorseNo] - RunV.gRacRunVer[CheckFrontHorse_HorseNo])) + 4);
							}
							
							if (RunV.gRacRunVer[lHorseNo] <= RunV.gRacRunVer[CheckFrontHorse_HorseNo]) {
								Ln_AllowSpeed2 = (int) ((RunV.gRunHorseActualHeight - (RunV.gRacRunVer[CheckFrontHorse_HorseNo] - RunV.gRacRunVer[lHorseNo])) + 4);
							} else {
								Ln_AllowSpeed2 = (int) ((RunV.gRunHorseActualHeight + (RunV.gRacRunVer[lHorseNo] - RunV.gRacRunVer[CheckFrontHorse_HorseNo])) + 4);
							}
							
							//靠左安全
							Lb_ExistLeft = true;
							// Left counts as open unless the horse found on the left also has a
							// horse within the same distance on its own left. The second call
							// overwrites CheckLeftHorse_HorseNo.
							CheckLeftHorse(lHorseNo, Ln_AllowSpeed);
							if (CheckLeftHorse_HorseNo > 0) {
								CheckLeftHorse(CheckLeftHorse_HorseNo, Ln_AllowSpeed);
								if (CheckLeftHorse_HorseNo > 0) {
									Lb_ExistLeft = false;
								}
								
							}
							
							if (Lb_ExistLeft) {
								RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, false);
							} else {
								// Right is taken only when the full rightward distance is free and
								// the lane shifted right by that amount is clear for the whole
								// look-ahead.
								if (CheckRightHorse(lHorseNo, Ln_AllowSpeed2) == Ln_AllowSpeed2 && CheckFrontHorse(lHorseNo, Ln_Temp, (Ln_AllowSpeed2 * -1)) == Ln_Temp) {
									RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, false);
								}
								
							}
							
						}
						
					}
					
					if (RunV.gRacUserAction[lHorseNo] == string.Empty) {
						// On land 2 the move right below is not made within 5000 before
						// ControlLFStart.
						if (RunV.gRacLand == 2 && RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart - 5000) {
							
						} else {
							// Otherwise a horse that is not 30 below its section target moves
							// right when three conditions hold: its own lane shifted right by one
							// body height is clear ahead, and there is any room on that side.
							if (CheckHorseTooSlow(lHorseNo, 30) == false && CheckFrontHorse(lHorseNo, Ln_Temp, (int) ((RunV.gRunHorseActualHeight*-1))) == Ln_Temp && CheckRightHorse(lHorseNo, 10) > 0) {
								RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, false);
							}
							
						}
						
					}
					
				}
				
			}
			
		}
		
	}

	/// <summary>
	/// Returns Adj1 to Adj5 for the band of 40000 units that the horse is in. For 1000, 1400, 1800
	/// and 2200 the first band runs from above 0 to 20000; for 1200, 1600, 2000 and 2400 it runs
	/// from 0 to 40000. 1650 has four bands, starting with 0 to 45000. Past the last band, and for
	/// any other distance, the result is 0. Example: a 1400 race at 70000 uses Adj3. CalRacTime
	/// times the same bands.
	/// </summary>
	public static int CalPacingDependOnAdjust(int lHorseNo) {
		long Ln_TempHor = (long) (RunV.gRacRunHor[lHorseNo]);
		int Ln_AdjustPower = 0;
		float Lf_WD = RunV.gRacDistance;
		if (Lf_WD == 1000 || Lf_WD == 1400 || Lf_WD == 1800 || Lf_WD == 2200) {
			// The first test here is strict, so Hor 0 falls in no band for this group of
			// distances.
			if (Ln_TempHor > 0 && Ln_TempHor <= 20000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj1[lHorseNo]);
			} else if (Ln_TempHor > 20000 && Ln_TempHor <= 60000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj2[lHorseNo]);
			} else if (Ln_TempHor > 60000 && Ln_TempHor <= 100000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj3[lHorseNo]);
			} else if (Ln_TempHor > 100000 && Ln_TempHor <= 140000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj4[lHorseNo]);
			} else if (Ln_TempHor > 140000 && Ln_TempHor <= 180000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj5[lHorseNo]);
			}
		} else if (Lf_WD == 1200 || Lf_WD == 1600 || Lf_WD == 2000 || Lf_WD == 2400) {
			if (Ln_TempHor >= 0 && Ln_TempHor <= 40000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj1[lHorseNo]);
			} else if (Ln_TempHor >= 40000 && Ln_TempHor <= 80000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj2[lHorseNo]);
			} else if (Ln_TempHor >= 80000 && Ln_TempHor <= 120000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj3[lHorseNo]);
			} else if (Ln_TempHor >= 120000 && Ln_TempHor <= 160000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj4[lHorseNo]);
			} else if (Ln_TempHor >= 160000 && Ln_TempHor <= 200000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj5[lHorseNo]);
			}
		} else if (Lf_WD == 1650) {
			if (Ln_TempHor >= 0 && Ln_TempHor <= 45000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj1[lHorseNo]);
			} else if (Ln_TempHor >= 45000 && Ln_TempHor <= 85000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj2[lHorseNo]);
			} else if (Ln_TempHor >= 85000 && Ln_TempHor <= 125000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj3[lHorseNo]);
			} else if (Ln_TempHor >= 125000 && Ln_TempHor <= 165000) {
				Ln_AdjustPower = (int) (RunV.gRacHORRunningMethodAdj4[lHorseNo]);
			}
		}
		return Ln_AdjustPower;
	}
	
	
	/// <summary>
	/// Clamps the current target of section lPart into its base value plus lMin to plus lMax; an
	/// lPart outside 1 to 3 changes nothing. Example: Per2 850 with lMin -20 lifts a target of 820
	/// to 830.
	/// </summary>
	public static void AdjustHorseSpeed(int lPart, int lHorseNo, int lMin, int lMax) {
		if (lPart == 1) {
			if (!(RunV.gRacHORRunningMethodCurPer1[lHorseNo] >= (RunV.gRacHORRunningMethodPer1[lHorseNo] + lMin))) {
				RunV.gRacHORRunningMethodCurPer1[lHorseNo] = RunV.gRacHORRunningMethodPer1[lHorseNo] + lMin;
			} else if (!(RunV.gRacHORRunningMethodCurPer1[lHorseNo] <= (RunV.gRacHORRunningMethodPer1[lHorseNo] + lMax))) {
				RunV.gRacHORRunningMethodCurPer1[lHorseNo] = RunV.gRacHORRunningMethodPer1[lHorseNo] + lMax;
			}
			
		} else if (lPart == 2) {
			if (!(RunV.gRacHORRunningMethodCurPer2[lHorseNo] >= (RunV.gRacHORRunningMethodPer2[lHorseNo] + lMin))) {
				RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodPer2[lHorseNo] + lMin;
			} else if (!(RunV.gRacHORRunningMethodCurPer2[lHorseNo] <= (RunV.gRacHORRunningMethodPer2[lHorseNo] + lMax))) {
				RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodPer2[lHorseNo] + lMax;
			}
			
		} else if (lPart == 3) {
			if (!(RunV.gRacHORRunningMethodCurPer3[lHorseNo] >= (RunV.gRacHORRunningMethodPer3[lHorseNo] + lMin))) {
				RunV.gRacHORRunningMethodCurPer3[lHorseNo] = RunV.gRacHORRunningMethodPer3[lHorseNo] + lMin;
			} else if (!(RunV.gRacHORRunningMethodCurPer3[lHorseNo] <= (RunV.gRacHORRunningMethodPer3[lHorseNo] + lMax))) {
				RunV.gRacHORRunningMethodCurPer3[lHorseNo] = RunV.gRacHORRunningMethodPer3[lHorseNo] + lMax;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Returns '1' presses by how far the speed is below lAllowMaxSpeed: more than 30, more than
	/// 15, or more than 3. Each tier counts the '1's that end the previous step's string, so
	/// together they reach about three, two or one presses in a row. At 3 or less below, it returns
	/// nothing.
	/// </summary>
	public static string ComputerPushHorse(int lHorseNo, int lAllowMaxSpeed) {
		string Bt_Act;
		Bt_Act = string.Empty;
		if (!(RunV.gRacRunCurSpeed[lHorseNo] + 30 >= lAllowMaxSpeed)) {
			//衝3下
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "11") {
				// Example: at 800 against 840 the gap is 40. After "…11" it adds only "1", and in
				// every other case it adds "11".
				Bt_Act = "1";
			} else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "1") {
				Bt_Act = "11";
			} else {
				Bt_Act = "11";
			}
			
		} else if (!(RunV.gRacRunCurSpeed[lHorseNo] + 15 >= lAllowMaxSpeed)) {
			//衝2下
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "11") {
				Bt_Act = string.Empty;
			} else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "1") {
				Bt_Act = "1";
			} else {
				Bt_Act = "11";
			}
			
		} else if (!(RunV.gRacRunCurSpeed[lHorseNo] + 3 >= lAllowMaxSpeed)) {
			//衝1下
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "1") {
				Bt_Act = string.Empty;
			} else {
				Bt_Act = "1";
			}
			
		}
		
		return Bt_Act;
	}

	/// <summary>
	/// The same as ComputerPushHorse but with '4' and the speed above lAllowMaxSpeed, using tiers
	/// of 40, 20 and 3. Each tier starts at its own threshold, so exactly 40 above already counts
	/// as the top tier.
	/// </summary>
	public static string ComputerStopHorse(int lHorseNo, int lAllowMaxSpeed) {
		string Bt_Act;
		Bt_Act = string.Empty;
		if (!(RunV.gRacRunCurSpeed[lHorseNo] - 40 < lAllowMaxSpeed)) {
			//停3下
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "44") {
				Bt_Act = "4";
			} else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "4") {
				Bt_Act = "44";
			} else {
				Bt_Act = "44";
			}
			
		} else if (!(RunV.gRacRunCurSpeed[lHorseNo] - 20 < lAllowMaxSpeed)) {
			//停2下
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "44") {
				Bt_Act = string.Empty;
			} else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "4") {
				Bt_Act = "4";
			} else {
				Bt_Act = "44";
			}
			
		} else if (!(RunV.gRacRunCurSpeed[lHorseNo] - 3 < lAllowMaxSpeed)) {
			//停1下
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "4") {
				Bt_Act = string.Empty;
			} else {
				Bt_Act = "4";
			}
			
		}
		
		return Bt_Act;
	}
	
	
	/// <summary>
	/// Returns '2' presses by the room CheckLeftHorse finds. With lRestrict, any room of 2 or more
	/// in a check of 10 gives the double step. Otherwise the room needed is 100, 80 and 60 for the
	/// double, two-step and single tiers when lisRound is true, and 80, 60 and 40 when it is false.
	/// The '2's that end the previous string are counted, so a run of presses stops growing.
	/// </summary>
	public static string ComputerLeftHorse(int lHorseNo, bool lisRound, bool lRestrict) {
		string Bt_Act;
		Bt_Act = string.Empty;
		if (lRestrict && CheckLeftHorse(lHorseNo, 10) >= 2) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "22") {
				Bt_Act = "2";
			} else {
				Bt_Act = "22";
			}
			
		} else if (lisRound && CheckLeftHorse(lHorseNo, 100) >= 100) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "22") {
				Bt_Act = "2";
			} else {
				Bt_Act = "22";
			}
			
		} else if (lisRound == false && CheckLeftHorse(lHorseNo, 80) >= 80) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "22") {
				Bt_Act = "2";
			} else {
				Bt_Act = "22";
			}
			
		} else if (lisRound && CheckLeftHorse(lHorseNo, 80) >= 80) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "22") {
				Bt_Act = string.Empty;
			} else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "2") {
				Bt_Act = "2";
			} else {
				Bt_Act = "22";
			}
			
		} else if (lisRound == false && CheckLeftHorse(lHorseNo, 60) >= 60) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "22") {
				Bt_Act = string.Empty;
			} else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "2") {
				Bt_Act = "2";
			} else {
				Bt_Act = "22";
			}
			
		} else if (lisRound && CheckLeftHorse(lHorseNo, 60) >= 60) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "2") {
				Bt_Act = string.Empty;
			} else {
				Bt_Act = "2";
			}
			
		} else if (lisRound == false && CheckLeftHorse(lHorseNo, 40) >= 40) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "2") {
				Bt_Act = string.Empty;
			} else {
				Bt_Act = "2";
			}
			
		}
		return Bt_Act;
	}
	
	/// <summary>
	/// Uses the same tiers for '3' presses with the lisRound thresholds swapped: 100, 80 and 60
	/// when lisRound is false, and 80, 60 and 40 when it is true.
	/// </summary>
	public static string ComputerRightHorse(int lHorseNo, bool lisRound, bool lRestrict) {
		string Bt_Act;
		Bt_Act = string.Empty;
		if (lRestrict && CheckRightHorse(lHorseNo, 10) >= 2) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "33") {
				Bt_Act = "3";
			} else {
				Bt_Act = "33";
			}
			
		} else if (lisRound == false && CheckRightHorse(lHorseNo, 100) >= 100) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "33") {
				Bt_Act = "3";
			} else {
				Bt_Act = "33";
			}
			
		} else if (lisRound && CheckRightHorse(lHorseNo, 80) >= 80) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "33") {
				Bt_Act = "3";
			} else {
				Bt_Act = "33";
			}
			
		} else if (lisRound == false && CheckRightHorse(lHorseNo, 80) >= 80) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "33") {
				Bt_Act = string.Empty;
			} else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "3") {
				Bt_Act = "3";
			} else {
				Bt_Act = "33";
			}
			
		} else if (lisRound && CheckRightHorse(lHorseNo, 60) >= 60) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 2) == "33") {
				Bt_Act = string.Empty;
			} else if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "3") {
				Bt_Act = "3";
			} else {
				Bt_Act = "33";
			}
			
		} else if (lisRound == false && CheckRightHorse(lHorseNo, 60) >= 60) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "3") {
				Bt_Act = string.Empty;
			} else {
				Bt_Act = "3";
			}
			
		} else if (lisRound && CheckRightHorse(lHorseNo, 40) >= 40) {
			if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "3") {
				Bt_Act = string.Empty;
			} else {
				Bt_Act = "3";
			}
			
		}
		return Bt_Act;
	}
	
	/// <summary>
	/// Chooses a click for the last stretch: '6' when 10 of room is free on the right, else '5'
	/// when 10 is free on the left, else '6' anyway. The run of identical clicks ending in this
	/// one, capped at three, becomes lBigPower for HorseClick_AddSpeed in estimate mode. The
	/// estimated gain raises the speed ceiling used below.
	/// </summary>
	public static string ComputerClickHorse(int lHorseNo) {
		string Bt_Act;
		Bt_Act = string.Empty;
		string Bt_Click;
		Bt_Click = string.Empty;
		
		int Ln_Temp;
		Ln_Temp = 0;
		Bt_Click = "6";
		
		if (CheckRightHorse(lHorseNo, 10) >= 10) {
			//大直路優化
			Bt_Click = "6";
			Ln_Temp = 1;
		} else if (CheckLeftHorse(lHorseNo, 10) >= 10) {
			Bt_Click = "5";
			Ln_Temp = 2;
		}
		
		int Ln_SpecFlag = 0;
		string Ls_SpeedUpTemp;
		// The run is counted over the previous string plus this click. For example, a previous
		// "…66" makes "…666" and a power of 3.
		Ls_SpeedUpTemp = RuntimeServices.op_Addition(RunV.gRacUserActionPrev[lHorseNo],Bt_Click);
		
		if (PubF.Right(Ls_SpeedUpTemp, 3) == "555" || PubF.Right(Ls_SpeedUpTemp, 3) == "666") {
			Ln_SpecFlag = HorseClick_AddSpeed(lHorseNo, Ln_Temp, 3, true);
		} else if (PubF.Right(Ls_SpeedUpTemp, 2) == "55" || PubF.Right(Ls_SpeedUpTemp, 2) == "66") {
			Ln_SpecFlag = HorseClick_AddSpeed(lHorseNo, Ln_Temp, 2, true);
		} else {
			Ln_SpecFlag = HorseClick_AddSpeed(lHorseNo, Ln_Temp, 1, true);
		}
		
		// Before RunDistance[4]+5000, a horse more than 30 below its raised ceiling clicks twice.
		// Within 15000 of gRacDistance*100 it always clicks once. Elsewhere it clicks once only
		// while it is below the ceiling.
		if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4] + 5000 && RunV.gRacRunCurSpeed[lHorseNo] + 30 < RunV.gRacRunCurMaxSpeed[lHorseNo] + Ln_SpecFlag) {
			//衝速度
			Bt_Act = RuntimeServices.op_Addition(Bt_Click,Bt_Click);
		} else if (RunV.gRacRunHor[lHorseNo] > RunV.gRacLastDistance[1] - 5000) {
			Bt_Act = Bt_Click;
		} else if (RunV.gRacRunCurSpeed[lHorseNo] < RunV.gRacRunCurMaxSpeed[lHorseNo] + Ln_SpecFlag) {
			Bt_Act = Bt_Click;
		} else {
			Bt_Act = string.Empty;
		}
		
		return Bt_Act;
	}

	/// <summary>
	/// Adds gRacTimeFlag to a time slot picked by the band of the course. lHorseNo 0 drives the
	/// race clock: the band comes from the leading Hor, the total grows, and gRacTime and its
	/// display string update. A horse number adds to that horse's own section slot, and to
	/// gRacRunUserTime for the user's horse; only the user's horse has its display string rebuilt.
	/// Bands match CalPacingDependOnAdjust, so on a 1600 race 100000 is section three.
	/// </summary>
	public static void CalRacTime(int lHorseNo) {
		long Ln_TempHor;
		Ln_TempHor = 0;
		if (lHorseNo == 0) {
			Ln_TempHor = 0;
			// The loop starts at 1, the first horse number, and takes the largest Hor as the
			// race's position.
			for (int Ln_Count = 1; Ln_Count <= RaceF.gNoofRacingHorse; Ln_Count++) {
				if (RunV.gRacRunHor[Ln_Count] > Ln_TempHor) {
					Ln_TempHor = (long) (RunV.gRacRunHor[Ln_Count]);
				}
				
			}
			
			RunV.gRacTotalTime = RunV.gRacTotalTime + RunV.gRacTimeFlag;
		} else {
			Ln_TempHor = (long) (RunV.gRacRunHor[lHorseNo]);
			if (RunV.gRacUserControlHorse == lHorseNo) {
				RunV.gRacRunUserTime = RunV.gRacRunUserTime + RunV.gRacTimeFlag;
			}
			
		}
		
		
		float Lf_WD = RunV.gRacDistance;
		if (Lf_WD == 1000 || Lf_WD == 1400 || Lf_WD == 1800 || Lf_WD == 2200) {
			if (Ln_TempHor > 0 && Ln_TempHor <= 20000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[1] = RunV.gRacTime[1] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[1] = DispRacTime(RunV.gRacTime[1], 2);
				} else {
					RunV.gRacRunTime1[lHorseNo] = RunV.gRacRunTime1[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr1 = DispRacTime(RunV.gRacRunTime1[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor > 20000 && Ln_TempHor <= 60000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[2] = RunV.gRacTime[2] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[2] = DispRacTime(RunV.gRacTime[2], 2);
				} else {
					RunV.gRacRunTime2[lHorseNo] = RunV.gRacRunTime2[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr2 = DispRacTime(RunV.gRacRunTime2[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor > 60000 && Ln_TempHor <= 100000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[3] = RunV.gRacTime[3] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[3] = DispRacTime(RunV.gRacTime[3], 2);
				} else {
					RunV.gRacRunTime3[lHorseNo] = RunV.gRacRunTime3[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr3 = DispRacTime(RunV.gRacRunTime3[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor > 100000 && Ln_TempHor <= 140000) {
				if (lHorseNo == 0) {
					// A section is timed only if the race reaches it. In this group, section four
					// needs 1400, five needs 1800 and six needs 2200.
					if (RunV.gRacDistance >= 1400) {
						RunV.gRacTime[4] = RunV.gRacTime[4] + RunV.gRacTimeFlag;
						RunV.gRacTimeStr[4] = DispRacTime(RunV.gRacTime[4], 2);
					}
					
				} else {
					if (RunV.gRacDistance >= 1400) {
						RunV.gRacRunTime4[lHorseNo] = RunV.gRacRunTime4[lHorseNo] + RunV.gRacTimeFlag;
						if (RunV.gRacUserControlHorse == lHorseNo) {
							RunV.gRacRunTimeStr4 = DispRacTime(RunV.gRacRunTime4[lHorseNo], 2);
						}
						
					}
					
				}
				
			} else if (Ln_TempHor > 140000 && Ln_TempHor <= 180000) {
				if (lHorseNo == 0) {
					if (RunV.gRacDistance >= 1800) {
						RunV.gRacTime[5] = RunV.gRacTime[5] + RunV.gRacTimeFlag;
						RunV.gRacTimeStr[5] = DispRacTime(RunV.gRacTime[5], 2);
					}
					
				} else {
					if (RunV.gRacDistance >= 1800) {
						RunV.gRacRunTime5[lHorseNo] = RunV.gRacRunTime5[lHorseNo] + RunV.gRacTimeFlag;
						if (RunV.gRacUserControlHorse == lHorseNo) {
							RunV.gRacRunTimeStr5 = DispRacTime(RunV.gRacRunTime5[lHorseNo], 2);
						}
						
					}
					
				}
				
			} else if (Ln_TempHor > 180000 && Ln_TempHor <= 220000) {
				if (lHorseNo == 0) {
					if (RunV.gRacDistance >= 2200) {
						RunV.gRacTime[6] = RunV.gRacTime[6] + RunV.gRacTimeFlag;
						RunV.gRacTimeStr[6] = DispRacTime(RunV.gRacTime[6], 2);
					}
					
				} else {
					if (RunV.gRacDistance >= 2200) {
						RunV.gRacRunTime6[lHorseNo] = RunV.gRacRunTime6[lHorseNo] + RunV.gRacTimeFlag;
						if (RunV.gRacUserControlHorse == lHorseNo) {
							RunV.gRacRunTimeStr6 = DispRacTime(RunV.gRacRunTime6[lHorseNo], 2);
						}
						
					}
					
				}
				
			}
			
		} else if (Lf_WD == 1200 || Lf_WD == 1600 || Lf_WD == 2000 || Lf_WD == 2400) {
			if (Ln_TempHor >= 0 && Ln_TempHor <= 40000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[1] = RunV.gRacTime[1] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[1] = DispRacTime(RunV.gRacTime[1], 2);
				} else {
					RunV.gRacRunTime1[lHorseNo] = RunV.gRacRunTime1[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr1 = DispRacTime(RunV.gRacRunTime1[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor >= 40000 && Ln_TempHor <= 80000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[2] = RunV.gRacTime[2] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[2] = DispRacTime(RunV.gRacTime[2], 2);
				} else {
					RunV.gRacRunTime2[lHorseNo] = RunV.gRacRunTime2[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr2 = DispRacTime(RunV.gRacRunTime2[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor >= 80000 && Ln_TempHor <= 120000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[3] = RunV.gRacTime[3] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[3] = DispRacTime(RunV.gRacTime[3], 2);
				} else {
					RunV.gRacRunTime3[lHorseNo] = RunV.gRacRunTime3[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr3 = DispRacTime(RunV.gRacRunTime3[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor >= 120000 && Ln_TempHor <= 160000) {
				if (lHorseNo == 0) {
					// In this group, section four needs 1600, five needs 2000 and six needs 2400.
					if (RunV.gRacDistance >= 1600) {
						RunV.gRacTime[4] = RunV.gRacTime[4] + RunV.gRacTimeFlag;
						RunV.gRacTimeStr[4] = DispRacTime(RunV.gRacTime[4], 2);
					}
					
				} else {
					if (RunV.gRacDistance >= 1600) {
						RunV.gRacRunTime4[lHorseNo] = RunV.gRacRunTime4[lHorseNo] + RunV.gRacTimeFlag;
						if (RunV.gRacUserControlHorse == lHorseNo) {
							RunV.gRacRunTimeStr4 = DispRacTime(RunV.gRacRunTime4[lHorseNo], 2);
						}
						
					}
					
				}
				
			} else if (Ln_TempHor >= 160000 && Ln_TempHor <= 200000) {
				if (lHorseNo == 0) {
					if (RunV.gRacDistance >= 2000) {
						RunV.gRacTime[5] = RunV.gRacTime[5] + RunV.gRacTimeFlag;
						RunV.gRacTimeStr[5] = DispRacTime(RunV.gRacTime[5], 2);
					}
					
				} else {
					if (RunV.gRacDistance >= 2000) {
						RunV.gRacRunTime5[lHorseNo] = RunV.gRacRunTime5[lHorseNo] + RunV.gRacTimeFlag;
						if (RunV.gRacUserControlHorse == lHorseNo) {
							RunV.gRacRunTimeStr5 = DispRacTime(RunV.gRacRunTime5[lHorseNo], 2);
						}
						
					}
					
				}
				
			} else if (Ln_TempHor >= 200000 && Ln_TempHor <= 240000) {
				if (lHorseNo == 0) {
					if (RunV.gRacDistance >= 2400) {
						RunV.gRacTime[6] = RunV.gRacTime[6] + RunV.gRacTimeFlag;
						RunV.gRacTimeStr[6] = DispRacTime(RunV.gRacTime[6], 2);
					}
					
				} else {
					if (RunV.gRacDistance >= 2400) {
						RunV.gRacRunTime6[lHorseNo] = RunV.gRacRunTime6[lHorseNo] + RunV.gRacTimeFlag;
						if (RunV.gRacUserControlHorse == lHorseNo) {
							RunV.gRacRunTimeStr6 = DispRacTime(RunV.gRacRunTime6[lHorseNo], 2);
						}
						
					}
					
				}
				
			}
			
		} else if (Lf_WD == 1650) {
			// 1650 has four sections and times all of them.
			if (Ln_TempHor >= 0 && Ln_TempHor <= 45000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[1] = RunV.gRacTime[1] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[1] = DispRacTime(RunV.gRacTime[1], 2);
				} else {
					RunV.gRacRunTime1[lHorseNo] = RunV.gRacRunTime1[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr1 = DispRacTime(RunV.gRacRunTime1[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor >= 45000 && Ln_TempHor <= 85000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[2] = RunV.gRacTime[2] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[2] = DispRacTime(RunV.gRacTime[2], 2);
				} else {
					RunV.gRacRunTime2[lHorseNo] = RunV.gRacRunTime2[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr2 = DispRacTime(RunV.gRacRunTime2[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor >= 85000 && Ln_TempHor <= 125000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[3] = RunV.gRacTime[3] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[3] = DispRacTime(RunV.gRacTime[3], 2);
				} else {
					RunV.gRacRunTime3[lHorseNo] = RunV.gRacRunTime3[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr3 = DispRacTime(RunV.gRacRunTime3[lHorseNo], 2);
					}
					
				}
				
			} else if (Ln_TempHor >= 125000 && Ln_TempHor <= 165000) {
				if (lHorseNo == 0) {
					RunV.gRacTime[4] = RunV.gRacTime[4] + RunV.gRacTimeFlag;
					RunV.gRacTimeStr[4] = DispRacTime(RunV.gRacTime[4], 2);
				} else {
					RunV.gRacRunTime4[lHorseNo] = RunV.gRacRunTime4[lHorseNo] + RunV.gRacTimeFlag;
					if (RunV.gRacUserControlHorse == lHorseNo) {
						RunV.gRacRunTimeStr4 = DispRacTime(RunV.gRacRunTime4[lHorseNo], 2);
					}
					
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Raises the speed by lAddFlag unless it is already at or above lMaxSpeed, then caps it at
	/// lMaxSpeed. A speed already above a lowered ceiling is therefore pulled down to it. A
	/// finished horse is not touched.
	/// </summary>
	public static void AddSpeed(int lHorseNo, float lAddFlag, float lMaxSpeed) {
		if (RunV.gRacRunFinish[lHorseNo] == false) {
			if (!(RunV.gRacRunCurSpeed[lHorseNo] >= lMaxSpeed)) {
				RunV.gRacRunCurSpeed[lHorseNo] = RunV.gRacRunCurSpeed[lHorseNo] + lAddFlag;
			}
			
			if (!(RunV.gRacRunCurSpeed[lHorseNo] <= lMaxSpeed)) {
				RunV.gRacRunCurSpeed[lHorseNo] = lMaxSpeed;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Lowers the speed by lReduceFlag down to a floor of MinSpeed-100, less the amount by which
	/// Starting falls short of 100. Example: MinSpeed 700 with Starting 85 gives 585, the same
	/// speed CalHorseRunningValue starts the horse at.
	/// </summary>
	public static void ReduceSpeed(int lHorseNo, float lReduceFlag) {
		if (RunV.gRacRunFinish[lHorseNo] == false) {
			if (!(RunV.gRacRunCurSpeed[lHorseNo] <= (RunV.gRacHORMinSpeed[lHorseNo] - 100) - (100 - RunV.gRacHORStarting[lHorseNo]))) {
				RunV.gRacRunCurSpeed[lHorseNo] = RunV.gRacRunCurSpeed[lHorseNo] - lReduceFlag;
			}
			
			if (!(RunV.gRacRunCurSpeed[lHorseNo] >= (RunV.gRacHORMinSpeed[lHorseNo] - 100) - (100 - RunV.gRacHORStarting[lHorseNo]))) {
				RunV.gRacRunCurSpeed[lHorseNo] = (RunV.gRacHORMinSpeed[lHorseNo] - 100) - (100 - RunV.gRacHORStarting[lHorseNo]);
			}
			
		}
		
	}

	/// <summary>
	/// Cuts a speed gain while the horse is in a round section, more for a larger Ver. The gain is
	/// multiplied by (R - Ver·k·gPI)/R, where R is the section's length or radius field and k is
	/// 0.2 to 0.5 depending on where the horse is. With R 20000, Ver 400 and k 0.3, a gain of 30
	/// becomes about 29.4. It also adds to RemindLeft near Per4 speed and late in the last round.
	/// The result is never below 20.
	/// </summary>
	public static float ReduceSpeedRound(int lHorseNo, float lAddSpeed) {
		bool Lb_RoundCal;
		Lb_RoundCal = false;
		int Ln_WaitCal;
		Ln_WaitCal = 0;
		int Ln_WhichRound;
		Ln_WhichRound = 0;
		Lb_RoundCal = false;
		
		int Ln_Land= RunV.gRacLand;
		// Land 1 checks rounds against RoundDistance. The first round counts only from 2000 to
		// 2400, the second for every distance except 1000.
		if (Ln_Land == 1) {
			if (RunV.gRacDistance != 1000) {
				if (RunV.gRacDistance >= 2000 && RunV.gRacDistance <= 2400 && RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]) {
					Lb_RoundCal = true;
				}
				
				if (!(RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[3]) && !(RunV.gRacRunHor[lHorseNo] > RunV.gRacRoundDistance[4])) {
					Lb_RoundCal = true;
				}
				
			}
			
		}
		else if (Ln_Land == 2) {
			// Land 2 asks CheckisRound, whose number also picks the radius field used below.
			Ln_WhichRound = CheckisRound(RunV.gRacRunHor[lHorseNo]);
			if (Ln_WhichRound > 0) {
				Lb_RoundCal = true;
			}
			
		}
		else if (Ln_Land == 3) {
			if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]) {
				Lb_RoundCal = true;
			} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]) {
				Lb_RoundCal = true;
			}
			
		}
		
		
		if (Lb_RoundCal) {
			// A lower TurnRound widens this window. At 85, RemindLeft grows once the speed reaches
			// Per4-15.
			Ln_WaitCal = 100 - RunV.gRacHORTurnRound[lHorseNo];
			//急停既計算
			if (RunV.gRacRunCurSpeed[lHorseNo] >= RunV.gRacHORRunningMethodPer4[lHorseNo] - Ln_WaitCal) {
				RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 20;
			}
			
			// The last 10000 units up to RoundDistance[4] add another 10 on top.
			if (!(RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[4] - 10000) && !(RunV.gRacRunHor[lHorseNo] > RunV.gRacRoundDistance[4])) {
				RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 10;
			}
			
			int Ln_LandType = RunV.gRacLand;
			if (Ln_LandType == 1) {
				if (RunV.gRacDistance >= 2000) {
					//400米到接近1000米
					if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[1] + 10000) {
						//未到1000米
						lAddSpeed = (lAddSpeed*(RunV.gRunGrassHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunGrassHalfRoundLenght;
					} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd - 5000) {
						lAddSpeed = (lAddSpeed*(RunV.gRunGrassHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.4f*RunV.gPI))/RunV.gRunGrassHalfRoundLenght;
					} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFEnd - 5000 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd) {
						lAddSpeed = (lAddSpeed*(RunV.gRunGrassHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunGrassHalfRoundLenght;
					} else {
						lAddSpeed = (lAddSpeed*(RunV.gRunGrassHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.5f*RunV.gPI))/RunV.gRunGrassHalfRoundLenght;
					}
					
				} else {
					if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd - 5000) {
						//400米
						lAddSpeed = (lAddSpeed*(RunV.gRunGrassHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.4f*RunV.gPI))/RunV.gRunGrassHalfRoundLenght;
					} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFEnd - 5000 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd) {
						lAddSpeed = (lAddSpeed*(RunV.gRunGrassHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunGrassHalfRoundLenght;
					} else {
						lAddSpeed = (lAddSpeed*(RunV.gRunGrassHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.5f*RunV.gPI))/RunV.gRunGrassHalfRoundLenght;
					}
					
				}
				
			}
			else if (Ln_LandType == 2) {
				int Ln_Round = Ln_WhichRound;
				if (Ln_Round == 1) {
					lAddSpeed = (lAddSpeed*(RunV.gRunHVRoundA_Radius - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunHVRoundA_Radius;
				}
				else if (Ln_Round == 2) {
					lAddSpeed = (lAddSpeed*(RunV.gRunHVRoundB_Radius - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunHVRoundB_Radius;
				}
				else if (Ln_Round == 3) {
					lAddSpeed = (lAddSpeed*(RunV.gRunHVRoundC_Radius - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunHVRoundC_Radius;
				}
				else if (Ln_Round == 4) {
					lAddSpeed = (lAddSpeed*(RunV.gRunHVRoundD_Radius - RunV.gRacRunVer[lHorseNo]*0.2f*RunV.gPI))/RunV.gRunHVRoundD_Radius;
				}
				else if (Ln_Round == 5) {
					lAddSpeed = (lAddSpeed*(RunV.gRunHVRoundE_Radius - RunV.gRacRunVer[lHorseNo]*0.2f*RunV.gPI))/RunV.gRunHVRoundE_Radius;
				}
				else if (Ln_Round == 6) {
					lAddSpeed = (lAddSpeed*(RunV.gRunHVRoundF_Radius - RunV.gRacRunVer[lHorseNo]*0.5f*RunV.gPI))/RunV.gRunHVRoundF_Radius;
				}
					
				//End Switch
			}
			else if (Ln_LandType == 3) {
				if (RunV.gRacDistance >= 1650) {
					if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[1] + 10000) {
						//未到1000米
						lAddSpeed = (lAddSpeed*(RunV.gRunDirtHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunDirtHalfRoundLenght;
					} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd - 5000) {
						lAddSpeed = (lAddSpeed*(RunV.gRunDirtHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.4f*RunV.gPI))/RunV.gRunDirtHalfRoundLenght;
					} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFEnd - 5000 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd) {
						lAddSpeed = (lAddSpeed*(RunV.gRunDirtHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunDirtHalfRoundLenght;
					} else {
						lAddSpeed = (lAddSpeed*(RunV.gRunDirtHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.5f*RunV.gPI))/RunV.gRunDirtHalfRoundLenght;
					}
				} else {
					if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd - 5000) {
						lAddSpeed = (lAddSpeed*(RunV.gRunDirtHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.4f*RunV.gPI))/RunV.gRunDirtHalfRoundLenght;
					} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFEnd - 5000 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd) {
						lAddSpeed = (lAddSpeed*(RunV.gRunDirtHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.3f*RunV.gPI))/RunV.gRunDirtHalfRoundLenght;
					} else {
						lAddSpeed = (lAddSpeed*(RunV.gRunDirtHalfRoundLenght - RunV.gRacRunVer[lHorseNo]*0.5f*RunV.gPI))/RunV.gRunDirtHalfRoundLenght;
					}
				}
				
			}
			
		}
		
		// The floor of 20 applies outside rounds too, so any gain below 20 is raised to 20.
		if (!(lAddSpeed >= 20)) {
			lAddSpeed = 20;
		}
		
		return lAddSpeed;
	}
	
	
	/// <summary>
	/// In a round, a horse with a clear 5 on its left gets more RemindLeft as its speed rises over
	/// Per3, plus (100-TurnRound)/10 as a whole number. Round 6 adds 20, 15, 10 or 5 above Per3+30,
	/// +20, +10 and -5. Other rounds add 15, 10, 5 or 0 above Per3+40, +30, +20 and +10. Example:
	/// round 6, TurnRound 85 and Per3+25 add 15 plus 1.
	/// </summary>
	public static void BallOut(int lHorseNo) {
		int Ln_WhichRound;
		Ln_WhichRound = 0;
		float Lf_StoreFlag;
		Lf_StoreFlag = 0;
//Slip out
		Ln_WhichRound = CheckisRound(RunV.gRacRunHor[lHorseNo]);
		if (Ln_WhichRound == 6) {
			//WZ
			if (CheckLeftHorse(lHorseNo, 5) == 5) {
				Lf_StoreFlag = PubF.Int((object) ((100 - RunV.gRacHORTurnRound[lHorseNo])/10f));
				if (!(RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORRunningMethodPer3[lHorseNo] + 30)) {
					RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 20 + Lf_StoreFlag;
				} else if (!(RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORRunningMethodPer3[lHorseNo] + 20)) {
					RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 15 + Lf_StoreFlag;
				} else if (!(RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORRunningMethodPer3[lHorseNo] + 10)) {
					RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 10 + Lf_StoreFlag;
				} else if (!(RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORRunningMethodPer3[lHorseNo] - 5)) {
					RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 5 + Lf_StoreFlag;
				}
				
			}
			
		} else if (Ln_WhichRound > 0) {
			if (CheckLeftHorse(lHorseNo, 5) == 5) {
				Lf_StoreFlag = PubF.Int((object) ((100 - RunV.gRacHORTurnRound[lHorseNo])/10));
				
				if (!(RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORRunningMethodPer3[lHorseNo] + 40)) {
					RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 15 + Lf_StoreFlag;
				} else if (!(RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORRunningMethodPer3[lHorseNo] + 30)) {
					RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 10 + Lf_StoreFlag;
				} else if (!(RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORRunningMethodPer3[lHorseNo] + 20)) {
					RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 5 + Lf_StoreFlag;
				} else if (!(RunV.gRacRunCurSpeed[lHorseNo] <= RunV.gRacHORRunningMethodPer3[lHorseNo] + 10)) {
					RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + Lf_StoreFlag;
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Takes lReduceFlag off the power with a floor of 0. A horse already at 0 is left alone.
	/// </summary>
	public static void ReduceCurPower(int lHorseNo, float lReduceFlag) {
		if (!(RunV.gRacRunCurPower[lHorseNo] <= 0)) {
			RunV.gRacRunCurPower[lHorseNo] = RunV.gRacRunCurPower[lHorseNo] - lReduceFlag;
			if (!(RunV.gRacRunCurPower[lHorseNo] >= 0)) {
				RunV.gRacRunCurPower[lHorseNo] = 0;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Drains top power for running above the section target. The speed checked is capped at
	/// MaxSpeed plus TopAddSpeed. Sections one and two cost 10 per unit over Per1 or Per2. Section
	/// three costs 20 per unit over Per3, 10 per unit within 10 below it, and 5 per unit within 20
	/// below it. In the last stretch it also rebuilds the ceiling CurMaxSpeed.
	/// </summary>
	public static void ReducePowerDependSpeed(int lHorseNo) {
		int Ln_Power = 0;
		float Lf_AvgCheckFlag = 0;
		long Ln_CheckSpeed;
		Ln_CheckSpeed = 0;
		if (!(RunV.gRacRunCurSpeed[lHorseNo] <= (RunV.gRacHORMaxSpeed[lHorseNo] + RunV.gRacRunTopAddSpeed[lHorseNo]))) {
			Ln_CheckSpeed = RunV.gRacHORMaxSpeed[lHorseNo] + RunV.gRacRunTopAddSpeed[lHorseNo];
		} else {
			Ln_CheckSpeed = (long) (RunV.gRacRunCurSpeed[lHorseNo]);
		}
		
		if (RunV.gRacRunHor[lHorseNo] >= 0 && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1]) {
			//Pace 1
			if (!(Ln_CheckSpeed <= RunV.gRacHORRunningMethodPer1[lHorseNo])) {
				Ln_Power = (int) (Ln_CheckSpeed - RunV.gRacHORRunningMethodPer1[lHorseNo]);
				Ln_Power = Ln_Power*10;
				ReduceTopPower(lHorseNo, Ln_Power);
			}
			
		} else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[3])) {
			// Pace 2
			if (!(Ln_CheckSpeed <= RunV.gRacHORRunningMethodPer2[lHorseNo])) {
				Ln_Power = (int) (Ln_CheckSpeed - RunV.gRacHORRunningMethodPer2[lHorseNo]);
				Ln_Power = Ln_Power*10;
				ReduceTopPower(lHorseNo, Ln_Power);
			}
			
			// After the first 5000 units of a section, steps more than 15 over or 30 under the
			// target are counted in TooFastTime or TooSlowTime.
			if (!(RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1] + 5000)) {
				//大直路前如果超速，計算1秒多少次X掣
				if (!(Ln_CheckSpeed <= RunV.gRacHORRunningMethodPer2[lHorseNo] + 15)) {
					RunV.gRacHORTooFastTime[lHorseNo] = RunV.gRacHORTooFastTime[lHorseNo] + 1;
				} else if (!(Ln_CheckSpeed >= RunV.gRacHORRunningMethodPer2[lHorseNo] - 30)) {
					RunV.gRacHORTooSlowTime[lHorseNo] = RunV.gRacHORTooSlowTime[lHorseNo] + 1;
				}
				
			}
			
		} else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[3] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4])) {
			//Pace 3
			if (!(Ln_CheckSpeed <= RunV.gRacHORRunningMethodPer3[lHorseNo])) {
				Ln_Power = (int) (Ln_CheckSpeed - RunV.gRacHORRunningMethodPer3[lHorseNo]);
				Ln_Power = Ln_Power*20;
				ReduceTopPower(lHorseNo, Ln_Power);
			} else if (!(Ln_CheckSpeed <= RunV.gRacHORRunningMethodPer3[lHorseNo] - 10)) {
				// Example: Per3 850 and speed 845 cost (845-840)×10, which is 50.
				Ln_Power = (int) (Ln_CheckSpeed - (RunV.gRacHORRunningMethodPer3[lHorseNo] - 10));
				Ln_Power = Ln_Power*10;
				ReduceTopPower(lHorseNo, Ln_Power);
			} else if (!(Ln_CheckSpeed <= RunV.gRacHORRunningMethodPer3[lHorseNo] - 20)) {
				Ln_Power = (int) (Ln_CheckSpeed - (RunV.gRacHORRunningMethodPer3[lHorseNo] - 20));
				Ln_Power = Ln_Power*5;
				ReduceTopPower(lHorseNo, Ln_Power);
			}
			
			if (!(RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[3] + 5000)) {
				//大直路前如果超速，計算1秒多少次X掣
				if (!(Ln_CheckSpeed <= RunV.gRacHORRunningMethodPer3[lHorseNo] + 15)) {
					RunV.gRacHORTooFastTime[lHorseNo] = RunV.gRacHORTooFastTime[lHorseNo] + 1;
				} else if (!(Ln_CheckSpeed >= RunV.gRacHORRunningMethodPer3[lHorseNo] - 30)) {
					RunV.gRacHORTooSlowTime[lHorseNo] = RunV.gRacHORTooSlowTime[lHorseNo] + 1;
				}
				
			}
			
		} else if (!(RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4])) {
			//Pace 4
			if (!(Ln_CheckSpeed < RunV.gRacHORRunningMethodPer2[lHorseNo] - 50)) {
				// Past RunDistance[4] the cost is 3 per unit of speed above Per2-50, with the
				// speed taken no higher than the current ceiling.
				if (Ln_CheckSpeed > RunV.gRacRunCurMaxSpeed[lHorseNo]) {
					Ln_Power = (int) (RunV.gRacRunCurMaxSpeed[lHorseNo] - (RunV.gRacHORRunningMethodPer2[lHorseNo] - 50));
				} else {
					Ln_Power = (int) (Ln_CheckSpeed - (RunV.gRacHORRunningMethodPer2[lHorseNo] - 50));
				}
				
				Ln_Power = Ln_Power*3;
				ReduceTopPower(lHorseNo, Ln_Power);
			}
			
			// The ceiling is rebuilt on every call from MaxSpeed, less AvgSpeedReduce, plus
			// getLandDifferent, which is zero or negative.
			RunV.gRacRunCurMaxSpeed[lHorseNo] = (int) (RunV.gRacHORMaxSpeed[lHorseNo] - RunV.gRacRunAvgSpeedReduce[lHorseNo]);
			RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacRunCurMaxSpeed[lHorseNo] + getLandDifferent(lHorseNo);
			
			// Below 32000 top power the ceiling loses the matching share of MaxSpeed-MinSpeed, but
			// never falls under MinSpeed-100. Example: with 950 and 700 and 16000 left, it drops
			// by 125.
			Lf_AvgCheckFlag = 32000 - RunV.gRacRunCurTopPower[lHorseNo];
			if (!(Lf_AvgCheckFlag <= 0)) {
				RunV.gRacRunCurMaxSpeed[lHorseNo] = (int) ((RunV.gRacRunCurMaxSpeed[lHorseNo] - PubF.Int((object) (((RunV.gRacHORMaxSpeed[lHorseNo] - RunV.gRacHORMinSpeed[lHorseNo])*Lf_AvgCheckFlag/32000)))));
				if (RunV.gRacRunCurMaxSpeed[lHorseNo] < RunV.gRacHORMinSpeed[lHorseNo] - 100) {
					RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMinSpeed[lHorseNo] - 100;
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Moves top power with the speed relative to MaxSpeed. Above MaxSpeed-130 it drains
	/// (speed-(MaxSpeed-130))/130 times a rate of 20, 15, 10 or 5, lower for slower speeds and
	/// later stretches. Below that it refills from the gap under MaxSpeed-130 or MaxSpeed-160,
	/// divided by 130, times a capped rate. Example: MaxSpeed 950 at speed 900 before
	/// ControlLFStart drains 80/130×20, about 12.3. There is a floor of 0 but no cap.
	/// </summary>
	public static void ChangeTopPowerDependonSpeed(int lHorseNo) {
		float Lf_WinDis = 0;
		Lf_WinDis = 0;
		if (RunV.gRacRunCurSpeed[lHorseNo] >= RunV.gRacHORMaxSpeed[lHorseNo] - 80) {
			if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-20;
			} else {
				//最後400
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-15;
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 85) {
			if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-20;
			} else {
				//最後400
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-15;
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 90) {
			if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-20;
			} else {
				//最後400
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-15;
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 95) {
			if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-15;
			} else {
				//最後400
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-10;
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 100) {
			if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-15;
			} else {
				//最後400
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-10;
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 110) {
			if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[3]) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-15;
			} else if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-10;
			} else {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-5;
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 120) {
			if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[3]) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-15;
			} else if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-10;
			} else {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-5;
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 130) {
			if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[3]) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-15;
			} else if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-10;
			} else {
				Lf_WinDis = (RunV.gRacRunCurSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 130))/130*-5;
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] < RunV.gRacHORMaxSpeed[lHorseNo] - 160) {
			// Refill when more than 160 under MaxSpeed: up to 3 once past FirstDistance[1]+5000;
			// earlier, up to 5 when top power is already 30 over its start, otherwise up to 10.
			if (RunV.gRacRunHor[lHorseNo] > RunV.gRacFirstDistance[1] + 5000) {
				//加速
				Lf_WinDis = (RunV.gRacHORMaxSpeed[lHorseNo] - 160 - RunV.gRacRunCurSpeed[lHorseNo])/130*3;
				if (!(Lf_WinDis < 3)) {
					Lf_WinDis = 3;
				}
				
			} else if (RunV.gRacRunCurTopPower[lHorseNo] > RunV.gRacRunTopPower[lHorseNo] + 30) {
				//加速
				Lf_WinDis = (RunV.gRacHORMaxSpeed[lHorseNo] - 160 - RunV.gRacRunCurSpeed[lHorseNo])/130*5;
				if (!(Lf_WinDis < 5)) {
					Lf_WinDis = 5;
				}
				
			} else {
				//加速
				Lf_WinDis = (RunV.gRacHORMaxSpeed[lHorseNo] - 160 - RunV.gRacRunCurSpeed[lHorseNo])/130*10;
				if (!(Lf_WinDis < 10)) {
					Lf_WinDis = 10;
				}
				
			}
			
		} else if (RunV.gRacRunCurSpeed[lHorseNo] < RunV.gRacHORMaxSpeed[lHorseNo] - 130) {
			//加速
			Lf_WinDis = (RunV.gRacHORMaxSpeed[lHorseNo] - 130 - RunV.gRacRunCurSpeed[lHorseNo])/130*3;
			if (!(Lf_WinDis < 3)) {
				Lf_WinDis = 3;
			}
			
		}
		
		RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] + Lf_WinDis;
		if (!(RunV.gRacRunCurTopPower[lHorseNo] >= 0)) {
			RunV.gRacRunCurTopPower[lHorseNo] = 0;
		}
		
	}
	
	
	/// <summary>
	/// Returns a speed penalty for weather as 0 or a negative whole number. On land 1 and 2,
	/// weather 3 to 6 penalise a horse whose Ver is within 100, 200, 400 or 800. The penalty is 1
	/// for each 50 of the remaining margin, plus 1, capped at 2, 4, 8 or 16; land 1 at 1000 is
	/// exempt. On land 3 only weather 5 and 6 count, using the 400 rule. Example: weather 5 at Ver
	/// 120 gives 280/50, whole part 5, plus 1, which is -6.
	/// </summary>
	public static int getLandDifferent(int lHorseNo) {
		float Lf_WD = 0;
		int Ln_WeatherSpeedDropFlag;
		Ln_WeatherSpeedDropFlag = 0;
		int Ln_Land= RunV.gRacLand;
		if (Ln_Land == 1 || Ln_Land == 2) {
			int Ln_Weather = RunV.gRacWeather;
			if (Ln_Weather == 1) {
				Ln_WeatherSpeedDropFlag = 0;
			}
			else if (Ln_Weather == 3) {
				//少於50檔
				if (CheckShatin1000() == false && RunV.gRacRunVer[lHorseNo] <= 100) {
					Lf_WD = PubF.Int((object) ((100 - RunV.gRacRunVer[lHorseNo])/50)) + 1;
					if (!(Lf_WD <= 2)) Lf_WD = 2;
					Ln_WeatherSpeedDropFlag = (int) ((Lf_WD*-1));
				}
				
			}
			else if (Ln_Weather == 4) {
				//少於100檔
				if (CheckShatin1000() == false && RunV.gRacRunVer[lHorseNo] <= 200) {
					Lf_WD = PubF.Int((object) ((200 - RunV.gRacRunVer[lHorseNo])/50)) + 1;
					if (!(Lf_WD <= 4)) Lf_WD = 4;
					Ln_WeatherSpeedDropFlag = (int) ((Lf_WD*-1));
				}
				
			}
			else if (Ln_Weather == 5) {
				//少於200檔
				if (CheckShatin1000() == false && RunV.gRacRunVer[lHorseNo] <= 400) {
					Lf_WD = PubF.Int((object) ((400 - RunV.gRacRunVer[lHorseNo])/50)) + 1;
					if (!(Lf_WD <= 8)) Lf_WD = 8;
					Ln_WeatherSpeedDropFlag = (int) ((Lf_WD*-1));
				}
				
			}
			else if (Ln_Weather == 6) {
				//少於400檔
				if (CheckShatin1000() == false && RunV.gRacRunVer[lHorseNo] <= 800) {
					Lf_WD = PubF.Int((object) ((800 - RunV.gRacRunVer[lHorseNo])/50)) + 1;
					if (!(Lf_WD <= 16)) Lf_WD = 16;
					Ln_WeatherSpeedDropFlag = (int) ((Lf_WD*-1));
				}
				
			}
				
			//End Switch
		}
		else if (Ln_Land == 3) {
			int Ln_Weather = RunV.gRacWeather;
			if (Ln_Weather == 1) {
				// 大普地沒雨，沒影響
			}
			else if (Ln_Weather == 3 || Ln_Weather == 4) {
				//略雨，輕微下跌
			}
			else if (Ln_Weather == 5 || Ln_Weather == 6) {
				// 大雨, 下跌
				if (RunV.gRacRunVer[lHorseNo] <= 400) {
					Lf_WD = PubF.Int((object) ((400 - RunV.gRacRunVer[lHorseNo])/50)) + 1;
					if (Lf_WD > 16) Lf_WD = 16;
					Ln_WeatherSpeedDropFlag = (int) ((Lf_WD*-1));
				}
				
			}
				
			//End Switch
		}
		
		return Ln_WeatherSpeedDropFlag;
	}
	
	/// <summary>
	/// Applies the same floor-at-0 rule as ReduceCurPower to top power. When top power reaches 0,
	/// HorseClick_AddSpeed gives only 1 per click.
	/// </summary>
	public static void ReduceTopPower(int lHorseNo, int lPower) {
		if (!(RunV.gRacRunCurTopPower[lHorseNo] <= 0)) {
			RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] - lPower;
			if (!(RunV.gRacRunCurTopPower[lHorseNo] >= 0)) {
				RunV.gRacRunCurTopPower[lHorseNo] = 0;
			}
			
		}
		
	}
	
	/// <summary>
	/// Returns the gap from this horse's Hor to the nearest horse ahead whose lane overlaps its
	/// own, ignoring body length, or 2000 when there is none. A horse level with it does not count,
	/// since only a strictly larger Hor qualifies.
	/// </summary>
	public static float CheckFrontHorseDistance(int lHorseNo) {
		float Lf_CurrentVer = 0;
		float Lf_CurrentVer2 = 0;
		float Lf_CheckVer = 0;
		float Lf_CheckVer2 = 0;
		float Lf_Hor2 = 0;
		int Ln_Count = 0;
		Lf_CurrentVer = RunV.gRacRunVer[lHorseNo];
		Lf_CurrentVer2 = Lf_CurrentVer + RunV.gRunHorseActualHeight;
		Lf_Hor2 = -1;
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			if (lHorseNo != Ln_Count) {
				Lf_CheckVer = RunV.gRacRunVer[Ln_Count];
				Lf_CheckVer2 = Lf_CheckVer + RunV.gRunHorseActualHeight;
				
				// Two lanes overlap when each starts no further across than the other ends, edges
				// touching included.
				if (!(Lf_CheckVer > Lf_CurrentVer2) && Lf_CheckVer2 >= Lf_CurrentVer || !(Lf_CurrentVer > Lf_CheckVer2) && !(Lf_CurrentVer2 < Lf_CheckVer)) {
					if (!(RunV.gRacRunHor[Ln_Count] <= RunV.gRacRunHor[lHorseNo])) {
						if (Lf_Hor2 == -1 || !(RunV.gRacRunHor[Ln_Count] - RunV.gRacRunHor[lHorseNo] >= Lf_Hor2)) {
							Lf_Hor2 = RunV.gRacRunHor[Ln_Count] - RunV.gRacRunHor[lHorseNo];
						}
						
					}
					
				}
				
			}
			
		}
		
		if (Lf_Hor2 == -1) Lf_Hor2 = 2000;
		
		return Lf_Hor2;
	}
	/// <summary>
	/// Moves a horse forward by up to lMove, as far as CheckFrontHorse allows. When a horse blocks
	/// it, sideways moves are queued in RemindLeft, RemindRight and their Next fields. In the last
	/// stretch this decides which horse gives way; earlier in the race it moves aside a blocker
	/// that runs too slowly. A horse that loses more than 15 of its move and did not give way
	/// itself gets image 4.
	/// </summary>
	public static void HorseFrontMove(int lHorseNo, float lMove) {
		int Ln_MoveSpeed;
		Ln_MoveSpeed = 0;
		int Ln_HorseNO;
		Ln_HorseNO = 0;
		int Ln_NoofHorse;
		Ln_NoofHorse = 0;
		bool Lb_AddDefaultIcon = true;
		float Lf_RemindLeft = 0;
		float Lf_RemindRight = 0;
		float Lf_Remind = 0;
		float Lf_RemindLeft2 = 0;
		float Lf_Temp = 0;
		
		// The blocker and the count are copied from the static fields at once, because later
		// checks overwrite them.
		Ln_MoveSpeed = (int) CheckFrontHorse(lHorseNo, (int) lMove, 0);
		Ln_HorseNO = CheckFrontHorse_HorseNo;
		Ln_NoofHorse = CheckFrontHorse_NoofHorse;
		
		if (Ln_HorseNO > 0) {
			if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]) {
				//最後之處理
				int Ln_RemindSpder = 0;
				float Lf_AdjVer = 0;
				float Lf_AdjLeft = 0;
				Ln_RemindSpder = 0;
				
				// AdjVer is how far this horse must move left, or the blocker right, to clear by
				// 4. AdjLeft is how far this horse must move right, or the blocker left. Example:
				// height 80, own Ver 300 and blocker at 340 give AdjVer 124 and AdjLeft 44.
				if (RunV.gRacRunVer[lHorseNo] <= RunV.gRacRunVer[Ln_HorseNO]) {
					Lf_AdjVer = RunV.gRunHorseActualHeight + (RunV.gRacRunVer[Ln_HorseNO] - RunV.gRacRunVer[lHorseNo]) + 4;
				} else {
					Lf_AdjVer = RunV.gRunHorseActualHeight - (RunV.gRacRunVer[lHorseNo] - RunV.gRacRunVer[Ln_HorseNO]) + 4;
				}
				
				if (RunV.gRacRunVer[lHorseNo] <= RunV.gRacRunVer[Ln_HorseNO]) {
					Lf_AdjLeft = RunV.gRunHorseActualHeight - (RunV.gRacRunVer[Ln_HorseNO] - RunV.gRacRunVer[lHorseNo]) + 4;
				} else {
					Lf_AdjLeft = RunV.gRunHorseActualHeight + (RunV.gRacRunVer[lHorseNo] - RunV.gRacRunVer[Ln_HorseNO]) + 4;
				}
				
				
				//決定讓路方向
				if (Ln_RemindSpder == 0) {
					// The choices are 1 for this horse left, 2 for this horse right, 3 for the
					// blocker left and 4 for the blocker right. When moving right would take this
					// horse below Ver 1, only the two left options are tried, the blocker first.
					if (RunV.gRacRunVer[lHorseNo] < RunV.gRacRunVer[Ln_HorseNO] && RunV.gRacRunVer[lHorseNo] - Lf_AdjLeft < 1) {
						if (CheckLeftHorse(Ln_HorseNO, (int) (Lf_AdjLeft)) == Lf_AdjLeft) {
							Ln_RemindSpder = 3;
						} else if (CheckLeftHorse(lHorseNo, (int) (Lf_AdjVer)) == Lf_AdjVer) {
							Ln_RemindSpder = 1;
						}
						
					} else if (RunV.gRacRunVer[lHorseNo] < RunV.gRacRunVer[Ln_HorseNO]) {
						// On the right of the blocker with room, the order is: blocker left; this
						// horse right if its shifted lane is clear for 500; blocker right; this
						// horse left.
						if (CheckLeftHorse(Ln_HorseNO, (int) (Lf_AdjLeft)) == Lf_AdjLeft) {
							Ln_RemindSpder = 3;
						} else if (CheckRightHorse(lHorseNo, (int) (Lf_AdjLeft)) == Lf_AdjLeft && CheckFrontHorse(lHorseNo, 500, (int) ((Lf_AdjLeft*-1))) == 500) {
							Ln_RemindSpder = 2;
						} else if (CheckRightHorse(Ln_HorseNO, (int) (Lf_AdjVer)) == Lf_AdjVer) {
							Ln_RemindSpder = 4;
						} else if (CheckLeftHorse(lHorseNo, (int) (Lf_AdjVer)) == Lf_AdjVer && CheckFrontHorse(lHorseNo, 500, (int) (Lf_AdjVer)) == 500) {
							Ln_RemindSpder = 1;
						}
						
					} else {
						// Level with the blocker or on its left, the order is: blocker right; this
						// horse left; blocker left; this horse right.
						if (CheckRightHorse(Ln_HorseNO, (int) (Lf_AdjVer)) == Lf_AdjVer) {
							Ln_RemindSpder = 4;
						} else if (CheckLeftHorse(lHorseNo, (int) (Lf_AdjVer)) == Lf_AdjVer && CheckFrontHorse(lHorseNo, 500, (int) (Lf_AdjVer)) == 500) {
							Ln_RemindSpder = 1;
						} else if (CheckLeftHorse(Ln_HorseNO, (int) (Lf_AdjLeft)) == Lf_AdjLeft) {
							Ln_RemindSpder = 3;
						} else if (CheckRightHorse(lHorseNo, (int) (Lf_AdjLeft)) == Lf_AdjLeft && CheckFrontHorse(lHorseNo, 500, (int) ((Lf_AdjLeft*-1))) == 500) {
							Ln_RemindSpder = 2;
						}
						
					}
					
					if (Ln_RemindSpder == 0) {
						// When no side is free, this horse is sent 60 left by default, and it
						// still gets the blocked image.
						Ln_RemindSpder = 5;
					}
					
					switch (Ln_RemindSpder) {
						case 1 :
						{
							// Giving way itself turns off the blocked image at the end.
							Lb_AddDefaultIcon = false;
							if (RunV.gRacRunRemindLeft[lHorseNo] <= Lf_AdjVer) {
								Lf_RemindLeft = Lf_AdjVer;
							}
							
							break;
						}
						case 2 :
						{
							Lb_AddDefaultIcon = false;
							if (RunV.gRacRunRemindRight[lHorseNo] <= Lf_AdjLeft) {
								Lf_RemindRight = Lf_AdjLeft;
							}
							
							break;
						}
						case 3 :
						{
							// The blocker is pushed only when its pending left amount is no larger
							// than the push and it has no pending right amount, so repeated blocks
							// do not stack.
							if (RunV.gRacRunRemindLeft[Ln_HorseNO] <= Lf_AdjLeft && RunV.gRacRunRemindRight[Ln_HorseNO] == 0) {
								Lf_RemindLeft2 = Lf_AdjLeft;
							}
							
							break;
						}
						case 4 :
						{
							if (RunV.gRacRunRemindRight[Ln_HorseNO] <= Lf_AdjVer) {
								Lf_Remind = Lf_AdjVer;
							}
							
							break;
						}
						case 5 :
						{
							if (RunV.gRacRunRemindLeft[lHorseNo] <= 60) {
								Lf_RemindLeft = 60;
							}
							
							break;
						}
					}
					//Select
				}
				
			} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFStart) {
				//過渡範圍
				if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1] + 5000) {
					//0-500m
					//判斷需不需要跑得慢啲
					if (CheckHorseTooSlow(Ln_HorseNO, 30)) {
						// In the first 5000 after RunDistance[1], a blocker running 30 below its
						// target is only pushed 85 to the left.
						Lf_RemindLeft2 = 85;
					}
					
				} else if (!(RunV.gRacRunHor[Ln_HorseNO] >= RunV.gRacRunDistance[3] && RunV.gRacRunHor[Ln_HorseNO] <= RunV.gRacRunDistance[3] + 1000)) {
					// Later, unless the blocker is in the first 1000 after RunDistance[3], a
					// blocker 130 below target is moved to Ver 800, set back 200, and loses 500
					// top power. A blocker 30 below is pushed 85 left and loses 200, unless it is
					// within 5000 after RunDistance[3].
					if (CheckHorseTooSlow(Ln_HorseNO, 130)) {
						RunV.gRacRunVer[Ln_HorseNO] = 800;
						RunV.gRacRunHor[Ln_HorseNO] = RunV.gRacRunHor[Ln_HorseNO] - 200;
						ReduceTopPower(Ln_HorseNO, 500);
					} else if (CheckHorseTooSlow(Ln_HorseNO, 30)) {
						Lf_RemindLeft2 = 85;
						if (!(RunV.gRacRunHor[Ln_HorseNO] >= RunV.gRacRunDistance[3] && RunV.gRacRunHor[Ln_HorseNO] <= RunV.gRacRunDistance[3] + 5000)) {
							ReduceTopPower(Ln_HorseNO, 200);
						}
						
					}
					
				}
				
			} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart && RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd - 5000) {
				//LP
				if (CheckHorseTooSlow(Ln_HorseNO, 50)) {
					// From ControlLFStart to 5000 before ControlLFEnd, a blocker 50 below target
					// is moved to Ver 1800, set back 300, and loses 500 top power.
					RunV.gRacRunVer[Ln_HorseNO] = 1800;
					RunV.gRacRunHor[Ln_HorseNO] = RunV.gRacRunHor[Ln_HorseNO] - 300;
					ReduceTopPower(Ln_HorseNO, 500);
				}
			}
			
			if (!(Lf_RemindLeft <= 0)) {
				// The share amount/RunCount×RemindCount is added now, and BalanceLeftRight nets it
				// against any pending right amount. The rest goes to RemindLeftNext unless that
				// already holds more. Example: 60 with a count of 30 and RemindCount 5 adds 10 now
				// and leaves 50.
				Lf_Temp = Lf_RemindLeft/RunV.gRacRunCount*RunV.gRacRunRemindCount[lHorseNo];
				RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + Lf_Temp;
				BalanceLeftRight(lHorseNo);
				if (!(RunV.gRacRunRemindLeftNext[lHorseNo] >= Lf_RemindLeft - Lf_Temp)) {
					RunV.gRacRunRemindLeftNext[lHorseNo] = Lf_RemindLeft - Lf_Temp;
				}
				
				RunV.gRacRunCamLeftBoom[lHorseNo] = 2;
			} else if (!(Lf_RemindRight <= 0)) {
				Lf_Temp = Lf_RemindRight/RunV.gRacRunCount*RunV.gRacRunRemindCount[lHorseNo];
				RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + Lf_Temp;
				BalanceLeftRight(lHorseNo);
				if (!(RunV.gRacRunRemindRightNext[lHorseNo] >= Lf_RemindRight - Lf_Temp)) {
					RunV.gRacRunRemindRightNext[lHorseNo] = Lf_RemindRight - Lf_Temp;
				}
				
				RunV.gRacRunCamRightBoom[lHorseNo] = 2;
			}
			
			// Pushes on the blocker are applied the same way to the blocker's own fields, so one
			// call can queue moves for both horses.
			if (!(Lf_RemindLeft2 <= 0)) {
				Lf_Temp = Lf_RemindLeft2/RunV.gRacRunCount*RunV.gRacRunRemindCount[Ln_HorseNO];
				RunV.gRacRunRemindLeft[Ln_HorseNO] = RunV.gRacRunRemindLeft[Ln_HorseNO] + Lf_Temp;
				BalanceLeftRight(Ln_HorseNO);
				if (!(RunV.gRacRunRemindLeftNext[Ln_HorseNO] >= Lf_RemindLeft2 - Lf_Temp)) {
					RunV.gRacRunRemindLeftNext[Ln_HorseNO] = Lf_RemindLeft2 - Lf_Temp;
				}
				
				RunV.gRacRunCamLeftBoom[Ln_HorseNO] = 2;
			} else if (!(Lf_Remind <= 0)) {
				Lf_Temp = Lf_Remind/RunV.gRacRunCount*RunV.gRacRunRemindCount[Ln_HorseNO];
				RunV.gRacRunRemindRight[Ln_HorseNO] = RunV.gRacRunRemindRight[Ln_HorseNO] + Lf_Temp;
				BalanceLeftRight(Ln_HorseNO);
				if (!(RunV.gRacRunRemindRightNext[Ln_HorseNO] >= Lf_Remind - Lf_Temp)) {
					RunV.gRacRunRemindRightNext[Ln_HorseNO] = Lf_Remind - Lf_Temp;
				}
				
				RunV.gRacRunCamRightBoom[Ln_HorseNO] = 2;
			}
			
		}
		
		// The forward step comes after the sideways queueing, and a fully blocked horse does not
		// move.
		if (!(Ln_MoveSpeed <= 0)) {
			RunV.gRacRunHor[lHorseNo] = RunV.gRacRunHor[lHorseNo] + Ln_MoveSpeed;
		}
		
		if (lMove - Ln_MoveSpeed > 15 && Lb_AddDefaultIcon) {
			RunV.gRacRunImageNo[lHorseNo] = 4;
		}
		
	}
	
	/// <summary>
	/// Returns how far this horse can move forward, up to lMove, before its nose comes within 1 of
	/// the tail of a horse ahead in an overlapping lane. lAdjVer shifts this horse's own lane for
	/// the test. Only horses whose tail lies ahead of this nose and within lMove count. Example:
	/// nose 5000 and another horse's nose 5300 with width 200 put its tail at 5100, so a move of
	/// 150 is cut to 99.
	/// </summary>
	public static long CheckFrontHorse(int lHorseNo, int lMove, int lAdjVer) {
		int Ln_Horse = 0;
		int Ln_MoveSpeed;
		Ln_MoveSpeed = 0;
		float Lf_CurrentHor, Lf_CurrentHor2;
		Lf_CurrentHor = 0;
		Lf_CurrentHor2 = 0;
		float Lf_CurrentVer;
		Lf_CurrentVer = 0;
		float Lf_CurrentVer2;
		Lf_CurrentVer2 = 0;
		float Lf_CheckHor;
		Lf_CheckHor = 0;
		float Lf_CheckHor2;
		Lf_CheckHor2 = 0;
		float Lf_CheckVer;
		Lf_CheckVer = 0;
		float Lf_CheckVer2;
		Lf_CheckVer2 = 0;
		
		Ln_MoveSpeed = lMove;
		Lf_CurrentHor = RunV.gRacRunHor[lHorseNo];
		Lf_CurrentHor2 = Lf_CurrentHor - RunV.gRunHorseActualWidth;
		Lf_CurrentVer = RunV.gRacRunVer[lHorseNo] + lAdjVer;
		Lf_CurrentVer2 = Lf_CurrentVer + RunV.gRunHorseActualHeight;
		
		// The outputs are reset on every call, so 0 afterwards means nothing limited the move.
		CheckFrontHorse_HorseNo = 0;
		CheckFrontHorse_NoofHorse = 0;
		
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Horse = Ln_Index;
			if (lHorseNo != Ln_Horse) {
				Lf_CheckHor = RunV.gRacRunHor[Ln_Horse];
				Lf_CheckHor2 = Lf_CheckHor - RunV.gRunHorseActualWidth;
				Lf_CheckVer = RunV.gRacRunVer[Ln_Horse];
				Lf_CheckVer2 = Lf_CheckVer + RunV.gRunHorseActualHeight;
				if (!(Lf_CheckVer > Lf_CurrentVer2) && Lf_CheckVer2 >= Lf_CurrentVer || !(Lf_CurrentVer > Lf_CheckVer2) && !(Lf_CurrentVer2 < Lf_CheckVer)) {
					// A horse whose tail is at or behind this nose, such as one running alongside,
					// is ignored.
					if (!(Lf_CurrentHor + lMove < Lf_CheckHor2) && !(Lf_CurrentHor >= Lf_CheckHor2)) {
						if (!(Ln_MoveSpeed <= Lf_CheckHor2 - Lf_CurrentHor - 1)) {
							Ln_MoveSpeed = (int) (Lf_CheckHor2 - Lf_CurrentHor - 1);
							// Overlapping bodies would give a negative gap, so it is floored at 0.
							if (Ln_MoveSpeed < 0) Ln_MoveSpeed = 0;
							CheckFrontHorse_HorseNo = Ln_Horse;
						}
						
						// The count includes horses in range that did not tighten the limit.
						CheckFrontHorse_NoofHorse++;
					}
					
				}
				
			}
			
		}
		
		return Ln_MoveSpeed;
	}
	
	/// <summary>
	/// True when any other horse in an overlapping lane has a strictly larger Hor, at any distance.
	/// The loop stops at the first one found.
	/// </summary>
	public static bool CheckFrontHaveHorse(int lHorseNo) {
		int Ln_Horse = 0;
		float Lf_CurrentVer;
		Lf_CurrentVer = 0;
		float Lf_CurrentVer2;
		Lf_CurrentVer2 = 0;
		float Lf_CheckVer;
		Lf_CheckVer = 0;
		float Lf_CheckVer2;
		Lf_CheckVer2 = 0;
		bool Lb_Break;
		Lb_Break = false;
		
		Lf_CurrentVer = RunV.gRacRunVer[lHorseNo];
		Lf_CurrentVer2 = Lf_CurrentVer + RunV.gRunHorseActualHeight;
		
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Horse = Ln_Index;
			if (lHorseNo != Ln_Horse) {
				Lf_CheckVer = RunV.gRacRunVer[Ln_Horse];
				Lf_CheckVer2 = Lf_CheckVer + RunV.gRunHorseActualHeight;
				if (!(Lf_CheckVer > Lf_CurrentVer2) && Lf_CheckVer2 >= Lf_CurrentVer || !(Lf_CurrentVer > Lf_CheckVer2) && !(Lf_CurrentVer2 < Lf_CheckVer)) {
					if (!(RunV.gRacRunHor[Ln_Horse] <= RunV.gRacRunHor[lHorseNo])) {
						Lb_Break = true;
						break;
					}
					
				}
				
			}
			
		}
		
		return Lb_Break;
	}
	
	/// <summary>
	/// Moves a horse right, lowering Ver, by up to lMove. With only the course limit in the way it
	/// takes the full move, or takes a partial move only when lReducePower is set, which adds 3 to
	/// NoofRightBoom; otherwise it stays put. With a horse in the way it moves as far as it can,
	/// unless it is 30 below target itself. It then bumps that horse right by 0.8, 0.9 or 1.0 of
	/// lMove as it is 100 or more lighter, within 100, or 101 or more heavier.
	/// </summary>
	public static void HorseRightMove(int lHorseNo, int lMove, bool lReducePower) {
		float Lf_MoveSpeed = 0;
		float Lf_TempSpeed = 0;
		int Ln_HorseNo;
		Ln_HorseNo = 0;
		float Lf_Remind = 0;
		Lf_MoveSpeed = CheckRightHorse(lHorseNo, lMove);
		Ln_HorseNo = CheckRightHorse_HorseNo;
		if (Ln_HorseNo == 0) {
			if (Lf_MoveSpeed == lMove) {
				RunV.gRacRunVer[lHorseNo] = RunV.gRacRunVer[lHorseNo] - Lf_MoveSpeed;
			} else {
				if (lReducePower) {
					RunV.gRacRunNoofRightBoom[lHorseNo] = RunV.gRacRunNoofRightBoom[lHorseNo] + 3;
					RunV.gRacRunVer[lHorseNo] = RunV.gRacRunVer[lHorseNo] - Lf_MoveSpeed;
					RunV.gRacRunCamRightBoom[lHorseNo] = 2;
				}
				
			}
			
		} else {
			if (!CheckHorseTooSlow(lHorseNo, 30)) {
				RunV.gRacRunVer[lHorseNo] = RunV.gRacRunVer[lHorseNo] - Lf_MoveSpeed;
				if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] <= -100) {
					Lf_Remind = PubF.Int((object) ((lMove*0.8f)));
					RunV.gRacRunCamRightBoom[lHorseNo] = 2;
					RunV.gRacRunCamRightBoom[Ln_HorseNo] = 4;
				} else if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] >= -100 && RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] <= 100) {
					Lf_Remind = PubF.Int((object) ((lMove*0.9f)));
					RunV.gRacRunCamRightBoom[lHorseNo] = 3;
					RunV.gRacRunCamRightBoom[Ln_HorseNo] = 3;
				} else if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] >= 101) {
					Lf_Remind = PubF.Int((object) ((lMove*1)));
					RunV.gRacRunCamRightBoom[lHorseNo] = 4;
					RunV.gRacRunCamRightBoom[Ln_HorseNo] = 2;
				}
				
				// The floor of 1 means a bump always queues at least a small move.
				if (Lf_Remind <= 0) Lf_Remind = 1;
				// The bumped horse is pushed only when it has no pending left amount and is past
				// ControlLFStart.
				if (RunV.gRacRunRemindLeft[Ln_HorseNo] == 0 && RunV.gRacRunHor[Ln_HorseNo] > RunV.gRacControlLFStart) {
					Lf_TempSpeed = Lf_Remind/RunV.gRacRunCount*RunV.gRacRunRemindCount[Ln_HorseNo];
					RunV.gRacRunRemindRight[Ln_HorseNo] = RunV.gRacRunRemindRight[Ln_HorseNo] + Lf_TempSpeed;
					BalanceLeftRight(Ln_HorseNo);
					if (!(RunV.gRacRunRemindRightNext[Ln_HorseNo] >= Lf_Remind - Lf_TempSpeed)) {
						RunV.gRacRunRemindRightNext[Ln_HorseNo] = Lf_Remind - Lf_TempSpeed;
					}
					
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Returns how far this horse can move right, up to lMove, without overlapping a horse
	/// alongside or going below gRunRaceCourseTop. Only horses whose bodies overlap along the
	/// course are checked. A horse blocks when the lane at the full move overlaps it. For a move
	/// longer than one body height, it also blocks when the lane one height over overlaps it, so a
	/// long move cannot pass over a horse.
	/// </summary>
	public static int CheckRightHorse(int lHorseNo, int lMove) {
		int Ln_Count = 0;
		int Ln_MoveSpeed;
		Ln_MoveSpeed = 0;
		float Lf_CurrentHor = 0;
		float Lf_CurrentHor2 = 0;
		float Lf_CurrentVer = 0;
		float Lf_CurrentVer2 = 0;
		float Lf_CheckHor = 0;
		float Lf_CheckHor2 = 0;
		float Lf_CheckVer = 0;
		float Lf_CheckVer2 = 0;
		bool Lb_Break;
		Lb_Break = false;
		
		Lf_CurrentHor = RunV.gRacRunHor[lHorseNo];
		Lf_CurrentHor2 = Lf_CurrentHor - RunV.gRunHorseActualWidth;
		Lf_CurrentVer = RunV.gRacRunVer[lHorseNo];
		Lf_CurrentVer2 = Lf_CurrentVer + RunV.gRunHorseActualHeight;
		Ln_MoveSpeed = lMove;
		CheckRightHorse_HorseNo = 0;
		CheckRightHorse_NoofHorse = 0;
		
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			if (lHorseNo != Ln_Count) {
				Lf_CheckHor = RunV.gRacRunHor[Ln_Count];
				Lf_CheckHor2 = Lf_CheckHor - RunV.gRunHorseActualWidth;
				Lf_CheckVer = RunV.gRacRunVer[Ln_Count];
				Lf_CheckVer2 = Lf_CheckVer + RunV.gRunHorseActualHeight;
				if (!(Lf_CheckHor2 > Lf_CurrentHor) && Lf_CheckHor >= Lf_CurrentHor2 || !(Lf_CurrentHor2 > Lf_CheckHor) && !(Lf_CurrentHor < Lf_CheckHor2)) {
					Lb_Break = false;
					if (!(Lf_CurrentVer - Ln_MoveSpeed > Lf_CheckVer2) && !(Lf_CurrentVer2 - Ln_MoveSpeed < Lf_CheckVer)) {
						Lb_Break = true;
					}
					
					if (Lb_Break == false && !(Ln_MoveSpeed <= RunV.gRunHorseActualHeight) && !(Lf_CurrentVer - RunV.gRunHorseActualHeight > Lf_CheckVer2) && !(Lf_CurrentVer2 - RunV.gRunHorseActualHeight < Lf_CheckVer)) {
						Lb_Break = true;
					}
					
					if (Lb_Break == true && !(Ln_MoveSpeed <= Lf_CurrentVer - (Lf_CheckVer2 + 1))) {
						// The move stops 1 short of the other horse's far edge. Own Ver 300,
						// another at 150 and height 80 give 300-231, which is 69.
						Ln_MoveSpeed = (int) (Lf_CurrentVer - (Lf_CheckVer2 + 1));
						if (Ln_MoveSpeed < 0) Ln_MoveSpeed = 0;
						CheckRightHorse_HorseNo = Ln_Count;
						CheckRightHorse_NoofHorse++;
					}
					
				}
				
			}
			
		}
		
		// Course limit: from Ver 150 with gRunRaceCourseTop 100, a move of 80 becomes 50.
		if (!(Lf_CurrentVer - Ln_MoveSpeed > RunV.gRunRaceCourseTop) && !(Ln_MoveSpeed <= Lf_CurrentVer - RunV.gRunRaceCourseTop)) {
			Ln_MoveSpeed = (int) (Lf_CurrentVer - RunV.gRunRaceCourseTop);
		}
		
		return Ln_MoveSpeed;
	}
	
	public static float CheckHorseBoomLR(int lHorseNo) {
		return 0.5f + RunV.gRacHORBoomLR[lHorseNo]/100/2;
	}
	
	/// <summary>
	/// Nets a horse's opposite pending amounts: the larger keeps the difference and the smaller
	/// goes to 0. It then splits each remainder into a whole per-step amount and a leftover over
	/// RemindCount steps. Example: left 50 and right 20 with RemindCount 8 leave left 30, a step of
	/// 3 and a leftover of 6. Equal amounts on both sides are left as they are.
	/// </summary>
	public static void BalanceLeftRight(int lHorseNo) {
		if (!(RunV.gRacRunRemindLeft[lHorseNo] <= 0) && !(RunV.gRacRunRemindRight[lHorseNo] <= 0)) {
			if (!(RunV.gRacRunRemindLeft[lHorseNo] <= RunV.gRacRunRemindRight[lHorseNo])) {
				RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] - RunV.gRacRunRemindRight[lHorseNo];
				RunV.gRacRunRemindRight[lHorseNo] = 0;
			} else if (!(RunV.gRacRunRemindRight[lHorseNo] <= RunV.gRacRunRemindLeft[lHorseNo])) {
				RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] - RunV.gRacRunRemindLeft[lHorseNo];
				RunV.gRacRunRemindLeft[lHorseNo] = 0;
			}
			
		}
		
		if (!(RunV.gRacRunRemindLeft[lHorseNo] <= 0)) {
			RunV.gRacRunRemindLeftFlag[lHorseNo] = PubF.Int((object) ((RunV.gRacRunRemindLeft[lHorseNo]/RunV.gRacRunRemindCount[lHorseNo])));
			RunV.gRacRunRemindLeftMod[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
		} else {
			RunV.gRacRunRemindLeftFlag[lHorseNo] = 0;
			RunV.gRacRunRemindLeftMod[lHorseNo] = 0;
		}
		
		if (!(RunV.gRacRunRemindRight[lHorseNo] <= 0)) {
			RunV.gRacRunRemindRightFlag[lHorseNo] = PubF.Int((object) ((RunV.gRacRunRemindRight[lHorseNo]/RunV.gRacRunRemindCount[lHorseNo])));
			RunV.gRacRunRemindRightMod[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
		} else {
			RunV.gRacRunRemindRightFlag[lHorseNo] = 0;
			RunV.gRacRunRemindRightMod[lHorseNo] = 0;
		}
		
	}
	
	/// <summary>
	/// Moves a horse left, raising Ver, as the counterpart of HorseRightMove. A partial move
	/// against the course limit with lReducePower adds 3 to NoofLeftBoom and costs 50 top power,
	/// and CamLeftBoom is set either way. Against a horse it always moves as far as it can. It
	/// bumps that horse left by 0.4, 0.6 or 0.8 of lMove by weight between ControlLFStart and
	/// RunDistance[4], and by 0.8, 1.0 or 1.2 elsewhere.
	/// </summary>
	public static void HorseLeftMove(int lHorseNo, int lMove, bool lReducePower) {
		float Lf_MoveSpeed = 0;
		float Lf_TempSpeed = 0;
		int Ln_HorseNo;
		Ln_HorseNo = 0;
		float Lf_Remind = 0;
		
		Lf_MoveSpeed = CheckLeftHorse(lHorseNo, lMove);
		
		Ln_HorseNo = CheckLeftHorse_HorseNo;
		if (Ln_HorseNo == 0) {
			if (Lf_MoveSpeed == lMove) {
				RunV.gRacRunVer[lHorseNo] = RunV.gRacRunVer[lHorseNo] + Lf_MoveSpeed;
			} else {
				if (lReducePower) {
					RunV.gRacRunNoofLeftBoom[lHorseNo] = RunV.gRacRunNoofLeftBoom[lHorseNo] + 3;
					RunV.gRacRunVer[lHorseNo] = RunV.gRacRunVer[lHorseNo] + Lf_MoveSpeed;
					ReduceTopPower(lHorseNo, 50);
				}
				
				RunV.gRacRunCamLeftBoom[lHorseNo] = 2;
			}
			
		} else {
			RunV.gRacRunVer[lHorseNo] = RunV.gRacRunVer[lHorseNo] + Lf_MoveSpeed;
			if (!(RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) && !(RunV.gRacRunHor[lHorseNo] > RunV.gRacRunDistance[4])) {
				if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] <= -100) {
					Lf_Remind = PubF.Int((object) ((lMove*0.4f)));
					RunV.gRacRunCamLeftBoom[lHorseNo] = 4;
					RunV.gRacRunCamLeftBoom[Ln_HorseNo] = 2;
				} else if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] >= -100 && RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] <= 100) {
					Lf_Remind = PubF.Int((object) ((lMove*0.6f)));
					RunV.gRacRunCamLeftBoom[lHorseNo] = 3;
					RunV.gRacRunCamLeftBoom[Ln_HorseNo] = 3;
				} else if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] >= 101) {
					Lf_Remind = PubF.Int((object) ((lMove*0.8f)));
					RunV.gRacRunCamLeftBoom[lHorseNo] = 2;
					RunV.gRacRunCamLeftBoom[Ln_HorseNo] = 4;
				}
				
			} else {
				if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] <= -100) {
					Lf_Remind = PubF.Int((object) ((lMove*0.8f)));
					RunV.gRacRunCamLeftBoom[lHorseNo] = 4;
					RunV.gRacRunCamLeftBoom[Ln_HorseNo] = 2;
				} else if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] >= -100 && RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] <= 100) {
					Lf_Remind = PubF.Int((object) ((lMove*1)));
					RunV.gRacRunCamLeftBoom[lHorseNo] = 3;
					RunV.gRacRunCamLeftBoom[Ln_HorseNo] = 3;
				} else if (RunV.gRacHORWeight[lHorseNo] - RunV.gRacHORWeight[Ln_HorseNo] >= 101) {
					Lf_Remind = PubF.Int((object) ((lMove*1.2f)));
					RunV.gRacRunCamLeftBoom[lHorseNo] = 2;
					RunV.gRacRunCamLeftBoom[Ln_HorseNo] = 4;
				}
				
			}
			
			if (Lf_Remind == 0) Lf_Remind = 1;
			// Past ControlLFStart the push is netted against a pending right amount. Before that,
			// the pending right amount is cleared first, and RightNext is cleared whenever
			// LeftNext is raised.
			if (RunV.gRacRunHor[Ln_HorseNo] > RunV.gRacControlLFStart) {
				Lf_TempSpeed = Lf_Remind/RunV.gRacRunCount*RunV.gRacRunRemindCount[Ln_HorseNo];
				RunV.gRacRunRemindLeft[Ln_HorseNo] = RunV.gRacRunRemindLeft[Ln_HorseNo] + Lf_TempSpeed;
				BalanceLeftRight(Ln_HorseNo);
				if (!(RunV.gRacRunRemindLeftNext[Ln_HorseNo] >= Lf_Remind - Lf_TempSpeed)) {
					RunV.gRacRunRemindLeftNext[Ln_HorseNo] = Lf_Remind - Lf_TempSpeed;
				}
				
			} else {
				Lf_TempSpeed = Lf_Remind/RunV.gRacRunCount*RunV.gRacRunRemindCount[Ln_HorseNo];
				RunV.gRacRunRemindLeft[Ln_HorseNo] = RunV.gRacRunRemindLeft[Ln_HorseNo] + Lf_TempSpeed;
				RunV.gRacRunRemindRight[Ln_HorseNo] = 0;
				BalanceLeftRight(Ln_HorseNo);
				if (!(RunV.gRacRunRemindLeftNext[Ln_HorseNo] >= Lf_Remind - Lf_TempSpeed)) {
					RunV.gRacRunRemindLeftNext[Ln_HorseNo] = Lf_Remind - Lf_TempSpeed;
					RunV.gRacRunRemindRightNext[Ln_HorseNo] = 0;
				}
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Mirrors CheckRightHorse for moves left. The move stops 1 short of the other horse's near
	/// edge, and this horse's far edge, Ver plus height, may not pass gRunRaceCourseBottom.
	/// </summary>
	public static int CheckLeftHorse(int lHorseNo, int lMove) {
		int Ln_Count = 0;
		int Ln_MoveSpeed = 0;
		float Lf_CurrentHor = 0;
		float Lf_CurrentHor2 = 0;
		float Lf_CurrentVer = 0;
		float Lf_CurrentVer2 = 0;
		float Lf_CheckHor = 0;
		float Lf_CheckHor2 = 0;
		float Lf_CheckVer = 0;
		float Lf_CheckVer2 = 0;
		bool Lb_Break;
		Lb_Break = false;
		
		Lf_CurrentHor = RunV.gRacRunHor[lHorseNo];
		Lf_CurrentHor2 = Lf_CurrentHor - RunV.gRunHorseActualWidth;
		Lf_CurrentVer = RunV.gRacRunVer[lHorseNo];
		Lf_CurrentVer2 = Lf_CurrentVer + RunV.gRunHorseActualHeight;
		Ln_MoveSpeed = lMove;
		
		CheckLeftHorse_HorseNo = 0;
		CheckLeftHorse_NoofHorse = 0;
		
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			if (lHorseNo != Ln_Count) {
				Lf_CheckHor = RunV.gRacRunHor[Ln_Count];
				Lf_CheckHor2 = Lf_CheckHor - RunV.gRunHorseActualWidth;
				Lf_CheckVer = RunV.gRacRunVer[Ln_Count];
				Lf_CheckVer2 = Lf_CheckVer + RunV.gRunHorseActualHeight;
				if (!(Lf_CheckHor2 > Lf_CurrentHor) && Lf_CheckHor >= Lf_CurrentHor2 || !(Lf_CurrentHor2 > Lf_CheckHor) && !(Lf_CurrentHor < Lf_CheckHor2)) {
					Lb_Break = false;
					if (!(Lf_CurrentVer2 + Ln_MoveSpeed < Lf_CheckVer) && !(Lf_CurrentVer + Ln_MoveSpeed > Lf_CheckVer2)) {
						Lb_Break = true;
					}
					
					if (Lb_Break == false && !(Ln_MoveSpeed <= RunV.gRunHorseActualHeight) && !(Lf_CurrentVer2 + RunV.gRunHorseActualHeight < Lf_CheckVer) && !(Lf_CurrentVer + RunV.gRunHorseActualHeight > Lf_CheckVer2)) {
						Lb_Break = true;
					}
					
					if (Lb_Break == true && !(Ln_MoveSpeed <= Lf_CheckVer - (Lf_CurrentVer2 + 1))) {
						// Example: own Ver 300, height 80 and another horse at 420 give 420-381,
						// which is 39.
						Ln_MoveSpeed = (int) (Lf_CheckVer - (Lf_CurrentVer2 + 1));
						if (Ln_MoveSpeed < 0) Ln_MoveSpeed = 0;
						CheckLeftHorse_HorseNo = Ln_Count;
						CheckLeftHorse_NoofHorse++;
					}
					
				}
				
			}
			
		}
		
		// Course limit: with gRunRaceCourseBottom 2000 and the far edge at 1960, a move of 80
		// becomes 40.
		if (!(Lf_CurrentVer2 + Ln_MoveSpeed < RunV.gRunRaceCourseBottom) && !(Ln_MoveSpeed <= RunV.gRunRaceCourseBottom - Lf_CurrentVer2)) {
			Ln_MoveSpeed = (int) (RunV.gRunRaceCourseBottom - Lf_CurrentVer2);
		}
		
		return Ln_MoveSpeed;
	}
	
	/// <summary>
	/// Applies one click. HorseClick_AddSpeed gives the gain, counts the click and queues its
	/// sideways amount. The gain is stored in ClickFlag and added to the speed, with the ceiling
	/// raised by the same gain. In the last stretch, a user horse whose raised ceiling reaches
	/// MaxSpeed gets gRacRunWind set once by its AvgPos: 2 at P3, and 4 or 3 at P4 depending on
	/// whether the ceiling equals MaxSpeed.
	/// </summary>
	public static void HorseClick(int lHorseNo, int lLR, int lBigPower) {
		int Ln_AddSpeed;
		Ln_AddSpeed = 0;
		
		Ln_AddSpeed = HorseClick_AddSpeed(lHorseNo, lLR, lBigPower, false);
		
		RunV.gRacRunClickFlag[lHorseNo] = Ln_AddSpeed;
		AddSpeed(lHorseNo, Ln_AddSpeed, RunV.gRacRunCurMaxSpeed[lHorseNo] + Ln_AddSpeed);
		if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4] && RunV.gRacComputerControl[lHorseNo] == false && RunV.gRacRunWind[lHorseNo] == 0 && RunV.gRacRunCurMaxSpeed[lHorseNo] + Ln_AddSpeed >= RunV.gRacHORMaxSpeed[lHorseNo]) {
			if (RunV.gRacRunAvgPos[lHorseNo] == RunV.gRacHORRunningMethodP3[lHorseNo]) {
				RunV.gRacRunWind[lHorseNo] = 2;
			} else if (RunV.gRacRunAvgPos[lHorseNo] == RunV.gRacHORRunningMethodP4[lHorseNo]) {
				if (RunV.gRacRunCurMaxSpeed[lHorseNo] == RunV.gRacHORMaxSpeed[lHorseNo]) {
					RunV.gRacRunWind[lHorseNo] = 4;
				} else {
					RunV.gRacRunWind[lHorseNo] = 3;
				}
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Works out a click's speed gain and sideways amount. The amount comes from Control: 11 to 13
	/// for Control up to 50, falling by 2 per band of 10 to 1 to 3 above 90, with a higher
	/// lBigPower taking the larger value. A value on a band edge, such as 60, falls in the lower
	/// band, and Control outside 0 to 100 gives 0. lCalAddSpeedOnly makes the call an estimate with
	/// nothing counted or queued.
	/// </summary>
	public static int HorseClick_AddSpeed(int lHorseNo, int lLR, int lBigPower, bool lCalAddSpeedOnly) {
		int Ln_AddSpeed;
		Ln_AddSpeed = 0;
		int Ln_ClickLevelFlag;
		Ln_ClickLevelFlag = 0;
		Ln_ClickLevelFlag = 0;
		if (RunV.gRacHORControl[lHorseNo] >= 0 && RunV.gRacHORControl[lHorseNo] <= 50) {
			if (lBigPower == 1) {
				Ln_ClickLevelFlag = 11;
			} else if (lBigPower == 2) {
				Ln_ClickLevelFlag = 12;
			} else {
				Ln_ClickLevelFlag = 13;
			}
			
		} else if (RunV.gRacHORControl[lHorseNo] >= 50 && RunV.gRacHORControl[lHorseNo] <= 60) {
			if (lBigPower == 1) {
				Ln_ClickLevelFlag = 9;
			} else if (lBigPower == 2) {
				Ln_ClickLevelFlag = 10;
			} else {
				Ln_ClickLevelFlag = 11;
			}
			
		} else if (RunV.gRacHORControl[lHorseNo] >= 60 && RunV.gRacHORControl[lHorseNo] <= 70) {
			if (lBigPower == 1) {
				Ln_ClickLevelFlag = 7;
			} else if (lBigPower == 2) {
				Ln_ClickLevelFlag = 8;
			} else {
				Ln_ClickLevelFlag = 9;
			}
			
		} else if (RunV.gRacHORControl[lHorseNo] >= 70 && RunV.gRacHORControl[lHorseNo] <= 80) {
			if (lBigPower == 1) {
				Ln_ClickLevelFlag = 5;
			} else if (lBigPower == 2) {
				Ln_ClickLevelFlag = 6;
			} else {
				Ln_ClickLevelFlag = 7;
			}
			
		} else if (RunV.gRacHORControl[lHorseNo] >= 80 && RunV.gRacHORControl[lHorseNo] <= 90) {
			if (lBigPower == 1) {
				Ln_ClickLevelFlag = 3;
			} else if (lBigPower == 2) {
				Ln_ClickLevelFlag = 4;
			} else {
				Ln_ClickLevelFlag = 5;
			}
			
		} else if (RunV.gRacHORControl[lHorseNo] >= 90 && RunV.gRacHORControl[lHorseNo] <= 100) {
			if (lBigPower == 1) {
				Ln_ClickLevelFlag = 1;
			} else if (lBigPower == 2) {
				Ln_ClickLevelFlag = 2;
			} else {
				Ln_ClickLevelFlag = 3;
			}
			
		}
		
		if (lCalAddSpeedOnly == false) {
			RunV.gRacRunNoofClick[lHorseNo] = RunV.gRacRunNoofClick[lHorseNo] + 1;
		}
		
		// A horse with no top power or no power gains only 1, and each click counts as 4.
		if (RunV.gRacRunCurTopPower[lHorseNo] <= 0 || RunV.gRacRunCurPower[lHorseNo] <= 0) {
			Ln_AddSpeed = 1;
			if (lCalAddSpeedOnly == false) {
				RunV.gRacRunNoofClick[lHorseNo] = RunV.gRacRunNoofClick[lHorseNo] + 3;
			}
			
		} else {
			// The base gain is TopAddSpeed less 12-AvgPos. Example: TopAddSpeed 29 with AvgPos 5
			// starts at 22, and being at P2 adds 20 for 42.
			Ln_AddSpeed = (int) (RunV.gRacRunTopAddSpeed[lHorseNo] - (12 - RunV.gRacRunAvgPos[lHorseNo]));
			
			// AvgPos 0, its value after CalHorseRunningValue, gets no place bonus.
			if (RunV.gRacRunAvgPos[lHorseNo] > 0) {
				if (RunV.gRacRunAvgPos[lHorseNo] < RunV.gRacHORRunningMethodP1[lHorseNo]) {
					// Ahead of P1 the bonus falls by 2 per place, so two places ahead gives 11.
					Ln_AddSpeed = (int) (Ln_AddSpeed + (15 - (RunV.gRacHORRunningMethodP1[lHorseNo] - RunV.gRacRunAvgPos[lHorseNo])*2));
				} else if (RunV.gRacRunAvgPos[lHorseNo] == RunV.gRacHORRunningMethodP1[lHorseNo]) {
					Ln_AddSpeed = Ln_AddSpeed + 18;
				} else if (RunV.gRacRunAvgPos[lHorseNo] == RunV.gRacHORRunningMethodP2[lHorseNo]) {
					Ln_AddSpeed = Ln_AddSpeed + 20;
				} else if (RunV.gRacRunAvgPos[lHorseNo] == RunV.gRacHORRunningMethodP3[lHorseNo]) {
					Ln_AddSpeed = Ln_AddSpeed + 22;
				} else if (RunV.gRacRunAvgPos[lHorseNo] == RunV.gRacHORRunningMethodP4[lHorseNo]) {
					Ln_AddSpeed = Ln_AddSpeed + 24;
				} else if (RunV.gRacHORRunningMethodP3[lHorseNo] == 0) {
					Ln_AddSpeed = Ln_AddSpeed + 20;
				} else if (RunV.gRacHORRunningMethodP4[lHorseNo] == 0) {
					Ln_AddSpeed = Ln_AddSpeed + 22;
				} else {
					Ln_AddSpeed = Ln_AddSpeed + 22;
				}
				
			}
			
			if (Ln_AddSpeed < 5) {
				Ln_AddSpeed = 5;
			}
			
			
		}
		
		//加速x夠
		if (lLR == 1) {
			// An lLR of 1 queues the amount to the left; any other value queues it to the right.
			if (Ln_ClickLevelFlag > 0) {
				if (lCalAddSpeedOnly == false) {
					RunV.gRacRunRemindLeftNext[lHorseNo] = RunV.gRacRunRemindLeftNext[lHorseNo] + Ln_ClickLevelFlag;
				}
				
				// Too little room for the amount cuts the gain to three quarters in integer
				// arithmetic, so 42 becomes 31.
				if (CheckLeftHorse(lHorseNo, Ln_ClickLevelFlag) < Ln_ClickLevelFlag) {
					Ln_AddSpeed = (int) (PubF.Int((object) ((Ln_AddSpeed*3/4))));
				}
				
			}
			
		} else {
			if (Ln_ClickLevelFlag > 0) {
				if (lCalAddSpeedOnly == false) {
					RunV.gRacRunRemindRightNext[lHorseNo] = RunV.gRacRunRemindRightNext[lHorseNo] + Ln_ClickLevelFlag;
				}
				
				if (CheckRightHorse(lHorseNo, Ln_ClickLevelFlag) < Ln_ClickLevelFlag) {
					Ln_AddSpeed = (int) (PubF.Int((object) ((Ln_AddSpeed*3/4))));
				}
				
			}
			
		}
		
		return Ln_AddSpeed;
	}
	
	/// <summary>
	/// Returns a horse's place by Hor: 1 plus each horse further ahead, with a tie going to the
	/// lower horse number. Example: horses 2 and 5 level in front give horse 2 place 1 and horse 5
	/// place 2.
	/// </summary>
	public static int SortHorseHOR(int lHorseNo) {
		int Ln_Hor;
		Ln_Hor = 0;
		int Ln_Count;
		Ln_Count = 0;
		Ln_Hor = 1;
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			if (lHorseNo != Ln_Count) {
				if (!(RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunHor[Ln_Count])) {
					Ln_Hor++;
				} else if (RunV.gRacRunHor[lHorseNo] == RunV.gRacRunHor[Ln_Count] && lHorseNo > Ln_Count) {
					Ln_Hor++;
				}
				
			}
			
		}
		
		return Ln_Hor;
	}
	
	/// <summary>
	/// Returns the number of the horse in place lNo by asking SortHorseHOR about each horse, or 1
	/// when no horse holds that place.
	/// </summary>
	public static int FindHorsePos(int lNo) {
		int Ln_Pos;
		Ln_Pos = 0;
		int Ln_Count;
		Ln_Count = 0;
		Ln_Pos = 1;
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			if (SortHorseHOR(Ln_Count) == lNo) {
				Ln_Pos = Ln_Count;
				break;
			}
			
		}
		
		return Ln_Pos;
	}
	
	/// <summary>
	/// Returns the horse with the highest current speed; a tie keeps the lower number.
	/// </summary>
	public static int FindTheFastestHorseNo() {
		int Ln_Pos;
		Ln_Pos = 0;
		int Ln_Count;
		Ln_Count = 0;
		Ln_Pos = 1;
		for (int Ln_Index = 2; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			if (!(RunV.gRacRunCurSpeed[Ln_Count] <= RunV.gRacRunCurSpeed[Ln_Pos])) {
				Ln_Pos = Ln_Count;
			}
			
		}
		
		return Ln_Pos;
	}
	
	
	/// <summary>
	/// Fills slot lHorseNo with a computer horse for the current race: fixed identity fields and
	/// blank colours, points drawn by class, a running method, speeds, abilities and weights. The
	/// random helpers report through static fields, so each output is copied right after its call.
	/// Race class and distance are read from gRacClass and gRacDistance.
	/// </summary>
	public static void getComputerHorse(int lHorseNo, int lClass, float lDistance) {
		RunV.gRacComputerControl[lHorseNo] = true;
		RunV.gRacUserID[lHorseNo] = 0;
		RunV.gRacUserName[lHorseNo] = "電腦控制";
		RunV.gRacUserJockeyID[lHorseNo] = 0;
		RunV.gRacUserJockeyName[lHorseNo] = string.Empty;
		RunV.gRacUserJockeyLevel[lHorseNo] = 3;
		RunV.gRacUserJockeyRM1[lHorseNo] = 0;
		RunV.gRacUserJockeyRM2[lHorseNo] = 0;
		RunV.gRacUserJockeyRM3[lHorseNo] = 0;
		RunV.gRacUserJockeyRM4[lHorseNo] = 0;
		RunV.gRacUserJockeyGrade[lHorseNo] = 0;
		
		RunV.gRacUserAction[lHorseNo] = string.Empty;
		RunV.gRacUserActionPrev[lHorseNo] = string.Empty;
		RunV.gRacUserActionStore[lHorseNo] = string.Empty;
		RunV.gRacRunClickFlag[lHorseNo] = 0;
		
		RunV.gRacHORID[lHorseNo] = 0;
		RunV.gRacHORName[lHorseNo] = "電腦馬";
		
		// Classes 6 to 9 get points in ranges 20 wide: 80 to 99, 100 to 119, and 120 to 139 for 8
		// and 9. Any other class leaves the slot's previous points.
		int Ln_Class = RunV.gRacClass;
		if (Ln_Class == 8 || Ln_Class == 9) {
			RunV.gRacHORPoint[lHorseNo] = (int) (PubF.Int((object) (PubF.Rnd()*20)) + 120);
		}
		else if (Ln_Class == 7) {
			RunV.gRacHORPoint[lHorseNo] = (int) (PubF.Int((object) (PubF.Rnd()*20)) + 100);
		}
		else if (Ln_Class == 6) {
			RunV.gRacHORPoint[lHorseNo] = (int) (PubF.Int((object) (PubF.Rnd()*20)) + 80);
		}
			
		//End Switch
		
		RunV.gRacHORClass[lHorseNo] = RunV.gRacClass;
		
		// The running method must be drawn before its place list, which is chosen from the
		// method's first digit.
		getRNDRunningMethod(RunV.gRacClass);
		RunV.gRacHORRunningMethod[lHorseNo] = getRNDRunningMethod_RunningMethod;
		RunV.gRacHORTopSpeed[lHorseNo] = getRNDRunningMethod_TopSpeed;
		RunV.gRacHORRunningMethodPos[lHorseNo] = getRNDRunningMethodPos(RunV.gRacClass, RunV.gRacHORRunningMethod[lHorseNo]);
		RunV.gRacHORGoodGreenDistance[lHorseNo] = string.Empty;
		RunV.gRacHORGoodDirtDistance[lHorseNo] = string.Empty;
		RunV.gRacHORGoodRaceNo[lHorseNo] = string.Empty;
		RunV.gRacHORGoodRM[lHorseNo] = string.Empty;
		RunV.gRacHORDistance[lHorseNo] = RunV.gRacDistance;
		// gRacHORDistance is set just above because this call reads it.
		getRNDHorseSpeed(RunV.gRacClass,(int)RunV.gRacHORDistance[lHorseNo]);
		RunV.gRacHORMinSpeed[lHorseNo] = getRNDHorseSpeed_MinSpeed;
		RunV.gRacHORMaxSpeed[lHorseNo] = getRNDHorseSpeed_MaxSpeed;
		
		RunV.gRacHORGreen[lHorseNo] = getRNDGreen(RunV.gRacClass);
		RunV.gRacHORDirt[lHorseNo] = getRNDDirt(RunV.gRacClass);
		RunV.gRacHORRain[lHorseNo] = getRNDRain(RunV.gRacClass);
		RunV.gRacHORHR[lHorseNo] = 1;
		RunV.gRacHORHair[lHorseNo] = 1;
		getRNDHA(RunV.gRacClass);
		RunV.gRacHORHA[lHorseNo] = getRNDHA_HA;
		RunV.gRacHORHB[lHorseNo] = getRNDHA_HB;
		RunV.gRacHORHC[lHorseNo] = getRNDHA_HC;
		RunV.gRacHORHD[lHorseNo] = getRNDHA_HD;
		RunV.gRacUserBodyStyle[lHorseNo] = 0;
		RunV.gRacUserBodyColour0[lHorseNo] = 0;
		RunV.gRacUserBodyColour1[lHorseNo] = 0;
		RunV.gRacUserBodyColour2[lHorseNo] = 0;
		
		RunV.gRacUserCapStyle[lHorseNo] = 0;
		RunV.gRacUserCapColour0[lHorseNo] = 0;
		RunV.gRacUserCapColour1[lHorseNo] = 0;
		RunV.gRacUserCapColour2[lHorseNo] = 0;
		
		RunV.gRacUserSleeveStyle[lHorseNo] = 0;
		RunV.gRacUserSleeveColour0[lHorseNo] = 0;
		RunV.gRacUserSleeveColour1[lHorseNo] = 0;
		RunV.gRacUserSleeveColour2[lHorseNo] = 0;
		
		
		RunV.gRacHORAge[lHorseNo] = getRNDAge(RunV.gRacValid);
		RunV.gRacHORComStarting[lHorseNo] = 0;
		// Starting and Control are drawn from 70 to 100, and TurnRound from 80 to 100.
		RunV.gRacHORStarting[lHorseNo] = ((int) ((PubF.Int((object) ((PubF.Rnd()*31))))) + 70);
		RunV.gRacHORControl[lHorseNo] = ((int) ((PubF.Int((object) ((PubF.Rnd()*31))))) + 70);
		RunV.gRacHORTurnRound[lHorseNo] = ((int) ((PubF.Int((object) ((PubF.Rnd()*21))))) + 80);
		RunV.gRacHORSex[lHorseNo] = "M";
		RunV.gRacHORPeriod[lHorseNo] = string.Empty;
		getRNDWeight();
		RunV.gRacHORBWeight1[lHorseNo] = getRNDWeight_BWeight1;
		RunV.gRacHORBWeight2[lHorseNo] = getRNDWeight_BWeight2;
		RunV.gRacHORWeight[lHorseNo] = getRNDWeight_Weight;
		RunV.gRacHORTrain1[lHorseNo] = 0;
		RunV.gRacHORTrain2[lHorseNo] = 0;
		RunV.gRacHORTrain3[lHorseNo] = 0;
		RunV.gRacHORTrain4[lHorseNo] = 0;
		RunV.gRacHORTrain5[lHorseNo] = 0;
		RunV.gRacHORNoofTrain1[lHorseNo] = (long) ((PubF.Int((object) ((PubF.Rnd()*5)))) + 1);
		RunV.gRacHORNoofTrain2[lHorseNo] = (long) ((PubF.Int((object) ((PubF.Rnd()*5)))) + 1);
		RunV.gRacHORAllowTrain[lHorseNo] = 0;
		RunV.gRacHORBAllowTrain[lHorseNo] = 0;
		RunV.gRacHORNoofRace[lHorseNo] = 0;
		RunV.gRacHORG1[lHorseNo] = 0;
		RunV.gRacHORG2[lHorseNo] = 0;
		RunV.gRacHORG3[lHorseNo] = 0;
		RunV.gRacHORClass1[lHorseNo] = 0;
		RunV.gRacHORFirst[lHorseNo] = 0;
		RunV.gRacHORSecond[lHorseNo] = 0;
		RunV.gRacHORThird[lHorseNo] = 0;
		RunV.gRacHORFourth[lHorseNo] = 0;
		RunV.gRacHORLost[lHorseNo] = 0;
		// CalHorseWT reads Point, G1 and First, so it must come after all three are set above.
		RunV.gRacHORWT[lHorseNo] = CalHorseWT(lHorseNo);
		RunV.gRacHORFatherID[lHorseNo] = 0;
		RunV.gRacHORFather[lHorseNo] = string.Empty;
		RunV.gRacHORMotherID[lHorseNo] = 0;
		RunV.gRacHORMother[lHorseNo] = string.Empty;
		RunV.gRacHORResultList[lHorseNo] = string.Empty;
		RunV.gRacHORStatus[lHorseNo] = 2;
		
		RunV.gRacHORGoReduceFlag[lHorseNo] = "00000";
		RunV.gRacHORRunningMethodAdj1[lHorseNo] = 0;
		RunV.gRacHORRunningMethodAdj2[lHorseNo] = 0;
		RunV.gRacHORRunningMethodAdj3[lHorseNo] = 0;
		RunV.gRacHORRunningMethodAdj4[lHorseNo] = 0;
		RunV.gRacHORRunningMethodAdj5[lHorseNo] = 0;
		RunV.gRacRunSelectTrack[lHorseNo] = 0;
	}
	
	
	/// <summary>
	/// Returns the weight to carry: 126 unless gRacWT is 0, and then it depends on class. Class 6
	/// adds half the points above 80 as a whole number, class 7 adds two per G1 and class 8 one per
	/// G1, all within 126 to 135. A class 6 horse with no first place is held to 130. Example:
	/// class 6 with 97 points gives 134, or 130 with no first place.
	/// </summary>
	public static int CalHorseWT(int lHorseNo) {
		int Ln_WT = 126;
		if (RunV.gRacWT == 0) {
			int Ln_Class = RunV.gRacClass;
			if (Ln_Class == 6) {
				if (RunV.gRacHORPoint[lHorseNo] <= 80) {
					Ln_WT = 126;
				} else {
					Ln_WT = (int) (126 + PubF.Int((object) (((RunV.gRacHORPoint[lHorseNo] - 80)/2))));
				}
				
				if (Ln_WT > 135) {
					Ln_WT = 135;
				} else if (Ln_WT < 126) {
					Ln_WT = 126;
				}
				
				if (RunV.gRacHORFirst[lHorseNo] == 0 && Ln_WT > 130) {
					Ln_WT = 130;
				}
				
			}
			else if (Ln_Class == 7) {
				Ln_WT = 126;
				Ln_WT = Ln_WT + (RunV.gRacHORG1[lHorseNo])*2;
				if (Ln_WT > 135) {
					Ln_WT = 135;
				} else if (Ln_WT < 126) {
					Ln_WT = 126;
				}
				
			}
			else if (Ln_Class == 8) {
				Ln_WT = 126;
				Ln_WT = Ln_WT + (RunV.gRacHORG1[lHorseNo]);
				if (Ln_WT > 135) {
					Ln_WT = 135;
				} else if (Ln_WT < 126) {
					Ln_WT = 126;
				}
				
			}
				
			//End Switch
		}
		
		return Ln_WT;
	}
	
	
	/// <summary>
	/// Draws base weights for a computer horse: BWeight1 from 950 to 1149, BWeight2 50 to 200 above
	/// it, and Weight 10 above BWeight1. A BWeight2 no more than 50 above BWeight1 is drawn again
	/// as 50 to 100 above.
	/// </summary>
	public static void getRNDWeight() {
		getRNDWeight_BWeight1 = (int) (950 + PubF.Int((object) (PubF.Rnd()*200)));
		getRNDWeight_BWeight2 = (int) (getRNDWeight_BWeight1 + 50 + PubF.Int((object) (PubF.Rnd()*151)));
		
		if (getRNDWeight_BWeight1 < 950) {
			getRNDWeight_BWeight1 = (int) (950 + PubF.Int((object) (PubF.Rnd()*11)));
		} else if (getRNDWeight_BWeight1 > 1300) {
			getRNDWeight_BWeight1 = (int) (1300 + PubF.Int((object) (PubF.Rnd()*11)));
		}
		
		if (getRNDWeight_BWeight2 <= getRNDWeight_BWeight1 + 50) {
			getRNDWeight_BWeight2 = (int) (getRNDWeight_BWeight1 + 50 + PubF.Int((object) (PubF.Rnd()*51)));
		}
		
		getRNDWeight_Weight = getRNDWeight_BWeight1 + 10;
	}
	
	
	/// <summary>
	/// Appends one replay frame: the Hor, Ver, image and speed of each horse in number order. With
	/// N horses, frame f of horse h sits at index f·N+h-1 in each array, counting from 0, and each
	/// count grows with its array.
	/// </summary>
	public static void StoreReplayStr() {
		int Ln_Count = 0;
		
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			RunV.gRacReplayHorArr.Push(RunV.gRacRunHor[Ln_Count]);
			RunV.gRacReplayHorCount++;
			RunV.gRacReplayVerArr.Push(RunV.gRacRunVer[Ln_Count]);
			RunV.gRacReplayVerCount++;
			RunV.gRacReplayImageNoArr.Push(RunV.gRacRunImageNo[Ln_Count]);
			RunV.gRacReplayImageNoCount++;
			RunV.gRacReplayCurSpeedArr.Push(RunV.gRacRunCurSpeed[Ln_Count]);
			RunV.gRacReplayCurSpeedCount++;
		}
		
	}
	
	/// <summary>
	/// Resets the race clock, the replay arrays and each horse's position before a race, and loads
	/// the item tables. Horses start at Hor 0 in lanes 96 apart by stand number, from Ver 200, or
	/// 1400 on land 1 at 1000. Stand 3 starts at Ver 392.
	/// </summary>
	public static void InitRunVariable() {
		int Ln_Count = 0;
		int Ln_Count2 = 0;
		string Ls_RunningMethod;
		Ls_RunningMethod = string.Empty;
		SetHorseBodyItem();
		RunV.gRacTempResult = 0;
		RunV.gRacTotalTime = 0;
		
		// Index 0 of gRacTime is skipped; slots from 1 up are the sections that CalRacTime fills.
		for (int Ln_Index = 1; Ln_Index < RunV.gRacTime.Length; Ln_Index++) {
			Ln_Count = Ln_Index;
			RunV.gRacTime[Ln_Count] = 0;
			RunV.gRacTimeStr[Ln_Count] = string.Empty;
		}
		
		RunV.gRacReplayHorCount = 0;
		RunV.gRacReplayVerCount = 0;
		RunV.gRacReplayImageNoCount = 0;
		RunV.gRacReplayCurSpeedCount = 0;
		// New arrays are made for each race, so a replay always starts at index 0.
		RunV.gRacReplayHorArr = new UnityScript.Lang.Array();
		RunV.gRacReplayVerArr = new UnityScript.Lang.Array();
		RunV.gRacReplayImageNoArr = new UnityScript.Lang.Array();
		RunV.gRacReplayCurSpeedArr = new UnityScript.Lang.Array();
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count2 = Ln_Index;
			RunV.gRacRunHor[Ln_Count2] = 0;
			
			if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
				RunV.gRacRunVer[Ln_Count2] = 96*(RunV.gRacRunStandNo[Ln_Count2] - 1) + 1400;
			} else {
				RunV.gRacRunVer[Ln_Count2] = 96*(RunV.gRacRunStandNo[Ln_Count2] - 1) + 200;
			}
			
			RunV.gRacRunLastHor[Ln_Count2] = 0;
			RunV.gRacRunLastVer[Ln_Count2] = 0;
			RunV.gRacRunLastSpeed[Ln_Count2] = 0;
			
			RunV.gRacRunTempHor[Ln_Count2] = RunV.gRacRunHor[Ln_Count2];
			RunV.gRacRunTempVer[Ln_Count2] = RunV.gRacRunVer[Ln_Count2];
			
			RunV.gRacRunImageNo[Ln_Count2] = 1;
		}
		
	}
	
	/// <summary>
	/// Turns a horse's data into its running state and clears what the last race left in it.
	/// RunningMethod is the method digit and four percentages of the way from MinSpeed to
	/// MaxSpeed: Per1 to Per3 are the paces of the three sections, Per4 the speed from which a
	/// bend pushes the horse out. Example: MinSpeed 700, MaxSpeed 950 and 40 give 800. TopSpeed
	/// is the click gain (first two digits) and the top power, 20 to a point of the last four
	/// ("303500" gives 70000), so that a well-paced horse reaches the post near the 32000 below
	/// which the final run slows. Power is the distance's default, and the final run's maximum
	/// starts lower on longer races by what CalMaxSpeedDependDistance takes off MaxSpeed. A
	/// computer horse leaves the gate up to 150-Starting late; the user's horse gets the stored
	/// gate delay (300 until the gate-stop sets it, the recorded one in a replay).
	/// </summary>
	public static void CalHorseRunningValue(int lHorseNo) {
		string Ls_Method = RunV.gRacHORRunningMethod[lHorseNo];
		float Lf_MinSpeed = RunV.gRacHORMinSpeed[lHorseNo];
		float Lf_Range = RunV.gRacHORMaxSpeed[lHorseNo] - Lf_MinSpeed;
		UnityScript.Lang.Array Ls_Pos = PubF.getData2(RunV.gRacHORRunningMethodPos[lHorseNo], "~");
		
		RunV.gRacHORRunningMethodType[lHorseNo] = (int) PubF.Val(PubF.Left(Ls_Method, 1));
		// Example: "328406599" with MinSpeed 700 and MaxSpeed 950 gives Per1 770, Per2 800, Per3
		// 862.5 and Per4 947.5.
		RunV.gRacHORRunningMethodPer1[lHorseNo] = Lf_MinSpeed + Lf_Range*(float) PubF.Val(PubF.Mid(Ls_Method, 2, 2))/100;
		RunV.gRacHORRunningMethodPer2[lHorseNo] = Lf_MinSpeed + Lf_Range*(float) PubF.Val(PubF.Mid(Ls_Method, 4, 2))/100;
		RunV.gRacHORRunningMethodPer3[lHorseNo] = Lf_MinSpeed + Lf_Range*(float) PubF.Val(PubF.Mid(Ls_Method, 6, 2))/100;
		RunV.gRacHORRunningMethodPer4[lHorseNo] = Lf_MinSpeed + Lf_Range*(float) PubF.Val(PubF.Mid(Ls_Method, 8, 2))/100;
		// Only the three section targets get a working copy for the pacing rules to retune; Per4
		// stays fixed.
		RunV.gRacHORRunningMethodCurPer1[lHorseNo] = RunV.gRacHORRunningMethodPer1[lHorseNo];
		RunV.gRacHORRunningMethodCurPer2[lHorseNo] = RunV.gRacHORRunningMethodPer2[lHorseNo];
		RunV.gRacHORRunningMethodCurPer3[lHorseNo] = RunV.gRacHORRunningMethodPer3[lHorseNo];
		// "~1~2~3~" gives P1 to P3 and leaves P4 at 0, which the race reads as no fourth place.
		RunV.gRacHORRunningMethodP1[lHorseNo] = (int) PubF.ArrayNum(Ls_Pos, 1);
		RunV.gRacHORRunningMethodP2[lHorseNo] = (int) PubF.ArrayNum(Ls_Pos, 2);
		RunV.gRacHORRunningMethodP3[lHorseNo] = (int) PubF.ArrayNum(Ls_Pos, 3);
		RunV.gRacHORRunningMethodP4[lHorseNo] = (int) PubF.ArrayNum(Ls_Pos, 4);
		
		// The power bar shows CurPower against MaxPower*100.
		RunV.gRacRunCurPower[lHorseNo] = getDefaultMaxPower(RunV.gRacDistance);
		RunV.gRacHORMaxPower[lHorseNo] = RunV.gRacRunCurPower[lHorseNo]/100;
		// Example: "283680" gives HORTopPower 3680, a run top power of 73600 and a click gain of
		// 28.
		RunV.gRacHORTopPower[lHorseNo] = (int) PubF.Val(PubF.Right(RunV.gRacHORTopSpeed[lHorseNo], 4));
		RunV.gRacRunTopPower[lHorseNo] = RunV.gRacHORTopPower[lHorseNo]*20;
		RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunTopPower[lHorseNo];
		RunV.gRacRunTopAddSpeed[lHorseNo] = (int) PubF.Val(PubF.Left(RunV.gRacHORTopSpeed[lHorseNo], 2));
		RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo];
		RunV.gRacRunAvgSpeedReduceSp[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo] - CalMaxSpeedDependDistance(RunV.gRacLand, (int) RunV.gRacDistance, RunV.gRacHORMaxSpeed[lHorseNo]);
		// The horse leaves the gate at its lowest speed, the floor of ReduceSpeed.
		RunV.gRacRunCurSpeed[lHorseNo] = (RunV.gRacHORMinSpeed[lHorseNo] - 100) - (100 - RunV.gRacHORStarting[lHorseNo]);
		if (RunV.gRacComputerControl[lHorseNo] == true) {
			RunV.gRacRunGateDelate[lHorseNo] = (int) PubF.Int((object) (PubF.Rnd()*(150 - RunV.gRacHORStarting[lHorseNo])));
		} else {
			RunV.gRacRunGateDelate[lHorseNo] = RunV.gRacRunGateDelate_Store;
		}
		
		RunV.gRacRunFinish[lHorseNo] = false;
		RunV.gRacRunResult[lHorseNo] = 0;
		RunV.gRacRunTime[lHorseNo] = 0;
		RunV.gRacRunTime1[lHorseNo] = 0;
		RunV.gRacRunTime2[lHorseNo] = 0;
		RunV.gRacRunTime3[lHorseNo] = 0;
		RunV.gRacRunTime4[lHorseNo] = 0;
		RunV.gRacRunTime5[lHorseNo] = 0;
		RunV.gRacRunTime6[lHorseNo] = 0;
		// gRacRunUserTime is a single value for the race and is cleared on every horse's call.
		RunV.gRacRunUserTime = 0;
		RunV.gRacRunWind[lHorseNo] = 0;
		RunV.gRacRunWinDistance[lHorseNo] = 0;
		RunV.gRacRunAvgPos[lHorseNo] = 0;
		RunV.gRacRunAvgSpeed1[lHorseNo] = 0;
		RunV.gRacRunAvgSpeed2[lHorseNo] = 0;
		RunV.gRacRunAvgSpeedReduce[lHorseNo] = 0;
		RunV.gRacRunAccPos[lHorseNo] = 0;
		RunV.gRacRunAccPosFlag[lHorseNo] = 0;
		RunV.gRacRunAccSpeed1[lHorseNo] = 0;
		RunV.gRacRunAccSpeedFlag1[lHorseNo] = 0;
		RunV.gRacRunAccSpeed2[lHorseNo] = 0;
		RunV.gRacRunAccSpeedFlag2[lHorseNo] = 0;
		// A count of 0 makes the first step a full one.
		RunV.gRacRunRemindCount[lHorseNo] = 0;
		RunV.gRacRunRemindSpeed[lHorseNo] = 0;
		RunV.gRacRunRemindSpeedFlag[lHorseNo] = 0;
		RunV.gRacRunRemindSpeedMod[lHorseNo] = 0;
		RunV.gRacRunRemindLeft[lHorseNo] = 0;
		RunV.gRacRunRemindLeftFlag[lHorseNo] = 0;
		RunV.gRacRunRemindLeftMod[lHorseNo] = 0;
		RunV.gRacRunRemindLeftNext[lHorseNo] = 0;
		RunV.gRacRunRemindLeftUserControl[lHorseNo] = false;
		RunV.gRacRunRemindRight[lHorseNo] = 0;
		RunV.gRacRunRemindRightFlag[lHorseNo] = 0;
		RunV.gRacRunRemindRightMod[lHorseNo] = 0;
		RunV.gRacRunRemindRightNext[lHorseNo] = 0;
		RunV.gRacRunRemindRightUserControl[lHorseNo] = false;
		RunV.gRacRunFindGoodPosFirst400[lHorseNo] = 0;
		RunV.gRacUserActionClick[lHorseNo] = string.Empty;
		RunV.gRacUserLastClick[lHorseNo] = string.Empty;
	}
	
	/// <summary>
	/// Sets the course marks in Hor units for the current land and distance. FirstDistance[n] is
	/// 10000·n from the start and LastDistance[n] is 10000·n before gRacDistance*100.
	/// RunDistance[1..4] divide the sections, RoundDistance[1..4] bound two rounds, and
	/// ControlLFStart is 12000 before ControlLFEnd. Example: land 1 at 1600 gives RunDistance
	/// 20000, 40000, 80000 and 115000, and ControlLFStart 103000.
	/// </summary>
	public static void PrepareDistance() {
		int Ln_Count = 0;
		for (int Ln_Index = 1; Ln_Index <= 10; Ln_Index++) {
			Ln_Count = Ln_Index;
			RunV.gRacFirstDistance[Ln_Count] = 10000*Ln_Count;
			RunV.gRacLastDistance[Ln_Count] = (RunV.gRacDistance*100) - 10000*Ln_Count;
		}
		
		int Ln_Land= RunV.gRacLand;
		if (Ln_Land == 1) {
			RunV.gRacRunDistance[1] = RunV.gRacFirstDistance[2];
			RunV.gRacRunDistance[2] = RunV.gRacFirstDistance[4];
			RunV.gRacRunDistance[3] = RunV.gRacLastDistance[8];
			RunV.gRacRunDistance[4] = RunV.gRacLastDistance[4] - 5000;
			
			// Rounds are measured back from the end mark. The last one ends 45000 before it and is
			// gRunGrassHalfRoundLenght long, with 50000 before it and the first round before that.
			RunV.gRacRoundDistance[1] = (RunV.gRacDistance*100) - (45000 + RunV.gRunGrassHalfRoundLenght + 50000 + RunV.gRunGrassHalfRoundLenght);
			RunV.gRacRoundDistance[2] = (RunV.gRacDistance*100) - (45000 + RunV.gRunGrassHalfRoundLenght + 50000);
			RunV.gRacRoundDistance[3] = (RunV.gRacDistance*100) - (45000 + RunV.gRunGrassHalfRoundLenght);
			RunV.gRacRoundDistance[4] = (RunV.gRacDistance*100) - (45000);
			
			RunV.gRacControlLFStart = RunV.gRacRoundDistance[4] - 12000;
			RunV.gRacControlLFEnd = RunV.gRacRoundDistance[4];
		}
		else if (Ln_Land == 2) {
			// Land 2 takes its marks from PrepareHVDistance's table, so that runs first.
			// PrepareHVUDPoint then builds the height table for the same course.
			PrepareHVDistance();
			PrepareHVUDPoint();
			
			RunV.gRacRunDistance[1] = RunV.gRacFirstDistance[2];
			RunV.gRacRunDistance[2] = RunV.gRacFirstDistance[4];
			RunV.gRacRunDistance[3] = RunV.gRunHVPartDistance[13];
			RunV.gRacRunDistance[4] = RunV.gRunHVPartDistance[14];
			
			RunV.gRacControlLFStart = RunV.gRunHVPartDistance[14] - 12000;
			RunV.gRacControlLFEnd = RunV.gRunHVPartDistance[14];
			
			RunV.gRacRoundDistance[1] = RunV.gRunHVPartDistance[6];
			RunV.gRacRoundDistance[2] = RunV.gRunHVPartDistance[12];
			RunV.gRacRoundDistance[3] = RunV.gRunHVPartDistance[13];
			RunV.gRacRoundDistance[4] = RunV.gRunHVPartDistance[14];
		}
		else if (Ln_Land == 3) {
			RunV.gRacRunDistance[1] = RunV.gRacFirstDistance[2];
			RunV.gRacRunDistance[2] = RunV.gRacFirstDistance[4];
			RunV.gRacRunDistance[3] = RunV.gRacLastDistance[8];
			// Land 3 uses 44500 and 49000 where land 1 uses 45000 and 50000, and its
			// RunDistance[4] is 44450 before the end.
			RunV.gRacRunDistance[4] = RunV.gRacLastDistance[4] - 4450;
			
			RunV.gRacRoundDistance[1] = (RunV.gRacDistance*100) - (44500 + RunV.gRunDirtHalfRoundLenght + 49000 + RunV.gRunDirtHalfRoundLenght);
			RunV.gRacRoundDistance[2] = (RunV.gRacDistance*100) - (44500 + RunV.gRunDirtHalfRoundLenght + 49000);
			RunV.gRacRoundDistance[3] = (RunV.gRacDistance*100) - (44500 + RunV.gRunDirtHalfRoundLenght);
			RunV.gRacRoundDistance[4] = (RunV.gRacDistance*100) - (44500);
			
			RunV.gRacControlLFStart = RunV.gRacRoundDistance[4] - 12000;
			RunV.gRacControlLFEnd = RunV.gRacRoundDistance[4];
		}
			
		//End Switch
	}
	
	/// <summary>
	/// Builds the land 2 segment marks by walking back from gRacDistance*100 and subtracting each
	/// straight and round length in turn. PartDistance[n] is where the segment just subtracted
	/// begins, so [n] to [n+1] is that segment; for example [13] to [14] is RoundF.
	/// AfterPartDistance continues forward past the end mark in the same way.
	/// </summary>
	public static void PrepareHVDistance() {
		RunV.gRunHVPartDistance[14] = RunV.gRacDistance*100 - RunV.gRunHVStraightA_Length;
		RunV.gRunHVPartDistance[13] = RunV.gRunHVPartDistance[14] - RunV.gRunHVRoundF_Length;
		RunV.gRunHVPartDistance[12] = RunV.gRunHVPartDistance[13] - RunV.gRunHVStraightD_Length;
		RunV.gRunHVPartDistance[11] = RunV.gRunHVPartDistance[12] - RunV.gRunHVRoundE_Length;
		RunV.gRunHVPartDistance[10] = RunV.gRunHVPartDistance[11] - RunV.gRunHVRoundD_Length;
		RunV.gRunHVPartDistance[9] = RunV.gRunHVPartDistance[10] - RunV.gRunHVStraightC_Length;
		RunV.gRunHVPartDistance[8] = RunV.gRunHVPartDistance[9] - RunV.gRunHVRoundC_Length;
		RunV.gRunHVPartDistance[7] = RunV.gRunHVPartDistance[8] - RunV.gRunHVRoundB_Length;
		RunV.gRunHVPartDistance[6] = RunV.gRunHVPartDistance[7] - RunV.gRunHVRoundA_Length;
		RunV.gRunHVPartDistance[5] = RunV.gRunHVPartDistance[6] - RunV.gRunHVStraightB_Length;
		RunV.gRunHVPartDistance[4] = RunV.gRunHVPartDistance[5] - RunV.gRunHVStraightA_Length;
		RunV.gRunHVPartDistance[3] = RunV.gRunHVPartDistance[4] - RunV.gRunHVRoundF_Length;
		RunV.gRunHVPartDistance[2] = RunV.gRunHVPartDistance[3] - RunV.gRunHVStraightD_Length;
		RunV.gRunHVPartDistance[1] = RunV.gRunHVPartDistance[2] - RunV.gRunHVRoundE_Length;
		
		RunV.gRunHVAfterPartDistance[1] = RunV.gRacDistance*100 + RunV.gRunHVStraightB_Length;
		RunV.gRunHVAfterPartDistance[2] = RunV.gRunHVAfterPartDistance[1] + RunV.gRunHVRoundA_Length;
		RunV.gRunHVAfterPartDistance[3] = RunV.gRunHVAfterPartDistance[2] + RunV.gRunHVRoundB_Length;
		RunV.gRunHVAfterPartDistance[4] = RunV.gRunHVAfterPartDistance[3] + RunV.gRunHVRoundC_Length;
		RunV.gRunHVAfterPartDistance[5] = RunV.gRunHVAfterPartDistance[4] + RunV.gRunHVStraightC_Length;
		RunV.gRunHVAfterPartDistance[6] = RunV.gRunHVAfterPartDistance[5] + RunV.gRunHVRoundD_Length;
		RunV.gRunHVAfterPartDistance[7] = RunV.gRunHVAfterPartDistance[6] + RunV.gRunHVRoundE_Length;
		RunV.gRunHVAfterPartDistance[8] = RunV.gRunHVAfterPartDistance[7] + RunV.gRunHVStraightD_Length;
	}
	
	/// <summary>
	/// Builds the land 2 height profile that CalHVActualUpDown reads: 53 points with their heights,
	/// and the length of each gap between neighbouring points in Hor units. Going back from the end
	/// mark, gRunHVUDPartDistance[99] down to [1] steps one gap at a time: through all 53 gaps,
	/// then again from the first. Each step pairs a distance with a point's height.
	/// gRunHVUDAfterPartDistance steps forward past the end mark through the gaps in reverse.
	/// </summary>
	public static void PrepareHVUDPoint() {
		int Ln_Count = 0;
		RunV.gRunUDPoint[1] = new Vector3(166.2655f,-0.05364258f,-66.59215f);
		RunV.gRunUDPoint[2] = new Vector3(67.34678f,-0.05364258f,218.1693f);
		RunV.gRunUDPoint[3] = new Vector3(10.85347f,-0.01364258f,278.6629f);
		RunV.gRunUDPoint[4] = new Vector3(-8.28213f,0.1520551f,283.6935f);
		RunV.gRunUDPoint[5] = new Vector3(-67.89087f,0.8921861f,272.7323f);
		RunV.gRunUDPoint[6] = new Vector3(-103.629f,1.748828f,237.7563f);
		RunV.gRunUDPoint[7] = new Vector3(-117.0126f,2.445357f,193.9455f);
		RunV.gRunUDPoint[8] = new Vector3(-117.2413f,2.449564f,188.5117f);
		RunV.gRunUDPoint[9] = new Vector3(-117.2894f,2.387052f,175.791f);
		RunV.gRunUDPoint[10] = new Vector3(-117.3376f,2.271038f,164.8104f);
		RunV.gRunUDPoint[11] = new Vector3(-117.3856f,2.165069f,155.1399f);
		RunV.gRunUDPoint[12] = new Vector3(-117.4338f,2.065254f,146.4619f);
		RunV.gRunUDPoint[13] = new Vector3(-117.4818f,1.967704f,138.4591f);
		RunV.gRunUDPoint[14] = new Vector3(-117.53f,1.86853f,130.8138f);
		RunV.gRunUDPoint[15] = new Vector3(-117.5781f,1.763843f,123.2088f);
		RunV.gRunUDPoint[16] = new Vector3(-117.6263f,1.649752f,115.3264f);
		RunV.gRunUDPoint[17] = new Vector3(-117.6744f,1.522368f,106.8493f);
		RunV.gRunUDPoint[18] = new Vector3(-117.7225f,1.429956f,97.78781f);
		RunV.gRunUDPoint[19] = new Vector3(-117.7706f,1.240911f,88.70425f);
		RunV.gRunUDPoint[20] = new Vector3(-117.8187f,1.1081206f,79.62062f);
		RunV.gRunUDPoint[21] = new Vector3(-117.8669f,0.8452006f,70.53707f);
		RunV.gRunUDPoint[22] = new Vector3(-117.9149f,0.6257608f,61.45348f);
		RunV.gRunUDPoint[23] = new Vector3(-117.9631f,0.4234172f,52.36986f);
		RunV.gRunUDPoint[24] = new Vector3(-118.0112f,0.281781f,43.28627f);
		RunV.gRunUDPoint[25] = new Vector3(-118.0593f,0.0644667f,34.20269f);
		RunV.gRunUDPoint[26] = new Vector3(-118.1074f,0.0f,25.1191f);
		RunV.gRunUDPoint[27] = new Vector3(-118.1555f,0.0f,16.03547f);
		RunV.gRunUDPoint[28] = new Vector3(-118.2037f,0.028629f,6.951894f);
		RunV.gRunUDPoint[29] = new Vector3(-118.2518f,0.1580232f,-2.131719f);
		RunV.gRunUDPoint[30] = new Vector3(-118.2999f,0.3311819f,-11.21527f);
		RunV.gRunUDPoint[31] = new Vector3(-118.348f,0.5344929f,-20.29896f);
		RunV.gRunUDPoint[32] = new Vector3(-118.3962f,0.7543409f,-29.3825f);
		RunV.gRunUDPoint[33] = new Vector3(-118.4443f,0.9771149f,-38.46609f);
		RunV.gRunUDPoint[34] = new Vector3(-118.4924f,1.189201f,-47.54972f);
		RunV.gRunUDPoint[35] = new Vector3(-118.5405f,1.376987f,-56.6333f);
		RunV.gRunUDPoint[36] = new Vector3(-118.5887f,1.527889f,-65.68574f);
		RunV.gRunUDPoint[37] = new Vector3(-118.6367f,1.654652f,-74.13232f);
		RunV.gRunUDPoint[38] = new Vector3(-118.6849f,1.768282f,-81.99711f);
		RunV.gRunUDPoint[39] = new Vector3(-118.733f,1.872668f,-89.59756f);
		RunV.gRunUDPoint[40] = new Vector3(-118.7812f,1.971699f,-97.25113f);
		RunV.gRunUDPoint[41] = new Vector3(-118.8292f,2.069265f,-105.2754f);
		RunV.gRunUDPoint[42] = new Vector3(-118.8774f,2.169255f,-113.9877f);
		RunV.gRunUDPoint[43] = new Vector3(-118.9255f,2.275559f,-123.7056f);
		RunV.gRunUDPoint[44] = new Vector3(-118.9736f,2.442066f,-134.7465f);
		RunV.gRunUDPoint[45] = new Vector3(-118.9383f,2.563932f,-151.925f);
		RunV.gRunUDPoint[46] = new Vector3(99.62022f,2.634927f,-279.5313f);
		RunV.gRunUDPoint[47] = new Vector3(108.395f,2.700598f,-275.2233f);
		RunV.gRunUDPoint[48] = new Vector3(140.0274f,2.15261f,-248.2361f);
		RunV.gRunUDPoint[49] = new Vector3(162.0852f,1.648838f,-214.4859f);
		RunV.gRunUDPoint[50] = new Vector3(177.1728f,0.8676144f,-169.3465f);
		RunV.gRunUDPoint[51] = new Vector3(178.5945f,-0.05364258f,-114.499f);
		RunV.gRunUDPoint[52] = new Vector3(177.7275f,-0.05364258f,-108.565f);
		RunV.gRunUDPoint[53] = new Vector3(170.1373f,-0.05364258f,-77.86813f);
		
		// Only x and z are scaled by 100; y is left as given because it is the height that gets
		// interpolated. Index 0 is not touched.
		for (Ln_Count = 1; Ln_Count < RunV.gRunUDPoint.Length; Ln_Count++) {
			RunV.gRunUDPoint[Ln_Count].x = RunV.gRunUDPoint[Ln_Count].x*100;
			RunV.gRunUDPoint[Ln_Count].z = RunV.gRunUDPoint[Ln_Count].z*100;
		}
		
		RunV.gRunUDPointLength[1] = 30306.4f;
		RunV.gRunUDPointLength[2] = 8547.268f;
		RunV.gRunUDPointLength[3] = 1982.072f;
		RunV.gRunUDPointLength[4] = 6196.97f;
		RunV.gRunUDPointLength[5] = 5075.148f;
		RunV.gRunUDPointLength[6] = 4638.192f;
		RunV.gRunUDPointLength[7] = 543.8599f;
		RunV.gRunUDPointLength[8] = 1272.079f;
		RunV.gRunUDPointLength[9] = 1098.071f;
		RunV.gRunUDPointLength[10] = 967.0617f;
		RunV.gRunUDPointLength[11] = 867.8132f;
		RunV.gRunUDPointLength[12] = 800.2937f;
		RunV.gRunUDPointLength[13] = 764.5455f;
		RunV.gRunUDPointLength[14] = 760.5152f;
		RunV.gRunUDPointLength[15] = 788.2549f;
		RunV.gRunUDPointLength[16] = 847.7236f;
		RunV.gRunUDPointLength[17] = 806.1612f;
		RunV.gRunUDPointLength[18] = 809.3692f;
		RunV.gRunUDPointLength[19] = 908.3755f;
		RunV.gRunUDPointLength[20] = 908.3677f;
		RunV.gRunUDPointLength[21] = 908.3716f;
		RunV.gRunUDPointLength[22] = 908.3746f;
		RunV.gRunUDPointLength[23] = 908.3721f;
		RunV.gRunUDPointLength[24] = 908.3707f;
		RunV.gRunUDPointLength[25] = 908.3716f;
		RunV.gRunUDPointLength[26] = 908.376f;
		RunV.gRunUDPointLength[27] = 908.3703f;
		RunV.gRunUDPointLength[28] = 908.3741f;
		RunV.gRunUDPointLength[29] = 908.3679f;
		RunV.gRunUDPointLength[30] = 908.3818f;
		RunV.gRunUDPointLength[31] = 908.3668f;
		RunV.gRunUDPointLength[32] = 908.3719f;
		RunV.gRunUDPointLength[33] = 908.3758f;
		RunV.gRunUDPointLength[34] = 908.3707f;
		RunV.gRunUDPointLength[35] = 905.2565f;
		RunV.gRunUDPointLength[36] = 844.6713f;
		RunV.gRunUDPointLength[37] = 786.4943f;
		RunV.gRunUDPointLength[38] = 760.0602f;
		RunV.gRunUDPointLength[39] = 765.3726f;
		RunV.gRunUDPointLength[40] = 802.4411f;
		RunV.gRunUDPointLength[41] = 871.2438f;
		RunV.gRunUDPointLength[42] = 971.8010f;
		RunV.gRunUDPointLength[43] = 1104.101f;
		RunV.gRunUDPointLength[44] = 1717.853f;
		
		// Gaps 7 to 44 each get the same constant added to their listed length.
		for (Ln_Count = 7; Ln_Count <= 44; Ln_Count++) {
			RunV.gRunUDPointLength[Ln_Count] = RunV.gRunUDPointLength[Ln_Count] + 3.3755262f;
		}
		
		RunV.gRunUDPointLength[45] = 29428.041f;
		RunV.gRunUDPointLength[46] = 971.8020f;
		RunV.gRunUDPointLength[47] = 4195.452f;
		RunV.gRunUDPointLength[48] = 4051.982f;
		RunV.gRunUDPointLength[49] = 4784.908f;
		RunV.gRunUDPointLength[50] = 5519.821f;
		RunV.gRunUDPointLength[51] = 599.739f;
		RunV.gRunUDPointLength[52] = 3165.355f;
		RunV.gRunUDPointLength[53] = 1088.205f;
		
		
		
		RunV.gRunHVUDPartDistance[99] = RunV.gRacDistance*100;
		RunV.gRunHVUDPartPosY[99] = RunV.gRunUDPoint[1].y;
		// Step n sets slot 99-n to slot 100-n less gap n, or gap n-53 after the 53rd step. It
		// pairs that slot with the height of point n+1, or point n-52 after step 52, so slot 98 is
		// the end mark less gap 1, with point 2's height.
		for (Ln_Count = 1; Ln_Count <= 98; Ln_Count++) {
			if (Ln_Count <= 53) {
				RunV.gRunHVUDPartDistance[99 - Ln_Count] = RunV.gRunHVUDPartDistance[100 - Ln_Count] - RunV.gRunUDPointLength[Ln_Count];
			} else {
				RunV.gRunHVUDPartDistance[99 - Ln_Count] = RunV.gRunHVUDPartDistance[100 - Ln_Count] - RunV.gRunUDPointLength[Ln_Count - 53];
			}
			if (Ln_Count <= 52) {
				RunV.gRunHVUDPartPosY[99 - Ln_Count] = RunV.gRunUDPoint[Ln_Count + 1].y;
			} else {
				RunV.gRunHVUDPartPosY[99 - Ln_Count] = RunV.gRunUDPoint[Ln_Count - 53 + 1].y;
			}
				
		}
		
		RunV.gRunHVUDAfterPartDistance[1] = RunV.gRacDistance * 100;
		RunV.gRunHVUDAfterPartPosY[1] = RunV.gRunUDPoint[1].y;
		// Forward from the end mark, slot k uses gap and point 55-k, so this array can hold at
		// most 55 entries.
		for (Ln_Count = 2; Ln_Count < RunV.gRunHVUDAfterPartDistance.Length; Ln_Count++) {
			RunV.gRunHVUDAfterPartDistance[Ln_Count] = RunV.gRunHVUDAfterPartDistance[Ln_Count - 1] + RunV.gRunUDPointLength[55 - Ln_Count];
			RunV.gRunHVUDAfterPartPosY[Ln_Count] = RunV.gRunUDPoint[55 - Ln_Count].y;
		}
		
	}
	
	
	/// <summary>
	/// Turns a margin in Hor units into display text. Up to 430 it uses fixed texts; above that it
	/// gives whole bodies of 430 with a fraction suffix taken from the remainder. Example: 1000 is
	/// 2 bodies with 140 over, shown as "2-1/2" plus the body text, while 1200 leaves 340 and
	/// rounds up to "3". A remainder under 140, even 0, gives "-1/4". 9999 gives the Nil text, and
	/// any other value out of range gives the Lost text.
	/// </summary>
	public static string getWinDistance(float lWinDistance) {
		string Ls_TempStr;
		Ls_TempStr = string.Empty;
		float Lf_WinDis = 0;
		float Lf_WinExcess = 0;
		Ls_TempStr = " ";
		if (lWinDistance == 0) {
			Ls_TempStr = TxtF.WinDistance_Level;
		} else if (lWinDistance >= 1 && lWinDistance < 5) {
			Ls_TempStr = TxtF.WinDistance_Nose;
		} else if (lWinDistance >= 5 && lWinDistance < 29) {
			Ls_TempStr = TxtF.WinDistance_ShortHead;
		} else if (lWinDistance >= 29 && lWinDistance < 50) {
			Ls_TempStr = TxtF.WinDistance_Head;
		} else if (lWinDistance >= 50 && lWinDistance < 110) {
			Ls_TempStr = TxtF.WinDistance_Neck;
		} else if (lWinDistance >= 110 && lWinDistance < 140) {
			Ls_TempStr = TxtF.WinDistance_1Over4;
		} else if (lWinDistance >= 140 && lWinDistance < 220) {
			Ls_TempStr = TxtF.WinDistance_1Over2;
		} else if (lWinDistance >= 220 && lWinDistance < 320) {
			Ls_TempStr = TxtF.WinDistance_3Over4;
		} else if (lWinDistance >= 320 && lWinDistance < 430) {
			Ls_TempStr = TxtF.WinDistance_1Body;
		} else if (lWinDistance >= 430 && lWinDistance <= 9900) {
			Lf_WinDis = Mathf.Floor(lWinDistance/430);
			Lf_WinExcess = lWinDistance % 430;
			Ls_TempStr = Lf_WinDis.ToString();
			
			if (Lf_WinExcess >= 0 && Lf_WinExcess < 140) {
				Ls_TempStr = RuntimeServices.op_Addition(Ls_TempStr,"-1/4");
			} else if (Lf_WinExcess >= 140 && Lf_WinExcess < 220) {
				Ls_TempStr = RuntimeServices.op_Addition(Ls_TempStr,"-1/2");
			} else if (Lf_WinExcess >= 220 && Lf_WinExcess < 320) {
				Ls_TempStr = RuntimeServices.op_Addition(Ls_TempStr,"-3/4");
			} else if (Lf_WinExcess >= 320 && Lf_WinExcess <= 430) {
				Ls_TempStr = (Lf_WinDis+1).ToString();
			}
			
			Ls_TempStr = RuntimeServices.op_Addition(Ls_TempStr,TxtF.WinDistance_Body);
		} else if (lWinDistance == 9999) {
			Ls_TempStr = TxtF.WinDistance_Nil;
		} else {
			Ls_TempStr = TxtF.WinDistance_Lost;
		}
		
		return Ls_TempStr;
	}
	
	/// <summary>
	/// Returns 215 for every horse.
	/// </summary>
	public static float CalDispHor(int lHorseNo) {
		float Ln_Hor = 0;
		Ln_Hor = 215;
		return Ln_Hor;
	}
	
	/// <summary>
	/// Bubble-sorts horse numbers into gRacRunSortHor by Hor and gRacRunSortVer by Ver, largest
	/// first, both within the same outer loop. Only a strictly smaller value swaps, so equal values
	/// keep their number order.
	/// </summary>
	public static void SortHorse() {
		int Ln_Count = 0;
		int Ln_Count2 = 0;
		float Lf_Temp = 0;
		float Lf_Temp2 = 0;
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			RunV.gRacRunSortHor[Ln_Count] = Ln_Count;
			RunV.gRacRunSortVer[Ln_Count] = Ln_Count;
		}
		
		for (int Ln_Index = 1; Ln_Index <= RaceF.gNoofRacingHorse; Ln_Index++) {
			Ln_Count = Ln_Index;
			for (int Ln_Index2 = 1; Ln_Index2 <= RaceF.gNoofRacingHorse - Ln_Count; Ln_Index2++) {
				Ln_Count2 = Ln_Index2;
				if (!(RunV.gRacRunHor[RunV.gRacRunSortHor[Ln_Count2]] >= RunV.gRacRunHor[RunV.gRacRunSortHor[Ln_Count2 + 1]])) {
					Lf_Temp = RunV.gRacRunSortHor[Ln_Count2 + 1];
					RunV.gRacRunSortHor[Ln_Count2 + 1] = RunV.gRacRunSortHor[Ln_Count2];
					RunV.gRacRunSortHor[Ln_Count2] = (int) (Lf_Temp);
				}
				
			}
			
			
			for (int Ln_Index2 = 1; Ln_Index2 <= RaceF.gNoofRacingHorse - Ln_Count; Ln_Index2++) {
				Ln_Count2 = Ln_Index2;
				if (!(RunV.gRacRunVer[RunV.gRacRunSortVer[Ln_Count2]] >= RunV.gRacRunVer[RunV.gRacRunSortVer[Ln_Count2 + 1]])) {
					Lf_Temp2 = RunV.gRacRunSortVer[Ln_Count2 + 1];
					RunV.gRacRunSortVer[Ln_Count2 + 1] = RunV.gRacRunSortVer[Ln_Count2];
					RunV.gRacRunSortVer[Ln_Count2] = (int) (Lf_Temp2);
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// True when the horse is more than lFlag below its section target: Per2 in section two, Per3
	/// in section three. Outside RunDistance[1] to RunDistance[4] it is never too slow.
	/// </summary>
	public static bool CheckHorseTooSlow(int lHorseNo, int lFlag) {
		bool Lb_TooSlow;
		Lb_TooSlow = false;
		Lb_TooSlow = false;
		if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[3]) {
			if (!(RunV.gRacRunCurSpeed[lHorseNo] >= RunV.gRacHORRunningMethodPer2[lHorseNo] - lFlag)) {
				Lb_TooSlow = true;
			}
			
		}
		else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[3] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4]) {
			if (!(RunV.gRacRunCurSpeed[lHorseNo] >= RunV.gRacHORRunningMethodPer3[lHorseNo] - lFlag)) {
				Lb_TooSlow = true;
			}
			
		}
			
		return Lb_TooSlow;
	}
	
	/// <summary>
	/// Returns 3 for every class.
	/// </summary>
	public static int getRNDGreen(int lClass) {
		int Ln_AllowGreen = 3;
		int Ln_Class= lClass;
		if (Ln_Class == 8) {
			Ln_AllowGreen = 3;
		}
		else if (Ln_Class == 7) {
			Ln_AllowGreen = 3;
		}
		else {
			Ln_AllowGreen = 3;
		}
			
		//End Switch
		return Ln_AllowGreen;
	}
	
	/// <summary>
	/// Classes 7 and 8 get 3; any other class gets 2 or 3.
	/// </summary>
	public static int getRNDDirt(int lClass) {
		int Ln_AllowDirt = 3;
		int Ln_Class= lClass;
		if (Ln_Class == 8) {
			Ln_AllowDirt = 3;
		}
		else if (Ln_Class == 7) {
			Ln_AllowDirt = 3;
		}
		else {
			Ln_AllowDirt = (int) ((PubF.Int((object) (PubF.Rnd()*2))) + 2);
		}
			
		//End Switch
		return Ln_AllowDirt;
	}
	
	/// <summary>
	/// Class 8 gets 3, class 7 gets 2 or 3, and any other class gets 1 to 3.
	/// </summary>
	public static int getRNDRain(int lClass) {
		int Ln_AllowRain = 3;
		int Ln_Class= lClass;
		if (Ln_Class == 8) {
			Ln_AllowRain = 3;
		}
		else if (Ln_Class == 7) {
			Ln_AllowRain = (int) ((PubF.Int((object) (PubF.Rnd()*2))) + 2);
		}
		else {
			Ln_AllowRain = (int) ((PubF.Int((object) (PubF.Rnd()*3))) + 1);
		}
			
		//End Switch
		return Ln_AllowRain;
	}
	
	/// <summary>
	/// Draws four values. Classes 6 and 7 get 0 to 1, 0 to 10, 0 to 10 and 0 to 1; classes 8 and 9
	/// get up to 3, 20, 20 and 3. Any other class leaves the outputs from the last call.
	/// </summary>
	public static void getRNDHA(int lClass) {
		int Ln_Class= lClass;
		if (Ln_Class == 6 || Ln_Class == 7) {
			getRNDHA_HA = (int) ((PubF.Int((object) (PubF.Rnd()*2))));
			getRNDHA_HB = (int) ((PubF.Int((object) (PubF.Rnd()*11))));
			getRNDHA_HC = (int) ((PubF.Int((object) (PubF.Rnd()*11))));
			getRNDHA_HD = (int) ((PubF.Int((object) (PubF.Rnd()*2))));
		} else if (Ln_Class == 8 || Ln_Class == 9) {
			getRNDHA_HA = (int) ((PubF.Int((object) (PubF.Rnd()*4))));
			getRNDHA_HB = (int) ((PubF.Int((object) (PubF.Rnd()*21))));
			getRNDHA_HC = (int) ((PubF.Int((object) (PubF.Rnd()*21))));
			getRNDHA_HD = (int) ((PubF.Int((object) (PubF.Rnd()*4))));
		}
			
		//End Switch
	}
	
	
	/// <summary>
	/// Sets speeds for a computer horse. Class 9 gets the distance's table values; class 8 gets
	/// them less 0 to 2, class 7 less 10 to 15, and any other class less 15 to 20. The minimum and
	/// maximum are drawn separately. A distance with no row in getMinMaxSpeedPower leaves that
	/// method's last outputs in use.
	/// </summary>
	public static void getRNDHorseSpeed(int lClass, int lDistance) {
		int Ln_MinSpeed = 0;
		int Ln_MaxSpeed = 0;
		getMinMaxSpeedPower(lDistance);
		Ln_MinSpeed = getMinMaxSpeedPower_MinSpeed;
		Ln_MaxSpeed = getMinMaxSpeedPower_MaxSpeed;
		int Ln_Class= lClass;
		if (Ln_Class == 9) {
			getRNDHorseSpeed_BMaxSpeed = Ln_MaxSpeed;
			getRNDHorseSpeed_BMinSpeed = Ln_MinSpeed;
		}
		else if (Ln_Class == 8) {
			getRNDHorseSpeed_BMaxSpeed = (int) (Ln_MaxSpeed - PubF.Int((object) (PubF.Rnd()*3)));
			getRNDHorseSpeed_BMinSpeed = (int) (Ln_MinSpeed - PubF.Int((object) (PubF.Rnd()*3)));
		}
		else if (Ln_Class == 7) {
			getRNDHorseSpeed_BMaxSpeed = (int) (Ln_MaxSpeed - (10 + PubF.Int((object) (PubF.Rnd()*6))));
			getRNDHorseSpeed_BMinSpeed = (int) (Ln_MinSpeed - (10 + PubF.Int((object) (PubF.Rnd()*6))));
		}
		else {
			getRNDHorseSpeed_BMaxSpeed = (int) (Ln_MaxSpeed - (15 + PubF.Int((object) (PubF.Rnd()*6))));
			getRNDHorseSpeed_BMinSpeed = (int) (Ln_MinSpeed - (15 + PubF.Int((object) (PubF.Rnd()*6))));
		}
			
		//End Switch
		getRNDHorseSpeed_MinSpeed = getRNDHorseSpeed_BMinSpeed;
		getRNDHorseSpeed_MaxSpeed = getRNDHorseSpeed_BMaxSpeed;
	}
	
	
	/// <summary>
	/// Sets a horse's top power and base top power. lFlag 3 draws the base by class (350 to 399 for
	/// classes 8 and 9, 300 to 349 for 7, 280 to 329 otherwise) and uses it as the top power. lFlag
	/// 2 keeps the given base and takes off 50 to 80, 70 to 100 or 90 to 120 by the first digit of
	/// lPeriod. lFlag 1 stores the values passed in.
	/// </summary>
	public static void getRNDHorsePower(int lFlag, int lHorseNo, string lPeriod, int lClass, int lTopPower, int lBTopPower) {
		int Ln_Flag = lFlag;
		if (Ln_Flag == 1) {
		}
		else if (Ln_Flag == 2) {
		} else if (Ln_Flag == 3) {
			int Ln_Class= lClass;
			if (Ln_Class == 8 || Ln_Class == 9) {
				lBTopPower = (int) (350 + PubF.Int((object) (PubF.Rnd()*50)));
			}
			else if (Ln_Class == 7) {
				lBTopPower = (int) (300 + PubF.Int((object) (PubF.Rnd()*50)));
			}
			else {
				lBTopPower = (int) (280 + PubF.Int((object) (PubF.Rnd()*50)));
			}
				
			//End Switch
		}
		
		
		int Ln_Flag2 = lFlag;
		if (Ln_Flag2 == 2) {
			double Lf_Period = PubF.Val(PubF.Left(lPeriod, 1));
			if (Lf_Period == 1) {
				lTopPower = (int) (lBTopPower - (50 + PubF.Int((object) (PubF.Rnd()*31))));
			}
			else if (Lf_Period == 2) {
				lTopPower = (int) (lBTopPower - (70 + PubF.Int((object) (PubF.Rnd()*31))));
			}
			else {
				lTopPower = (int) (lBTopPower - (90 + PubF.Int((object) (PubF.Rnd()*31))));
			}	
			//End Switch
		} else if (Ln_Flag2 == 3) {
			lTopPower = lBTopPower;
		}
		
		RunV.gRacHORTopPower[lHorseNo] = lTopPower;
		RunV.gRacHORBTopPower[lHorseNo] = lBTopPower;
	}
	
	
	/// <summary>
	/// Returns an age from the race's entry code: "A3" gives 3, "A4" gives 4, "W2", "W3" and "G1"
	/// give 4 to 6, and anything else gives 3 to 6.
	/// </summary>
	public static int getRNDAge(string lValid) {
		int Ln_HORAge = 4;
		string Ls_Valid = lValid;
		if (Ls_Valid == "A3") {
			Ln_HORAge = 3;
		}
		else if (Ls_Valid == "A4") {
			Ln_HORAge = 4;
		}
		else if (Ls_Valid == "W2" || Ls_Valid == "W3" || Ls_Valid == "G1") {
			Ln_HORAge = (int) (4 + PubF.Int((object) (PubF.Rnd()*3)));
		}
		else {
			Ln_HORAge = (int) (3 + PubF.Int((object) (PubF.Rnd()*4)));
		}	
		//End Switch
		return Ln_HORAge;
	}
	
	
	public static void getRNDWeight(int lFlag, string lPeriod, int lWeight, int lBWeight1, int lBWeight2) {
		int Ln_Flag = lFlag;
		if (Ln_Flag == 1) {
		}
		else if ((Ln_Flag == 2)) {
		}
		else if (Ln_Flag == 3) {
			lBWeight1 = (int) (950 + PubF.Int((object) (PubF.Rnd()*200)));
			lBWeight2 = (int) (lBWeight1 + 50 + PubF.Int((object) (PubF.Rnd()*151)));
		}
		int Ln_Flag2 = lFlag;
		if (Ln_Flag2 == 1 || Ln_Flag2 == 2) {
			double Lf_Period = PubF.Val(PubF.Left(lPeriod, 1));
			if (Lf_Period == 1) {
				lWeight = (int) (lBWeight1 - (10 + PubF.Int((object) (PubF.Rnd()*10))));
			}
			else if (Lf_Period == 2) {
				lWeight = (int) (lBWeight1 - (20 + PubF.Int((object) (PubF.Rnd()*10))));
			}
			else if (Lf_Period == 3) {
				lWeight = (int) (lBWeight1 - (30 + PubF.Int((object) (PubF.Rnd()*10))));
			}
				
			//End Switch
		} else if (Ln_Flag2 == 3) {
		}
		
		lWeight = lBWeight1 + 10;
	}
	
	
	/// <summary>
	/// Draws a hair value allowed for code lHR, for example 1 to 5 for codes 1 to 3, 8 and 10, and
	/// 3 or 6 for 11 and 12. Codes not listed give 0.
	/// </summary>
	public static int getHorseHair(int lHR) {
		int Ln_RetHair;
		Ln_RetHair = 0;
		int Ln_HR = lHR;
		if (Ln_HR == 1 || Ln_HR == 2 || Ln_HR == 3 || Ln_HR == 8 || Ln_HR == 10) {
			Ln_RetHair = (int) ((PubF.Int((object) (PubF.Rnd()*5))) + 1);
		}
		else if (Ln_HR == 4 || Ln_HR == 9) {
			Ln_RetHair = (int) ((PubF.Int((object) (PubF.Rnd()*4))) + 1);
		}
		else if (Ln_HR == 5) {
			Ln_RetHair = (int) ((PubF.Int((object) (PubF.Rnd()*2))) + 2);
		}
		else if (Ln_HR == 6 || Ln_HR == 7) {
			Ln_RetHair = (int) ((PubF.Int((object) (PubF.Rnd()*3))) + 2);
		}
		else if (Ln_HR == 11 || Ln_HR == 12) {
			if (((int) ((PubF.Int((object) (PubF.Rnd()*2))))) == 0) {
				Ln_RetHair = 3;
			} else {
				Ln_RetHair = 6;
			}
			
		}
			
		//End Switch
		return Ln_RetHair;
	}
	
	/// <summary>
	/// Returns the height at Hor on the land 2 course by linear interpolation between the two table
	/// entries around it, using the table past the end mark when Hor is beyond gRacDistance*100.
	/// Example: entries at 100000 and 101000 with heights 1.0 and 2.0 give 1.25 at 100250.
	/// Zero-length gaps are skipped, and a Hor outside the table gives 0.
	/// </summary>
	public static float CalHVActualUpDown(float lHor) {
		float Lf_HeightPercent = 0;
		float Lf_PosY = 0;
		int Ln_Count;
		Ln_Count = 0;
		Lf_PosY = 0;
		
		if (lHor > RunV.gRacDistance*100) {
			for (int Ln_Index = 1; Ln_Index < (RunV.gRunHVUDAfterPartDistance.Length - 1); Ln_Index++) {
				Ln_Count = Ln_Index;
				if (!(lHor < RunV.gRunHVUDAfterPartDistance[Ln_Count]) && !(lHor > RunV.gRunHVUDAfterPartDistance[Ln_Count + 1]) && !(RunV.gRunHVUDAfterPartDistance[Ln_Count + 1] - RunV.gRunHVUDAfterPartDistance[Ln_Count] <= 0)) {
					Lf_HeightPercent = (lHor - RunV.gRunHVUDAfterPartDistance[Ln_Count])/(RunV.gRunHVUDAfterPartDistance[Ln_Count + 1] - RunV.gRunHVUDAfterPartDistance[Ln_Count]);
					Lf_PosY = RunV.gRunHVUDAfterPartPosY[Ln_Count] + (RunV.gRunHVUDAfterPartPosY[Ln_Count + 1] - RunV.gRunHVUDAfterPartPosY[Ln_Count])*Lf_HeightPercent;
					break;
				}
				
			}
			
		} else {
			for (Ln_Count = 1; Ln_Count < (RunV.gRunHVUDPartDistance.Length - 1); Ln_Count++) {
				if (!(lHor < RunV.gRunHVUDPartDistance[Ln_Count]) && !(lHor > RunV.gRunHVUDPartDistance[Ln_Count + 1]) && !(RunV.gRunHVUDPartDistance[Ln_Count + 1] - RunV.gRunHVUDPartDistance[Ln_Count] <= 0)) {
					Lf_HeightPercent = (lHor - RunV.gRunHVUDPartDistance[Ln_Count])/(RunV.gRunHVUDPartDistance[Ln_Count + 1] - RunV.gRunHVUDPartDistance[Ln_Count]);
					Lf_PosY = RunV.gRunHVUDPartPosY[Ln_Count] + (RunV.gRunHVUDPartPosY[Ln_Count + 1] - RunV.gRunHVUDPartPosY[Ln_Count])*Lf_HeightPercent;
					break;
				}
				
			}
			
		}
		
		return Lf_PosY;
	}
	
	/// <summary>
	/// Returns the round number at a Hor, or 0 elsewhere. On land 2, 1 to 6 match segments RoundA
	/// to RoundF from PrepareHVDistance, which is how ReduceSpeedRound picks the radius. Some
	/// rounds are left out for certain distances, such as 3 at 1200. Land 1 has round 2 for every
	/// distance except 1000 and round 1 only from 2000 to 2400; land 3 has both.
	/// </summary>
	public static int CheckisRound(float lHor) {
		int Ln_TempRound;
		Ln_TempRound = 0;
		int Ln_Land= RunV.gRacLand;
		if (Ln_Land == 1) {
			if (RunV.gRacDistance != 1000) {
				if (RunV.gRacDistance >= 2000 && RunV.gRacDistance <= 2400) {
					if (lHor >= RunV.gRacRoundDistance[1] && lHor <= RunV.gRacRoundDistance[2]) {
						Ln_TempRound = 1;
					} else if (lHor >= RunV.gRacRoundDistance[3] && lHor <= RunV.gRacRoundDistance[4]) {
						Ln_TempRound = 2;
					}
					
				} else {
					if (lHor >= RunV.gRacRoundDistance[3] && lHor <= RunV.gRacRoundDistance[4]) {
						Ln_TempRound = 2;
					}
					
				}
				
			}
			
		}
		else if (Ln_Land == 2) {
			// Past the end mark, the after-segment marks are tested from the far end back, and
			// each > test marks the start of a segment.
			if (lHor > RunV.gRacDistance*100) {
				if (lHor > RunV.gRunHVAfterPartDistance[7]) {
					//直路D
				} else if (lHor > RunV.gRunHVAfterPartDistance[6]) {
					Ln_TempRound = 5;
				} else if (lHor > RunV.gRunHVAfterPartDistance[5]) {
					Ln_TempRound = 4;
				} else if (lHor > RunV.gRunHVAfterPartDistance[4]) {
					//直路C
				} else if (lHor > RunV.gRunHVAfterPartDistance[3]) {
					Ln_TempRound = 3;
				} else if (lHor > RunV.gRunHVAfterPartDistance[2]) {
					Ln_TempRound = 2;
				} else if (lHor > RunV.gRunHVAfterPartDistance[1]) {
					Ln_TempRound = 1;
				} else {
					//直路B
				}
				
			} else {
				if (lHor >= RunV.gRunHVPartDistance[14] && lHor <= (RunV.gRacDistance*100)) {
					//直路A
				} else if (lHor >= RunV.gRunHVPartDistance[13] && lHor <= RunV.gRunHVPartDistance[14]) {
					Ln_TempRound = 6;
				} else if (lHor >= RunV.gRunHVPartDistance[12] && lHor <= RunV.gRunHVPartDistance[13]) {
					//直路D
				} else if (lHor >= RunV.gRunHVPartDistance[11] && lHor <= RunV.gRunHVPartDistance[12]) {
					if (RunV.gRacDistance != 1000) Ln_TempRound = 5;
				} else if (lHor >= RunV.gRunHVPartDistance[10] && lHor <= RunV.gRunHVPartDistance[11]) {
					if (RunV.gRacDistance != 1000) Ln_TempRound = 4;
				} else if (lHor >= RunV.gRunHVPartDistance[9] && lHor <= RunV.gRunHVPartDistance[10]) {
					//直路C
				} else if (lHor >= RunV.gRunHVPartDistance[8] && lHor <= RunV.gRunHVPartDistance[9]) {
					if (RunV.gRacDistance != 1200) Ln_TempRound = 3;
				} else if (lHor >= RunV.gRunHVPartDistance[7] && lHor <= RunV.gRunHVPartDistance[8]) {
					Ln_TempRound = 2;
				} else if (lHor >= RunV.gRunHVPartDistance[6] && lHor <= RunV.gRunHVPartDistance[7]) {
					Ln_TempRound = 1;
				} else if (lHor >= RunV.gRunHVPartDistance[5] && lHor <= RunV.gRunHVPartDistance[6]) {
					//直路B
				} else if (lHor >= RunV.gRunHVPartDistance[4] && lHor <= RunV.gRunHVPartDistance[5]) {
					//直路A
				} else if (lHor >= RunV.gRunHVPartDistance[3] && lHor <= RunV.gRunHVPartDistance[4]) {
					if (RunV.gRacDistance != 1800) Ln_TempRound = 6;
				} else if (lHor >= RunV.gRunHVPartDistance[2] && lHor <= RunV.gRunHVPartDistance[3]) {
					//直路D
				} else if (lHor >= RunV.gRunHVPartDistance[1] && lHor <= RunV.gRunHVPartDistance[2]) {
					//直路E
				}
				
			}
			
		}
		else if (Ln_Land == 3) {
			if (lHor >= RunV.gRacRoundDistance[1] && lHor <= RunV.gRacRoundDistance[2]) {
				Ln_TempRound = 1;
			} else if (lHor >= RunV.gRacRoundDistance[3] && lHor <= RunV.gRacRoundDistance[4]) {
				Ln_TempRound = 2;
			}
			
		}
		
		return Ln_TempRound;
	}
	
	/// <summary>
	/// True only for land 1 at distance 1000, the case that several rules above skip or treat on
	/// its own.
	/// </summary>
	public static bool CheckShatin1000() {
		return RunV.gRacLand == 1 && RunV.gRacDistance == 1000 ? true : false;
	}
	
	/// <summary>
	/// Sets the base values for a method group. From method 1 to 4, Per1 is 70, 50, 30 or 10 and
	/// Per3 is 55, 62, 66 or 74, with a top-power base of 3500 to 3800. Per2 40 and Per4 99 are the
	/// same for every group. Digits 5 to 9 and 0 fold into groups as in getRNDRunningMethodPos.
	/// </summary>
	public static void getRunningMethodValue(int lRunningMethod) {
		int Ln_Method = lRunningMethod;
		if (Ln_Method == 1) {
			getRunningMethodValue_RunningMethodPer1 = 70;
			getRunningMethodValue_RunningMethodPer2 = 40;
			getRunningMethodValue_RunningMethodPer3 = 55;
			getRunningMethodValue_RunningMethodPer4 = 99;
			getRunningMethodValue_TopSpeedFlag = 3500;
		}
		else if (Ln_Method == 2 || Ln_Method == 5) {
			getRunningMethodValue_RunningMethodPer1 = 50;
			getRunningMethodValue_RunningMethodPer2 = 40;
			getRunningMethodValue_RunningMethodPer3 = 62;
			getRunningMethodValue_RunningMethodPer4 = 99;
			getRunningMethodValue_TopSpeedFlag = 3600;
		}
		else if (Ln_Method == 3 || Ln_Method == 6 || Ln_Method == 8) {
			getRunningMethodValue_RunningMethodPer1 = 30;
			getRunningMethodValue_RunningMethodPer2 = 40;
			getRunningMethodValue_RunningMethodPer3 = 66;
			getRunningMethodValue_RunningMethodPer4 = 99;
			getRunningMethodValue_TopSpeedFlag = 3700;
		}
		else {
			getRunningMethodValue_RunningMethodPer1 = 10;
			getRunningMethodValue_RunningMethodPer2 = 40;
			getRunningMethodValue_RunningMethodPer3 = 74;
			getRunningMethodValue_RunningMethodPer4 = 99;
			getRunningMethodValue_TopSpeedFlag = 3800;
		}
	}
	
	
	/// <summary>
	/// Copies the per-distance speed and power constants from RunV into the static outputs; a
	/// distance not listed leaves them as they were.
	/// </summary>
	public static void getMinMaxSpeedPower(int lDistance) {
		int Ln_Distance = lDistance;
		if (Ln_Distance == 1000) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed1000;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed1000;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower1000;
		}
		else if (Ln_Distance == 1200) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed1200;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed1200;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower1200;
		}
		else if (Ln_Distance == 1400) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed1400;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed1400;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower1400;
		}
		else if (Ln_Distance == 1600) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed1600;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed1600;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower1600;
		}
		else if (Ln_Distance == 1650) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed1650;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed1650;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower1650;
		}
		else if (Ln_Distance == 1800) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed1800;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed1800;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower1800;
		}
		else if (Ln_Distance == 2000) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed2000;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed2000;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower2000;
		}
		else if (Ln_Distance == 2200) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed2200;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed2200;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower2200;
		}
		else if (Ln_Distance == 2400) {
			getMinMaxSpeedPower_MinSpeed = RunV.gMinSpeed2400;
			getMinMaxSpeedPower_MaxSpeed = RunV.gMaxSpeed2400;
			getMinMaxSpeedPower_MaxPower = RunV.gMaxPower2400;
		}
			
		//End Switch
	}
	
	/// <summary>
	/// Loads item tables for four groups, A to D, with three levels each. Each level has a credit
	/// cost, an item-number range from StartNo to EndNo that getItemCreditsLevel matches against,
	/// and the bonus the level grants. Groups B and C split numbers 1 to 30 into three ranges of
	/// ten, and A and D give one number per level.
	/// </summary>
	public static void SetHorseBodyItem() {
		//E級-一般
		RunV.gITMACredit[1] = 1;
		RunV.gITMAStartNo[1] = 1;
		RunV.gITMAEndNo[1] = 1;
		RunV.gITMAAddStarting[1] = 5;
		RunV.gITMAAddTurnRound[1] = 5;
		
		//E級-普通
		RunV.gITMACredit[2] = 3;
		RunV.gITMAStartNo[2] = 2;
		RunV.gITMAEndNo[2] = 2;
		RunV.gITMAAddStarting[2] = 10;
		RunV.gITMAAddTurnRound[2] = 10;
		
		//E級-超級
		RunV.gITMACredit[3] = 5;
		RunV.gITMAStartNo[3] = 3;
		RunV.gITMAEndNo[3] = 3;
		RunV.gITMAAddStarting[3] = 20;
		RunV.gITMAAddTurnRound[3] = 20;
		
		//大力水手級-一般
		RunV.gITMBCredit[1] = 5;
		RunV.gITMBStartNo[1] = 1;
		RunV.gITMBEndNo[1] = 10;
		RunV.gITMBAddTopPower[1] = 10;
		
		//大力水手級-普通
		RunV.gITMBCredit[2] = 10;
		RunV.gITMBStartNo[2] = 11;
		RunV.gITMBEndNo[2] = 20;
		RunV.gITMBAddTopPower[2] = 30;
		
		//大力水手級-超級
		RunV.gITMBCredit[3] = 20;
		RunV.gITMBStartNo[3] = 21;
		RunV.gITMBEndNo[3] = 30;
		RunV.gITMBAddTopPower[3] = 60;
		
		//超人級-一般
		RunV.gITMCCredit[1] = 2;
		RunV.gITMCStartNo[1] = 1;
		RunV.gITMCEndNo[1] = 10;
		RunV.gITMCAddStarting[1] = 5;
		RunV.gITMCAddTurnRound[1] = 5;
		RunV.gITMCAddControl[1] = 5;
		
		//超人級-普通
		RunV.gITMCCredit[2] = 5;
		RunV.gITMCStartNo[2] = 11;
		RunV.gITMCEndNo[2] = 20;
		RunV.gITMCAddStarting[2] = 10;
		RunV.gITMCAddTurnRound[2] = 10;
		RunV.gITMCAddControl[2] = 10;
		
		//超人級-強力
		RunV.gITMCCredit[3] = 10;
		RunV.gITMCStartNo[3] = 21;
		RunV.gITMCEndNo[3] = 30;
		RunV.gITMCAddStarting[3] = 20;
		RunV.gITMCAddTurnRound[3] = 20;
		RunV.gITMCAddControl[3] = 20;
		
		//蜘蛛俠級-一般
		RunV.gITMDCredit[1] = 5;
		RunV.gITMDStartNo[1] = 1;
		RunV.gITMDEndNo[1] = 1;
		RunV.gITMDAddMaxSpeed[1] = 1;
		
		//蜘蛛俠級-普通
		RunV.gITMDCredit[2] = 10;
		RunV.gITMDStartNo[2] = 2;
		RunV.gITMDEndNo[2] = 2;
		RunV.gITMDAddMaxSpeed[2] = 2;
		
		//蜘蛛俠級-超級
		RunV.gITMDCredit[3] = 20;
		RunV.gITMDStartNo[3] = 3;
		RunV.gITMDEndNo[3] = 3;
		RunV.gITMDAddMaxSpeed[3] = 3;
	}
	
	/// <summary>
	/// Finds the level whose number range holds lITMNo in group lITMGroup and reports its credit
	/// cost and level in gRetCredits and gRetLevel. It relies on SetHorseBodyItem, which
	/// InitRunVariable calls. Example: group 2, item 15 gives 10 credits at level 2.
	/// </summary>
	public static void getItemCreditsLevel(int lITMGroup, int lITMNo) {
		gRetCredits = 0;
		gRetLevel = 0;
		int Ln_Group = lITMGroup;
		if (Ln_Group == 1) {
			if (lITMNo >= RunV.gITMAStartNo[1] && lITMNo <= RunV.gITMAEndNo[1]) {
				gRetCredits = RunV.gITMACredit[1];
				gRetLevel = 1;
			} else if (lITMNo >= RunV.gITMAStartNo[2] && lITMNo <= RunV.gITMAEndNo[2]) {
				gRetCredits = RunV.gITMACredit[2];
				gRetLevel = 2;
			} else if (lITMNo >= RunV.gITMAStartNo[3] && lITMNo <= RunV.gITMAEndNo[3]) {
				gRetCredits = RunV.gITMACredit[3];
				gRetLevel = 3;
			}
			
		}
		else if (Ln_Group == 2) {
			if (lITMNo >= RunV.gITMBStartNo[1] && lITMNo <= RunV.gITMBEndNo[1]) {
				gRetCredits = RunV.gITMBCredit[1];
				gRetLevel = 1;
			} else if (lITMNo >= RunV.gITMBStartNo[2] && lITMNo <= RunV.gITMBEndNo[2]) {
				gRetCredits = RunV.gITMBCredit[2];
				gRetLevel = 2;
			} else if (lITMNo >= RunV.gITMBStartNo[3] && lITMNo <= RunV.gITMBEndNo[3]) {
				gRetCredits = RunV.gITMBCredit[3];
				gRetLevel = 3;
			}
			
		}
		else if (Ln_Group == 3) {
			if (lITMNo >= RunV.gITMCStartNo[1] && lITMNo <= RunV.gITMCEndNo[1]) {
				gRetCredits = RunV.gITMCCredit[1];
				gRetLevel = 1;
			} else if (lITMNo >= RunV.gITMCStartNo[2] && lITMNo <= RunV.gITMCEndNo[2]) {
				gRetCredits = RunV.gITMCCredit[2];
				gRetLevel = 2;
			} else if (lITMNo >= RunV.gITMCStartNo[3] && lITMNo <= RunV.gITMCEndNo[3]) {
				gRetCredits = RunV.gITMCCredit[3];
				gRetLevel = 3;
			}
			
		}
		else if (Ln_Group == 4) {
			if (lITMNo >= RunV.gITMDStartNo[1] && lITMNo <= RunV.gITMDEndNo[1]) {
				gRetCredits = RunV.gITMDCredit[1];
				gRetLevel = 1;
			} else if (lITMNo >= RunV.gITMDStartNo[2] && lITMNo <= RunV.gITMDEndNo[2]) {
				gRetCredits = RunV.gITMDCredit[2];
				gRetLevel = 2;
			} else if (lITMNo >= RunV.gITMDStartNo[3] && lITMNo <= RunV.gITMDEndNo[3]) {
				gRetCredits = RunV.gITMDCredit[3];
				gRetLevel = 3;
			}
			
		}
			
		//End Switch
	}
}
