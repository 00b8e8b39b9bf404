/*
 * Positions the main Unity camera during a race view and drives replay playback from recorded
 * per-horse arrays. On each call, getHVViewerCam chooses a horse to follow and maps its progress
 * onto course segments in RunV.gRunHVPartDistance to pick a shot: an anchor, a distance, offsets,
 * a field-of-view value and an ease time. It then eases the current values toward that shot
 * through RunF helpers and writes the camera transform. The lCC fields carry targets, current
 * values and ease steps from call to call. ReadyReplay rewinds the replay state and loads the
 * first frame through getReplayRunningValue, which reads one frame per call and calls
 * FinishRacing.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
public partial class MainF : MonoBehaviour
{
    /// <summary>
    /// Picks a shot from the followed horse's horizontal progress and applies it to Camera.main.
    /// Camera geometry is worked out at 100 times Unity world scale and divided by 100 when written
    /// out. Special shots for particular race distances take priority over the segment shots. Past
    /// the finish the camera freezes on its last pose.
    /// </summary>
    public virtual void getHVViewerCam()
    {
        int horseNo = default(int);
        // These are cleared on every call and the branches below set them again for this frame.
        // lCCSecond starts at 0, so a progress value below every segment start leaves it at 0
        // while the older targets stay in place.
        lCCCamStop = false;
        lCCSpecialCam = false;
        lCCSecond = 0;
        // With no chosen focus horse, the camera follows the horse with the largest horizontal
        // progress. The strict comparison keeps the lower number on a tie, and if no horse is
        // above 0, horse 1 is used. For example, progress 300, 800, 800 for horses 1 to 3 gives
        // horse 2.
        if (lRunViewerFocusHorse == 0)
        {
            lCCHorSortNo = 1;
            lCCTempHor = 0;
            horseNo = 1;
            while (horseNo <= RaceF.gNoofRacingHorse)
            {
                if (!(RunV.gRacRunHor[horseNo] <= lCCTempHor))
                {
                    lCCTempHor = RunV.gRacRunHor[horseNo];
                    lCCHorSortNo = horseNo;
                }
                horseNo++;
            }
        }
        else
        {
            lCCHorSortNo = lRunViewerFocusHorse;
        }
        // The vertical value follows the horse only past the segment 14 boundary and is held at 0
        // before that. It moves toward gRacRunVer by 200 * gTimeElapsed * 0.001 per call. For
        // example, gTimeElapsed 50 gives a step of 10, so 500 heading to 300 becomes 490.
        if (!(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[14]))
        {
            if (!(lCCHorVer <= RunV.gRacRunVer[lCCHorSortNo]))
            {
                if (!(lCCHorVer >= RunV.gRacRunVer[lCCHorSortNo]))
                {
                    lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
                }
                else
                {
                    lCCHorVer = lCCHorVer - 200 * RunV.gTimeElapsed * 0.001f;
                }
                // This clamp stops a large step from overshooting: at 305 with a step of 10 the
                // value would reach 295, so it is set to 300 instead.
                if (!(lCCHorVer >= RunV.gRacRunVer[lCCHorSortNo]))
                {
                    lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
                }
            }
            else if (!(lCCHorVer >= RunV.gRacRunVer[lCCHorSortNo]))
            {
                if (!(lCCHorVer <= RunV.gRacRunVer[lCCHorSortNo]))
                {
                    lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
                }
                else
                {
                    lCCHorVer = lCCHorVer + 200 * RunV.gTimeElapsed * 0.001f;
                }
                if (!(lCCHorVer <= RunV.gRacRunVer[lCCHorSortNo]))
                {
                    lCCHorVer = RunV.gRacRunVer[lCCHorSortNo];
                }
            }
            // The upper cap of 1000 applies whichever way the value moved.
            if (!(lCCHorVer <= 1000))
            {
                lCCHorVer = 1000;
            }
        }
        else
        {
            lCCHorVer = 0;
        }
        // These are opening shots tied to the race distance. Each one sets lCCSpecialCam, which
        // skips the segment shots below for the frame. Progress is on the scale of the finish test
        // gRacDistance * 100, so 500 here is 5 distance units.
        if (RunV.gRacDistance == 1000)
        {
            if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[12]))
            {
                lCCSpecialCam = true;
                // Below 500 the shot is snapped: the current distance, offsets and field of view
                // are set equal to their targets, so there is nothing to ease, and status 1 stays
                // the same every frame.
                if (!(RunV.gRacRunHor[lCCHorSortNo] >= 500))
                {
                    lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                    lCCDistance = 3500;
                    lCCCurDistance = 3500;
                    lCCAdj = new Vector3(-990, 440, 0);
                    lCCCurAdj = new Vector3(-990, 440, 0);
                    lCCLookAtAdj = new Vector3(0, 0, 0);
                    lCCLookAtCurAdj = new Vector3(0, 0, 0);
                    lCCViewFrustum = 30;
                    lCCCurViewFrustum = lCCViewFrustum;
                    lCCStatus = 1;
                }
                else
                {
                    // From 500 up to segment 12 only the targets change and the status becomes 12,
                    // so the ease block starts a move from the snapped values with lCCSecond 2.
                    // This shot is still special, so status 12 repeats every frame and the ease is
                    // not restarted. lCCLookAtAdj is not set here and keeps 0 from the status 1
                    // frames.
                    lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                    lCCDistance = 3000;
                    lCCAdj = new Vector3(250, 340, -400);
                    lCCStatus = 12;
                    lCCSecond = 2;
                    lCCViewFrustum = 35;
                }
            }
        }
        else if (RunV.gRacDistance == 1200)
        {
            // This follows the same pattern as the 1000 case, but is bounded by segment 9 and
            // passes 3 as lCCSecond for the move from status 1 to 12.
            if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[9]))
            {
                lCCSpecialCam = true;
                if (!(RunV.gRacRunHor[lCCHorSortNo] >= 500))
                {
                    lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                    lCCDistance = 2000;
                    lCCCurDistance = 2000;
                    lCCAdj = new Vector3(-200, 540, 200);
                    lCCCurAdj = new Vector3(-200, 540, 200);
                    lCCLookAtAdj = new Vector3(0, 0, 0);
                    lCCLookAtCurAdj = new Vector3(0, 0, 0);
                    lCCViewFrustum = 30;
                    lCCCurViewFrustum = lCCViewFrustum;
                    lCCStatus = 1;
                }
                else
                {
                    lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                    lCCDistance = 2500;
                    lCCAdj = new Vector3(700, 500, 0);
                    lCCLookAtAdj = new Vector3(0, 0, 0);
                    lCCSecond = 3;
                    lCCViewFrustum = 30;
                    lCCStatus = 12;
                }
            }
        }
        else if (RunV.gRacDistance == 1650)
        {
            if (!(RunV.gRacRunHor[lCCHorSortNo] >= 10000))
            {
                // For 1650 and 1800 the special shot lasts until progress reaches 10000.
                // lCCLookAtCurAdj is reset to -200 on every such call while its target is 250, so
                // the view stays near -200 for as long as this shot lasts.
                lCCSpecialCam = true;
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 4000;
                lCCCurDistance = 4000;
                lCCAdj = new Vector3(1000, -270, 0);
                lCCCurAdj = new Vector3(1000, -270, 0);
                lCCLookAtAdj = new Vector3(0, 250, 0);
                lCCLookAtCurAdj = new Vector3(0, -200, 0);
                lCCViewFrustum = 35;
                lCCCurViewFrustum = lCCViewFrustum;
                lCCStatus = 1;
            }
        }
        else if (RunV.gRacDistance == 1800)
        {
            if (!(RunV.gRacRunHor[lCCHorSortNo] >= 10000))
            {
                lCCSpecialCam = true;
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 3500;
                lCCCurDistance = 3500;
                lCCAdj = new Vector3(1000, -170, 0);
                lCCCurAdj = new Vector3(1000, -170, 0);
                lCCLookAtAdj = new Vector3(0, 250, 0);
                lCCLookAtCurAdj = new Vector3(0, -200, 0);
                lCCViewFrustum = 35;
                lCCCurViewFrustum = lCCViewFrustum;
                lCCStatus = 1;
            }
        }
        else if (RunV.gRacDistance == 2200 && !(RunV.gRacRunHor[lCCHorSortNo] >= 8000))
        {
            // A 2200 race uses a different anchor point. Unlike the other special cases it leaves
            // lCCCurDistance unset, so the current distance keeps stepping toward 4000 from its
            // earlier value through the ease below.
            lCCSpecialCam = true;
            lCCCamPosVector = new Vector3(-9446.789f, 3331.364f, 27418.98f);
            lCCDistance = 4000;
            lCCAdj = new Vector3(-700, 0, 0);
            lCCCurAdj = new Vector3(-700, 0, 0);
            lCCLookAtAdj = new Vector3(0, 0, 0);
            lCCLookAtCurAdj = new Vector3(0, 0, 0);
            lCCViewFrustum = 30;
            lCCCurViewFrustum = lCCViewFrustum;
            lCCStatus = 1;
        }
        // Each segment runs from gRunHVPartDistance[n] to [n+1], inclusive at both ends, and the
        // first matching test wins, so a value exactly on a boundary takes the earlier segment.
        // The segments cover indices 2 to 14, then 14 to the finish at gRacDistance * 100. A field
        // a branch leaves unset, such as lCCLookAtAdj in shots 21 to 23, keeps its value from an
        // earlier frame.
        if (!lCCSpecialCam && !lCCCamStop)
        {
            if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[2]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[3]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 3000;
                // Sub-shots are chosen by distance past the segment start. For example, with
                // gRunHVPartDistance[2] at 30000, progress 45000 is 15000 past the start: beyond
                // +10000 but within +20000, so shot 22 is used.
                if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[2] + 10000))
                {
                    lCCAdj = new Vector3(250, 300, -800);
                    lCCStatus = 21;
                }
                else if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[2] + 20000))
                {
                    lCCAdj = new Vector3(250, 100, -900);
                    lCCStatus = 22;
                }
                else
                {
                    lCCAdj = new Vector3(250, 280, -1200);
                    lCCStatus = 23;
                }
                lCCSecond = 3;
                lCCViewFrustum = 40;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[3]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[4]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                // The first 15000 past the start use a wide shot at distance 2700. Beyond that
                // comes a close shot at 1000 with a raised look-at offset.
                if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[3] + 15000))
                {
                    lCCDistance = 2700;
                    lCCAdj = new Vector3(250, 280, -1700);
                    lCCSecond = 5;
                    lCCStatus = 31;
                }
                else
                {
                    lCCDistance = 1000;
                    lCCAdj = new Vector3(700, 200, -700);
                    lCCLookAtAdj = new Vector3(0, 100, 0);
                    lCCSecond = 5;
                    lCCStatus = 32;
                }
                lCCViewFrustum = 40;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[4]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[5]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                // There are four sub-shots, cut at +8000, +17000 and +26000. The distance widens
                // from 1500 to 5000 and the field-of-view value from 30 to 50.
                if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[4] + 8000))
                {
                    lCCDistance = 1500;
                    lCCAdj = new Vector3(500, 100, -200);
                    lCCLookAtAdj = new Vector3(0, 100, 0);
                    lCCSecond = 2;
                    lCCStatus = 41;
                    lCCViewFrustum = 30;
                }
                else if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[4] + 17000))
                {
                    lCCDistance = 2000;
                    lCCAdj = new Vector3(400, -200, 100);
                    lCCLookAtAdj = new Vector3(0, 400, 0);
                    lCCSecond = 5;
                    lCCStatus = 42;
                    lCCViewFrustum = 30;
                }
                else if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[4] + 26000))
                {
                    lCCDistance = 3000;
                    lCCAdj = new Vector3(500, -1000, 550);
                    lCCLookAtAdj = new Vector3(0, 1200, 0);
                    lCCSecond = 5;
                    lCCStatus = 43;
                    lCCViewFrustum = 40;
                }
                else
                {
                    // Shot 44 matches shot 5 in distance, offsets and field-of-view value.
                    // Crossing into segment 5 therefore changes only the status and lCCSecond.
                    lCCDistance = 5000;
                    lCCAdj = new Vector3(0, -1900, 1200);
                    lCCLookAtAdj = new Vector3(0, 1900, 0);
                    lCCSecond = 3;
                    lCCStatus = 44;
                    lCCViewFrustum = 50;
                }
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[5]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[6]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 5000;
                lCCAdj = new Vector3(0, -1900, 1200);
                lCCLookAtAdj = new Vector3(0, 1900, 0);
                lCCSecond = 2;
                lCCViewFrustum = 50;
                lCCStatus = 5;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[6]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[7]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 4000;
                lCCAdj = new Vector3(0, -600, 1200);
                lCCLookAtAdj = new Vector3(0, 400, 0);
                lCCSecond = 3;
                lCCViewFrustum = 40;
                lCCStatus = 6;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[7]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[8]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[7] + 6000))
                {
                    lCCDistance = 3500;
                    lCCAdj = new Vector3(600, -200, 1200);
                    lCCLookAtAdj = new Vector3(0, 100, 0);
                    lCCSecond = 3;
                    lCCViewFrustum = 40;
                    lCCStatus = 71;
                }
                else
                {
                    lCCDistance = 4000;
                    lCCAdj = new Vector3(2000, 100, 1200);
                    lCCLookAtAdj = new Vector3(0, 0, 0);
                    lCCSecond = 5;
                    lCCViewFrustum = 40;
                    lCCStatus = 72;
                }
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[8]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[9]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 2500;
                lCCAdj = new Vector3(2600, 600, 1200);
                lCCLookAtAdj = new Vector3(0, 0, 0);
                lCCSecond = 5;
                lCCViewFrustum = 40;
                lCCStatus = 8;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[9]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[10]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 2500;
                lCCAdj = new Vector3(1800, 500, 0);
                lCCLookAtAdj = new Vector3(0, 0, 0);
                lCCSecond = 5;
                lCCViewFrustum = 40;
                lCCStatus = 9;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[10]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[11]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 3000;
                lCCAdj = new Vector3(1200, 400, -600);
                lCCLookAtAdj = new Vector3(0, 0, 0);
                lCCSecond = 5;
                lCCViewFrustum = 40;
                lCCStatus = 10;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[11]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[12]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 3000;
                lCCAdj = new Vector3(800, 300, -650);
                lCCLookAtAdj = new Vector3(0, 0, 0);
                lCCSecond = 5;
                lCCViewFrustum = 40;
                lCCStatus = 11;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[12]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[13]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                lCCDistance = 3000;
                if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[12] + 10000))
                {
                    lCCAdj = new Vector3(250, 300, -750);
                    lCCStatus = 121;
                    // For a 1000 race the special shot covers progress up to segment 12, so this
                    // is the first segment shot that race reaches. Here it gets 2 as lCCSecond
                    // instead of 3.
                    if (RunV.gRacDistance == 1000)
                    {
                        lCCSecond = 2;
                    }
                    else
                    {
                        lCCSecond = 3;
                    }
                }
                else if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[12] + 20000))
                {
                    lCCAdj = new Vector3(250, 100, -900);
                    lCCStatus = 122;
                    lCCSecond = 3;
                }
                else
                {
                    lCCAdj = new Vector3(250, 280, -1100);
                    lCCStatus = 123;
                    lCCSecond = 3;
                }
                lCCViewFrustum = 40;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[13]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[14]))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                // These are the same two sub-shots as in segment 3, except that the close shot
                // uses a y offset of 150 instead of 200.
                if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[13] + 15000))
                {
                    lCCDistance = 2700;
                    lCCAdj = new Vector3(250, 280, -1700);
                    lCCSecond = 5;
                    lCCStatus = 131;
                }
                else
                {
                    lCCDistance = 1000;
                    lCCAdj = new Vector3(700, 150, -700);
                    lCCLookAtAdj = new Vector3(0, 100, 0);
                    lCCSecond = 5;
                    lCCStatus = 132;
                }
                lCCViewFrustum = 40;
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRunHVPartDistance[14]) && !(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacDistance * 100))
            {
                lCCCamPosVector = new Vector3(22314.91f, 5000, -4684.104f);
                // This is the final stretch up to the finish at gRacDistance * 100; for a 1200
                // race that is 120000.
                if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[14] + 8000))
                {
                    lCCDistance = 1500;
                    lCCAdj = new Vector3(700, 50, -200);
                    lCCLookAtAdj = new Vector3(0, 50, 0);
                    // 0 is passed as lCCSecond while lLast400 or lFinishRace is set.
                    if (lLast400 || lFinishRace)
                    {
                        lCCSecond = 0;
                    }
                    else
                    {
                        lCCSecond = 4;
                    }
                    lCCStatus = 141;
                    lCCViewFrustum = 40;
                }
                else if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[14] + 17000))
                {
                    lCCDistance = 2000;
                    lCCAdj = new Vector3(700, -200, 0);
                    lCCLookAtAdj = new Vector3(0, 250, 0);
                    // Shot 142 also passes 0, here in mode 6 or while lReplayLast200 is set, which
                    // ReadyReplay does.
                    if (RunV.gRacMode == 6 || lReplayLast200)
                    {
                        lCCSecond = 0;
                    }
                    else
                    {
                        lCCSecond = 5;
                    }
                    lCCStatus = 142;
                    lCCViewFrustum = 40;
                }
                else if (!(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRunHVPartDistance[14] + 24000))
                {
                    lCCDistance = 3500;
                    lCCAdj = new Vector3(400, -1200, 400);
                    lCCLookAtAdj = new Vector3(0, 1200, 0);
                    lCCSecond = 6;
                    lCCStatus = 143;
                    lCCViewFrustum = 40;
                }
                else
                {
                    lCCDistance = 5000;
                    lCCAdj = new Vector3(0, -2500, 0);
                    lCCLookAtAdj = new Vector3(0, 2500, 0);
                    lCCSecond = 3;
                    lCCStatus = 144;
                    lCCViewFrustum = 40;
                    // Clearing lTerminationPos here lets the stop branch take a fresh snapshot the
                    // next time the followed horse reaches the finish.
                    lTerminationPos = false;
                }
            }
            else if (!(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacDistance * 100))
            {
                lCCCamStop = true;
                // lCCOldPos normally holds lCCNewPos without lCCCurAdj. The first stopped call
                // therefore rebuilds it from the pose last shown, gMainCamPos times 100. Without
                // this snapshot the frozen view would jump by lCCCurAdj.
                if (!lTerminationPos)
                {
                    lTerminationPos = true;
                    lCCOldPos.x = RunV.gMainCamPos.x * 100;
                    lCCOldPos.y = RunV.gMainCamPos.y * 100;
                    lCCOldPos.z = RunV.gMainCamPos.z * 100;
                    lCCOldLookAt.x = RunV.gMainCamLookAt.x * 100;
                    lCCOldLookAt.y = RunV.gMainCamLookAt.y * 100;
                    lCCOldLookAt.z = RunV.gMainCamLookAt.z * 100;
                }
                // The field-of-view value 40 is set directly, with no ease, which gives
                // Camera.main.fieldOfView 20.
                lCCCurViewFrustum = 40;
                lCCStatus = 15;
                lCCSecond = 0;
            }
        }
        if (!lCCCamStop)
        {
            // Ease parameters are taken only when the shot code changes, from the current values
            // at that moment. Later frames reuse them while CalNewCur steps each value toward its
            // target. Special shots repeat status 1 every frame, so they do not restart the ease.
            if (lCCOldStatus != lCCStatus)
            {
                lCCFlagDistance = RunF.CalFlagBySecond(lCCDistance, lCCCurDistance, lCCSecond);
                lCCFlagViewFrustum = RunF.CalFlagBySecond(lCCViewFrustum, lCCCurViewFrustum, lCCSecond);
                lCCFlagAdj.x = RunF.CalFlagBySecond(lCCAdj.x, lCCCurAdj.x, lCCSecond);
                lCCFlagAdj.y = RunF.CalFlagBySecond(lCCAdj.y, lCCCurAdj.y, lCCSecond);
                lCCFlagAdj.z = RunF.CalFlagBySecond(lCCAdj.z, lCCCurAdj.z, lCCSecond);
                lCCLookAtFlagAdj.x = RunF.CalFlagBySecond(lCCLookAtAdj.x, lCCLookAtCurAdj.x, lCCSecond);
                lCCLookAtFlagAdj.y = RunF.CalFlagBySecond(lCCLookAtAdj.y, lCCLookAtCurAdj.y, lCCSecond);
                lCCLookAtFlagAdj.z = RunF.CalFlagBySecond(lCCLookAtAdj.z, lCCLookAtCurAdj.z, lCCSecond);
                lCCOldStatus = lCCStatus;
            }
            // This runs on every moving call, so values keep stepping toward their targets between
            // status changes, using the step values worked out when the current status began.
            lCCCurDistance = RunF.CalNewCur(lCCDistance, lCCCurDistance, lCCFlagDistance, lCCSecond, RunV.gTimeElapsed);
            lCCCurViewFrustum = RunF.CalNewCur(lCCViewFrustum, lCCCurViewFrustum, lCCFlagViewFrustum, lCCSecond, RunV.gTimeElapsed);
            lCCCurAdj.x = RunF.CalNewCur(lCCAdj.x, lCCCurAdj.x, lCCFlagAdj.x, lCCSecond, RunV.gTimeElapsed);
            lCCCurAdj.y = RunF.CalNewCur(lCCAdj.y, lCCCurAdj.y, lCCFlagAdj.y, lCCSecond, RunV.gTimeElapsed);
            lCCCurAdj.z = RunF.CalNewCur(lCCAdj.z, lCCCurAdj.z, lCCFlagAdj.z, lCCSecond, RunV.gTimeElapsed);
            lCCLookAtCurAdj.x = RunF.CalNewCur(lCCLookAtAdj.x, lCCLookAtCurAdj.x, lCCLookAtFlagAdj.x, lCCSecond, RunV.gTimeElapsed);
            lCCLookAtCurAdj.y = RunF.CalNewCur(lCCLookAtAdj.y, lCCLookAtCurAdj.y, lCCLookAtFlagAdj.y, lCCSecond, RunV.gTimeElapsed);
            lCCLookAtCurAdj.z = RunF.CalNewCur(lCCLookAtAdj.z, lCCLookAtCurAdj.z, lCCLookAtFlagAdj.z, lCCSecond, RunV.gTimeElapsed);
            // lCCNewLookAt, read on the next line, is not assigned in this method. It holds
            // whatever this call, given the followed horse, its progress and lCCHorVer, or earlier
            // code left in it.
            CalHVActualHorPosition(lCCHorSortNo, false, 0, 0, true, RunV.gRacRunHor[lCCHorSortNo], lCCHorVer);
            // The (long) cast drops the fraction of the eased distance, so 2999.7 is passed as
            // 2999.
            lCCNewPos = PubF.MovePointBetweenVector(lCCCamPosVector, lCCNewLookAt, (long)lCCCurDistance);
            // The same lCCCurAdj is added to both the camera and the look-at point, which shifts
            // the whole view. lCCLookAtCurAdj is added to the look-at alone, so it changes only
            // where the camera aims. Dividing by 100 converts to Unity world units.
            RunV.gMainCamPos.x = (lCCNewPos.x + lCCCurAdj.x) / 100;
            RunV.gMainCamPos.y = (lCCNewPos.y + lCCCurAdj.y) / 100;
            RunV.gMainCamPos.z = (lCCNewPos.z + lCCCurAdj.z) / 100;
            RunV.gMainCamLookAt.x = (lCCNewLookAt.x + lCCCurAdj.x + lCCLookAtCurAdj.x) / 100;
            RunV.gMainCamLookAt.y = (lCCNewLookAt.y + lCCCurAdj.y + lCCLookAtCurAdj.y) / 100;
            RunV.gMainCamLookAt.z = (lCCNewLookAt.z + lCCCurAdj.z + lCCLookAtCurAdj.z) / 100;
            Camera.main.transform.position = RunV.gMainCamPos;
            Camera.main.transform.LookAt(RunV.gMainCamLookAt);
            // Unity's fieldOfView is set to half the eased value: 40 gives 20 degrees.
            Camera.main.fieldOfView = lCCCurViewFrustum / 2;
            // This is stored without lCCCurAdj, in the 100-times scale that the stopped branch
            // divides back out.
            lCCOldPos = lCCNewPos;
            lCCOldLookAt = lCCNewLookAt;
        }
        else
        {
            // The frozen view reuses the pose saved when the horse reached the finish, together
            // with the fixed field-of-view value.
            RunV.gMainCamPos.x = lCCOldPos.x / 100;
            RunV.gMainCamPos.y = lCCOldPos.y / 100;
            RunV.gMainCamPos.z = lCCOldPos.z / 100;
            RunV.gMainCamLookAt.x = lCCOldLookAt.x / 100;
            RunV.gMainCamLookAt.y = lCCOldLookAt.y / 100;
            RunV.gMainCamLookAt.z = lCCOldLookAt.z / 100;
            Camera.main.transform.position = RunV.gMainCamPos;
            Camera.main.transform.LookAt(RunV.gMainCamLookAt);
            Camera.main.fieldOfView = lCCCurViewFrustum / 2;
        }
    }

    /// <summary>
    /// Prepares replay playback. It rewinds the four replay cursors and resets the gate, countdown
    /// and per-horse action flags. It then sets mode 2 and status 8 and loads the first recorded
    /// frame, so gRacRunHor and the related arrays hold frame 0 when it returns.
    /// </summary>
    public virtual void ReadyReplay()
    {
        int horseNo = default(int);
        // While this stays set, shot 142 in getHVViewerCam passes 0 as lCCSecond.
        lReplayLast200 = true;
        RunV.gRacControlView = false;
        RunV.gRacReplayHorCount = 0L;
        RunV.gRacReplayVerCount = 0L;
        RunV.gRacReplayImageNoCount = 0L;
        RunV.gRacReplayCurSpeedCount = 0L;
        lGateDelateOK = false;
        RunV.gGateOpen = false;
        lGateHide = false;
        lGateColor = 0;
        lRunReplyInterval = 45;
        lRunInterval = 0;
        RunV.gRacCountDown = 5;
        horseNo = 1;
        // The per-horse arrays are indexed from 1 to RaceF.gNoofRacingHorse.
        while (horseNo <= RaceF.gNoofRacingHorse)
        {
            RunV.gRacRunActionFinish[horseNo] = false;
            RunV.gRacRunActionLast400[horseNo] = false;
            RunV.gRacRunActionEnd[horseNo] = false;
            horseNo++;
        }
        RunV.gRacMode = 2;
        RunV.gRacStatus = 8;
        getReplayRunningValue();
    }

    /// <summary>
    /// Reads one recorded frame into the live per-horse arrays. The recordings hold frames back to
    /// back, gNoofRacingHorse entries per frame in horse order, so with 8 horses, horse 3 of the
    /// second frame is at index 10. The four cursors advance together and stay equal. Only the
    /// horizontal array's length is checked, so the other three need at least as many entries.
    /// </summary>
    public virtual void getReplayRunningValue()
    {
        int horseNo = default(int);
        // This branch is taken while the cursor still points inside the horizontal array; each
        // recorded frame is a whole block of gNoofRacingHorse entries.
        if (RunV.gRacReplayHorCount <= RunV.gRacReplayHorArr.length - 1)
        {
            for (horseNo = 1; horseNo <= RaceF.gNoofRacingHorse; horseNo++)
            {
                // Values are stored boxed in UnityScript Arrays and are unboxed to float or int
                // per field.
                RunV.gRacRunHor[horseNo] = RuntimeServices.UnboxSingle(RunV.gRacReplayHorArr[(int)RunV.gRacReplayHorCount]);
                RunV.gRacReplayHorCount++;
                RunV.gRacRunVer[horseNo] = RuntimeServices.UnboxSingle(RunV.gRacReplayVerArr[(int)RunV.gRacReplayVerCount]);
                RunV.gRacReplayVerCount++;
                RunV.gRacRunImageNo[horseNo] = RuntimeServices.UnboxInt32(RunV.gRacReplayImageNoArr[(int)RunV.gRacReplayImageNoCount]);
                RunV.gRacReplayImageNoCount++;
                RunV.gRacRunCurSpeed[horseNo] = RuntimeServices.UnboxSingle(RunV.gRacReplayCurSpeedArr[(int)RunV.gRacReplayCurSpeedCount]);
                RunV.gRacReplayCurSpeedCount++;
            }
            RunV.gRacRunTheFastestHorseNo = RunF.FindTheFastestHorseNo();
            // The race finishes once the horse held at gRacRunSortHor[3] is 20 distance units past
            // the line: for a 1200 race that is (1200 + 20) * 100 = 122000. gRacRunSortHor is not
            // updated in this method, so the order set by earlier code is used.
            if (!(RunV.gRacRunHor[RunV.gRacRunSortHor[3]] < (RunV.gRacDistance + 20) * 100))
            {
                FinishRacing();
            }
        }
        else
        {
            // When the recording runs out, the arrays are replaced with empty ones. Later calls
            // then land here again, since length - 1 is -1, and keep calling FinishRacing. Only
            // ReadyReplay resets the cursors.
            RunV.gRacReplayHorArr = new Array();
            RunV.gRacReplayVerArr = new Array();
            RunV.gRacReplayImageNoArr = new Array();
            RunV.gRacReplayCurSpeedArr = new Array();
            FinishRacing();
        }
    }

    /// <summary>
    /// This only raises lRacingFinish and does nothing else.
    /// </summary>
    public virtual void FinishRacing()
    {
        lRacingFinish = true;
    }
}
