/*
 * Runs the race scene's per-frame audio, horse shadow and hoof effect placement, button and tilt
 * input, and playback of recorded actions. SoundControl picks the horse whose distance drives the
 * crowd sound, then ramps volumes on fixed channels (0 running background, 1 hooves, 2 and 3
 * crowd, 4 wind, 5 fire), using RunV.gTimeElapsed in milliseconds. MouseUp and DeviceGryo turn
 * presses and tilt into one-character action codes appended to RunV.gRacUserAction and
 * gRacUserActionStore, and only while the store string is empty. CheckUpDownHint can veto speed
 * changes in hint races. PushStoreAction records each stored action with a count offset, and
 * getStoreAction plays the entries back in order.
 */
using UnityEngine;
using Boo.Lang;

public partial class MainF : MonoBehaviour { 

/// <summary>
/// Chooses the horse for the crowd sound: the user's horse in control view; otherwise the focus
/// horse, or the leader gRacRunSortHor[1] when the focus is 0. Mode 1 from status 8 on plays
/// hooves, crowd, wind and fire; mode 2 only plays the running background on channel 0.
/// </summary>
public virtual void SoundControl()
{
	// 0.84 控制觀察馬就是自己時，要是撐位置時，距離會影同
	if(RunV.gRacControlView)
	{
		lLastPeopleSoundHorNo = RunV.gRacUserControlHorse;
	}
	else
	{
		if(lRunViewerFocusHorse == 0)
		{
			lLastPeopleSoundHorNo = RunV.gRacRunSortHor[1];
		}
		else
		{
			lLastPeopleSoundHorNo = lRunViewerFocusHorse;
		}
	}
	if(RunV.gRacMode == 1 && RunV.gRacStatus >= 8)
	{
		// ------------>  HorseRun
		SoundF.SoundPlay(1,AudHorseRun,0.2f,true);
		
		// The crowd window runs from 5000 units before gRacRunDistance[4] up to gRacDistance*100,
		// which is the finish in the same units; for example, gRacDistance 1200 gives 120000.
		if(RunV.gRacRunHor[lLastPeopleSoundHorNo] >= RunV.gRacRunDistance[4]-5000 && RunV.gRacRunHor[lLastPeopleSoundHorNo] <= RunV.gRacDistance*100)
		{
			if(PubF.gDisplayLevel == 2)
			{
				// ------------>  PeopleBG 人群背景AINT
				if(lLastPeopleSoundVolume2 < 0.2f)
				{
				    // Rises by 0.1 per second, because gTimeElapsed is in milliseconds times
				    // 0.001; a 100 ms frame adds 0.01, so climbing from 0 to the 0.2 cap takes
				    // about 2 seconds.
				    lLastPeopleSoundVolume2 +=  0.1f * RunV.gTimeElapsed * 0.001f;
					if(lLastPeopleSoundVolume2 > 0.2f)
					{
					    lLastPeopleSoundVolume2 = 0.2f;
					}
				}
				SoundF.SoundPlay(2,AudPeopleBG,lLastPeopleSoundVolume2,true);
				
				
				// ------------>  PeopleUpown 人群聲
				if(lLastPeopleRandomInterval >= 1)
				{
					if(lLastPeopleSoundUpDown == 0)
					{
					    if(lLastPeopleSoundVolume >= 0.3f)
					    {
						    lLastPeopleSoundVolume = 0.3f;
						    lLastPeopleSoundUpDown = 1;
					    }
					    else
					    {
						    lLastPeopleSoundVolume += 0.1f * RunV.gTimeElapsed * 0.001f;
					    }
					}
					else
					{
					    if(lLastPeopleSoundVolume <= 0.2f)
					    {
						    lLastPeopleSoundVolume = 0.2f;
						    lLastPeopleSoundUpDown = 0;
					    }
					    else
					    {
						    lLastPeopleSoundVolume -= 0.1f * RunV.gTimeElapsed * 0.001f;
					    }
					}
					SoundF.SoundPlay(3,AudPeopleBG,lLastPeopleSoundVolume,true);
				}
				else
				{
    				lLastPeopleRandomInterval += RunV.gTimeElapsed * 0.001f;
				}
				
				// ------------>  Wind 風聲
				if(RunV.gRacControlView)
				{
					// Wind level 2 plays at 0.5 and level 3 or more at 0.8. Lower levels leave
					// channel 4 as it was; the channel is stopped only outside control view.
					if(RunV.gRacRunWind[RunV.gRacUserControlHorse] == 2)
					{
						SoundF.SoundPlay(4,AudWind,0.5f,true);
					}
					else if(RunV.gRacRunWind[RunV.gRacUserControlHorse] >= 3)
					{
						SoundF.SoundPlay(4,AudWind,0.8f,true);
					}
				}
				else
				{
					SoundF.StopSound(4);
				}
	
				// lFireSoundStart latches, so the one-shot fire clip starts once; nothing in this
				// file clears it.
				if(RunV.gRacControlView && lFireSoundStart == false)
				{
					if(RunV.gRacRunWind[RunV.gRacUserControlHorse] >= 3)
					{
						lFireSoundStart = true;
						// ------------>  Fire 火聲
						SoundF.SoundPlay(5,AudFire,0.8f,false);
					}
				}
			}
		}
		else if(RunV.gRacRunHor[lLastPeopleSoundHorNo] > RunV.gRacDistance*100)
		{
			if(PubF.gDisplayLevel == 2)
			{
				// ------------>  PeopleBG 人群背景AINT
				lLastPeopleSoundVolume -= 0.1f * RunV.gTimeElapsed * 0.001f;
				if(lLastPeopleSoundVolume > 0)
				{
					SoundF.SoundPlay(2,AudPeopleBG,lLastPeopleSoundVolume,true);
					SoundF.SoundPlay(3,AudPeopleBG,lLastPeopleSoundVolume,true);
				}
			}
		}
	}
	else if(RunV.gRacMode == 2)
	{
		// In mode 2, after the finish the background fades by 0.4 per second from 0.4, so it goes
		// silent in about one second; before the finish it holds at 0.4. Classes 7 and 8 add 0.4,
		// so they play at 0.8 and fade toward 0.4.
		if(RunV.gRacRunHor[lLastPeopleSoundHorNo] > RunV.gRacDistance*100)
		{
			lRunningSoundVolume -= 0.4f * RunV.gTimeElapsed * 0.001f;
			if(lRunningSoundVolume >= 0)
			{
				switch(RunV.gRacClass)
				{
				case 7:
				case 8:
					SoundF.SoundPlay(0,AudRunningBG,lRunningSoundVolume+0.4f,true);
					break;
				default:
					SoundF.SoundPlay(0,AudRunningBG,lRunningSoundVolume,true);
					break;
				}
			}
		}
		else
		{
			lRunningSoundVolume = 0.4f;
			switch(RunV.gRacClass)
			{
			case 7:
			case 8:
				SoundF.SoundPlay(0,AudRunningBG,lRunningSoundVolume+0.4f,true);
				break;
			default:
				SoundF.SoundPlay(0,AudRunningBG,lRunningSoundVolume,true);
				break;
			}
		}
	}
}

/// <summary>
/// Sets the AudRunningBG clip that SoundControl plays on channel 0 in mode 2. The clip depends on
/// gRacINT first and then on the class; a missing resource leaves AudRunningBG null.
/// </summary>
public virtual void PrepareReplayMusic()
{
	if(RunV.gRacINT == 1)
	{
		AudRunningBG = (AudioClip)UnityEngine.Resources.Load("replay01_22050_stereo",typeof(AudioClip));
	}
	else
	{
		switch(RunV.gRacClass)
		{
		case 8:
			AudRunningBG = (AudioClip)UnityEngine.Resources.Load("replay04_22050_stereo",typeof(AudioClip));
			break;			
		case 7:
			AudRunningBG = (AudioClip)UnityEngine.Resources.Load("replay03_22050_stereo",typeof(AudioClip));
			break;			
		default:
			AudRunningBG = (AudioClip)UnityEngine.Resources.Load("replay02_22050_stereo",typeof(AudioClip));
			break;			
		}
	}
}

/// <summary>
/// Copies the horse position one axis at a time and lifts the shadow 0.01 above the horse's y. The
/// rotation is reset and then only the horse's yaw from lHorseRot is applied, so the shadow never
/// tilts.
/// </summary>
public	virtual void Draw_HorseShadow(int lHorseNo)
{
	var	HorsePos = gRunHorse[lHorseNo].transform.position.x;
	var	temp = ObjHorseShadow[lHorseNo].transform.position;
	temp.x = HorsePos;
	ObjHorseShadow[lHorseNo].transform.position = temp;

	HorsePos = gRunHorse[lHorseNo].transform.position.y+0.01f;
	temp = ObjHorseShadow[lHorseNo].transform.position;
	temp.y = HorsePos;
	ObjHorseShadow[lHorseNo].transform.position = temp;

	HorsePos = gRunHorse[lHorseNo].transform.position.z;
	temp = ObjHorseShadow[lHorseNo].transform.position;
	temp.z = HorsePos;
	ObjHorseShadow[lHorseNo].transform.position = temp;
	ObjHorseShadow[lHorseNo].transform.rotation = Quaternion.identity;
	ObjHorseShadow[lHorseNo].transform.eulerAngles = new Vector3(0,lHorseRot[lHorseNo].y,0);
}

/// <summary>
/// Moves the hoof effect only at display level 2, at status 8, and once the horse has moved past 0;
/// otherwise the effect stays where it was.
/// </summary>
public	virtual void Draw_HorseFootEffect(int lHorseNo)
{
	if(PubF.gDisplayLevel == 2)
	{
		if(RunV.gRacStatus == 8 && RunV.gRacRunHor[lHorseNo] > 0)
		{
			var	HorsePos = gRunHorse[lHorseNo].transform.position.x;
			var	temp = ObjHorseFootEffect[lHorseNo].transform.position;
			temp.x = HorsePos;
			ObjHorseFootEffect[lHorseNo].transform.position = temp;

			HorsePos = gRunHorse[lHorseNo].transform.position.y;
			temp = ObjHorseFootEffect[lHorseNo].transform.position;
			temp.y = HorsePos;
			ObjHorseFootEffect[lHorseNo].transform.position = temp;

			HorsePos = gRunHorse[lHorseNo].transform.position.z;
			temp = ObjHorseFootEffect[lHorseNo].transform.position;
			temp.z = HorsePos;
			ObjHorseFootEffect[lHorseNo].transform.position = temp;
			ObjHorseFootEffect[lHorseNo].transform.rotation = Quaternion.identity;
			ObjHorseFootEffect[lHorseNo].transform.eulerAngles = new Vector3(0,lHorseRot[lHorseNo].y,0);
		}
	}
}

public	virtual void Draw_FootHole(int lHorseNo)
{
}


/// <summary>
/// Input is handled on release. While lConfirmQuit is set, for example while the quit or pause box
/// is open, every button below is ignored.
/// </summary>
public	virtual void MouseUp() 
{
	
	lPressPos = ControlF.MouseUpEvent();
	
	isPress = false;

	if(!isPress && lConfirmQuit == false)
	{
		// ButLast400 has three roles: asking to quit in control view before the race ends, jumping
		// to the last 400 when watching while the leader is below gRacLastDistance[4], and ending
		// the replay in mode 2. Escape works for the quit and replay roles only.
		if(RunV.gRacControlView && !RunV.gRacReplayMode && !lFinishRace && (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0))  // 如果在賽事終了，線路切換失效
		{
			if(ControlF.isMouseUp(ButLast400, lPressPos.x,lPressPos.y) || PubF.PressEscapeKey())  // Keyboard.Esc
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("GoRace_ConfirmRaceQuit"),2);
				lConfirmQuit = true;

				SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
				isPress = true;
			}
		}
		else if(RunV.gRacControlView == false && lLast400 == false && (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0) && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[4])
		{
			if(ControlF.isMouseUp(ButLast400, lPressPos.x, lPressPos.y))
			{
			    lLast400 = true;

				SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
				isPress = true;
			}
		}
		else if(RunV.gRacMode == 2)
		{
			if(ControlF.isMouseUp(ButLast400, lPressPos.x, lPressPos.y) || PubF.PressEscapeKey())  // Keyboard.Esc
			{
				Draw_Photo();
				FinishRacing();
				
				SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
				isPress = true;
			}
		}

		if(RunV.gRacControlView && !RunV.gRacReplayMode)
		{
			// Status 6 is the gate start, and this part runs until the user's gate delay has been
			// recorded.
			if(lGateDelateOK == false && RunV.gRacStatus == 6)
			{
				// 由開閘時間控制
				// On go level 1 of a trial race (hint 2 or 4) the start tutorial panel has to be closed
				// before the gate-stop button works; in every other race the button works at once.
				if((RunV.gRacRaceHint == 2 || RunV.gRacRaceHint == 4) && GoMainF.gSelectGoLevel == 1 && gStartingLearningFinish == false)
				{
					if(ControlF.isMouseUp(ButStartingLearningClose, lPressPos.x, lPressPos.y) || PubF.PressEscapeKey())
					{
						gStartingLearningFinish = true;
						
						SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
						isPress = true;
					}
				}
				else
				{
					if(ControlF.isMouseUp(ButGateStop, lPressPos.x, lPressPos.y))
					{
						// The delay is the gap between lGateStartingFlag and lGateControlFlag,
						// with equal values giving 0. ToServer turns it into a percentage of 300,
						// rounded by PubF.Round: a delay of 0 gives 100 and 30 gives (270/300)*100
						// = 90.
						if(lGateStartingFlag >= lGateControlFlag)
						{
							RunV.gRacRunGateDelate[RunV.gRacUserControlHorse] = (int)(lGateStartingFlag - lGateControlFlag);
						}
						else if(lGateControlFlag > lGateStartingFlag)
						{
							RunV.gRacRunGateDelate[RunV.gRacUserControlHorse] = (int)(lGateControlFlag - lGateStartingFlag);
						}
						
						RunV.gRacRunGateDelate_Store = RunV.gRacRunGateDelate[RunV.gRacUserControlHorse];
						RunV.gRacRunGateDelate_ToServer = PubF.Round(((300-RunV.gRacRunGateDelate_Store)/300f) * 100f , 1);
						
						lGateDelateOK = true;
						
						SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
						isPress = true;
					}
				}
			}
			
			
			// 速度控制練習
			if(lGateDelateOK && RunV.gRacStatus == 7)
			{
				// The speed tutorial panel only has to be closed on go level 1 of hint races 3 and
				// 4. Unlike the gate panel, it does not block the control buttons below.
				if(RunV.gRacRaceHint == 3 || RunV.gRacRaceHint == 4)
				{
					if(GoMainF.gSelectGoLevel == 1 && gSpeedControlLearningFinish == false)
					{
						if(ControlF.isMouseUp(ButSpeedControlLearningClose, lPressPos.x, lPressPos.y) || PubF.PressEscapeKey())
						{
							gSpeedControlLearningFinish = true;
							
							SoundF.SoundPlay(0,SoundF.AudClick,SoundF.gSoundVolume,false);
							isPress = true;
						}
					}
				}
			}
			

			// At status 6 or 7, up and down only light their button through the 120 interval;
			// actions are recorded only at status 8.
			if(lGateDelateOK && RunV.gRacStatus >= 6)
			{
				// 上鞭
				if(ControlF.isMouseUp(ButControlUp, lPressPos.x, lPressPos.y))
				{
					if(RunV.gRacStatus == 8)
					{
						// From gRacRunDistance[4] on, up and down become whip actions 5 and 6 and
						// always play the whip. A lHitHintX between 246 and 281 shows the hit
						// animation, and any other value shows the miss animation. Before that
						// point, code 1 needs CheckUpDownHint(1) to pass.
						if(RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[4])	// 上鞭 // 最後 400 沒有上下
						{
							if(lHitHintX >= 246 && lHitHintX <= 281)
							{
								lHitHintShrinkInterval = 200;
								lHitHintWordShrinkInterval = 300;
							}
							else
							{
								lHitMissShrinkInterval = 200;
								lHitMissWordShrinkInterval = 200;
							}
							lHitWhipInterval = 150;

							if(RunV.gRacUserActionStore[RunV.gRacUserControlHorse] == System.String.Empty)
							{
								RunV.gRacUserAction[RunV.gRacUserControlHorse] += "5";
								RunV.gRacUserActionStore[RunV.gRacUserControlHorse] += "5";
							}
							
							PlayWhip();
						}
						else if(RunV.gRacUserActionStore[RunV.gRacUserControlHorse] == System.String.Empty && CheckUpDownHint(1))  // 上鞭
						{
							RunV.gRacUserAction[RunV.gRacUserControlHorse] += "1";
							RunV.gRacUserActionStore[RunV.gRacUserControlHorse] += "1";
						}
					}

					lControlUpInterval = 120;
				}
                
				// 下鞭
				if(ControlF.isMouseUp(ButControlDown, lPressPos.x, lPressPos.y))
				{
					if(RunV.gRacStatus == 8)
					{
						if(RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[4])	// 下鞭 // 最後 400 沒有上下
						{
							if(lHitHintX >= 246 && lHitHintX <= 281)
							{
								lHitHintShrinkInterval = 200;
								lHitHintWordShrinkInterval = 200;
							}
							else
							{
								lHitMissShrinkInterval = 200;
								lHitMissWordShrinkInterval = 200;
							}
							lHitWhipInterval = 100;

							if(RunV.gRacUserActionStore[RunV.gRacUserControlHorse] == System.String.Empty)
							{
								RunV.gRacUserAction[RunV.gRacUserControlHorse] += "6";
								RunV.gRacUserActionStore[RunV.gRacUserControlHorse] += "6";
							}
							
							PlayWhip();
						}
						else if(RunV.gRacUserActionStore[RunV.gRacUserControlHorse] == System.String.Empty && CheckUpDownHint(2))	// 下鞭
						{
							RunV.gRacUserAction[RunV.gRacUserControlHorse] += "4";
							RunV.gRacUserActionStore[RunV.gRacUserControlHorse] += "4";
						}
					}
					
					lControlDownInterval = 120; 
				}
				
				// 在 5000 末 和 開始後的 3000 不要上
				if(RunV.gRacStatus == 8 && RunF.CheckShatin1000() == false && !(RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacControlLFStart - 3000) && !(RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacControlLFEnd))
				{
					// 向左
					if(ControlF.isMouseUp(ButControlLeft, lPressPos.x, lPressPos.y))
					{
						if(RunV.gRacUserActionStore[RunV.gRacUserControlHorse] == System.String.Empty)
						{
							RunV.gRacUserAction[RunV.gRacUserControlHorse] += "2";
							RunV.gRacUserActionStore[RunV.gRacUserControlHorse] += "2";
						}
						
						lControlLeftInterval = 120;
					}
			
					// 向右
					if(ControlF.isMouseUp(ButControlRight, lPressPos.x, lPressPos.y))
					{
						if(RunV.gRacUserActionStore[RunV.gRacUserControlHorse] == System.String.Empty)
						{
							RunV.gRacUserAction[RunV.gRacUserControlHorse] += "3";
							RunV.gRacUserActionStore[RunV.gRacUserControlHorse] += "3";
						}
						
						lControlRightInterval = 120; 
					}
				}
			}
			
		}
		else if(RunV.gRacReplayMode)
		{
			// Toggles lReplayView and gRacControlView together, so the control-view branches
			// follow the chosen replay camera.
			if(ControlF.isMouseUp(ButReplayView, lPressPos.x, lPressPos.y))
			{
				if(lReplayView == 0)
				{
					lReplayView = 1;
					RunV.gRacControlView = false;
				}
				else
				{
					lReplayView = 0;
					RunV.gRacControlView = true;
				}
			}
		}
	}
}

/// <summary>
/// Only records whether ButLast400 and ButReplayView are held; the actions themselves run in
/// MouseUp.
/// </summary>
public	virtual void MouseDown()
{
	lPressPos = ControlF.MouseDownEvent();
	lMDLast400 = ControlF.isMouseDown(ButLast400, lPressPos.x, lPressPos.y);
	lMDReplayView = ControlF.isMouseDown(ButReplayView, lPressPos.x, lPressPos.y);
}

public	virtual void MouseMove()
{
}


/// <summary>
/// Tilt steering works in landscape only, during the controlled race range. While gravity.x stays
/// more than 0.15 past lGryoCenter, every call relights right or left, but an action is appended
/// only when the store string is empty.
/// </summary>
public	virtual void DeviceGryo()
{


    if(RunV.gRacStatus == 8)
	{
		if(RunV.gRacMode == 1 && !RunV.gRacReplayMode)
		{
			if(RunV.gRacControlView && RunF.CheckShatin1000() == false && !(RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacControlLFStart) && !(RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacControlLFEnd))
			{
				if(SystemInfo.supportsGyroscope)
				{
					if(Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeLeft)
					{
					    // The icon angle is gravity.x*45, so a gravity.x of 0.5 gives 22.5.
					    // DrawTextureRotate's return value is stored back into it.
					    liphone_iconAngle = Input.gyro.gravity.x * 45;

					    if(Input.gyro.gravity.x >= lGryoCenter + 0.15f)
					    {
					        // 向右
						    lControlRightInterval = 120;
						    if(RunV.gRacUserActionStore[RunV.gRacUserControlHorse] == System.String.Empty)
							{
							    RunV.gRacUserAction[RunV.gRacUserControlHorse] += "3";
								RunV.gRacUserActionStore[RunV.gRacUserControlHorse] += "3";
							}
					    }
					    else if(Input.gyro.gravity.x <= lGryoCenter - 0.15f)
					    {
					        // 向左
						    lControlLeftInterval = 120;
						    if(RunV.gRacUserActionStore[RunV.gRacUserControlHorse] == System.String.Empty)
							{
						        RunV.gRacUserAction[RunV.gRacUserControlHorse] += "2";
								RunV.gRacUserActionStore[RunV.gRacUserControlHorse] += "2";
							}
					    }

					    liphone_iconAngle = DrawF.DrawTextureRotate(TexRA_iphone_icon, 480, 242, liphone_iconAngle);
					}
				}
			}
		}
	}
}

/// <summary>
/// Returns false to block a speed-up (1) or a slow-down (2) in hint races 3 and 4. The race is
/// split into sections [0,d1], [d1,d3] and [d3,d4], each with its Per1/2/3 target speed, and a
/// position exactly on a boundary uses the earlier section. Outside these races or past d4 the
/// result is true.
/// </summary>
public	virtual bool CheckUpDownHint(int lUpDown)
{
	bool lResult = true;

	if(RunV.gRacRaceHint == 3 || RunV.gRacRaceHint == 4)
	{
		if(lUpDown == 1)
		{
			if(RunV.gRacRunHor[RunV.gRacUserControlHorse] >= 0 && RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[1])	// 體力 
			{
				// Speed-up is blocked above the target, or within 29 below it when the last action
				// code was already "1". With a target of 600, speed 580 is allowed unless the last
				// code was "1", and speed 601 is always blocked.
				if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] > RunV.gRacHORRunningMethodPer1[RunV.gRacUserControlHorse])
				{
					lResult = false;
				}
				else if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] > RunV.gRacHORRunningMethodPer1[RunV.gRacUserControlHorse] - 29)	// 兩個速度間隔為 29
				{
					if(PubF.Right(RunV.gRacUserActionPrev[RunV.gRacUserControlHorse]+RunV.gRacUserAction[RunV.gRacUserControlHorse],1) == "1")
					{
						lResult = false;
					}
				}
			}
			else if(RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[3])	// 體力 
			{
				if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] > RunV.gRacHORRunningMethodPer2[RunV.gRacUserControlHorse])
				{
					lResult = false;
				}
				else if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] > RunV.gRacHORRunningMethodPer2[RunV.gRacUserControlHorse] - 29)	// 兩個速度間隔為 29
				{
					if(PubF.Right(RunV.gRacUserActionPrev[RunV.gRacUserControlHorse]+RunV.gRacUserAction[RunV.gRacUserControlHorse],1) == "1")
					{
						lResult = false;
					}
				}
			}
			else if(RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[3] && RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[4])	// 體力 
			{
				if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] > RunV.gRacHORRunningMethodPer3[RunV.gRacUserControlHorse])
				{
					lResult = false;
				}
				else if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] > RunV.gRacHORRunningMethodPer3[RunV.gRacUserControlHorse] - 29)	// 兩個速度間隔為 29
				{
					if(PubF.Right(RunV.gRacUserActionPrev[RunV.gRacUserControlHorse]+RunV.gRacUserAction[RunV.gRacUserControlHorse],1) == "1")
					{
						lResult = false;
					}
				}
			}
		}
		else
		{
			if(RunV.gRacRunHor[RunV.gRacUserControlHorse] >= 0 && RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[1])	// 體力 
			{
				// Slow-down is blocked at or below target-29, or between that and the target when
				// the last code was already "4". With a target of 600, speed 571 is blocked and
				// speed 580 is blocked only after a "4".
				if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] <= RunV.gRacHORRunningMethodPer1[RunV.gRacUserControlHorse] - 29)
				{
					lResult = false;
				}
				else if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] < RunV.gRacHORRunningMethodPer1[RunV.gRacUserControlHorse])	// 兩個速度間隔為 29
				{
					if(PubF.Right(RunV.gRacUserActionPrev[RunV.gRacUserControlHorse]+RunV.gRacUserAction[RunV.gRacUserControlHorse],1) == "4")
					{
						lResult = false;
					}
				}
			}
			else if(RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[3])	// 體力 
			{
				if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] <= RunV.gRacHORRunningMethodPer2[RunV.gRacUserControlHorse] - 29)
				{
					lResult = false;
				}
				else if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] < RunV.gRacHORRunningMethodPer2[RunV.gRacUserControlHorse])	// 兩個速度間隔為 29
				{
					if(PubF.Right(RunV.gRacUserActionPrev[RunV.gRacUserControlHorse]+RunV.gRacUserAction[RunV.gRacUserControlHorse],1) == "4")
					{
						lResult = false;
					}
				}
			}
			else if(RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[3] && RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[4])	// 體力 
			{
				if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] <= RunV.gRacHORRunningMethodPer3[RunV.gRacUserControlHorse] - 29)
				{
					lResult = false;
				}
				else if(RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] < RunV.gRacHORRunningMethodPer3[RunV.gRacUserControlHorse])	// 兩個速度間隔為 29
				{
					if(PubF.Right(RunV.gRacUserActionPrev[RunV.gRacUserControlHorse]+RunV.gRacUserAction[RunV.gRacUserControlHorse],1) == "4")
					{
						lResult = false;
					}
				}
			}
		}
	}
	return	lResult;
}

/// <summary>
/// Each entry is the count since the previous push followed by the action code. For example, a
/// count of 250 after a last count of 180 with action "3" stores "703", and the new last count
/// keeps the next delta relative.
/// </summary>
public	virtual void PushStoreAction()
{
	RunV.gRacStoreAction.Push(PubF.CStr(RunV.gRacStoreAction_Count-RunV.gRacStoreAction_LastCount)+RunV.gRacUserActionStore[RunV.gRacUserControlHorse]);

	RunV.gRacStoreAction_LastCount = RunV.gRacStoreAction_Count;
}

/// <summary>
/// Splits the entry at the pointer into a count prefix and a one-character code. With "703" and an
/// AccCount of 180, the entry fires once gRacStoreAction_Count reaches 250; it then appends the
/// code, lights the button, plays the whip for 5 and 6, and advances the pointer. At most one entry
/// fires per call.
/// </summary>
public	virtual void getStoreAction()
{
	if(RunV.gRacStoreAction_Pointer < RunV.gRacStoreAction.length)
	{
		string lAction = (string)RunV.gRacStoreAction[(int)RunV.gRacStoreAction_Pointer];
		long lCount = (long)PubF.Val( PubF.Left(lAction , lAction.Length-1) );
		if(RunV.gRacStoreAction_Count >= RunV.gRacStoreAction_AccCount+lCount)
		{
			RunV.gRacUserAction[RunV.gRacUserControlHorse] += PubF.Right((string)RunV.gRacStoreAction[(int)RunV.gRacStoreAction_Pointer] , 1);
			string hint1 = PubF.Right((string)RunV.gRacStoreAction[(int)RunV.gRacStoreAction_Pointer] , 1);
			if(hint1 == "1")
			{
				lControlUpInterval = 120;
			}
			else if(hint1 == "2")
			{
				lControlLeftInterval = 120;
			}
			else if(hint1 == "3")
			{
				lControlRightInterval = 120;
			}
			else if(hint1 == "4")
			{
				lControlDownInterval = 120; 
			}
			else if(hint1 == "5")
			{
				lControlUpInterval = 120;
				PlayWhip();
			}
			else if(hint1 == "6")
			{
				lControlDownInterval = 120; 
				PlayWhip();
			}
			RunV.gRacStoreAction_AccCount += lCount;
			RunV.gRacStoreAction_Pointer++;
		}
	}
}

public	virtual void Draw_Staring_Learning()
{
	DrawF.Draw_Box(2,TxtF.Learning_Starting_Title,210,315,2);

	DrawF.DrawSimpleTexture(TexWH_guideline_ready_bar_w400,257,364);
	DrawF.DrawText(TxtF.Learning_Starting_Detail1,259,430,492,38,new Vector3(0.9f,0.9f,0),Color.black,GUI.color,3);
	DrawF.DrawText(TxtF.Learning_Starting_Detail2,259,460,492,38,new Vector3(0.9f,0.9f,0),Color.black,GUI.color,3);
	DrawF.DrawText(TxtF.Learning_Starting_Detail3,259,490,492,38,new Vector3(0.9f,0.9f,0),Color.black,GUI.color,3);
}

/// <summary>
/// Draws the speed-control tutorial the same way, with its panel placed higher on the screen.
/// </summary>
public	virtual void Draw_SpeedControl_Learning()
{
	DrawF.Draw_Box(2,TxtF.Learning_SpeedControl_Title,234,158,2);

	DrawF.DrawSimpleTexture(TexWH_guideline_SP_bar_w400,284,215);
	DrawF.DrawText(TxtF.Learning_SpeedControl_Detail1,286,260,492,38,new Vector3(0.9f,0.9f,0),Color.black,GUI.color,3);
	DrawF.DrawText(TxtF.Learning_SpeedControl_Detail2,286,290,492,38,new Vector3(0.9f,0.9f,0),Color.black,GUI.color,3);
	DrawF.DrawText(TxtF.Learning_SpeedControl_Detail3,286,320,492,38,new Vector3(0.9f,0.9f,0),Color.black,GUI.color,3);
}

/// <summary>
/// During an active controlled race, opens the pause box and sets lConfirmQuit, which makes MouseUp
/// ignore the control buttons while it stays set.
/// </summary>
public	virtual void OnApplicationPause()
{
	if(!lConfirmQuit && RunV.gRacControlView && !RunV.gRacReplayMode && !lFinishRace && (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0))  // 如果在賽事終了，線路切換失效
	{
		lConfirmPause = true;
		lConfirmQuit = true;
		MsgBoxF.Start_MsgBox(TxtF.getMsg("GoRace_Pause"),1);
	}
}

public virtual void OnApplicationQuit()
{
}

public virtual void Main()
{
}

}
