/*
 * Draws the race-screen HUD for the player's horse each frame: the starting-gate timing meter, the
 * whip rhythm bar, the control buttons, the countdown, and the speed, power and stamina bars.
 * Every drawing method reads race state from RunV and advances its own animation fields on MainF
 * by RunV.gTimeElapsed, which appears to be milliseconds. Because those fields carry over between
 * calls, each method must run once per frame for its motion and timers to behave. Draw_GateControl
 * uses CalGateFlag for marker speed and Draw_GatePer for the result, and Draw_Photo hands off to
 * the result scene through LoadingBoxF.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Until lGateDelateOK is set, two markers sweep back and forth between 1 and 300. The other
	/// branch freezes them where they stopped and shows the gate percentage. Rates are multiplied
	/// by 0.002 per millisecond, so the fixed rate of 150 moves a marker 0.3 units per ms, about
	/// one second from end to end.
	/// </summary>
	public virtual void Draw_GateControl()
	{
	
		if (!lGateDelateOK)
		{
			// In hint modes 2 and 4 both markers move at the same fixed speed. Otherwise their
			// speeds come from the controlled horse's starting and control stats.
			if ((RunV.gRacRaceHint == 2) || (RunV.gRacRaceHint == 4))
			{
	            if (lGateStartingUp) lGateStartingFlag = lGateStartingFlag + 150 * RunV.gTimeElapsed * 0.002f;
	            else                          lGateStartingFlag = lGateStartingFlag - 150 * RunV.gTimeElapsed * 0.002f;
	
	            if (lGateControlUp)  lGateControlFlag = lGateControlFlag + 150 * RunV.gTimeElapsed * 0.002f;
	            else                          lGateControlFlag = lGateControlFlag - 150 * RunV.gTimeElapsed * 0.002f;
			}
			else
			{
	            // The starting marker rises at the base rate and falls 100 faster. The control
	            // marker does the opposite, so the two sweep out of step.
	            if (lGateStartingUp) lGateStartingFlag = lGateStartingFlag + CalGateFlag(RunV.gRacHORStarting[RunV.gRacUserControlHorse]) * RunV.gTimeElapsed * 0.002f;
	            else                          lGateStartingFlag = lGateStartingFlag - (100 + CalGateFlag(RunV.gRacHORStarting[RunV.gRacUserControlHorse])) * RunV.gTimeElapsed * 0.002f;
	
	            if (lGateControlUp)  lGateControlFlag = lGateControlFlag + (100 + CalGateFlag(RunV.gRacHORControl[RunV.gRacUserControlHorse])) * RunV.gTimeElapsed * 0.002f;
	            else                          lGateControlFlag = lGateControlFlag - CalGateFlag(RunV.gRacHORControl[RunV.gRacUserControlHorse]) * RunV.gTimeElapsed * 0.002f;
			}
			
            // These checks clamp the marker and reverse it at each end of the 1..300 range, which
            // keeps the marker offset 316 + flag inside the meter.
            if (lGateStartingFlag >= 300)
            {
                lGateStartingUp = false;
                lGateStartingFlag = 300;
            }
            if (lGateStartingFlag <= 1)
            {
                lGateStartingUp = true;
                lGateStartingFlag = 1;
            }

            if (lGateControlFlag >= 300)
            {
                lGateControlUp = false;
                lGateControlFlag = 300;
            }
            if (lGateControlFlag <= 1)
            {
                lGateControlUp = true;
                lGateControlFlag = 1;
            }
			
            // Fades from 0 up to exactly 1 over about 1000 ms. The clamp is needed because the
            // markers below are drawn only when lGateColor equals 1.
            if (lGateColor < 1) 
            {
            	lGateColor += RunV.gTimeElapsed * 0.001f;
				if (lGateColor > 1) lGateColor = 1;
			}
			
            DrawF.DrawSimpleTexture(TexGS_inGameMenu_ReadyStartBG, 268, 70);

            if ((RunV.gRacStatus == 6) && (lGateColor == 1))
            {
                DrawF.DrawSimpleTexture(TexGS_ReadyStart_upMark, (int)(316 + PubF.Int(lGateStartingFlag)), 223);
                DrawF.DrawSimpleTexture(TexGS_ReadyStart_downMark, (int)(316 + lGateControlFlag), 256);
            }
			
            DrawF.DrawSimpleTexture(TexGO_btn_stop, 700, 350);
            // In hint mode 2 or 4 on go level 1, the blinking light on the stop button stays
            // hidden until gStartingLearningFinish is set.
            if ( ((RunV.gRacRaceHint == 2) || (RunV.gRacRaceHint == 4)) && ((GoMainF.gSelectGoLevel == 1) && !gStartingLearningFinish) )
            {
			}
			else
				DrawF.DrawTextureShrink(TexRA_btn_light_1, PubF.gTimeElapsed, 700, 350, 1, 1);
		}
		else
		{
			DrawF.DrawSimpleTexture(TexGS_inGameMenu_ReadyStartBG, 268, 70);
			
            if (RunV.gRacStatus == 6)
            {
            	DrawF.DrawSimpleTexture(TexGS_ReadyStart_upMark, (int)(316 + PubF.Int(lGateStartingFlag)), 223);
                DrawF.DrawSimpleTexture (TexGS_ReadyStart_downMark, (int)(316 + lGateControlFlag), 256);
			}
			
            Draw_GatePer();
        }
    }
	
	/// <summary>
	/// The shown percentage is (300 - gRacRunGateDelate) / 300 * 100, rounded to one decimal. A
	/// stored value of 30 shows "90%", and 0 shows "100%".
	/// </summary>
	public virtual void Draw_GatePer()
	{
        DrawF.DrawSimpleTexture(TexGS_tag_gate, 395, 120);
		DrawF.DrawText(TxtF.Control_GateResult, 395, 135, 169, 40, new Vector3(1.1f, 1.1f, 0), Color.white, GUI.color, 4);
        PubF.DrawGoNumber(PubF.CStr(PubF.Round((300 - RunV.gRacRunGateDelate[RunV.gRacUserControlHorse]) / 300f * 100f, 1)) + "%", 395, 170, 169, 40, 4, Color.yellow, false);
    }
	
	/// <summary>
	/// Runs from 2000 units before gRacRunDistance[4] up to the finish at gRacDistance * 100.
	/// Feedback images stay on screen while their interval fields, set elsewhere, count down to
	/// zero.
	/// </summary>
	public virtual void Draw_WhipHint()
	{
        if (RunV.gRacRaceHint >= 1)
        {
            if ((RunV.gRacRunHor[RunV.gRacUserControlHorse] >= (RunV.gRacRunDistance[4] - 2000)) && (RunV.gRacRunHor[RunV.gRacUserControlHorse] <= (RunV.gRacDistance * 100)))
            {
                float lSpeed = 300;
                // In the last 10000 units the signs scroll at 400 px per second instead of 300.
                if (RunV.gRacRunHor[RunV.gRacUserControlHorse] >= (RunV.gRacDistance * 100 - 10000)) lSpeed = 400;
            
                // A zero position means the bar has not started, so it begins at x 671. Once the
                // lead sign passes left of 228 it jumps 200 to the right. The signs are spaced 200
                // apart, so this makes the row wrap around seamlessly.
                if (lHitHintX == 0) lHitHintX = 671;
                else if (lHitHintX < 228) lHitHintX = lHitHintX + 200;
                // At 300 px/s a 16 ms frame moves the signs 4.8 px left.
                lHitHintX = lHitHintX - lSpeed * RunV.gTimeElapsed / 1000;
                
                DrawF.DrawSimpleTexture(TexWH_rhythm_bar, 266, 190);
                // Five signs are drawn at 200 px spacing. Any sign past the bar's right end at 671
                // is skipped.
                for(int i = 0; i <= 4; i++)
                {
                    if ((lHitHintX + i * 200 > 671) == false) DrawF.DrawSimpleTexture(TexWH_rhythm_bar_sign, (int)(lHitHintX + i * 200), 196);
                }
                if (lHitWhipInterval>0)
                {
                    lHitWhipInterval = lHitWhipInterval - RunV.gTimeElapsed;
                    DrawF.DrawSimpleTexture(TexWH_rhythm_bar_horsewhip_hit, 270, 142);
                    DrawF.DrawSimpleTexture(TexWH_rhythm_bar_hit_boom, 238, 156);
                }
                else
                {
                    DrawF.DrawSimpleTexture(TexWH_rhythm_bar_horsewhip, 270, 142);
                }

                // The hit flash takes priority over the miss flash, so a pending miss timer is
                // paused while a hit timer runs. The good/miss words below follow the same rule.
                if (lHitHintShrinkInterval>0)
                {
                    lHitHintShrinkInterval = lHitHintShrinkInterval - RunV.gTimeElapsed;
                    DrawF.DrawSimpleTexture(TexWH_rhythm_bar_hit_light, 262, 186);
                }
                else
                    if (lHitMissShrinkInterval > 0)
                    {
                        lHitMissShrinkInterval = lHitMissShrinkInterval - RunV.gTimeElapsed;
                        DrawF.DrawSimpleTexture(TexWH_rhythm_bar_hit_miss, 266, 190);
                    }

                if(lHitHintWordShrinkInterval>0)
                {
                    lHitHintWordShrinkInterval = lHitHintWordShrinkInterval - RunV.gTimeElapsed;
                    DrawF.DrawSimpleTexture(TexWH_rhythm_bar_good, 424, 152);
                }
                else
                    if (lHitMissWordShrinkInterval > 0)
                    {
                        lHitMissWordShrinkInterval = lHitMissWordShrinkInterval - RunV.gTimeElapsed;
                        DrawF.DrawSimpleTexture(TexWH_rhythm_bar_miss, 424, 152);
                    }
            }
        }
	}
	
	/// <summary>
	/// Maps a horse stat to a marker speed. A stat of 50 or less gives 400, and each point above 50
	/// lowers it by 5: 60 gives 350, 80 gives 250 and 100 gives 150. At 400, the 0.002 factor moves
	/// a marker 0.8 units per ms.
	/// </summary>
	public virtual int CalGateFlag(int lValue)
	{
		int lResult = 0;
		if (lValue >= 50)
		{
			lValue -= 50;
			lResult = (50 - lValue) * 5;
			lResult += 150;
		}
		else lResult = 400;
		
        if (lResult > 400) lResult = 400;
		return lResult;
	}
	
	/// <summary>
	/// Draws the buttons that are pressable in the current view. The replay view toggle, the
	/// steering and whip buttons, and the skip or last-400m button are each gated by their own
	/// race-state checks.
	/// </summary>
	public virtual void Draw_Button()
	{
		
        // The else binds to the inner if, so the button image reflects the current replay view, 0
        // or 1.
        if (RunV.gRacReplayMode)
			if (lReplayView == 1) DrawF.DrawButtonDown(TexSP_btn_view_back, 21, 5, lMDReplayView);
			else DrawF.DrawButtonDown(TexSP_btn_view_side, 21, 5, lMDReplayView);
			
		//draw control button
        if (RunV.gRacControlView)
	        if (RunV.gRacStatus >= 6)
	        	if (lGateDelateOK)
	        		if (RunV.gRacCountDown <= 4) 
						if (RunV.gRacMode == 1)
						{
							// Past gRacControlLFEnd the right and left buttons become whip
							// buttons. Before that they adjust speed.
							if (RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacControlLFEnd)
							{
					            DrawF.DrawSimpleTexture(TexRA_btn_whip_R, 700, 350);
					            DrawF.DrawSimpleTexture(TexRA_btn_whip_L, 70, 350);
							}
							else
							{
					            DrawF.DrawSimpleTexture(TexRA_btn_fast, 700, 350);
					            DrawF.DrawSimpleTexture(TexRA_btn_slow, 70, 350);
					            // The buttons pulse while the countdown is still running, at 1 or
					            // higher.
					            if (RunV.gRacCountDown >= 1)
					            {
					                DrawF.DrawTextureShrink(TexRA_btn_light_1, PubF.gTimeElapsed, 700, 350, 2, 2);
					                DrawF.DrawTextureShrink(TexRA_btn_light_1, PubF.gTimeElapsed, 70, 350, 2, 3);
					            }
								// The speed-up and slow-down labels appear only in the first 1000
								// units of a live race.
								if ((RunV.gRacRunHor[RunV.gRacUserControlHorse] < 1000) && (RunV.gRacReplayMode ==false))
								{
					                DrawF.DrawSimpleTexture(TexSP_tag_speed_explain, 687, 255);
					                DrawF.DrawSimpleTexture(TexSP_tag_speed_explain, 57, 255);
					                DrawF.DrawText(TxtF.Control_SpeedUp, 700, 270, 191, 100, new Vector3(1.1f, 1.1f, 0), Color.white, GUI.color, 4);
					                DrawF.DrawText(TxtF.Control_SpeedDown, 70, 270, 191, 100, new Vector3(1.1f, 1.1f, 0), Color.white, GUI.color, 4);
							    }
							}
							
	            			// Left and right steering buttons appear from 3000 units before
	            			// gRacControlLFStart until gRacControlLFEnd, except when
	            			// RunF.CheckShatin1000 is true.
	            			if (RunF.CheckShatin1000() == false)
							{
					            if ( (RunV.gRacRunHor[RunV.gRacUserControlHorse] >= (RunV.gRacControlLFStart-3000)) && (RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacControlLFEnd) )
					            {
						            DrawF.DrawSimpleTexture(TexRA_btn_left, 290, 320);
						            DrawF.DrawSimpleTexture(TexRA_btn_right, 568, 320);
						            if (RunV.gRacReplayMode == false)
						            {
						                if (SystemInfo.supportsGyroscope)
						                {
						                    // Before steering opens, devices with a gyroscope show
						                    // a phone icon rocking between about -30 and +30
						                    // degrees at 0.12 degrees per ms. liphone_iconLR holds
						                    // the swing direction.
						                    if (RunV.gRacRunHor[RunV.gRacUserControlHorse] < RunV.gRacControlLFStart)
						                    {
						                        if (liphone_iconLR == 0)
						                        {
						                            liphone_iconAngle = liphone_iconAngle + 0.12f * PubF.gTimeElapsed;
						                            if (liphone_iconAngle > 30) liphone_iconLR = 1;
						                        }
						                        else
						                        {
						                            liphone_iconAngle = liphone_iconAngle - 0.12f * PubF.gTimeElapsed;
						                            if (liphone_iconAngle < -30) liphone_iconLR = 0;
						                        }
						
						                        // The angle returned by DrawTextureRotate is stored
						                        // back, so it is the value used on the next frame.
						                        liphone_iconAngle = DrawF.DrawTextureRotate(TexRA_iphone_icon, 480, 242, liphone_iconAngle);
						                    }
								        }
								     }
						     	 }
							}
			
							
				            // Each interval, set when the button is pressed, lights that button
				            // until it counts down past zero.
				            if (lControlUpInterval>0)
				            {
				                lControlUpInterval = lControlUpInterval - RunV.gTimeElapsed;
				                DrawF.DrawSimpleTexture(TexRA_btn_light_1, 700, 350);
				            }
				            if (lControlDownInterval>0)
				            {
				                lControlDownInterval = lControlDownInterval - RunV.gTimeElapsed;
				                DrawF.DrawSimpleTexture(TexRA_btn_light_1, 70, 350);
				            }
				            if (lControlLeftInterval>0)
				            {
				                lControlLeftInterval = lControlLeftInterval - RunV.gTimeElapsed;
				                DrawF.DrawSimpleTexture(TexRA_btn_light_2, 290, 320);
				            }
				            if (lControlRightInterval>0)
				            {
				                lControlRightInterval = lControlRightInterval - RunV.gTimeElapsed;
				                DrawF.DrawSimpleTexture(TexRA_btn_light_2, 568, 320);
				            }
			            }

        if (RunV.gRacControlView)
        {
            // Skip needs the horse at gRacRunSortHor[1] to have moved. Both skip and last-400m
            // share the lMDLast400 press state.
            if ((RunV.gRacReplayMode == false) && (lFinishRace == false) && (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0))
                DrawF.DrawButtonDown(TexSP_btn_skip, 900, 5, lMDLast400);
        }
        else
        {
            // Outside control view the last-400m button shows while that horse is between 0 and
            // gRacLastDistance[4] and lLast400 is false. Otherwise only race mode 2 gets a skip
            // button.
            if ((lLast400 == false) && (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0) && (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[4]))
                DrawF.DrawButtonDown(TexLC_btn_last_400m, 798, 16, lMDLast400);
            else
                if (RunV.gRacMode == 2)
                    DrawF.DrawButtonDown(TexSP_btn_skip, 900, 5, lMDLast400);
        }
    }
	
	
	/// <summary>
	/// Counts map one step down: 4 draws "3", 3 draws "2", 2 draws "1" and 1 draws "go". Any other
	/// value draws nothing.
	/// </summary>
	public virtual void Draw_CountDown()
	{
        if (RunV.gRacCountDown == 1) DrawF.DrawSimpleTexture(Texcountdown_go, 407, 310); 
        else
            if (RunV.gRacCountDown == 2) DrawF.DrawSimpleTexture(Texcountdown_1, 407, 310); 
        else
            if (RunV.gRacCountDown == 3) DrawF.DrawSimpleTexture(Texcountdown_2, 407, 310);
        else
            if (RunV.gRacCountDown == 4) DrawF.DrawSimpleTexture(Texcountdown_3, 407, 310);
	}
	
	
	/// <summary>
	/// Each bar eases toward its target instead of jumping. Speed and power move 0.0003 per ms, so
	/// a full-range swing takes about 3.3 s.
	/// </summary>
	public virtual void Draw_SpeedPowerbar()
	{
		
        DrawF.DrawSimpleTexture(TexSP_PWR_bg, 0, 94);
        lSPLevel = 0;
        // Speed is measured above a floor of 490: level = (current - 490) / (max - 490). With a
        // max of 600 and a current of 545 this is 55/110, half the bar. A max at or below 490
        // leaves the bar empty, which avoids dividing by zero or a negative.
        if (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490 > 0)
            lSPLevel = (RunV.gRacRunCurSpeed[RunV.gRacUserControlHorse] - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);

        if (lSPCurLevel > lSPLevel)
        {
            lSPCurLevel = lSPCurLevel - RunV.gTimeElapsed * 0.0003f;
            if (lSPCurLevel < lSPLevel) lSPCurLevel = lSPLevel;
        }
        else
            if (lSPCurLevel < lSPLevel)
        {
            lSPCurLevel = lSPCurLevel + RunV.gTimeElapsed * 0.0003f;
            if (lSPCurLevel > lSPLevel) lSPCurLevel = lSPLevel;
        }

        if (lSPCurLevel < 0) lSPCurLevel = 0;
        else
            if (lSPCurLevel > 1) lSPCurLevel = 1;

        if (lSPCurLevel > 0) DrawF.DrawSimpleTexturePartial(TexSP_SP_bar, 67, 100, lSPCurLevel, 1.0f);
		
        // The power bar appears only in the last 10000 units before gRacRunDistance[4].
        if (RunV.gRacRunHor[RunV.gRacUserControlHorse] >= (RunV.gRacRunDistance[4] - 10000))
        {
            // The top power seen on the first frame in this zone is kept as the 100% reference.
            // Later readings are shown as a fraction of it.
            if (lAPMaxLevel == 0) lAPMaxLevel = RunV.gRacRunCurTopPower[RunV.gRacUserControlHorse];
            lAPLevel = 0;
            if (lAPMaxLevel > 0)
                lAPLevel = RunV.gRacRunCurTopPower[RunV.gRacUserControlHorse] / lAPMaxLevel;
            else
                lAPLevel = 0;
            if (lAPCurLevel > lAPLevel)
            {
                lAPCurLevel = lAPCurLevel - RunV.gTimeElapsed * 0.0003f;
                if (lAPCurLevel < lAPLevel) lAPCurLevel = lAPLevel;
            }
            else
                if (lAPCurLevel < lAPLevel)
            {
                lAPCurLevel = lAPCurLevel + RunV.gTimeElapsed * 0.0003f;
                if (lAPCurLevel > lAPLevel) lAPCurLevel = lAPLevel;
            }

            if (lAPCurLevel < 0) lAPCurLevel = 0;
            else if (lAPCurLevel > 1) lAPCurLevel = 1;

            if (lAPCurLevel > 0) DrawF.DrawSimpleTexturePartial(TexSP_PWR_bar, 67, 125, lAPCurLevel, 1.0f);
        }
		
        lPowerLevel = 0;
		
        DrawF.DrawSimpleTexture(TexSP_ST_bg, 0, 143);
        if (RunV.gRacHORMaxPower[RunV.gRacUserControlHorse] > 0)
        {
            // The stamina bar fills vertically as current power over max power times 100.
            lPowerLevel = RunV.gRacRunCurPower[RunV.gRacUserControlHorse] / (RunV.gRacHORMaxPower[RunV.gRacUserControlHorse] * 100);
            DrawF.DrawSimpleTexturePartial(TexSP_ST_bar, 7, 148, 1, lPowerLevel);
        }
		
        if ( RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[4] )
            PubF.DrawGoNumber(PubF.CStr(RunF.SortHorseHOR(RunV.gRacUserControlHorse)), 2, 143, 78, 80, 4, Color.green, false);
			
        DrawF.DrawSimpleTexture(TexSP_style_place_bg, 83, 142);
        
        // Running method types 1 to 4 place the arrow at x 98, 128, 158 or 188. Any other value
        // draws no arrow.
        int lii = RunV.gRacHORRunningMethodType[RunV.gRacUserControlHorse];
        if (lii == 1) DrawF.DrawSimpleTexture(TexSP_style_arrow, 98, 145);
        else
            if (lii == 2) DrawF.DrawSimpleTexture(TexSP_style_arrow, 128, 145);
        else
            if (lii == 3) DrawF.DrawSimpleTexture(TexSP_style_arrow, 158, 145);
        else
            if (lii == 4) DrawF.DrawSimpleTexture(TexSP_style_arrow, 188, 145);


        // Sets a target speed band for each race segment, split at gRacRunDistance[1], [3] and
        // [4]. The band runs from the segment's method value minus 30 to plus 15, on the same
        // 490-based scale as the speed bar. With a value of 560 and a max of 600, it spans 40/110
        // to 85/110 of the bar.
        if (RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[4])
        {
            if ( (RunV.gRacRunHor[RunV.gRacUserControlHorse] >= 0) && (RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[1]) )
            {
                lSpPerLevel1 = (RunV.gRacHORRunningMethodPer1[RunV.gRacUserControlHorse] + 15 - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);
                lSpPerLevel2 = (RunV.gRacHORRunningMethodPer1[RunV.gRacUserControlHorse] - 30 - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);
            }
            else
                if ( (RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[1]) && (RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[3]) )
                {
                    lSpPerLevel1 = (RunV.gRacHORRunningMethodPer2[RunV.gRacUserControlHorse] + 15 - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);
                    lSpPerLevel2 = (RunV.gRacHORRunningMethodPer2[RunV.gRacUserControlHorse] - 30 - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);
                }
            else
                if ( (RunV.gRacRunHor[RunV.gRacUserControlHorse] >= RunV.gRacRunDistance[3]) && (RunV.gRacRunHor[RunV.gRacUserControlHorse] <= RunV.gRacRunDistance[4]) )
                {
                    lSpPerLevel1 = (RunV.gRacHORRunningMethodPer3[RunV.gRacUserControlHorse] + 15 - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);
                    lSpPerLevel2 = (RunV.gRacHORRunningMethodPer3[RunV.gRacUserControlHorse] - 30 - 490) / (RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse] - 490);
                }

            // Band edges ease toward their targets at 0.0004 per ms, slightly faster than the
            // speed bar.
            if (lSpCurPerLevel1 > lSpPerLevel1)
            {
                lSpCurPerLevel1 = lSpCurPerLevel1 - RunV.gTimeElapsed * 0.0004f;
                if (lSpCurPerLevel1 < lSpPerLevel1) lSpCurPerLevel1 = lSpPerLevel1;
            }
            else
                if (lSpCurPerLevel1 < lSpPerLevel1)
            {
                lSpCurPerLevel1 = lSpCurPerLevel1 + RunV.gTimeElapsed * 0.0004f;
                if (lSpCurPerLevel1 > lSpPerLevel1) lSpCurPerLevel1 = lSpPerLevel1;
            }

            if (lSpCurPerLevel2 > lSpPerLevel2)
            {
                lSpCurPerLevel2 = lSpCurPerLevel2 - RunV.gTimeElapsed * 0.0004f;
                if (lSpCurPerLevel2 < lSpPerLevel2) lSpCurPerLevel2 = lSpPerLevel2;
            }
            else
                if (lSpCurPerLevel2 < lSpPerLevel2)
            {
                lSpCurPerLevel2 = lSpCurPerLevel2 + RunV.gTimeElapsed * 0.0004f;
                if (lSpCurPerLevel2 > lSpPerLevel2) lSpCurPerLevel2 = lSpPerLevel2;
            }
		
			
            // Within 5000 units before the end of segment 1 or segment 3, the band blinks.
            // lSpLevelShrink flips every 200 ms, and subtracting 200 keeps the leftover time so
            // the blink stays even.
            if ((RunV.gRacRunHor[RunV.gRacUserControlHorse]>RunV.gRacRunDistance[1]-5000) && (RunV.gRacRunHor[RunV.gRacUserControlHorse]<=RunV.gRacRunDistance[1])) lSpLevelShrinkOn = true;
            else if ((RunV.gRacRunHor[RunV.gRacUserControlHorse]>RunV.gRacRunDistance[3]-5000) && (RunV.gRacRunHor[RunV.gRacUserControlHorse]<=RunV.gRacRunDistance[3])) lSpLevelShrinkOn = true;
            else lSpLevelShrinkOn = false;
            if (lSpLevelShrinkOn)
            {
                lSpLevelShrinkInterval = lSpLevelShrinkInterval + RunV.gTimeElapsed;
                if (lSpLevelShrinkInterval > 200)
                {
                    if (lSpLevelShrink == 0) lSpLevelShrink = 1;
                    else lSpLevelShrink = 0;

                    lSpLevelShrinkInterval = lSpLevelShrinkInterval - 200;
                }
            }

            if ((lSpLevelShrinkOn) && (lSpLevelShrink == 1))
            {
            }
            else
            {
                // The group is clipped to the band's width and starts at the lower edge. The
                // texture is drawn shifted left by the same amount, so only the band's slice of
                // the full-width green bar shows.
                float lWidth = (lSpCurPerLevel1 * TexSP_GREEN_bar.width - lSpCurPerLevel2 * TexSP_GREEN_bar.width);
                GUI.BeginGroup(PubF.ARect((int)(67 + lSpCurPerLevel2 * TexSP_GREEN_bar.width), 100, (int)lWidth, TexSP_GREEN_bar.height));
                GUI.DrawTexture(PubF.ARect((int)(lSpCurPerLevel2 * TexSP_GREEN_bar.width * -1), 0, TexSP_GREEN_bar.width, TexSP_GREEN_bar.height), TexSP_GREEN_bar);
                GUI.EndGroup();
            }

            // After the first segment, a speed below or above the band adds frame time to
            // lDisplaySpeedSlowFastInterval. The warning appears once that total passes 4000 ms.
            // The counter resets only when the speed is back inside the band.
            if (RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacRunDistance[1])
                if (lSPLevel < lSpPerLevel2)
                    if (lDisplaySpeedSlowFastInterval > 4000)
                    {
                        DrawF.DrawSimpleTexture(TexSP_tag_warning, 365, 180);
                        DrawF.DrawText(TxtF.Control_TooSlow, 365, 180, 229, 118, new Vector3(1.1f, 1.1f, 0), Color.black, GUI.color, 4);
                    }
                    else lDisplaySpeedSlowFastInterval = lDisplaySpeedSlowFastInterval + PubF.gTimeElapsed;
                else
                    if (lSPLevel > lSpPerLevel1)
                        if (lDisplaySpeedSlowFastInterval > 4000)
                        {
                            DrawF.DrawSimpleTexture(TexSP_tag_warning, 365, 180);
                            DrawF.DrawText(TxtF.Control_TooFast, 365, 180, 229, 118, new Vector3(1.1f, 1.1f, 0), Color.black, GUI.color, 4);
                        }
                        else lDisplaySpeedSlowFastInterval = lDisplaySpeedSlowFastInterval + PubF.gTimeElapsed;
                    else lDisplaySpeedSlowFastInterval = 0;
        }
		
        if (RunV.gRacUserControlHorse > 0)
        {
            // Metres left: gRacRunHor is divided by 100, truncated, and taken from gRacDistance.
            // With a distance of 1200 and a position of 110050, this shows "100m".
            float lNum = RunV.gRacDistance - PubF.Int(RunV.gRacRunHor[RunV.gRacUserControlHorse] / 100);
			
            if (lNum > 0)
                if (lNum <= 150)
                {
					
					// In the last 150 m the number alternates between red and white every 200 ms.
					if(lLast100_Shrink_Internal <= 0)
					{
						if(lLast100_Shrink_On == 0) lLast100_Shrink_On = 1;
						else lLast100_Shrink_On = 0;
						
						lLast100_Shrink_Internal += 200;
					}
					else
						lLast100_Shrink_Internal -= RunV.gTimeElapsed;
					
					if(lLast100_Shrink_On == 1) PubF.DrawGoNumber(PubF.CStr(lNum) + "m", 80, 177, 126, 38, 5, Color.red, false);
					else PubF.DrawGoNumber(PubF.CStr(lNum) + "m", 80, 177, 126, 38, 5, Color.white, false);
                }
                else PubF.DrawGoNumber(PubF.CStr(lNum) + "m", 80, 177, 126, 38, 5, Color.white, false);
        }
	}
	
	/// <summary>
	/// Ends the race screen. It clears the random seed and the finish-wait state, then asks
	/// LoadingBoxF to load the Go race result scene or the normal one, depending on
	/// GoRaceCardF.gGoRaceCardResult.
	/// </summary>
	public virtual void Draw_Photo()
	{
		
		PubF.gRndSeed = "";
		lRacingFinish = false;
		lWaitFinishInterval = 0;
		LoadingBoxF.gShowLoadingBox = true;
		if (GoRaceCardF.gGoRaceCardResult) LoadingBoxF.gLoadingScene = "GoRaceResult"; //to race result
		else LoadingBoxF.gLoadingScene = "RaceResult"; //to race result
	}
}
