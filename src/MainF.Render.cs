/*
 * Drives the per-frame race display: it places each horse and jockey model, steps their animation
 * state machines, scales animation playback speed, moves the race camera and removes the starting
 * gate. ShatinScr_RenderAll is the entry point and calls the other methods in a fixed order for
 * each horse: position, then ChangeAnimationAction, then ChangeAnimationSpeed. All state lives in
 * shared RunV arrays indexed by horse number from 1, plus MainF fields. These include action
 * numbers, last-played numbers and a per-horse status value that advances only once the Animator
 * reports the requested state is playing. Race progress is compared in units where gRacDistance is
 * multiplied by 100, and gRacRunDistance[4] splits the run into an early phase and a last stretch.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Runs once per frame: lays out every horse, then the camera, then the gate check. It expects
	/// CalHorsePos and the position helpers to have filled lHorsePos, lHorseRot and the roll arrays
	/// for each horse.
	/// </summary>
	public virtual void ShatinScr_RenderAll()
	{
		int lHorseNo;		
		// The flag is set before CalHorsePos and read after it, so the horse loop and SoundControl
		// run only if CalHorsePos leaves it true.
		lGetOnlineValue = true;
		CalHorsePos ();
		if ( lGetOnlineValue == true)
		{
			for(lHorseNo=1;lHorseNo<=RaceF.gNoofRacingHorse;lHorseNo++)
			{
				// Until a horse is within 5000 units of the finish, CalDispHor's amount is
				// subtracted from its run value; after that the raw value is used. For example,
				// with gRacDistance 1200 the cutoff is 115000.
				if (RunV.gRacRunHor[lHorseNo] < RunV.gRacDistance*100-5000)
				{
					RunV.gRacRunActualHor [lHorseNo] = RunV.gRacRunHor [lHorseNo] - RunF.CalDispHor (lHorseNo);
				}
				else
				{
					RunV.gRacRunActualHor [lHorseNo] = RunV.gRacRunHor [lHorseNo];
				}
				// Track 2 uses CalHVActualHorPosition and keeps the position axes as they are: x
				// and z divided by 100, y unscaled.
				if ( RunV.gRacLand == 2) 					{
					CalHVActualHorPosition (lHorseNo,false,0,0,false,0,0);
					gRunHorse[lHorseNo].transform.position = new Vector3 ( lHorsePos[lHorseNo].x /100, lHorsePos[lHorseNo].y, lHorsePos[lHorseNo].z/100);
					// Resetting rotation first and then assigning eulerAngles gives yaw from
					// lHorseRot plus a roll that sums the round and left/right components.
					gRunHorse[lHorseNo].transform.rotation = Quaternion.identity;
					gRunHorse[lHorseNo].transform.eulerAngles = new Vector3 ( 0, lHorseRot[lHorseNo].y, lHorseRoundRotZ[lHorseNo]+lHorseLRBoomRotZ[lHorseNo]);
					
					Draw_HorseShadow ( lHorseNo);
					Draw_HorseFootEffect ( lHorseNo);
					
					// The jockey gets exactly the same position and angles as the horse so the two
					// models stay aligned.
					gRunJockey[lHorseNo].transform.position =  new Vector3 ( lHorsePos[lHorseNo].x /100, lHorsePos[lHorseNo].y,  lHorsePos[lHorseNo].z/100);
					gRunJockey[lHorseNo].transform.rotation = Quaternion.identity;
					gRunJockey[lHorseNo].transform.eulerAngles = new Vector3 ( 0, lHorseRot[lHorseNo].y, lHorseRoundRotZ[lHorseNo]+lHorseLRBoomRotZ[lHorseNo]);
				}
				else
				{
					CalActualHorPosition (lHorseNo,false,0,0,false,0,0);
					
					Vector3 lPos = gRunHorse[lHorseNo].transform.position;
					// Other tracks swap axes and scale all three: lHorsePos (1000, 200, 3000)
					// becomes (30, 2, -10).
					lPos.x = lHorsePos[lHorseNo].z/100;
					lPos.y = lHorsePos[lHorseNo].y/100;
					lPos.z = (lHorsePos[lHorseNo].x/-100);
					gRunHorse[lHorseNo].transform.position = lPos;
					gRunHorse[lHorseNo].transform.rotation = Quaternion.identity;
					gRunHorse[lHorseNo].transform.eulerAngles = new Vector3 ( 0, lHorseRot[lHorseNo].y, lHorseRoundRotZ[lHorseNo]+lHorseLRBoomRotZ[lHorseNo]);
					
					Draw_HorseShadow ( lHorseNo);
					Draw_HorseFootEffect ( lHorseNo);
					
					lPos = gRunJockey[lHorseNo].transform.position;
					lPos.x =  lHorsePos[lHorseNo].z /100;
					lPos.y = lHorsePos[lHorseNo].y/100;
					lPos.z = (lHorsePos[lHorseNo].x/-100);
					gRunJockey[lHorseNo].transform.position = lPos;
					gRunJockey[lHorseNo].transform.rotation = Quaternion.identity;
					gRunJockey[lHorseNo].transform.eulerAngles = new Vector3 ( 0, lHorseRot[lHorseNo].y, lHorseRoundRotZ[lHorseNo]+lHorseLRBoomRotZ[lHorseNo]);
				}
				// Action runs before speed because ChangeAnimationSpeed checks the action numbers
				// that this call has just written.
				ChangeAnimationAction ( lHorseNo);
				ChangeAnimationSpeed ( lHorseNo);
			}			
			SoundControl ();
		}
		if (RunV.gRacControlView == true)
		{
			// The camera pitch bobs only after the user's horse has moved from zero.
			if (RunV.gRacRunHor [RunV.gRacUserControlHorse] > 0)
			{
				if (lScreenUpDownMove == 1)
				{
					// The pitch rises by 1.5 times gTimeElapsed times 0.001 each frame. With
					// gTimeElapsed 20 the step is 0.03, so going from 7.7 to 8 takes about ten
					// frames.
					lScreenUpDown += 1.5f * RunV.gTimeElapsed * 0.001f;
					if (lScreenUpDown > 8)
					{
						lScreenUpDown = 8;
					}
					// The clamp just above makes the exact equality test reliable, so the
					// direction flips at the limit.
					if (lScreenUpDown == 8)
					{
						lScreenUpDownMove = 2;
					}
				}
				else if (lScreenUpDownMove == 2)
				{
					lScreenUpDown -= 1.5f * RunV.gTimeElapsed * 0.001f;
					if (lScreenUpDown < 7.7f)
					{
						lScreenUpDown = 7.7f;
					}
					if (lScreenUpDown == 7.7f)
					{
						lScreenUpDownMove = 1;
					}
				}
				else
				{
					// Any mode other than 1 or 2 snaps the pitch to 8.
					lScreenUpDown = 8;
				}		
			}
			
			// Chase view: start at the jockey, lift 3 units, step back 5 along the jockey's own
			// forward axis, then face the horse's yaw with the bobbing pitch.
			Camera.main.transform.position = gRunJockey[RunV.gRacUserControlHorse].transform.position;		
			Camera.main.transform.position += Vector3.up * 3; 				Camera.main.transform.Translate(Vector3.forward *-5,gRunJockey[RunV.gRacUserControlHorse].transform);							Camera.main.transform.eulerAngles = new Vector3 (0, lHorseRot[RunV.gRacUserControlHorse].y, 0);
			Camera.main.transform.eulerAngles = Camera.main.transform.eulerAngles + new Vector3( lScreenUpDown, 0, 0);																		
			Camera.main.fieldOfView = 30;
			
			// On the start line the forward offset is reused unchanged.
			if (RunV.gRacRunHor[RunV.gRacUserControlHorse] == 0)
			{
				Camera.main.transform.Translate(Vector3.forward*lCamMoveInterval,gRunJockey[RunV.gRacUserControlHorse].transform);						}
			else if (RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacRunDistance[4])
			{
				lCamMove = 0;
				// Before gRacRunDistance[4], a negative offset eases back up toward 0 at 1.8 per
				// scaled time unit and is clamped there.
				if (lCamMoveInterval < 0)
				{
					lCamMoveInterval += 1.8f * RunV.gTimeElapsed * 0.001f;
					if (lCamMoveInterval > 0 )
					{
						lCamMoveInterval = 0;		
					}
				}
				Camera.main.transform.Translate(Vector3.forward * lCamMoveInterval,gRunJockey[RunV.gRacUserControlHorse].transform);					}
			else if (RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[4])
			{
				// From gRacRunDistance[4] on, the offset eases down to -1.8 and is clamped there,
				// pulling the camera a little further behind the jockey.
				lCamMove = 2;
				if (lCamMoveInterval > -1.8f)
				{
					lCamMoveInterval -= 1.8f * RunV.gTimeElapsed * 0.001f;
					if (lCamMoveInterval < -1.8f )
					{
						lCamMoveInterval = -1.8f;		
					}
				}
				Camera.main.transform.Translate(Vector3.forward * lCamMoveInterval,gRunJockey[RunV.gRacUserControlHorse].transform);				}			
		}
		else if (RunV.gRacStatus > 5)
		{
			// Without the chase view, a viewer camera is used only once gRacStatus exceeds 5,
			// chosen by track the same way as horse placement.
			if ( RunV.gRacLand == 2) 				{
				getHVViewerCam ();
			}
			else
			{
				getViewerCam (); 
			}
		}
		// After the gate is gone, this check stops calling GateHide.
		if (lGateHide == false)
		{
			GateHide ();
		}
	}
	/// <summary>
	/// Hides the starting gate once the horse stored in gRacRunSortHor[1] passes a track- and
	/// distance-dependent mark and gGateOpen is true. For a gRacLand value other than 1, 2 or 3, it
	/// never fires.
	/// </summary>
	public virtual  void GateHide ()
	{
		int lTrackNo ;		
		if (lGateHide == false)
		{
			lTrackNo = RunV.gRacLand;
			if (lTrackNo  == 1)
			{
				if (RunV.gRacDistance >= 2000 && RunV.gRacDistance <= 2400)
				{			
					// The index 4 + 1 + 5 is 10. For races of 2000 to 2400 on track 1, the mark is
					// gRacLastDistance[10] minus 60000.
					if (RunV.gGateOpen == true && RunV.gRacRunHor [RunV.gRacRunSortHor [1]] > RunV.gRacLastDistance [4 + 1 + 5]-60000) 					{
						lGateHide = true;
					}
				}
				else
				{
					// The index 4 + 1 - 1 is 4. Distances outside the range use
					// gRacLastDistance[4] with no offset.
					if (RunV.gGateOpen == true && RunV.gRacRunHor [RunV.gRacRunSortHor [1]] > RunV.gRacLastDistance [4 + 1-1]) 					{
						lGateHide = true;
					}
				}
			}
			
			else if ( lTrackNo  == 2)
			{
				if (RunV.gRacDistance >= 1650 && RunV.gRacDistance <= 2400)
				{			
					// On track 2 the special range is 1650 to 2400 and the offset is 20000 rather
					// than 60000.
					if (RunV.gGateOpen == true && RunV.gRacRunHor [RunV.gRacRunSortHor [1]] > RunV.gRacLastDistance [4 + 1 + 5]-20000) 					{
						lGateHide = true;
					}
				}
				else
				{
					if (RunV.gGateOpen == true && RunV.gRacRunHor [RunV.gRacRunSortHor [1]] > RunV.gRacLastDistance [4 + 1-1]) 					{
						lGateHide = true;
					}
				}
			}
			else if (lTrackNo == 3)			{
				if (RunV.gRacDistance >= 1650 && RunV.gRacDistance <= 2000)
				{			
					if (RunV.gGateOpen == true && RunV.gRacRunHor [RunV.gRacRunSortHor [1]] > RunV.gRacLastDistance [4 + 1 + 5]-60000)  					{
						lGateHide = true;
					}
				}
				else
				{
					if (RunV.gGateOpen == true && RunV.gRacRunHor [RunV.gRacRunSortHor [1]] > RunV.gRacLastDistance [4 + 1-1]) 					{
						lGateHide = true;
					}
				}
			}
			// gGateObject is destroyed in the same call that sets the flag; afterwards the outer
			// test prevents a second Destroy.
			if (lGateHide == true)
			{
				Destroy (gGateObject);
			}
		}
	}
	/// <summary>
	/// Chooses and applies Animator integer parameters for one horse and its jockey through a
	/// per-horse status value. It moves to the next step only when PubF.CheckAnimationisPlay
	/// confirms the requested state, so a request is never overwritten before it starts. There are
	/// two phases, picked by gRacRunActionStarting: gate idling and running.
	/// </summary>
	public virtual void ChangeAnimationAction ( int lHorseNo)
	{
		if ( RunV.gRacRunActionStarting[lHorseNo] == false)
		{
			if ( RunV.gRacRunHor[lHorseNo] > 0 )
			{
				// When a horse that has not yet started begins moving, it is switched to the ready
				// states only while one of gate actions 9, 10 or 11 is playing. Otherwise nothing
				// changes that frame.
				if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[9]) == true || 
				    PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[10]) == true ||
				    PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[11]) == true)
				{ 						gRunHorseAnimator[lHorseNo].CrossFade( "HorseReady", 0f, 0);
					gRunJockeyAnimator[lHorseNo].CrossFade( "JockeyReady", 0f, 0);
					
					// Action 1 with status 0 is the starting point of the running-phase state
					// machine.
					RunV.gRacRunHorseActionNo[lHorseNo] = 1;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 1;
					RunV.gRacRunActionStarting[lHorseNo] = true;	
					RunV.gRacRunActionStatus[lHorseNo] = 0;
				}
			}
			else if( RunV.gRacRunActionStatus[lHorseNo] == 0 )
			{
				// A gate fidget is considered only when the horse is in 9 and the jockey in 13.
				// Otherwise both are held at 9 and 13.
				if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[9]) == true &&
				    PubF.CheckAnimationisPlay( gRunJockeyAnimator[lHorseNo],RunV.gRunJockeyAction[13]) == true)
				{
					// A fidget fires when lGateDelateCount is under 2000 and the accumulated wait
					// exceeds the random wait. It then resets the wait and picks a new random wait
					// from Random.value scaled by 500.
					if ( lGateDelateCount < 2000 && RunV.gRacRunStartingInterval[lHorseNo] > RunV.gRacRunRandomInterval[lHorseNo] )
					{
						RunV.gRacRunStartingInterval[lHorseNo] = 0;
						RunV.gRacRunRandomInterval[lHorseNo] = PubF.Int ( UnityEngine.Random.value * 500 );							float lValue = PubF.Int( UnityEngine.Random.value * 10 ) + 1;
						// lValue comes from Random.value scaled by 10, plus 1. Values 2 to 5 pick
						// an alternate horse and jockey pair; every other value keeps the idle
						// pair 9 and 13.
						if ( lValue == 2)
						{
							RunV.gRacRunHorseActionNo[lHorseNo] = 10;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 14;
						}
						else if ( lValue == 3)
						{
							RunV.gRacRunHorseActionNo[lHorseNo] = 9;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 15;
						}
						else if ( lValue == 4)
						{
							RunV.gRacRunHorseActionNo[lHorseNo] = 9;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 16;
						}
						else if ( lValue == 5)
						{
							RunV.gRacRunHorseActionNo[lHorseNo] = 11;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 17;
						}
						else
						{
							RunV.gRacRunHorseActionNo[lHorseNo] = 9;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 13;
						}
					}
					else
					{
						RunV.gRacRunHorseActionNo[lHorseNo] = 9;
						RunV.gRacRunJockeyActionNo[lHorseNo] = 13;
						// While waiting, the counter grows by the frame time until it passes the
						// random wait.
						RunV.gRacRunStartingInterval[lHorseNo] = RunV.gRacRunStartingInterval[lHorseNo] + RunV.gTimeElapsed;
					}
				}
				else
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 9;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 13;
				} 
				gRunHorseAnimator[lHorseNo].SetInteger( "HorseAction",RunV.gRacRunHorseActionNo[lHorseNo]);
				gRunJockeyAnimator[lHorseNo].SetInteger( "JockeyAction",RunV.gRacRunJockeyActionNo[lHorseNo]);
				
				RunV.gRacRunHorseLastActionNo[lHorseNo] = RunV.gRacRunHorseActionNo[lHorseNo];
				RunV.gRacRunJockeyLastActionNo[lHorseNo] = RunV.gRacRunJockeyActionNo[lHorseNo];
				// Status 1 waits for the horse to enter the requested state; status 2 waits for it
				// to return to 9, then another fidget can be chosen.
				RunV.gRacRunActionStatus[lHorseNo] = 1;
			}
			else if ( RunV.gRacRunActionStatus[lHorseNo] == 1 )
			{
				if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[RunV.gRacRunHorseLastActionNo[lHorseNo]]) == true)
				{
					RunV.gRacRunActionStatus[lHorseNo] = 2;
				}
				
			}
			else if ( RunV.gRacRunActionStatus[lHorseNo] == 2 )
			{
				if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[9]) == true)
				{
					RunV.gRacRunActionStatus[lHorseNo] = 0;
				}
			}
		}
		else
		{
			if ( RunV.gRacRunHor[lHorseNo] > 0 )
			{
				// gRacRunImageNo maps to a horse and jockey pair. Images 9 to 12 keep the horse in
				// 8 while giving the jockey 12, 11, 10 or 9; unknown images give 1 and 1.
				if ( RunV.gRacRunImageNo[lHorseNo] == 2)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 2;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 2;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 3)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 8;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 4)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 3;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 3;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 5)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 4;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 4;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 6)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 5;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 5;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 7)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 6;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 6;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 8)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 7;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 7;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 9)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 12;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 10)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 11;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 11)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 10;
				}
				else if ( RunV.gRacRunImageNo[lHorseNo] == 12)
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 8;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 9;
				}
				else
				{
					RunV.gRacRunHorseActionNo[lHorseNo] = 1;
					RunV.gRacRunJockeyActionNo[lHorseNo] = 1;
				}
				
				// The last-stretch block is entered once past gRacRunDistance[4] if status is
				// already 0 or the stretch flag is set. After the first entry the flag is set, so
				// the block is always used from then on.
				if ( RunV.gRacRunHor [lHorseNo] > RunV.gRacRunDistance[4] 
				    && ( RunV.gRacRunActionLast400[lHorseNo] == true || RunV.gRacRunActionStatus[lHorseNo] == 0 ) )
				{
					// If a finish animation named "Finish" plus gRacRunActionFinishNo is playing,
					// both models are cut straight to action 8 and all numbers are reset to 8.
					if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],"Finish" + PubF.CStr( RunV.gRacRunActionFinishNo[lHorseNo] )) == true ) 						{
						gRunHorseAnimator[lHorseNo].CrossFade( RunV.gRunHorseAction[8], 0f, 0);	
						gRunJockeyAnimator[lHorseNo].CrossFade( RunV.gRunJockeyAction[8], 0f, 0);							
						RunV.gRacRunActionStatus[lHorseNo] = 0;
						RunV.gRacRunHorseActionNo[lHorseNo] = 8;
						RunV.gRacRunJockeyActionNo[lHorseNo] = 8;							
						RunV.gRacRunHorseLastActionNo[lHorseNo] = 8;
						RunV.gRacRunJockeyLastActionNo[lHorseNo] = 8;							
					}
					else  
					{
						// On first entry the flag is set and both models are forced into action 8,
						// unless both are already playing action 1.
						if ( RunV.gRacRunActionLast400[lHorseNo] == false)
						{							
							RunV.gRacRunActionStatus[lHorseNo] = 0;
							RunV.gRacRunHorseActionNo[lHorseNo] = 8;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 8;								
							RunV.gRacRunHorseLastActionNo[lHorseNo] = 8;
							RunV.gRacRunJockeyLastActionNo[lHorseNo] = 8;								
							RunV.gRacRunActionLast400[lHorseNo] = true;								
							if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[1]) == false 
							    || PubF.CheckAnimationisPlay( gRunJockeyAnimator[lHorseNo],RunV.gRunJockeyAction[1]) == false )
							{		 									gRunHorseAnimator[lHorseNo].CrossFade( RunV.gRunHorseAction[8], 0f, 0);
								gRunJockeyAnimator[lHorseNo].CrossFade( RunV.gRunJockeyAction[8], 0f, 0);
							}
						}
						
						// Past the finish line, once both models are in action 8, the run is
						// marked ended and 81 is sent to both Animators. This happens only once
						// per horse.
						if ( RunV.gRacRunHor [lHorseNo] > RunV.gRacDistance * 100 && RunV.gRacRunActionEnd[lHorseNo] == false 
						    && PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[8]) == true 
						    && PubF.CheckAnimationisPlay( gRunJockeyAnimator[lHorseNo],RunV.gRunJockeyAction[8]) == true )
						{ 								RunV.gRacRunActionEnd[lHorseNo] = true; 								RunV.gRacRunActionStatus[lHorseNo] = 0;
							RunV.gRacRunHorseActionNo[lHorseNo] = 1;
							RunV.gRacRunJockeyActionNo[lHorseNo] = 1;								
							RunV.gRacRunHorseLastActionNo[lHorseNo] = 1;
							RunV.gRacRunJockeyLastActionNo[lHorseNo] = 1;								
							gRunHorseAnimator[lHorseNo].SetInteger( "HorseAction",81);
							gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction",81);
						}
						if (RunV.gRacRunActionEnd[lHorseNo] == false)
						{							
							// In the last stretch the default action 1 is replaced by 8, so a
							// horse with no special image keeps action 8.
							if (RunV.gRacRunHorseActionNo[lHorseNo] == 1) 								{
								RunV.gRacRunHorseActionNo[lHorseNo] = 8;
								RunV.gRacRunJockeyActionNo[lHorseNo] = 8;
							}
							if( RunV.gRacRunActionStatus[lHorseNo] == 0 )
							{	
								gRunHorseAnimator[lHorseNo].SetInteger( "HorseAction",RunV.gRacRunHorseActionNo[lHorseNo]);
								gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction",RunV.gRacRunJockeyActionNo[lHorseNo]);									
								RunV.gRacRunHorseLastActionNo[lHorseNo] = RunV.gRacRunHorseActionNo[lHorseNo];
								RunV.gRacRunJockeyLastActionNo[lHorseNo] = RunV.gRacRunJockeyActionNo[lHorseNo];									
								RunV.gRacRunActionStatus[lHorseNo] = 1;
							}
							else if ( RunV.gRacRunActionStatus[lHorseNo] == 1 )
							{
								if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[RunV.gRacRunHorseLastActionNo[lHorseNo]]) == true 
								    &&  PubF.CheckAnimationisPlay( gRunJockeyAnimator[lHorseNo],RunV.gRunJockeyAction[RunV.gRacRunJockeyLastActionNo[lHorseNo]]) == true)
								{
									RunV.gRacRunActionStatus[lHorseNo] = 2;
								}
								
							}
							else if ( RunV.gRacRunActionStatus[lHorseNo] == 2 )
							{
								// Status 2 pushes a new request only for jockey actions 9 to 12 or
								// 18 to 19. Other mapped actions wait here.
								if ( ( RunV.gRacRunJockeyActionNo[lHorseNo] >= 9  && RunV.gRacRunJockeyActionNo[lHorseNo] <= 12 ) || ( RunV.gRacRunJockeyActionNo[lHorseNo] >= 18  && RunV.gRacRunJockeyActionNo[lHorseNo] <= 19 ) )
								{
									gRunHorseAnimator[lHorseNo].SetInteger( "HorseAction",RunV.gRacRunHorseActionNo[lHorseNo]);
									gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction",RunV.gRacRunJockeyActionNo[lHorseNo]);										
									RunV.gRacRunHorseLastActionNo[lHorseNo] = RunV.gRacRunHorseActionNo[lHorseNo];
									RunV.gRacRunJockeyLastActionNo[lHorseNo] = RunV.gRacRunJockeyActionNo[lHorseNo];										
									RunV.gRacRunActionStatus[lHorseNo] = 3;
								}
							}
							else if ( RunV.gRacRunActionStatus[lHorseNo] == 3 )
							{
								if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[RunV.gRacRunHorseLastActionNo[lHorseNo]]) == true 
								    &&  PubF.CheckAnimationisPlay( gRunJockeyAnimator[lHorseNo],RunV.gRunJockeyAction[RunV.gRacRunJockeyLastActionNo[lHorseNo]]) == true)
								{
									RunV.gRacRunActionStatus[lHorseNo] = 4;
								}
							}
							else if ( RunV.gRacRunActionStatus[lHorseNo] == 4 )
							{
								// When the wanted jockey action changes, a return parameter is
								// sent: the old jockey number times 10 plus 8. For example, last
								// 10 sends 108. The last numbers become 8, and status 1 then waits
								// for both models to reach action 8.
								if ( RunV.gRacRunJockeyActionNo[lHorseNo] != RunV.gRacRunJockeyLastActionNo[lHorseNo] ) 									{										
									gRunHorseAnimator[lHorseNo].SetInteger( "HorseAction",RunV.gRacRunHorseLastActionNo[lHorseNo]);
									gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction",RunV.gRacRunJockeyLastActionNo[lHorseNo]*10+8);
									RunV.gRacRunHorseLastActionNo[lHorseNo] = 8;
									RunV.gRacRunJockeyLastActionNo[lHorseNo] = 8;										
									RunV.gRacRunActionStatus[lHorseNo] = 1;
								}
							}
						}
					}
				}
				else
				{	
					// Early-phase machine: status 0 sends the request, status 1 waits for both
					// models to play it, and status 2 waits for them to go back to the base state.
					if ( RunV.gRacRunActionStatus[lHorseNo] == 0)
					{	
						gRunHorseAnimator[lHorseNo].SetInteger( "HorseAction",RunV.gRacRunHorseActionNo[lHorseNo]);
						gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction",RunV.gRacRunJockeyActionNo[lHorseNo]);						
						RunV.gRacRunHorseLastActionNo[lHorseNo] = RunV.gRacRunHorseActionNo[lHorseNo];
						RunV.gRacRunJockeyLastActionNo[lHorseNo] = RunV.gRacRunJockeyActionNo[lHorseNo];						
						RunV.gRacRunActionStatus[lHorseNo] = 1;
					}
					else if ( RunV.gRacRunActionStatus[lHorseNo] == 1 )
					{
						if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[RunV.gRacRunHorseLastActionNo[lHorseNo]]) == true 
						    && PubF.CheckAnimationisPlay( gRunJockeyAnimator[lHorseNo],RunV.gRunJockeyAction[RunV.gRacRunJockeyLastActionNo[lHorseNo]]) == true )
						{
							RunV.gRacRunActionStatus[lHorseNo] = 2;
						}
						
					}
					else if ( RunV.gRacRunActionStatus[lHorseNo] == 2 )
					{
						// If the wanted action is 1 but both models sit in 8, 81 is sent and the
						// loop waits again for action 1.
						if ( RunV.gRacRunHorseActionNo[lHorseNo] == 1 
						    && PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[8]) == true 
						    && PubF.CheckAnimationisPlay( gRunJockeyAnimator[lHorseNo],RunV.gRunJockeyAction[8]) == true )
						{
							gRunHorseAnimator[lHorseNo].SetInteger( "HorseAction",81);
							gRunJockeyAnimator[lHorseNo].SetInteger("JockeyAction",81);
							
							RunV.gRacRunHorseLastActionNo[lHorseNo] = 1;
							RunV.gRacRunJockeyLastActionNo[lHorseNo] = 1;							
							RunV.gRacRunActionStatus[lHorseNo] = 1;
						}
						else if ( PubF.CheckAnimationisPlay( gRunHorseAnimator[lHorseNo],RunV.gRunHorseAction[1]) == true 
						         && PubF.CheckAnimationisPlay( gRunJockeyAnimator[lHorseNo],RunV.gRunJockeyAction[1]) == true )
						{
							RunV.gRacRunActionStatus[lHorseNo] = 0;
						}
					}					
					// Forcing status 0 about 5000 units past gRacRunDistance[4] lets a horse stuck
					// in this branch enter the last-stretch block on the next frame.
					if ( RunV.gRacRunHor [lHorseNo] > RunV.gRacRunDistance[4] + 5000) 
					{
						RunV.gRacRunActionStatus[lHorseNo] = 0;
					}
				}
			}
		}
	}
	/// <summary>
	/// Plays the whip sound only in chase view at gDisplayLevel 2. Resetting lPlayWhipInterval to
	/// 500 makes further calls do nothing while it stays above zero.
	/// </summary>
	public virtual void PlayWhip ()						{
		if ( RunV.gRacControlView == true && PubF.gDisplayLevel == 2 )
		{
			if ( lPlayWhipInterval <= 0  ) 
			{
				SoundF.SoundPlay( 0, Audwhip1, 0.6f, false);
				lPlayWhipInterval = 500;
			}
		}
	}
	/// <summary>
	/// Sets playback speed for both Animators of one horse. The user's horse gets a fixed rate, and
	/// status 5 to 7 gives 1. Other horses scale by how far their current speed trails
	/// gRacRunTheFastestHorseNo.
	/// </summary>
	public virtual void ChangeAnimationSpeed (int lHorseNo)
	{
		float lAniSpeed = 0;
		if (lHorseNo == RunV.gRacUserControlHorse)
		{
			if (RunV.gRacMode >= 1)  				{
				lAniSpeed = 1.15f;
				
			}
			else
			{
				lAniSpeed = 1.2f;
												
			} 			
		}
		else if ( RunV.gRacStatus >= 5 && RunV.gRacStatus <= 7)
		{
			lAniSpeed = 1;
		}
		else if ( RunV.gRacRunCurSpeed[lHorseNo] > 0 )
		{
			if ( RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4] )
			{
				// Early phase: a gap of 15 gives 15/30 times 0.2, which is 0.1, so the speed is
				// 1.15. The result is clamped to 1.05 to 1.25, so a horse faster than the leader
				// cannot exceed 1.25.
				lAniSpeed = 1.25f - ((RunV.gRacRunCurSpeed[RunV.gRacRunTheFastestHorseNo]-RunV.gRacRunCurSpeed[lHorseNo])/30f) * 0.2f;
				if ( lAniSpeed > 1.25f)
				{
					lAniSpeed = 1.25f;
				}
				else if ( lAniSpeed < 1.05f)
				{
					lAniSpeed = 1.05f;
				}
			}
			else
			{
				// Last stretch: a gap of 40 gives 40/80 times 0.3, which is 0.15, so the speed is
				// 1.2. The result is clamped to 1.05 to 1.35.
				lAniSpeed = 1.35f - ((RunV.gRacRunCurSpeed[RunV.gRacRunTheFastestHorseNo]-RunV.gRacRunCurSpeed[lHorseNo])/80f) * 0.3f;
				if ( lAniSpeed > 1.35f)
				{
					lAniSpeed = 1.35f;
				}
				else if ( lAniSpeed < 1.05f)
				{
					lAniSpeed = 1.05f;
				}
			}	
		}				
		// If no case matched, for example a non-user horse with current speed 0 outside status 5
		// to 7, lAniSpeed stays 0 and the animation is paused. An action number of 0 leaves that
		// Animator's speed as it was.
		if ( RunV.gRacRunHorseActionNo[lHorseNo] > 0)
		{
			gRunHorseAnimator[lHorseNo].speed = lAniSpeed;
		}
		if ( RunV.gRacRunJockeyActionNo[lHorseNo] > 0)
		{
			gRunJockeyAnimator[lHorseNo].speed = lAniSpeed;
		}
	}
}
