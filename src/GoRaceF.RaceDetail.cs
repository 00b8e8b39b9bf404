/*
 * Loads the stored detail of one race, picked by a number from 1 to 500, into RaceF's shared
 * racing arrays and this class's own per-horse arrays. getGO_RaceDetail first runs
 * RaceF.ClearRacingData, then asks one of ten range helpers for one string per horse. It splits
 * each string on PubF.gSep and reads the fields in a fixed order, moving an index forward by one
 * after each field. PubF.gLang decides which of three name columns is kept, and several values are
 * also copied into Default arrays as they are read.
 */
using UnityEngine;

public partial class GoRaceF : MonoBehaviour {
	
	public static void getGO_RaceDetail( int lGRD_No ) {
		// The array has gNoofRacingHorse + 1 slots because horses are indexed from 1, so slot 0 is
		// never read. A helper's result replaces this array.
		string[] lGRD_Data = new string[ RaceF.gNoofRacingHorse + 1 ];
		int lPos = 0, i = 0;
		RaceF.ClearRacingData();
		// Each helper covers a block of 50 race numbers. For example, 137 goes to
		// getGO_RaceDetail_101To150. Outside 1 to 500 no helper runs, and the loop below gets the
		// null entries of the array made above.
		if ( ( lGRD_No >= 1 ) && ( lGRD_No <= 50 ) ) {
			lGRD_Data = getGO_RaceDetail_1To50( lGRD_No );
		} else if ( ( lGRD_No >= 51 ) && ( lGRD_No <= 100 ) ) {
			lGRD_Data = getGO_RaceDetail_51To100( lGRD_No );
		} else if ( ( lGRD_No >= 101 ) && ( lGRD_No <= 150 ) ) {
			lGRD_Data = getGO_RaceDetail_101To150( lGRD_No );
		} else if ( ( lGRD_No >= 151 ) && ( lGRD_No <= 200 ) ) {
			lGRD_Data = getGO_RaceDetail_151To200( lGRD_No );
		} else if ( ( lGRD_No >= 201 ) && ( lGRD_No <= 250 ) ) {
			lGRD_Data = getGO_RaceDetail_201To250( lGRD_No );
		} else if ( ( lGRD_No >= 251 ) && ( lGRD_No <= 300 ) ) {
			lGRD_Data = getGO_RaceDetail_251To300( lGRD_No );
		} else if ( ( lGRD_No >= 301 ) && ( lGRD_No <= 350 ) ) {
			lGRD_Data = getGO_RaceDetail_301To350( lGRD_No );
		} else if ( ( lGRD_No >= 351 ) && ( lGRD_No <= 400 ) ) {
			lGRD_Data = getGO_RaceDetail_351To400( lGRD_No );
		} else if ( ( lGRD_No >= 401 ) && ( lGRD_No <= 450 ) ) {
			lGRD_Data = getGO_RaceDetail_401To450( lGRD_No );
		} else if ( ( lGRD_No >= 451 ) && ( lGRD_No <= 500 ) ) {
			lGRD_Data = getGO_RaceDetail_451To500( lGRD_No );
		}
		
		for ( i = 1; i <= RaceF.gNoofRacingHorse; i++ ) {
			PubF.gArr = PubF.getData2( lGRD_Data[ i ], PubF.gSep );
			// The index restarts at 0 for each horse. Every field must sit in the string at the
			// exact position where it is read, so adding or reordering a field moves every later
			// one.
			lPos = 0;
			RaceF.gRAC_No[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			gGRD_ResultNo[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			// Names take three adjacent fields. After the result number lPos is 2: language 1
			// reads index 3, language 2 reads index 2 and language 3 reads index 4. Each of these
			// branches leaves lPos at 5.
			if ( PubF.gLang == 1 ) {
				lPos += 1;
				RaceF.gRAC_HOR_Name[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, true );
				lPos += 1;
				lPos += 1;
			} else if ( PubF.gLang == 2 ) {
				RaceF.gRAC_HOR_Name[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, false );
				lPos += 1;
				lPos += 1;
				lPos += 1;
			} else if( PubF.gLang == 3  ) {
				lPos += 1;
				lPos += 1;
				RaceF.gRAC_HOR_Name[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, true );
				lPos += 1;
			}
			// Jockey names use the same three-column layout. Languages 1, 2 and 3 read index 6, 5
			// and 7, and each leaves lPos at 8.
			if ( PubF.gLang == 1 ) {
				lPos += 1;
				gGRD_JockeyName[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, true );
				lPos += 1;
				lPos += 1;
			} else if ( PubF.gLang == 2 ) {
				gGRD_JockeyName[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, false );
				lPos += 1;
				lPos += 1;
				lPos += 1;
			} else if( PubF.gLang == 3  ) {
				lPos += 1;
				lPos += 1;
				gGRD_JockeyName[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, true );
				lPos += 1;
			}
			// From here on positions no longer depend on language. This weight is index 8, and the
			// colour and style fields run from 13 to 24.
			RaceF.gRAC_HOR_WT[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_HOR_Weight[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_DrawNo[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );;
			lPos += 1;
			RaceF.gRAC_HOR_HR[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );;
			lPos += 1;
			RaceF.gRAC_HOR_Hair[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_BodyStyle[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_BodyColour0[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_BodyColour1[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_BodyColour2[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_SleeveStyle[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_SleeveColour0[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_SleeveColour1[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_SleeveColour2[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_CapStyle[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_CapColour0[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_CapColour1[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_USR_CapColour2[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_HOR_ComStarting[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_HOR_Starting[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_HOR_Control[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_HOR_TurnRound[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			// The starting, control and turn-round values just read are also stored in the Default
			// arrays. Being ints, those copies are separate values from the working arrays.
			RaceF.gRAC_HOR_Default_Starting[ i ] = RaceF.gRAC_HOR_Starting[ i ];
			RaceF.gRAC_HOR_Default_Control[ i ] = RaceF.gRAC_HOR_Control[ i ];
			RaceF.gRAC_HOR_Default_TurnRound[ i ] = RaceF.gRAC_HOR_TurnRound[ i ];
			
			RaceF.gRAC_HOR_MinSpeed[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_HOR_MaxSpeed[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;
			RaceF.gRAC_HOR_Default_MinSpeed[ i ] = RaceF.gRAC_HOR_MinSpeed[ i ];
			RaceF.gRAC_HOR_Default_MaxSpeed[ i ] = RaceF.gRAC_HOR_MaxSpeed[ i ];
			// Logs both default speeds of every horse to the Unity console.
			Debug.Log("gRAC_HOR_Default_MinSpeed=" + RaceF.gRAC_HOR_Default_MinSpeed[ i ].ToString());
			Debug.Log("gRAC_HOR_Default_MaxSpeed=" + RaceF.gRAC_HOR_Default_MaxSpeed[ i ].ToString());
			// Top speed, running method, its position and GoodRM are kept as strings, indexes 31
			// to 34. Each is read with the flag false.
			RaceF.gRAC_HOR_TopSpeed[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, false );
			lPos += 1;
			RaceF.gRAC_HOR_Default_TopSpeed[ i ] = RaceF.gRAC_HOR_TopSpeed[ i ];
			RaceF.gRAC_HOR_RunningMethod[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, false );
			lPos += 1;
			gGRD_RunningMethodPos[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, false );
			lPos += 1;
			// Only the running method position gets a Default copy among these string fields,
			// apart from top speed above.
			gGRD_Default_RunningMethodPos[ i ] = gGRD_RunningMethodPos[ i ];
			gGRD_GoodRM[ i ] = ( string ) PubF.ArrayStr( PubF.gArr, lPos, false );
			lPos += 1;
			RaceF.gRAC_HOR_Green[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
			RaceF.gRAC_HOR_Dirt[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
			RaceF.gRAC_HOR_Rain[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
			// The five adjustment values occupy indexes 38 to 42.
			gGRD_Adj1[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
			gGRD_Adj2[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
			gGRD_Adj3[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
			gGRD_Adj4[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
			gGRD_Adj5[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
			// Track is the last field read, at index 43, so each horse string needs 44 fields. Any
			// fields after that are ignored.
			gGRD_Track[ i ] = ( int ) PubF.ArrayNum( PubF.gArr, lPos );
			lPos += 1;	
		}	
	}
}
