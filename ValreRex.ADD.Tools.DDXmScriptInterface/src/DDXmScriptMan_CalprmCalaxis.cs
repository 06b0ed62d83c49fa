/*
 * Translates calibration data between the DD and model document trees and the shared elements list
 * of MFileObj entries. readingCalprm takes one CALPRM_T and merges in its model counterpart, which
 * is a MO_CALPRM_T for plain elements or the member datatype of a struct instance for struct
 * members. It then classifies the element as value, curve or map, resolves or builds its axes, and
 * adds it to elements or to its struct instance's RT_Members. writingCalaxis goes the other way
 * for grouped axis objects: it appends a CALAXIS_T to dd_base, and either a MO_CALAXIS_T to
 * mo_base or datatype entries to _RTDataTypeList. Both methods collect messages in the shared
 * tmpErrStr field, flush it to the log with the element's result, and clear it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using MELRELOR;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    /// <summary>
    /// class    DDXmScriptMan
    /// </summary>
    internal partial class DDXmScriptMan
    {
        /// <summary>
        /// Each return below drops the element. Only paths that reach the end add it to elements or
        /// to a struct instance, except for individual axis objects, which are added as soon as
        /// they are built.
        /// </summary>
        private void readingCalprm(CALPRM_T prm)
        {
            // The isStructMember field is read right after this call and through the rest of the
            // method, and it selects between the plain-element path and the struct-member path.
            IsElementStructMember(prm.ID);
            // Struct members are logged by their ID without the "DD.CHA." prefix, so
            // "DD.CHA.Inst.Mem" becomes "Inst.Mem"; other elements are logged by short name. The
            // result text ("Ok.", "Failed." or "Skipped.") is appended by later append_to_log
            // calls.
            append_to_log(false, "Processing '" + (isStructMember ? prm.ID.Replace("DD.CHA.", "") : prm.SHORT_NAME.Value) + "'...",WriteMode.legacy);
            // Clears the shared message buffer so that messages left from the previous element are
            // not flushed with this one.
            tmpErrStr = "";
            MFileObj obj = new MFileObj(elements);
            //1st. read member attributes
            obj.Name = Manager_Helper_DDX.getDOName(prm);

            string tmp = Manager_Helper_DDX.getTiValue(prm.LONG_NAME);
            // Falls back to the LONG_NAME tagged "oN" when the default lookup yields null or
            // empty. writingCalaxis writes the element name under "oN" and the long name under
            // "En".
            obj.longName = String.IsNullOrEmpty(tmp) ? Manager_Helper_DDX.getTiValue(prm.LONG_NAME, "oN") : tmp;
            obj.Description = Manager_Helper_DDX.getTiValue(prm.DESC);

            // Visible changes only when VISIBILITY is specified and is VISIBLE or INVISIBLE; any
            // other value leaves the MFileObj default untouched.
            if (prm.VISIBILITYSpecified)
            {
                if (prm.VISIBILITY == VISIBILITY_T.VISIBLE)
                {
                    obj.Visible = true;
                }
                else if (prm.VISIBILITY == VISIBILITY_T.INVISIBLE)
                {
                    obj.Visible = false;
                }
            }

            //2nd check for task & memsect
            if (prm.DATA_DEF_PROPS != null && prm.DATA_DEF_PROPS.MAX_REFRESH != null)
            {
                // The MAX_REFRESH time period supplies the memory section. Among its long names,
                // those with no TI or a TI of "on" in any letter case qualify, and the last
                // qualifying one wins.
                TIME_PERIOD_T tp = searchTIME_PERIOD(prm.DATA_DEF_PROPS.MAX_REFRESH.ID_REF);
                if (tp != null)
                {
                    foreach (LONG_NAME s in tp.LONG_NAME)
                    {
                        if (s.TI == null || s.TI.ToLower() == "on")
                        {
                            obj.MemorySection = s.Value;
                        }
                    }
                }
            }

            if (prm.DATA_DEF_PROPS != null && prm.DATA_DEF_PROPS.ACCESS_FREQ != null)
            {
                // Same lookup as above, except that the ACCESS_FREQ time period supplies the task
                // name.
                TIME_PERIOD_T tp = searchTIME_PERIOD(prm.DATA_DEF_PROPS.ACCESS_FREQ.ID_REF);
                if (tp != null)
                {
                    foreach (LONG_NAME s in tp.LONG_NAME)
                    {
                        if (s.TI == null || s.TI.ToLower() == "on")
                        {
                            obj.Task = s.Value;
                        }
                    }
                }
            }

            //3rd. read cha element attributes
            string moDO_id = "";
            // Holders for model-side data. If no model counterpart is found they stay null or
            // empty: the datatype steps are skipped, Ver_Rev becomes empty, and the time and user
            // fields keep their defaults.
            MO_DATA_DEF_PROPS_T swDataDef = null, simDataDef = null;
            List<MO_CT_T> cts = null;
            string moVer_Rev = "", moStat = "";
            string moCTM = null, moUTM = null;
            DDX_REF_T moCBY = null, moUBY = null;


            if (!isStructMember)
            {
                // Derives the model ID from the DD ID, so "DD.CHA.Kl_A" becomes "MO.CHA.Kl_A".
                // writingCalaxis builds its model ID the same way from the element name.
                moDO_id = prm.ID.Replace("DD.CHA", "MO.CHA");
                MO_CALPRM_T mprm = searchMO_CALPRM(moDO_id);
                if (mprm != null)
                {
                    if (mprm.SW_DATATYPE != null)
                    {
                        swDataDef = mprm.SW_DATATYPE;
                    }
                    if (mprm.SIM_DATATYPE != null)
                    {
                        simDataDef = mprm.SIM_DATATYPE;
                    }
                    // Custom tags, version data and creation/update info always come from the
                    // MO_CALPRM_T, while each datatype is taken only when present.
                    cts = mprm.CT;
                    // Joins version and revision with a dot, so VER 3 and REV 1 give "3.1".
                    moVer_Rev = mprm.VER + "." + mprm.REV;
                    moStat = mprm.STA.ID_REF;
                    moCTM = mprm.CTM;
                    moCBY = mprm.CBY;
                    moUTM = mprm.UTM;
                    moUBY = mprm.UBY;

                }
            }
            else
            {
                // For struct members, the model ID comes from _SIElementList, matched on the DD
                // ID, and it names the struct instance rather than the member.
                moDO_id = moDO_id = _SIElementList.Find(keyVal =>
                  {
                      return keyVal.Key == prm.ID;
                  }
                ).Value;
                MO_STRUCT_INSTANCE_T stt = Manager_Helper_DDX.searchMO_STRUCTINSTANCE(mo_base, moDO_id);
                if (stt != null)
                {
                    // The member's datatype is looked up by name in the instance's struct type, so
                    // obj.Name must match the member name used there.
                    MO_STRUCT_TYPE_T stt_tmp = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, stt.STRUCT_TYPE.ID_REF);
                    MO_DATATYPE_DEF_T oMem = Manager_Helper_DDX.getMO_SI_MemberDT(mo_base, stt_tmp, obj.Name);
                    // If the member is missing from the struct type, processing ends with an
                    // error. If the struct instance itself is not found, processing continues with
                    // no datatype and no model data.
                    if (oMem == null)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "['" + prm.ID.Replace("DD.CHA.", "") + "'] Failed to set get DataType information!", "DataType information could not be found within StructType '" + stt_tmp.SHORT_NAME.Value + "'!", "Element will be skipped.");
                        append_to_log(true, "Failed.",  WriteMode.legacy);
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }

                    swDataDef = oMem.SW_DATA_DEF_PROPS;
                    simDataDef = oMem.SIM_DATA_DEF_PROPS;
                    // Custom tags, version, status and time/user data are taken from the struct
                    // instance, not from the member.
                    cts = stt.CT;
                    moVer_Rev = stt.VER + "." + stt.REV;
                    moStat = stt.STA.ID_REF;
                    moCTM = stt.CTM;
                    moCBY = stt.CBY;
                    moUTM = stt.UTM;
                    moUBY = stt.UBY;
                    // Stored so that the owning struct instance can be found by this name when the
                    // member is attached near the end of the method.
                    obj.RT_Member_FullName = prm.ID.Replace("DD.CHA.", "");
                }
            }
            if (swDataDef != null)
            {
                // The software datatype is handled first, and a failure in CreateDataType drops
                // the element. The compressed datatype is the long name of its conversion, or
                // empty when none resolves.
                if (!CreateDataType(obj, swDataDef, false)) return;
                string compDT = getConversion_ln(swDataDef.CONVERSION.ID_REF);
                obj.Compresseddatatype = compDT != null ? compDT : "";
            }
            if (simDataDef != null)
            {
                // The simulation datatype goes to both CreateDataType and readingDataTypes with
                // the flag set to true; a failure in either drops the element.
                if (!CreateDataType(obj, simDataDef, true)) return;
                else
                {
                    if (!readingDataTypes(obj, simDataDef, true)) return;
                }
            }

            //Setting remaining attributes                      
            obj.CustomTags = get_customtags(cts);
            // Time and user fields are overwritten only when the model supplies them. Users are
            // resolved from their reference IDs by get_predef_user.
            obj.Ver_Rev = moVer_Rev;
            obj.Status = get_predef_status(moStat);
            if (moCTM != null) obj.CTM = moCTM;
            if (moCBY != null) obj.CBY = get_predef_user(moCBY.ID_REF);
            if (moUTM != null) obj.UTM = moUTM;
            if (moUBY != null) obj.UBY = get_predef_user(moUBY.ID_REF);

            // Container names and references are looked up by the model ID. The names drive the
            // Ignore_For_Adds flag, and the references decide whether the element is kept at all.
            obj.Container_Name = getElementsRef(moDO_id);
            obj.ContainerRefs = getElemCntRef(moDO_id);

            // ACTION_PARAM and CUBOID are rejected with an error. Curves and maps whose model ID
            // is in _BAElementList are skipped with only a hint and no result text. Categories not
            // listed here leave TypeOfObject unchanged.
            switch (prm.CATEGORY)
            {
                case CALPRM_CATEGORY_T.ACTION_PARAM:
                    tmpErrStr = "";
                    logTXT(_txtSwitch.Error, "[" + prm.SHORT_NAME.Value + "'] 'ACTION_PARAM' detected!", "Element not supported yet!", "Element will be skipped.");
                    append_to_log(true, "Failed.", WriteMode.legacy);
                    append_to_log(tmpErrStr, true);
                    tmpErrStr = "";
                    return; //Element-Sintax unknown                   

                case CALPRM_CATEGORY_T.CUBOID:
                    tmpErrStr = "";
                    logTXT(_txtSwitch.Error, "[" + prm.SHORT_NAME.Value + "'] 'CUBOID' detected!", "Element not supported yet!", "Element will be skipped.");
                    append_to_log(true, "Failed.", WriteMode.legacy);
                    append_to_log(tmpErrStr, true);
                    tmpErrStr = "";
                    return; //Element-Sintax unknown

                case CALPRM_CATEGORY_T.PARAM:
                    obj.TypeOfObject = ObjType.value;
                    break;

                case CALPRM_CATEGORY_T.CURVE:
                    if (_BAElementList.Contains(moDO_id))
                    {
                        logTXT(_txtSwitch.Hint, "[" + prm.SHORT_NAME.Value + "'] 'DataSpace'-Element detected!", "Element not supported yet!", "Element will be skipped.");
                        return;
                    }
                    obj.TypeOfObject = ObjType.curve;
                    break;

                case CALPRM_CATEGORY_T.MAP:
                    if (_BAElementList.Contains(moDO_id))
                    {
                        logTXT(_txtSwitch.Hint, "[" + prm.SHORT_NAME.Value + "'] 'DataSpace'-Element detected!", "Element not supported yet!", "Element will be skipped.");
                        return;
                    }
                    obj.TypeOfObject = ObjType.map;
                    break;
            }

            //4th. set axis attribute 

            obj.Category = "grouped";

            switch (prm.CATEGORY)
            {
                case CALPRM_CATEGORY_T.CURVE: //Curve
                    // A curve has one axis, at AXIS[0]. A grouped axis is resolved to the long
                    // name of a separate axis element, and either a missing or an unresolved
                    // reference skips the curve. A choice of any other type leaves X_Axis_Name
                    // unset.
                    if (prm.AXIS_SET.AXIS[0].Choice is AXIS_GROUPED_T)
                    {
                        AXIS_GROUPED_T grpd = prm.AXIS_SET.AXIS[0].Choice as AXIS_GROUPED_T;
                        if (grpd.CALAXIS_REF.ID_REF != null)
                        {
                            obj.X_Axis_Name = getAxis_ln(grpd.CALAXIS_REF.ID_REF);
                            if (obj.X_Axis_Name == null)
                            {
                                tmpErrStr = "";
                                logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skipped.");
                                append_to_log(true, "Failed.", WriteMode.legacy);
                                append_to_log(tmpErrStr, true);
                                tmpErrStr = "";
                                return;
                            }
                        }
                        else
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skipped.");
                            append_to_log(true, "Failed.",WriteMode.legacy);
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                    }
                    else if (prm.AXIS_SET.AXIS[0].Choice is AXIS_INDIVIDUAL_T) // individual axis
                    {
                        // An individual axis becomes its own MFileObj named after the curve, so
                        // curve "Kl_A" gets axis "Kl_A_X". It is added to elements right away,
                        // ahead of the curve, so it stays there even if a later step skips the
                        // curve.
                        obj.X_Axis_Name = obj.Name + "_X";
                        MFileObj o = setIndividualAxis_MFile(prm.AXIS_SET, obj.X_Axis_Name, obj);
                        if (o == null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skipped.");
                            append_to_log(true, "Failed.", WriteMode.legacy);
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }

                        o.Axis_Type = "x_axis";
                        elements.Add(o); //Individual Axis as extra object!!
                        // An embedded individual axis gives the category "individual"; every other
                        // individual category gives "individual_fixed".
                        obj.Category = (prm.AXIS_SET.AXIS[0].Choice as AXIS_INDIVIDUAL_T).CATEGORY == AXIS_INDIVIDUAL_CATEGORY_T.EMBEDDED ? "individual" : "individual_fixed";
                    }
                    break;

                case CALPRM_CATEGORY_T.MAP: //MAP
                    // A map needs a grouped x axis at AXIS[0] and a grouped y axis at AXIS[1].
                    // Each must resolve to an axis element's long name, or the map is skipped.
                    if (prm.AXIS_SET.AXIS[0].Choice is AXIS_GROUPED_T)
                    {
                        AXIS_GROUPED_T grpdX = prm.AXIS_SET.AXIS[0].Choice as AXIS_GROUPED_T;
                        if (grpdX.CALAXIS_REF.ID_REF != null)
                        {
                            obj.X_Axis_Name = getAxis_ln(grpdX.CALAXIS_REF.ID_REF);
                            if (obj.X_Axis_Name == null)
                            {
                                tmpErrStr = "";
                                logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set x-axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skipped.");
                                append_to_log(true, "Failed.", WriteMode.legacy);
                                append_to_log(tmpErrStr, true);
                                tmpErrStr = "";
                                return;
                            }
                        }
                        else
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set x-axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skipped.");
                            append_to_log(true, "Failed.", WriteMode.legacy);
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }

                        // For a map the y axis is expected to be the same kind as x; it is cast
                        // from AXIS[1] and any other kind is rejected.
                        AXIS_GROUPED_T grpdY = prm.AXIS_SET.AXIS[1].Choice as AXIS_GROUPED_T;
                        if (grpdY != null && grpdY.CALAXIS_REF.ID_REF != null)
                        {
                            obj.Y_Axis_Name = getAxis_ln(grpdY.CALAXIS_REF.ID_REF);
                            if (obj.Y_Axis_Name == null)
                            {
                                tmpErrStr = "";
                                logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set y-axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skippep.");
                                append_to_log(true, "Failed.", WriteMode.legacy);
                                append_to_log(tmpErrStr, true);
                                tmpErrStr = "";
                                return;
                            }

                        }
                        else
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set y-axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skipped.");
                            append_to_log(true, "Failed.", WriteMode.legacy);
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                    }
                    else  // individual axis
                    {
                        // Any x-axis choice that is not grouped is handled as individual. Two axis
                        // objects are built from the same AXIS_SET and differ only in name, so map
                        // "Kf_B" yields "Kf_B_X" and "Kf_B_Y".
                        string axisN = obj.Name;
                        obj.X_Axis_Name = axisN + "_X";
                        AXIS_INDIVIDUAL_T axis = prm.AXIS_SET.AXIS[0].Choice as AXIS_INDIVIDUAL_T;
                        MFileObj x = setIndividualAxis_MFile(prm.AXIS_SET, obj.X_Axis_Name, obj);
                        if (x == null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skipped.");
                            append_to_log(true, "Failed.", WriteMode.legacy);
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                        x.Axis_Type = "x_axis";
                        elements.Add(x); //Individual Axis as extra object!!

                        obj.Y_Axis_Name = axisN + "_Y";
                        AXIS_INDIVIDUAL_T axis2 = prm.AXIS_SET.AXIS[1].Choice as AXIS_INDIVIDUAL_T;
                        MFileObj y = setIndividualAxis_MFile(prm.AXIS_SET, obj.Y_Axis_Name, obj);
                        if (y == null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set axis element!", "Axis element could't be found in your underlying DDX-file!", "Element will be skipped.");
                            append_to_log(true, "Failed.", WriteMode.legacy);
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                        y.Axis_Type = "y_axis";
                        elements.Add(y); //Individual Axis as extra object!!

                        // Both axes must share a category. An embedded x axis with a non-embedded
                        // y axis gives "individual" against "individual_fixed" and skips the map,
                        // even though both axis objects are already in elements.
                        string selAxisCat = axis.CATEGORY == AXIS_INDIVIDUAL_CATEGORY_T.EMBEDDED ? "individual" : "individual_fixed";
                        string selAxisCat2 = axis2.CATEGORY == AXIS_INDIVIDUAL_CATEGORY_T.EMBEDDED ? "individual" : "individual_fixed";
                        if (selAxisCat != selAxisCat2)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "['" + prm.SHORT_NAME.Value + "'] Failed to set axes elements!", "Category of x- & y- axis ['" + obj.X_Axis_Name + "' : '" + selAxisCat + "' & '" + obj.Y_Axis_Name + "' : '" + selAxisCat2 + "'] are not equal!", "Element will be skipped.");
                            append_to_log(true, "Failed.", WriteMode.legacy);
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                        obj.Category = selAxisCat;
                    }
                    break;
            }

            // Physical limits come from DATA_DEF_PROPS when specified. Otherwise index 0 (minimum)
            // and index 1 (maximum) of the limits derived from the plain simulation datatype are
            // used.
            obj.Phys_Min = prm.DATA_DEF_PROPS != null && prm.DATA_DEF_PROPS.LOWER_LIMITSpecified ? prm.DATA_DEF_PROPS.LOWER_LIMIT : getPhys_Limits(obj.SimDatatype_plain)[0];
            obj.Phys_Max = prm.DATA_DEF_PROPS != null && prm.DATA_DEF_PROPS.UPPER_LIMITSpecified ? prm.DATA_DEF_PROPS.UPPER_LIMIT : getPhys_Limits(obj.SimDatatype_plain)[1];

            if (prm.DATA_DEF_PROPS != null && prm.DATA_DEF_PROPS.VALUES_PHYS != null)
            {
                // Physical values are converted to doubles by ValueObj2Double, the counterpart of
                // ValueDouble2Obj in writingCalaxis. When ignore_Inits is set, they are kept only
                // as reference values.
                obj.Reference_Values = (prm.DATA_DEF_PROPS.VALUES_PHYS.Choice as List<object>).ConvertAll<double>(ValueObj2Double);
                if (!ignore_Inits) obj.Values = obj.Reference_Values;
            }

            // Read ARRAY_PROPS
            obj.ArrayProps = get_ArrayProps_fromDDX(prm.DATA_DEF_PROPS != null ? prm.DATA_DEF_PROPS.VALUES_PHYS : null, prm.ARRAY_PROPS, prm.AXIS_SET);

            // The flag becomes true if any container name equals "VIT_IGNORE_FOR_ADDS" regardless
            // of case, and false otherwise. With no container names it keeps its previous value.
            foreach (string istr in obj.Container_Name)
            {
                if (istr.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                {
                    obj.Ignore_For_Adds = true;
                    break;
                }
                else obj.Ignore_For_Adds = false;
            }

            // An element with no container references of any kind (defIn, locIn and refIn all
            // empty) is not kept.
            if (obj.ContainerRefs == null || (obj.ContainerRefs.defIn.Count == 0 && obj.ContainerRefs.locIn.Count == 0 && obj.ContainerRefs.refIn.Count == 0))
            {
                append_to_log(true, "Skipped. Element has no Container affiliation!", WriteMode.legacy);
                append_to_log(true, tmpErrStr, WriteMode.legacy);
                tmpErrStr = "";
                return;
            }
            else
            {
                if (isStructMember)
                {
                    // Struct members are attached to the struct instance found through
                    // RT_Member_FullName instead of going into elements, so that instance must
                    // already be in elements.
                    MFileObj StructInst = Manager_Helper_Common.getMFileObj_StructInstance(elements, obj.RT_Member_FullName);
                    if (StructInst != null)
                    {
                        StructInst.RT_Members.Add(obj);
                    }
                    else
                    {
                        append_to_log(true, "Skipped. Element has no Structure affiliation!", WriteMode.legacy);
                        append_to_log(true, tmpErrStr, WriteMode.legacy);
                        tmpErrStr = "";
                        return;
                    }
                }
                else
                {
                    elements.Add(obj);
                }

                // On success, writes "Ok." followed by any messages collected while processing.
                append_to_log(true, "Ok.", WriteMode.legacy);
                append_to_log(true, tmpErrStr, WriteMode.legacy); 
                tmpErrStr = "";
            }
        }

        /// <summary>
        /// do_id carries an existing DD ID. When it is given, no model element is created, and the
        /// model datatypes go to _RTDataTypeList instead. isStructMember is passed on to
        /// setDataDef.
        /// </summary>
        private void writingCalaxis(MFileObj obj, string do_id = null, bool isStructMember = false)
        {
            tmpErrStr = "";
            // Individual axes are left out with a hint, and the log entry still reads "Ok.".
            if (obj.Category != "grouped")
            {
                logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] " + obj.Category.ToUpper() + " -Axis detected!", "Only GROUPED elements are processed!", "Element will be skipped.");
                append_to_log(true, "Ok.");
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
                return;
            }

            // Creates the CALAXIS list on first use.
            if (dd_base.CALAXIS == null) dd_base.CALAXIS = new List<CALAXIS_T>();

            //Description
            CALAXIS_T da = new CALAXIS_T();
            //Attributes
            da.LONG_NAME = new List<LONG_NAME>();
            // Writes two long names: "oN" with the element name and "En" with the long name.
            // readingCalprm falls back to the "oN" entry when the default one is empty.
            LONG_NAME ln = new LONG_NAME();
            ln.TI = "oN";
            ln.Value = obj.Name;
            da.LONG_NAME.Add(ln);
            ln = new LONG_NAME();
            ln.TI = "En";
            ln.Value = obj.longName;
            da.LONG_NAME.Add(ln);


            da.SHORT_NAME = new SHORT_NAME();
            da.SHORT_NAME.Value = obj.Name;
            // Without do_id, the ID is built from the name, so "AxA" becomes "DD.CHA.AxA". Either
            // way, the ID is also stored in obj.ID.
            da.ID = String.IsNullOrEmpty(do_id) ? "DD.CHA." + obj.Name : do_id;
            obj.ID = da.ID;


            MFileObj dtFileObj_pi = null, dtFileObj_pi_sw = null;
            DATA_DEF_PROPS_T simDP = null, swDP = null;

            // With _pInfo set, the object itself carries the datatype details; otherwise the
            // datatype object is looked up in elements by name.
            dtFileObj_pi = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SimDatatype);
            // Simulation properties are built first and get the element's DATA_DEF_PROPS as their
            // base only when there is no software datatype. Otherwise the software properties
            // become the element's DATA_DEF_PROPS, and the simulation ones are used only for the
            // model side.
            simDP = setDataDef((!String.IsNullOrEmpty(obj.SwDatatype)) ? null : da.DATA_DEF_PROPS, obj, dtFileObj_pi, true, isStructMember);

            if (!String.IsNullOrEmpty(obj.SwDatatype))
            {
                dtFileObj_pi_sw = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SwDatatype);
                swDP = setDataDef(da.DATA_DEF_PROPS, obj, dtFileObj_pi_sw, false, isStructMember);
                da.DATA_DEF_PROPS = swDP;
            }
            else
            {
                da.DATA_DEF_PROPS = simDP;
            }
            
            // A null from either setDataDef call ends processing. At this point nothing has been
            // added to dd_base or mo_base.
            if (simDP == null || da.DATA_DEF_PROPS == null)
            {
                append_to_log(true, "Failed.");
                append_to_log(true, tmpErrStr);
                tmpErrStr = "";
                return;
            }

            // VISIBILITY is written only when the object's visibility is known, so an unset value
            // stays out of the output.
            if (obj.Visible != null)
            {
                da.VISIBILITYSpecified = true;
                da.VISIBILITY = obj.Visible!= null ? (obj.Visible.Value == true ? VISIBILITY_T.VISIBLE : VISIBILITY_T.INVISIBLE) : VISIBILITY_T.UNDEFINED;
            }

            // An online reference is resolved to the variable "DD.MEA." plus its name. If none
            // exists, a warning is logged and Error_occured is set, but the axis is still written
            // without VARIABLE_REF.
            if (obj.OnlineReference.Trim() != "")
            {
                VARIABLE_T v = searchDD_VARIABLE("DD.MEA." + obj.OnlineReference);
                if (v != null)
                {
                    if (da.VARIABLE_REF == null) da.VARIABLE_REF = new DDX_REF_T();
                    da.VARIABLE_REF.ID_REF = v.ID;
                }
                else
                {
                    logTXT(_txtSwitch.Warning, "Orphaned online reference detected!", "There is no VARIABLE element for reference '" + obj.OnlineReference + "'!", "Variable reference will no be set!");
                    this.Error_occured = true;
                }
            }

            if (obj.ArrayProps != null)
            {
                // ARRAY_PROPS is written only when a factor exceeds 1. If zeilen_faktor is above
                // 1, two sizes follow, spalten_faktor (or 1) then zeilen_faktor, so 3 and 4 give
                // [3, 4] and 1 and 4 give [1, 4]. Otherwise only spalten_faktor is written, so 5
                // gives [5].
                if (obj.ArrayProps.spalten_faktor > 1 || obj.ArrayProps.zeilen_faktor > 1)
                {
                    da.ARRAY_PROPS = new ARRAY_PROPS_T();
                    da.ARRAY_PROPS.ARRAYSIZE = new List<V_VF_T>();
                    V_VF_T v;
                    if (obj.ArrayProps.zeilen_faktor > 1)
                    {
                        v = new V_VF_T();
                        v.Choice = 0d;
                        if (obj.ArrayProps.spalten_faktor > 1) v.Choice = obj.ArrayProps.spalten_faktor;
                        else v.Choice = 1d;
                        da.ARRAY_PROPS.ARRAYSIZE.Add(v);
                        v = new V_VF_T();
                        v.Choice = 0d;
                        v.Choice = obj.ArrayProps.zeilen_faktor;
                        da.ARRAY_PROPS.ARRAYSIZE.Add(v);
                    }
                    else if (obj.ArrayProps.spalten_faktor > 1)
                    {
                        v = new V_VF_T();
                        v.Choice = 0d;
                        v.Choice = obj.ArrayProps.spalten_faktor;
                        da.ARRAY_PROPS.ARRAYSIZE.Add(v);
                    }
                }
            }

            // Initial values are written only when ignore_Inits is off and at least one value
            // exists. Each double is turned back into a value object by ValueDouble2Obj.
            if (!ignore_Inits && obj.Values.Count > 0)
            {
                da.DATA_DEF_PROPS.VALUES_PHYS = new VALUES_PHYS_T();
                da.DATA_DEF_PROPS.VALUES_PHYS.Choice = new List<object>();
                //Initial Values
                da.DATA_DEF_PROPS.VALUES_PHYS.Choice = obj.Values.ConvertAll<object>(ValueDouble2Obj);
            }          

            // Set for every written axis from the object's Max_Axis_Points.
            da.MAX_AXIS_POINTS = new V_VF_T();
            da.MAX_AXIS_POINTS.Choice = obj.Max_Axis_Points;

            //MODEL
            if (String.IsNullOrEmpty(do_id))
            {
                // A model element is created only for axes written without do_id. Its ID follows
                // the same "MO.CHA." plus name scheme that readingCalprm derives from the DD ID.
                if (mo_base.MO_CALAXIS == null) mo_base.MO_CALAXIS = new List<MO_CALAXIS_T>();

                MO_CALAXIS_T obj_mo = new MO_CALAXIS_T();

                obj_mo.ID = "MO.CHA." + obj.Name;
                //Status
                obj_mo.STA = new DDX_REF_T();
                // A new model element gets the first predefined status, version 1.0, and the
                // current time as creation and update time. MO_STATUS must hold at least one
                // entry.
                obj_mo.STA.ID_REF = mo_base.MO_PREDEFS.MO_STATUS[0].ID;
                obj_mo.VER = 1;
                obj_mo.REV = 0;

                //Versions-Control               
                obj_mo.CTM = Manager_Helper_Common.NOW();
                obj_mo.UTM = Manager_Helper_Common.NOW();

                // The conversion catalog comes from the conversion object named by the datatype.
                // When no such object exists, the catalog argument is null.
                MFileObj x = Manager_Helper_ML.getMFileConv(elements, dtFileObj_pi.Conversion);
                obj_mo.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(simDP, mo_base, x?.Conv_Catalog);
                if (!String.IsNullOrEmpty(obj.SwDatatype))
                {
                    x = Manager_Helper_ML.getMFileConv(elements, dtFileObj_pi_sw.Conversion);
                    obj_mo.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(swDP, mo_base, x?.Conv_Catalog);
                }

                mo_base.MO_CALAXIS.Add(obj_mo);               

                // Passes the model ID, container references and ignore flag to updateMO_CONTAINER
                // once the model element is in MO_CALAXIS.
                updateMO_CONTAINER(obj_mo.ID, obj.ContainerRefs, obj.Ignore_For_Adds);
            }
            else
            {
                MFileObj x = Manager_Helper_ML.getMFileConv(elements, dtFileObj_pi.Conversion);
                MO_DATA_DEF_PROPS_T bufSim = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(simDP, mo_base, x?.Conv_Catalog);
                // Struct-member datatypes are not stored in a model element. They are queued in
                // _RTDataTypeList under the DD ID, as one "sim" entry and one "sw" entry.
                _RTDataTypeList.Add(new KeyValuePair() { key = da.ID, moDataDefProps = bufSim, value2 = "sim" });

                if (!String.IsNullOrEmpty(obj.SwDatatype))
                {
                    x = Manager_Helper_ML.getMFileConv(elements, dtFileObj_pi_sw.Conversion);
                    bufSim = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(swDP, mo_base, x?.Conv_Catalog);
                }
                // Without a software datatype, bufSim still holds the simulation properties, so
                // the "sw" entry repeats them.
                _RTDataTypeList.Add(new KeyValuePair() { key = da.ID, moDataDefProps = bufSim, value2 = "sw" });
            }
            //FINAL
            dd_base.CALAXIS.Add(da);
            // On success, writes "Ok." and flushes the collected messages.
            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);
            tmpErrStr = "";
        }
    }
}
