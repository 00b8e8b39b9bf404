/*
 * Places and animates the starting gate, drives the race through its start, run and replay states
 * each frame, and turns each horse's distance along the track into a world position, heading and
 * tilt. SetGatePos picks gate coordinates from RunV.gRacLand and RunV.gRacDistance into lGatePos,
 * then scales them by 1/100 into the gate transform. CalHorsePos moves RunV.gRacStatus from 6
 * (countdown) to 7 (gate open) to 8 (simulation steps) to 9 (replay setup), or, in replay mode,
 * feeds stored steps. CalActualHorPosition maps a track distance and a lateral offset onto
 * straights and half-circle turns, then calls HorseTurnRoundChangeRotZ and HorseBoomRotZ, which
 * ease per-horse Z tilt arrays. All timing adds up RunV.gTimeElapsed, so thresholds are in its
 * units.
 */
using UnityEngine;

public partial class MainF:MonoBehaviour
{

/// <summary>
/// Every yaw change adds to the gate's current eulerAngles.y instead of setting it, so a second
/// call turns the gate again. A distance with no case leaves lGatePos unchanged, but the final axis
/// mapping and yaw offset still run.
/// </summary>
virtual	public	void	SetGatePos()
{
	float	RDist;

float	w;
int	i;
int	j;
Vector3	vRot;
Vector3	vPos;

	gGateObject=GameObject.Find("PlayGround_HK_StartPointGate");
	if(PubF.gDisplayLevel==1)
	{
		// Low display level switches materials 1 and 2 and the light to unlit shaders, so the
		// model needs at least three materials.
		GameObject.Find("StartPointGate_model").GetComponent<Renderer>().materials[1].shader=Shader.Find("Unlit/Texture");
		GameObject.Find("StartPointGate_model").GetComponent<Renderer>().materials[2].shader=Shader.Find("Unlit/Transparent");
		GameObject.Find("StartPointGateLight").GetComponent<Renderer>().material.shader=Shader.Find("Unlit/Transparent");
	}
	// idle loops until CalHorsePos stops it and plays OpenGate once at status 7.
	gGateObject.GetComponent<Animation>()["idle"].wrapMode=WrapMode.Loop;
	gGateObject.GetComponent<Animation>()["OpenGate"].wrapMode=WrapMode.Once;

	gGateObject.GetComponent<Animation>().Play("idle");

	// Lands 1 and 3 build the gate spot from RunV start coordinates shifted 140 in Z; land 2 uses
	// fixed coordinates and RunV straight angles.
	j=RunV.gRacLand;
	switch(j)
	{
		case 1:
			i=(int)RunV.gRacDistance;
			switch(i)
			{
				case 1000:
					// A -140 Z shift goes with a +90 yaw and a +140 shift with +270, so the gate
					// faces opposite ways on the two sides.
					lGatePos=new Vector3(RunV.gRunGrass1000StartX,0,RunV.gRunGrass1000StartZ-140);
					w=gGateObject.transform.eulerAngles.y+90;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1200:
					lGatePos=new Vector3(RunV.gRunGrass1200StartX,0,RunV.gRunGrass1200StartZ+140);
					w=gGateObject.transform.eulerAngles.y+270;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1400:
					lGatePos=new Vector3(RunV.gRunGrass1400StartX,0,RunV.gRunGrass1400StartZ+140);
					w=gGateObject.transform.eulerAngles.y+270;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1600:
					lGatePos=new Vector3(RunV.gRunGrass1600StartX,0,RunV.gRunGrass1600StartZ+140);
					w=gGateObject.transform.eulerAngles.y+270;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1800:
					lGatePos=new Vector3(RunV.gRunGrass1800StartX,0,RunV.gRunGrass1800StartZ+140);
					w=gGateObject.transform.eulerAngles.y+270;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 2000:
					lGatePos=new Vector3(RunV.gRunGrass2000StartX,0,RunV.gRunGrass2000StartZ-140);
					w=gGateObject.transform.eulerAngles.y+90;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 2200:
					lGatePos=new Vector3(RunV.gRunGrass2200StartX,0,RunV.gRunGrass2200StartZ-140);
					w=gGateObject.transform.eulerAngles.y+90;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 2400:
					lGatePos=new Vector3(RunV.gRunGrass2400StartX,0,RunV.gRunGrass2400StartZ-140);
					w=gGateObject.transform.eulerAngles.y+90;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;
			}
		break;

		case 2:
			i=(int)RunV.gRacDistance;
			switch(i)
			{
				case 1000:
					// Land 2 coordinates are already in the same axis order as the world, which
					// the land 2 branch below relies on.
					lGatePos=new Vector3(-12544.57f,258.5528f,-23781.59f);
					w=gGateObject.transform.eulerAngles.y+RunV.gRunHVStraightD_Angle;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1200:
					lGatePos=new Vector3(8435.887f,263.3779f,-32698.12f);
					w=gGateObject.transform.eulerAngles.y+RunV.gRunHVStraightC_Angle;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1650:
					lGatePos=new Vector3(10769.96f,0,12556.08f);
					w=gGateObject.transform.eulerAngles.y+RunV.gRunHVStraightB_Angle;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1800:
					lGatePos=new Vector3(5863.536f,0,26506.78f);
					w=gGateObject.transform.eulerAngles.y+RunV.gRunHVStraightB_Angle;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 2200:
					lGatePos=new Vector3(-12482.69f,2.32383f,1071.739f);
					w=gGateObject.transform.eulerAngles.y+RunV.gRunHVStraightD_Angle;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 2400:
					lGatePos=new Vector3(-12545.54f,257.33f,-18714.77f);
					w=gGateObject.transform.eulerAngles.y+RunV.gRunHVStraightD_Angle;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;
			}
		break;

		case 3:
			i=(int)RunV.gRacDistance;
			switch(i)
			{
				case 1200:
					lGatePos=new Vector3(RunV.gRunDirt1200StartX,0,RunV.gRunDirt1200StartZ+140);
					w=gGateObject.transform.eulerAngles.y+270;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1650:
					lGatePos=new Vector3(RunV.gRunDirt1650StartX,0,RunV.gRunDirt1650StartZ-140);
					w=gGateObject.transform.eulerAngles.y+90;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 1800:
					lGatePos=new Vector3(RunV.gRunDirt1800StartX,0,RunV.gRunDirt1800StartZ-140);
					w=gGateObject.transform.eulerAngles.y+90;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;

				case 2000:
					lGatePos=new Vector3(RunV.gRunDirt2000StartX,0,RunV.gRunDirt2000StartZ-140);
					w=gGateObject.transform.eulerAngles.y+90;
					vRot=gGateObject.transform.eulerAngles;
					vRot.y=w;
					gGateObject.transform.eulerAngles=vRot;
				break;
			}
		break;
	}

	if(RunV.gRacLand==2)
	{
		// Land 2 copies each axis straight across at 1/100 scale, e.g. x -12544.57 becomes
		// -125.4457, then adds 270 to the yaw.
		RDist=lGatePos.x/100;
		vPos=gGateObject.transform.position;
		vPos.x=RDist;
		gGateObject.transform.position=vPos;

		RDist=lGatePos.y/100;
		vPos=gGateObject.transform.position;
		vPos.y=RDist;
		gGateObject.transform.position=vPos;

		RDist=lGatePos.z/100;
		vPos=gGateObject.transform.position;
		vPos.z=RDist;
		gGateObject.transform.position=vPos;

		w=gGateObject.transform.eulerAngles.y+270;
		vRot=gGateObject.transform.eulerAngles;
		vRot.y=w;
		gGateObject.transform.eulerAngles=vRot;
	}
	else
	{
		// Other lands swap axes: world x is lGatePos.z/100 and world z is -lGatePos.x/100. For
		// example, lGatePos (3000,0,5000) becomes (50,0,-30). Yaw then drops by 90.
		RDist=lGatePos.z/100;
		vPos=gGateObject.transform.position;
		vPos.x=RDist;
		gGateObject.transform.position=vPos;

		RDist=lGatePos.y/100;
		vPos=gGateObject.transform.position;
		vPos.y=RDist;
		gGateObject.transform.position=vPos;

		RDist=lGatePos.x/-100;
		vPos=gGateObject.transform.position;
		vPos.z=RDist;
		gGateObject.transform.position=vPos;

		w=gGateObject.transform.eulerAngles.y-90;
		vRot=gGateObject.transform.eulerAngles;
		vRot.y=w;
		gGateObject.transform.eulerAngles=vRot;
	}
}

/// <summary>
/// Runs once per frame. Mode 1 advances a live race through gRacStatus; mode 2 replays stored steps
/// at status 8 only.
/// </summary>
virtual	public	void	CalHorsePos()
{
	int		k;


	if(RunV.gRacMode==1)
	{
		k= RunV.gRacStatus;
		switch(k)
		{
			case 6:
				if(RunV.gRacControlView && !RunV.gRacReplayMode)
				{
					// While this hint condition holds, the branch is empty, so lGateDelateCount
					// stops growing and the countdown is frozen.
					if((RunV.gRacRaceHint==2 || RunV.gRacRaceHint==4) && (GoMainF.gSelectGoLevel==1 && !gStartingLearningFinish))
					{
					}
					else
					{
						// The countdown steps 5→4 at 6000, then 4→3 at 7000, 3→2 at 8000, 2→1 at
						// 9000 and 1→0 at 10000, with each test matching only the current value.
						// That allows at most one step per frame: a jump from 5500 to 9500 only
						// moves 5→4, and later frames go on one step at a time. Values outside
						// 1..5 never reach status 7 here.
						lGateDelateCount+=RunV.gTimeElapsed;
						if(RunV.gRacCountDown==1 && lGateDelateCount>=10000)
						{
							if(PubF.gDisplayLevel==2)
							{
								SoundF.SoundPlay(2,AudRacingStart,0.5f,false);
							}
							SoundF.SoundPlay(0,AudStandOpen,1,false);
							RunV.gRacStatus=7;
							lGateDelateOK=true;
							RunV.gRacCountDown=0;
						}
						else if(RunV.gRacCountDown==2 && lGateDelateCount>=9000)
						{
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown=1;
						}
						else if(RunV.gRacCountDown==3 && lGateDelateCount>=8000)
						{
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown=2;
						}
						else if(RunV.gRacCountDown==4 && lGateDelateCount>=7000)
						{
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown=3;
						}
						else if(RunV.gRacCountDown==5 && lGateDelateCount>=6000)
						{
							SoundF.SoundPlay(1,AudDing,1,false);
							RunV.gRacCountDown=4;
						}
					}
				}
				else
				{
					// Without a controlling view, or during replay, a flat 3000-unit wait replaces
					// the beeps and ends in the same move to status 7.
					lGateDelateCount+=RunV.gTimeElapsed;
					if(lGateDelateCount>=3000)
					{
						if(PubF.gDisplayLevel==2)
						{
							SoundF.SoundPlay(2,AudRacingStart,0.5f,false);
						}
						SoundF.SoundPlay(0,AudStandOpen,1,false);
						RunV.gRacStatus=7;
						lGateDelateOK=true;
						RunV.gRacCountDown=0;
					}
				}
			break;

			case 7:
				// The same kind of empty branch holds the gate shut while hint 3 or 4 is pending.
				if((RunV.gRacRaceHint==3 || RunV.gRacRaceHint==4) && (GoMainF.gSelectGoLevel==1 && !gSpeedControlLearningFinish && RunV.gRacControlView && !RunV.gRacReplayMode))
				{
				}
				else
				{
					// The int cast drops fractions each frame: an int counter plus 16.7 elapsed
					// gains only 16.
					lRunCountDownFlag=(int)(lRunCountDownFlag+RunV.gTimeElapsed);
					if(lRunCountDownFlag>=500)
					{
						lGateDelateOK=true;
						gGateObject.GetComponent<Animation>().Stop();
						gGateObject.GetComponent<Animation>().Play("OpenGate");
						if(SystemInfo.supportsGyroscope)
						{
							// Keeps the gravity x at the moment the gate opens as the gyro's
							// reference center.
							lGryoCenter=Input.gyro.gravity.x;
						}
						RunV.gRacStatus=8;
					}
				}
			break;

			case 8:
				if(!RunV.gGateOpen)
				{
					RunV.gGateOpen=true;
				}
				lGetOnlineValue=false;
				// The horse at sort position 1 leads these tests. With a controlling view and
				// lFinishRace, the whole rest of the race runs within this call. The loop ends
				// only when one of the step calls sets status 9.
				if(RunV.gRacControlView && !RunV.gRacReplayMode && lFinishRace && RunV.gRacRunHor[RunV.gRacRunSortHor[1]]>0)
				{
					for(;RunV.gRacStatus!=9;)
					{
						// Replay data is stored only after the leader passes gRacLastDistance[2].
						if(RunV.gRacRunHor[RunV.gRacRunSortHor[1]]>RunV.gRacLastDistance[2])
						{
							RunF.StoreReplayStr();
						}
						StartCalRunning();
						lGetOnlineValue=true;
						RunF.CalRacTime(0);
						RunF.SortHorse();
					}
				}
				else if(!RunV.gRacControlView && lLast400 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]]>0 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]]<RunV.gRacRunDistance[4])
				{
					if(!lConfirmQuit)
					{
						for(;RunV.gRacRunHor[RunV.gRacRunSortHor[1]]<RunV.gRacRunDistance[4];)
						{
							StartCalRunning();
							lGetOnlineValue=true;
							RunF.CalRacTime(0);
							RunF.SortHorse();
						}
					}
				}
				else if(!lConfirmQuit)
				{
					// Normal play runs fixed steps of 45 and carries the remainder. For example,
					// 30 left over plus 70 elapsed gives 100, which runs two steps and leaves 10.
					lRunInterval+=RunV.gTimeElapsed;
					while(lRunInterval>=45 && RunV.gRacStatus!=9)
					{
						lRunInterval-=45;
						if(RunV.gRacRunHor[RunV.gRacRunSortHor[1]]>RunV.gRacLastDistance[2])
						{
							RunF.StoreReplayStr();
						}
						StartCalRunning();
						lGetOnlineValue=true;
						RunF.CalRacTime(0);
						RunF.SortHorse();
					}
				}
			break;

			case 9:
				// Runs on every call while status stays 9.
				SoundF.StopAllSound();
				ReadyReplay();
			break;
		}
	}
	else if(RunV.gRacMode==2)
	{
		k= RunV.gRacStatus;
		switch(k)
		{
			case 8:
				lRunInterval+=RunV.gTimeElapsed;
				// The first step uses lRunReplyInterval as set elsewhere; after any step it
				// becomes 45. Leftover time carries over as in live mode.
				while(lRunInterval>=lRunReplyInterval)
				{
					lRunInterval-=lRunReplyInterval;
					getReplayRunningValue();
lRunReplyInterval=45;
					RunF.SortHorse();
				}
			break;
		}
	}
}

/// <summary>
/// Three modes. lCamOnly reads lHorseHor with the lateral offset taken from the horse and stores no
/// position. lCalPosOnly takes the given values and writes lCCNewLookAt. Otherwise the horse's own
/// run data goes into lHorsePos and lHorseRot. lRDiff8 is the distance along the track, lRDiff9 the
/// lateral offset, lRDiff1 the result position and lRDiff3 the heading in degrees.
/// </summary>
virtual	public	void	CalActualHorPosition(int	lHorse,bool	lCamOnly,float	lHorseHor,float	lHorseVer,bool	lCalPosOnly,float	lPosHor,float	lPosVer)
{
	Vector3	lRDiff1;
	float		lRDist;
	int		i;
	int		k;
	float		lRDiff3;
	float		lRDiff4;
	float		lRDiff5;
	float		lRDiff6;
	float		lRDiff7;
	float		lRDiff8;
	float		lRDiff9;
	int		lRDiff10;
	int		lRDiff11;


	lRDiff1=Vector3.zero;
	lRDiff3=0;
	lRDiff8=0;
	lRDiff9=0;
	lRDiff10=0;
	if(lCamOnly)
	{
		lRDiff8=lHorseHor;
		if(lHorse==0)
		{
			// With horse 0, the offset comes from the first horse whose stand number is 7. If none
			// matches, it stays 0.
			for(lRDiff11=1;lRDiff11<=RaceF.gNoofRacingHorse;lRDiff11++)
			{
				if(RunV.gRacRunStandNo[lRDiff11]==7)
				{
					lRDiff9=RunV.gRacRunVer[lRDiff11]+RunV.gRunHorseActualHeight/2f;
					break;
				}
			}
		}
		else
		{
			lRDiff9=RunV.gRacRunVer[lHorse]+RunV.gRunHorseActualHeight/2f;
		}
	}
	else if(lCalPosOnly)
	{
		lRDiff8=lPosHor;
		lRDiff9=lPosVer;
	}
	else
	{
		// Distances are stored ×100. Until within 10 of the race distance, for example below
		// 119000 for 1200, the drawn spot trails the run value by 215; after that gRacRunActualHor
		// is used.
		if(RunV.gRacRunHor[lHorse]<(RunV.gRacDistance - 10)*100)
		{
			lRDiff8=(RunV.gRacRunHor[lHorse]-215);
		}
		else
		{
			lRDiff8=(RunV.gRacRunActualHor[lHorse]);
		}
		// The lateral offset is the vertical run value plus half the horse's height.
		lRDiff9=(RunV.gRacRunVer[lHorse]+RunV.gRunHorseActualHeight/2f);
	}

	i=RunV.gRacLand;
	switch(i)
	{
		case 1:
			// Past the finish plus 5000, the gate is hidden and the horse follows a runoff turn
			// and then a straight back.
			if(lRDiff8>(RunV.gRacDistance*100+5000))
			{
				lGateHide=true;
				if(lRDiff8<=(RunV.gRacDistance*100+5000+RunV.gRunGrassHalfRoundLenght))
				{
					// A lane out by offset d around a half circle is longer by d·π, so the arc is
					// stretched by (L+dπ)/L. The angle is arc/(2πr)·360, where r is the lane
					// start's distance from lOrigin2. An arc of πr/2 gives 90°.
					lRDist=(float)(lRDiff8-(RunV.gRacDistance*100+5000))*(RunV.gRunGrassHalfRoundLenght+lRDiff9*RunV.gPI)/RunV.gRunGrassHalfRoundLenght;
					lRDiff4=0;
					lRDiff5=Vector2.Distance(new Vector2(31782.4f+lRDiff9,105000),new Vector2(lOrigin2.x,lOrigin2.z));
					lRDiff6=lRDist/(2*RunV.gPI*lRDiff5)*360;
					lRDiff4+=lRDiff6;
					lRDiff7=lRDiff4-Mathf.Floor(lRDiff4);
					// Keeps the angle within one turn but keeps its fraction, e.g. 370.25 becomes
					// 10.25.
					lRDiff4=Mathf.Floor(lRDiff4)%360+lRDiff7;
					// At angle 0, sin 90°=1 and cos 90°=0, so the point is r to the -x side of the
					// center. The heading faces along the turn at angle+180.
					lRDiff1.x=lOrigin2.x-lRDiff5*Mathf.Sin((lRDiff4+90)/180*RunV.gPI);
					lRDiff1.z=lOrigin2.z-lRDiff5*Mathf.Cos((lRDiff4+90)/180*RunV.gPI);
					lRDiff3=lRDiff4+180;

					if(!lCamOnly)
					{
						lRDiff10=1;
					}
				}
				else
				{
					lRDiff1.x=(31782.4f+lRDiff9);
					lRDiff1.y=0;
					lRDiff1.z=(55000+((RunV.gRacDistance*100+5000+RunV.gRunGrassHalfRoundLenght+50000)-lRDiff8));
					lRDiff3=0;
					if(!lCamOnly)
					{
						lRDiff10=2;
					}
				}
			}
			else
			{
				// The 1000 race uses a single straight at x 2980-offset, with z equal to the
				// distance.
				k=(int)RunV.gRacDistance;
				switch(k)
				{
					case 1000:
						lRDiff1.x=2980-(lRDiff9);
						lRDiff1.y=0;
						lRDiff1.z=(lRDiff8);
						lRDiff3=180f;
						break;

					case 1200:
					case 1400:
					case 1600:
					case 1800:
					case 2000:
					case 2200:
					case 2400:
						// gRacRoundDistance[1..4] split the course into segments. Past [4] is the
						// final straight from z 55000. For races of 2000 or more, the first
						// straight ends at z 105000 at [1], and the first turn around lOrigin2
						// runs up to [2]. The straight at x 31782.4+offset runs down to [3], and
						// the turn around lOrigin1 runs from [3] to [4].
						if(lRDiff8>RunV.gRacRoundDistance[4])
						{
							lRDiff1.x=(2980-(lRDiff9));
							lRDiff1.y=0;
							lRDiff1.z=(55000+(lRDiff8-RunV.gRacRoundDistance[4]));
							lRDiff3=180;
							if(!lCamOnly)
							{
								lRDiff10=2;
							}
						}
						else if(lRDiff8<RunV.gRacRoundDistance[3])
						{
							// Shorter races skip the first straight and turn, so any distance
							// below [3] lands on the x 31782.4 straight.
							if(RunV.gRacDistance>=2000 && lRDiff8<RunV.gRacRoundDistance[1])
							{
								lRDiff1.x=(2980-(lRDiff9));
								lRDiff1.y=0;
								lRDiff1.z=(105000-(RunV.gRacRoundDistance[1]-lRDiff8));
								lRDiff3=180;
							}
							else if(RunV.gRacDistance>=2000 && lRDiff8<=RunV.gRacRoundDistance[2])
							{
								lRDist=(float)(lRDiff8-RunV.gRacRoundDistance[1])*(RunV.gRunGrassHalfRoundLenght+lRDiff9*RunV.gPI)/RunV.gRunGrassHalfRoundLenght;
								lRDiff4=0;
								lRDiff5=Vector2.Distance(new Vector2(31782.4f+lRDiff9,105000),new Vector2(lOrigin2.x,lOrigin2.z));
								lRDiff6=lRDist/(2*RunV.gPI*lRDiff5)*360;
								lRDiff4+=lRDiff6;
								lRDiff7=lRDiff4-Mathf.Floor(lRDiff4);
								lRDiff4=Mathf.Floor(lRDiff4)%360+lRDiff7;
								lRDiff1.x=lOrigin2.x-lRDiff5*Mathf.Sin((lRDiff4+90)/180*RunV.gPI);
								lRDiff1.z=lOrigin2.z-lRDiff5*Mathf.Cos((lRDiff4+90)/180*RunV.gPI);
								lRDiff1.y=0;
								lRDiff3=lRDiff4+180;

								if(!lCamOnly)
								{
									lRDiff10=1;
								}
							}
							else
							{
								lRDiff1.x=(31782.4f+lRDiff9);
								lRDiff1.y=0;
								lRDiff1.z=(55000+(RunV.gRacRoundDistance[3]-lRDiff8));
								lRDiff3=0;
								if(!lCamOnly)
								{
									lRDiff10=2;
								}
							}
						}
						else
						{
							lRDist=(float)(lRDiff8-RunV.gRacRoundDistance[3])*(RunV.gRunGrassHalfRoundLenght+lRDiff9*RunV.gPI)/RunV.gRunGrassHalfRoundLenght;
							lRDiff4=0;
							lRDiff5=Vector2.Distance(new Vector2(31782.4f+lRDiff9,55000),new Vector2(lOrigin1.x,lOrigin1.z));
							lRDiff6=lRDist/(2*RunV.gPI*lRDiff5)*360;
							lRDiff4+=lRDiff6;
							lRDiff7=lRDiff4-Mathf.Floor(lRDiff4);
							lRDiff4=Mathf.Floor(lRDiff4)%360+lRDiff7;
							// This turn uses a -90 phase, and the heading equals the angle with no
							// 180 added, so the horse faces the other way from the first turn.
							lRDiff1.x=lOrigin1.x-lRDiff5*Mathf.Sin((lRDiff4-90)/180*RunV.gPI);
							lRDiff1.z=lOrigin1.z-lRDiff5*Mathf.Cos((lRDiff4-90)/180*RunV.gPI);
							lRDiff1.y=0;
							lRDiff3=lRDiff4;

							if(!lCamOnly)
							{
								lRDiff10=1;
							}
						}
					break;
				}
			}
			break;

		// Dirt follows the same layout with its own constants. The runoff starts at +4500, the
		// turns use lOrigin4 and lOrigin3, and the first straight and turn have no 2000 limit.
		case 3:
			if(lRDiff8>(RunV.gRacDistance*100+4500))
			{
				lGateHide=true;
				if(lRDiff8<=(RunV.gRacDistance*100+4500+RunV.gRunDirtHalfRoundLenght))
				{
					lRDist=(float)(lRDiff8-(RunV.gRacDistance*100+4500))*(RunV.gRunDirtHalfRoundLenght+lRDiff9*RunV.gPI)/RunV.gRunDirtHalfRoundLenght;
					lRDiff4=0;
					lRDiff5=Vector2.Distance(new Vector2(27625.0f+lRDiff9,104500),new Vector2(lOrigin4.x,lOrigin4.z));
					lRDiff6=lRDist/(2*RunV.gPI*lRDiff5)*360;
					lRDiff4+=lRDiff6;
					lRDiff7=lRDiff4-Mathf.Floor(lRDiff4);
					lRDiff4=Mathf.Floor(lRDiff4)%360+lRDiff7;
					lRDiff1.x=lOrigin4.x-lRDiff5*Mathf.Sin((lRDiff4+90)/180*RunV.gPI);
					lRDiff1.z=lOrigin4.z-lRDiff5*Mathf.Cos((lRDiff4+90)/180*RunV.gPI);
					lRDiff1.y=0;
					lRDiff3=lRDiff4+180;

					if(!lCamOnly)
					{
						lRDiff10=1;
					}
				}
				else
				{
					lRDiff1.x=(27625.0f+lRDiff9);
					lRDiff1.y=0;
					lRDiff1.z=(55500+((RunV.gRacDistance*100+4500+RunV.gRunDirtHalfRoundLenght+49000)-lRDiff8));
					lRDiff3=0;
					if(!lCamOnly)
					{
						lRDiff10=2;
					}
				}
			}
			else if(lRDiff8>RunV.gRacRoundDistance[4])
			{
				lRDiff1.x=(7137-(lRDiff9));
				lRDiff1.y=0;
				lRDiff1.z=(55500+(lRDiff8-RunV.gRacRoundDistance[4]));
				lRDiff3=180;
				if(!lCamOnly)
				{
					lRDiff10=2;
				}
			}
			else if(lRDiff8<RunV.gRacRoundDistance[3])
			{
				if(lRDiff8<RunV.gRacRoundDistance[1])
				{
					lRDiff1.x=(7137-(lRDiff9));
					lRDiff1.y=0;
					lRDiff1.z=(104500-(RunV.gRacRoundDistance[1]-lRDiff8));
					lRDiff3=180;
				}
				else if(lRDiff8<=RunV.gRacRoundDistance[2])
				{
					lRDist=(float)(lRDiff8-RunV.gRacRoundDistance[1])*(RunV.gRunDirtHalfRoundLenght+lRDiff9*RunV.gPI)/RunV.gRunDirtHalfRoundLenght;
					lRDiff4=0;
					lRDiff5=Vector2.Distance(new Vector2(27625+lRDiff9,104500),new Vector2(lOrigin4.x,lOrigin4.z));
					lRDiff6=lRDist/(2*RunV.gPI*lRDiff5)*360;
					lRDiff4+=lRDiff6;
					lRDiff7=lRDiff4-Mathf.Floor(lRDiff4);
					lRDiff4=Mathf.Floor(lRDiff4)%360+lRDiff7;
					lRDiff1.x=lOrigin4.x-lRDiff5*Mathf.Sin((lRDiff4+90)/180*RunV.gPI);
					lRDiff1.z=lOrigin4.z-lRDiff5*Mathf.Cos((lRDiff4+90)/180*RunV.gPI);
					lRDiff1.y=0;
					lRDiff3=lRDiff4+180;

					if(!lCamOnly)
					{
						lRDiff10=1;
					}
				}
				else
				{
					lRDiff1.x=(27625+lRDiff9);
					lRDiff1.y=0;
					lRDiff1.z=(55500+(RunV.gRacRoundDistance[3]-lRDiff8));
					lRDiff3=0;
					if(!lCamOnly)
					{
						lRDiff10=2;
					}
				}
			}
			else
			{
				lRDist=(float)(lRDiff8-RunV.gRacRoundDistance[3])*(RunV.gRunDirtHalfRoundLenght+lRDiff9*RunV.gPI)/RunV.gRunDirtHalfRoundLenght;
				lRDiff4=0;
				lRDiff5=Vector2.Distance(new Vector2(27625+lRDiff9,55500),new Vector2(lOrigin3.x,lOrigin3.z));
				lRDiff6=lRDist/(2*RunV.gPI*lRDiff5)*360;
				lRDiff4+=lRDiff6;
				lRDiff7=lRDiff4-Mathf.Floor(lRDiff4);
				lRDiff4=Mathf.Floor(lRDiff4)%360+lRDiff7;
				lRDiff1.x=lOrigin3.x-lRDiff5*Mathf.Sin((lRDiff4-90)/180*RunV.gPI);
				lRDiff1.z=lOrigin3.z-lRDiff5*Mathf.Cos((lRDiff4-90)/180*RunV.gPI);
				lRDiff1.y=0;
				lRDiff3=lRDiff4;

				if(!lCamOnly)
				{
					lRDiff10=1;
				}
			}
			break;
	}

	if(lCamOnly)
	{

	}
	else if(lCalPosOnly)
	{
		// Camera-only calls compute the point but discard it; only the look-at mode writes it
		// here.
		lCCNewLookAt.x=lRDiff1.x;
		lCCNewLookAt.y=lRDiff1.y;
		lCCNewLookAt.z=lRDiff1.z;
	}
	else
	{
		lHorsePos[lHorse].x=lRDiff1.x;
		lHorsePos[lHorse].y=lRDiff1.y;
		lHorsePos[lHorse].z=lRDiff1.z;
		// Only x, y, z of the position and the y rotation are written. The model yaw is the track
		// heading minus 90.
		lHorseRot[lHorse].y=lRDiff3-90;
	}
	// Both tilt updates run in every mode for index lHorse, including index 0 in camera-only
	// calls.
	HorseTurnRoundChangeRotZ(lHorse);

	HorseBoomRotZ(lHorse);
}

/// <summary>
/// On a turn, as CheckisRound reports it, the Z lean moves toward -3 at 0.02 per elapsed unit;
/// otherwise it eases back to 0. With 50 elapsed, it moves 1 per call and reaches -3 after three
/// calls.
/// </summary>
virtual	public	void	HorseTurnRoundChangeRotZ(int	lHorseNo)
{
	if(RunF.CheckisRound(RunV.gRacRunHor[lHorseNo])>0)
	{
		if(lHorseRoundRotZ[lHorseNo]>-3)
		{
			lHorseRoundRotZ[lHorseNo]=lHorseRoundRotZ[lHorseNo]-10*RunV.gTimeElapsed*0.002f;
			if(lHorseRoundRotZ[lHorseNo]<-3)
			{
				lHorseRoundRotZ[lHorseNo]=-3;
			}
		}
	}
	else
	{
		if(lHorseRoundRotZ[lHorseNo]<0)
		{
			lHorseRoundRotZ[lHorseNo]=lHorseRoundRotZ[lHorseNo]+10*RunV.gTimeElapsed*0.002f;
			if(lHorseRoundRotZ[lHorseNo]>0)
			{
				lHorseRoundRotZ[lHorseNo]=0;
			}
		}
	}
}

/// <summary>
/// While either boom counter is positive, the tilt swings between -0.5 and 0.5 at 0.03 per elapsed
/// unit. lHorseLRBoomMoveZ is 0 when idle, 1 when rising and 2 when falling. A right boom starts
/// the swing rising and a left one starts it falling. After the counters run out, the tilt eases to
/// 0. With 20 elapsed a step is 0.6, so it clamps and reverses on every call.
/// </summary>
virtual	public	void	HorseBoomRotZ(int	lHorseNo)
{
	if(RunV.gRacRunCamRightBoom[lHorseNo]+RunV.gRacRunCamLeftBoom[lHorseNo]>0)
	{
		if(lHorseLRBoomMoveZ[lHorseNo]==0)
		{
			if(RunV.gRacRunCamRightBoom[lHorseNo]>0)
			{
				lHorseLRBoomMoveZ[lHorseNo]=1;
			}
			else
			{
				lHorseLRBoomMoveZ[lHorseNo]=2;
			}
			lHorseLRBoomRotZ[lHorseNo]=0;
		}

		if(lHorseLRBoomMoveZ[lHorseNo]==1)
		{
			lHorseLRBoomRotZ[lHorseNo]=lHorseLRBoomRotZ[lHorseNo]+30*RunV.gTimeElapsed*0.001f;
			if(lHorseLRBoomRotZ[lHorseNo]>=0.5f)
			{
				lHorseLRBoomRotZ[lHorseNo]=0.5f;
				lHorseLRBoomMoveZ[lHorseNo]=2;
			}
		}
		else if(lHorseLRBoomMoveZ[lHorseNo]==2)
		{
			lHorseLRBoomRotZ[lHorseNo]=lHorseLRBoomRotZ[lHorseNo]-30*RunV.gTimeElapsed*0.001f;
			if(lHorseLRBoomRotZ[lHorseNo]<=-0.5f)
			{
				lHorseLRBoomRotZ[lHorseNo]=-0.5f;
				lHorseLRBoomMoveZ[lHorseNo]=1;
			}
		}
		
		// The counters count calls, not time. The right counter drains first, then the left.
		if(RunV.gRacRunCamRightBoom[lHorseNo]>0)
		{
			RunV.gRacRunCamRightBoom[lHorseNo]=RunV.gRacRunCamRightBoom[lHorseNo]-1;
		}
		else if(RunV.gRacRunCamLeftBoom[lHorseNo]>0)
		{
			RunV.gRacRunCamLeftBoom[lHorseNo]=RunV.gRacRunCamLeftBoom[lHorseNo]-1;
		}
	}
	else
	{
		lHorseLRBoomMoveZ[lHorseNo]=0;
		if(lHorseLRBoomRotZ[lHorseNo]>0)
		{
			lHorseLRBoomRotZ[lHorseNo]=lHorseLRBoomRotZ[lHorseNo]-30*RunV.gTimeElapsed*0.001f;
			if(lHorseLRBoomRotZ[lHorseNo]<=0)
			{
				lHorseLRBoomRotZ[lHorseNo]=0;
			}
		}
		else if(lHorseLRBoomRotZ[lHorseNo]<0)
		{
			lHorseLRBoomRotZ[lHorseNo]=lHorseLRBoomRotZ[lHorseNo]+30*RunV.gTimeElapsed*0.001f;
			if(lHorseLRBoomRotZ[lHorseNo]>=0)
			{
				lHorseLRBoomRotZ[lHorseNo]=0;
			}
		}
	}
}

}
