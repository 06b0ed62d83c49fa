/*
 * Turns one MFileObj describing a calibration parameter (a value, curve or map) into a CALPRM_T
 * record and appends it to dd_base.CALPRM. The steps run in order: array-size check, names and ID,
 * sim and optional sw data definitions from setDataDef, array sizes, initial values, category,
 * then X and Y axes for curves and maps. Without do_id a matching MO_CALPRM_T goes into mo_base;
 * with do_id the data definitions go into _RTDataTypeList instead. tmpErrStr is a shared error
 * buffer, cleared after each logging. Each hard failure logs and returns before the record is
 * appended.
 */
#region Library

using System;
using System.Collections.Generic;
using MELRELOR;

#endregion

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    internal partial class DDXmScriptMan
    {
        /// <summary>
        /// A non-empty do_id is used as the record ID. It also makes axes resolve from axisList
        /// instead of this.elements, and sends data types to _RTDataTypeList instead of mo_base;
        /// isStructMember is only passed through to setDataDef.
        /// </summary>
        private void writingCalprm(MFileObj obj, string do_id = null, List<MFileObj> axisList = null, bool isStructMember = false)
        {
            // Start with an empty buffer so checkArray and setDataDef only report messages about
            // this object.
            tmpErrStr = "";

            // Only scalar values get the size check, and it can be turned off with
            // ignore_PrmArrSizeCheck. The column and row size-constant elements are looked up by
            // the names stored in ArrayProps.
            if (obj.TypeOfObject == ObjType.value && !this.ignore_PrmArrSizeCheck)
            {
                if (!Manager_Helper_Common.checkArray(obj,
                    Manager_Helper_ML.getMFileObj(this.elements, obj.ArrayProps.spalten_sc_name),
                    Manager_Helper_ML.getMFileObj(this.elements, obj.ArrayProps.zeilen_sc_name),
                    this.ignore_Inits,
                    ref tmpErrStr))
                {
                    logTXT(_txtSwitch.Error, "Invalid Array settings detected for object '" + obj.Name + "'!",
                        tmpErrStr, "Element update stopped.");
                    append_to_log(true, "Failed.");
                    append_to_log(tmpErrStr, true);

                    tmpErrStr = "";

                    // An array failure also sets _ArrayAbort, and nothing is appended for this
                    // object.
                    this._ArrayAbort = true;
                    return;
                }
            }

            // The list is created on first use so the Add at the end always has a target.
            if (this.dd_base.CALPRM == null)
                this.dd_base.CALPRM = new List<CALPRM_T>();

            CALPRM_T toWrite = new CALPRM_T();
            toWrite.LONG_NAME = new List<LONG_NAME>();

            // Two LONG_NAME entries are written: TI "oN" carries obj.Name and TI "En" carries
            // obj.longName.
            LONG_NAME ln = new LONG_NAME();
            ln.TI = "oN";
            ln.Value = obj.Name;
            toWrite.LONG_NAME.Add(ln);

            ln = new LONG_NAME();
            ln.TI = "En";
            ln.Value = obj.longName;
            toWrite.LONG_NAME.Add(ln);

            toWrite.SHORT_NAME = new SHORT_NAME();
            toWrite.SHORT_NAME.Value = obj.Name;

            // With no do_id the ID is derived from the name, so "Kp" gives "DD.CHA.Kp". The ID is
            // written back to obj.ID so the object carries the same ID as its record.
            toWrite.ID = string.IsNullOrEmpty(do_id) ? "DD.CHA." + obj.Name : do_id;

            obj.ID = toWrite.ID;

            MFileObj subObj = null;
            MFileObj subObj2 = null;
            DATA_DEF_PROPS_T data_defPropsSw = null;

            // When _pInfo is set, obj itself is the data type source; otherwise the element named
            // by SimDatatype is looked up. The sim definition receives the record's DATA_DEF_PROPS
            // only when there is no sw datatype. Otherwise it gets null, and the sw call receives
            // the record's DATA_DEF_PROPS and its result becomes the record's definition.
            MFileObj subObj1 = _pInfo ? obj : Manager_Helper_ML.getMFileDT(this.elements, obj.SimDatatype);
            DATA_DEF_PROPS_T data_defPropsSim = setDataDef((string.IsNullOrEmpty(obj.SwDatatype)
                ? toWrite.DATA_DEF_PROPS
                : null), obj, subObj1, true, isStructMember);

            if (!string.IsNullOrEmpty(obj.SwDatatype))
            {
                subObj2 = _pInfo ? obj : Manager_Helper_ML.getMFileDT(this.elements, obj.SwDatatype);
                data_defPropsSw = setDataDef(toWrite.DATA_DEF_PROPS, obj, subObj2, false, isStructMember);
                toWrite.DATA_DEF_PROPS = data_defPropsSw;
            }
            else
                toWrite.DATA_DEF_PROPS = data_defPropsSim;

            // Either definition being null stops the object. Without a sw datatype both checks
            // test the same sim result.
            if (data_defPropsSim == null || toWrite.DATA_DEF_PROPS == null)
            {
                append_to_log(true, "Failed.");
                append_to_log(true, tmpErrStr);

                tmpErrStr = "";

                return;
            }

            // VISIBILITY is only marked as specified when Visible has a value: true maps to
            // VISIBLE, false to INVISIBLE.
            if (obj.Visible != null)
            {
                toWrite.VISIBILITYSpecified = true;
                toWrite.VISIBILITY = obj.Visible == null ? VISIBILITY_T.UNDEFINED : (bool)obj.Visible ? VISIBILITY_T.VISIBLE : VISIBILITY_T.INVISIBLE;
            }

            // Explicit array flags take priority unless inits are ignored. The column dimension is
            // added before the row dimension. A blank size-constant name yields the literal count
            // as a double; otherwise it yields a reference, e.g. name "N_COL" gives ID_REF
            // "DD.CD.N_COL".
            if (!this.ignore_Inits && obj.ArrayProps != null && (obj.ArrayProps.is_array_spalten || obj.ArrayProps.is_array_zeilen))
            {
                toWrite.ARRAY_PROPS = new ARRAY_PROPS_T();

                toWrite.ARRAY_PROPS.ARRAYSIZE = new List<V_VF_T>();

                if (obj.ArrayProps.is_array_spalten)
                {
                    if (string.IsNullOrEmpty(obj.ArrayProps.spalten_sc_name.Trim()))
                        toWrite.ARRAY_PROPS.ARRAYSIZE.Add(new V_VF_T()
                        {
                            Choice = (double)obj.ArrayProps.n_spalten
                        });
                    else
                        toWrite.ARRAY_PROPS.ARRAYSIZE.Add(new V_VF_T()
                        {
                            Choice = new DDX_REF_T()
                            {
                                ID_REF = "DD.CD." + obj.ArrayProps.spalten_sc_name
                            }
                        });
                }

                if (obj.ArrayProps.is_array_zeilen)
                {
                    if (string.IsNullOrEmpty(obj.ArrayProps.zeilen_sc_name.Trim()))
                        toWrite.ARRAY_PROPS.ARRAYSIZE.Add(new V_VF_T()
                        {
                            Choice = (double)obj.ArrayProps.n_zeilen
                        });
                    else
                        toWrite.ARRAY_PROPS.ARRAYSIZE.Add(new V_VF_T()
                        {
                            Choice = new DDX_REF_T()
                            {
                                ID_REF = "DD.CD." + obj.ArrayProps.zeilen_sc_name
                            }
                        });
                }
            }
            else if (obj.ArrayProps != null && ((obj.ArrayProps.spalten_faktor > 1) || (obj.ArrayProps.zeilen_faktor > 1)))
            {
                // This branch is used when the explicit flags are absent or inits are ignored, but
                // a column or row factor exceeds 1.
                toWrite.ARRAY_PROPS = new ARRAY_PROPS_T();

                toWrite.ARRAY_PROPS.ARRAYSIZE = new List<V_VF_T>();

                // A row factor above 1 always produces two sizes, column then row. A column factor
                // of 1 or less is written as 1.0, so spalten_faktor 1 and zeilen_faktor 4 give
                // [1.0, 4]. Only a column factor above 1 gives a single entry.
                if (obj.ArrayProps.zeilen_faktor > 1)
                {
                    V_VF_T tmp = new V_VF_T();
                    tmp.Choice = 0.0;
                    if (obj.ArrayProps.spalten_faktor > 1)
                        tmp.Choice = obj.ArrayProps.spalten_faktor;
                    else
                        tmp.Choice = 1.0;

                    toWrite.ARRAY_PROPS.ARRAYSIZE.Add(tmp);

                    tmp = new V_VF_T();
                    tmp.Choice = 0.0;
                    tmp.Choice = obj.ArrayProps.zeilen_faktor;
                    toWrite.ARRAY_PROPS.ARRAYSIZE.Add(tmp);
                }
                else
                    if (obj.ArrayProps.spalten_faktor > 1)
                {
                    V_VF_T tmp = new V_VF_T();
                    tmp.Choice = 0.0;
                    tmp.Choice = obj.ArrayProps.spalten_faktor;
                    toWrite.ARRAY_PROPS.ARRAYSIZE.Add(tmp);
                }
            }

            // Initial values are converted with ValueDouble2Obj and stored on the record's
            // DATA_DEF_PROPS, which is the sw definition when a sw datatype exists. The check is
            // skipped entirely when ignore_Inits is set.
            if (!this.ignore_Inits && obj.Values.Count > 0)
            {
                toWrite.DATA_DEF_PROPS.VALUES_PHYS = new VALUES_PHYS_T();
                toWrite.DATA_DEF_PROPS.VALUES_PHYS.Choice = new List<object>();

                toWrite.DATA_DEF_PROPS.VALUES_PHYS.Choice = obj.Values.ConvertAll<object>(this.ValueDouble2Obj);
            }

            // PARAM is the default, so any ObjType not listed in the switch stays PARAM.
            toWrite.CATEGORY = CALPRM_CATEGORY_T.PARAM;

            switch (obj.TypeOfObject)
            {
                case ObjType.curve:
                    toWrite.CATEGORY = CALPRM_CATEGORY_T.CURVE;

                    break;
                case ObjType.map:
                    toWrite.CATEGORY = CALPRM_CATEGORY_T.MAP;
                    break;
                case ObjType.value:
                    toWrite.CATEGORY = CALPRM_CATEGORY_T.PARAM;
                    break;
            }

            // Curves get one axis (X) and maps get two (X then Y). They are appended to
            // AXIS_SET.AXIS in that order.
            if (obj.TypeOfObject == ObjType.curve || obj.TypeOfObject == ObjType.map)
            {
                AXIS_SET_T AXIS_SET = new AXIS_SET_T();

                toWrite.AXIS_SET = AXIS_SET;
                toWrite.AXIS_SET.AXIS = new List<AXIS_T>();

                AXIS_T axis = new AXIS_T();

                // The axis element is resolved from this.elements for standalone objects, or from
                // axisList when do_id is given.
                subObj = string.IsNullOrEmpty(do_id)
                    ? Manager_Helper_Common.getAxisElement(this.elements, obj.X_Axis_Name)
                    : Manager_Helper_Common.getAxisElement(axisList, obj.X_Axis_Name);

                // An axis name that cannot be resolved stops the object before any axis is added.
                if (subObj == null)
                {
                    tmpErrStr = "";

                    logTXT(_txtSwitch.Error,
                           "Unable to process " + obj.TypeOfObject.ToString().ToLower() + " '" + obj.Name + "'!",
                           "No proper axis found in MATLAB Workspace!", "Element update stopped.");
                    append_to_log(true, "Failed.");
                    append_to_log(tmpErrStr, true);

                    tmpErrStr = "";

                    return;
                }

                // The expected CALAXIS ID is "DD.CHA." plus the axis name. With do_id, every
                // occurrence of the object name inside do_id is replaced by the axis name, so
                // do_id "S.Kp" with axis "X1" gives "S.X1".
                CALAXIS_T addToAxi = this.dd_base.CALAXIS.Find(objAxi => objAxi.ID == (string.IsNullOrEmpty(do_id) ? "DD.CHA." + obj.X_Axis_Name : do_id.Replace(obj.Name, obj.X_Axis_Name)));

                // A grouped axis must already exist in dd_base.CALAXIS. The record then only holds
                // a reference to that axis's ID.
                if (subObj.Category == "grouped")
                {
                    if (addToAxi == null)
                    {
                        tmpErrStr = "";

                        logTXT(_txtSwitch.Error,
                               "Failed to set x-Axis-Reference at '" + obj.Name + "'!",
                               "Axis named '" + obj.X_Axis_Name +
                               "' doesn't exist or axis category may not set to 'GROUPED'!",
                               "Element update stopped.");
                        append_to_log(true, "Failed.");
                        append_to_log(tmpErrStr, true);

                        tmpErrStr = "";

                        return;
                    }

                    AXIS_GROUPED_T tmpAG = new AXIS_GROUPED_T();
                    tmpAG.CALAXIS_REF = new DDX_REF_T();
                    tmpAG.CALAXIS_REF.ID_REF = addToAxi.ID;

                    axis.Choice = tmpAG;
                }
                else
                {
                    // A non-grouped axis conflicts with an existing CALAXIS of the same ID, so
                    // that case stops the object.
                    if (addToAxi != null)
                    {
                        tmpErrStr = "";

                        logTXT(_txtSwitch.Error,
                               "Failed to set '" + obj.Category + "' axis at '" + obj.Name + "'!",
                               "Axis named '" + obj.X_Axis_Name + "' already exist with category 'grouped'!", "Element update stopped.");
                        append_to_log(true, "Failed.");
                        append_to_log(tmpErrStr, true);

                        tmpErrStr = "";

                        return;
                    }

                    // setIndividualAxis builds the axis inline. A null result is logged, but
                    // processing continues and the null Choice is still added to the set.
                    AXIS_INDIVIDUAL_T tmpAI = setIndividualAxis(subObj, obj, "X");

                    axis.Choice = tmpAI;

                    if (tmpAI == null)
                    {
                        logTXT(_txtSwitch.Error,
                               "Failed to create 'AXIS_INDIVIDUAL - MO' section of object " + obj.Name + ".", "???",
                               "Going on with processing.");
                        append_to_log(true, "Failed.");
                        append_to_log(tmpErrStr, true);

                        tmpErrStr = "";
                    }

                    // delAxisIndi is called with the axis element's name once the individual axis
                    // is placed, whether or not building it succeeded.
                    delAxisIndi(subObj.Name);
                }

                AXIS_SET.AXIS.Add(axis);

                if (obj.TypeOfObject == ObjType.map)
                {
                    // The Y axis follows exactly the same resolution, grouped and individual rules
                    // as the X axis.
                    axis = new AXIS_T();

                    subObj = string.IsNullOrEmpty(do_id)
                        ? Manager_Helper_Common.getAxisElement(this.elements, obj.Y_Axis_Name)
                        : Manager_Helper_Common.getAxisElement(axisList, obj.Y_Axis_Name);

                    if (subObj == null)
                    {
                        tmpErrStr = "";

                        logTXT(_txtSwitch.Error,
                               "Unable to process " + obj.TypeOfObject.ToString().ToLower() + " '" + obj.Name + "'!",
                               "No proper axis found in MATLAB Workspace!", "Element update stopped.");
                        append_to_log(true, "Failed.");
                        append_to_log(tmpErrStr, true);

                        tmpErrStr = "";

                        return;
                    }

                    // The ID derivation matches the X axis, using Y_Axis_Name.
                    CALAXIS_T addToAxis = this.dd_base.CALAXIS.Find(objAxi => objAxi.ID == (string.IsNullOrEmpty(do_id) ? "DD.CHA." + obj.Y_Axis_Name : do_id.Replace(obj.Name, obj.Y_Axis_Name)));

                    if (subObj.Category == "grouped")
                    {
                        if (addToAxis == null)
                        {
                            tmpErrStr = "";

                            logTXT(_txtSwitch.Error,
                                   "Failed to set y-Axis-Reference at '" + obj.Name + "'!",
                                   "Axis named '" + obj.Y_Axis_Name +
                                   "' doesn't exist or axis category may not set to 'GROUPED'!",
                                   "Element update stopped.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);

                            tmpErrStr = "";

                            return;
                        }

                        AXIS_GROUPED_T tmpAG = new AXIS_GROUPED_T();
                        tmpAG.CALAXIS_REF = new DDX_REF_T();
                        tmpAG.CALAXIS_REF.ID_REF = addToAxis.ID;

                        axis.Choice = tmpAG;
                    }
                    else
                    {
                        if (addToAxis != null)
                        {
                            tmpErrStr = "";

                            logTXT(_txtSwitch.Error,
                                   "Failed to set '" + obj.Category + "' axis at '" + obj.Name + "'!",
                                   "Axis named '" + obj.Y_Axis_Name + "' already exist with category 'grouped'!",
                                   "Element update stopped.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);

                            tmpErrStr = "";

                            return;
                        }

                        AXIS_INDIVIDUAL_T tmpAI = setIndividualAxis(subObj, obj, "Y");

                        axis.Choice = tmpAI;

                        if (tmpAI == null)
                        {
                            logTXT(_txtSwitch.Error,
                                   "Failed to create 'AXIS_INDIVIDUAL - MO' section of object " + obj.Name + ".", "???",
                                   "Going on with processing.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);

                            tmpErrStr = "";
                        }

                        delAxisIndi(subObj.Name);
                    }

                    AXIS_SET.AXIS.Add(axis);
                }
            }

            // Standalone objects get their own MO_CALPRM_T entry and container links. Objects with
            // a do_id only record data types in _RTDataTypeList.
            if (string.IsNullOrEmpty(do_id))
            {
                if (this.mo_base.MO_CALPRM == null)
                    this.mo_base.MO_CALPRM = new List<MO_CALPRM_T>();

                MO_CALPRM_T tmpMO_PRM = new MO_CALPRM_T();
                // The MO ID mirrors the DD one with an "MO.CHA." prefix. The status references the
                // first predefined MO status, and creation and update times are taken from
                // separate NOW() calls.
                tmpMO_PRM.ID = "MO.CHA." + obj.Name;
                tmpMO_PRM.STA = new DDX_REF_T();
                tmpMO_PRM.STA.ID_REF = this.mo_base.MO_PREDEFS.MO_STATUS[0].ID;
                tmpMO_PRM.VER = 1;
                tmpMO_PRM.REV = 0;
                tmpMO_PRM.CTM = Manager_Helper_Common.NOW();
                tmpMO_PRM.UTM = Manager_Helper_Common.NOW();

                // subObj1 is reused: it now holds the conversion element named by the sim datatype
                // source. Its Conv_Catalog, if any, goes into the MO data definition.
                subObj1 = Manager_Helper_ML.getMFileConv(this.elements, subObj1.Conversion);

                tmpMO_PRM.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(data_defPropsSim, this.mo_base, subObj1?.Conv_Catalog);

                if (!string.IsNullOrEmpty(obj.SwDatatype))
                {
                    // The sw datatype's conversion is looked up from subObj2, which was set only
                    // in the same sw-datatype case.
                    subObj = Manager_Helper_ML.getMFileConv(this.elements, subObj2.Conversion);

                    tmpMO_PRM.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(data_defPropsSw,
                        this.mo_base, subObj?.Conv_Catalog);
                }

                this.mo_base.MO_CALPRM.Add(tmpMO_PRM);

                // The new MO ID is linked into the containers listed on the object, passing its
                // Ignore_For_Adds setting.
                updateMO_CONTAINER(tmpMO_PRM.ID, obj.ContainerRefs, obj.Ignore_For_Adds);
            }
            else
            {
                // Each data definition is stored under the record ID and tagged "sim" or "sw". A
                // "sw" entry is added only when a sw datatype exists.
                subObj1 = Manager_Helper_ML.getMFileConv(this.elements, subObj1.Conversion);

                MO_DATA_DEF_PROPS_T moDataDefProps = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(data_defPropsSim,
                    this.mo_base, subObj1?.Conv_Catalog);

                _RTDataTypeList.Add(new KeyValuePair {key = toWrite.ID, moDataDefProps = moDataDefProps, value2 = "sim"});

                if (!string.IsNullOrEmpty(obj.SwDatatype))
                {
                    subObj = Manager_Helper_ML.getMFileConv(this.elements, subObj2.Conversion);

                    moDataDefProps = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(data_defPropsSw, this.mo_base, subObj?.Conv_Catalog);

                    _RTDataTypeList.Add(new KeyValuePair { key = toWrite.ID, moDataDefProps = moDataDefProps, value2 = "sw" });
                }
            }

            // Reached only after every hard failure check passed. An individual axis that failed
            // to build does not prevent the append.
            this.dd_base.CALPRM.Add(toWrite);

            // Any text still in tmpErrStr, such as messages from setIndividualAxis, is logged
            // after "Ok." and then cleared.
            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);

            tmpErrStr = "";
        }
    }
}
