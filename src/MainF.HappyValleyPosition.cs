/*
 * Turns a distance along the course and a sideways offset into a world position and yaw, for a
 * runner or for a camera look-at point. The distance picks one track piece by comparing it against
 * the RunV part-distance tables, with one table for before the finish and one for after it. A
 * straight piece is placed by Vector3.Lerp between its stored end points. A curve piece is placed
 * by an angle around its stored origin and radius. Height comes from RunF.CalHVActualUpDown, and
 * the sideways offset is applied along the heading. The result goes to lHorsePos and lHorseRot or
 * to lCCNewLookAt, and then the two Z-rotation helpers run for the same runner index.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour
{
   // *************    Calc Actual Horse Position 

   public virtual void CalHVActualHorPosition (int lHorse, bool lCamOnly, float lHorseHor, float lHorseVer,
                                                bool lCalPosOnly, float lPosHor, float lPosVer)
   {
      // lTemp holds the distance along the course in the same units as gRacDistance * 100, so a
      // 1200 race finishes at 120000.
      float lPercentDone;
      Vector3 lHorsePosition = Vector3.zero;
      Vector3 lHorseRotation = Vector3.zero;
      float lTemp;
      float lActualLength;
      int lLoop;                          
      float lRoundAngle;
      // Each bool/float pair marks one track piece and the distance at which it starts. Both
      // if/else chains below set at most one pair, so only one placement branch runs per call.
      bool lA1 = false; float lA2 = 0;
      bool lT1 = false; float lT2 = 0;
      bool lB1 = false; float lB2 = 0;
      bool lC1 = false; float lC2 = 0;
      bool lD1 = false; float lD2 = 0;
      bool lE1 = false; float lE2 = 0;
      bool lF1 = false; float lF2 = 0;
      bool lS1 = false; float lS1A = 0;
      bool lS2 = false; float lS2F = 0;
      bool lS1CE = false; float lS1D = 0;  
      // Camera mode wins over position-only mode, and the runner's own data is used only when
      // neither flag is set.
      if (lCamOnly)
      {
         // In camera mode the passed lHorseVer is always overwritten, so only lHorseHor from the
         // caller is used.
         lTemp = lHorseHor;
         // Runner 0 borrows the sideways offset of the first racing runner whose gRacRunStandNo is
         // 7. If none has it, the offset stays 0 and no sideways shift is applied.
         if (lHorse == 0)
         {
            lHorseVer = 0;
            for (lLoop = 1; lLoop <= RaceF.gNoofRacingHorse; lLoop++)
               if (RunV.gRacRunStandNo [lLoop] == 7)
               {
                  lHorseVer = RunV.gRacRunVer [lLoop];
                  break;
               }
         }
         else
            lHorseVer = RunV.gRacRunVer [lHorse];
      }
      else if (lCalPosOnly)
      {
         // Position-only mode takes both distance and offset from the caller, and its result goes
         // to lCCNewLookAt instead of the runner arrays.
         lTemp = lPosHor;
         lHorseVer = lPosVer;
      }
      else
      {
         // Until 10 distance units before the finish, the runner is drawn 215 behind its raw
         // distance. For example, in a 1200 race the cutoff is 119000, so a raw 50000 gives lTemp
         // 49785. After the cutoff gRacRunActualHor is used instead.
         if (RunV.gRacRunHor [lHorse] < ((RunV.gRacDistance - 10) * 100))  // Fan Dest Adjust
            lTemp = RunV.gRacRunHor [lHorse] - 215;
         else
            lTemp = RunV.gRacRunActualHor [lHorse];
         lHorseVer = RunV.gRacRunVer [lHorse];
      }
      // Past the finish, the gRunHVAfterPartDistance table is checked from index 7 down to 1. The
      // first threshold exceeded wins, so these thresholds must rise with the index.
      if (lTemp > RunV.gRacDistance * 100)
      {
         if (lTemp > RunV.gRunHVAfterPartDistance [7])
         {
            lT1 = true;
            lT2 = RunV.gRunHVAfterPartDistance [7];
         }
         else if (lTemp > RunV.gRunHVAfterPartDistance [6])
         {
            lE1 = true;
            lE2 = RunV.gRunHVAfterPartDistance [6];
         }
         else if (lTemp > RunV.gRunHVAfterPartDistance [5])
         {
            lD1 = true;
            lD2 = RunV.gRunHVAfterPartDistance [5];
         }
         else if (lTemp > RunV.gRunHVAfterPartDistance [4])
         {
            lS1CE = true;
            lS1D = RunV.gRunHVAfterPartDistance [4];
         }
         else if (lTemp > RunV.gRunHVAfterPartDistance [3])
         {
            lC1 = true;
            lC2 = RunV.gRunHVAfterPartDistance [3];
         }
         else if (lTemp > RunV.gRunHVAfterPartDistance [2])
         {
            lB1 = true;
            lB2 = RunV.gRunHVAfterPartDistance [2];
         }
         else if (lTemp > RunV.gRunHVAfterPartDistance [1])
         {
            lA1 = true;
            lA2 = RunV.gRunHVAfterPartDistance [1];
         }
         else if (lTemp > RunV.gRacDistance * 100)
         {
            // This last branch is reached only when lTemp is past the finish and at or below
            // gRunHVAfterPartDistance[1]. It continues on straight B measured from the finish
            // line.
            lS2 = true;
            lS2F = RunV.gRacDistance * 100;
         }
      }
      else
      {
         // Before the finish, each range is closed at both ends, so a distance exactly on a shared
         // boundary takes the earlier branch in this chain. A distance below
         // gRunHVPartDistance[1], such as a negative value from the 215 shift, matches nothing. In
         // that case x, z and yaw stay zero.
         if ((lTemp >= RunV.gRunHVPartDistance [14]) && (lTemp <= RunV.gRacDistance * 100))
         {
            lS1 = true;
            lS1A = RunV.gRunHVPartDistance [14];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [13]) && (lTemp <= RunV.gRunHVPartDistance [14]))
         {
            lF1 = true;
            lF2 = RunV.gRunHVPartDistance [13];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [12]) && (lTemp <= RunV.gRunHVPartDistance [13]))
         {
            lT1 = true;
            lT2 = RunV.gRunHVPartDistance [12];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [11]) && (lTemp <= RunV.gRunHVPartDistance [12]))
         {
            // A 1000 race starts inside this stretch. Both this range and the next are
            // interpolated from the 1000 start point over lTemp / gRunHVPartDistance[12], so
            // distance 0 sits at the start point.
            if (RunV.gRacDistance == 1000)
            {
               lPercentDone = (lTemp / RunV.gRunHVPartDistance [12]);
               lHorsePosition = Vector3.Lerp (RunV.gRunHV1000Start, RunV.gRunHVRoundE_End, lPercentDone);
               lHorseRotation.y = RunV.gRunHVStraightD_Angle;                           
            }
            else
            {
               lE1 = true;
               lE2 = RunV.gRunHVPartDistance [11];
            }
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [10]) && (lTemp <= RunV.gRunHVPartDistance [11]))
            if (RunV.gRacDistance == 1000)
            {
               lPercentDone = (lTemp / RunV.gRunHVPartDistance [12]);
               lHorsePosition = Vector3.Lerp (RunV.gRunHV1000Start, RunV.gRunHVRoundE_End, lPercentDone);
               lHorseRotation.y = RunV.gRunHVStraightD_Angle;                           
            }
            else
            {
               lD1 = true;
               lD2 = RunV.gRunHVPartDistance [10];
            }
         else if ((lTemp >= RunV.gRunHVPartDistance [9]) && (lTemp <= RunV.gRunHVPartDistance [10]))
         {
            lS1CE = true;
            lS1D = RunV.gRunHVPartDistance [9];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [8]) && (lTemp <= RunV.gRunHVPartDistance [9]))
         {
            // A 1200 race starts here. It is interpolated from its own start point to the end of
            // curve C over lTemp / gRunHVPartDistance[9].
            if (RunV.gRacDistance == 1200)
            {
               lPercentDone = (lTemp / RunV.gRunHVPartDistance [9]);
               lHorsePosition = Vector3.Lerp (RunV.gRunHV1200Start, RunV.gRunHVRoundC_End, lPercentDone);
               lHorseRotation.y = RunV.gRunHVStraightC_Angle;                           
            }
            else
            {
               lC1 = true;
               lC2 = RunV.gRunHVPartDistance [8];
            }
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [7]) && (lTemp <= RunV.gRunHVPartDistance [8]))
         {
            lB1 = true;
            lB2 = RunV.gRunHVPartDistance [7];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [6]) && (lTemp <= RunV.gRunHVPartDistance [7]))
         {
            lA1 = true;
            lA2 = RunV.gRunHVPartDistance [6];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [5]) && (lTemp <= RunV.gRunHVPartDistance [6]))
         {
            lS2 = true;
            lS2F = RunV.gRunHVPartDistance [5];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [4]) && (lTemp <= RunV.gRunHVPartDistance [5]))
         {
            lS1 = true;
            lS1A = RunV.gRunHVPartDistance [4];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [3]) && (lTemp <= RunV.gRunHVPartDistance [4]))
         {
            // An 1800 race starts here. Other distances treat this range as curve F.
            if (RunV.gRacDistance == 1800)
            {
               lPercentDone = (lTemp / RunV.gRunHVPartDistance [4]);
               lHorsePosition = Vector3.Lerp (RunV.gRunHV1800Start, RunV.gRunHVRoundF_End, lPercentDone);
               lHorseRotation.y = RunV.gRunHVStraightA_Angle;                           
            }
            else
            {
               lF1 = true;
               lF2 = RunV.gRunHVPartDistance [3];
            }
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [2]) && (lTemp <= RunV.gRunHVPartDistance [3]))
         {
            lT1 = true;
            lT2 = RunV.gRunHVPartDistance [2];
         }
         else if ((lTemp >= RunV.gRunHVPartDistance [1]) && (lTemp <= RunV.gRunHVPartDistance [2]))
         {
            // The lowest range is always interpolated from the 2400 start point to the end of
            // curve E, whatever the race distance.
            lPercentDone = (lTemp / RunV.gRunHVPartDistance [2]);
            lHorsePosition = Vector3.Lerp (RunV.gRunHV2400Start, RunV.gRunHVRoundE_End, lPercentDone);
            lHorseRotation.y = RunV.gRunHVStraightD_Angle;                           
         }
      }
      // On a straight, the fraction done is the distance past the piece's start divided by the
      // piece's length. For example, 3000 into a straight of length 6000 lands halfway between its
      // two end points. The fraction is not clamped, so a value past the length extrapolates
      // beyond the end point.
      if (lS1)
      {
         lPercentDone = (lTemp - lS1A) / RunV.gRunHVStraightA_Length;                           
         lHorsePosition = Vector3.Lerp (RunV.gRunHVRoundF_End, RunV.gRunHVDist, lPercentDone);
         lHorseRotation.y = RunV.gRunHVStraightA_Angle;                           
      }
      else if (lS2)
      {
         lPercentDone = (lTemp - lS2F) / RunV.gRunHVStraightB_Length;
         lHorsePosition = Vector3.Lerp (RunV.gRunHVDist, RunV.gRunHVRoundA_Start, lPercentDone);
         lHorseRotation.y = RunV.gRunHVStraightB_Angle;
      }
      else if (lS1CE)
      {
         lPercentDone = (lTemp - lS1D) / RunV.gRunHVStraightC_Length;
         lHorsePosition = Vector3.Lerp (RunV.gRunHVRoundC_End, RunV.gRunHVRoundD_Start, lPercentDone);
         lHorseRotation.y = RunV.gRunHVStraightC_Angle;                           
      }
      else if (lT1)
      {
         lPercentDone = (lTemp - lT2) / RunV.gRunHVStraightD_Length;
         lHorsePosition = Vector3.Lerp (RunV.gRunHVRoundE_End, RunV.gRunHVRoundF_Start, lPercentDone);
         lHorseRotation.y = RunV.gRunHVStraightD_Angle;                           
      }
      else if (lA1)
      {
         // On a curve, the fraction done is scaled to that curve's turn in degrees, here 28, and
         // then offset by the curve's starting angle.
         lRoundAngle = ((lTemp - lA2) / RunV.gRunHVRoundA_Length) * 28;
         lActualLength = lRoundAngle + 161;
         // The degree angle plus 90 is scaled by gPI / 180 for Mathf.Sin and Mathf.Cos, which take
         // radians. For example, halfway round curve A gives 14 + 161 + 90 = 265 degrees. That
         // puts x at origin.x + 0.996·radius and z at origin.z + 0.087·radius.
         lHorsePosition.x = RunV.gRunHVRoundA_Origin.x - RunV.gRunHVRoundA_Radius * Mathf.Sin (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorsePosition.z = RunV.gRunHVRoundA_Origin.z - RunV.gRunHVRoundA_Radius * Mathf.Cos (((lActualLength + 90) / 180f) *
            RunV.gPI);
         // Yaw follows the turn degree for degree. Halfway round curve A it is 160.852 + 14 =
         // 174.852.
         lHorseRotation.y = 160.852f + lRoundAngle;
      }
      else if (lB1)
      {
         lRoundAngle = ((lTemp - lB2) / RunV.gRunHVRoundB_Length) * 47;
         lActualLength = lRoundAngle + 187;
         lHorsePosition.x = RunV.gRunHVRoundB_Origin.x - RunV.gRunHVRoundB_Radius * Mathf.Sin (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorsePosition.z = RunV.gRunHVRoundB_Origin.z - RunV.gRunHVRoundB_Radius * Mathf.Cos (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorseRotation.y = 188.852f + lRoundAngle;
      }
      else if (lC1)
      {
         lRoundAngle = ((lTemp - lC2) / RunV.gRunHVRoundC_Length) * 56;
         lActualLength = lRoundAngle + 236;
         lHorsePosition.x = RunV.gRunHVRoundC_Origin.x - RunV.gRunHVRoundC_Radius * Mathf.Sin (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorsePosition.z = RunV.gRunHVRoundC_Origin.z - RunV.gRunHVRoundC_Radius * Mathf.Cos (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorseRotation.y = 235.852f + lRoundAngle;
      }
      else if (lD1)
      {
         lRoundAngle = ((lTemp - lD2) / RunV.gRunHVRoundD_Length) * 26;
         lActualLength = lRoundAngle + 292;
         lHorsePosition.x = RunV.gRunHVRoundD_Origin.x - RunV.gRunHVRoundD_Radius * Mathf.Sin (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorsePosition.z = RunV.gRunHVRoundD_Origin.z - RunV.gRunHVRoundD_Radius * Mathf.Cos (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorseRotation.y = 293.834f + lRoundAngle;
      }
      else if (lE1)
      {
         lRoundAngle = ((lTemp - lE2) / RunV.gRunHVRoundE_Length) * 39;
         lActualLength = lRoundAngle + 321;
         lHorsePosition.x = RunV.gRunHVRoundE_Origin.x - RunV.gRunHVRoundE_Radius * Mathf.Sin (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorsePosition.z = RunV.gRunHVRoundE_Origin.z - RunV.gRunHVRoundE_Radius * Mathf.Cos (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorseRotation.y = 319.834f + lRoundAngle;
      }
      else if (lF1)
      {
         // Curve F sweeps 160 degrees, and its yaw is measured from the heading of straight D
         // rather than from a fixed number.
         lRoundAngle = ((lTemp - lF2) / RunV.gRunHVRoundF_Length) * 160;
         lActualLength = lRoundAngle + 2;
         lHorsePosition.x = RunV.gRunHVRoundF_Origin.x - RunV.gRunHVRoundF_Radius * Mathf.Sin (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorsePosition.z = RunV.gRunHVRoundF_Origin.z - RunV.gRunHVRoundF_Radius * Mathf.Cos (((lActualLength + 90) / 180f) *
            RunV.gPI);
         lHorseRotation.y = RunV.gRunHVStraightD_Angle + lRoundAngle;
      }
      // Height is worked out from the same distance for every branch, including the zero-position
      // case.
      lHorsePosition.y = RunF.CalHVActualUpDown (lTemp);
      // Slightly Shift Position to Align to Horse Panel
      if (lHorseVer > 0)
      {
         // The runner is moved sideways from its heading by lHorseVer, at the yaw plus 90 degrees.
         // For example, at yaw 0 x drops by lHorseVer and z is unchanged. Zero or negative offsets
         // leave the point on the centre line.
         lHorsePosition.x = lHorsePosition.x - lHorseVer * Mathf.Sin (((lHorseRotation.y + 90) / 180f) * RunV.gPI);
         lHorsePosition.z = lHorsePosition.z - lHorseVer * Mathf.Cos (((lHorseRotation.y + 90) / 180f) * RunV.gPI);
      }
      // If camera mode and position-only mode are both set, the distance comes from lHorseHor but
      // the result still goes to lCCNewLookAt.
      if (lCalPosOnly)
      {
         lCCNewLookAt.x = lHorsePosition.x;
         lCCNewLookAt.y = lHorsePosition.y;
         lCCNewLookAt.z = lHorsePosition.z;
      }
      else
      {
         // Only the yaw of lHorseRot is written. Its x and z are left for the helpers called next.
         lHorsePos [lHorse].x = lHorsePosition.x;
         lHorsePos [lHorse].y = lHorsePosition.y;
         lHorsePos [lHorse].z = lHorsePosition.z;
         lHorseRot [lHorse].y = lHorseRotation.y;
      }
      // Both helpers run even in position-only mode and receive the same lHorse index, which may
      // be 0.
      HorseTurnRoundChangeRotZ (lHorse);
      HorseBoomRotZ (lHorse);
   }                                 
}
