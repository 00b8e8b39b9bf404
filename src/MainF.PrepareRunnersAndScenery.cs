/*
 * Sets up the race scene before a run. Prepare_HorseJockey finds each numbered horse, shadow and
 * rider object, places them, fills the animation-name tables in RunV, resets per-horse run state
 * and then applies textures and materials. The other Prepare_ methods either destroy scenery
 * objects or rename one object per group with a "_Source" suffix and pass it, with its siblings'
 * names, to SharedMaterialSameName. PubF.gDisplayLevel steers the work: at level 1 blackboards,
 * trees, spectators and some counters are destroyed and several source objects get Unlit shaders,
 * and only at level 2 are grass particle objects looked up. All lookups use GameObject.Find with
 * names built here, so the scene must contain exactly those names, and slot 1 of each per-horse
 * array is filled first because later horses copy its materials.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class MainF : MonoBehaviour
{
    /// <summary>
    /// The body is empty, so calling it has no effect unless a subclass overrides this virtual
    /// method.
    /// </summary>
    public virtual void iPhoneVersionAdjectView()
    {
    }

    public virtual void Prepare_HorseJockey()
    {
        int lHorseNo = default(int);
        lHorseNo = 1;
        // Per-horse arrays are indexed from 1 to RaceF.gNoofRacingHorse, so slot 0 is never
        // touched and every array must have at least gNoofRacingHorse + 1 entries. GameObject.Find
        // returns null for a missing name, so each "RaceHorseN", "HorseShadowN" and "RidderN"
        // object must exist or the next line throws.
        while (lHorseNo <= RaceF.gNoofRacingHorse)
        {
            gRunHorse[lHorseNo] = GameObject.Find(RuntimeServices.op_Addition("RaceHorse", lHorseNo.ToString()));
            gRunHorse[lHorseNo].transform.position = new Vector3(0f, 0f, -30f);
            // Resetting to identity first makes the added 90 degrees a fixed yaw of exactly 90,
            // whatever rotation the horse had before.
            gRunHorse[lHorseNo].transform.rotation = Quaternion.identity;
            Vector3 lHorseAngles = gRunHorse[lHorseNo].transform.eulerAngles;
            lHorseAngles.y += 90f;
            gRunHorse[lHorseNo].transform.eulerAngles = lHorseAngles;
            gRunHorseAnimator[lHorseNo] = (Animator)gRunHorse[lHorseNo].GetComponent("Animator");
            ObjHorseShadow[lHorseNo] = GameObject.Find(RuntimeServices.op_Addition("HorseShadow", lHorseNo.ToString()));
            ObjHorseShadow[lHorseNo].transform.localScale = new Vector3(0.13f, 1f, 0.6f);
            // Shadow 1 is the template. It is filled on the first pass of this loop, so it already
            // exists when horses 2 and up read its materials here.
            if (lHorseNo != 1)
            {
                // Reading Renderer.materials gives shadow 1's per-renderer material instances, and
                // these become the shared materials of this shadow.
                ObjHorseShadow[lHorseNo].GetComponent<Renderer>().sharedMaterials = ObjHorseShadow[1].GetComponent<Renderer>().materials;
            }

            gRunJockey[lHorseNo] = GameObject.Find(RuntimeServices.op_Addition("Ridder", lHorseNo.ToString()));
            gRunJockey[lHorseNo].transform.position = new Vector3(0f, 0f, -30f);
            // The rider's yaw is raised by 90 from whatever rotation it already has, because the
            // rider's rotation is not reset to identity.
            Vector3 lJockeyAngles = gRunJockey[lHorseNo].transform.eulerAngles;
            lJockeyAngles.y += 90f;
            gRunJockey[lHorseNo].transform.eulerAngles = lJockeyAngles;
            gRunJockeyAnimator[lHorseNo] = (Animator)gRunJockey[lHorseNo].GetComponent("Animator");
            // Grass particle objects are looked up only at display level 2. At other levels the
            // ObjHorseFootEffect slots keep whatever they held before.
            if (PubF.gDisplayLevel == 2)
            {
                ObjHorseFootEffect[lHorseNo] = GameObject.Find(RuntimeServices.op_Addition("GrassParticleNPC", lHorseNo.ToString()));
            }

            lHorseNo++;
        }

        // These are animation name tables indexed from 1. Horse and rider entries 1 to 8 pair up
        // by move (for example "RaceHsAddSp01" with "RidAddSp01"). After 8 the tables differ: the
        // horse list ends at 11 and the rider list runs to 19.
        RunV.gRunHorseAction[1] = "RaceHsAddSp01";
        RunV.gRunHorseAction[2] = "RaceHsAddSp02";
        RunV.gRunHorseAction[3] = "RaceHsSlowDn";
        RunV.gRunHorseAction[4] = "RaceHsSp01TurnLA";
        RunV.gRunHorseAction[5] = "RaceHsSp01TurnLB";
        RunV.gRunHorseAction[6] = "RaceHsSp01TurnRA";
        RunV.gRunHorseAction[7] = "RaceHsSp01TurnRB";
        RunV.gRunHorseAction[8] = "RaceHSAddSp03";
        RunV.gRunHorseAction[9] = "RaceHsStandA";
        RunV.gRunHorseAction[10] = "RaceHsStandB";
        RunV.gRunHorseAction[11] = "RaceHsStandE";
        RunV.gRunJockeyAction[1] = "RidAddSp01";
        RunV.gRunJockeyAction[2] = "RidAddSp02";
        RunV.gRunJockeyAction[3] = "RidSlowDn";
        RunV.gRunJockeyAction[4] = "RidSp01TurnLA";
        RunV.gRunJockeyAction[5] = "RidSp01TurnLB";
        RunV.gRunJockeyAction[6] = "RidSp01TurnRA";
        RunV.gRunJockeyAction[7] = "RidSp01TurnRB";
        RunV.gRunJockeyAction[8] = "RidAddSp03";
        RunV.gRunJockeyAction[9] = "RidAddSp03LFGA";
        RunV.gRunJockeyAction[10] = "RidAddSp03LFGB";
        RunV.gRunJockeyAction[11] = "RidAddSp03RFGA";
        RunV.gRunJockeyAction[12] = "RidAddSp03RFGB";
        RunV.gRunJockeyAction[13] = "RidStandA";
        RunV.gRunJockeyAction[14] = "RidStandB";
        RunV.gRunJockeyAction[15] = "RidStandC";
        RunV.gRunJockeyAction[16] = "RidStandD";
        RunV.gRunJockeyAction[17] = "RidStandE";
        RunV.gRunJockeyAction[18] = "RidAddSp03LFGC";
        RunV.gRunJockeyAction[19] = "RidAddSp03RFGC";
        lHorseNo = 1;
        while (lHorseNo <= RaceF.gNoofRacingHorse)
        {
            // Each call resets every horse's run state, so a new race does not carry over action
            // numbers, end flags or intervals from an earlier one.
            RunV.gRacRunActionStatus[lHorseNo] = 0;
            RunV.gRacRunHorseActionNo[lHorseNo] = 0;
            RunV.gRacRunJockeyActionNo[lHorseNo] = 0;
            RunV.gRacRunHorseLastActionNo[lHorseNo] = 0;
            RunV.gRacRunJockeyLastActionNo[lHorseNo] = 0;
            RunV.gRacRunActionLast400[lHorseNo] = false;
            RunV.gRacRunActionEnd[lHorseNo] = false;
            RunV.gRacRunStartingInterval[lHorseNo] = 0;
            // Random.value lies in [0, 1], so the value passed to PubF.Int lies in [0, 500]. This
            // gives each horse its own random interval.
            RunV.gRacRunRandomInterval[lHorseNo] = PubF.Int(UnityEngine.Random.value * 500f);
            RunV.gRacRunActionStarting[lHorseNo] = false;
            RunV.gRacRunActionFinish[lHorseNo] = false;
            // The finish distance is the race distance times 100. For example, a gRacDistance of
            // 1200 gives 120000 for every horse.
            RunV.gRacRunActionFinishDistance[lHorseNo] = RunV.gRacDistance * 100;
            RunV.gRacRunActionFinishNo[lHorseNo] = 9991;
            lHorseNo++;
        }

        RunV.gRacRandomWinAction = false;
        // The cloth colour is computed once from the race's RunV.gRacINT and RunV.gRacClass, and
        // all horses' textures use it.
        int clothColor = PubF.getClothColor(RunV.gRacINT, RunV.gRacClass, 0);
        lHorseNo = 1;
        while (lHorseNo <= RaceF.gNoofRacingHorse)
        {
            gRunHorseRenderer[lHorseNo] = GameObject.Find(RuntimeServices.op_Addition("Horse_Model", lHorseNo.ToString()));
            // A horse texture is built only when its slot is empty, so textures already made are
            // reused on later calls instead of being generated again.
            if (TexHorse[lHorseNo] == null)
            {
                TexHorse[lHorseNo] = PubF.Prepare_HorseTexture(RunV.gRacHORHR[lHorseNo], 0, 0, 0, 0, 0, true,
                    clothColor, lHorseNo, RaceF.gRAC_HOR_MarkColor1[lHorseNo], RaceF.gRAC_HOR_MarkColor2[lHorseNo], RaceF.gRAC_HOR_Pattern[lHorseNo],
                    RaceF.gRAC_HOR_PatternColor[lHorseNo], RaceF.gRAC_HOR_LineColor[lHorseNo]);
            }

            if (lHorseNo != 1)
            {
                // Horse 2 and later start from horse 1's material instances. Horse 1 is always
                // processed first in this loop, so its renderer is already found.
                gRunHorseRenderer[lHorseNo].GetComponent<Renderer>().sharedMaterials = gRunHorseRenderer[1].GetComponent<Renderer>().materials;
            }

            // Reading Renderer.material gives this renderer its own material instance, so setting
            // mainTexture here changes only this horse and not horse 1, whose materials it was
            // given.
            gRunHorseRenderer[lHorseNo].GetComponent<Renderer>().material.mainTexture = TexHorse[lHorseNo];
            // Only hair indices from 1 to Length-1 are used directly. Zero, negative or too-large
            // values fall back to entry 1. For example, hair 0 uses TexIR_HorseHair[1]. Each horse
            // model needs at least two material slots, and the hair table needs at least two
            // entries.
            if (RunV.gRacHORHair[lHorseNo] >= 1 && RunV.gRacHORHair[lHorseNo] < PubF.TexIR_HorseHair.Length)
            {
                gRunHorseRenderer[lHorseNo].GetComponent<Renderer>().materials[1].SetTexture("_MainTex", PubF.TexIR_HorseHair[RunV.gRacHORHair[lHorseNo]]);
            }
            else
            {
                gRunHorseRenderer[lHorseNo].GetComponent<Renderer>().materials[1].SetTexture("_MainTex", PubF.TexIR_HorseHair[1]);
            }

            // Every shadow gets the same texture, PubF.TexHorse_Shadow, through its own material
            // instance.
            ObjHorseShadow[lHorseNo].GetComponent<Renderer>().material.mainTexture = PubF.TexHorse_Shadow;
            lHorseNo++;
        }

        lHorseNo = 1;
        while (lHorseNo <= RaceF.gNoofRacingHorse)
        {
            // A separate loop, run after all horse setup, finds each "Ridder_ModelN" and applies
            // the rider textures.
            gRunJockeyRenderer[lHorseNo] = GameObject.Find(RuntimeServices.op_Addition("Ridder_Model", lHorseNo.ToString()));
            if (lHorseNo != 1)
            {
                // Riders after the first start from rider 1's material before their own texture is
                // applied.
                gRunJockeyRenderer[lHorseNo].GetComponent<Renderer>().sharedMaterial = gRunJockeyRenderer[1].GetComponent<Renderer>().material;
            }

            // Rider textures come from GoRaceCardF.TexJockey, with the same 1-based index as the
            // horse.
            gRunJockeyRenderer[lHorseNo].GetComponent<Renderer>().material.mainTexture = GoRaceCardF.TexJockey[lHorseNo];
            lHorseNo++;
        }
    }

    public virtual void Prepare_BlackBoard()
    {
        GameObject lObj = null;
        // At display level 1 all seven blackboards are destroyed and the method returns before any
        // material sharing is set up.
        if (PubF.gDisplayLevel == 1)
        {
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard600"));
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard800"));
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1000"));
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1200"));
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1600"));
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1800"));
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1801"));
            return;
        }

        // Every level other than 1 comes here. BackBoard600 is renamed with a "_Source" suffix and
        // then passed as the source in each SharedMaterialSameName call below, along with the
        // other six board names.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard600");
        lObj.name = "BackBoard600_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
        }

        SharedMaterialSameName(lObj, "BackBoard800", null);
        SharedMaterialSameName(lObj, "BackBoard1000", null);
        SharedMaterialSameName(lObj, "BackBoard1200", null);
        SharedMaterialSameName(lObj, "BackBoard1600", null);
        SharedMaterialSameName(lObj, "BackBoard1800", null);
        SharedMaterialSameName(lObj, "BackBoard1801", null);
    }

    public virtual void Prepare_Tree()
    {
        GameObject lObj = null;
        int i = default(int);
        // At display level 1 the whole tree parent object is destroyed and no tree materials are
        // processed.
        if (PubF.gDisplayLevel == 1)
        {
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Tree"));
            return;
        }

        // BillboardTreeA01 is the single source for every tree group A to G.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Tree/BillboardTreeA01");
        lObj.name = "BillboardTreeA01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
        }

        // Names are made by putting "0" in front of the number and passing the result to
        // PubF.Right with 2. If Right keeps the last two characters, i = 7 gives "07" and i = 12
        // gives "12", which matches the two-digit names. Group A starts at 2 because 01 is the
        // source.
        i = 2;
        while (i <= 39)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BillboardTreeA", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        // Groups B to G each run from 01 up to their own count: B 35, C 27, D 34, E 30, F 24, G
        // 37.
        i = 1;
        while (i <= 35)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BillboardTreeB", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 27)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BillboardTreeC", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 34)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BillboardTreeD", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 30)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BillboardTreeE", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 24)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BillboardTreeF", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 37)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BillboardTreeG", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }
    }

    /// <summary>
    /// Unlike the blackboard and tree methods, this one has no early return. Display level 1 only
    /// switches shaders and destroys some objects, and the rest of the material sharing runs at
    /// every level.
    /// </summary>
    public virtual void Prepare_Building()
    {
        GameObject lObj = null;
        int i = default(int);
        // Each block below finds a source object, renames it with a "_Source" suffix, may switch
        // its shaders at level 1, and passes it to SharedMaterialSameName with a list of other
        // names. The named source objects must exist, because .name is set straight after
        // GameObject.Find.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/BGTreeA001");
        lObj.name = "BGTreeA001_Source";
        if (PubF.gDisplayLevel == 1)
        {
            // Shader.Find returns null when the named shader is not included in the build. The
            // Unlit/Texture and Unlit/Transparent shaders must therefore be available for the
            // level 1 path.
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
        }

        // BGTreeA starts at 02 because BGTreeA001 is the source. BGTreeB runs from 01 to 28 and
        // BGTreeC from 01 to 03.
        i = 2;
        while (i <= 6)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BGTreeA", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 28)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BGTreeB", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 3)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("BGTreeC", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Box07");
        lObj.name = "Box07_Source";
        if (PubF.gDisplayLevel == 1)
        {
            // Box07 is expected to have at least two material slots. Both of them are switched at
            // level 1.
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }

        SharedMaterialSameName(lObj, "Box11", null);
        SharedMaterialSameName(lObj, "Box14", null);
        SharedMaterialSameName(lObj, "Box3586", null);
        SharedMaterialSameName(lObj, "Box3587", null);
        SharedMaterialSameName(lObj, "Box3588", null);
        SharedMaterialSameName(lObj, "Box3603", null);
        SharedMaterialSameName(lObj, "Box3604", null);
        SharedMaterialSameName(lObj, "Box3607", null);
        SharedMaterialSameName(lObj, "Box3612", null);
        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Box08");
        lObj.name = "Box08_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
        }

        // With the "Box35" prefix and two-digit numbers from 89 to 99, this covers Box3589 through
        // Box3599, if PubF.Right keeps the last two characters. The names listed below then
        // continue from 3605.
        i = 89;
        while (i <= 99)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Box35", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        SharedMaterialSameName(lObj, "Box3605", null);
        SharedMaterialSameName(lObj, "Box3606", null);
        SharedMaterialSameName(lObj, "Box3608", null);
        SharedMaterialSameName(lObj, "Box3609", null);
        SharedMaterialSameName(lObj, "Box3610", null);
        SharedMaterialSameName(lObj, "Box3611", null);
        SharedMaterialSameName(lObj, "Box3613", null);
        SharedMaterialSameName(lObj, "Box3614", null);
        SharedMaterialSameName(lObj, "Box3615", null);
        SharedMaterialSameName(lObj, "Box3616", null);
        SharedMaterialSameName(lObj, "Box3617", null);
        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/GrassBar_00");
        lObj.name = "GrassBar_00_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
        }

        // GrassBar_00 is the source, and the loop covers GrassBar_01 to GrassBar_19.
        i = 1;
        while (i <= 19)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("GrassBar_", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        lObj = null;
        // At level 1 the three green view counters are destroyed. At other levels counter 01
        // becomes the source for counters 06 and 07.
        if (PubF.gDisplayLevel == 1)
        {
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter01"));
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter06"));
            Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter07"));
        }
        else
        {
            lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter01");
            lObj.name = "GreenViewCounter01_Source";
            if (PubF.gDisplayLevel == 1)
            {
                lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
                lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Transparent");
            }

            SharedMaterialSameName(lObj, "GreenViewCounter06", null);
            SharedMaterialSameName(lObj, "GreenViewCounter07", null);
            lObj = null;
        }

        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/GSLowLugger_01");
        lObj.name = "GSLowLugger_01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
        }

        // GSLowLugger_01 is the source, so the loop starts at 02 and runs to 20.
        i = 2;
        while (i <= 20)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("GSLowLugger_", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/LightTower00");
        lObj.name = "LightTower00_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
        }

        // LightTower00 is the source for LightTower01 to 04, and also for the distance-marker and
        // grass-range objects named below.
        i = 1;
        while (i <= 4)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("LightTower", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        SharedMaterialSameName(lObj, "no_point200MS", null);
        SharedMaterialSameName(lObj, "no_point400MS", null);
        SharedMaterialSameName(lObj, "no_point400MS01", null);
        SharedMaterialSameName(lObj, "no_point1400MS", null);
        SharedMaterialSameName(lObj, "Range_Grass200", null);
        SharedMaterialSameName(lObj, "Range_Grass400", null);
        SharedMaterialSameName(lObj, "Range_Grass600", null);
        SharedMaterialSameName(lObj, "Range_Grass601", null);
        SharedMaterialSameName(lObj, "Range_Grass800", null);
        SharedMaterialSameName(lObj, "Range_Grass802", null);
        SharedMaterialSameName(lObj, "Range_Grass1000", null);
        SharedMaterialSameName(lObj, "Range_Grass1001", null);
        SharedMaterialSameName(lObj, "Range_Grass1200", null);
        SharedMaterialSameName(lObj, "Range_Grass1202", null);
        SharedMaterialSameName(lObj, "Range_Grass1400", null);
        SharedMaterialSameName(lObj, "Range_Grass1600", null);
        lObj = null;
        // OutsideBdg_Brown and OutsideBgd_White are renamed and, at level 1, get new shaders on
        // two slots each, but nothing is shared from them.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_Brown");
        lObj.name = "OutsideBdg_Brown_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }

        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBgd_White");
        lObj.name = "OutsideBgd_White_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }

        lObj = null;
        // This block runs only at display level 1. The whiteplant source and its two targets are
        // left untouched at other levels.
        if (PubF.gDisplayLevel == 1)
        {
            lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant1");
            lObj.name = "OutsideBdg_whiteplant1_Source";
            if (PubF.gDisplayLevel == 1)
            {
                lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
            }

            SharedMaterialSameName(lObj, "OutsideBdg_whiteplant2", null);
            SharedMaterialSameName(lObj, "SPGrasswall01", null);
            lObj = null;
        }

        // OutsideBoardA01 is the source for OutsideBoardA02 to A10, RotateHighLugger01 to 07 and
        // SHighLugger01 to 20.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBoardA01");
        lObj.name = "OutsideBoardA01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
        }

        i = 2;
        while (i <= 10)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("OutsideBoardA", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 7)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("RotateHighLugger", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 1;
        while (i <= 20)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("SHighLugger", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/SPBuilding01");
        lObj.name = "SPBuilding01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
        }

        // SPBuilding01 is the source for SPBuilding02 to 13 and 36 to 39. SPBuilding14 and up to
        // 35, plus 40, use a second source below.
        i = 2;
        while (i <= 13)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("SPBuilding", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        i = 36;
        while (i <= 39)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("SPBuilding", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/SPBuilding14");
        lObj.name = "SPBuilding14_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
        }

        i = 15;
        while (i <= 35)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("SPBuilding", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }

        SharedMaterialSameName(lObj, "SPBuilding40", null);
        lObj = null;
        // At level 1, Spectators_00 to _47 are destroyed. Spectators_53 is not in that range and
        // is left in place.
        if (PubF.gDisplayLevel == 1)
        {
            i = 0;
            while (i <= 47)
            {
                Destroy(GameObject.Find(RuntimeServices.op_Addition("PlayGround_HK_SaiTin_Building/Spectators_", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2))));
                i++;
            }
        }
        else
        {
            // At other levels Spectators_00 becomes the source for _01 to _47 and for _53.
            lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Spectators_00");
            lObj.name = "Spectators_00_Source";
            if (PubF.gDisplayLevel == 1)
            {
                lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
            }

            i = 1;
            while (i <= 47)
            {
                SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Spectators_", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
                i++;
            }

            SharedMaterialSameName(lObj, "Spectators_53", null);
            lObj = null;
        }

        // Tower01 and Tower03 are each expected to have three material slots, because all three
        // are switched at level 1. Only Tower04 shares from Tower01.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Tower01");
        lObj.name = "Tower01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[2].shader = Shader.Find("Unlit/Texture");
        }

        SharedMaterialSameName(lObj, "Tower04", null);
        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Tower03");
        lObj.name = "Tower03_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[2].shader = Shader.Find("Unlit/Texture");
        }

        lObj = null;
        // TV05 needs two material slots for the level 1 shader switch, and it is the source for
        // TV06.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/TV05");
        lObj.name = "TV05_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }

        SharedMaterialSameName(lObj, "TV06", null);
        lObj = null;
    }
}
