/*
 * Lets groups of numbered scene objects share one source object's materials, and also ranks a
 * horse by score and looks up a race's standard time. Each Prepare_ method finds a source by path
 * or bare name and renames it with "_Source". When PubF.gDisplayLevel is 1, some methods then
 * switch the source's shaders to Unlit ones. After that, each target name goes to
 * SharedMaterialSameName, which renames every active match with an "_SM" suffix and gives it the
 * source's material instances. Because names change as the methods run, the order of calls matters
 * wherever two methods name the same objects. SortHorseChance reads the RunV speed and power
 * arrays. getRacStandTime maps land, distance and class to a time string and converts it with
 * PubF.TimeToNumber.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class MainF : MonoBehaviour
{
    /// <summary>
    /// Each Prepare_ method takes one named object as the material source and shares its materials
    /// with numbered copies. If a source is missing or inactive, GameObject.Find returns null and
    /// the rename throws. The same happens on a second run, because the source no longer has its
    /// original name.
    /// </summary>
    public virtual void Prepare_OutsideGround()
    {
        // lObj holds the current source. It is reassigned for each source in turn, so every block
        // below works on whatever object the latest Find returned.
        GameObject lObj;
        int i;
        // These starting values are never used. Each loop sets its own start for i, and each Find
        // sets lObj.
        lObj = null;
        i = 0;
        // A name that contains "/" is read by GameObject.Find as a hierarchy path, so only an
        // OutSideGround01 under an object named PlayGround_HK_SaiTin_OutsideGround is taken as the
        // source.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround01");
        // The source is renamed before any sharing so that GameObject.Find in
        // SharedMaterialSameName never matches the source itself. The same holds for every
        // "_Source" rename below.
        lObj.name = "OutSideGround01_Source";
        // gDisplayLevel is read when this line runs, so it must already be set before any Prepare_
        // method is called if the Unlit shaders are wanted.
        if (PubF.gDisplayLevel == 1)
        {
            // The shader is swapped before the sharing calls, so the targets receive materials
            // already using Unlit/Texture. At any other display level the original shaders stay.
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
        }
        // The targets are 05 to 10. The second block below handles 03 and 04, and no call in this
        // method names OutSideGround02.
        i = 5;
        while (i <= 10)
        {
            // The "0" prefix pads the number. i = 5 gives "05" and the name "OutSideGround05"; i =
            // 10 gives "010", which PubF.Right(…, 2) has to cut back to "10". The loop covers
            // OutSideGround05 to OutSideGround10.
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("OutSideGround", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }
        // Clearing lObj drops only the local reference. The renamed source and its material
        // instances stay in the scene.
        lObj = null;
        // The second source is found under its original name. The first loop's names, 05 to 10,
        // never match OutSideGround03, so that name is still intact here.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround03");
        lObj.name = "OutSideGround03_Source";
        if (PubF.gDisplayLevel == 1)
        {
            // The source needs at least two material slots. An index past the end of the array
            // returned by materials throws.
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            // Each read of materials returns a new array, but its elements are the renderer's own
            // material instances, so setting a shader through either index changes the renderer
            // itself.
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }
        // Only OutSideGround04 takes this second source's two-slot materials.
        SharedMaterialSameName(lObj, "OutSideGround04", null);
        lObj = null;
    }

    /// <summary>
    /// Sets the visibility of the two distance markers from RunV.gRacDistance. Then it runs six
    /// share blocks: one source whose first material gets the Unlit shader at level 1, shared with
    /// a list of names, and five sources with two or more slots, each shared over a name or a
    /// numbered range.
    /// </summary>
    public virtual void Prepare_Lugger()
    {
        GameObject lObj;
        int i;
        lObj = null;
        i = 0;
        // Both markers are looked up before either is used. A missing Race1800 marker therefore
        // throws in the second if-block, even for a 1000 m race.
        ObjLugger_W_Race1000 = GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1000");
        // Example: a gRacDistance of 1200 fails both tests below, so both renderers end up
        // disabled. A distance of 1000 shows only Race1000, and 1600 or 1800 shows only Race1800.
        ObjLugger_W_Race1800 = GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1800");
        // The 1000 m marker is visible only for a 1000 m race. Disabling the renderer hides it
        // while the object stays active and in the scene.
        if (RunV.gRacDistance == 1000)
            ObjLugger_W_Race1000.GetComponent<Renderer>().enabled = true;
        else
            ObjLugger_W_Race1000.GetComponent<Renderer>().enabled = false;
        // The Race1800 marker serves both 1600 m and 1800 m races; every other distance hides it.
        if (RunV.gRacDistance == 1600 || RunV.gRacDistance == 1800)
            ObjLugger_W_Race1800.GetComponent<Renderer>().enabled = true;
        else
            ObjLugger_W_Race1800.GetComponent<Renderer>().enabled = false;
        // The markers stay in the scene; after this method these fields are null.
        ObjLugger_W_Race1000 = null;
        ObjLugger_W_Race1800 = null;
        // From here on, lObj is the source for the Lugger_W pieces. Its materials go to every name
        // in the list that follows.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_RA01");
        lObj.name = "Lugger_W_RA01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            // Only the first material is changed through material. Any further slot on this source
            // keeps its shader.
            lObj.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
        }
        // Each call changes every active object whose whole name equals the argument. A name with
        // no match is skipped, and nothing changes for it.
        SharedMaterialSameName(lObj, "Lugger_W_RACorner", null);
        // Passing the source's former name still works. The source is now "Lugger_W_RA01_Source",
        // so only other objects still named "Lugger_W_RA01" are matched.
        SharedMaterialSameName(lObj, "Lugger_W_RA01", null);
        SharedMaterialSameName(lObj, "Lugger_W_RB01", null);
        SharedMaterialSameName(lObj, "Lugger_W_RC01", null);
        SharedMaterialSameName(lObj, "Lugger_W_RD01", null);
        SharedMaterialSameName(lObj, "Lugger_W_S01", null);
        SharedMaterialSameName(lObj, "Lugger_W_Sand_01", null);
        // The two WinPoint names take the same material set as the names before them, because lObj
        // has not changed.
        SharedMaterialSameName(lObj, "Lugger_WinPoint_Grass", null);
        SharedMaterialSameName(lObj, "Lugger_WinPoint_Sand", null);
        lObj = null;
        // This is a new source for the grass. Its full material array, not just slot 0, is what
        // the targets receive.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Grass01");
        lObj.name = "Track_Grass01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }
        // The targets are Track_Grass02 to Track_Grass38, which is 37 names. Track_Grass01 is the
        // source and is not in the range.
        i = 2;
        // i = 38 builds "038", which Right(…, 2) cuts to "38". Every value from 10 up goes through
        // the same cut.
        while (i <= 38)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Track_Grass", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }
        lObj = null;
        // GameObject.Find matches whole names, so the Track_Grass loop above never touched the
        // Track_Grass_Rotat pieces. They get this separate source.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Grass_Rotat01");
        lObj.name = "Track_Grass_Rotat01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }
        // The targets are Track_Grass_Rotat02 to Track_Grass_Rotat14.
        i = 2;
        while (i <= 14)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Track_Grass_Rotat", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }
        lObj = null;
        // At level 1 all three slots of this source are swapped. At any other level, all three
        // keep their shaders.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Grass_Cross01");
        lObj.name = "Track_Grass_Cross01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
            // The third slot gets Unlit/Transparent rather than Unlit/Texture, so it keeps alpha
            // blending. This source needs three material slots.
            lObj.GetComponent<Renderer>().materials[2].shader = Shader.Find("Unlit/Transparent");
        }
        // Track_Grass_Cross02 is the only name given the three-slot material set.
        SharedMaterialSameName(lObj, "Track_Grass_Cross02", null);
        lObj = null;
        // The land source needs two slots at level 1, and its targets use the same padded naming
        // as the grass loops.
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Land01");
        lObj.name = "Track_Land01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }
        // This loop starts at 1, not 2. The source is already renamed, so "Track_Land01" only
        // matches other objects still carrying that name.
        i = 1;
        while (i <= 14)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Track_Land", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }
        lObj = null;
        lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Land_Rotat01");
        lObj.name = "Track_Land_Rotat01_Source";
        if (PubF.gDisplayLevel == 1)
        {
            lObj.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
            lObj.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
        }
        // The targets are Track_Land_Rotat02 to Track_Land_Rotat20, which is 19 names.
        i = 2;
        while (i <= 20)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Track_Land_Rotat", PubF.Right(RuntimeServices.op_Addition("0", PubF.CStr(i)), 2)), null);
            i++;
        }
        lObj = null;
    }

    /// <summary>
    /// This method has no display-level check, so targets get the source's materials with their
    /// shaders unchanged.
    /// </summary>
    public virtual void Prepare_Lugger_HV()
    {
        GameObject lObj;
        int i;
        lObj = null;
        i = 0;
        // Unlike the path lookups in Prepare_Lugger, every Find here uses a bare name. Any active
        // object with that name anywhere in the scene can be taken, and if several share it, only
        // one is returned.
        lObj = GameObject.Find("Lugger_Corner_A");
        lObj.name = "Lugger_Corner_A_Source";
        // The corner and turn names that follow all take Lugger_Corner_A's materials, and only
        // active objects whose whole name matches are changed.
        SharedMaterialSameName(lObj, "Lugger_Corner_B", null);
        SharedMaterialSameName(lObj, "Lugger_Corner_C", null);
        SharedMaterialSameName(lObj, "Lugger_TurnA_01a", null);
        SharedMaterialSameName(lObj, "Lugger_TurnA_01b", null);
        SharedMaterialSameName(lObj, "Lugger_TurnA_02a", null);
        SharedMaterialSameName(lObj, "Lugger_TurnA_02b", null);
        SharedMaterialSameName(lObj, "Lugger_TurnB01", null);
        // The repeated name matches nothing, because the call before it already renamed every
        // "Lugger_TurnB01" to "Lugger_TurnB01_SM1" and up.
        SharedMaterialSameName(lObj, "Lugger_TurnB01", null);
        SharedMaterialSameName(lObj, "Lugger_TurnB_02", null);
        SharedMaterialSameName(lObj, "Lugger_TurnC01a", null);
        SharedMaterialSameName(lObj, "Lugger_TurnC01b", null);
        SharedMaterialSameName(lObj, "Lugger_TurnD01", null);
        SharedMaterialSameName(lObj, "Lugger_TurnE01", null);
        SharedMaterialSameName(lObj, "Lugger_TurnF01a", null);
        SharedMaterialSameName(lObj, "Lugger_TurnF02a", null);
        // The Hill targets run from Lugger_W_Hill01 to Lugger_W_Hill08. int.ToString() supplies
        // the digits and the "0" prefix pads them; for example, i = 3 gives "Lugger_W_Hill03".
        i = 1;
        while (i <= 8)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Lugger_W_Hill", PubF.Right(RuntimeServices.op_Addition("0", i.ToString()), 2)), null);
            i++;
        }
        i = 0;
        while (i <= 7)
        {
            // i = 0 gives "Lugger_W_S00". Numbers 08 to 12 fall between this loop and the next and
            // are not shared. If Prepare_Lugger ran first, the "Lugger_W_S01" objects were renamed
            // there, are not found here, and keep Lugger_W_RA01's materials.
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Lugger_W_S", PubF.Right(RuntimeServices.op_Addition("0", i.ToString()), 2)), null);
            i++;
        }
        // The second range covers Lugger_W_S13 to Lugger_W_S18.
        i = 13;
        while (i <= 18)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("Lugger_W_S", PubF.Right(RuntimeServices.op_Addition("0", i.ToString()), 2)), null);
            i++;
        }
        // The remaining single names, including the two Temp_ pieces, also take the corner
        // source's materials.
        SharedMaterialSameName(lObj, "Lugger_W_Special01", null);
        SharedMaterialSameName(lObj, "Temp_TurnF01b", null);
        SharedMaterialSameName(lObj, "Temp_TurnF02b", null);
        lObj = null;
    }

    public virtual void Prepare_Tree_HV()
    {
        GameObject lObj;
        int i;
        lObj = null;
        i = 0;
        // No shader swap is done for the trees, so targets get the source's shaders whatever
        // gDisplayLevel is.
        lObj = GameObject.Find("HVBGTree_03");
        lObj.name = "HVBGTree_03_Source";
        // The targets are HVBGTree_04 to HVBGTree_09. HVBGTree_01 and HVBGTree_02 are not named in
        // this method.
        i = 4;
        while (i <= 9)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("HVBGTree_", PubF.Right(RuntimeServices.op_Addition("0", i.ToString()), 2)), null);
            i++;
        }
        i = 1;
        while (i <= 71)
        {
            // The loop stops at 71, so every name stays two digits, from "HVBGTreeA_01" to
            // "HVBGTreeA_71".
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("HVBGTreeA_", PubF.Right(RuntimeServices.op_Addition("0", i.ToString()), 2)), null);
            i++;
        }
        // Object13 is shared by exact name like the numbered trees, so every active object named
        // Object13 takes HVBGTree_03's materials.
        SharedMaterialSameName(lObj, "Object13", null);
        lObj = null;
        // This is a second tree source. From here on, targets get HVBGTreeB_01's materials, not
        // HVBGTree_03's.
        lObj = GameObject.Find("HVBGTreeB_01");
        // This source is renamed without the "01", unlike the others. "HVBGTreeB_02" to
        // "HVBGTreeB_05" are not shared here, because the loop starts at 06.
        lObj.name = "HVBGTreeB_Source";
        // The targets are HVBGTreeB_06 to HVBGTreeB_10. i = 10 builds "010", which is cut to "10".
        i = 6;
        while (i <= 10)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("HVBGTreeB_", PubF.Right(RuntimeServices.op_Addition("0", i.ToString()), 2)), null);
            i++;
        }
        lObj = null;
    }

    public virtual void Prepare_Lamp_HV()
    {
        GameObject lObj;
        int i;
        lObj = null;
        i = 0;
        // One source with sixteen targets, lightpole_02 to lightpole_17. No shaders are swapped
        // here.
        lObj = GameObject.Find("lightpole_01");
        lObj.name = "lightpole_01_Source";
        i = 2;
        while (i <= 17)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("lightpole_", PubF.Right(RuntimeServices.op_Addition("0", i.ToString()), 2)), null);
            i++;
        }
        lObj = null;
    }

    public virtual void Prepare_Land_HV()
    {
        GameObject lObj;
        int i;
        lObj = null;
        i = 0;
        // GrassTrack02 to GrassTrack18 take GrassTrack01's materials. The source is found by bare
        // name, so if several active objects are named GrassTrack01, Find returns only one of
        // them.
        lObj = GameObject.Find("GrassTrack01");
        lObj.name = "GrassTrack01_Source";
        i = 2;
        while (i <= 18)
        {
            SharedMaterialSameName(lObj, RuntimeServices.op_Addition("GrassTrack", PubF.Right(RuntimeServices.op_Addition("0", i.ToString()), 2)), null);
            i++;
        }
        lObj = null;
    }

    /// <summary>
    /// The body is empty, so calling this method changes nothing in the scene.
    /// </summary>
    public virtual void Prepare_HVGate()
    {
    }

    /// <summary>
    /// Gives every active object now named lName the source's materials. When lName is empty, only
    /// lTargetObj gets them. Every object touched needs a Renderer. With an empty name, lTargetObj
    /// must not be null; with a non-empty name it is ignored.
    /// </summary>
    public virtual void SharedMaterialSameName(GameObject lSourceObj, string lName, GameObject lTargetObj)
    {
        // k numbers the matches for the "_SM" suffix. It counts only within one call, so two calls
        // with different names both start at 1.
        int k;
        k = 0;
        // Any lName other than an empty string, including one that matches no object, takes the
        // search branch. Only string.Empty sends control to the single-target branch.
        if (lName != string.Empty)
        {
            GameObject lObj;
            k = 1;
            while (true)
            {
                // GameObject.Find only sees active objects, so inactive objects with this name
                // keep their own materials. When nothing matches, the loop stops at once and
                // nothing changes.
                lObj = GameObject.Find(lName);
                if (lObj == null)
                {
                    break;
                }
                // Renaming each match is what ends the loop. Without it, GameObject.Find would
                // keep returning the same object forever. Matches become lName + "_SM" + k, e.g.
                // "Track_Grass02_SM1", "Track_Grass02_SM2", so a later call with the same name
                // finds nothing.
                lObj.name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lName, "_SM"), k.ToString());
                // Reading Renderer.materials gives the source its own material instances. Every
                // target then shares those same instances, so a later change to one of them shows
                // on the source and all its targets.
                lObj.GetComponent<Renderer>().sharedMaterials = lSourceObj.GetComponent<Renderer>().materials;
                // k rises only after a match. With three matches, the names become lName_SM1,
                // lName_SM2 and lName_SM3, and a fourth Find then returns null and ends the loop.
                k++;
            }
            lObj = null;
        }
        else
        {
            // The single target gets "_SM" with no number. Calling this twice on the same object
            // appends it again; for example, "Pole" becomes "Pole_SM" and then "Pole_SM_SM".
            lTargetObj.name = RuntimeServices.op_Addition(lTargetObj.name, "_SM");
            // As in the search branch, the target shares the source's own material instances, so
            // it shows any later change made to them.
            lTargetObj.GetComponent<Renderer>().sharedMaterials = lSourceObj.GetComponent<Renderer>().materials;
        }
    }

    /// <summary>
    /// Returns a 1-based rank for lHorseNo: 1 plus the number of other horses with a strictly
    /// higher MaxSpeed + TopPower / 10. Horses are numbered 1 to RaceF.gNoofRacingHorse, and
    /// lHorseNo must be a valid index into both arrays. Example: speed 60 and power 200 score 80;
    /// if two other horses score 85 and 90, the rank is 3. With no other horses it returns 1.
    /// </summary>
    public static int SortHorseChance(int lHorseNo)
    {
        int lSortHorseChance;
        int i;
        lSortHorseChance = 0;
        i = 0;
        // The rank starts at 1, the best possible, and each horse with a higher score moves it
        // down by one.
        lSortHorseChance = 1;
        // Index 0 is never read. The loop runs from 1 to gNoofRacingHorse inclusive, so when that
        // count is 0 or less, the body never runs.
        i = 1;
        while (i <= RaceF.gNoofRacingHorse)
        {
            // Equal scores are not counted, so tied horses share a rank. Two horses tied for the
            // best score both get 1.
            if (lHorseNo != i && RunV.gRacHORMaxSpeed[lHorseNo] + RunV.gRacHORTopPower[lHorseNo] / 10 < RunV.gRacHORMaxSpeed[i] + RunV.gRacHORTopPower[i] / 10)
                lSortHorseChance++;
            i++;
        }
        // Example with four horses scoring 90, 85, 85 and 70: horse 1 gets 1, horses 2 and 3 both
        // get 2, horse 4 gets 4, and no horse gets 3.
        return lSortHorseChance;
    }

    /// <summary>
    /// Looks up a standard time by lLand (1, 2 or 3), an exact distance and a class, then converts
    /// it with PubF.TimeToNumber. An unlisted land or distance returns 0 without calling the
    /// conversion. lDistance is matched by exact float equality, so 1599.9 matches nothing.
    /// </summary>
    public static long getRacStandTime(int lClass, float lDistance, int lLand)
    {
        string lclStandTime;
        long lgetRacStandTime;
        lclStandTime = string.Empty;
        // lgetRacStandTime is set only inside a matched distance case, so an unlisted land or
        // distance returns this starting 0.
        lgetRacStandTime = 0L;
        // The outer switch picks the land, the middle one the distance and the inner one the
        // class. Every distance case then converts whatever string the class switch left.
        switch (lLand)
        {
            case 1:
                switch (lDistance)
                {
                    // Land 1 has eight distances, from 1000 to 2400 in 200 m steps. It is the only
                    // land with 1400, 1600, 2200 and 2400.
                    case 1000f:
                        // In every distance list the classes appear in the order 8/9, 7, 6, 1, 2,
                        // 3, 4, 0, 5, and the time strings increase down the list. Classes 8 and 9
                        // always share a time.
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "00:57:20.0";
                                break;
                            case 7:
                                lclStandTime = "00:58:40.0";
                                break;
                            case 6:
                                lclStandTime = "00:59:00.0";
                                break;
                            case 1:
                                lclStandTime = "00:59:30.0";
                                break;
                            case 2:
                                lclStandTime = "01:00:00.0";
                                break;
                            case 3:
                                lclStandTime = "01:00:30.0";
                                break;
                            case 4:
                                lclStandTime = "01:01:00.0";
                                break;
                            case 0:
                                lclStandTime = "01:02:00.0";
                                break;
                            case 5:
                                lclStandTime = "01:03:00.0";
                                break;
                        }
                        // A class with no case leaves lclStandTime empty, and that empty string is
                        // what gets converted. Examples are class 0 at 1800 m and above, class 5
                        // for land 2 at 1200 m, and any class outside 0 to 9.
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    case 1200f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:10:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:11:20.0";
                                break;
                            case 6:
                                lclStandTime = "01:11:40.0";
                                break;
                            case 1:
                                lclStandTime = "01:12:30.0";
                                break;
                            case 2:
                                lclStandTime = "01:13:00.0";
                                break;
                            case 3:
                                lclStandTime = "01:13:30.0";
                                break;
                            case 4:
                                lclStandTime = "01:15:00.0";
                                break;
                            case 0:
                                lclStandTime = "01:15:50.0";
                                break;
                            case 5:
                                lclStandTime = "01:16:30.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    case 1400f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:24:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:24:30.0";
                                break;
                            case 6:
                                lclStandTime = "01:25:00.0";
                                break;
                            case 1:
                                lclStandTime = "01:25:50.0";
                                break;
                            case 2:
                                lclStandTime = "01:26:50.0";
                                break;
                            case 3:
                                lclStandTime = "01:27:50.0";
                                break;
                            case 4:
                                lclStandTime = "01:28:00.0";
                                break;
                            case 0:
                                lclStandTime = "01:29:00.0";
                                break;
                            case 5:
                                lclStandTime = "01:30:00.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    // For lLand 1 this entry answers a 1600 m race. With lLand 2 or 3, the same
                    // distance finds no case and returns 0.
                    case 1600f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:37:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:37:40.0";
                                break;
                            case 6:
                                lclStandTime = "01:38:20.0";
                                break;
                            case 1:
                                lclStandTime = "01:39:00.0";
                                break;
                            case 2:
                                lclStandTime = "01:40:00.0";
                                break;
                            case 3:
                                lclStandTime = "01:41:10.0";
                                break;
                            case 4:
                                lclStandTime = "01:42:30.0";
                                break;
                            case 0:
                                lclStandTime = "01:43:50.0";
                                break;
                            case 5:
                                lclStandTime = "01:44:50.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    case 1800f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:49:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:50:00.0";
                                break;
                            case 6:
                                lclStandTime = "01:51:00.0";
                                break;
                            case 1:
                                lclStandTime = "01:52:20.0";
                                break;
                            case 2:
                                lclStandTime = "01:53:40.0";
                                break;
                            case 3:
                                lclStandTime = "01:55:00.0";
                                break;
                            case 4:
                                lclStandTime = "01:56:40.0";
                                break;
                            case 5:
                                lclStandTime = "01:58:00.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    case 2000f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "02:03:40.0";
                                break;
                            case 7:
                                lclStandTime = "02:04:40.0";
                                break;
                            case 6:
                                lclStandTime = "02:05:60.0";
                                break;
                            case 1:
                                lclStandTime = "02:06:80.0";
                                break;
                            case 2:
                                lclStandTime = "02:07:70.0";
                                break;
                            case 3:
                                lclStandTime = "02:09:00.0";
                                break;
                            case 4:
                                lclStandTime = "02:11:40.0";
                                break;
                            case 5:
                                lclStandTime = "02:13:80.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    case 2200f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "02:16:40.0";
                                break;
                            case 7:
                                lclStandTime = "02:17:40.0";
                                break;
                            case 6:
                                lclStandTime = "02:18:60.0";
                                break;
                            case 1:
                                lclStandTime = "02:19:80.0";
                                break;
                            case 2:
                                lclStandTime = "02:20:70.0";
                                break;
                            case 3:
                                lclStandTime = "02:22:00.0";
                                break;
                            case 4:
                                lclStandTime = "02:24:40.0";
                                break;
                            case 5:
                                lclStandTime = "02:26:80.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    // 2400 m is the longest distance on any land. A distance of 2600 or more
                    // returns 0.
                    case 2400f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "02:28:80.0";
                                break;
                            case 7:
                                lclStandTime = "02:29:80.0";
                                break;
                            case 6:
                                lclStandTime = "02:30:00.0";
                                break;
                            case 1:
                                lclStandTime = "02:31:00.0";
                                break;
                            case 2:
                                lclStandTime = "02:32:00.0";
                                break;
                            case 3:
                                lclStandTime = "02:34:00.0";
                                break;
                            case 4:
                                lclStandTime = "02:36:00.0";
                                break;
                            case 5:
                                lclStandTime = "02:41:00.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                }
                // This break leaves the land switch whether or not a distance matched, so control
                // goes straight to the return.
                break;
            // Land 2 has four distances. 1650 m appears only for lands 2 and 3.
            case 2:
                // Land 2 only has 1000, 1200, 1650 and 1800; 1400 or 1600 returns 0.
                switch (lDistance)
                {
                    case 1000f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:11:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:12:20.0";
                                break;
                            case 6:
                                lclStandTime = "01:12:40.0";
                                break;
                            case 1:
                                lclStandTime = "01:13:30.0";
                                break;
                            case 2:
                                lclStandTime = "01:14:00.0";
                                break;
                            case 3:
                                lclStandTime = "01:14:30.0";
                                break;
                            case 4:
                                lclStandTime = "01:16:00.0";
                                break;
                            case 0:
                                lclStandTime = "01:16:50.0";
                                break;
                            case 5:
                                lclStandTime = "01:17:30.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    case 1200f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:11:80.0";
                                break;
                            case 7:
                                lclStandTime = "01:12:80.0";
                                break;
                            case 6:
                                lclStandTime = "01:13:00.0";
                                break;
                            case 1:
                                lclStandTime = "01:14:30.0";
                                break;
                            case 2:
                                lclStandTime = "01:15:00.0";
                                break;
                            case 3:
                                lclStandTime = "01:15:20.0";
                                break;
                            case 4:
                                lclStandTime = "01:16:40.0";
                                break;
                            case 0:
                                lclStandTime = "01:17:70.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    // 1650 m is not on land 1's list, so the same distance with lLand 1 returns 0.
                    case 1650f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:39:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:39:40.0";
                                break;
                            case 6:
                                lclStandTime = "01:40:20.0";
                                break;
                            case 1:
                                lclStandTime = "01:41:00.0";
                                break;
                            case 2:
                                lclStandTime = "01:42:00.0";
                                break;
                            case 3:
                                lclStandTime = "01:43:10.0";
                                break;
                            case 4:
                                lclStandTime = "01:44:30.0";
                                break;
                            case 0:
                                lclStandTime = "01:45:50.0";
                                break;
                            case 5:
                                lclStandTime = "01:46:50.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    // These are the same times as land 1 at 1800 m. The two lists are separate, so
                    // changing one leaves the other unchanged.
                    case 1800f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:49:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:50:00.0";
                                break;
                            case 6:
                                lclStandTime = "01:51:00.0";
                                break;
                            case 1:
                                lclStandTime = "01:52:20.0";
                                break;
                            case 2:
                                lclStandTime = "01:53:40.0";
                                break;
                            case 3:
                                lclStandTime = "01:55:00.0";
                                break;
                            case 4:
                                lclStandTime = "01:56:40.0";
                                break;
                            case 5:
                                lclStandTime = "01:58:00.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                }
                break;
            // Land 3 covers 1200, 1650, 1800 and 2000, so 2200 and 2400 also return 0 here.
            case 3:
                // Land 3 has no 1000 m entry, so 1000 returns 0.
                switch (lDistance)
                {
                    case 1200f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:10:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:10:20.0";
                                break;
                            case 6:
                                lclStandTime = "01:10:40.0";
                                break;
                            case 1:
                                lclStandTime = "01:11:30.0";
                                break;
                            case 2:
                                lclStandTime = "01:12:00.0";
                                break;
                            case 3:
                                lclStandTime = "01:12:30.0";
                                break;
                            case 4:
                                lclStandTime = "01:14:00.0";
                                break;
                            case 0:
                                lclStandTime = "01:14:50.0";
                                break;
                            case 5:
                                lclStandTime = "01:15:30.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    // These are the same times as land 2 at 1650 m. They are likewise a separate
                    // copy.
                    case 1650f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:39:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:39:40.0";
                                break;
                            case 6:
                                lclStandTime = "01:40:20.0";
                                break;
                            case 1:
                                lclStandTime = "01:41:00.0";
                                break;
                            case 2:
                                lclStandTime = "01:42:00.0";
                                break;
                            case 3:
                                lclStandTime = "01:43:10.0";
                                break;
                            case 4:
                                lclStandTime = "01:44:30.0";
                                break;
                            case 0:
                                lclStandTime = "01:45:50.0";
                                break;
                            case 5:
                                lclStandTime = "01:46:50.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    // Land 3's 1800 m list differs from the land 1 and land 2 lists at that
                    // distance. For class 8 or 9 it is "01:50:00.0", against "01:49:00.0" on the
                    // other two lands.
                    case 1800f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "01:50:00.0";
                                break;
                            case 7:
                                lclStandTime = "01:51:00.0";
                                break;
                            case 6:
                                lclStandTime = "01:52:00.0";
                                break;
                            case 1:
                                lclStandTime = "01:53:20.0";
                                break;
                            case 2:
                                lclStandTime = "01:54:40.0";
                                break;
                            case 3:
                                lclStandTime = "01:56:00.0";
                                break;
                            case 4:
                                lclStandTime = "01:57:40.0";
                                break;
                            case 5:
                                lclStandTime = "01:59:00.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                    // Land 3's 2000 m list is its own as well. Land 1 at 2000 m gives "02:03:40.0"
                    // for class 8 or 9, and this list gives "02:05:40.0".
                    case 2000f:
                        switch (lClass)
                        {
                            case 8:
                            case 9:
                                lclStandTime = "02:05:40.0";
                                break;
                            case 7:
                                lclStandTime = "02:06:40.0";
                                break;
                            case 6:
                                lclStandTime = "02:07:60.0";
                                break;
                            case 1:
                                lclStandTime = "02:08:80.0";
                                break;
                            case 2:
                                lclStandTime = "02:09:70.0";
                                break;
                            case 3:
                                lclStandTime = "02:10:00.0";
                                break;
                            case 4:
                                lclStandTime = "02:13:40.0";
                                break;
                            case 5:
                                lclStandTime = "02:15:80.0";
                                break;
                        }
                        lgetRacStandTime = PubF.TimeToNumber(lclStandTime);
                        break;
                }
                break;
        }
        // Only a matched land and distance change the result from its starting 0. An unmatched
        // class still reaches the conversion, with an empty string.
        return lgetRacStandTime;
    }
}
