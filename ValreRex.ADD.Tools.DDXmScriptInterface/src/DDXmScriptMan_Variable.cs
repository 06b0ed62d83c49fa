/*
 * Reconciles variables between a DDX data dictionary and MFileObj elements in both directions. The
 * updating methods write an edited MFileObj back into its VARIABLE_T or VARIABLE_MEMBER_T and its
 * matching MO record. The reading methods build new MFileObj elements from a VARIABLE_T, its MO
 * variable or struct instance, and its bit members. Datatype objects are shared: _MODatatypeList
 * maps a CreateID key to the name of an already created datatype element, so equal property sets
 * reuse one element. The shared fields tmpErrStr and isStructMember carry state between helper
 * calls, and each method empties tmpErrStr on the exit paths shown.
 */
using System;
using System.Collections.Generic;
using MELRELOR;


namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    partial class DDXmScriptMan
    {
        #region DO-ID Update
        /// <summary>
        /// Writes an edited MFileObj back into a DDX variable. An empty do_id means a top-level
        /// variable, so its MO.MEA record is updated. A non-empty do_id names the owning struct
        /// instance, so the member datatype inside that struct type is updated instead. It returns
        /// early, logging "Failed.", when the data definition cannot be built.
        /// </summary>
        void updatingVariable(MFileObj obj, VARIABLE_T var, string do_id = null, bool isStructMember = false)
        {
            // tmpErrStr gathers messages from the helpers and is written to the log after the
            // result text.
            tmpErrStr = "";

            DATA_DEF_PROPS_T dataDefProps = null;

            #region [LongName]
            foreach (LONG_NAME l_name in var.LONG_NAME)
            {
                // Only the first long name whose TI equals "en" in any letter case is updated; the
                // loop breaks after it.
                if (l_name.TI != null && l_name.TI != "oN" && l_name.TI.ToLower() == "en")
                {
                    // Line breaks become spaces and both sides are trimmed before comparing. For
                    // example, "Engine\r\nspeed" and "Engine speed " count as equal and nothing is
                    // written. When they do differ, the raw obj.longName is stored.
                    string tmpStr = l_name.Value.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ").Trim();
                    string tmpStr1 = obj.longName.Replace("\r\n"," ");
                    tmpStr1 = tmpStr1.Replace("\r", " ").Replace("\n", " ");
                    tmpStr1 = tmpStr1.Trim();

                    if (tmpStr != tmpStr1)
                    {
                        logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] Value has been changed.", "LongName ['" + l_name.Value + "'] has changed to value '" + obj.longName + "'", " Updating value.");
                        l_name.Value = obj.longName;
                    }
                    break;
                }
            }
            #endregion

            #region [Write Only]
            // The flag is written only when EXT_TYPE is already specified and is neither
            // write-only variant, so an existing WriteOnly_ETK is kept. An unspecified EXT_TYPE is
            // left alone.
            if (obj.IsWriteOnly)
            {
                if (var.EXT_TYPESpecified)
                {
                    if (var.EXT_TYPE != EXT_VARIABLE_TYPE_T.WriteOnly && var.EXT_TYPE != EXT_VARIABLE_TYPE_T.WriteOnly_ETK)
                    {
                        var.EXT_TYPE = EXT_VARIABLE_TYPE_T.WriteOnly;
                    }
                }
            }
            #endregion

            #region [Diag Index]
            // This runs after the write-only block, so a diag index object always ends up with
            // Diag_Idx, even if it is also write-only.
            if (obj.TypeOfObject == ObjType.diag_idx)
            {
                var.EXT_TYPESpecified = true;
                var.EXT_TYPE = EXT_VARIABLE_TYPE_T.Diag_Idx;
            }
            #endregion

            #region [Visibility]
            // A null Visible leaves the stored visibility as it is.
            if (obj.Visible != null)
            {
                var.VISIBILITYSpecified = true;
                var.VISIBILITY = obj.Visible == null ? VISIBILITY_T.UNDEFINED : (obj.Visible.Value == true ? VISIBILITY_T.VISIBLE : VISIBILITY_T.INVISIBLE);
            }
            #endregion

            MFileObj sim_dt = null;
            MFileObj sw_dt = null;
            DATA_DEF_PROPS_T sw_dataDefProps = null;

            // With _pInfo set, obj itself is the datatype source; otherwise the datatype element
            // is looked up by its name.
            sim_dt = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SimDatatype);

            #region [DATA_DEF_PROPS_T]

            // When a SW datatype exists, the sim props are built from null and the existing
            // DATA_DEF_PROPS is passed to the SW build instead. In that case the SW result, not
            // the sim result, is stored on the variable.
            dataDefProps = setDataDef(!string.IsNullOrEmpty(obj.SwDatatype) ? null : var.DATA_DEF_PROPS, obj, sim_dt, true, isStructMember);

            if (!string.IsNullOrEmpty(obj.SwDatatype))
            {
                sw_dt = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SwDatatype);
                sw_dataDefProps = setDataDef(var.DATA_DEF_PROPS, obj, sw_dt, false, isStructMember);
                if (dataDefProps != null && sw_dataDefProps != null)
                    var.DATA_DEF_PROPS = sw_dataDefProps;
            }
            else
            {
                if (dataDefProps != null)
                    var.DATA_DEF_PROPS = dataDefProps;
            }
            #endregion

            // Any missing result aborts before the array and MO updates, so a failed variable
            // leaves its MO record untouched.
            if (dataDefProps == null || var.DATA_DEF_PROPS == null || (!string.IsNullOrEmpty(obj.SwDatatype) && sw_dataDefProps == null))
            {
                append_to_log(true, "Failed.");
                append_to_log(true, tmpErrStr);
                tmpErrStr = "";
                return;
            }

            #region [Array Size]
            // ARRAY_PROPS is replaced only when one of the factors is above 1; otherwise any
            // existing array props stay.
            if (obj.ArrayProps != null)
            {
                if (obj.ArrayProps.spalten_faktor > 1 || obj.ArrayProps.zeilen_faktor > 1)
                {
                    var.ARRAY_PROPS = new ARRAY_PROPS_T();
                    var.ARRAY_PROPS.ARRAYSIZE = new List<V_VF_T>();

                    V_VF_T tmpVF = null;

                    // With a row factor above 1, two sizes are stored: columns first (1 if the
                    // column factor is not above 1), then rows. Example: n_spalten=4,
                    // spalten_faktor=2, n_zeilen=3, zeilen_faktor=2 gives ARRAYSIZE [8, 6]. With
                    // only spalten_faktor=2 and n_spalten=4, the single size is [8].
                    if (obj.ArrayProps.zeilen_faktor > 1)
                    {
                        tmpVF = new V_VF_T();

                        if (obj.ArrayProps.spalten_faktor > 1)
                            tmpVF.Choice = obj.ArrayProps.n_spalten * obj.ArrayProps.spalten_faktor;
                        else
                            tmpVF.Choice = 1d;

                        var.ARRAY_PROPS.ARRAYSIZE.Add(tmpVF);

                        tmpVF = new V_VF_T();
                        tmpVF.Choice = obj.ArrayProps.n_zeilen * obj.ArrayProps.zeilen_faktor;

                        var.ARRAY_PROPS.ARRAYSIZE.Add(tmpVF);
                    }
                    else if (obj.ArrayProps.spalten_faktor > 1)
                    {
                        tmpVF = new V_VF_T();
                        tmpVF.Choice = obj.ArrayProps.n_spalten * obj.ArrayProps.spalten_faktor;

                        var.ARRAY_PROPS.ARRAYSIZE.Add(tmpVF);
                    }
                }
            }
            #endregion

            #region [DDX<->MO Update]
            if (string.IsNullOrEmpty(do_id))
            {
                // The MO record shares the DD id after the prefix, e.g. "DD.MEA.x" becomes
                // "MO.MEA.x".
                string mo_refID = var.ID.Replace("DD.MEA.", "MO.MEA.");

                MO_VARIABLE_T mo_ddx = searchMO_VARIABLE(mo_refID);
                // The update time is always refreshed, even when no value above changed.
                mo_ddx.UTM = Manager_Helper_Common.NOW();

                if (mo_base.MO_PREDEFS.MO_USER != null)
                {
                    // UBY points to a predefined user whose VT equals the current Windows user
                    // name; if several match, the last one wins, and if none match, UBY keeps its
                    // old value.
                    foreach (MO_PREDEF_BASE_USER_T user in mo_base.MO_PREDEFS.MO_USER)
                    {
                        if (user.VT == Environment.UserName)
                        {
                            mo_ddx.UBY = new DDX_REF_T();
                            mo_ddx.UBY.ID_REF = user.ID;
                        }
                    }
                }

                // The conversion element of the sim datatype supplies the catalog; when no
                // conversion element is found, null is passed as the catalog.
                MFileObj tmpObj = Manager_Helper_ML.getMFileConv(elements, sim_dt.Conversion);
                mo_ddx.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(dataDefProps, mo_base, tmpObj?.Conv_Catalog);
                if (!string.IsNullOrEmpty(obj.SwDatatype))
                {
                    tmpObj = Manager_Helper_ML.getMFileConv(elements, sw_dt.Conversion);
                    mo_ddx.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(sw_dataDefProps, mo_base, tmpObj?.Conv_Catalog);
                }

                // Container references are rewritten only for top-level variables, not for struct
                // members.
                updateMO_CONTAINER(mo_refID, obj.ContainerRefs, obj.Ignore_For_Adds);
            }
            else
            {
                // For struct members, do_id minus its "DD.MEA." prefix finds the struct instance.
                // The instance's RT_Type then selects the MO struct type, and obj.Name selects the
                // member inside it.
                MFileObj tmpObj = Manager_Helper_Common.getMFileObj_StructInstance(elements, do_id.Replace("DD.MEA.", ""));

                // Get specific STRUCT TYPE
                MO_STRUCT_TYPE_T tmpSt = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, "MO.ST." + tmpObj.RT_Type);

                // Get specific Member
                MO_DATATYPE_DEF_T tmpMember = Manager_Helper_DDX.getMO_SI_MemberDT(mo_base, tmpSt, obj.Name);

                MFileObj refObj = Manager_Helper_ML.getMFileConv(elements, sim_dt.Conversion);
                tmpMember.SIM_DATA_DEF_PROPS = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(dataDefProps, mo_base, refObj?.Conv_Catalog);
                if (!string.IsNullOrEmpty(obj.SwDatatype))
                {
                    refObj = Manager_Helper_ML.getMFileConv(elements, sw_dt.Conversion);
                    tmpMember.SW_DATA_DEF_PROPS = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(sw_dataDefProps, mo_base, refObj?.Conv_Catalog);
                }
            }
            #endregion

            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);
            tmpErrStr = "";
        }
        /// <summary>
        /// Writes the long name, limits and visibility of an edited bit member back into its
        /// VARIABLE_MEMBER_T. No data definitions or MO records are touched here.
        /// </summary>
        void updatingVariableMember(MFileObj obj, VARIABLE_MEMBER_T var)
        {
            tmpErrStr = "";

            append_to_log(false, "[VariableMember]...");

            #region [LongName]
            foreach (LONG_NAME l_name in var.LONG_NAME)
            {
                // Uses the same line-break and trim comparison as updatingVariable, and updates
                // only the first English long name.
                if (l_name.TI != null && l_name.TI != "oN" && l_name.TI.ToLower() == "en")
                {
                    string tmpStr = l_name.Value.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ").Trim();
                    string tmpStr1 = obj.longName.Replace("\r\n", " ");
                    tmpStr1 = tmpStr1.Replace("\r", " ").Replace("\n", " ");
                    tmpStr1 = tmpStr1.Trim();

                    if (tmpStr != tmpStr1)
                    {
                        l_name.Value = obj.longName;
                        logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] Value has been changed.", "LongName ['" + l_name.Value + "'] has changed to value '" + obj.longName + "'", " Updating value.");
                    }
                    break;
                }
            }
            #endregion

            #region [Lower Limit]
            // When a limit differs, the new value is stored and its Specified flag is set, so it
            // is written out even if it was unset before.
            if (var.LOWER_LIMIT != obj.Phys_Min)
            {
                logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] Value has been changed.", "LowerLimit ['" + var.LOWER_LIMIT + "'] has changed to value '" + obj.Phys_Min + "'", " Updating value.");
                var.LOWER_LIMIT = obj.Phys_Min;
                var.LOWER_LIMITSpecified = true;
            }
            #endregion

            #region [Upper Limit]
            if (var.UPPER_LIMIT != obj.Phys_Max)
            {
                logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] Value has been changed.", "UpperLimit ['" + var.UPPER_LIMIT + "'] has changed to value '" + obj.Phys_Max + "'", " Updating value.");
                var.UPPER_LIMIT = obj.Phys_Max;
                var.UPPER_LIMITSpecified = true;
            }
            #endregion

            #region [Visibility]
            if (obj.Visible != null)
            {
                var.VISIBILITYSpecified = true;
                var.VISIBILITY = obj.Visible == null ? VISIBILITY_T.UNDEFINED : (obj.Visible.Value == true ? VISIBILITY_T.VISIBLE : VISIBILITY_T.INVISIBLE);
            }
            #endregion

            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);
            tmpErrStr = "";
        }
        #endregion

        #region DDX CreateObjets
        /// <summary>
        /// Builds an MFileObj from a DDX variable and adds it to elements, or to its struct
        /// instance's RT_Members when it is a struct member. It then reads any bit members. Each
        /// early return leaves the variable unadded and skips its members.
        /// </summary>
        void readingVariable(VARIABLE_T var)
        {
            // Called for its effect on the shared isStructMember field, which the log text and the
            // MO lookup below depend on.
            IsElementStructMember(var.ID);

            append_to_log(false, "Processing '" + (isStructMember ? var.ID.Replace("DD.MEA.", "") : var.SHORT_NAME.Value) + "'...", DDXmScriptMan.WriteMode.legacy);

            tmpErrStr = "";
            MFileObj obj = new MFileObj(elements);

            #region [Do-ID]
            obj.Name = Manager_Helper_DDX.getDOName(var);
            #endregion

            #region [LongName]
            string tmpStr = Manager_Helper_DDX.getTiValue<LONG_NAME>(var.LONG_NAME, "En");
            // Falls back to the "oN" long name when no English one exists or it is empty.
            obj.longName = string.IsNullOrEmpty(tmpStr) ? Manager_Helper_DDX.getTiValue<LONG_NAME>(var.LONG_NAME, "oN") : tmpStr;
            #endregion

            #region [DESC]
            obj.Description = Manager_Helper_DDX.getTiValue<DESC>(var.DESC, "En");
            #endregion

            #region [Visibility]
            if (var.VISIBILITYSpecified)
            {
                if (var.VISIBILITY == VISIBILITY_T.VISIBLE)
                {
                    obj.Visible = true;
                }
                else if (var.VISIBILITY == VISIBILITY_T.INVISIBLE)
                {
                    obj.Visible = false;
                }
            }
            #endregion

            #region [Associated Index]
            if (var.DATA_DEF_PROPS != null)
            {
                if (var.DATA_DEF_PROPS.MAX_REFRESH != null)
                {
                    // MAX_REFRESH refers to a time period; its long name with no TI or TI "on" in
                    // any case becomes MemorySection. If several match, the last one wins.
                    TIME_PERIOD_T tTP = searchTIME_PERIOD(var.DATA_DEF_PROPS.MAX_REFRESH.ID_REF);

                    if(tTP != null)
                    {
                        foreach (LONG_NAME l_name in tTP.LONG_NAME)
                        {
                            if (l_name.TI == null || l_name.TI.ToLower() == "on")
                            {
                                obj.MemorySection = l_name.Value;
                            }
                        }
                    }
                }
            }
            #endregion

            #region [ASAP3 Task]
            if (var.DATA_DEF_PROPS != null)
            {
                if (var.DATA_DEF_PROPS.ACCESS_FREQ != null)
                {
                    // ACCESS_FREQ is resolved the same way, but its name goes to Task.
                    TIME_PERIOD_T tTP = searchTIME_PERIOD(var.DATA_DEF_PROPS.ACCESS_FREQ.ID_REF);

                    if (tTP != null)
                    {
                        foreach (LONG_NAME l_name in tTP.LONG_NAME)
                        {
                            if (l_name.TI == null || l_name.TI.ToLower() == "on")
                            {
                                obj.Task = l_name.Value;
                            }
                        }
                    }
                }
            }
            #endregion

            #region [ObjectType Info]
            obj.TypeOfObject = ObjType.measure;

            // Diag_Idx takes priority; the write-only flag is read only for variables that are not
            // diag indexes.
            if (var.EXT_TYPESpecified && var.EXT_TYPE == EXT_VARIABLE_TYPE_T.Diag_Idx)
            {
                obj.TypeOfObject = ObjType.diag_idx;
            }
            else
            {
                if (var.EXT_TYPESpecified)
                {
                    if (var.EXT_TYPE == EXT_VARIABLE_TYPE_T.WriteOnly || var.EXT_TYPE == EXT_VARIABLE_TYPE_T.WriteOnly_ETK)
                    {
                        obj.IsWriteOnly = true;
                    }
                }
            }
            #endregion

            MO_DATA_DEF_PROPS_T swDefProps = null;
            MO_DATA_DEF_PROPS_T simDefProps = null;
            string tt_id = "";
            List<MO_CT_T> tt_ct = null;
            string tt_ver_rev = "";
            string tt_status_id = "";
            string tt_ctm = null;
            DDX_REF_T tt_cby = null;
            string tt_utm = null;
            DDX_REF_T tt_uby = null;

            #region [Get MO Infos]
            if (!isStructMember)
            {
                // The replace has no trailing dot, so "DD.MEA.x" becomes "MO.MEA.x". A missing MO
                // variable leaves all datatype and metadata locals at their defaults.
                tt_id = var.ID.Replace("DD.MEA", "MO.MEA");
                MO_VARIABLE_T tt_var = searchMO_VARIABLE(tt_id);
                if (tt_var != null)
                {
                    if (tt_var.SW_DATATYPE != null)
                        swDefProps = tt_var.SW_DATATYPE;

                    if (tt_var.SIM_DATATYPE != null)
                        simDefProps = tt_var.SIM_DATATYPE;

                    tt_ct = tt_var.CT;
                    tt_ver_rev = tt_var.VER + "." + tt_var.REV;
                    tt_status_id = tt_var.STA.ID_REF;
                    tt_ctm = tt_var.CTM;
                    tt_cby = tt_var.CBY;
                    tt_utm = tt_var.UTM;
                    tt_uby = tt_var.UBY;
                }
            }
            else
            {
                // Struct members take their MO data from the struct instance that _SIElementList
                // pairs with the member's DD id, and their datatypes from that instance's struct
                // type.
                tt_id = _SIElementList.Find(keyVal => keyVal.Key == var.ID).Value;
                MO_STRUCT_INSTANCE_T tt_stInst = Manager_Helper_DDX.searchMO_STRUCTINSTANCE(mo_base, tt_id);
                if (tt_stInst != null)
                {
                    MO_STRUCT_TYPE_T tmpST;
                    MO_DATATYPE_DEF_T tmpMemberDT;
                    tmpST = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, tt_stInst.STRUCT_TYPE.ID_REF);
                    tmpMemberDT = Manager_Helper_DDX.getMO_SI_MemberDT(mo_base, tmpST, obj.Name);

                    // Without a member datatype, the element is skipped entirely and is not added.
                    if (tmpMemberDT == null)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "['" + var.ID.Replace("DD.MEA.", "") + "'] Failed to set get DataType information!",
                            "DataType information could not be found within StructType '" + tmpST.SHORT_NAME.Value + "'!", "Element will be skipped.");
                        append_to_log(true, "Failed.", DDXmScriptMan.WriteMode.legacy);
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }

                    swDefProps = tmpMemberDT.SW_DATA_DEF_PROPS;
                    simDefProps = tmpMemberDT.SIM_DATA_DEF_PROPS;
                    tt_ct = tt_stInst.CT;
                    tt_ver_rev = tt_stInst.VER + "." + tt_stInst.REV;
                    tt_status_id = tt_stInst.STA.ID_REF;
                    tt_ctm = tt_stInst.CTM;
                    tt_cby = tt_stInst.CBY;
                    tt_utm = tt_stInst.UTM;
                    tt_uby = tt_stInst.UBY;
                    obj.RT_Member_FullName = var.ID.Replace("DD.MEA.", "");
                }
            }
            #endregion

            if(swDefProps != null)
            {
                #region [SW DataType]
                // Datatypes are deduplicated by CreateID. A new one is named from the current
                // count, e.g. with 2 entries the name is "instance_3". It is registered only if
                // readingDataTypes succeeds; a failure ends processing of this variable.
                if (!_MODatatypeList.Contains(CreateID(swDefProps)))
                {
                    MFileObj dataTypeObj = new MFileObj(elements);
                    dataTypeObj.TypeOfObject = ObjType.datatype;
                    dataTypeObj.Name = "instance_" + (_MODatatypeList.Values.Count + 1);

                    if (readingDataTypes(dataTypeObj, swDefProps, false))
                    {
                        elements.Add(dataTypeObj);
                        _MODatatypeList.Add(CreateID(swDefProps), dataTypeObj.Name);
                        obj.SwDatatype = dataTypeObj.Name;
                    }
                    else
                        return;
                }
                else
                {
                    obj.SwDatatype = _MODatatypeList[CreateID(swDefProps)].ToString();
                }

                // The SW conversion's name is stored as the compressed datatype, or "" when
                // getConversion_ln returns null.
                string c_name = getConversion_ln(swDefProps.CONVERSION.ID_REF);
                obj.Compresseddatatype = c_name != null ? c_name : "";
                #endregion
            }

            #region [SIM DataType]
            if (simDefProps != null)
            {
                if (!_MODatatypeList.Contains(CreateID(simDefProps)))
                {
                    MFileObj dataTypeObj = new MFileObj(elements);
                    dataTypeObj.TypeOfObject = ObjType.datatype;
                    dataTypeObj.Name = "instance_" + (_MODatatypeList.Values.Count + 1);

                    if (readingDataTypes(dataTypeObj, simDefProps, true))
                    {
                        elements.Add(dataTypeObj);
                        _MODatatypeList.Add(CreateID(simDefProps), dataTypeObj.Name);
                        obj.SimDatatype = dataTypeObj.Name;
                    }
                    else
                        return;
                }
                else
                {
                    obj.SimDatatype = _MODatatypeList[CreateID(simDefProps)].ToString();
                }

                // Besides the shared datatype element, the variable object itself is also filled
                // from the sim properties, and a failure here drops the variable.
                if (!readingDataTypes(obj, simDefProps, true))
                    return;
            }
            #endregion

            #region [Custom Tags]
            obj.CustomTags = get_customtags(tt_ct);
            #endregion

            #region [Ver/Rev]
            obj.Ver_Rev = tt_ver_rev;
            #endregion

            #region [Status]
            obj.Status = get_predef_status(tt_status_id);
            #endregion

            #region [Created]
            if (tt_ctm != null)
                obj.CTM = tt_ctm;
            if (tt_cby != null)
                obj.CBY = get_predef_user(tt_cby.ID_REF);
            #endregion

            #region [Updated]
            if (tt_utm != null)
                obj.UTM = tt_utm;
            if (tt_uby != null)
                obj.UBY = get_predef_user(tt_uby.ID_REF);
            #endregion

            #region [Limits]
            // Explicit limits win. Otherwise getPhys_Limits of the plain sim datatype supplies
            // defaults, index 0 for min and 1 for max.
            obj.Phys_Min = var.DATA_DEF_PROPS != null && var.DATA_DEF_PROPS.LOWER_LIMITSpecified ? var.DATA_DEF_PROPS.LOWER_LIMIT : getPhys_Limits(obj.SimDatatype_plain)[0];
            obj.Phys_Max = var.DATA_DEF_PROPS != null && var.DATA_DEF_PROPS.UPPER_LIMITSpecified ? var.DATA_DEF_PROPS.UPPER_LIMIT : getPhys_Limits(obj.SimDatatype_plain)[1];
            #endregion

            #region [Phys Init Values]
            if (var.DATA_DEF_PROPS != null && var.DATA_DEF_PROPS.VALUES_PHYS != null)
            {
                // Choice is expected to be a List<object>; each entry is converted to double.
                // Reference_Values is always set, while Values is set only when ignore_Inits is
                // off.
                obj.Reference_Values = ((List<object>)var.DATA_DEF_PROPS.VALUES_PHYS.Choice).ConvertAll(new Converter<object, double>(ValueObj2Double));

                if (!ignore_Inits)
                    obj.Values = obj.Reference_Values;
            }
            #endregion

            #region [ArrayProps]
            // Array props are derived from the physical values and ARRAY_PROPS together; the third
            // argument is always null here.
            obj.ArrayProps = get_ArrayProps_fromDDX(var.DATA_DEF_PROPS != null ? var.DATA_DEF_PROPS.VALUES_PHYS : null, var.ARRAY_PROPS, null);
            #endregion

            #region [Container Association]
            obj.Container_Name = getElementsRef(tt_id);
            obj.ContainerRefs = getElemCntRef(tt_id);

            // Ignore_For_Adds becomes true if any container name equals VIT_IGNORE_FOR_ADDS in any
            // letter case, and false otherwise. With no container names, it keeps its initial
            // value.
            foreach (string cn in obj.Container_Name)
            {
                if (cn.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                {
                    obj.Ignore_For_Adds = true;
                    break;
                }
                else
                {
                    obj.Ignore_For_Adds = false;
                }
            }

            // A variable must be defined, located or referenced in at least one container;
            // otherwise it is skipped.
            if (obj.ContainerRefs == null || (obj.ContainerRefs.defIn.Count == 0 && obj.ContainerRefs.locIn.Count == 0 && obj.ContainerRefs.refIn.Count == 0))
            {
                append_to_log(true, "Skipped. Element has no Container affiliation!", DDXmScriptMan.WriteMode.legacy);
                append_to_log(true, tmpErrStr, DDXmScriptMan.WriteMode.legacy);
                tmpErrStr = "";
                return;
            }
            #endregion

            #region [Finishing]
            if (isStructMember)
            {
                // The owning struct instance must already be in elements; otherwise the member is
                // skipped.
                MFileObj tmpO = Manager_Helper_Common.getMFileObj_StructInstance(elements, obj.RT_Member_FullName);

                if (tmpO != null)
                {
                    tmpO.RT_Members.Add(obj);
                }
                else
                {
                    append_to_log(true, "Skipped. Element has no Structure affiliation!", DDXmScriptMan.WriteMode.legacy);
                    append_to_log(true, tmpErrStr, DDXmScriptMan.WriteMode.legacy);
                    tmpErrStr = "";
                    return;
                }
            }
            else
                elements.Add(obj);

            append_to_log(true, "Ok.", DDXmScriptMan.WriteMode.legacy);
            append_to_log(true, tmpErrStr, DDXmScriptMan.WriteMode.legacy);
            tmpErrStr = "";
            #endregion

            // Bit members are read only after the carrier variable itself was accepted.
            if (var.MEMBER != null)
            {
                if (var.MEMBER.Count > 0)
                {
                    readingVariableMembers(var, obj);
                }
            }
        }
        /// <summary>
        /// Turns each VARIABLE_MEMBER_T of a variable into a separate bit-member element carried by
        /// m_var, and adds each one to elements. A failed datatype read skips only that member; a
        /// member with no MO variable is still added, without datatype or metadata.
        /// </summary>
        void readingVariableMembers(VARIABLE_T var, MFileObj m_var)
        {
            // Reading Members
            foreach (VARIABLE_MEMBER_T member in var.MEMBER)
            {
                // Resets the shared isStructMember field for this member's id before the log text
                // uses it.
                IsElementStructMember(member.ID);

                append_to_log(false, "Processing '" + (isStructMember ? member.ID.Replace("DD.MEA.", "") : member.SHORT_NAME.Value) + "'... [VariableMember] ...", DDXmScriptMan.WriteMode.legacy);

                tmpErrStr = "";
                MFileObj obj = new MFileObj(elements);
                obj.Name = Manager_Helper_DDX.getDOName(member);

                #region [LongName]
                string tmpStr = Manager_Helper_DDX.getTiValue<LONG_NAME>(member.LONG_NAME, "En");
                obj.longName = string.IsNullOrEmpty(tmpStr) ? Manager_Helper_DDX.getTiValue<LONG_NAME>(member.LONG_NAME, "oN") : tmpStr;
                #endregion

                #region [DESC]
                obj.Description = Manager_Helper_DDX.getTiValue<DESC>(member.DESC, "En");
                #endregion

                obj.TypeOfObject = ObjType.measure;
                // The member is linked to its carrier by the carrier's Name, not by reference.
                obj.IsBitMember = true;
                obj.Bit_Carrier = m_var.Name;

                #region [Get MO Infos]
                // Only the last id segment is kept, e.g. "DD.MEA.A.B" becomes "MO.MEA.B".
                string member_MO_ID = "MO.MEA" + member.ID.Substring(member.ID.LastIndexOf("."));

                MO_VARIABLE_T tMO_VAR = searchMO_VARIABLE(member_MO_ID);

                if (tMO_VAR != null)
                {
                    if (tMO_VAR.SW_DATATYPE != null)
                    {
                        // CreateDataType reuses or creates the shared datatype element; false
                        // means readingDataTypes failed, so the member is skipped.
                        if (!CreateDataType(obj, tMO_VAR.SW_DATATYPE, false))
                            continue;

                        // Get Conversion name
                        string c_name = getConversion_ln(tMO_VAR.SW_DATATYPE.CONVERSION.ID_REF);
                        obj.Compresseddatatype = c_name != null ? c_name : "";
                    }

                    if (tMO_VAR.SIM_DATATYPE != null)
                    {
                        if (!CreateDataType(obj, tMO_VAR.SIM_DATATYPE, true))
                            continue;

                        if (!readingDataTypes(obj, tMO_VAR.SIM_DATATYPE, true))
                            continue;
                    }

                    #region [Ver/Rev]
                    obj.Ver_Rev = tMO_VAR.VER + "." + tMO_VAR.REV;
                    #endregion

                    #region [Status]
                    obj.Status = get_predef_status(tMO_VAR.STA.ID_REF);
                    #endregion

                    #region [Created]
                    if (tMO_VAR.CTM != null)
                        obj.CTM = tMO_VAR.CTM;
                    if (tMO_VAR.CBY != null)
                        obj.CBY = get_predef_user(tMO_VAR.CBY.ID_REF);
                    #endregion

                    #region [Updated]
                    if (tMO_VAR.UTM != null)
                        obj.UTM = tMO_VAR.UTM;
                    if (tMO_VAR.UBY != null)
                        obj.UBY = get_predef_user(tMO_VAR.UBY.ID_REF);
                    #endregion

                    #region [Bit Position]
                    if (tMO_VAR.BIT_POSITIONSpecified)
                    {
                        obj.Bit_Position = tMO_VAR.BIT_POSITION;
                    }
                    #endregion
                }
                #endregion

                #region [Limits]
                // Limits are first taken from the member or the sim datatype defaults.
                obj.Phys_Min = member.LOWER_LIMITSpecified ? member.LOWER_LIMIT : getPhys_Limits(obj.SimDatatype_plain)[0];
                obj.Phys_Max = member.UPPER_LIMITSpecified ? member.UPPER_LIMIT : getPhys_Limits(obj.SimDatatype_plain)[1];
                
                // Bit members are then stored as boolean with range 0 to 1, replacing the limits
                // computed above.
                obj.SimDatatype_plain = "boolean";
                obj.Phys_Min = 0;
                obj.Phys_Max = 1;
                #endregion

                #region [Init Values]
                if (member.VALUES_PHYS != null)
                {
                    obj.Reference_Values = ((List<object>)member.VALUES_PHYS.Choice).ConvertAll(new Converter<object, double>(ValueObj2Double));

                    if (!ignore_Inits)
                        obj.Values = obj.Reference_Values;
                }
                #endregion

                #region [Array Props]
                obj.ArrayProps = get_ArrayProps_fromDDX(member.VALUES_PHYS, null, null);
                #endregion

                #region [Container Association]
                // member_MO_ID is reused here for the carrier's MO id, so members take their
                // container references from the parent variable.
                member_MO_ID = var.ID.Replace("DD.MEA.", "MO.MEA.");
                obj.Container_Name = getElementsRef(member_MO_ID);
                obj.ContainerRefs = getElemCntRef(member_MO_ID);

                foreach (string cn in obj.Container_Name)
                {
                    if (cn.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                    {
                        obj.Ignore_For_Adds = true;
                        break;
                    }
                    else
                    {
                        obj.Ignore_For_Adds = false;
                    }
                }
                #endregion

                elements.Add(obj);
                append_to_log(true, "Ok.");
                append_to_log(true, tmpErrStr);
                tmpErrStr = "";
            }
        }
        #endregion

        /// <summary>
        /// Sets obj's sim or SW datatype name, chosen by isSimDT, to a shared datatype element. An
        /// existing element with the same CreateID key is reused. Otherwise a new "instance_N"
        /// element is read, added to elements and registered. It returns false only when
        /// readingDataTypes fails; in that case nothing is added and obj is unchanged.
        /// </summary>
        bool CreateDataType(MFileObj obj, MO_DATA_DEF_PROPS_T dataDefProps, bool isSimDT)
        {
            if (!_MODatatypeList.Contains(CreateID(dataDefProps)))
            {

                MFileObj dataTypeObj = new MFileObj(elements);
                dataTypeObj.TypeOfObject = ObjType.datatype;
                dataTypeObj.Name = "instance_" + (_MODatatypeList.Values.Count + 1);

                if (readingDataTypes(dataTypeObj, dataDefProps, isSimDT))
                {
                    elements.Add(dataTypeObj);
                    _MODatatypeList.Add(CreateID(dataDefProps), dataTypeObj.Name);

                    if (isSimDT)
                    {
                        obj.SimDatatype = dataTypeObj.Name;
                    }
                    else
                    {
                        obj.SwDatatype = dataTypeObj.Name;
                    }
                }
                else
                    return false;
            }
            else
            {
                if (isSimDT)
                {
                    obj.SimDatatype = _MODatatypeList[CreateID(dataDefProps)].ToString();
                }
                else
                {
                    obj.SwDatatype = _MODatatypeList[CreateID(dataDefProps)].ToString();
                }
            }
            return true;
        }
    }
}
