/*
 * Reads, updates and generates DDX model elements for structure instances and value conversions,
 * turning them into MFileObj entries and writing edited MFileObj values back. readingStructure
 * turns a structure instance into an MFileObj, then calls readingStructurTypes, which recurses
 * through referenced struct types to build a tree under RT_Members. updatingStructure checks that
 * type, memory region and member count still match before passing each member to updatingVariable,
 * updatingCalaxis or updatingCalprm. readingConversions first handles ENUM complex types, then
 * ASAM compu methods. The methods share tmpErrStr as a per-element message buffer and add their
 * results to elements and _ConversionList.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValreRex.ADD;
using ValreRex.ADD.Tools;
using ValreRex.ADD.Tools.DDXmScriptInterface;
using MELRELOR;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
	internal partial class DDXmScriptMan
	{
        #region updateMode
        /// <summary>
        /// Writes edited MFileObj values back into an existing structure instance, but only when
        /// its record type, memory region and member count still match the instance. Any mismatch
        /// logs an error and leaves the instance untouched, because only attributes of existing
        /// members may change. After the checks it updates, in this order, the members, the "en"
        /// long name, visibility, update time, updating user and container references.
        /// </summary>
        private void updatingStructure(MFileObj obj, MELRELOR.MO_STRUCT_INSTANCE_T strct)
        {
            // Emptied first so messages left from an earlier element are not flushed with this
            // one; each early return flushes it to the log and empties it again.
            tmpErrStr = "";
            // The stored type reference carries an "MO.ST." prefix while RT_Type holds the bare
            // name, so RT_Type "Foo" must match ID_REF "MO.ST.Foo".
            if (strct.STRUCT_TYPE.ID_REF != "MO.ST." + obj.RT_Type)
            {
                logTXT(_txtSwitch.Error, "['" + obj.Name + "'] Record Type['" + strct.STRUCT_TYPE.ID_REF.Replace("MO.ST.", "") + "'] has changed to value '" + obj.RT_Type + "'", "Only attributes of existing members can be updated.'", " Element will not been updated.");
                append_to_log(true, "Failed.");
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
                return;
            }
            bool isRam = false;
            // isRam is filled by reference from the member lookup and has meaning only after this
            // call; it gives the region the instance has now, which is compared with the region
            // recorded in the MFileObj.
            List<string> tmpRTMemberNames = Manager_Helper_Common.getAllStructMemberNames(_SIElementList, strct.ID, ref isRam);
            if ((isRam ? "RAM" : "ROM") != obj.RT_MemReg)
            {
                logTXT(_txtSwitch.Error, "['" + obj.Name + "'] Record Type MemRegion['" + (isRam ? "RAM" : "ROM") + "'] has changed to value '" + obj.RT_MemReg + "'", "Only attributes of existing members can be updated.'", " Element will not been updated.");
                append_to_log(true, "Failed.");
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
                return;
            }
            // Compares the member count derived from the current member list with the count stored
            // when the object was read, so added or removed members block the update.
            int tmpMemberCount = Manager_Helper_Common.getMemberCount(tmpRTMemberNames);
            if (tmpMemberCount != obj.RT_MemberCount)
            {
                logTXT(_txtSwitch.Error, "['" + obj.Name + "'] Member Count ['" + tmpMemberCount + "'] has changed to value '" + obj.RT_MemberCount + "'", "Only attributes of existing members can be updated.'", " Element will not been updated.");
                append_to_log(true, "Failed.");
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
                return;
            }

            append_to_log(true, "[Structure]...");
            // Members are updated before the structure's own attributes; a member with no matching
            // MFileObj is passed over without an error.
            updateStructInstMember(obj, strct.ID);
            // update LongName
            foreach (var item in strct.LONG_NAME)
            {
                // Only the first entry whose TI equals "en" in any letter case is updated, and the
                // loop breaks after it. Entries with a null TI are ignored.
                if (item.TI != null && (item.TI != "oN" && item.TI.ToLower() == "en"))
                {
                    // Both sides have CR, LF and CRLF turned into spaces and are trimmed, so a
                    // long name that differs only in line breaks or outer whitespace does not
                    // count as a change; "Engine\r\nspeed " and "Engine speed" compare equal.
                    string obj_longName = item.Value.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ").Trim();
                    string new_longName = obj.longName.Replace("\r\n", " ");
                    new_longName = new_longName.Replace("\r", " ").Replace("\n", " ");
                    new_longName = new_longName.Trim();
                    if (obj_longName != new_longName)
                    {
                        logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] Value has been changed.", "LongName ['" + item.Value + "'] has changed to value '" + obj.longName + "'", " Updating value.");
                        // The stored value takes the unnormalized text from the MFileObj, line
                        // breaks included.
                        item.Value = obj.longName;
                    }
                    break;
                }
            }
            // update Visibility
            if (obj.Visible != null)
            {
                // Setting the Specified flag marks VISIBILITY as present; a null Visible leaves
                // the existing visibility as it was.
                strct.VISIBILITYSpecified = true;
                strct.VISIBILITY = (obj.Visible == null) ? MELRELOR.VISIBILITY_T.UNDEFINED :
                                        ((bool)obj.Visible) ?
                                            MELRELOR.VISIBILITY_T.VISIBLE :
                                                MELRELOR.VISIBILITY_T.INVISIBLE;
            }
            // update Timestamp
            strct.UTM = Manager_Helper_Common.NOW();
            // update User
            if (mo_base.MO_PREDEFS.MO_USER != null)
            {
                // Each predefined user whose value equals the current Windows login name is
                // assigned in turn, so with several matches the last one wins; with no match, UBY
                // keeps its previous reference.
                foreach (var user in mo_base.MO_PREDEFS.MO_USER)
                {
                    if (user.VT == Environment.UserName)
                    {
                        strct.UBY = new MELRELOR.DDX_REF_T();
                        strct.UBY.ID_REF = user.ID;
                    }
                }
            }

            // update Container references
            updateMO_CONTAINER(strct.ID, obj.ContainerRefs, obj.Ignore_For_Adds);
            tmpErrStr = "";
        }
        /// <summary>
        /// Dispatches each member of the given structure instance to the update method for its
        /// element kind. _SIElementList pairs a member element ID (key) with the ID of the owning
        /// structure instance (value), so filtering by value yields this structure's members.
        /// </summary>
        private void updateStructInstMember(MFileObj structObj, string structID)
        {
            foreach (var item in _SIElementList.FindAll((KeyValuePair<string, string> keyVal) =>
            {
            return keyVal.Value == structID;
            }))
            {
                // Keys containing "DD.MEA." are handled as variables; the prefix is stripped
                // before the member lookup in the structure's MFileObj.
                if (item.Key.Contains("DD.MEA."))
                {
                    // variable update mode
                    MFileObj obj = Manager_Helper_Common.getMFileObj_StructMember(structObj, item.Key.Replace("DD.MEA.", ""));
                    // The variable is looked up even when no matching MFileObj exists, but the
                    // update runs only when one does.
                    MELRELOR.VARIABLE_T dd_var = searchDD_VARIABLE(item.Key);
                    if (obj != null)
                    {
                        append_to_log(false, "Processing '" + structObj.Name + "' struct member '" + obj.Name + "'...mode UPDATE...");
                        updatingVariable(obj, dd_var, item.Key, true);
                    }
                }
                else
                {
                    // check if element is a CALAXIS
                    MELRELOR.CALAXIS_T dd_ca = searchDD_CALAXIS(item.Key);
                    // Any other key is tried as a CALAXIS first and is treated as a CALPRM only
                    // when none is found; in both cases the "DD.CHA." prefix is stripped for the
                    // member lookup.
                    if (dd_ca != null)
                    {
                        MFileObj obj = Manager_Helper_Common.getMFileObj_StructMember(structObj, item.Key.Replace("DD.CHA.", ""));
                        if (obj != null)
                        {
                            append_to_log(false, "Processing '" + structObj.Name + "' struct member '" + obj.Name + "'...mode UPDATE...");
                            updatingCalaxis(obj, dd_ca, item.Key, true);
                        }
                    }
                    else
                    {
                        List<MFileObj> objList = null;
                        MELRELOR.CALPRM_T dd_cp = searchDD_CALPRM(item.Key);
                        MFileObj tmpObj = Manager_Helper_Common.getMFileObj_StructMember(structObj, item.Key.Replace("DD.CHA.", ""));
                        // Curves and maps receive the list of all axis-type members of the
                        // structure; other parameter types receive a null list.
                        if (tmpObj != null && (tmpObj.TypeOfObject == ObjType.curve || tmpObj.TypeOfObject == ObjType.map))
                        {
                            objList = structObj.RT_Members.FindAll(x => x.TypeOfObject == ObjType.axis);
                        }
                        if (tmpObj != null)
                        {
                            append_to_log(false, "Processing '" + structObj.Name + "' struct member '" + tmpObj.Name + "'...mode UPDATE...");
                            updatingCalprm(tmpObj, dd_cp, item.Key, objList, true);
                        }
                    }
                }
            }
        }
        #endregion

        #region readMode
        /// <summary>
        /// Builds an MFileObj from a structure instance and adds it to elements only if every step
        /// passes. The struct type must resolve, the instance and its type must both have members,
        /// the instance must appear in _SIElementList, and the element must belong to at least one
        /// container. A failed step logs the reason and returns without adding anything.
        /// </summary>
        private void readingStructure(MELRELOR.MO_STRUCT_INSTANCE_T si)
        {
            this.append_to_log(false, "Processing '" + si.SHORT_NAME.Value + "'...", WriteMode.legacy);
            tmpErrStr = "";
            MFileObj mObj = new MFileObj(elements);
            // Name comes from the long-name entry tagged "oN" and longName from the "En" entry,
            // falling back to Name when that entry is null or empty.
            mObj.Name = Manager_Helper_DDX.getTiValue<LONG_NAME>(si.LONG_NAME, "oN");
            string tmplongName = Manager_Helper_DDX.getTiValue<LONG_NAME>(si.LONG_NAME, "En");
            mObj.longName = (string.IsNullOrEmpty(tmplongName)) ? mObj.Name : tmplongName;
            mObj.Description = Manager_Helper_DDX.getTiValue<DESC>(si.DESC, "En");

            // Visibility
            if (si.VISIBILITYSpecified)
            {
                // Only VISIBLE and INVISIBLE are mapped; any other specified value, or none,
                // leaves Visible unset.
                if (si.VISIBILITY == MELRELOR.VISIBILITY_T.VISIBLE)
                {
                    mObj.Visible = true;
                }
                else if (si.VISIBILITY == MELRELOR.VISIBILITY_T.INVISIBLE)
                {
                    mObj.Visible = false;
                }
            }
            // Memory Section
            if (si.DATA_DEF_PROPS != null)
            {
                if (si.DATA_DEF_PROPS.MAX_REFRESH != null)
                {
                    // MemorySection comes from the TIME_PERIOD referenced by MAX_REFRESH, and Task
                    // below comes from the one referenced by ACCESS_FREQ; an unresolved reference
                    // leaves the field unset.
                    TIME_PERIOD_T result = searchTIME_PERIOD(si.DATA_DEF_PROPS.MAX_REFRESH.ID_REF);
                    if (result != null)
                    {
                        foreach (var item in result.LONG_NAME)
                        {
                            // When several "on" entries exist, the last one wins. An entry
                            // without a TI counts as "oN".
                            if (item.TI == null || item.TI.ToLower() == "on")
                            {
                                mObj.MemorySection = item.Value;
                            }
                        }
                    }
                }
            }
            // Task
            if (si.DATA_DEF_PROPS != null)
            {
                if (si.DATA_DEF_PROPS.ACCESS_FREQ != null)
                {
                    TIME_PERIOD_T result = searchTIME_PERIOD(si.DATA_DEF_PROPS.ACCESS_FREQ.ID_REF);
                    if (result != null)
                    {
                        foreach (var item in result.LONG_NAME)
                        {
                            if (item.TI == null || item.TI.ToLower() == "on")
                            {
                                mObj.Task = item.Value;
                            }
                        }
                    }
                }
            }
            // Structure Type
            mObj.TypeOfObject = ObjType.structure;
            if (si.STRUCT_TYPE != null)
            {
                // A struct type reference that does not resolve in mo_base skips the element with
                // an error.
                MELRELOR.MO_STRUCT_TYPE_T st_type = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, si.STRUCT_TYPE.ID_REF);
                if (st_type != null)
                {
                    #region check for valid member list
                    // An instance without members, or whose type has none, is skipped before any
                    // member lists are built.
                    if (si.MEMBER == null || si.MEMBER.Count == 0)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "[" + si.SHORT_NAME.Value + "'] Failed to validate Structure Instance Member!", "Struct Instance does not contain any member!", "Element will be skipped.");
                        append_to_log(true, "Failed.", WriteMode.legacy);
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }
                    if (st_type.MEMBER == null || st_type.MEMBER.Count == 0)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "[" + si.SHORT_NAME.Value + "'] Failed to validate Structure Instance Member!", "Struct Instance type '" + st_type.SHORT_NAME.Value + "' does not contain any member!", "Element will be skipped.");
                        append_to_log(true, "Failed.", WriteMode.legacy);
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }
                    // The instance ID must be the owner value of at least one pair in
                    // _SIElementList; otherwise no member list can be built and the element is
                    // skipped.
                    if (_SIElementList.FindIndex((KeyValuePair<string, string> keyVal) =>
                    {
                        return keyVal.Value == si.ID;
                    }) != -1)
                    {
                        bool isRam = false;
                        mObj.RT_Members = new List<MFileObj>();
                        mObj.RT_MemberList_All = Manager_Helper_Common.getAllStructMemberNames(_SIElementList, si.ID, ref isRam);
                        // RT_MemReg is set here, before the next call, because that call passes
                        // the same isRam by reference and may overwrite it with the type's region.
                        mObj.RT_MemReg = (isRam) ? "RAM" : "ROM";
                        // The struct-type member names come from _RTElementList, projected to
                        // key/value pairs so that the same helper can search by the type ID.
                        mObj.RT_MemberList_SubStruct = Manager_Helper_Common.getAllStructMemberNames(
                                                            _RTElementList.Select(x => new KeyValuePair<string, string>(x.key, x.value)).ToList(),
                                                            st_type.ID, ref isRam);
                        mObj.RT_MemberCount = Manager_Helper_Common.getMemberCount(mObj.RT_MemberList_All);
                    }
                    else
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "[" + si.SHORT_NAME.Value + "'] Failed to get member list!", "Structure Instance could not be found within the list of all StructMembers!", "Element will be skipped.");
                        append_to_log(true, "Failed.", WriteMode.legacy);
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }
                    #endregion
                    mObj.RT_Type = st_type.SHORT_NAME.Value;
                    // Nested types are read only when the type's member list is non-empty;
                    // readingStructurTypes adds its result to mObj.RT_Members, which is created
                    // just above.
                    if (mObj.RT_MemberList_SubStruct.Count > 0)
                    {
                        readingStructurTypes(st_type, mObj);
                    }
                }
                else
                {
                    tmpErrStr = "";
                    logTXT(_txtSwitch.Error, "[" + si.SHORT_NAME.Value + "'] Failed to get Structure Type!", "Struct Type '" + si.STRUCT_TYPE.ID_REF.Replace("MO.ST.", "") + "' cannot be found within your DDX-File!", "Element will be skipped.");
                    append_to_log(true, "Failed.", WriteMode.legacy);
                    append_to_log(tmpErrStr, true);
                    tmpErrStr = "";
                    return;
                }
            }
            else
            {
                tmpErrStr = "";
                logTXT(_txtSwitch.Error, "[" + si.SHORT_NAME.Value + "'] Failed to get Structure Type!", "Structure Instance does not have a Struct Type set!", "Element will be skipped.");
                append_to_log(true, "Failed.", WriteMode.legacy);
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
                return;
            }
            // Version/Revision
            mObj.Ver_Rev = si.VER + "." + si.REV;
            // Status
            mObj.Status = get_predef_status(si.STA.ID_REF);
            // Timestamps (create, update)
            if (si.CTM != null) mObj.CTM = si.CTM;
            // CBY and UBY hold predefined user values resolved from the stored references; a
            // missing reference leaves its field unset.
            if (si.CBY != null) mObj.CBY = get_predef_user(si.CBY.ID_REF);
            if (si.UTM != null) mObj.UTM = si.UTM;
            if (si.UBY != null) mObj.UBY = get_predef_user(si.UBY.ID_REF);
            // Container reference
            mObj.Container_Name = this.getElementsRef(si.ID);
            // ContainerRefs holds the defIn, locIn and refIn lists checked below; Container_Name
            // is scanned for the ignore marker.
            mObj.ContainerRefs = this.getElemCntRef(si.ID);
            foreach (var item in mObj.Container_Name)
            {
                // Matching is case-insensitive. The flag becomes true on the first match, which
                // stops the scan, and is set false for each non-matching name before it. With no
                // container names the flag is not assigned here.
                if (item.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                {
                    mObj.Ignore_For_Adds = true;
                    break;
                }
                mObj.Ignore_For_Adds = false;
            }
            // An element with no container references, or with all three lists empty, is logged as
            // skipped and not added.
            if (mObj.ContainerRefs == null || (mObj.ContainerRefs.defIn.Count == 0 && mObj.ContainerRefs.locIn.Count == 0 && mObj.ContainerRefs.refIn.Count == 0))
            {
                append_to_log(true, "Skipped. Element has no Container affiliation!", WriteMode.legacy);
                append_to_log(true, tmpErrStr, WriteMode.legacy);
                tmpErrStr = "";
                return;
            }
            // Reached only when every check above passed, so elements receives only structures
            // that passed all of them.
            elements.Add(mObj);
            append_to_log(true, "Ok.", WriteMode.legacy);
            append_to_log(true, tmpErrStr, WriteMode.legacy);
            tmpErrStr = "";
        }
        /// <summary>
        /// Builds an MFileObj for a struct type used inside obj_si and appends it to
        /// obj_si.RT_Members. It recurses into members that reference further struct types, so a
        /// nested type hierarchy becomes a tree of MFileObj nodes. obj_si.RT_Members must already
        /// exist before the call. _RTElementList entries have key, value and value2 fields: value
        /// is matched against type IDs, and value2 holds a type reference with the "MO.ST." prefix.
        /// </summary>
        private void readingStructurTypes(MELRELOR.MO_STRUCT_TYPE_T st, MFileObj obj_si)
        {
            MFileObj mObj = new MFileObj(elements);
            // A type with no entry whose value equals its ID has no member list; it is logged and
            // not added to obj_si.
            if (_RTElementList.FindIndex((KeyValuePair keyVal) =>
            {
                return keyVal.value == st.ID;
            }) == -1)
            {
                tmpErrStr = "";
                logTXT(_txtSwitch.Error, "[" + st.SHORT_NAME.Value + "'] Failed to get member list!", "Structure Instance could not be found within the list of all StructMembers!", "Element will be skipped.");
                append_to_log(true, "Failed.", WriteMode.legacy);
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
                return;
            }
            bool isRam = false;
            // The node's Name is the first member name returned for this type ID; isRam is filled
            // by the same call and later gives RT_MemReg.
            mObj.Name = Manager_Helper_Common.getAllStructMemberNames(
                            _RTElementList.Select(x => new KeyValuePair<string, string>(x.key, x.value)).ToList(),
                            st.ID, ref isRam)[0];
            // RT_Type is the value2 of the entry whose key equals that name, with the "MO.ST."
            // prefix removed, so "MO.ST.Inner" becomes "Inner".
            mObj.RT_Type = _RTElementList.Find((KeyValuePair keyVal) =>
            {
                return keyVal.key == mObj.Name;
            }).value2.Replace("MO.ST.", "");
            string tmplongName = Manager_Helper_DDX.getTiValue<LONG_NAME>(st.LONG_NAME, "En");
            mObj.longName = (string.IsNullOrEmpty(tmplongName)) ? mObj.Name : tmplongName;
            mObj.Description = Manager_Helper_DDX.getTiValue<DESC>(st.DESC, "En");
            mObj.TypeOfObject = ObjType.structure;

            if (_RTElementList.FindIndex((KeyValuePair keyVal) =>
            {
                return keyVal.value == st.ID;
            }) != -1)
            {
                mObj.RT_Members = new List<MFileObj>();
                // RT_MemberList_All is derived from the parent's full member list and the parent's
                // Name, and RT_MemberCount is counted from that result.
                mObj.RT_MemberList_All = Manager_Helper_Common.getAllStructTypeMemberElementNames(obj_si.RT_MemberList_All, obj_si.Name);
                // RT_MemberList_SubStruct is found by matching the type's MEMBER list against the
                // projected _RTElementList, and it decides below whether recursion happens.
                mObj.RT_MemberList_SubStruct = Manager_Helper_Common.FindAllStructMemberofType(st.MEMBER,
                                                _RTElementList.Select(x => new KeyValuePair<string, string>(x.key, x.value)).ToList());
                mObj.RT_MemberCount = Manager_Helper_Common.getMemberCount(mObj.RT_MemberList_All);
                mObj.RT_MemReg = (isRam) ? "RAM" : "ROM";
            }
            else
            {
                tmpErrStr = "";
                logTXT(_txtSwitch.Error, "[" + st.SHORT_NAME.Value + "'] Failed to get member list!", "Structure Instance could not be found within the list of all StructMembers!", "Element will be skipped.");
                append_to_log(true, "Failed.", WriteMode.legacy);
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
                return;
            }
            if (mObj.RT_MemberList_SubStruct.Count > 0)
            {
                // Only members whose Choice is a DDX_REF_T refer to another struct type. Each one
                // that resolves is read recursively with this node as the parent, and unresolved
                // references are passed over.
                List<MO_STRUCT_TYPE_MEMBER_T> tmpList = st.MEMBER.FindAll(memRT =>
                {
                    return memRT.Choice is MELRELOR.DDX_REF_T;
                });
                foreach (var item in tmpList)
                {
                    MELRELOR.MO_STRUCT_TYPE_T new_st = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, (item.Choice as MELRELOR.DDX_REF_T).ID_REF);
                    if (new_st != null)
                    {
                        readingStructurTypes(new_st, mObj);
                    }
                }
            }
            // Version/Revision
            mObj.Ver_Rev = st.VER + "." + st.REV;
            // Status
            mObj.Status = get_predef_status(st.STA.ID_REF);
            // Timestamps (create, update)
            if (st.CTM != null) mObj.CTM = st.CTM;
            if (st.CBY != null) mObj.CBY = get_predef_user(st.CBY.ID_REF);
            if (st.UTM != null) mObj.UTM = st.UTM;
            if (st.UBY != null) mObj.UBY = get_predef_user(st.UBY.ID_REF);

            // The node is attached to its parent only after its own children have been added, so
            // the parent receives the whole subtree at once.
            obj_si.RT_Members.Add(mObj);
        }
        #endregion

        #region generateMode
        /// <summary>
        /// Creates conversion MFileObj entries in two passes: ENUM complex types from sw_base, then
        /// ASAM compu methods from dd_base. Each created element gets a name from _ConversionList
        /// or a new "instance_N" name and is registered there. tmpConvHT records the short names
        /// produced by the ENUM pass in this call, and the second pass uses it to skip RAT-FUNC
        /// methods with the same short name.
        /// </summary>
        private void readingConversions()
        {
            // Maps an ENUM type's short name to its generated element name, for this call only.
            Hashtable tmpConvHT = new Hashtable();
            if (sw_base.SW_COMPLEX_TYPE != null)
            {
                List<MELRELOR.SW_COMPLEX_TYPE_T> ct_tmpList = sw_base.SW_COMPLEX_TYPE.FindAll(sw_cmpxT =>
                {
                    return sw_cmpxT.KIND == MELRELOR.SW_COMPLEX_TYPE_KIND_T.ENUM;
                });
                // skip is true while the current type is valid. It turns false when an enumerator
                // reference cannot be resolved and is reset to true before the next type.
                bool skip = true;
                foreach (var item in ct_tmpList)
                {
                    // Types already present in _ConversionList are not read again.
                    if (!_ConversionList.ContainsKey(item.SHORT_NAME.Value))
                    {
                        string longName = Manager_Helper_DDX.getTiValue<MELRELOR.LONG_NAME>(item.LONG_NAME, "oN");
                        append_to_log(false, "Processing '" + longName + "'...", WriteMode.legacy);
                        MFileObj mObj = new MFileObj(elements);
                        // The new name is numbered after the current list size, so with 4 entries
                        // in _ConversionList the element is named "instance_5". Each added element
                        // is registered below, so the next one gets "instance_6".
                        mObj.Name = (_ConversionList.ContainsKey(item.SHORT_NAME.Value)) ? _ConversionList[item.SHORT_NAME.Value].ToString() : "instance_" + (_ConversionList.Values.Count + 1);
                        mObj.longName = longName;
                        mObj.TypeOfObject = ObjType.conversion;
                        mObj.Conv_Type = "ENUM";
                        mObj.Conv_Catalog = "";
                        // Choice must be a list of enumerator references; any other Choice skips
                        // the type with a log entry.
                        if ((item.Choice as List<MELRELOR.DDX_REF_T>) != null)
                        {
                            string conversion_union_string = "";
                            foreach (var refEnum in item.Choice as List<MELRELOR.DDX_REF_T>)
                            {
                                MELRELOR.SW_ENUMERATOR_T tmpEnum = sw_base.SW_ENUMERATOR.Find(enumT =>
                                {
                                    return enumT.ID == refEnum.ID_REF;
                                });
                                if (tmpEnum != null)
                                {
                                    // Each enumerator adds "{'name', value}; " using its "oN" long
                                    // name. Two enumerators give "{'OFF', 0}; {'ON', 1}; ", which
                                    // the step below turns into "[{'OFF', 0}; {'ON', 1}]".
                                    conversion_union_string += "{'" + Manager_Helper_DDX.getTiValue<MELRELOR.LONG_NAME>(tmpEnum.LONG_NAME, "oN") + "', " + tmpEnum.VALUE.ToString() + "}; ";
                                }
                                else
                                {
                                    // One unresolved reference drops the whole type, and the loop
                                    // stops at it.
                                    this.append_to_log(true, "Skipped. Invalid 'ENUM' definition detected!", WriteMode.legacy);
                                    skip = false;
                                    break;
                                }
                            }
                            // Trimming first and then removing the trailing ';' drops the
                            // separator after the last entry; an empty list gives "[]".
                            mObj.Conv_Values = "[" + conversion_union_string.Trim().TrimEnd(';') + "]";
                        }
                        else
                        {
                            this.append_to_log(true, "Skipped. Invalid 'ENUM' declaration detected!", WriteMode.legacy);
                            continue;
                        }
                        // A false skip means an enumerator was missing. The flag is restored and
                        // the type is dropped without being added or registered.
                        if (!skip)
                        {
                            skip = true;
                            continue;
                        }
                        elements.Add(mObj);
                        tmpConvHT.Add(item.SHORT_NAME.Value, mObj.Name);
                        // add to conversion list if not in list
                        if (!_ConversionList.ContainsKey(item.SHORT_NAME.Value))
                        {
                            _ConversionList.Add(item.SHORT_NAME.Value, mObj.Name);
                        }
                        append_to_log(true, "Ok.", WriteMode.legacy);
                    }
                }
            }

            if (dd_base.ASAM_COMPU_METHOD != null)
            {
                foreach (var dd_conv in dd_base.ASAM_COMPU_METHOD)
                {
                    // A RAT-FUNC method is skipped when the ENUM pass in this call already
                    // produced an element with the same short name; other categories with that
                    // name are still read.
                    if (tmpConvHT != null && (dd_conv.CATEGORY == "RAT-FUNC" && tmpConvHT.ContainsKey(dd_conv.SHORT_NAME.Value))) { continue; }
                    this.append_to_log(false, "Processing '" + dd_conv.LONG_NAME.Value + "'...", WriteMode.legacy);
                    MFileObj mObj = new MFileObj(elements);
                    // Unlike the ENUM pass, methods already in _ConversionList are read again and
                    // keep their existing name; new ones get an "instance_N" name as above.
                    mObj.Name = (_ConversionList.ContainsKey(dd_conv.SHORT_NAME.Value)) ? _ConversionList[dd_conv.SHORT_NAME.Value].ToString() : "instance_" + (_ConversionList.Values.Count + 1);
                    mObj.longName = dd_conv.LONG_NAME.Value;
                    mObj.TypeOfObject = ObjType.conversion;
                    mObj.Conv_Catalog = Manager_Helper_DDX.getConversionCatalog(mo_base, dd_conv.ID);
                    switch (dd_conv.CATEGORY)
                    {
                        case "TAB-INTP":
                            {
                                mObj.Conv_Type = "Linear";
                                // TAB-INTP reads only the first two scales and needs at least two.
                                // Their constants form the first pair and their inverse values the
                                // second, so constants 0 and 10 with inverse values 0 and 1 give
                                // "[{0, 10}; {0, 1}]".
                                List<ASAM_COMPU_SCALE> asam_compu_scale = ((MELRELOR.ASAM_COMPU_SCALES)dd_conv.ASAM_COMPU_INTERNAL_TO_PHYS.Choice).ASAM_COMPU_SCALE;
                                string tmpValConv = "";
                                // Commas are replaced by dots so a decimal comma in the value text
                                // comes out as a dot; "0,5" becomes "0.5".
                                tmpValConv = "{" + ((MELRELOR.ASAM_COMPU_CONST)asam_compu_scale[0].Choice).Choice.ToString().Replace(",", ".") + ", ";
                                tmpValConv += ((MELRELOR.ASAM_COMPU_CONST)asam_compu_scale[1].Choice).Choice.ToString().Replace(",", ".") + "}; ";
                                tmpValConv += "{" + asam_compu_scale[0].ASAM_COMPU_INVERSE_VALUE.Choice.ToString().Replace(",", ".") + ", ";
                                tmpValConv += asam_compu_scale[1].ASAM_COMPU_INVERSE_VALUE.Choice.ToString().Replace(",", ".");
                                tmpValConv += "}";
                                mObj.Conv_Values = "[" + tmpValConv + "]";
                                break;
                            }
                        case "TEXTTABLE":
                            {
                                mObj.Conv_Type = "String";
                                List<ASAM_COMPU_SCALE> asam_compu_scale = ((MELRELOR.ASAM_COMPU_SCALES)dd_conv.ASAM_COMPU_INTERNAL_TO_PHYS.Choice).ASAM_COMPU_SCALE;
                                string tmpValConv = "";
                                // Each scale adds "{'text', lower, upper}; " from its constant and
                                // its limits; the trailing separator is removed as in the ENUM
                                // pass.
                                foreach (var item in asam_compu_scale)
                                {
                                    tmpValConv += "{'" + (item.Choice as MELRELOR.ASAM_COMPU_CONST).Choice.ToString() + "', ";
                                    tmpValConv += item.LOWER_LIMIT.Value + ", ";
                                    tmpValConv += item.UPPER_LIMIT.Value + "}; ";
                                }
                                mObj.Conv_Values = "[" + tmpValConv.Trim().TrimEnd(';') + "]";
                                break;
                            }
                        case "RAT-FUNC":
                            {
                                mObj.Conv_Type = "RationalFunction";
                                // RAT-FUNC uses the PHYS_TO_INTERNAL direction and only the first
                                // scale. The first two numerator and the first two denominator
                                // coefficients are written, each triple padded with 0, so
                                // numerator 0, 2 and denominator 1, 0 give "[{0, 2, 0}; {1, 0,
                                // 0}]".
                                List<ASAM_COMPU_SCALE> coeffs = ((MELRELOR.ASAM_COMPU_SCALES)dd_conv.ASAM_COMPU_PHYS_TO_INTERNAL.Choice).ASAM_COMPU_SCALE;
                                string tmpValConv = "";
                                tmpValConv = "{" + (coeffs[0].Choice as MELRELOR.ASAM_COMPU_RATIONAL_COEFFS).ASAM_COMPU_NUMERATOR.V[0].ToString().Replace(",", ".") + ", ";
                                tmpValConv += (coeffs[0].Choice as MELRELOR.ASAM_COMPU_RATIONAL_COEFFS).ASAM_COMPU_NUMERATOR.V[1].ToString().Replace(",", ".") + ", ";
                                tmpValConv += "0}; ";
                                tmpValConv += "{" + (coeffs[0].Choice as MELRELOR.ASAM_COMPU_RATIONAL_COEFFS).ASAM_COMPU_DENOMINATOR.V[0].ToString().Replace(",", ".") + ", ";
                                tmpValConv += (coeffs[0].Choice as MELRELOR.ASAM_COMPU_RATIONAL_COEFFS).ASAM_COMPU_DENOMINATOR.V[1].ToString().Replace(",", ".") + ", ";
                                tmpValConv += "0}";
                                mObj.Conv_Values = "[" + tmpValConv + "]";
                                break;
                            }
                        default:
                            {
                                // continue inside the switch moves on to the next compu method, so
                                // unsupported categories are neither added nor registered.
                                this.append_to_log(true, "Skipped. Conversion type '" + dd_conv.CATEGORY + "' not supported!", WriteMode.legacy);
                                continue;
                            }
                    }
                    // The name is registered only if the short name is new, so a method that is
                    // read again keeps its first mapping.
                    elements.Add(mObj);
                    // add to conversion list if not in list
                    if (!_ConversionList.ContainsKey(dd_conv.SHORT_NAME.Value))
                    {
                        _ConversionList.Add(dd_conv.SHORT_NAME.Value, mObj.Name);
                    }
                    append_to_log(true, "Ok.", WriteMode.legacy);
                }
            }
        }
        #endregion
    }

}
