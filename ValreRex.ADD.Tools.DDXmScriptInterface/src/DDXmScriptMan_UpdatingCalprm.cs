/*
 * Updates a parameter entry of the DDX data dictionary (CALPRM_T) from its workspace object
 * (MFileObj), then refreshes the matching model-object (MO) data. The steps run in a fixed order:
 * array validation, long-name and visibility sync, data definitions, array sizes, axis links for
 * curves and maps, and finally the MO side. The MO side is either the MO_CALPRM entry for a
 * top-level parameter or the member datatype of a struct type for a struct member. The shared
 * tmpErrStr buffer is reset on entry and flushed to the log on every exit path. Any failing step
 * logs "Failed." and returns, so steps already applied to prm stay applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using MELRELOR;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    internal partial class DDXmScriptMan
    {
        /// <summary>
        /// do_id is empty for a top-level parameter and holds the DDX ID of the struct-member
        /// parameter otherwise. When it is set, axes are looked up in axisList instead of
        /// this.elements, CALAXIS IDs are derived from do_id, and the MO update targets the struct
        /// member datatype. isStructMember is only passed on to setDataDef.
        /// </summary>
        private void updatingCalprm(MFileObj obj, CALPRM_T prm, string do_id = null, List<MFileObj> axisList = null, bool isStructMember = false)
        {
            tmpErrStr = "";
            string rStr = "";
            // Only plain value objects get the array check, and ignore_PrmArrSizeCheck skips it.
            // The column and row size objects are looked up by their size-constant names so
            // checkArray can validate them against obj.
            if (obj.TypeOfObject == ObjType.value && (!ignore_PrmArrSizeCheck))
            {
                if (!Manager_Helper_Common.checkArray(obj, Manager_Helper_ML.getMFileObj(this.elements, obj.ArrayProps.spalten_sc_name), Manager_Helper_ML.getMFileObj(this.elements, obj.ArrayProps.zeilen_sc_name), this.ignore_Inits, ref rStr))
                {
                    logTXT(_txtSwitch.Error, "Invalid Array settings detected for object '" + obj.Name + "'!", rStr, "Element update stopped.");
                    append_to_log(true, "Failed.");
                    append_to_log(tmpErrStr, true);
                    tmpErrStr = "";
                    // This flag lets the caller see that the update stopped because of the array
                    // settings and not because of a datatype or axis error.
                    this._ArrayAbort = true;
                    return;
                }
            }
            // Only the first long-name entry whose language tag is "en" in any casing is compared
            // and updated; the break ends the loop after it. Entries in other languages are never
            // touched.
            foreach (LONG_NAME _ln in prm.LONG_NAME)
            {
                if (_ln.TI != null && _ln.TI != "oN" && _ln.TI.ToLower() == "en")
                {
                    // Both sides have CR, LF and CRLF turned into spaces and are trimmed before
                    // the compare. A change in line-break style alone therefore does not count as
                    // a change. When the texts do differ, the stored value becomes obj.longName as
                    // is, not the normalized text.
                    string fStr = _ln.Value.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ").Trim() ;
                    string tStr = obj.longName.Replace("\r\n", " ");
                    tStr = tStr.Replace("\r", " ").Replace("\n", " ");
                    tStr = tStr.Trim();
                    if (fStr != tStr)
                    {
                        logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] Value has been changed.", "LongName ['"+_ln.Value+"'] has changed to value '" + obj.longName + "'", " Updating value.");
                        _ln.Value = obj.longName;
                    };
                    break;
                }
            }
            // When obj has no visibility value, the existing VISIBILITY in prm is kept. Otherwise
            // true maps to VISIBLE and false to INVISIBLE.
            if (obj.Visible.HasValue)
            {
                prm.VISIBILITYSpecified = true;
                prm.VISIBILITY = !obj.Visible.HasValue ? VISIBILITY_T.UNDEFINED: obj.Visible.Value? VISIBILITY_T.VISIBLE : VISIBILITY_T.INVISIBLE;
            }
            MFileObj @im = null;
            MFileObj swIm = null;
            DATA_DEF_PROPS_T dt = null;
            DATA_DEF_PROPS_T swdt = null;
            // With _pInfo set, obj itself carries the datatype information. Otherwise the
            // simulation datatype element is looked up by name.
            im = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SimDatatype);
            // The existing DATA_DEF_PROPS is handed to the simulation build only when there is no
            // SW datatype. When there is one, the existing block is passed to the SW build
            // instead, so the block stored in prm always comes from the SW datatype if one is
            // given. The true/false fourth argument tells setDataDef which of the two it builds.
            dt = this.setDataDef(String.IsNullOrEmpty(obj.SwDatatype) ? prm.DATA_DEF_PROPS : null, obj, im, true, isStructMember);
            if (!String.IsNullOrEmpty(obj.SwDatatype))
            {
                swIm = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SwDatatype);
                swdt = this.setDataDef(prm.DATA_DEF_PROPS, obj, swIm, false, isStructMember);
                // prm keeps its old block unless both the simulation and the SW build succeeded.
                if (dt != null && swdt != null)
                    prm.DATA_DEF_PROPS = swdt;
            }
            else
            {
                if (dt != null)
                    prm.DATA_DEF_PROPS = dt;
            }

            // Any missing required data definition ends the update before array, axis and MO
            // changes are made.
            if (dt == null || (!String.IsNullOrEmpty(obj.SwDatatype) && swdt == null) || prm.DATA_DEF_PROPS == null)
            {
                append_to_log(true, "Failed.");
                append_to_log(true, tmpErrStr);
                tmpErrStr = "";
                return;
            }

            // Explicit array dimensions replace any existing ARRAY_PROPS. Columns are always added
            // before rows. A dimension with a blank size-constant name becomes a literal count. A
            // named one becomes a reference "DD.CD.<name>". For example, 4 columns with no name
            // and rows named K give [4.0, DD.CD.K].
            if (!this.ignore_Inits && obj.ArrayProps != null && (obj.ArrayProps.is_array_spalten || obj.ArrayProps.is_array_zeilen))
            {
                prm.ARRAY_PROPS = new ARRAY_PROPS_T();
                prm.ARRAY_PROPS.ARRAYSIZE = new List<V_VF_T>();
                if (obj.ArrayProps.is_array_spalten)
                {
                    if (String.IsNullOrEmpty(obj.ArrayProps.spalten_sc_name.Trim()))
                    {
                        prm.ARRAY_PROPS.ARRAYSIZE.Add(new V_VF_T() { Choice = (double)obj.ArrayProps.n_spalten });
                    }
                    else
                    {
                        prm.ARRAY_PROPS.ARRAYSIZE.Add(new V_VF_T() { Choice = new DDX_REF_T { ID_REF = "DD.CD." + obj.ArrayProps.spalten_sc_name } });
                    }
                }
                if (obj.ArrayProps.is_array_zeilen)
                {
                    if (String.IsNullOrEmpty(obj.ArrayProps.zeilen_sc_name.Trim()))
                    {
                        prm.ARRAY_PROPS.ARRAYSIZE.Add(new V_VF_T() { Choice = (double)obj.ArrayProps.n_zeilen });
                    }
                    else
                    {
                        prm.ARRAY_PROPS.ARRAYSIZE.Add(new V_VF_T() { Choice = new DDX_REF_T { ID_REF = "DD.CD." + obj.ArrayProps.zeilen_sc_name } });
                    }
                }
            }
            else
            {
                // Without explicit dimensions, scaling factors above 1 still produce array sizes.
                // When neither factor exceeds 1, an existing ARRAY_PROPS is left unchanged.
                if (obj.ArrayProps != null)
                {
                    if (obj.ArrayProps.spalten_faktor > 1 || obj.ArrayProps.zeilen_faktor > 1)
                    {
                        prm.ARRAY_PROPS = new ARRAY_PROPS_T();
                        prm.ARRAY_PROPS.ARRAYSIZE = new List<V_VF_T>();
                        V_VF_T item = null;
                        // A row factor always yields two entries, so the row size keeps its second
                        // position. The column slot falls back to 1 when columns are not scaled.
                        // For example, n_zeilen=5, zeilen_faktor=2 and spalten_faktor=1 give [1,
                        // 10].
                        if (obj.ArrayProps.zeilen_faktor > 1)
                        {
                            item = new V_VF_T();
                            if (obj.ArrayProps.spalten_faktor > 1)
                            {
                                item.Choice = obj.ArrayProps.n_spalten * obj.ArrayProps.spalten_faktor;
                            }
                            else
                            {
                                item.Choice = 1d;
                            }
                            prm.ARRAY_PROPS.ARRAYSIZE.Add(item);
                            item = new V_VF_T();
                            item.Choice = obj.ArrayProps.n_zeilen * obj.ArrayProps.zeilen_faktor;
                            prm.ARRAY_PROPS.ARRAYSIZE.Add(item);
                        }
                        else
                        {
                            // With only columns scaled there is a single entry. For example,
                            // n_spalten=3 and spalten_faktor=2 give [6].
                            if (obj.ArrayProps.spalten_faktor > 1)
                            {
                                item = new V_VF_T();
                                item.Choice = obj.ArrayProps.n_spalten * obj.ArrayProps.spalten_faktor;
                                prm.ARRAY_PROPS.ARRAYSIZE.Add(item);
                            }
                        }
                    }
                }
            }
            // Only curves and maps get axis handling; every other object type goes straight to the
            // MO update.
            switch (obj.TypeOfObject)
            {
                case ObjType.curve:
                    // The axis is searched in the global workspace elements for a top-level
                    // parameter, or in the supplied axisList for a struct member.
                    MFileObj axis = String.IsNullOrEmpty(do_id) ? Manager_Helper_Common.getAxisElement(this.elements, obj.X_Axis_Name) : Manager_Helper_Common.getAxisElement(axisList, obj.X_Axis_Name);
                    if (axis == null)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "Unable to process " + obj.TypeOfObject.ToString().ToLower() + " '" + prm.SHORT_NAME.Value + "'!", "No proper axis found in MATLAB Workspace!", "Element update stopped.");
                        append_to_log(true, "Failed.");
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }
                    // A top-level axis ID is "DD.CHA." plus the axis name. For a struct member,
                    // the member name inside do_id is swapped for the axis name. For example,
                    // do_id "DD.CHA.S.c1" with Name "c1" and axis "ax1" gives "DD.CHA.S.ax1".
                    // Replace swaps every occurrence of the member name.
                    CALAXIS_T calaxis = this.dd_base.CALAXIS.Find(objAxi => objAxi.ID == (String.IsNullOrEmpty(do_id) ? "DD.CHA." + obj.X_Axis_Name : do_id.Replace(obj.Name,obj.X_Axis_Name)));
                    // A grouped axis must already exist as a CALAXIS entry. In that case nothing
                    // is written to prm's axis set here, so its existing axis entry stays.
                    if (axis.Category == "grouped")
                    {
                        if (calaxis == null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "Failed to set x-Axis-Reference at '" + prm.SHORT_NAME.Value + "'!", "Axis named '" + obj.X_Axis_Name + "' doesn't exist or axis category may not set to 'GROUPED'!", "Element update stopped.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                    }
                    else
                    {
                        // A non-grouped workspace axis must not clash with an existing CALAXIS of
                        // the same ID, since that ID belongs to a grouped axis.
                        if (calaxis != null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "Failed to set '" + axis.Category + "' axis at '" + prm.SHORT_NAME.Value + "'!", "Axis named '" + obj.X_Axis_Name + "' already exist with category 'grouped'!", "Element update stopped.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                        // The individual axis description is written into slot 0 (X) even when it
                        // is null. A null result is only logged, and processing continues.
                        AXIS_INDIVIDUAL_T tmpAx = setIndividualAxis(axis, obj, "X");
                        prm.AXIS_SET.AXIS[0].Choice = tmpAx;
                        if (tmpAx == null)
                        {
                            logTXT(_txtSwitch.Error, "Failed to create 'AXIS_INDIVIDUAL - MO' section of object " + prm.SHORT_NAME.Value + ".", "???", "Going on with processing.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                        }
                        // After the axis data has been copied into prm, the separate
                        // individual-axis entry named after the axis is removed.
                        if (!delAxisIndi(axis.Name)) { break; }
                    }
                    break;
                case ObjType.map:
                    MFileObj xaxis = String.IsNullOrEmpty(do_id) ? Manager_Helper_Common.getAxisElement(this.elements, obj.X_Axis_Name) : Manager_Helper_Common.getAxisElement(axisList, obj.X_Axis_Name);
                    MFileObj yaxis = String.IsNullOrEmpty(do_id) ? Manager_Helper_Common.getAxisElement(this.elements, obj.Y_Axis_Name) : Manager_Helper_Common.getAxisElement(axisList, obj.Y_Axis_Name);
                    // The y-axis is checked first, so when both axes are missing only the y-axis
                    // error is reported.
                    if (yaxis == null)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "Update AXIS_INDIVIDUAL of map '" + prm.ID + "' failed", "No proper y-axis found in MATLAB Workspace!", "Element update stopped.");
                        append_to_log(true, "Failed.");
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }
                    if (xaxis == null)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "Update AXIS_INDIVIDUAL of map '" + prm.ID + "' failed", "No proper x-axis found in MATLAB Workspace!", "Element update stopped.");
                        append_to_log(true, "Failed.");
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }
                    // Same rules as for curves: the X axis goes into slot 0, and the Y axis below
                    // goes into slot 1.
                    CALAXIS_T calaxisx = this.dd_base.CALAXIS.Find(objAxi => objAxi.ID == (String.IsNullOrEmpty(do_id) ? "DD.CHA." + obj.X_Axis_Name : do_id.Replace(obj.Name, obj.X_Axis_Name)));
                    if (xaxis.Category == "grouped")
                    {
                        if (calaxisx == null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "Failed to set x-Axis-Reference at '" + prm.SHORT_NAME.Value + "'!", "Axis named '" + obj.X_Axis_Name + "' doesn't exist or axis category may not set to 'GROUPED'!", "Element update stopped.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                    }
                    else
                    {
                        if (calaxisx != null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "Failed to set '" + xaxis.Category + "' axis at '" + prm.SHORT_NAME.Value + "'!", "Axis named '" + obj.X_Axis_Name + "' already exist with category 'grouped'!", "Element update stopped.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                        AXIS_INDIVIDUAL_T tmpAx = setIndividualAxis(xaxis, obj, "X");
                        prm.AXIS_SET.AXIS[0].Choice = tmpAx;
                        if (tmpAx == null)
                        {
                            logTXT(_txtSwitch.Error, "Failed to create 'AXIS_INDIVIDUAL - MO' section of object " + prm.SHORT_NAME.Value + ".", "???", "Going on with processing");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                        }
                        delAxisIndi(xaxis.Name);
                    }
                    // The Y axis ID is derived the same way as the X one, with Y_Axis_Name in its
                    // place.
                    CALAXIS_T calaxisy = this.dd_base.CALAXIS.Find(objAxi => objAxi.ID == (String.IsNullOrEmpty(do_id) ? "DD.CHA." + obj.Y_Axis_Name : do_id.Replace(obj.Name, obj.Y_Axis_Name)));
                    if (yaxis.Category == "grouped")
                    {
                        if (calaxisy == null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "Failed to set y-Axis-Reference at '" + prm.SHORT_NAME.Value + "'!", "Axis named '" + obj.Y_Axis_Name + "' doesn't exist or axis category may not set to 'GROUPED'!", "Element update stopped.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                    }
                    else
                    {
                        if (calaxisy != null)
                        {
                            tmpErrStr = "";
                            logTXT(_txtSwitch.Error, "Failed to set '" + yaxis.Category + "' axis at '" + prm.SHORT_NAME.Value + "'!", "Axis named '" + obj.Y_Axis_Name + "' already exist with category 'GROUPED'!", "Element update stopped.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                            return;
                        }
                        AXIS_INDIVIDUAL_T tmpAx = setIndividualAxis(yaxis, obj, "Y");
                        prm.AXIS_SET.AXIS[1].Choice = tmpAx;
                        if (tmpAx == null)
                        {
                            logTXT(_txtSwitch.Error, "Failed to create 'AXIS_INDIVIDUAL - MO' section of object " + prm.SHORT_NAME.Value + ".", "???", "Going on with processing.");
                            append_to_log(true, "Failed.");
                            append_to_log(tmpErrStr, true);
                            tmpErrStr = "";
                        }
                        delAxisIndi(yaxis.Name);
                    }
                    break;
            }
            // A top-level parameter updates its own MO_CALPRM entry. A struct member updates the
            // member datatype inside the struct's MO type.
            if (String.IsNullOrEmpty(do_id))
            {
                // The MO ID mirrors the DDX ID with the prefix swapped. For example, "DD.CHA.Kx"
                // becomes "MO.CHA.Kx".
                String moid = prm.ID.Replace("DD.CHA.", "MO.CHA.");
                MO_CALPRM_T mo_item = searchMO_CALPRM(moid);
                if (mo_item == null)
                {
                    // Reaching this point means prm has already been modified; only the MO part is
                    // skipped.
                    append_to_log(true, "Failed. Invalid *.ddx file detected!");
                    return;
                }
                // Each update stamps the MO entry with the current time.
                mo_item.UTM = Manager_Helper_Common.NOW();
                if (mo_fcnCnt.MO_PREDEFS.MO_USER != null)
                {
                    // The updating user is the predefined user whose VT equals the current Windows
                    // user name. If several users match, the last one wins. If none matches, UBY
                    // keeps its previous value.
                    foreach (MO_PREDEF_BASE_USER_T mem in mo_base.MO_PREDEFS.MO_USER)
                    {
                        if (mem.VT == Environment.UserName)
                        {
                            mo_item.UBY = new DDX_REF_T();
                            mo_item.UBY.ID_REF = mem.ID;
                        }
                    }
                }
                // im is reused here: the datatype element is replaced by its conversion element.
                // When no conversion is found, no conversion catalog is passed on.
                im = Manager_Helper_ML.getMFileConv(elements, @im.Conversion);

                /* MO_SIM_DATA_DEF_PROPS */ mo_item.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(dt, mo_base, im?.Conv_Catalog);
                if (!String.IsNullOrEmpty(obj.SwDatatype))
                { 
                    // The SW conversion is taken from the SW datatype element found earlier, not
                    // from the simulation one.
                    im = Manager_Helper_ML.getMFileConv(elements, swIm.Conversion);
                    /* MO_SW_DATATYPE */ mo_item.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(swdt, mo_base, im?.Conv_Catalog);
                }
                // Container references and the Ignore_For_Adds setting are applied to the same MO
                // ID.
                this.updateMO_CONTAINER(moid, obj.ContainerRefs, obj.Ignore_For_Adds);
            }
            else
            {
                // Removing the "DD.CHA." prefix from do_id gives the name used to find the struct
                // instance. Its RT_Type then selects the MO struct type "MO.ST.<RT_Type>", and the
                // member is picked by obj.Name.
                String stct = do_id.Replace("DD.CHA.", "");
                MFileObj mfo = Manager_Helper_Common.getMFileObj_StructInstance(elements, stct);
                MO_STRUCT_TYPE_T moct = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, "MO.ST." + mfo.RT_Type);
                MO_DATATYPE_DEF_T memt = Manager_Helper_DDX.getMO_SI_MemberDT(mo_base, moct, obj.Name);

                // The same conversion lookup as above applies, but the result goes to the member
                // datatype's simulation and SW data definitions.
                im = Manager_Helper_ML.getMFileConv(elements, @im.Conversion);
                memt.SIM_DATA_DEF_PROPS = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(dt, mo_base, im?.Conv_Catalog);
                if (!String.IsNullOrEmpty(obj.SwDatatype))
                {
                    im = Manager_Helper_ML.getMFileConv(elements, swIm.Conversion);
                    memt.SW_DATA_DEF_PROPS = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(swdt, mo_base, im?.Conv_Catalog);
                }
            }
            // Messages that helper calls collected in tmpErrStr on a successful run are logged
            // after "Ok." and then cleared.
            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);
            tmpErrStr = "";
        }
    }
}
