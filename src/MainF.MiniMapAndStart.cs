/*
 * Draws the in-race overlay: a scrolling minimap of ticks, distance markers and horse tags, a
 * bottom strip of horses in running order, and the race clock with split times. It also loads the
 * overlay textures and sets up the race scene's camera, lighting and weather. All methods read and
 * write the shared RunV, RaceF and PubF globals, and the draw methods only draw while gRacStatus
 * is 8. LoadPrivateTexture fills the texture fields the draw methods use, and ShatinScr_Start
 * finds the ObjWind and ObjFire objects that Draw_MiniMap turns on and off. Draw_MiniMap also
 * keeps per-horse animation state in lMinimapOnFireNo and lMinimapOnFireInterval from one call to
 * the next.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Draws the minimap strip in layers: background, then tick lines, then distance markers, then
	/// every horse except the controlled one, then the controlled horse last so it sits on top. It
	/// also picks the 3D speed effect for the controlled horse.
	/// </summary>
	public virtual void Draw_MiniMap()
	{
		int lSpeedEffect = 0;
		// The map is drawn only while the last-placed horse, sorted index gNoofRacingHorse, is
		// still short of the finish (gRacDistance * 100). Once every horse is home, lSpeedEffect
		// stays 0 and the block at the end turns both speed effects off.
		if (RunV.gRacStatus == 8 && !(RunV.gRacRunHor[RunV.gRacRunSortHor[RaceF.gNoofRacingHorse]] >= RunV.gRacDistance * 100f))
		{
			int lUserTagX = 0;
			int lNo = 0;
			int lEndWindow = 0;
			int lLeaderPos = 0;
			int lUserTagY = 0;
			float lMarkDistance = 0f;
			float lOffset = 0f;
			// lLeaderPos is the leader's position and anchors the minimap window. Before 6600 it
			// stays pinned at 6600 so the start fills the map. Within 20 units of the finish it is
			// frozen at distance+10 and lEndWindow flags the end window.
			lLeaderPos = (int)RunV.gRacRunHor[RunV.gRacRunSortHor[1]];
			if (lLeaderPos < 6600f)
			{
				lLeaderPos = 6600;
			}
			else if (lLeaderPos >= (RunV.gRacDistance - 20f) * 100f)
			{
				lLeaderPos = (int)((RunV.gRacDistance + 10f) * 100f);
				lEndWindow = 1;
			}
			// The background goes first at the origin, so every later texture this call draws
			// lands over it.
			DrawF.DrawSimpleTexture(TexMM_BG, 0, 0);
			lNo = 0;
			// One tick line every 20 units from the finish back to the start. lMarkDistance is the distance
			// of the tick from the start.
			while (lNo <= RunV.gRacDistance)
			{
				lMarkDistance = RunV.gRacDistance - lNo;
				if (!(lMarkDistance < 0f))
				{
					if (lEndWindow == 1)
					{
						// In the end window the offset is lLeaderPos - 9600, otherwise lLeaderPos - 6600.
						// Example for a 1200 race near the end: lLeaderPos = 121000, offset 111400. A
						// tick at lMarkDistance = 0 gives lOffset = (0 - 111400) * 2 = -222800. That maps to x
						// = 958 + 11140, which falls outside the map and is skipped.
						lOffset = (lMarkDistance * 100f - (lLeaderPos - 9600)) * 2f;
					}
					else
					{
						lOffset = (lMarkDistance * 100f - (lLeaderPos - 6600)) * 2f;
					}
					// Screen x falls as distance grows, at ten position units per pixel, so horses
					// move leftward. In a normal window with lLeaderPos = 50000, a tick at
					// lMarkDistance 500 gives lOffset (50000 - 43400) * 2 = 13200 and x = 958 -
					// 660 = 298. That is where the leader sits.
					float lTickX = 958f - (float)PubF.Int(lOffset / 20f);
					if (lTickX > 958f)
					{
						lTickX = 958f;
					}
					// After the clamp, anything past the right edge reads exactly 958 and is
					// rejected by the second test. Ticks left of x 20 are dropped as well.
					if (!(lTickX < 20f) && !(lTickX >= 958f))
					{
						DrawF.DrawSimpleTexture(TexMM_Line, (int)lTickX, 13);
					}
				}
				lNo += 20;
			}
			// Marker textures are indexed from 1. Index 1 is 100 from the finish and index k>=2 is
			// (k-1)*200 from it, up to 2400. Markers beyond the race length give a negative lMarkDistance
			// and are skipped. An index above 13 keeps the previous lMarkDistance and would redraw at that
			// spot.
			for (lNo = 1; lNo < TexMM_Distance.Length; lNo++)
			{
				switch (lNo)
				{
				case 1:
					lMarkDistance = RunV.gRacDistance - 100f;
					break;
				case 2:
					lMarkDistance = RunV.gRacDistance - 200f;
					break;
				case 3:
					lMarkDistance = RunV.gRacDistance - 400f;
					break;
				case 4:
					lMarkDistance = RunV.gRacDistance - 600f;
					break;
				case 5:
					lMarkDistance = RunV.gRacDistance - 800f;
					break;
				case 6:
					lMarkDistance = RunV.gRacDistance - 1000f;
					break;
				case 7:
					lMarkDistance = RunV.gRacDistance - 1200f;
					break;
				case 8:
					lMarkDistance = RunV.gRacDistance - 1400f;
					break;
				case 9:
					lMarkDistance = RunV.gRacDistance - 1600f;
					break;
				case 10:
					lMarkDistance = RunV.gRacDistance - 1800f;
					break;
				case 11:
					lMarkDistance = RunV.gRacDistance - 2000f;
					break;
				case 12:
					lMarkDistance = RunV.gRacDistance - 2200f;
					break;
				case 13:
					lMarkDistance = RunV.gRacDistance - 2400f;
					break;
				}
				if (!(lMarkDistance < 0f))
				{
					if (lEndWindow == 1)
					{
						lOffset = (lMarkDistance * 100f - (lLeaderPos - 9600)) * 2f;
					}
					else
					{
						lOffset = (lMarkDistance * 100f - (lLeaderPos - 6600)) * 2f;
					}
					// Uses the same mapping as the ticks, but with a right edge of 944 and a left
					// bound of 12, so markers sit at their own offset and are drawn lower, at y
					// 20.
					float lMarkX = 944f - (float)PubF.Int(lOffset / 20f);
					if (lMarkX > 944f)
					{
						lMarkX = 944f;
					}
					if (!(lMarkX < 12f) && !(lMarkX >= 944f))
					{
						DrawF.DrawSimpleTexture(TexMM_Distance[lNo], (int)lMarkX, 20);
					}
				}
			}
			// Walks horses by horse number, not by running order. The index lNo indexes
			// gRacRunHor, the tag textures and the animation arrays alike.
			lNo = 1;
			while (lNo <= RaceF.gNoofRacingHorse)
			{
				if (lEndWindow == 1)
				{
					lOffset = (float)(RunV.gRacRunHor[lNo] - (lLeaderPos - 9600)) * 2f;
				}
				else
				{
					lOffset = (float)(RunV.gRacRunHor[lNo] - (lLeaderPos - 6600)) * 2f;
				}
				// Same scale as the ticks, with the right edge pulled in by the tag's own width
				// plus 4 so a clamped tag never spills off the map. Tags are later drawn at 20 +
				// lTagX.
				float lTagX = 960 - GoRaceCardF.TexMM_tag[lNo].width - 4 - (float)PubF.Int(lOffset / 20f);
				if (lTagX > 960 - GoRaceCardF.TexMM_tag[lNo].width - 4)
				{
					lTagX = 960 - GoRaceCardF.TexMM_tag[lNo].width - 4;
				}
				float lTagY;
				// Vertical placement comes from gRacRunVer. The Shatin 1000 layout divides by 39
				// and shifts up by 5. Other tracks divide by 16, shift down by 9 and cap at 64.
				// Both then move up 2 pixels.
				if (RunF.CheckShatin1000())
				{
					lTagY = (float)PubF.Int(RunV.gRacRunVer[lNo] / 39) - 5f;
				}
				else
				{
					lTagY = (float)PubF.Int(RunV.gRacRunVer[lNo] / 16) + 9f;
					if (lTagY > 64f)
					{
						lTagY = 64f;
					}
				}
				lTagY -= 2f;
				// Flame frames cycle 1 to 8, one step per 60 of gTimeElapsed. For example, an
				// interval of 55 plus 10 elapsed gives 65, which wraps to 5 and advances the
				// frame, with frame 8 returning to 1. The frame and interval are fields, so the
				// animation carries on across calls and is never reset here.
				if (RunV.gRacRunWind[lNo] >= 2)
				{
					if (lMinimapOnFireNo[lNo] == 0)
					{
						lMinimapOnFireNo[lNo] = 1;
					}
					lMinimapOnFireInterval[lNo] += RunV.gTimeElapsed;
					if (!(lMinimapOnFireInterval[lNo] <= 60f))
					{
						lMinimapOnFireInterval[lNo] %= 60f;
						lMinimapOnFireNo[lNo]++;
						if (lMinimapOnFireNo[lNo] > 8)
						{
							lMinimapOnFireNo[lNo] = 1;
						}
					}
				}
				// The controlled horse is only recorded here and drawn after the loop, so no other
				// horse's tag can cover it.
				if (lNo == RunV.gRacUserControlHorse)
				{
					lUserTagX = (int)lTagX;
					lUserTagY = (int)lTagY;
				}
				else if (!(lTagX <= 0f))
				{
					// The coloured tag ball is shown only for wind values up to 2. At 3 or 4 the
					// flame B or C texture stands in for it, placed 112 left and 16 up of the tag.
					// The number is drawn in every case.
					if (RunV.gRacRunWind[lNo] <= 2)
					{
						DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_tag[lNo], (int)(20f + lTagX), (int)lTagY);
					}
					if (RunV.gRacRunWind[lNo] == 2)
					{
						DrawF.DrawSimpleTexture(TexMM_OnFireA[lMinimapOnFireNo[lNo]], (int)(20f + lTagX - 112f), (int)(lTagY - 16f));
					}
					else if (RunV.gRacRunWind[lNo] == 3)
					{
						DrawF.DrawSimpleTexture(TexMM_OnFireB[lMinimapOnFireNo[lNo]], (int)(20f + lTagX - 112f), (int)(lTagY - 16f));
					}
					else if (RunV.gRacRunWind[lNo] == 4)
					{
						DrawF.DrawSimpleTexture(TexMM_OnFireC[lMinimapOnFireNo[lNo]], (int)(20f + lTagX - 112f), (int)(lTagY - 16f));
					}
					DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_No[lNo], (int)(20f + lTagX), (int)lTagY);
					// Any horse with a non-zero gRacUserID gets the other-player overlay on top of
					// its number.
					if ((int)RunV.gRacUserID[lNo] != 0)
					{
						DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_OtherP, (int)(20f + lTagX), (int)lTagY);
					}
				}
				lNo++;
			}
			// The controlled horse is drawn even when its x is 0 or below, unlike the loop, which
			// skips such tags. It gets the own-player badge when its user ID matches PubF.gUserID
			// and the other-player badge when it does not.
			if (RunV.gRacUserControlHorse > 0)
			{
				if (RunV.gRacRunWind[RunV.gRacUserControlHorse] <= 2)
				{
					DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_tag[RunV.gRacUserControlHorse], (int)(20f + lUserTagX), lUserTagY);
					if (RunV.gRacUserID[RunV.gRacUserControlHorse] == PubF.gUserID)
					{
						DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_Mine, (int)(20f + lUserTagX), lUserTagY);
					}
					else
					{
						DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_OtherP, (int)(20f + lUserTagX), lUserTagY);
					}
				}
				if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 2)
				{
					DrawF.DrawSimpleTexture(TexMM_OnFireA[lMinimapOnFireNo[RunV.gRacUserControlHorse]], (int)(20f + lUserTagX - 112f), lUserTagY - 16);
				}
				else if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 3)
				{
					DrawF.DrawSimpleTexture(TexMM_OnFireB[lMinimapOnFireNo[RunV.gRacUserControlHorse]], (int)(20f + lUserTagX - 112f), lUserTagY - 16);
				}
				else if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 4)
				{
					DrawF.DrawSimpleTexture(TexMM_OnFireC[lMinimapOnFireNo[RunV.gRacUserControlHorse]], (int)(20f + lUserTagX - 112f), lUserTagY - 16);
				}
				DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_No[RunV.gRacUserControlHorse], (int)(20f + lUserTagX), lUserTagY);
				// lSpeedEffect picks the 3D speed effect for the controlled-camera view: 1 turns on
				// the blue wind and 2 the red fire. It is only set on display level 2.
				if (PubF.gDisplayLevel == 2 && RunV.gRacControlView)
				{
					if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 2)
					{
						lSpeedEffect = 1;
					}
					else if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 3 || RunV.gRacRunWind[RunV.gRacUserControlHorse] == 4)
					{
						lSpeedEffect = 2;
					}
				}
			}
		}
		// Runs even when the minimap is not drawn. With lSpeedEffect at 0 both effects are turned
		// off, so they never linger after the race state changes. The objects are only toggled
		// when their state differs.
		if (PubF.gDisplayLevel == 2)
		{
			if (lSpeedEffect == 1)
			{
				if (!ObjWind.active)
				{
					ObjWind.SetActive(true);
				}
				if (ObjFire.active)
				{
					ObjFire.SetActive(false);
				}
			}
			else if (lSpeedEffect == 2)
			{
				if (!ObjFire.active)
				{
					ObjFire.SetActive(true);
				}
				if (ObjWind.active)
				{
					ObjWind.SetActive(false);
				}
			}
			else
			{
				if (ObjWind.active)
				{
					ObjWind.SetActive(false);
				}
				if (ObjFire.active)
				{
					ObjFire.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Shows a fixed row of eight slots in running order (gRacRunSortHor[1..8]), 113 pixels apart.
	/// It appears only in mode 1 outside the controlled view, after the leader has left 0 and
	/// before it reaches gRacLastDistance[1].
	/// </summary>
	public virtual void Draw_BottomNo()
	{
		if (RunV.gRacStatus == 8 && !RunV.gRacControlView && RunV.gRacMode == 1 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[1])
		{
			int i = 1;
			while (i <= 8)
			{
				// Shirts are drawn only for this user's horse and for horses with user ID 0, and
				// this user's horse also gets a badge below at y 600. Horses owned by other
				// players show the number and name but no shirt.
				if (RunV.gRacUserID[RunV.gRacRunSortHor[i]] == PubF.gUserID)
				{
					DrawF.DrawSimpleTexture(GoRaceCardF.TexShirtSmall[RunV.gRacRunSortHor[i]], 43 + (i - 1) * 113, 485, 100, 100);
					DrawF.DrawSimpleTexture(TexRB_Mine, 63 + (i - 1) * 113, 600);
				}
				else if ((int)RunV.gRacUserID[RunV.gRacRunSortHor[i]] == 0)
				{
					DrawF.DrawSimpleTexture(GoRaceCardF.TexShirtSmall[RunV.gRacRunSortHor[i]], 43 + (i - 1) * 113, 485, 100, 100);
				}
				DrawF.DrawSimpleTexture(TexRB_no[RunV.gRacRunSortHor[i]], 38 + (i - 1) * 113, 485);
				// Each name is drawn twice: black offset by 2 pixels as a shadow, then white on
				// top. For gLang 1 or 3 the full name is used; otherwise the name passes through
				// PubF.Left with 10.
				if (PubF.gLang == 1 || PubF.gLang == 3)
				{
					DrawF.DrawText(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]], 41 + (i - 1) * 113, 567, 108, 41, new Vector3(0.8f, 0.8f, 0f), Color.black, PubF.gDefaultColor, 4);
					DrawF.DrawText(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]], 39 + (i - 1) * 113, 565, 108, 41, new Vector3(0.8f, 0.8f, 0f), Color.white, PubF.gDefaultColor, 4);
				}
				else
				{
					DrawF.DrawText(PubF.Left(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]], 10), 41 + (i - 1) * 113, 567, 108, 41, new Vector3(0.8f, 0.8f, 1f), Color.black, PubF.gDefaultColor, 4);
					DrawF.DrawText(PubF.Left(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]], 10), 39 + (i - 1) * 113, 565, 108, 41, new Vector3(0.8f, 0.8f, 1f), Color.white, PubF.gDefaultColor, 4);
				}
				i++;
			}
		}
	}

	/// <summary>
	/// Draws a horse's number, with the tag ball under it when lDrawBall is set. A horse number of
	/// 0 or below draws nothing.
	/// </summary>
	public virtual void Draw_HorseNo(int lLeft, int lTop, int lHorseNo, bool lDrawBall)
	{
		if (lHorseNo > 0)
		{
			if (lDrawBall)
			{
				DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_tag[lHorseNo], lLeft, lTop);
			}
			DrawF.DrawSimpleTexture(GoRaceCardF.TexMM_No[lHorseNo], lLeft, lTop);
		}
	}

	/// <summary>
	/// Draws the race clock in yellow at 745,70, with white split times below it in rows 27 pixels
	/// apart, starting at y 105.
	/// </summary>
	public virtual void Display_RacTime()
	{
		if (RunV.gRacStatus == 8)
		{
			// Once a first-place result exists, only one time is shown. In the controlled view it
			// is the user's own time; otherwise it is the winner's time, looked up through
			// gRacRunResult[1].
			if (RunV.gRacRunResult[1] > 0)
			{
				if (RunV.gRacUserControlHorse > 0 && RunV.gRacControlView)
				{
					PubF.DrawGoNumber(RunF.DispRacTime(RunV.gRacRunUserTime, 2), 745, 70, 200, 100, 5, Color.yellow, false);
				}
				else
				{
					PubF.DrawGoNumber(RunF.DispRacTime(RunV.gRacRunTime[RunV.gRacRunResult[1]], 2), 745, 70, 200, 100, 5, Color.yellow, false);
				}
			}
			else if (RunV.gRacUserControlHorse > 0 && RunV.gRacControlView)
			{
				// The total is stored in the lTotalTimeStr field before drawing.
				lTotalTimeStr = RunF.DispRacTime(RunV.gRacRunUserTime, 2);
				PubF.DrawGoNumber(lTotalTimeStr, 745, 70, 200, 100, 5, Color.yellow, false);
				// The controlled horse's splits are listed only until it reaches the finish. Each
				// row appears once its split time is above 0.
				if (RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacDistance * 100f)
				{
					if (RunV.gRacRunTime1[RunV.gRacUserControlHorse] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacRunTimeStr1, 745, 105, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacRunTime2[RunV.gRacUserControlHorse] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacRunTimeStr2, 745, 132, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacRunTime3[RunV.gRacUserControlHorse] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacRunTimeStr3, 745, 159, 200, 100, 5, Color.white, false);
					}
					// The fourth, fifth and sixth splits exist only for races longer than 1200,
					// 1600 and 2000 respectively.
					if (RunV.gRacDistance > 1200f && RunV.gRacRunTime4[RunV.gRacUserControlHorse] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacRunTimeStr4, 745, 186, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacDistance > 1600f && RunV.gRacRunTime5[RunV.gRacUserControlHorse] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacRunTimeStr5, 745, 213, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacDistance > 2000f && RunV.gRacRunTime6[RunV.gRacUserControlHorse] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacRunTimeStr6, 745, 240, 200, 100, 5, Color.white, false);
					}
				}
			}
			else
			{
				// Without control, the race-wide clock and the gRacTimeStr splits are shown,
				// following the same row layout, until the leader finishes.
				lTotalTimeStr = RunF.DispRacTime(RunV.gRacTotalTime, 2);
				PubF.DrawGoNumber(lTotalTimeStr, 745, 70, 200, 100, 5, Color.yellow, false);
				if (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacDistance * 100f)
				{
					if (RunV.gRacTime[1] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacTimeStr[1], 745, 105, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacTime[2] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacTimeStr[2], 745, 132, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacTime[3] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacTimeStr[3], 745, 159, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacDistance > 1200f && RunV.gRacTime[4] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacTimeStr[4], 745, 186, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacDistance > 1600f && RunV.gRacTime[5] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacTimeStr[5], 745, 213, 200, 100, 5, Color.white, false);
					}
					if (RunV.gRacDistance > 2000f && RunV.gRacTime[6] > 0)
					{
						PubF.DrawGoNumber(RunV.gRacTimeStr[6], 745, 240, 200, 100, 5, Color.white, false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Fills the texture fields from Resources by name. Numbered sets start at index 1, so slot 0
	/// of each array is never loaded.
	/// </summary>
	public virtual void LoadPrivateTexture()
	{
		int i = 0;
		TexRB_CPU = (Texture2D)Resources.Load("RB_CPU");
		TexRB_Mine = (Texture2D)Resources.Load("RB_Mine");
		// The number of horse textures loaded follows RaceF.gNoofRacingHorse, so that value must
		// be set before this runs.
		for (i = 1; i <= RaceF.gNoofRacingHorse; i++)
		{
			TexRB_no[i] = (Texture)Resources.Load(RuntimeServices.op_Addition("RB_no", i.ToString()));
		}
		TexGS_inGameMenu_ReadyStartBG = (Texture2D)Resources.Load("GS_inGameMenu_ReadyStartBG");
		TexGS_ReadyStart_downMark = (Texture2D)Resources.Load("GS_ReadyStart_downMark");
		TexGS_ReadyStart_upMark = (Texture2D)Resources.Load("GS_ReadyStart_upMark");
		TexGO_btn_stop = (Texture2D)Resources.Load("GO_btn_stop");
		TexRA_btn_fast = (Texture2D)Resources.Load("RA_btn_fast");
		TexRA_btn_slow = (Texture2D)Resources.Load("RA_btn_slow");
		TexRA_btn_left = (Texture2D)Resources.Load("RA_btn_left");
		TexRA_btn_right = (Texture2D)Resources.Load("RA_btn_right");
		TexRA_btn_whip_L = (Texture2D)Resources.Load("RA_btn_whip_L");
		TexRA_btn_whip_R = (Texture2D)Resources.Load("RA_btn_whip_R");
		TexRA_btn_light_1 = (Texture2D)Resources.Load("RA_btn_light_1");
		TexRA_btn_light_2 = (Texture2D)Resources.Load("RA_btn_light_2");
		TexSP_GREEN_bar = (Texture2D)Resources.Load("SP_GREEN_bar");
		TexSP_PWR_bar = (Texture2D)Resources.Load("SP_PWR_bar");
		TexSP_PWR_bg = (Texture2D)Resources.Load("SP_PWR_bg");
		TexSP_SP_bar = (Texture2D)Resources.Load("SP_SP_bar");
		TexSP_ST_bar = (Texture2D)Resources.Load("SP_ST_bar");
		TexSP_ST_bg = (Texture2D)Resources.Load("SP_ST_bg");
		TexSP_style_arrow = (Texture2D)Resources.Load("SP_style_arrow");
		TexSP_style_place_bg = (Texture2D)Resources.Load("SP_style_place_bg");
		Texcountdown_1 = (Texture2D)Resources.Load("countdown_1");
		Texcountdown_2 = (Texture2D)Resources.Load("countdown_2");
		Texcountdown_3 = (Texture2D)Resources.Load("countdown_3");
		Texcountdown_go = (Texture2D)Resources.Load("countdown_go");
		TexRA_iphone_icon = (Texture2D)Resources.Load("RA_iphone_icon");
		TexSP_btn_view_back = (Texture2D)Resources.Load("SP_btn_view_back");
		TexSP_btn_view_side = (Texture2D)Resources.Load("SP_btn_view_side");
		TexSP_tag_speed_explain = (Texture2D)Resources.Load("SP_tag_speed_explain");
		TexSP_tag_warning = (Texture2D)Resources.Load("SP_tag_warning");
		TexGS_tag_gate = (Texture2D)Resources.Load("GS_tag_gate");
		TexWH_rhythm_bar = (Texture2D)Resources.Load("WH_rhythm_bar");
		TexWH_rhythm_bar_hit_light = (Texture2D)Resources.Load("WH_rhythm_bar_hit_light");
		TexWH_rhythm_bar_hit_miss = (Texture2D)Resources.Load("WH_rhythm_bar_hit_miss");
		TexWH_rhythm_bar_hit_perfect = (Texture2D)Resources.Load("WH_rhythm_bar_hit_perfect");
		TexWH_rhythm_bar_horsewhip = (Texture2D)Resources.Load("WH_rhythm_bar_horsewhip");
		TexWH_rhythm_bar_horsewhip_hit = (Texture2D)Resources.Load("WH_rhythm_bar_horsewhip_hit");
		TexWH_rhythm_bar_sign = (Texture2D)Resources.Load("WH_rhythm_bar_sign");
		TexWH_rhythm_bar_hit_boom = (Texture2D)Resources.Load("WH_rhythm_bar_hit_boom");
		TexWH_guideline_ready_bar_w400 = (Texture2D)Resources.Load("WH_guideline_ready_bar_w400");
		TexWH_guideline_SP_bar_w400 = (Texture2D)Resources.Load("WH_guideline_SP_bar_w400");
		TexWH_rhythm_bar_good = (Texture2D)Resources.Load("WH_rhythm_bar_good");
		TexWH_rhythm_bar_miss = (Texture2D)Resources.Load("WH_rhythm_bar_miss");
		// Land 3 uses its own minimap background; every other land uses the default one.
		if (RunV.gRacLand == 3)
		{
			TexMM_BG = (Texture2D)Resources.Load("MM_BG_2");
		}
		else
		{
			TexMM_BG = (Texture2D)Resources.Load("MM_BG");
		}
		TexMM_Line = (Texture2D)Resources.Load("MM_Line");
		for (i = 1; i < TexMM_Distance.Length; i++)
		{
			TexMM_Distance[i] = (Texture)Resources.Load(RuntimeServices.op_Addition("MM_Distance", i.ToString()));
		}
		// All three flame sets are sized by TexMM_OnFireA, so the B and C arrays must be at least
		// as long. Draw_MiniMap reads frames up to 8, so each array needs at least 9 slots.
		for (i = 1; i < TexMM_OnFireA.Length; i++)
		{
			TexMM_OnFireA[i] = (Texture)Resources.Load(RuntimeServices.op_Addition("MM_OnFireA0", i.ToString()));
			TexMM_OnFireB[i] = (Texture)Resources.Load(RuntimeServices.op_Addition("MM_OnFireB0", i.ToString()));
			TexMM_OnFireC[i] = (Texture)Resources.Load(RuntimeServices.op_Addition("MM_OnFireC0", i.ToString()));
		}
		// The last-400m button name carries the PubF.gLangStr suffix, so a texture must exist for
		// each language.
		TexLC_btn_last_400m = (Texture2D)Resources.Load(RuntimeServices.op_Addition("LC_btn_last_400m", PubF.gLangStr));
		TexSP_btn_skip = (Texture2D)Resources.Load("SP_btn_skip");
	}

	/// <summary>
	/// Prepares the race scene. It places the gates, resets the run variables, then sets the camera
	/// pose, ambient light, rain and directional light from gRacLand and gRaceWeather. It also
	/// finds the speed-effect objects and starts them hidden.
	/// </summary>
	public virtual void ShatinScr_Start()
	{
		SetGatePos();
		RunF.InitRunVariable();
		// Lands 1 and 3 share one camera pose and land 2 has its own. For any other land,
		// gMainCamPos and gMainCamRot keep their earlier values.
		if (RunV.gRacLand == 1 || RunV.gRacLand == 3)
		{
			RunV.gMainCamera = Camera.main;
			RunV.gMainCamPos = new Vector3(1019.725f, 5.005312f, -19.28081f);
			RunV.gMainCamRot = new Vector3(7.952269f, 250.5684f, 359.8602f);
		}
		else if (RunV.gRacLand == 2)
		{
			RunV.gMainCamera = Camera.main;
			RunV.gMainCamPos = new Vector3(180.3656f, 4.086757f, -72.03503f);
			RunV.gMainCamRot = new Vector3(19.241f, 300.1545f, 360.7122f);
		}
		Camera.main.transform.position = RunV.gMainCamPos;
		Camera.main.transform.rotation = Quaternion.identity;
		// Because rotation is reset to identity first, adding gMainCamRot to the current Euler
		// angles amounts to setting the camera to gMainCamRot exactly.
		Camera.main.transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x + RunV.gMainCamRot.x, Camera.main.transform.eulerAngles.y + RunV.gMainCamRot.y, Camera.main.transform.eulerAngles.z + RunV.gMainCamRot.z);
		// Display level 1 sets the near and far clip planes to 0.3 and 1000; other levels keep the
		// camera's existing planes.
		if (PubF.gDisplayLevel == 1)
		{
			Camera.main.nearClipPlane = 0.3f;
			Camera.main.farClipPlane = 1000f;
		}
		// Weather 1 to 4 gets white ambient light and weather 5 to 6 gets gray. Any other value
		// leaves the ambient light unchanged.
		if (RaceF.gRaceWeather == 1 || RaceF.gRaceWeather == 2 || RaceF.gRaceWeather == 3 || RaceF.gRaceWeather == 4)
		{
			RenderSettings.ambientLight = Color.white;
		}
		else if (RaceF.gRaceWeather == 5 || RaceF.gRaceWeather == 6)
		{
			RenderSettings.ambientLight = Color.gray;
		}
		GameObject lRainObj = GameObject.Find("Rain Particle");
		// Rain is hidden on display level 1 and for weather 3 or below. Weather 4 emits 20
		// particles and weather 5 to 6 emit 80.
		if (PubF.gDisplayLevel == 1 || RaceF.gRaceWeather <= 3)
		{
			lRainObj.SetActive(false);
		}
		else if (RaceF.gRaceWeather == 4)
		{
			lRainObj.GetComponent<ParticleSystem>().emissionRate = 20f;
		}
		else if (RaceF.gRaceWeather == 5 || RaceF.gRaceWeather == 6)
		{
			lRainObj.GetComponent<ParticleSystem>().emissionRate = 80f;
		}
		// These are the objects Draw_MiniMap turns on and off each frame. Both start hidden, so no
		// speed effect shows until the controlled horse reaches wind level 2 or more.
		ObjWind = GameObject.Find("Speed Particle_Blue");
		ObjWind.SetActive(false);
		ObjFire = GameObject.Find("Speed Particle_Red");
		ObjFire.SetActive(false);
		lLightObject = GameObject.Find("Directional light");
		// Lands 1 and 3 use brighter light that steps down with worse weather (1, 0.9, 0.8, 0.7).
		// Other lands use a flatter scale: intensity 0.8 for weather 1 to 4 and 0.7 for weather 5
		// to 6.
		if (RunV.gRacLand == 1 || RunV.gRacLand == 3)
		{
			if (RaceF.gRaceWeather == 1)
			{
				lLightObject.GetComponent<Light>().color = new Color(1f, 1f, 1f, 1f);
				lLightObject.GetComponent<Light>().intensity = 1f;
			}
			else if (RaceF.gRaceWeather == 2 || RaceF.gRaceWeather == 3)
			{
				lLightObject.GetComponent<Light>().color = new Color(1f, 1f, 1f, 1f);
				lLightObject.GetComponent<Light>().intensity = 0.9f;
			}
			else if (RaceF.gRaceWeather == 4)
			{
				lLightObject.GetComponent<Light>().color = new Color(0.8f, 0.8f, 0.8f, 1f);
				lLightObject.GetComponent<Light>().intensity = 0.8f;
			}
			else if (RaceF.gRaceWeather == 5 || RaceF.gRaceWeather == 6)
			{
				lLightObject.GetComponent<Light>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
				lLightObject.GetComponent<Light>().intensity = 0.7f;
			}
		}
		else if (RaceF.gRaceWeather == 1)
		{
			lLightObject.GetComponent<Light>().color = new Color(1f, 1f, 1f, 1f);
			lLightObject.GetComponent<Light>().intensity = 0.8f;
		}
		else if (RaceF.gRaceWeather == 2 || RaceF.gRaceWeather == 3)
		{
			lLightObject.GetComponent<Light>().color = new Color(1f, 1f, 1f, 1f);
			lLightObject.GetComponent<Light>().intensity = 0.8f;
		}
		else if (RaceF.gRaceWeather == 4)
		{
			lLightObject.GetComponent<Light>().color = new Color(0.8f, 0.8f, 0.8f, 1f);
			lLightObject.GetComponent<Light>().intensity = 0.8f;
		}
		else if (RaceF.gRaceWeather == 5 || RaceF.gRaceWeather == 6)
		{
			lLightObject.GetComponent<Light>().color = new Color(0.8f, 0.8f, 0.8f, 1f);
			lLightObject.GetComponent<Light>().intensity = 0.7f;
		}
	}
}
