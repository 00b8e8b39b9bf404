/*
 * Advances a horse race by one simulation tick and settles the finishing order. The opening test
 * sorts the tick into one of three states: racing, every horse well past the line, or a
 * third-place finisher with some clock past gRacLastTime. While racing, each horse either waits
 * out its gate delay or moves and has its clock advanced. Horses that cross the line this tick are
 * ranked by their time at the line and appended to gRacRunResult. The method also records position
 * and speed averages per course section and turns them into gRacRunAvgSpeedReduce. Once the race
 * is over, unplaced horses are filled in, ties near the top are split, and gRacStatus is set to 9.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Horses are numbered 1 to RaceF.gNoofRacingHorse, and the per-horse and per-place arrays are
	/// read from index 1. Positions are compared against gRacDistance * 100, so a 1200 race has its
	/// line at 120000.
	/// </summary>
	public virtual void  StartCalRunning()
	{
		int winner = 0;
		int raceState = 0;
		int finishedCount = 0;
		float otherHor = 0f;
		float winDistance = 0f;
		long diffTime = 0;
		bool tied = false;
		int nextSlot = 0;
		int idx = 0;
		int idx2 = 0;
		int horse = 0;
		int rival = 0;
		raceState = 0;
		// State 1 is when the horse in the last place slot is 30 distance units past the line.
		// State 2 is when a third place is filled and some horse's clock has run past
		// gRacLastTime.
		if (RunV.gRacRunHor[RunV.gRacRunResult[RaceF.gNoofRacingHorse]] > (RunV.gRacDistance + 30) * 100)
			raceState = 1;
		else if (RunV.gRacRunResult[3] > 0)
		{
			for (idx = 1; idx <= RaceF.gNoofRacingHorse; idx++)
			{
				if (RunV.gRacRunTime[idx] > RunV.gRacLastTime)
				{
					raceState = 2;
					break;
				}
			} // End of For
		} // End If
		// The normal tick: replay or user actions are handled first, then every horse is moved and
		// timed.
		if (raceState == 0)
		{
			RunV.gRacRunTheFastestHorseNo = RunF.FindTheFastestHorseNo();
			// In replay mode stored actions are read back. Otherwise a pending action of the
			// user's horse is pushed to the store once and then cleared, so it is not stored again
			// next tick.
			if (RunV.gRacReplayMode)
				getStoreAction();
			else if (RunV.gRacUserActionStore[RunV.gRacUserControlHorse] != "")
			{
				PushStoreAction();
				RunV.gRacUserActionStore[RunV.gRacUserControlHorse] = "";
			} // End If
			RunV.gRacStoreAction_Count++;
			for (idx = 1; idx <= RaceF.gNoofRacingHorse; idx++)
			{
				horse = idx;
				if (RunV.gRacRunGateDelate[horse] > 0)
				{
					// While the delay is positive the horse stays put but its clock still runs.
					// Starting from 20 the delay goes 12, 4, then -4, so the horse is held for
					// three ticks.
					RunV.gRacRunGateDelate[horse] = RunV.gRacRunGateDelate[horse] - 8;
					if (!RunV.gRacRunFinish[horse])
					{
						RunF.CalRacTime(horse);
						RunV.gRacRunTime[horse] = RunV.gRacRunTime[horse] + RunV.gRacTimeFlag;
					} // End If
				}
				else
				{
					// The position before this tick's move is kept, so the share of the step past
					// the line and a rival's earlier position can be worked out below.
					RunV.gRacRunTempHor[horse] = RunV.gRacRunHor[horse];
					getHorsePosition(horse);
					if (!RunV.gRacRunFinish[horse])
					{
						RunF.CalRacTime(horse);
						RunV.gRacRunTime[horse] = RunV.gRacRunTime[horse] + RunV.gRacTimeFlag;
						// Crossing the line clears the horse's actions and queues it in
						// gRacRunTempResult. The horse is not marked finished until it is ranked
						// below.
						if (RunV.gRacRunHor[horse] >= RunV.gRacDistance * 100)
						{
							RunV.gRacUserAction[horse] = "";
							RunV.gRacUserActionPrev[horse] = "";
							finishedCount++;
							RunV.gRacRunTempResult[finishedCount] = horse;
							// diffTime is the part of this tick spent past the line: the overshoot
							// divided by the whole step, scaled by gRacTimeFlag. It is 0 if the
							// horse did not advance.
							if (RunV.gRacRunHor[horse] - RunV.gRacRunTempHor[horse] > 0)
								diffTime = (long) Mathf.Floor((RunV.gRacRunHor[horse] - RunV.gRacDistance * 100) / (RunV.gRacRunHor[horse] - RunV.gRacRunTempHor[horse]) * RunV.gRacTimeFlag);
							else
								diffTime = 0;
							RunV.gRacRunTempDiffTime[horse] = diffTime;
							// The act time is the clock minus that overshoot, so horses crossing
							// in the same tick are ranked by when they actually reached the line.
							RunV.gRacRunTempActTime[horse] = RunV.gRacRunTime[horse] - diffTime;
						} // End If
					} // End If
				} // End If
				// Between section marks 1 and 4, the horse's value from SortHorseHOR is summed
				// each tick along with a sample count, to give a mean later.
				if ((RunV.gRacRunHor[horse] >= RunV.gRacRunDistance[1]) && (RunV.gRacRunHor[horse] < RunV.gRacRunDistance[4]))
				{
					RunV.gRacRunAccPosFlag[horse] = RunV.gRacRunAccPosFlag[horse] + 1;
					RunV.gRacRunAccPos[horse] = RunV.gRacRunAccPos[horse] + RunF.SortHorseHOR(horse);
				} // End If
				// Speed is summed over two sections. When CheckShatin1000 is true, the first
				// section is widened by 5000 at each end. The second section then only collects
				// from mark 3 + 5000 on, because the else-if gives the overlap to the first.
				if (RunF.CheckShatin1000() && (RunV.gRacRunHor[horse] >= RunV.gRacRunDistance[1] - 5000) && (RunV.gRacRunHor[horse] <= RunV.gRacRunDistance[3] + 5000))
				{
					RunV.gRacRunAccSpeedFlag1[horse]++;
					RunV.gRacRunAccSpeed1[horse] = RunV.gRacRunAccSpeed1[horse] + RunV.gRacRunCurSpeed[horse];
				}
				else if (RunF.CheckShatin1000() == false && (RunV.gRacRunHor[horse] >= RunV.gRacRunDistance[1]) && (RunV.gRacRunHor[horse] <= RunV.gRacRunDistance[3]))
				{
					RunV.gRacRunAccSpeedFlag1[horse]++;
					RunV.gRacRunAccSpeed1[horse] = RunV.gRacRunAccSpeed1[horse] + RunV.gRacRunCurSpeed[horse];
				}
				else if ((RunV.gRacRunHor[horse] >= RunV.gRacRunDistance[3]) && (RunV.gRacRunHor[horse] <= RunV.gRacRunDistance[4]))
				{
					RunV.gRacRunAccSpeedFlag2[horse]++;
					RunV.gRacRunAccSpeed2[horse] = RunV.gRacRunAccSpeed2[horse] + RunV.gRacRunCurSpeed[horse];
				} // End If
				// The averages are taken in the stretch from mark 4 to 5000 past it. A zero
				// average counts as not yet set, so the block may run on several ticks.
				if ((RunV.gRacRunHor[horse] >= RunV.gRacRunDistance[4]) && (RunV.gRacRunHor[horse] < RunV.gRacRunDistance[4] + 5000))
				{
					if (RunV.gRacRunAvgPos[horse] == 0)
					{
						if (RunV.gRacRunAccPosFlag[horse] > 0)
							RunV.gRacRunAvgPos[horse] = PubF.Round(RunV.gRacRunAccPos[horse] / RunV.gRacRunAccPosFlag[horse], 0);
						else
							RunV.gRacRunAvgPos[horse] = 0;
					} // End If
					if (RunV.gRacRunAvgSpeed1[horse] == 0)
					{
						int speedScore1 = 0;
						int speedScore2 = 0;
						if (RunV.gRacRunAccSpeedFlag1[horse] > 0)
						{
							RunV.gRacRunAvgSpeed1[horse] = RunV.gRacRunAccSpeed1[horse] / RunV.gRacRunAccSpeedFlag1[horse];
							// The score is twice the margin of the average speed over the horse's
							// Per2 value minus 30, clamped to 0..100. For example, an average of
							// 50 with Per2 of 60 gives (50 - 30) * 2 = 40.
							speedScore1 = (int) ((RunV.gRacRunAvgSpeed1[horse] - (RunV.gRacHORRunningMethodPer2[horse] - 30)) * 2);
							if (speedScore1 > 100)
								speedScore1 = 100;
							else if (speedScore1 < 0)
								speedScore1 = 0;
						}
						else
						{
							RunV.gRacRunAvgSpeed1[horse] = 0;
							// With no speed samples the section scores the full 100.
							speedScore1 = 100;
						} // End If
						if (RunV.gRacRunAccSpeedFlag2[horse] > 0)
						{
							RunV.gRacRunAvgSpeed2[horse] = RunV.gRacRunAccSpeed2[horse] / RunV.gRacRunAccSpeedFlag2[horse];
							speedScore2 = (int) ((RunV.gRacRunAvgSpeed2[horse] - (RunV.gRacHORRunningMethodPer3[horse] - 30)) * 2);
							if (speedScore2 > 100)
								speedScore2 = 100;
							else if (speedScore2 < 0)
								speedScore2 = 0;
						}
						else
						{
							RunV.gRacRunAvgSpeed2[horse] = 0;
							speedScore2 = 100;
						} // End If
						// The total is rebuilt from gRacRunAvgSpeedReduceSp rather than added to,
						// so running this block again on a later tick does not stack bonuses.
						RunV.gRacRunAvgSpeedReduce[horse] = RunV.gRacRunAvgSpeedReduceSp[horse];
						float distance = RunV.gRacDistance;
						// Each distance weighs the two section scores differently, and distances
						// not listed get no score bonus. At 1400, scores of 40 and 100 add
						// 40*40/100 + 40*100/100 = 16 + 40 = 56.
						if (distance == 1000)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (80 * speedScore2 / 100)));
						}
						else if (distance == 1200)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (35 * speedScore1 / 100)));
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (45 * speedScore2 / 100)));
						}
						else if (distance == 1400)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore1 / 100)));
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore2 / 100)));
						}
						else if (distance == 1600)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore1 / 100)));
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore2 / 100)));
						}
						else if (distance == 1650)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore1 / 100)));
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore2 / 100)));
						}
						else if (distance == 1800)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore1 / 100)));
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore2 / 100)));
						}
						else if (distance == 2000)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore1 / 100)));
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore2 / 100)));
						}
						else if (distance == 2200)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (45 * speedScore1 / 100)));
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (35 * speedScore2 / 100)));
						}
						else if (distance == 2400)
						{
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (40 * speedScore1 / 100)));
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + PubF.Int((object) (30 * speedScore2 / 100)));
						} // End If
						// A lower average place adds more: an average place of 3 adds 10.
						RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + (13 - RunV.gRacRunAvgPos[horse]));
						// Running ahead of the P1 place adds 8 plus 2 per place. With P1 of 4 and
						// an average of 2, that adds 8 + 4 = 12. Matching P1, P2 or P3 adds 6, 4
						// or 2. Otherwise a zero P3 or P4 adds 4 or 2.
						if (RunV.gRacRunAvgPos[horse] < RunV.gRacHORRunningMethodP1[horse])
							RunV.gRacRunAvgSpeedReduce[horse] = (long) (RunV.gRacRunAvgSpeedReduce[horse] + 8 + (RunV.gRacHORRunningMethodP1[horse] - RunV.gRacRunAvgPos[horse]) * 2);
						else if (RunV.gRacRunAvgPos[horse] == RunV.gRacHORRunningMethodP1[horse])
							RunV.gRacRunAvgSpeedReduce[horse] = RunV.gRacRunAvgSpeedReduce[horse] + 6;
						else if (RunV.gRacRunAvgPos[horse] == RunV.gRacHORRunningMethodP2[horse])
							RunV.gRacRunAvgSpeedReduce[horse] = RunV.gRacRunAvgSpeedReduce[horse] + 4;
						else if (RunV.gRacRunAvgPos[horse] == RunV.gRacHORRunningMethodP3[horse])
							RunV.gRacRunAvgSpeedReduce[horse] = RunV.gRacRunAvgSpeedReduce[horse] + 2;
						else if (RunV.gRacHORRunningMethodP3[horse] == 0)
							RunV.gRacRunAvgSpeedReduce[horse] = RunV.gRacRunAvgSpeedReduce[horse] + 4;
						else if (RunV.gRacHORRunningMethodP4[horse] == 0)
							RunV.gRacRunAvgSpeedReduce[horse] = RunV.gRacRunAvgSpeedReduce[horse] + 2;
						// End If
					} // End If
				} // End If
			} // End of For
			if (finishedCount > 0)
			{
				// This is a selection sort by act time. Each pass picks the earliest horse still
				// in gRacRunTempResult, zeroes its slot and resets idx to 0, so the scan restarts
				// until every slot is zero.
				for (idx = 1; idx <= finishedCount; idx++)
				{
					if (RunV.gRacRunTempResult[idx] > 0)
					{
						for (idx2 = 2; idx2 <= finishedCount; idx2++)
						{
							if (RunV.gRacRunTempResult[idx2] > 0)
							{
								if (RunV.gRacRunTempActTime[RunV.gRacRunTempResult[idx2]] < RunV.gRacRunTempActTime[RunV.gRacRunTempResult[idx]])
									idx = idx2;
							} // End If
						} // End of For
						winner = RunV.gRacRunTempResult[idx];
						RunV.gRacRunTempResult[idx] = 0;
						tied = false;
						// Another pending finisher with exactly the same act time makes this a
						// dead heat, and the margin is 0.
						for (idx2 = 1; idx2 <= finishedCount; idx2++)
						{
							if (idx != idx2 && RunV.gRacRunTempResult[idx2] > 0 && RunV.gRacRunTempActTime[RunV.gRacRunTempResult[idx2]] == RunV.gRacRunTempActTime[winner])
							{
								tied = true;
								break;
							} // End If
						} // End of For
						// -110 marks that no margin was found. It is only written out if some
						// rival changes it.
						winDistance = -110;
						if (tied)
							winDistance = 0;
						else
						{
							for (rival = 1; rival <= RaceF.gNoofRacingHorse; rival++)
							{
								if (winner != rival && !RunV.gRacRunFinish[rival])
								{
									// Each unfinished rival, including ones crossing later in this
									// tick, is moved back to where it was when the winner reached
									// the line. With diffTime 3, gRacTimeFlag 10 and a rival step
									// of 200 from 119500, it is at 119500 - 60 = 119440, which is
									// 560 short of a 120000 line.
									otherHor = RunV.gRacRunHor[rival] - Mathf.Floor((float) RunV.gRacRunTempDiffTime[winner] / RunV.gRacTimeFlag * (RunV.gRacRunHor[rival] - RunV.gRacRunTempHor[rival]));
									if (otherHor < RunV.gRacDistance * 100)
									{
										// The margin is the smallest gap to the line. A rival
										// already over the line at that moment sets it to 1.
										if (winDistance == -110 || winDistance > RunV.gRacDistance * 100 - otherHor)
											winDistance = RunV.gRacDistance * 100 - otherHor;
									}
									else
										winDistance = 1;
								} // End If
							} // End of For
						} // End If
						// gRacTempResult counts the places given out so far. The winner goes into
						// the next place, takes its act time as its final time and is marked
						// finished.
						RunV.gRacTempResult++;
						RunV.gRacRunResult[RunV.gRacTempResult] = winner;
						RunV.gRacRunTime[winner] = RunV.gRacRunTempActTime[winner];
						RunV.gRacRunFinish[winner] = true;
						if (winDistance != -110)
							RunV.gRacRunWinDistance[winner] = (long) winDistance;
						idx = 0;
					} // End If
				} // End of For
			} // End If
		}
		else
		{
			if (raceState == 2)
			{
				// On timeout, the placed times are first made non-decreasing: any place slower
				// than the one behind it pushes that next time to its own + 1.
				for (idx = 1; idx <= RaceF.gNoofRacingHorse - 1; idx++)
				{
					if (RunV.gRacRunResult[idx] > 0 && RunV.gRacRunResult[idx + 1] > 0 && RunV.gRacRunTime[RunV.gRacRunResult[idx]] > RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]])
						RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[idx]] + 1;
				} // End of For
				for (idx = 1; idx <= RaceF.gNoofRacingHorse; idx++)
				{
					if (RunV.gRacRunResult[idx] == 0)
					{
						nextSlot = idx;
						break;
					} // End If
				} // End of For
				// Each unfinished horse is placed in number order after the first empty slot. Its
				// time is the negative slot number, so slot 10 gets -10, and the horse just ahead
				// gets margin 9999.
				for (idx = 1; idx <= RaceF.gNoofRacingHorse; idx++)
				{
					if (!RunV.gRacRunFinish[idx])
					{
						RunV.gRacRunResult[nextSlot] = idx;
						RunV.gRacRunTime[idx] = -1 * nextSlot;
						RunV.gRacRunWinDistance[RunV.gRacRunResult[nextSlot - 1]] = 9999;
						RunV.gRacRunFinish[idx] = true;
						nextSlot++;
					} // End If
				} // End of For
			} // End If
			// A three-way dead heat for first is split: third moves one time unit back and
			// second's margin becomes 1. The cascade then pushes later places back while they are
			// not strictly slower, so 500, 500, 500, 501 becomes 500, 500, 501, 502.
			if (RunV.gRacRunTime[RunV.gRacRunResult[1]] == RunV.gRacRunTime[RunV.gRacRunResult[2]] && RunV.gRacRunTime[RunV.gRacRunResult[2]] == RunV.gRacRunTime[RunV.gRacRunResult[3]])
			{
				RunV.gRacRunTime[RunV.gRacRunResult[3]] = RunV.gRacRunTime[RunV.gRacRunResult[3]] + 1;
				RunV.gRacRunWinDistance[RunV.gRacRunResult[2]] = 1;
				for (idx = 3; idx <= RaceF.gNoofRacingHorse - 1; idx++)
				{
					if (RunV.gRacRunTime[RunV.gRacRunResult[idx]] >= RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]])
					{
						RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[idx]] + 1;
						RunV.gRacRunWinDistance[RunV.gRacRunResult[idx]] = 1;
					}
					else
						break;
				} // End of For
			} // End If
			// The same split applies to a three-way tie starting at second place.
			if (RunV.gRacRunTime[RunV.gRacRunResult[2]] == RunV.gRacRunTime[RunV.gRacRunResult[3]] && RunV.gRacRunTime[RunV.gRacRunResult[3]] == RunV.gRacRunTime[RunV.gRacRunResult[4]])
			{
				RunV.gRacRunTime[RunV.gRacRunResult[4]] = RunV.gRacRunTime[RunV.gRacRunResult[4]] + 1;
				RunV.gRacRunWinDistance[RunV.gRacRunResult[3]] = 1;
				for (idx = 4; idx <= RaceF.gNoofRacingHorse - 1; idx++)
				{
					if (RunV.gRacRunTime[RunV.gRacRunResult[idx]] >= RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]])
					{
						RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[idx]] + 1;
						RunV.gRacRunWinDistance[RunV.gRacRunResult[idx]] = 1;
					}
					else
						break;
				} // End of For
			} // End If
			// Below this, any tie between third and fourth, and then between fourth and fifth, is
			// split, so only the top places can share a time.
			if (RunV.gRacRunTime[RunV.gRacRunResult[3]] == RunV.gRacRunTime[RunV.gRacRunResult[4]])
			{
				RunV.gRacRunTime[RunV.gRacRunResult[4]] = RunV.gRacRunTime[RunV.gRacRunResult[4]] + 1;
				RunV.gRacRunWinDistance[RunV.gRacRunResult[3]] = 1;
				for (idx = 4; idx <= RaceF.gNoofRacingHorse - 1; idx++)
				{
					if (RunV.gRacRunTime[RunV.gRacRunResult[idx]] >= RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]])
					{
						RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[idx]] + 1;
						RunV.gRacRunWinDistance[RunV.gRacRunResult[idx]] = 1;
					}
					else
						break;
				} // End of For
			} // End If
			if (RunV.gRacRunTime[RunV.gRacRunResult[4]] == RunV.gRacRunTime[RunV.gRacRunResult[5]])
			{
				RunV.gRacRunTime[RunV.gRacRunResult[5]] = RunV.gRacRunTime[RunV.gRacRunResult[5]] + 1;
				RunV.gRacRunWinDistance[RunV.gRacRunResult[4]] = 1;
				for (idx = 5; idx <= RaceF.gNoofRacingHorse - 1; idx++)
				{
					if (RunV.gRacRunTime[RunV.gRacRunResult[idx]] >= RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]])
					{
						RunV.gRacRunTime[RunV.gRacRunResult[idx + 1]] = RunV.gRacRunTime[RunV.gRacRunResult[idx]] + 1;
						RunV.gRacRunWinDistance[RunV.gRacRunResult[idx]] = 1;
					}
					else
						break;
				} // End of For
			} // End If
			// Status 9 is set after any state-1 or state-2 pass; a normal tick leaves the status
			// unchanged.
			RunV.gRacStatus = 9;
		} // End If
	}
} // End of Class
