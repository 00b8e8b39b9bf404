/*
 * Advances one horse by one tick of the race, keeping all state in the per-horse arrays of RunV
 * and leaving the speed, power and collision rules to RunF. When the horse's countdown
 * gRacRunRemindCount is zero, it plans a new segment. RunF.ComputerControl_New or the queued
 * action code ("1" to "6") changes speed, top power and the pending sideways distance, and
 * repeated codes form two- and three-step combos. The speed that results is then split into
 * per-tick forward steps over gRacRunCount ticks. Every tick spends one share of the planned
 * forward and sideways distance and lowers the countdown, so the next plan starts when it reaches
 * zero again.
 */
using UnityEngine;
using Boo.Lang;

public partial class MainF : MonoBehaviour {

	/// <summary>
	/// Called once per tick for each horse number; lHorseNo indexes every RunV per-horse array used
	/// here.
	/// </summary>
	public virtual void getHorsePosition( int lHorseNo){
		
		// Per-tick distances passed to HorseFrontMove and HorseLeftMove/HorseRightMove; lSideMove
		// first holds the planned sideways total inside the "2" and "3" cases.
		int lFrontMove 					= 0;
		int lSideMove 					= 0;
							
		int lSpeedLimit 					= 0;

		GateHide();
		
		// lisRound is a class field, not a local, so it is recomputed from the current position on
		// every tick and stays visible to the rest of MainF after this call.
		lisRound 				= false; 
		if( RunF.CheckisRound( RunV.gRacRunHor[lHorseNo]) > 0){
			 lisRound = true;
		}


		// Planning happens only when the countdown has run out; on all other ticks control skips
		// straight to spending the stored shares below.
		if( RunV.gRacRunRemindCount[lHorseNo] == 0){
			RunV.gRacRunRemindLeft[lHorseNo] 	= 0 ;
			RunV.gRacRunRemindRight[lHorseNo] 	= 0;
			// The user-control flags are cleared on each plan, so they are true only when this
			// plan's action was a side move; they are later passed to the move call only on the
			// planning tick.
			RunV.gRacRunRemindLeftUserControl[lHorseNo]= false;
			RunV.gRacRunRemindRightUserControl[lHorseNo]= false;
			RunV.gRacRunLeftBoom[lHorseNo] 		= 0;
			RunV.gRacRunRightBoom[lHorseNo]		= 0;	
			
			// Computer-controlled horses always get an action from ComputerControl_New; a user
			// horse with no queued action gets one too, with the last argument set to true.
			if( RunV.gRacComputerControl[lHorseNo]){
				RunF.ComputerControl_New(lHorseNo,lisRound,false);
			}else if(RunV.gRacUserAction[lHorseNo] == "") {
				RunF.ComputerControl_New(lHorseNo,lisRound,true);
			}
			
			// Past gRacDistance * 100 + 5000 the horse only brakes by 60, and no queued action is
			// processed.
			if (RunV.gRacRunHor[lHorseNo] < (RunV.gRacDistance * 100) + 5000){
				// With no current power or top power left the horse brakes by 100, and the queued
				// action is neither processed nor cleared.
				if ((RunV.gRacRunCurPower[lHorseNo] <= 0) || (RunV.gRacRunCurTopPower[lHorseNo] <= 0)) {
					RunF.ReduceSpeed(lHorseNo,100);
				} else {
					// Only the last two characters of the queued action are kept, so "155" becomes
					// "55" and the combo checks below see that pair.
					RunV.gRacUserAction[lHorseNo]  = PubF.Right(RunV.gRacUserAction[lHorseNo],2);
					RunV.gRacRunImageNo[lHorseNo] = RunV.gRacRunImageNo[lHorseNo];
					// The image number is reset to 0 on each plan; the action cases below set it
					// again.
					if (RunV.gRacRunImageNo[lHorseNo] > 0){
						RunV.gRacRunImageNo[lHorseNo] = 0;
					}	
					// Before gRacLastDistance[3], gRacUserLastClick records recent presses of
					// "5"/"6", and an idle plan adds a space. For example, the plans "5", idle,
					// "5", idle give "5 5 ", and the next idle plan turns that into a synthesized
					// "5" action and clears the record.
					if (RunV.gRacRunHor[lHorseNo] < RunV.gRacLastDistance[3]){
						if (PubF.Left(RunV.gRacUserAction[lHorseNo],1) == "") {
							if (PubF.Right(RunV.gRacUserLastClick[lHorseNo],4) == "5 5 " ){
								RunV.gRacUserAction[lHorseNo] 	= "5";
								RunV.gRacUserLastClick[lHorseNo]	= "";			
							} else if (PubF.Right(RunV.gRacUserLastClick[lHorseNo],4) == "6 6 " ){
								RunV.gRacUserAction[lHorseNo] 	= "6";
								RunV.gRacUserLastClick[lHorseNo]	= "";			
							} else if (PubF.Right(RunV.gRacUserLastClick[lHorseNo],4) == "5555" ){
								RunV.gRacUserAction[lHorseNo] 	= "5";
								RunV.gRacUserLastClick[lHorseNo]	= "";			
							} else if (PubF.Right(RunV.gRacUserLastClick[lHorseNo],4) == "6666" ){
								RunV.gRacUserAction[lHorseNo] 	= "6";
								RunV.gRacUserLastClick[lHorseNo]	= "";			
							} else {
								RunV.gRacUserLastClick[lHorseNo] = RunV.gRacUserLastClick[lHorseNo] + " ";
							}
						} else if (PubF.Left(RunV.gRacUserAction[lHorseNo],2) == "55"){
							RunV.gRacUserLastClick[lHorseNo] = RunV.gRacUserLastClick[lHorseNo] + "55";
						} else if (PubF.Left(RunV.gRacUserAction[lHorseNo],2) == "66"){
							RunV.gRacUserLastClick[lHorseNo] = RunV.gRacUserLastClick[lHorseNo] + "66";									
						} else if (PubF.Left(RunV.gRacUserAction[lHorseNo],1) == "5"){
							RunV.gRacUserLastClick[lHorseNo] = RunV.gRacUserLastClick[lHorseNo] + "5";			
						} else if (PubF.Left(RunV.gRacUserAction[lHorseNo],1) == "6"){
							RunV.gRacUserLastClick[lHorseNo] = RunV.gRacUserLastClick[lHorseNo] + "6";			
						} else {
							RunV.gRacUserLastClick[lHorseNo] = "";								
						}	
						// Trimming to the last four characters keeps the record exactly as long as
						// the patterns compared above.
						RunV.gRacUserLastClick[lHorseNo] = PubF.Right(RunV.gRacUserLastClick[lHorseNo],4);
					}
					
					// The first character picks the action; lTempAction joins the previous combo
					// tier with the new action, so the tail checks escalate with repeats.
					switch (	PubF.Left(RunV.gRacUserAction[lHorseNo],1) 	) {
						case "" :
							// A blank previous tier stops a later press from forming a combo with
							// a press made before this idle plan.
							RunV.gRacUserActionPrev[lHorseNo] = " ";
							// End Case
							break;
						case "1" :	
							// Up
							lWinAction 		= false;
							// For example, previous tier "11" plus action "1" gives "111"; once at
							// "111", further presses still end in "111", so the top tier holds.
							lTempAction 	= RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
							// lWinAction was set to false just above, so this branch always runs.
							if (lWinAction == false) {
									// The speed ceiling lSpeedLimit grows through the race: max - 100 before
									// gRacRunDistance[4], max - 50 between, and the full max once
									// past gRacRunDistance[1].
									if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {				
										lSpeedLimit 	= RunV.gRacRunCurMaxSpeed[lHorseNo] - 100;
									} else if (RunV.gRacRunHor[lHorseNo] > RunV.gRacRunDistance[1]) {
										lSpeedLimit	= RunV.gRacRunCurMaxSpeed[lHorseNo];
									} else {
										lSpeedLimit   = RunV.gRacRunCurMaxSpeed[lHorseNo] - 50;
									}										
									// Each higher tier adds more speed under the same ceiling and
									// costs top power equal to the speed it adds, except the
									// single press, which adds 3 and costs 5.
									if (PubF.Right(lTempAction,3) == "111"){					
										RunV.gRacRunImageNo[lHorseNo] = 3;										
										RunF.AddSpeed(lHorseNo,30,lSpeedLimit);
										RunF.ReduceTopPower(lHorseNo,30);
										RunV.gRacUserActionPrev[lHorseNo] 	= "111";						
									} else if (PubF.Right(lTempAction,2) == "11") {
										// The two-press tier shows image 3 only up to
										// gRacFirstDistance[1] and image 2 after it.
										if (RunV.gRacRunHor[lHorseNo] <= RunV.gRacFirstDistance[1]) {				
											RunV.gRacRunImageNo[lHorseNo] = 3;
										} else {
											RunV.gRacRunImageNo[lHorseNo] = 2;
										}									
										RunF.AddSpeed(lHorseNo,15,lSpeedLimit);
										RunF.ReduceTopPower(lHorseNo,15);
										RunV.gRacUserActionPrev[lHorseNo] 	= "11";	
									} else {
										RunV.gRacRunImageNo[lHorseNo] 		= 2;
										RunF.AddSpeed(lHorseNo,3,lSpeedLimit);
										RunF.ReduceTopPower(lHorseNo,5);
										RunV.gRacUserActionPrev[lHorseNo] 	= "1";		
									}								
							}
							// End Case
							break;
						case "2" :
							// Left
							RunV.gRacRunRemindLeftUserControl[lHorseNo] = true;
							lTempAction 	= RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
							// Left step size lSideMove (80/100/120 by combo) is largest past
							// gRacRoundDistance[4] and smallest on a straight; on a bend
							// (lisRound) it is in between.
							if (PubF.Right(lTempAction,3) == "222"){
								RunV.gRacRunImageNo[lHorseNo] = 6;										
								if(RunV.gRacRunHor[lHorseNo] > RunV.gRacRoundDistance[4]) {
									lSideMove= 120;
								} else if(lisRound){
									lSideMove = 100;
								} else {
									lSideMove = 80;
								}		
								
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "222";
							} else if (PubF.Right(lTempAction,2) == "22") {									
								RunV.gRacRunImageNo[lHorseNo] = 6;																		
								if(RunV.gRacRunHor[lHorseNo] > RunV.gRacRoundDistance[4]) {
									lSideMove= 100;
								} else if(lisRound) {
									lSideMove = 80;
								} else {
									lSideMove = 60;
								}		
								
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "22";
							} else {
								RunV.gRacRunImageNo[lHorseNo] = 5;										
								if(RunV.gRacRunHor[lHorseNo] > RunV.gRacRoundDistance[4]) {
									lSideMove= 80;
								} else if(lisRound) {
									lSideMove = 60;
								} else {
									lSideMove = 40;
								}		
								
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "2";	
							}										
							RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + lSideMove;
							// The boom value is how much of the requested step CheckLeftHorse did
							// not return. For example, a step of 100 with a result of 70 gives 30,
							// which maps to 4 below.
							RunV.gRacRunLeftBoom[lHorseNo] = lSideMove - RunF.CheckLeftHorse(lHorseNo,lSideMove); 
				
							// The checks run in order, so the shared edges go to the lower bucket:
							// 20 gives 2, 40 gives 4 and 60 gives 6. Anything under 10 gives 0.
							if (RunV.gRacRunLeftBoom[lHorseNo] >= 10 && RunV.gRacRunLeftBoom[lHorseNo] <= 20) {
								RunV.gRacRunLeftBoom[lHorseNo] 	= 2;
							} else if (RunV.gRacRunLeftBoom[lHorseNo] >= 20 && RunV.gRacRunLeftBoom[lHorseNo] <= 40) {
								RunV.gRacRunLeftBoom[lHorseNo] 	= 4;
							} else if (RunV.gRacRunLeftBoom[lHorseNo] >= 40 && RunV.gRacRunLeftBoom[lHorseNo] <= 60) {
								RunV.gRacRunLeftBoom[lHorseNo] 	= 6;
							} else if (RunV.gRacRunLeftBoom[lHorseNo] > 60) {
								RunV.gRacRunLeftBoom[lHorseNo] 	= 8;
							} else {
								RunV.gRacRunLeftBoom[lHorseNo] 	= 0;
							}		
							
							// A sideways move near the top speed (within 40 of gRacRunCurMaxSpeed)
							// also brakes by 5.
							if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo]  - 40) {
								RunF.ReduceSpeed(lHorseNo,5);
							}
														
							// End Case
							break;
						case "3" :
							// Right
							RunV.gRacRunRemindRightUserControl[lHorseNo] = true;
							lTempAction 	= RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
							// The right-hand table is not a mirror of the left: the largest steps
							// come before gRacRoundDistance[3], and on a bend the steps are
							// smaller than on a straight.
							if (PubF.Right(lTempAction,3) == "333"){
								RunV.gRacRunImageNo[lHorseNo] = 8;
								if(RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[3]) {
									lSideMove= 120;
								} else if(lisRound) {
									lSideMove = 80;
								} else {
									lSideMove = 100;
								}		
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "333";
							} else if (PubF.Right(lTempAction,2) == "33") {									
								RunV.gRacRunImageNo[lHorseNo] = 8;																		
								if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[3]) {
									lSideMove= 100;
								} else if(lisRound){
									lSideMove = 60;
								} else {
									lSideMove = 80;
								}		
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "33";
							} else {
								RunV.gRacRunImageNo[lHorseNo] = 7;										
								if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRoundDistance[3]) {
									lSideMove= 80;
								} else if(lisRound){
									lSideMove = 40;
								} else {
									lSideMove = 60;
								}		
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "3";	
							}										
							// The step adds to the pending right distance; the shortfall from
							// CheckRightHorse is put into buckets the same way as on the left.
							RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + lSideMove;
							RunV.gRacRunRightBoom[lHorseNo] = lSideMove - RunF.CheckRightHorse(lHorseNo,lSideMove);
							if (RunV.gRacRunRightBoom[lHorseNo] >= 10 && RunV.gRacRunRightBoom[lHorseNo] <= 20) {
								RunV.gRacRunRightBoom[lHorseNo] 	= 2;
							} else if (RunV.gRacRunRightBoom[lHorseNo] >= 20 && RunV.gRacRunRightBoom[lHorseNo] <= 40) {
								RunV.gRacRunRightBoom[lHorseNo] 	= 4;
							} else if (RunV.gRacRunRightBoom[lHorseNo] >= 40 && RunV.gRacRunRightBoom[lHorseNo] <= 60) {
								RunV.gRacRunRightBoom[lHorseNo] 	= 6;
							} else if (RunV.gRacRunRightBoom[lHorseNo] > 60) {
								RunV.gRacRunRightBoom[lHorseNo] 	= 8;
							} else {
								RunV.gRacRunRightBoom[lHorseNo] 	= 0;
							}		
														
							if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo]  - 40) {
								RunF.ReduceSpeed(lHorseNo,5);
							}														
							// End Case
							break;
						case "4" :
														
							// Down
							lWinAction 		= false;
							// Before gRacLastDistance[1], "4" only brakes; the finish-action
							// checks below are skipped.
							if (RunV.gRacRunHor[lHorseNo] < RunV.gRacLastDistance[1]) {				
								 // do nothing
							} else if (PubF.Right(RunV.gRacUserActionClick[lHorseNo],2) == "55") {
								if (RunF.SortHorseHOR(lHorseNo) == 1) {
									RunV.gRacRunActionFinishNo[lHorseNo]  	= 9993;
									RunV.gRacRandomWinAction			  	= true;
									lWinAction							 	= true;
								}									
							} else if (PubF.Right(RunV.gRacUserActionClick[lHorseNo],2) == "66") {	
								if (RunF.SortHorseHOR(lHorseNo) == 1) {
									RunV.gRacRunActionFinishNo[lHorseNo]  	= 9994;		
									RunV.gRacRandomWinAction			  	= true;								
									lWinAction							 	= true;
								}									
							} else if (PubF.Right(RunV.gRacUserActionClick[lHorseNo],2) == "56") {	
								if (RunF.SortHorseHOR(lHorseNo) == 1) {
									RunV.gRacRunActionFinishNo[lHorseNo]  	= 9995;		
									RunV.gRacRandomWinAction			  	= true;								
									lWinAction							 	= true;
								}									
							} else if (PubF.Right(RunV.gRacUserActionClick[lHorseNo],2) == "65") {	
								if (RunF.SortHorseHOR(lHorseNo) == 1) {
									RunV.gRacRunActionFinishNo[lHorseNo]  	= 9996;		
									RunV.gRacRandomWinAction			  	= true;								
									lWinAction							 	= true;
								}											
							}
							
							lTempAction 	= RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
							// A finish action keeps the "444" image from being set, but the
							// braking and top-power cost still apply.
							if (PubF.Right(lTempAction,3) == "444"){
								if (lWinAction == false) {
									RunV.gRacRunImageNo[lHorseNo] = 4;					
								}
								RunF.ReduceSpeed(lHorseNo,40);
								RunF.ReduceTopPower(lHorseNo,40);
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "444";
							} else if (PubF.Right(lTempAction,2) == "44") {									
								RunF.ReduceSpeed(lHorseNo,20);
								RunF.ReduceTopPower(lHorseNo,20);
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "44";
							} else {
								RunF.ReduceSpeed(lHorseNo,3);
								RunF.ReduceTopPower(lHorseNo,5);
							   	RunV.gRacUserActionPrev[lHorseNo] 	= "4";	
							}										

							// After gRacRunDistance[4], every "4" plan also costs 300 top power on
							// top of the tier cost.
							if(RunV.gRacRunHor[lHorseNo] > RunV.gRacRunDistance[4]){
								RunF.ReduceTopPower(lHorseNo,300);
							}															
							// for lower Class ,speed down more .
							if(RunV.gRacClass >= 8) {
								// Between gRacRunDistance[3] and [4], stops are counted only when
								// the speed is already below gRacHORRunningMethodPer3 - 30; from
								// [4] up to gRacLastDistance[2] they are counted on every "4". A
								// tail ending in "44", which includes "444", adds 2, and a single
								// "4" adds 1.
								if(RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[3] && RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {
									if(RunV.gRacRunCurSpeed[lHorseNo] < (RunV.gRacHORRunningMethodPer3[lHorseNo] - 30) ) {
										if (PubF.Right(lTempAction,2) == "44") {									
											RunV.gRacRunNoofStop[lHorseNo] = RunV.gRacRunNoofStop[lHorseNo] + 2;
										} else if (PubF.Right(lTempAction,1) == "4") {
											RunV.gRacRunNoofStop[lHorseNo] = RunV.gRacRunNoofStop[lHorseNo] + 1;
										}									
									}					
								}else if(RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacLastDistance[2]) {
									if (PubF.Right(lTempAction,2) == "44") {									
										RunV.gRacRunNoofStop[lHorseNo] = RunV.gRacRunNoofStop[lHorseNo] + 2;
									} else if (PubF.Right(lTempAction,1) == "4") {
											RunV.gRacRunNoofStop[lHorseNo] = RunV.gRacRunNoofStop[lHorseNo] + 1;
									}									
								}
							}
							// End Case
							break;
						case "5" :
							// Left
							RunV.gRacRunRemindLeftUserControl[lHorseNo] = true;
							lTempAction 	= RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
							// Before gRacRunDistance[4] the top-power costs are twice the later
							// ones: 600/400 against 300/200 for the combos.
							if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {														
								if (PubF.Right(lTempAction,3) == "555") {
									RunV.gRacRunImageNo[lHorseNo] = 10;
									RunF.HorseClick(lHorseNo,1,3);
									RunF.ReduceTopPower(lHorseNo,600);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "555";
								} else if (PubF.Right(lTempAction,2) == "55") {									
									RunV.gRacRunImageNo[lHorseNo] = 10;
									RunF.HorseClick(lHorseNo,1,2);
									RunF.ReduceTopPower(lHorseNo,400);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "55";
								} else {
									// The single-press image depends on whether an earlier plan in
									// the three-character history already held a "5".
									if (PubF.inStr(RunV.gRacUserActionClick[lHorseNo],"5") > 0) {
										RunV.gRacRunImageNo[lHorseNo] = 10;
									} else {
										RunV.gRacRunImageNo[lHorseNo] = 9;
									}									
									RunF.HorseClick(lHorseNo,1,1);
									// The single-press costs add up. Before gRacRunDistance[4], a
									// history ending in "4" costs 500 + 1200 + 300 = 2000 top
									// power and adds 20 to the pending left distance; after it,
									// the same press costs 250 + 600 + 150 = 1000.
									if (PubF.Right(RunV.gRacUserActionClick[lHorseNo],1) == "6" || PubF.Right(RunV.gRacUserActionClick[lHorseNo],1) == "4") {
										RunF.ReduceTopPower(lHorseNo,500);										
									}
									if (PubF.inStr(RunV.gRacUserActionClick[lHorseNo],"4") > 0) {
										RunF.ReduceTopPower(lHorseNo,1200);																			
										RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 20;
									}
									RunF.ReduceTopPower(lHorseNo,300);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "5";
								}	
							} else {
								if (PubF.Right(lTempAction,3) == "555") {
									RunV.gRacRunImageNo[lHorseNo] = 10;
									RunF.HorseClick(lHorseNo,1,3);
									RunF.ReduceTopPower(lHorseNo,300);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "555";
								} else if (PubF.Right(lTempAction,2) == "55") {									
									RunV.gRacRunImageNo[lHorseNo] = 10;
									RunF.HorseClick(lHorseNo,1,2);
									RunF.ReduceTopPower(lHorseNo,200);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "55";
								} else {
									if (PubF.inStr(RunV.gRacUserActionClick[lHorseNo],"5") > 0) {
										RunV.gRacRunImageNo[lHorseNo] = 10;
									} else {
										RunV.gRacRunImageNo[lHorseNo] = 9;
									}									
									RunF.HorseClick(lHorseNo,1,1);
									if (PubF.Right(RunV.gRacUserActionClick[lHorseNo],1) == "6" || PubF.Right(RunV.gRacUserActionClick[lHorseNo],1) == "4") {
										RunF.ReduceTopPower(lHorseNo,250);										
									}
									if (PubF.inStr(RunV.gRacUserActionClick[lHorseNo],"4") > 0) {
										RunF.ReduceTopPower(lHorseNo,600);																			
										RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + 20;
									}
									RunF.ReduceTopPower(lHorseNo,150);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "5";
								}
							}						
							// End Case
							break;
						case "6" :
							// Right
							RunV.gRacRunRemindRightUserControl[lHorseNo] = true;
							lTempAction 	= RunV.gRacUserActionPrev[lHorseNo] + RunV.gRacUserAction[lHorseNo];
							// Same structure as "5", with direction 2 for HorseClick, "5"/"4" as
							// the costly previous presses, and the extra 20 going to the pending
							// right distance.
							if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {
								if (PubF.Right(lTempAction,3) == "666") {
									RunV.gRacRunImageNo[lHorseNo] = 12;
									RunF.HorseClick(lHorseNo,2,3);
									RunF.ReduceTopPower(lHorseNo,600);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "666";
								} else if (PubF.Right(lTempAction,2) == "66") {									
									RunV.gRacRunImageNo[lHorseNo] = 12;
									RunF.HorseClick(lHorseNo,2,2);
									RunF.ReduceTopPower(lHorseNo,400);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "66";
								} else {
									if (PubF.inStr(RunV.gRacUserActionClick[lHorseNo],"6") > 0) {
										RunV.gRacRunImageNo[lHorseNo] = 12;
									} else {
										RunV.gRacRunImageNo[lHorseNo] = 11;
									}									
									RunF.HorseClick(lHorseNo,2,1);
									if (PubF.Right(RunV.gRacUserActionClick[lHorseNo],1) == "5" || PubF.Right(RunV.gRacUserActionClick[lHorseNo],1) == "4") {
										RunF.ReduceTopPower(lHorseNo,500);										
									}
									if (PubF.inStr(RunV.gRacUserActionClick[lHorseNo],"4") > 0) {
										RunF.ReduceTopPower(lHorseNo,1200);																			
										RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + 20;
									}
									RunF.ReduceTopPower(lHorseNo,300);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "6";
								}	
							} else {
								if (PubF.Right(lTempAction,3) == "666") {
									RunV.gRacRunImageNo[lHorseNo] = 12;
									RunF.HorseClick(lHorseNo,2,3);
									RunF.ReduceTopPower(lHorseNo,300);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "666";
								} else if (PubF.Right(lTempAction,2) == "66") {									
									RunV.gRacRunImageNo[lHorseNo] = 12;
									RunF.HorseClick(lHorseNo,2,2);
									RunF.ReduceTopPower(lHorseNo,200);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "66";
								} else {
									if (PubF.inStr(RunV.gRacUserActionClick[lHorseNo],"6") > 0) {
										RunV.gRacRunImageNo[lHorseNo] = 12;
									} else {
										RunV.gRacRunImageNo[lHorseNo] = 11;
									}									
									RunF.HorseClick(lHorseNo,2,1);
									if (PubF.Right(RunV.gRacUserActionClick[lHorseNo],1) == "5" || PubF.Right(RunV.gRacUserActionClick[lHorseNo],1) == "4") {
										RunF.ReduceTopPower(lHorseNo,250);										
									}
									if (PubF.inStr(RunV.gRacUserActionClick[lHorseNo],"4") > 0) {
										RunF.ReduceTopPower(lHorseNo,600);																			
										RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + 20;
									}
									RunF.ReduceTopPower(lHorseNo,150);
								   	RunV.gRacUserActionPrev[lHorseNo] 	= "6";
								}								
							}							

							// End Case
							break;
					}
					// The idle tier " " is appended as well, and so is a whole combo tier such as
					// "555". For example, "556" plus "4" trims to "564", while appending "555"
					// fills all three characters.
					RunV.gRacUserActionClick[lHorseNo] = RunV.gRacUserActionClick[lHorseNo] + 	RunV.gRacUserActionPrev[lHorseNo];
   					RunV.gRacUserActionClick[lHorseNo] = PubF.Right(RunV.gRacUserActionClick[lHorseNo],3);
					
					switch (	PubF.Left(RunV.gRacUserAction[lHorseNo],1)	 	) {
					case "" :
					case "2" :
					case "3" :						
							// Keep Speed

							if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {				
								// Close To Finishing Point , Keeping Speed
								if (RunV.gRacRunHor[lHorseNo] < (RunV.gRacRunDistance[4] + 5000)) {
									// Before gRacRunDistance[4], the speed is held under whichever
									// limit is lower, gRacHORRunningMethodPer2 - 50 or
									// gRacRunCurMaxSpeed - 100. For example, with Per2 600 and max
									// 620, the limits are 550 and 520, so braking starts above
									// 520.
									if (RunV.gRacHORRunningMethodPer2[lHorseNo] - 50 > RunV.gRacRunCurMaxSpeed[lHorseNo]  - 100) {
										if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo]  - 100) {
											RunF.ReduceSpeed(lHorseNo,30);
										}
									} else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORRunningMethodPer2[lHorseNo] - 50) {
										RunF.ReduceSpeed(lHorseNo,30);
									} 
								}
							} else if (RunV.gRacRunHor[lHorseNo] > (RunV.gRacRunDistance[1] + 2000)) {
								if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORRunningMethodPer3[lHorseNo] + 20) {
									RunF.ReduceSpeed(lHorseNo,20);
								}
							}
							// Crossing Another Horse , Can Speed Up
							if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {				
								// lSpAddSpeed is a class field reset here, so a value left from an
								// earlier horse never carries over.
								lSpAddSpeed = 0;
								if (RunF.CheckFrontHorse(lHorseNo,640,0) >= 640) {
									if (RunV.gRacHORControl[lHorseNo] <= 30) {
										lSpAddSpeed 	= 2;
									} else if (RunV.gRacHORControl[lHorseNo] >= 31 && RunV.gRacHORControl[lHorseNo] <= 80) {
										lSpAddSpeed 	= 1;
									} else {
										lSpAddSpeed 	= 0;
									}
									// Side room adds 2 when both 20-unit checks come back short
									// and 1 when only one does. For example, a gRacHORControl of
									// 50 with only the right check short gives 1 + 1 = 2.
									if (RunF.CheckRightHorse(lHorseNo,20) < 20 && RunF.CheckLeftHorse(lHorseNo,20) < 20) {
										lSpAddSpeed 	= lSpAddSpeed + 2;
									} else if (RunF.CheckRightHorse(lHorseNo,20) < 20){
										lSpAddSpeed 	= lSpAddSpeed + 1;
									} else if (RunF.CheckLeftHorse(lHorseNo,20) < 20) {
										lSpAddSpeed 	= lSpAddSpeed + 1;
									}
								}
								if (lSpAddSpeed > 0){
									// The ranges share their edge values, so the first match wins;
									// a negative position matches none and gets no boost. Each
									// phase limits the boost to its running-method speed plus 30.
									if (RunV.gRacRunHor[lHorseNo] >= 0  && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1]) {
										RunF.AddSpeed(lHorseNo,lSpAddSpeed,RunV.gRacHORRunningMethodPer1[lHorseNo] + 30);
									} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[3]) {
										RunF.AddSpeed(lHorseNo,lSpAddSpeed,RunV.gRacHORRunningMethodPer2[lHorseNo] + 30);
									} else if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[3] && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4]) {
										RunF.AddSpeed(lHorseNo,lSpAddSpeed,RunV.gRacHORRunningMethodPer3[lHorseNo] + 30);
									}
								}
							}
							// End Case
							break;
						
						
					case "4" :			
							// Down
							if (RunV.gRacRunHor[lHorseNo] > RunV.gRacLastDistance[4]) {				
								RunV.gRacRunClickStop[lHorseNo] = RunV.gRacRunClickStop[lHorseNo] + 1;
							}
							// End Case
							break;
					}
					// Power is spent according to speed on every processed plan, whatever the
					// action.
					RunF.ReducePowerDependSpeed(lHorseNo);
					// In the middle phase, dropping more than 30 below gRacHORRunningMethodPer2
					// costs 200 top power.
					if (RunV.gRacRunHor[lHorseNo] >= (RunV.gRacRunDistance[1] + 500) && RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[3]) {
						if (RunV.gRacRunCurSpeed[lHorseNo] < RunV.gRacHORRunningMethodPer2[lHorseNo] - 30) {
							RunF.ReduceTopPower(lHorseNo,200);
						}
					}			
					// Clearing the action makes the next plan go to the computer-control call
					// unless a new action is queued.
					RunV.gRacUserAction[lHorseNo]  = "";
				}
			} else {
				RunF.ReduceSpeed(lHorseNo,60);
			}
			// Horses already marked finished brake by an extra 5 on each plan, whichever branch
			// ran above.
			if (RunV.gRacRunFinish[lHorseNo] == true) {
				RunF.ReduceSpeed(lHorseNo,5);
			}
			// The planned forward distance for the whole segment equals the current speed; it is
			// used up step by step below.
			RunV.gRacRunRemindSpeed[lHorseNo] 		= RunV.gRacRunCurSpeed[lHorseNo];
			RunF.ReduceSpeedRound(lHorseNo,RunV.gRacRunRemindSpeed[lHorseNo]);
			RunF.BallOut(lHorseNo);
			// Current power is charged for the forward distance and for any pending left or right
			// distance.
			RunF.ReduceCurPower(lHorseNo,RunV.gRacRunRemindSpeed[lHorseNo]);
			if (RunV.gRacRunRemindLeft[lHorseNo] > 0) {
				RunF.ReduceCurPower(lHorseNo,RunV.gRacRunRemindLeft[lHorseNo]);
			}
			if (RunV.gRacRunRemindRight[lHorseNo] > 0) {
				RunF.ReduceCurPower(lHorseNo,RunV.gRacRunRemindRight[lHorseNo]);
			}

			// Setting the countdown to gRacRunCount and then lowering it at the end of this same
			// tick gives gRacRunCount moves per segment, this tick included.
			RunV.gRacRunRemindCount[lHorseNo] 		= RunV.gRacRunCount;
			if (RunV.gRacRunRemindSpeed[lHorseNo]> 0) {
				float lTemp1;
				// The speed is split into a base step (flag) and a remainder (mod). For example,
				// speed 23 over 5 ticks gives flag 4 and mod 3, so the steps are 5, 5, 5, 4, 4 and
				// add up to 23.
				lTemp1 = (RunV.gRacRunRemindSpeed[lHorseNo] / RunV.gRacRunRemindCount[lHorseNo]);
				RunV.gRacRunRemindSpeedFlag[lHorseNo] = (int) Mathf.Floor(lTemp1);
				lTemp1 = RunV.gRacRunRemindSpeed[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
				RunV.gRacRunRemindSpeedMod[lHorseNo] = (int) Mathf.Floor(lTemp1);
				
			} else {
				RunV.gRacRunRemindSpeedFlag[lHorseNo] = 0;
				RunV.gRacRunRemindSpeedMod[lHorseNo]  = 0;
			}
			// A larger pending left distance stored in gRacRunRemindLeftNext replaces the planned
			// one, and the stored value is then cleared.
			if (RunV.gRacRunRemindLeftNext[lHorseNo] > RunV.gRacRunRemindLeft[lHorseNo]) {
				RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeftNext[lHorseNo];
			}
			RunV.gRacRunRemindLeftNext[lHorseNo]  	= 0;
			if (RunV.gRacRunRemindRightNext[lHorseNo] > RunV.gRacRunRemindRight[lHorseNo]) {
				RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRightNext[lHorseNo];
			}
			RunV.gRacRunRemindRightNext[lHorseNo]  	= 0;
			
			// Runs after the side distances are final, just before the first step of the segment
			// is taken.
			RunF.BalanceLeftRight(lHorseNo);		
		}
		
		// Each tick takes the base step plus 1 while the remainder lasts, and subtracts it from
		// the distance still planned.
		lFrontMove 			= RunV.gRacRunRemindSpeedFlag[lHorseNo];
		if (RunV.gRacRunRemindSpeedMod[lHorseNo] > 0) {
			lFrontMove = lFrontMove + 1;
			RunV.gRacRunRemindSpeedMod[lHorseNo] = RunV.gRacRunRemindSpeedMod[lHorseNo] - 1;
		}		
		RunV.gRacRunRemindSpeed[lHorseNo] 		= RunV.gRacRunRemindSpeed[lHorseNo] - lFrontMove;
		if (lFrontMove > 0) {
			RunF.HorseFrontMove(lHorseNo,lFrontMove);      	
		}
		// Only one side moves per tick, and left wins: pending right distance waits until the left
		// is used up.
		if (RunV.gRacRunRemindLeft[lHorseNo] > 0) {
			lSideMove 		= (int) RunV.gRacRunRemindLeftFlag[lHorseNo];
			if (RunV.gRacRunRemindLeftMod[lHorseNo] > 0) {
				lSideMove = lSideMove + 1;
				RunV.gRacRunRemindLeftMod[lHorseNo] = RunV.gRacRunRemindLeftMod[lHorseNo] - 1;
			}			
			RunV.gRacRunRemindLeft[lHorseNo] 		= RunV.gRacRunRemindLeft[lHorseNo] - lSideMove ;
			if (lSideMove > 0 ) {				
				// The user-control flag is passed only on the planning tick, when the countdown
				// still equals gRacRunCount; later ticks of the segment pass false.
				if (RunV.gRacRunRemindCount[lHorseNo] == RunV.gRacRunCount){
					RunF.HorseLeftMove(lHorseNo,lSideMove,RunV.gRacRunRemindLeftUserControl[lHorseNo]);
				}else {
					RunF.HorseLeftMove(lHorseNo,lSideMove,false);
				}
			}
		} else if (RunV.gRacRunRemindRight[lHorseNo] > 0) {
			lSideMove 		= (int) RunV.gRacRunRemindRightFlag[lHorseNo];
			if (RunV.gRacRunRemindRightMod[lHorseNo] > 0) {
				lSideMove = lSideMove + 1;
				RunV.gRacRunRemindRightMod[lHorseNo] = RunV.gRacRunRemindRightMod[lHorseNo] - 1;
			}			
			RunV.gRacRunRemindRight[lHorseNo] 	= RunV.gRacRunRemindRight[lHorseNo] - lSideMove;
			if (lSideMove > 0 ) {				
				if (RunV.gRacRunRemindCount[lHorseNo] == RunV.gRacRunCount){
					// Same rule as on the left: only the first step of a segment can carry the
					// right user-control flag.
					RunF.HorseRightMove(lHorseNo,lSideMove,RunV.gRacRunRemindRightUserControl[lHorseNo]);
				}else {
					RunF.HorseRightMove(lHorseNo,lSideMove,false);
				}
			}
		}
		// When this reaches zero, the next call plans a new segment.
		RunV.gRacRunRemindCount[lHorseNo] 		= RunV.gRacRunRemindCount[lHorseNo] - 1;
		// Only a user horse number above 0 is tracked. Within 10000 units after
		// gRacRunDistance[4], gRacRunInOutSide is 1 at a lateral position of 80 or less, 2 at 800
		// or more, and 0 in between; outside that window it keeps its last value.
		if (RunV.gRacUserControlHorse > 0) {
			if (lHorseNo == RunV.gRacUserControlHorse) {
				if (RunV.gRacRunHor[RunV.gRacUserControlHorse] > RunV.gRacRunDistance[4] && RunV.gRacRunHor[RunV.gRacUserControlHorse] < (RunV.gRacRunDistance[4] + 10000)) {
					if (RunV.gRacRunVer[RunV.gRacUserControlHorse] <= 80) {
						RunV.gRacRunInOutSide = 1;
					} else if (RunV.gRacRunVer[RunV.gRacUserControlHorse] >= 800) {
						RunV.gRacRunInOutSide = 2;
					} else {
						RunV.gRacRunInOutSide = 0;
					}
				}
			}		
		}						
		
	
	}	
}
