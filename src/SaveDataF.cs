/*
 * Persists game settings and race records as strings joined by PubF.gSep and passed through
 * PubF.EncodeStr, and reads them back through PubF.DecodeStr. CheckNewSave picks the store by
 * setting PubF.gNewSave. It uses NewPlayerPrefs for a fresh install, and PlayerPrefs when an
 * existing "iHR2Data" entry is found only there. Every save, read, delete and flush helper
 * branches on that flag, so writes land in the same store that reads come from. Setters do not
 * persist on their own; DataSave commits the chosen store.
 */
using UnityEngine;
using UnityScript.Lang;
using PreviewLabs;

[System.Serializable]
public class SaveDataF : MonoBehaviour {

    public static NewPlayerPrefs PPfAccess;    

	/// <summary>
	/// Clears and commits both stores whatever gNewSave holds, so no save survives in either.
	/// </summary>
	public static void DeleteAll () {
		PreviewLabs.NewPlayerPrefs.DeleteAll();
		PlayerPrefs.DeleteAll();
		PreviewLabs.NewPlayerPrefs.Flush();
		PlayerPrefs.Save();
	}
	
	public static Array CheckNewSave () {
		string lStr =string.Empty;
		PubF.gNewSave = true;

		// A value found in NewPlayerPrefs keeps gNewSave true. Only a miss there falls back to
		// PlayerPrefs, and a hit there switches the game to that store. When both are empty,
		// gNewSave stays true and lStr stays empty.
		lStr =PubF.DecodeStr(NewPlayerPrefs.GetString("iHR2Data", string.Empty));
		
		if (lStr == string.Empty) {
			lStr =PubF.DecodeStr(PlayerPrefs.GetString("iHR2Data", string.Empty));
			if (lStr != string.Empty) PubF.gNewSave=false;
		}
		
		Array Data2 = PubF.getData2(lStr,PubF.gSep);
		
		Debug.Log ("gNewSave="+ PubF.gNewSave.ToString());

		return Data2;
	}
	
	public static void SaveSetting () {
		string lStr="";
		
		// Nine fields go in a fixed order, each followed by gSep, and whatever indexes the array
		// from CheckNewSave depends on this order. Nothing is flushed here, so callers follow with
		// DataSave.
		lStr = lStr +PubF.CStr(PubF.gLang) +PubF.gSep;
		lStr = lStr +PubF.CStr(PubF.gDisplayLevel) +PubF.gSep;
		lStr = lStr +PubF.CStr(SoundF.gBGMusic) +PubF.gSep;
		lStr = lStr +PubF.CStr(SoundF.gSoundOpen) +PubF.gSep;
        lStr = lStr +PubF.CStr(PubF.gUserID) +PubF.gSep;
        lStr = lStr + PubF.gStrToUTF8(PubF.gUserName) + PubF.gSep;
		lStr = lStr +PubF.CStr(PubF.gUserGoLevel) +PubF.gSep;
		lStr = lStr +PubF.CStr(PubF.gCoin) +PubF.gSep;
		lStr = lStr +PubF.CStr(PubF.gUserNoofStar) +PubF.gSep;

        Debug.Log("gNewSave=" + PubF.gNewSave.ToString());

		if (PubF.gNewSave)
			NewPlayerPrefs.SetString("iHR2Data",PubF.EncodeStr(lStr));
		else
			PlayerPrefs.SetString("iHR2Data",PubF.EncodeStr(lStr));
	}
	
	public static void SaveGoRaceRecord () {
		// The "OR" counter numbers the records: if it holds 3, this record is written as "GR4",
		// "OR" becomes 4, and both are committed together by DataSave.
		long lNoOf =(long)PubF.Val(getKey("OR"));
		string lStr ="";

		lNoOf++;
		lStr = lStr +PubF.CStr(GoMainF.gSelectGoLevel) +PubF.gSep;
		lStr = lStr +PubF.CStr(RunV.gRacUserControlHorse) +PubF.gSep;
		lStr = lStr + GoMainF.PutGoResult_RaceStr() +PubF.gSep;
		lStr = lStr +PubF.CStr(RunV.gRacRunTime[RunV.gRacUserControlHorse]) +PubF.gSep;
		lStr = lStr +PubF.CStr(GoRaceResultF.gGoResult_WorldRecord) +PubF.gSep;
		lStr = lStr + RunV.gRacUpdateDateTime +PubF.gSep;
		Debug.Log( "SaveGoRaceRecord lStr="+ lStr);

		if (PubF.gNewSave)
			NewPlayerPrefs.SetString("GR" + PubF.CStr(lNoOf),PubF.EncodeStr(lStr));
		else
			PlayerPrefs.SetString("GR" + PubF.CStr(lNoOf),PubF.EncodeStr(lStr));

		SaveKey("OR", PubF.CStr(lNoOf));
		DataSave();
	}
	
	public static void SaveGoLevelRaceRecord (int lLevel) {
		string lStr ="";

		// Field order here must match the indices read back in GetGoLevelRaceRecord; level 3 is
		// stored under "RR3".
		lStr = lStr +GoMainF.gGRA_UserResult[lLevel] +PubF.gSep;
		lStr = lStr +PubF.CStr(GoMainF.gGRA_UserRaceTime[lLevel]) +PubF.gSep;
		lStr = lStr +PubF.CStr(GoMainF.gGRA_HOR_No[lLevel]) +PubF.gSep;
		lStr = lStr +PubF.CStr(GoMainF.gGRA_ResultNo[lLevel]) +PubF.gSep;
        lStr = lStr + PubF.gStrToUTF8(GoMainF.gGRA_HOR_Name[lLevel]) + PubF.gSep;
		lStr = lStr +GoMainF.gGRA_RaceStr[lLevel]+PubF.gSep;

		if (PubF.gNewSave)
			NewPlayerPrefs.SetString("RR" + PubF.CStr(lLevel), PubF.EncodeStr(lStr));
		else
			PlayerPrefs.SetString("RR" + PubF.CStr(lLevel), PubF.EncodeStr(lStr));
		
		DataSave();
    }

    public static void GetGoLevelRaceRecord(int lLevel)
    {
        string lStr = getKey("RR" + PubF.CStr(lLevel));
        Array lData2 = PubF.getData2(lStr, PubF.gSep);
        int i = 0;

        GoMainF.gGRA_UserResult[lLevel] = (string)PubF.ArrayStr(lData2, i, false);
        i = i + 1;
        GoMainF.gGRA_UserRaceTime[lLevel] = (long)PubF.ArrayNum(lData2, i);
        i = i + 1;
        GoMainF.gGRA_HOR_No[lLevel] = (int)PubF.ArrayNum(lData2, i);
        i = i + 1;
        GoMainF.gGRA_ResultNo[lLevel] = (int)PubF.ArrayNum(lData2, i);
        i = i + 1;
        GoMainF.gGRA_HOR_Name[lLevel] = (string)PubF.ArrayStr(lData2, i, true);
        i = i + 1;
        GoMainF.gGRA_RaceStr[lLevel] = (string)PubF.ArrayStr(lData2, i, false);
        i = i + 1;

        // A level with no stored result gets a string of twelve zeros, and gGRA_Get marks the
        // level as loaded either way.
        if (GoMainF.gGRA_UserResult[lLevel] == string.Empty)
            GoMainF.gGRA_UserResult[lLevel] = "000000000000";

        GoMainF.gGRA_Get[lLevel] = true;

        Debug.Log("GoMainF.gGRA_UserResult[lLevel]=" + GoMainF.gGRA_UserResult[lLevel]);

    }

	public static string getKey (string lKey) {
		string lStr="";

		if (PubF.gNewSave)
			lStr =PubF.DecodeStr(NewPlayerPrefs.GetString(lKey,string.Empty));
		else
			lStr =PubF.DecodeStr(PlayerPrefs.GetString(lKey,string.Empty));
		
		return lStr;
	}
	
	public static void SaveKey (string lKey,string lStr) {

		if (PubF.gNewSave)
			NewPlayerPrefs.SetString(lKey,PubF.EncodeStr(lStr));
		else
			PlayerPrefs.SetString(lKey,PubF.EncodeStr(lStr));
	}

	public static void DeleteKey (string lKey) {
		
		if (PubF.gNewSave)
			NewPlayerPrefs.DeleteKey(lKey);
		else
			PlayerPrefs.DeleteKey(lKey);
	}

	public static void DataSave () {
		if (PubF.gNewSave)
			NewPlayerPrefs.Flush();
		else
			PlayerPrefs.Save();
	}
}
