/*
 * Static helpers that check the array dimensions of script file objects and pull element IDs and
 * member names out of a parsed data dictionary model. The gather methods walk the model and append
 * to collections that the caller owns and passes by ref. They skip IDs already present, so one
 * collection can be filled across several calls. Pairs of member reference ID and struct instance
 * ID, as built from struct instances, are what getAllStructMemberNames and
 * FindAllStructMemberofType later filter to list member names. The remaining lookups search lists
 * of file objects by object type and name, descending into structure members along dotted paths.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    /// <summary>
    /// Holds no state; every member is static.
    /// </summary>
    class Manager_Helper_Common
    {
        //Ziel: es sollen spezifische Eigenschaften eines MFileObj-Objektes geprüft werden, ob diese konform sind
        public static bool checkArray(DDXmScriptMan.MFileObj obj, DDXmScriptMan.MFileObj SC_Ref_X, DDXmScriptMan.MFileObj SC_Ref_Y, bool Ign_Inits, ref string CheckMessage)
        {
            // A missing object, or one without array properties, is treated as conforming and
            // passes.
            if (obj == null || obj.ArrayProps == null)
                return true;

            bool res = true;

            // CheckMessage is set before each test, so whichever test returns false leaves its own
            // message behind. A fully passing check ends with the message cleared.
            CheckMessage = "X-Dim mandatory when using Y-Dim";
            // Rows without columns fail: a Y dimension requires an X dimension.
            if (obj.ArrayProps.is_array_zeilen && !obj.ArrayProps.is_array_spalten)
                return false;

            CheckMessage = "X-Dim must be greater then 1";
            // Each count is only checked when its flag is set; e.g. is_array_spalten true with
            // n_spalten 0 returns false here.
            if (obj.ArrayProps.is_array_spalten && obj.ArrayProps.n_spalten < 1)
                return false;

            CheckMessage = "Y-Dim must be greater then 1";
            if (obj.ArrayProps.is_array_zeilen && obj.ArrayProps.n_zeilen < 1)
                return false;

            CheckMessage = "X-Dim does not match the X-SystemConstant definition";
            // When the column count names a system constant, that constant's object must exist,
            // hold exactly one value, and that value must equal n_spalten. E.g. a constant holding
            // 8 with n_spalten 4 returns false with the mismatch message set above.
            if (!string.IsNullOrEmpty(obj.ArrayProps.spalten_sc_name)) //SystemConstant referenziert
            {
                if (SC_Ref_X == null)
                {
                    CheckMessage = "X-SystemConstant definition does not exist";
                    return false;
                }
                if (SC_Ref_X.Values == null || SC_Ref_X.Values.Count != 1)
                {
                    CheckMessage = "X-SystemConstant value is not valid";
                    return false;
                }

                if (SC_Ref_X.Values[0] != obj.ArrayProps.n_spalten)
                    return false;
            }

            CheckMessage = "Y-Dim does not match the Y-SystemConstant definition";
            // Same three-step test for the row constant against n_zeilen.
            if (!string.IsNullOrEmpty(obj.ArrayProps.zeilen_sc_name)) //SystemConstant referenziert
            {
                if (SC_Ref_Y == null)
                {
                    CheckMessage = "Y-SystemConstant definition does not exist";
                    return false;
                }
                if (SC_Ref_Y.Values == null || SC_Ref_Y.Values.Count != 1)
                {
                    CheckMessage = "Y-SystemConstant value is not valid";
                    return false;
                }

                if (SC_Ref_Y.Values[0] != obj.ArrayProps.n_zeilen)
                    return false;
            }

            CheckMessage = "Value count does not match the product of X-/Y-Dim";
            // With Ign_Inits set, the number of initial values is not checked. Otherwise it must
            // equal n_spalten times n_zeilen as stored, e.g. 3 columns and 4 rows need exactly 12
            // values.
            if (!Ign_Inits)
            {
                //Anzahl Werte muss zu Anzahl Spalten * Anzahl Zeilen passen
                if (obj.Values.Count != obj.ArrayProps.n_spalten * obj.ArrayProps.n_zeilen)
                    return false;
            }

            // Reached only when every test above has passed.
            CheckMessage = "";
            return res;
        }

        //Ziel: es sollen alle Elemente von einem DD-File analysiert werden, um Array >2 Dimensionen (Ausnahmen bei CALPRM) zu ermitteln
        public static void gatherZDimElements(MELRELOR.DATA_DICTIONARY ddict, ref Hashtable _ZDimElementList)
        {
            // Only CALPRM entries are scanned. An entry counts when its ARRAYSIZE list holds more
            // than two sizes, e.g. three. Its ID is added once as a key with a null value, so the
            // table works as a set; the Contains check matters because Hashtable.Add throws on a
            // key that is already present.
            if (ddict.CALPRM != null)
            {
                foreach (MELRELOR.CALPRM_T calprm in ddict.CALPRM)
                {
                    if (calprm.ARRAY_PROPS != null && calprm.ARRAY_PROPS.ARRAYSIZE != null)
                    {
                        if (calprm.ARRAY_PROPS.ARRAYSIZE.Count > 2)
                        {
                            if (!_ZDimElementList.Contains(calprm.ID))
                                _ZDimElementList.Add(calprm.ID, null);
                        }
                    }
                }
            }
        }

        //Ziel: es sollen alle Elemente von einem DD-File analysiert werden
        public static void gatherBAElements(MELRELOR.MODEL model, ref Hashtable _BAElementList)
        {
            // Every container's specific values are visited, and an ID_REF is recorded once, only
            // when that value has a DATASPACE.
            foreach (MELRELOR.MO_CONTAINER_T cont in model.MO_CONTAINER)
            {
                if (cont.CNT_SPECIFIC != null && cont.CNT_SPECIFIC.Count > 0)
                {
                    foreach (MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T ba_inst in cont.CNT_SPECIFIC)
                    {
                        if (ba_inst.DATASPACE != null && !_BAElementList.Contains(ba_inst.ID_REF))
                            _BAElementList.Add(ba_inst.ID_REF, null);
                    }
                }
            }
        }

        //Ziel: es sollen alle Elemente von einem DD-File analysiert werden
        //Hinweis4: MO_STRUCT_INSTANCE stellen inkonsistente Strukturen dar, da es kein explizierten List<MO_STRUCT_INSTANCE_MEMBER_T> MEMBER gibt, sondern sogar MEMBER[i] Verschachtelungen vorhanden sind 
        //          --> hierfür muss ein kompliziertes Zugriff genutzt werden (Rekursion)
        public static void gatherStructInstanceElements(MELRELOR.MODEL model, ref List<KeyValuePair<string, string>> _SIElementList)
        {
            // Returns with the list unchanged when the model has no struct instances.
            if (model.MO_STRUCT_INSTANCE == null)
                return;

            foreach (MELRELOR.MO_STRUCT_INSTANCE_T structInst in model.MO_STRUCT_INSTANCE)
            {
                if (structInst.MEMBER != null && structInst.MEMBER.Count > 0)
                {
                    foreach (MELRELOR.MO_STRUCT_INSTANCE_MEMBER_T si_mem in structInst.MEMBER)
                    {
                        // A member's Choice is either a direct reference or a nested member list.
                        // A direct reference is recorded as the pair (ID_REF, instance ID). A
                        // nested list goes to FindAllStructMemberOfInst with the same instance ID,
                        // so nested references are attributed to the outer instance.
                        if (si_mem.Choice is MELRELOR.DDX_REF_T)
                        {
                            // A reference ID already present as a key is skipped, so the first
                            // instance that mentions it keeps it. The check is a linear scan of
                            // the whole list.
                            if (_SIElementList.FindIndex(keyVal => keyVal.Key == ((MELRELOR.DDX_REF_T)si_mem.Choice).ID_REF) != -1)
                                continue;

                            _SIElementList.Add(new KeyValuePair<string, string>(((MELRELOR.DDX_REF_T)si_mem.Choice).ID_REF, structInst.ID));
                        }
                        else if (si_mem.Choice is List<MELRELOR.MO_STRUCT_INSTANCE_MEMBER_T>)
                        {
                            FindAllStructMemberOfInst(si_mem.Choice as List<MELRELOR.MO_STRUCT_INSTANCE_MEMBER_T>, ref _SIElementList, structInst.ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records, for each struct type, every member whose Choice is a direct reference, as short
        /// name, type ID and referenced ID. No duplicate check is made here, so repeated calls add
        /// repeated entries.
        /// </summary>
        public static void gatherStructTypeElements(MELRELOR.MODEL model, ref List<DDXmScriptMan.KeyValuePair> _RTElementList)
        {
            if (model.MO_STRUCT_TYPE == null)
                return;

            foreach (MELRELOR.MO_STRUCT_TYPE_T structType in model.MO_STRUCT_TYPE)
            {
                if (structType.MEMBER != null && structType.MEMBER.Count > 0)
                {
                    List<MELRELOR.MO_STRUCT_TYPE_MEMBER_T> _DDXRefMember = structType.MEMBER.FindAll(memRT => memRT.Choice is MELRELOR.DDX_REF_T);
                    if (_DDXRefMember == null)
                        continue;

                    if (_DDXRefMember.Count > 0)
                    {
                        foreach (MELRELOR.MO_STRUCT_TYPE_MEMBER_T item in _DDXRefMember)
                        {
                            _RTElementList.Add(new DDXmScriptMan.KeyValuePair { key = item.SHORT_NAME.Value, value = structType.ID, value2 = ((MELRELOR.DDX_REF_T)item.Choice).ID_REF });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursive walk of a nested member list. References are added under the same outer
        /// instance ID, and nested lists recurse, so depth follows the nesting in the model.
        /// </summary>
        private static void FindAllStructMemberOfInst(List<MELRELOR.MO_STRUCT_INSTANCE_MEMBER_T> structMem, ref List<KeyValuePair<string, string>> _RTElementList, string structSI)
        {
            foreach (MELRELOR.MO_STRUCT_INSTANCE_MEMBER_T si_mem in structMem)
            {
                if (si_mem.Choice is MELRELOR.DDX_REF_T)
                {
                    if (_RTElementList.FindIndex(keyVal => keyVal.Key == ((MELRELOR.DDX_REF_T)si_mem.Choice).ID_REF) != -1)
                        continue;

                    _RTElementList.Add(new KeyValuePair<string, string>(((MELRELOR.DDX_REF_T)si_mem.Choice).ID_REF, structSI));
                }
                else if (si_mem.Choice is List<MELRELOR.MO_STRUCT_INSTANCE_MEMBER_T>)
                {
                    FindAllStructMemberOfInst(si_mem.Choice as List<MELRELOR.MO_STRUCT_INSTANCE_MEMBER_T>, ref _RTElementList, structSI);
                }
            }
        }

        /// <summary>
        /// For a struct type's member list, collects the names that elemList registers under each
        /// member's referenced ID, in member order.
        /// </summary>
        public static List<string> FindAllStructMemberofType(List<MELRELOR.MO_STRUCT_TYPE_MEMBER_T> structMem, List<KeyValuePair<string, string>> elemList)
        {
            List<string> _memberList = new List<string>();

            bool isRAM = false;
            // Each loop pass adds the members for one reference member of the type, so the result
            // holds those of all of them, or an empty list when there is none.
            List<MELRELOR.MO_STRUCT_TYPE_MEMBER_T> _DDXRefMember = structMem.FindAll(memRT => memRT.Choice is MELRELOR.DDX_REF_T);
            foreach (MELRELOR.MO_STRUCT_TYPE_MEMBER_T mem in _DDXRefMember)
            {
                _memberList.AddRange(getAllStructMemberNames(elemList, ((MELRELOR.DDX_REF_T)mem.Choice).ID_REF, ref isRAM));
            }
            return _memberList;
        }

        /// <summary>
        /// Returns the keys of every pair whose value equals structID, in list order, with the
        /// texts DD.CHA., DD.MEA. and DD.CD. removed wherever they appear. isRAM follows the checks
        /// in the order CHA, MEA, CD, so the last match decides: MEA sets it true, CHA and CD set
        /// it false, and a name with none of these leaves it as it was. E.g. DD.MEA.speed yields
        /// speed with isRAM true.
        /// </summary>
        public static List<string> getAllStructMemberNames(List<KeyValuePair<string, string>> elemList, string structID, ref bool isRAM)
        {
            List<string> _memList = new List<string>();

            string _memName = "";
            foreach (KeyValuePair<string, string> elem in elemList)
            {
                if (elem.Value == structID)
                {
                    _memName = elem.Key;

                    if (_memName.Contains("DD.CHA."))
                    {
                        _memName = _memName.Replace("DD.CHA.", "");
                        isRAM = false;
                    }

                    if (_memName.Contains("DD.MEA."))
                    {
                        _memName = _memName.Replace("DD.MEA.", "");
                        isRAM = true;
                    }

                    if (_memName.Contains("DD.CD."))
                    {
                        _memName = _memName.Replace("DD.CD.", "");
                        isRAM = false;
                    }

                    _memList.Add(_memName);
                }
            }

            return _memList;
        }

        public static int getMemberCount(List<string> elemList)
        {
            int memberCount = 0;

            // Names with fewer than three dot-separated parts count one each, while all names with
            // three or more parts together add just one. E.g. a, b.c, x.y.z and x.y.w give 2 + 1 =
            // 3.
            List<string> _directMem = elemList.FindAll(str => str.Split('.').Length < 3);
            List<string> _indirectMem = elemList.FindAll(str => str.Split('.').Length > 2);
            if (_directMem != null)
                memberCount = _directMem.Count + ((_indirectMem.Count == 0) ? 0 : 1);

            return memberCount;
        }

        /// <summary>
        /// ohne First-Member, d.h. alle weiteren Member hiervon...
        /// </summary>
        public static List<string> getAllStructTypeMemberElementNames(List<string> parentMemList, string structType_name)
        {
            // Keeps entries that begin with structType_name followed by a dot and strips that
            // prefix. The remainder is kept only if it still holds a dot, e.g. for S, the entry
            // S.a is dropped and S.b.c yields b.c.
            List<string> _memList = new List<string>();

            string _memberElem = "";
            foreach (string mem in parentMemList)
            {
                if (mem.StartsWith(structType_name + "."))
                {
                    _memberElem = mem.Substring(structType_name.Length + 1);
                    if (_memberElem.Split('.').Length > 1)
                        _memList.Add(_memberElem);
                }
            }
            return _memList;
        }

        public static DDXmScriptMan.MFileObj getMFileObj_StructInstance(List<DDXmScriptMan.MFileObj> MFileObj_list, string memFullName)
        {
            // Only structure objects are searched, and null is returned when nothing matches. A
            // name with three or more parts is shortened at its first dot and looked up
            // recursively in each structure's RT_Members. Shorter names are matched against each
            // structure's RT_MemberList_All.
            List<DDXmScriptMan.MFileObj> _MFileObj_siList = MFileObj_list.FindAll(mObj => mObj.TypeOfObject == ObjType.structure);
            if (_MFileObj_siList != null && _MFileObj_siList.Count > 0)
            {
                //checkings, wenn StructureInstance als Member und nicht an höchster Instance-Hierachie ist...
                if (memFullName.Split('.').Length > 2)
                {
                    foreach (DDXmScriptMan.MFileObj si in _MFileObj_siList)
                    {
                        memFullName = memFullName.Substring(memFullName.IndexOf(".", 1) + 1);
                        DDXmScriptMan.MFileObj rtmObj = getMFileObj_StructInstance(si.RT_Members, memFullName);
                        if (rtmObj != null)
                            return rtmObj;
                    }
                }
                else
                {
                    //Recheck mit Member, wenn nicht an 2. Instance-Ebene
                    DDXmScriptMan.MFileObj res = _MFileObj_siList.Find(mObj => mObj.RT_MemberList_All.Contains(memFullName));
                    if (res != null)
                        return res;
                }
            }

            return null;
        }

        public static DDXmScriptMan.MFileObj getMFileObj_StructMember(DDXmScriptMan.MFileObj stObj, string memFullName)
        {
            // Steps down once per dot beyond the first, each time taking the first structure among
            // RT_Members, then returns the member whose Name equals the last path segment. E.g.
            // A.B.c starts with act_idxCnt 2, steps once into the first structure member of stObj,
            // then finds c there. Only the last segment's text is compared.
            string[] memPathRow = memFullName.Split('.');
            int act_idxCnt = memPathRow.Length - 1;
            string _memName = memPathRow[memPathRow.Length - 1];

            DDXmScriptMan.MFileObj _mObj = stObj;
            while (act_idxCnt > 1)
            {
                _mObj = _mObj.RT_Members.Find(mObj => mObj.TypeOfObject == ObjType.structure);
                act_idxCnt--;
            }
            return _mObj.RT_Members.Find(mObj => mObj.Name == _memName);
        }

        public static DDXmScriptMan.MFileObj getAxisElement(List<DDXmScriptMan.MFileObj> MFileObj_list, string AxisName)
        {
            DDXmScriptMan.MFileObj _res = null;
            // Returns the first axis object whose Name equals AxisName, or null when none matches
            // or the list holds no axes.
            List<DDXmScriptMan.MFileObj> _MFileObj_asList = MFileObj_list.FindAll(mObj => mObj.TypeOfObject == ObjType.axis);
            if (_MFileObj_asList != null && _MFileObj_asList.Count > 0)
            {
                _res = _MFileObj_asList.Find(ax => ax.Name == AxisName);
            }
            return _res;
        }

        public static bool isArray_X(DDXmScriptMan.MFileObj.ArrayPropsClass ArrProps)
        {
            return isArray(ArrProps, Dim.X);
        }

        public static bool isArray_Y(DDXmScriptMan.MFileObj.ArrayPropsClass ArrProps)
        {
            return isArray(ArrProps, Dim.Y);
        }

        /// <summary>
        /// A dimension counts as an array when its count exceeds 1 or a system constant name is
        /// set; a count of exactly 1 on its own does not make an array.
        /// </summary>
        private static bool isArray(DDXmScriptMan.MFileObj.ArrayPropsClass objArrProps, Dim dim)
        {
            bool _res = false;
            switch (dim)
            {
                case Dim.X:
                    if (objArrProps.n_spalten > 1 || !string.IsNullOrEmpty(objArrProps.spalten_sc_name))
                        _res = true;
                    if (objArrProps.n_zeilen > 1 || !string.IsNullOrEmpty(objArrProps.zeilen_sc_name))
                        _res = true;
                    break;

                case Dim.Y:
                    if (objArrProps.n_zeilen > 1 || !string.IsNullOrEmpty(objArrProps.zeilen_sc_name))
                        _res = true;
                    break;

                default:
                    _res = false;
                    break;
            }
            return _res;
        }

        /// <summary>
        /// Current local time as text, in the default format of the current culture.
        /// </summary>
        public static string NOW()
        {
            return DateTime.Now.ToString();
        }

        /// <summary>
        /// Z has no case in isArray and falls to the default, which gives false.
        /// </summary>
        private enum Dim
        {
            X,
            Y,
            Z
        }
    }
}
