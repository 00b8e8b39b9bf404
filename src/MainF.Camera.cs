/*
 * Runs a horse-race broadcast camera that is re-evaluated on every call, using gTimeElapsed
 * (milliseconds) as the frame step. It picks a horse to follow, then picks a shot from tables
 * keyed by course (gRacLand 1 or 3), race distance and how far that horse has run. Each shot gives
 * a target anchor point, camera distance, offset, view width and blend time, plus a status number.
 * A shot either starts blending toward those targets or holds the camera at a fixed pose. All
 * progress (lCC*) lives in fields that carry over between calls, so results depend on earlier
 * calls.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour {
	public virtual void getViewerCam (){
		// These three are reset on every call, and only the chosen shot sets them again. If no
		// range below matches, the blend time is 0, no flags are set, and the targets and
		// lCCStatus keep their values from the previous call.
		lCCCamStop = false;
		lCCSpecialCam = false;
		lCCSecond = 0;
		// Zero means no horse was chosen by the viewer, so the camera follows the leader, meaning
		// the horse with the largest horizontal progress in gRacRunHor.
		if (lRunViewerFocusHorse == 0) {
			lCCHorSortNo = 1;
			lCCTempHor = 0;
			
			// Horses are indexed from 1. The strict > keeps the lower index on a tie. If no horse
			// has progress above 0, horse 1 is used.
			for (int a = 1;a <= RaceF.gNoofRacingHorse;a++){
				if (RunV.gRacRunHor[a] > lCCTempHor){
					lCCTempHor = RunV.gRacRunHor[a];
					lCCHorSortNo = a;
				}
			}
		} else {
			lCCHorSortNo = lRunViewerFocusHorse;
		}
			
		
		
		// Until the horse passes gRacLastDistance[4], the lateral target is zero. After that,
		// lCCHorVer eases toward the horse's own lateral value gRacRunVer instead of jumping
		// there.
		if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[4]) {
			lCCHorVer = 0;
		} else {
			// The step is 200 units per second, clamped so it never overshoots. For example, a 16
			// ms frame moves 200*16*0.001 = 3.2 units. If the gap is only 2, the clamp below lands
			// exactly on the horse's value.
			if (lCCHorVer > RunV.gRacRunVer[lCCHorSortNo]) {
				if (lCCHorVer < RunV.gRacRunVer[lCCHorSortNo]) {
					lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
				} else {
					lCCHorVer -= 200 * RunV.gTimeElapsed * 0.001f;		// RunV.gTimeElapsedは、ミリ秒。スタートレーン調整なので、200は、0.2秒後には標準圏内に出る計算
				};
				if (lCCHorVer < RunV.gRacRunVer[lCCHorSortNo]) {
					lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
				};
			} else if (lCCHorVer < RunV.gRacRunVer[lCCHorSortNo]) {
				if (lCCHorVer > RunV.gRacRunVer[lCCHorSortNo]) {
					lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
				} else {
					lCCHorVer += 200 * RunV.gTimeElapsed * 0.001f;	// RunV.gTimeElapsedは、ミリ秒。スタートレーン調整なので、200は、0.2秒後には標準圏内に出る計算
				};
				if (lCCHorVer > RunV.gRacRunVer[lCCHorSortNo]) {
					lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
				};
			};
		
		};
		
		// Special shots are tied to one course and distance, mostly for the start. A special shot
		// skips the generic schedule further down. Copying a target into its lCCCur* counterpart
		// makes that property jump instead of blending.
		if (RunV.gRacLand == 1) {
			// 1000 m on course 1 has three phases keyed to gRacFirstDistance[3] and
			// gRacLastDistance[4]. The first phase copies every target into its current value, so
			// the shot starts fully framed.
			if (RunV.gRacDistance == 1000) {
				if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[3] + 5000) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (10000,5000,40000);
					lCCDistance = 4000;
					lCCCurDistance = 4000;
					lCCAdj = new Vector3 (-2100,0,0);
					lCCCurAdj = new Vector3 (-2100,0,0);
					lCCViewFrustum = 28;
					// This call always comes after lCCViewFrustum is set and before it is copied
					// to lCCCurViewFrustum. Any change it makes to the target is therefore carried
					// into the current value too.
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 1;
				} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacFirstDistance[3] + 5000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[4]) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2400;
					lCCAdj = new Vector3 (-600,200,0);
					lCCCurAdj = new Vector3 (-600,200,0);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCHorVer = 1800;
					lCCStatus = 2;
					lCCCurViewFrustum = lCCViewFrustum;
				} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRunDistance[3] + 15000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[4]) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 4000;
					lCCCurDistance = 4000;
					lCCAdj = new Vector3 (-400,100,-1100);
					lCCCurAdj = new Vector3 (-400,100,-1100);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					// The lateral offset is capped at 200 but may be lower.
					if (lCCHorVer > 200) {
						lCCHorVer = 200;
					};
					lCCStatus = 3;
				};
			} else if (RunV.gRacDistance == 1200) {
				// At the start, progress below 500 gets a snapped shot of its own. For 1200 m,
				// progress 499 gives status 4, and 500 falls through to the generic schedule.
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2200;
					lCCCurDistance = 2200;
					lCCAdj = new Vector3 (-500,150,-100);
					lCCCurAdj = new Vector3 (-500,150,-100);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 4;
				};
			} else if (RunV.gRacDistance == 1400) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 1500;
					lCCCurDistance = 1500;
					lCCAdj = new Vector3 (0,150,-500);
					lCCCurAdj = new Vector3 (0,150,-500);
					lCCViewFrustum = 50;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 5;
				};
			} else if (RunV.gRacDistance == 1600) {
				// For 1600 m, the special shots stop 50000 units before gRacLastDistance[10], and
				// the generic schedule takes over from there.
				if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 50000) {
					// When gRacType is above 0 and the horse is still within 3000 units, the
					// camera holds a fixed pose. lCCOldPos and lCCOldLookAt are used as given, and
					// status 0 marks this case.
					if (RunV.gRacType > 0 && RunV.gRacRunHor[lCCHorSortNo] < 3000) {
						lCCSpecialCam = true;
						lCCCamStop = true;
						lCCOldPos = new Vector3 (31729.89f,94.54091f,121195.9f);
						lCCOldLookAt = new Vector3 (31730.17f,94.5468f,121196.9f);
						lCCViewFrustum = 35;
						iPhoneVersionAdjectView();
						lCCCurViewFrustum = lCCViewFrustum;
						lCCStatus = 0;
					} else {
						lCCSpecialCam = true;
						lCCCamPosVector = new Vector3 (40000,12000,60000);
						lCCDistance = 4000;
						lCCCurDistance = 4000;
						lCCAdj = new Vector3 (800,0,0);
						lCCCurAdj = new Vector3 (800,0,0);
						lCCViewFrustum = 30;
						iPhoneVersionAdjectView();
						lCCCurViewFrustum = lCCViewFrustum;
						lCCStatus = 6;
					};
				};
			} else if (RunV.gRacDistance == 1800) {
				if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1]) {
					if (RunV.gRacType > 0 && RunV.gRacRunHor[lCCHorSortNo] < 3000) {
						lCCSpecialCam = true;
						lCCCamStop = true;
						lCCOldPos = new Vector3 (31753.15f,96.89787f,141636.4f);
						lCCOldLookAt = new Vector3 (31753.42f,96.88253f,141637.4f);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCCurViewFrustum = lCCViewFrustum;
						lCCStatus = 0;
					} else {
						lCCSpecialCam = true;
						lCCCamPosVector = new Vector3 (40000,12000,60000);
						lCCDistance = 4000;
						lCCCurDistance = 4000;
						lCCAdj = new Vector3 (900,0,-200);
						lCCCurAdj = new Vector3 (900,0,-200);
						lCCViewFrustum = 30;
						iPhoneVersionAdjectView();
						lCCCurViewFrustum = lCCViewFrustum;
						lCCStatus = 7;
					};
				} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacFirstDistance[1] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 50000) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (40000,12000,60000);
					lCCDistance = 3000;
					lCCAdj = new Vector3 (500,0,-200);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCSecond = 3;
					lCCStatus = 8;
				};
			} else if (RunV.gRacDistance == 2000) {
				// The 2000 m start shot applies only when gRacType is 0.
				if (RunV.gRacRunHor[lCCHorSortNo] < 500 && RunV.gRacType == 0) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 3300;
					lCCCurDistance = 3300;
					lCCAdj = new Vector3 (-1000,200,400);
					lCCCurAdj = new Vector3 (-1000,200,400);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 9;
				};
			} else if (RunV.gRacDistance == 2200) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2000;
					lCCCurDistance = 2000;
					lCCAdj = new Vector3 (-1200,200,0);
					lCCCurAdj = new Vector3 (-1200,200,0);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 10;
				};
			} else if (RunV.gRacDistance == 2400) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 4000;
					lCCCurDistance = 4000;
					lCCAdj = new Vector3 (-1000,200,0);
					lCCCurAdj = new Vector3 (-1000,200,0);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 11;
				};
			};
		} else if (RunV.gRacLand == 3) {
			if (RunV.gRacDistance == 1200) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2200;
					lCCCurDistance = 2200;
					lCCAdj = new Vector3 (-500,150,-300);
					lCCCurAdj = new Vector3 (-500,150,-300);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 32;
				};
			} else if (RunV.gRacDistance == 1650) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 3300;
					lCCCurDistance = 3300;
					lCCAdj = new Vector3 (-1000,200,400);
					lCCCurAdj = new Vector3 (-1000,200,400);
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 33;
				};
			} else if (RunV.gRacDistance == 1800) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2000;
					lCCCurDistance = 2000;
					lCCAdj = new Vector3 (-1200,200,250);
					lCCCurAdj = new Vector3 (-1200,200,250);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 34;
				};
			} else if (RunV.gRacDistance == 2000) {
				if (RunV.gRacRunHor[lCCHorSortNo] < 500) {
					lCCSpecialCam = true;
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2800;
					lCCCurDistance = 2800;
					lCCAdj = new Vector3 (-1100,200,400);
					lCCCurAdj = new Vector3 (-1100,200,400);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 35;
				};
			};
		};
		// This is the generic schedule, used whenever no special shot was chosen. Its ranges are
		// measured back from gRacLastDistance and gRacRoundDistance entries.
		if (!lCCSpecialCam && !lCCCamStop) {
			if (RunV.gRacLand == 1) {
				// Races of 2000 and over on course 1 get extra segments before the common ones.
				// Bounds such as -120001 appear in two adjacent ranges. Because these are else-if
				// branches, a value exactly on a shared bound takes the earlier branch.
				if (RunV.gRacDistance >= 2000) {
					if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 140000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 120001) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1300,200,300);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 5;
						lCCStatus = 12;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 120001 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 100001) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1500,200,0);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						if (RunV.gRacDistance == 2200) {
							lCCSecond = 4;
						} else {
							lCCSecond = 5;
						};
						lCCStatus = 13;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 100001 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] - 5000) {
						// This is the same fixed-pose hold as the start shots, reached here for
						// 2000 m when gRacType is above 0. It sets lCCSpecialCam as well, so the
						// rest of the schedule still runs but the stop path is used at the end.
						if (RunV.gRacType > 0 && RunV.gRacDistance == 2000 && RunV.gRacRunHor[lCCHorSortNo] < 3000) {
							lCCSpecialCam = true;
							lCCCamStop = true;
							lCCOldPos = new Vector3 (2973.777f,76.81837f,93586.47f);
							lCCOldLookAt = new Vector3 (2973.516f,76.81143f,93585.5f);
							lCCViewFrustum = 40;
							iPhoneVersionAdjectView();
							lCCCurViewFrustum = lCCViewFrustum;
							lCCStatus = 0;
						} else {
							lCCCamPosVector = new Vector3 (-30000,8000,100000);
							lCCDistance = 2000;
							lCCAdj = new Vector3 (-1800,200,-200);
							lCCViewFrustum = 40;
							iPhoneVersionAdjectView();
							if (RunV.gRacType > 0 && RunV.gRacDistance == 2000) {
								lCCSecond = 0;
							} else if (RunV.gRacDistance == 2000) {
								lCCSecond = 5;
							} else {
								lCCSecond = 5;
							};
							lCCStatus = 14;
						};
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] - 5000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 13000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1800,200,-1000);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 6;
						lCCSecond = 4;
						lCCStatus = 15;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 13000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 16000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-2500,200,-1000);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 3;
						lCCStatus = 16;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 16000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 20000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-2800,200,-800);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 5;
						lCCStatus = 17;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 20000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 28000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-2100,200,200);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 5;
						lCCStatus = 18;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 28000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 50001) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1700,200,0);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 3;
						lCCStatus = 19;
					};
				};
				// This is a separate if, not an else-if. At progress exactly
				// gRacLastDistance[10]-50001, it overrides the status 19 chosen just above. It
				// applies to every course-1 distance.
				if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 50001 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 40000) {
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2800;
					lCCAdj = new Vector3 (-300,200,750);
					lCCViewFrustum = 45;
					iPhoneVersionAdjectView();
					// For 1600 and 1800 m, this shot is snapped with blend time 0, so it replaces
					// the special shots with no transition.
					if (RunV.gRacDistance == 1600 || RunV.gRacDistance == 1800) {
						lCCCurDistance = 2800;
						lCCCurAdj = new Vector3 (-300,200,750);
						lCCCurViewFrustum = lCCViewFrustum;
						lCCSecond = 0;
					} else {
						lCCSecond = 5;
					};
					lCCStatus = 20;
				} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 40000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000) {
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2800;
					lCCAdj = new Vector3 (-300,200,750);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					if (RunV.gRacDistance == 1200) {
						lCCSecond = 5;
					} else if (RunV.gRacDistance == 1400) {
						lCCSecond = 5;
					} else {
						lCCSecond = 3;
					};
					lCCStatus = 21;
				};
			} else if (RunV.gRacLand == 3) {
				// Course 3 races of 1650 and over use their own segments, keyed to
				// gRacRoundDistance[1].
				if (RunV.gRacDistance >= 1650) {
					if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 100000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 90000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1500,200,200);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 3;
						lCCStatus = 38;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 90000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1]) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1500,200,-650);
						lCCViewFrustum = 50;
						iPhoneVersionAdjectView();
						if (RunV.gRacDistance == 1800) {
							lCCSecond = 6;
						} else {
							lCCSecond = 4;
						};
						lCCStatus = 38;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 10000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1800,200,-800);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 4;
						lCCStatus = 39;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 10000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 15000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1200,200,-300);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 5;
						lCCStatus = 40;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 15000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 20000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1500,200,200);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 5;
						lCCStatus = 41;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 20000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 30000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2000;
						lCCAdj = new Vector3 (-1500,200,600);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 5;
						lCCStatus = 42;
					} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRoundDistance[1] + 30000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000) {
						lCCCamPosVector = new Vector3 (-30000,8000,100000);
						lCCDistance = 2800;
						lCCAdj = new Vector3 (-500,200,700);
						lCCViewFrustum = 40;
						iPhoneVersionAdjectView();
						lCCSecond = 4;
						lCCStatus = 43;
					};
				};
				// This separate if overrides the course-3 segment above for the last part of its
				// range, from gRacLastDistance[10]-20000 to -10000.
				if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 20000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000) {
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2800;
					lCCAdj = new Vector3 (0,200,700);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCSecond = 4;
					lCCStatus = 43;
				};
			};
			// This home-stretch schedule applies to both courses and walks gRacLastDistance from
			// [10] down to [1]. It runs after the course blocks, so at the shared bound of -10000
			// it takes over from them.
			if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[10] - 10000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[8]) {
				// For a narrow window on course 1 with gRacType above 0 and a distance over 1200,
				// a close shot is used: distance 1200, blend time 0, and a snapped view width.
				if (RunV.gRacType > 0 && RunV.gRacLand == 1 && RunV.gRacDistance > 1200 && RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacLastDistance[10] - 12000 && RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[9] - 5000) {
					lCCCamPosVector = new Vector3 (10000,4000,50000);
					lCCDistance = 1200;
					lCCAdj = new Vector3 (-300,180,0);
					lCCSecond = 0;
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 21;
				} else {
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2800;
					if (RunV.gRacLand == 3) {
						lCCAdj = new Vector3 (0,200,800);
					} else {
						lCCAdj = new Vector3 (-100,200,1000);
					};
					// Here blend time 0 is used for the same kind of race as the close shot, and 3
					// seconds otherwise.
					if (RunV.gRacDistance > 1200 && RunV.gRacType > 0 && RunV.gRacLand == 1) {
						lCCSecond = 0;
					} else {
						lCCSecond = 3;
					};
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 22;
				};
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[8] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[7]) {
				lCCCamPosVector = new Vector3 (-30000,8000,100000);
				lCCDistance = 2600;
				if (RunV.gRacLand == 3) {
					lCCAdj = new Vector3 (-200,200,1400);
				} else {
					lCCAdj = new Vector3 (-100,200,1700);
				};
				lCCViewFrustum = 40;
				iPhoneVersionAdjectView();
				lCCSecond = 7;
				lCCStatus = 23;
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[7] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[6]) {
				lCCCamPosVector = new Vector3 (-30000,8000,100000);
				lCCDistance = 2300;
				if (RunV.gRacLand == 3) {
					lCCAdj = new Vector3 (0,200,700);
				} else {
					lCCAdj = new Vector3 (-100,200,600);
				};
				lCCViewFrustum = 30;
				iPhoneVersionAdjectView();
				lCCSecond = 4;
				lCCStatus = 24;
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[6] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[5]) {
				lCCCamPosVector = new Vector3 (-30000,8000,100000);
				lCCDistance = 2000;
				lCCAdj = new Vector3 (-400,200,0);
				lCCViewFrustum = 30;
				iPhoneVersionAdjectView();
				lCCSecond = 4;
				lCCStatus = 25;
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[5] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRunDistance[4]) {
				lCCCamPosVector = new Vector3 (-30000,8000,100000);
				lCCDistance = 2200;
				lCCAdj = new Vector3 (-800,200,0);
				lCCViewFrustum = 30;
				iPhoneVersionAdjectView();
				if (RunV.gRacLand == 3) {
					lCCSecond = 5;
				} else {
					lCCSecond = 3;
				};
				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					lCCHorVer = 1800;
				} else {
					if (lCCHorVer > 1200) {
						lCCHorVer = 1200;
					};
				};
				lCCStatus = 26;
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacRunDistance[4] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[3]) {
				lCCCamPosVector = new Vector3 (-30000,8000,100000);
				lCCDistance = 2400;
				lCCAdj = new Vector3 (-600,200,-200);
				lCCViewFrustum = 40;
				iPhoneVersionAdjectView();
				if (RunV.gRacDistance == 1000) {
					lCCSecond = 3;
					lCCAdj = new Vector3 (-600,200,0);
				} else {
					lCCSecond = 3;
				};
				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					lCCHorVer = 1800;
				} else {
					if (lCCHorVer > 1100) {
						lCCHorVer = 1100;
					};
				};
				lCCStatus = 27;
				// Once lLast400 or lFinishRace is set, this segment's blend time is forced to 0
				// after the values above were chosen.
				if (lLast400 == true || lFinishRace == true) {
					lCCSecond = 0;
				};
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[3] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[2]) {
				lCCCamPosVector = new Vector3 (-30000,8000,100000);
				lCCDistance = 2800;
				lCCAdj = new Vector3 (-600,200,-200);
				lCCViewFrustum = 40;
				iPhoneVersionAdjectView();
				lCCSecond = 3;
				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					lCCHorVer = 1800;
				} else {
					if (lCCHorVer > 1200) {
						lCCHorVer = 1200;
					};
				};
				lCCStatus = 28;
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[2] && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1] + 5000) {
				// Only in gRacMode 2 with gRacType above 0 on course 1, and up to 2000 units past
				// gRacLastDistance[1], a low anchor at height 1500 with a close distance is used.
				if (RunV.gRacMode == 2 && RunV.gRacType > 0 && RunV.gRacLand == 1 && RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[1] + 2000) {
					lCCCamPosVector = new Vector3 (18000,1500,100000);
					lCCDistance = 1500;
					lCCAdj = new Vector3 (0,100,-300);
					lCCSecond = 0;
					lCCViewFrustum = 30;
					iPhoneVersionAdjectView();
					lCCCurViewFrustum = lCCViewFrustum;
					lCCStatus = 29;
				} else {
					lCCCamPosVector = new Vector3 (-30000,8000,100000);
					lCCDistance = 2800;
					lCCAdj = new Vector3 (-800,200,0);
					lCCViewFrustum = 40;
					iPhoneVersionAdjectView();
					if (RunV.gRacType > 0 && RunV.gRacLand == 1) {
						lCCSecond = 2;
					} else {
						lCCSecond = 3;
					};
					// In gRacMode 2, the current distance is snapped to 1300 while the target
					// stays at 2800. The camera then pulls back over the blend time instead of
					// starting wide.
					if (RunV.gRacMode == 2) {
						lCCCurDistance = 1300;
						lCCCurAdj = new Vector3 (-800,200,0);
						lCCCurViewFrustum = lCCViewFrustum;
					};
					if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
						lCCHorVer = 1800;
					} else {
						if (lCCHorVer > 1600) {
							lCCHorVer = 1600;
						};
					};
					lCCStatus = 29;
				};
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacLastDistance[1] + 5000 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacDistance * 100) {
				lCCCamPosVector = new Vector3 (-30000,8000,100000);
				lCCDistance = 2800;
				lCCAdj = new Vector3 (0,0,0);
				lCCViewFrustum = 50;
				iPhoneVersionAdjectView();
				lCCSecond = 2;
				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					lCCHorVer = 1800;
				} else {
					if (lCCHorVer > 1300) {
						lCCHorVer = 1300;
					};
				};
				lCCStatus = 30;
			} else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacDistance * 100) {
				lCCCamStop = true;
				lCCCurViewFrustum = 50;
				lCCOldPos.z = 100000;
				lCCOldLookAt.z = 100000;
				lCCStatus = 31;
				lCCSecond = 0;
			};
		};
		
		// This path blends and aims the camera. The status-change check does not run while the
		// camera is stopped, so lCCOldStatus keeps the last status that was blended.
		if (!lCCCamStop) {
			if(lCCOldStatus != lCCStatus) {
				// On a status change, a flag is computed for each property from its target,
				// current value and blend time. Every later call of that status reuses these
				// flags.
				lCCFlagDistance = RunF.CalFlagBySecond(lCCDistance,lCCCurDistance,lCCSecond);
				lCCFlagViewFrustum = RunF.CalFlagBySecond(lCCViewFrustum,lCCCurViewFrustum,lCCSecond);
				lCCFlagAdj.x = RunF.CalFlagBySecond(lCCAdj.x,lCCCurAdj.x,lCCSecond);
				lCCFlagAdj.y = RunF.CalFlagBySecond(lCCAdj.y,lCCCurAdj.y,lCCSecond);
				lCCFlagAdj.z = RunF.CalFlagBySecond(lCCAdj.z,lCCCurAdj.z,lCCSecond);
				lCCOldStatus = lCCStatus;
			};
			// Each current value moves toward its target, using its flag, the blend time and this
			// frame's milliseconds.
			lCCCurDistance = RunF.CalNewCur(lCCDistance,lCCCurDistance,lCCFlagDistance,lCCSecond,RunV.gTimeElapsed);
			lCCCurViewFrustum = RunF.CalNewCur(lCCViewFrustum,lCCCurViewFrustum,lCCFlagViewFrustum,lCCSecond,RunV.gTimeElapsed);
			lCCCurAdj.x = RunF.CalNewCur(lCCAdj.x,lCCCurAdj.x,lCCFlagAdj.x,lCCSecond,RunV.gTimeElapsed);
			lCCCurAdj.y = RunF.CalNewCur(lCCAdj.y,lCCCurAdj.y,lCCFlagAdj.y,lCCSecond,RunV.gTimeElapsed);
			lCCCurAdj.z = RunF.CalNewCur(lCCAdj.z,lCCCurAdj.z,lCCFlagAdj.z,lCCSecond,RunV.gTimeElapsed);
			
			// lCCNewLookAt is not assigned in this method. The next line reads it after this call,
			// which is given the horse index, its progress and the eased lateral offset.
			CalActualHorPosition(lCCHorSortNo,false,0,0,true,RunV.gRacRunHor[lCCHorSortNo],lCCHorVer);
			// The camera point comes from the fixed anchor lCCCamPosVector, the look-at point and
			// the eased distance, truncated to long.
			lCCNewPos = PubF.MovePointBetweenVector(lCCCamPosVector,lCCNewLookAt,(long)lCCCurDistance);
			// The offset is added in internal axes, and then the axes are remapped into world
			// units at 1/100 scale. World x is internal z, world y is internal y, and world z is
			// minus internal x. For example, internal (10000, 5000, 40000) becomes world (400, 50,
			// -100).
			RunV.gMainCamPos.x = (lCCNewPos.z + lCCCurAdj.z) / 100f;
			RunV.gMainCamPos.y = (lCCNewPos.y + lCCCurAdj.y) / 100f;
			RunV.gMainCamPos.z = -1 * (lCCNewPos.x + lCCCurAdj.x) / 100f;
			
			RunV.gMainCamLookAt.x = (lCCNewLookAt.z + lCCCurAdj.z) / 100f;
			RunV.gMainCamLookAt.y = (lCCNewLookAt.y + lCCCurAdj.y) / 100f;
			RunV.gMainCamLookAt.z = -1 * (lCCNewLookAt.x + lCCCurAdj.x) / 100f;
			
			Camera.main.transform.position = RunV.gMainCamPos;
			Camera.main.transform.LookAt(RunV.gMainCamLookAt);
			// The view width is halved to give Unity's fieldOfView. For example, 40 gives 20.
			Camera.main.fieldOfView = lCCCurViewFrustum / 2;
			
			// The pose is saved every frame, so a later stop, such as the finish case, freezes on
			// the last blended x and y.
			lCCOldPos = lCCNewPos;
			lCCOldLookAt = lCCNewLookAt;
		};
		// Stopped shots use the held pose directly, with no offset and no blending. They share the
		// same axis remap and the halved view width.
		if (lCCCamStop) {
			RunV.gMainCamPos.x = lCCOldPos.z / 100f;
			RunV.gMainCamPos.y = lCCOldPos.y / 100f;
			RunV.gMainCamPos.z = -1 * lCCOldPos.x / 100f;
			RunV.gMainCamLookAt.x = lCCOldLookAt.z / 100f;
			RunV.gMainCamLookAt.y = lCCOldLookAt.y / 100f;
			RunV.gMainCamLookAt.z = -1 * lCCOldLookAt.x / 100f;
			Camera.main.transform.position = RunV.gMainCamPos;
			Camera.main.transform.LookAt(RunV.gMainCamLookAt);
			Camera.main.fieldOfView = lCCCurViewFrustum / 2;
		};
	}
}
