/*
 * Moves calibration-axis data in both directions between m-file objects (MFileObj) and the DDX
 * model (DD.CHA entries plus their MO.CHA or struct-instance metadata), and writes structure
 * instances and structure types into the MO part. updatingCalaxis copies an edited MFileObj into
 * an existing CALAXIS_T, and readingCalaxis builds a new MFileObj from a CALAXIS_T and adds it to
 * this.elements or to its owning structure instance. writingStructure creates an MO.SI entry, then
 * writingStructInstMembers creates DD entries for every member, recursing through nested
 * structures, and writingStructureTypes adds each MO.ST type once. All methods share the tmpErrStr
 * buffer, which helpers fill and these methods flush into the log and clear at each exit.
 */
using System;
using System.Collections.Generic;
using MELRELOR;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    internal partial class DDXmScriptMan
    {
        /// <summary>
        /// Only GROUPED axes are written; other categories are removed from the DDX. do_id is empty
        /// for a direct DD axis, whose MO.CHA entry is updated, and holds the member's DD.CHA id
        /// for a structure member, whose member datatype in the MO.ST entry is updated instead.
        /// </summary>
        private void updatingCalaxis(MFileObj obj, MELRELOR.CALAXIS_T ax, string do_id = null, bool isStructMember = false)
        {
            // Cleared first so that only messages from this call end up in the log.
            tmpErrStr = "";
            
            // The category comparison is case-sensitive, so "Grouped" or "GROUPED" also takes the
            // removal path.
            if (obj.Category != "grouped")
            {
                //  gruping is default at DDX model
                //  simple and derived elements will remain as identifier only!
                //
                logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] " + obj.Category.ToUpper() + " -Axis detected!", "Only GROUPED elements are processed!", "Element will be removed from DDX - file if former category was set to GROUPED.");
                // Removal is attempted for every non-grouped axis, and the log ends with Ok or
                // Failed. In both cases the method stops there, so the DDX entry is not updated.
                if (!delAxisIndi(obj.Name))
                {
                    logTXT(_txtSwitch.Error, "Failed to remove '" + obj.Name + "'!", "???", "Element will not been updated.");
                    append_to_log(true, "Failed.");
                    append_to_log(tmpErrStr, true);
                    tmpErrStr = "";
                    return;
                }
                append_to_log(true, "Ok.");
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
                return;
            }

            tmpErrStr = "";

            //  Updating values from editor SW
            //

            //  LongName
            //
            foreach (MELRELOR.LONG_NAME longName in ax.LONG_NAME)
            {
                if (longName.TI != null)
                {
                    // Only a long name whose TI equals "en" in any casing is compared. An "oN"
                    // entry never matches here.
                    if (longName.TI != "oN" && longName.TI.ToLower() == "en")
                    {
                        // Line breaks are turned into spaces and both sides are trimmed before
                        // comparing, so a difference only in wrapping, such as "Engine\r\nspeed"
                        // against "Engine speed", does not count as a change.
                        string val_DDX = longName.Value.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ").Trim();
                        string val_mFile = obj.longName.Replace("\r\n", " ");
                        val_mFile = val_mFile.Replace("\r", " ").Replace("\n", " ");
                        val_mFile = val_mFile.Trim();

                        if (val_mFile != val_DDX)
                        {
                            logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] Value has been changed.", "LongName ['" + longName.Value + "'] has changed to value '" + obj.longName + "'", " Updating value.");
                            // The stored value is the m-file text as it stands, with its line
                            // breaks intact, not the normalized text used for the comparison.
                            longName.Value = obj.longName;
                        }
                        // Only the first matching English long name is handled. Further "en"
                        // entries are left as they are.
                        break;
                    }
                }
            }

            //  Variable
            //
            if (obj.OnlineReference.Trim() != "")
            {
                // The m-file keeps the reference without its prefix, so "DD.MEA." is put back to
                // find the VARIABLE entry. A missing ref object is created first so that ID_REF
                // can be assigned.
                MELRELOR.VARIABLE_T mea = searchDD_VARIABLE("DD.MEA." + obj.OnlineReference);
                if (mea != null)
                {
                    if (ax.VARIABLE_REF == null)
                        ax.VARIABLE_REF = new MELRELOR.DDX_REF_T();
                    ax.VARIABLE_REF.ID_REF = mea.ID;
                }
                else
                {
                    logTXT(_txtSwitch.Warning, "Orphaned online reference detected!", "There is no VARIABLE element for reference '" + obj.OnlineReference + "'!", "Variable reference will no be set!");
                    // The warning sets Error_occured, but the update goes on, and the existing
                    // VARIABLE_REF is kept.
                    this.Error_occured = true;
                }
            }

            //  Visibility
            //
            if (obj.Visible != null)
            {
                // Visibility is touched only when the m-file sets it. A null Visible leaves both
                // VISIBILITY and VISIBILITYSpecified on the axis unchanged.
                ax.VISIBILITYSpecified = obj.Visible != null ? true : false;
                ax.VISIBILITY = obj.Visible == null ? MELRELOR.VISIBILITY_T.VISIBLE : ((bool)obj.Visible) == true ? MELRELOR.VISIBILITY_T.VISIBLE : MELRELOR.VISIBILITY_T.INVISIBLE;
            }

            //  Data
            //
            object tmpObj = null;
            MELRELOR.DATA_DEF_PROPS_T simDataProps = null;
            MELRELOR.DATA_DEF_PROPS_T swDataProps = null;

            // With _pInfo set, the object itself carries its datatype information. Otherwise the
            // named SimDatatype is looked up among the loaded elements.
            MFileObj dt_sim = _pInfo ? obj : Manager_Helper_ML.getMFileDT(this.elements, obj.SimDatatype);

            // When a SW datatype exists, the sim props are built without the axis's current
            // DATA_DEF_PROPS, because those props are reserved for the SW side. The final flag
            // distinguishes the sim call (true) from the SW call (false).
            simDataProps = setDataDef(!String.IsNullOrEmpty(obj.SwDatatype) ? null : ax.DATA_DEF_PROPS, obj, dt_sim, true, isStructMember);

            if (String.IsNullOrEmpty(obj.SwDatatype))   //  no DataDef info for editor defined
            {
                if (simDataProps != null)
                    ax.DATA_DEF_PROPS = simDataProps;
            }
            else
            {
                tmpObj = _pInfo ? obj : Manager_Helper_ML.getMFileDT(this.elements, obj.SwDatatype);

                // With a SW datatype, the axis keeps the SW props, and only when both builds
                // succeeded. The sim props go into the MO part further down.
                swDataProps = setDataDef(ax.DATA_DEF_PROPS, obj, tmpObj as MFileObj, false, isStructMember);
                if (simDataProps != null && swDataProps != null)
                    ax.DATA_DEF_PROPS = swDataProps;
            }

            //  Failed to create datadef
            //
            if (simDataProps == null || (!String.IsNullOrEmpty(obj.SwDatatype) && swDataProps == null) || ax.DATA_DEF_PROPS == null)
            {
                // Reached when the sim build failed, or the SW build failed while a SW datatype is
                // set, or the axis is left with no DATA_DEF_PROPS. The axis is not touched any
                // further.
                append_to_log(true, "Failed.");
                append_to_log(true, tmpErrStr);
                tmpErrStr = "";
                return;
            }

            //  Array Size
            //
            if (obj.ArrayProps != null)
            {
                // ARRAY_PROPS is only created when at least one factor exceeds 1.0; with both
                // factors at 1.0 or below, any existing ARRAY_PROPS on the axis is removed.
                if (obj.ArrayProps.spalten_faktor > 1.0 || obj.ArrayProps.zeilen_faktor > 1.0)
                {
                    ax.ARRAY_PROPS = new MELRELOR.ARRAY_PROPS_T();
                    ax.ARRAY_PROPS.ARRAYSIZE = new List<MELRELOR.V_VF_T>();
                    MELRELOR.V_VF_T dim = null;

                    if (obj.ArrayProps.zeilen_faktor > 1.0)
                    {
                        dim = new MELRELOR.V_VF_T();
                        // When zeilen_faktor exceeds 1.0, two sizes are written. For example,
                        // n_spalten=4, spalten_faktor=1.0, n_zeilen=3 and zeilen_faktor=2.0 give
                        // [1.0, 6.0]. With spalten_faktor=2.0 the list becomes [8.0, 6.0].
                        dim.Choice = obj.ArrayProps.spalten_faktor > 1.0 ? obj.ArrayProps.n_spalten * obj.ArrayProps.spalten_faktor : 1.0;
                        ax.ARRAY_PROPS.ARRAYSIZE.Add(dim);

                        dim = new MELRELOR.V_VF_T();
                        dim.Choice = obj.ArrayProps.n_zeilen * obj.ArrayProps.zeilen_faktor;
                        ax.ARRAY_PROPS.ARRAYSIZE.Add(dim);
                    }
                    else if (obj.ArrayProps.spalten_faktor > 1.0)
                    {
                        dim = new MELRELOR.V_VF_T();
                        // With only spalten_faktor above 1.0, a single size is written. For
                        // example, n_spalten=5 and spalten_faktor=2.0 give [10.0].
                        dim.Choice = obj.ArrayProps.n_spalten * obj.ArrayProps.spalten_faktor;
                        ax.ARRAY_PROPS.ARRAYSIZE.Add(dim);
                    }
                }
                else
                {
                    // A null ArrayProps on the m-file leaves ARRAY_PROPS untouched. Factors of 1.0
                    // or less clear it.
                    ax.ARRAY_PROPS = null;
                }
            }

            //  Max Points
            if (!(ax.MAX_AXIS_POINTS.Choice is MELRELOR.DDX_REF_T) || C_define((ax.MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF) != obj.Max_Axis_Points)
                ax.MAX_AXIS_POINTS.Choice = obj.Max_Axis_Points;

            //  Container
            //
            if (String.IsNullOrEmpty(do_id))    //can only be NULL for direct DD elements.
            {
                // The MO counterpart of a DD.CHA entry shares its id suffix, so DD.CHA.X maps to
                // MO.CHA.X.
                string mo_id = ax.ID.Replace("DD.CHA.", "MO.CHA.");
                MELRELOR.MO_CALAXIS_T mo_ax = searchMO_CALAXIS(mo_id);

                if (mo_ax == null)
                {
                    // A DD axis without an MO.CHA entry aborts the update. tmpErrStr is not
                    // flushed on this path.
                    append_to_log(true, "Failed. Invalid *.ddx file detected!");
                    return;
                }

                // The modification time is stamped before the user lookup and the datatype writes,
                // so it is set even if no user matches.
                mo_ax.UTM = Manager_Helper_Common.NOW();

                //  Change Username
                //
                if (this.mo_base.MO_PREDEFS.MO_USER != null)
                {
                    foreach (MELRELOR.MO_PREDEF_BASE_USER_T u in this.mo_base.MO_PREDEFS.MO_USER)
                    {
                        // The updater is set to the predefined user whose VT equals the OS login
                        // name. If several match, the last one wins. If none match, UBY keeps its
                        // earlier value.
                        if (u.VT == System.Environment.UserName)
                        {
                            mo_ax.UBY = new MELRELOR.DDX_REF_T();
                            mo_ax.UBY.ID_REF = u.ID;
                        }
                    }
                }

                //  Create SIM Data Properties
                //
                MFileObj conv = Manager_Helper_ML.getMFileConv(this.elements, dt_sim.Conversion);
                // The conversion comes from the sim datatype object. conv?.Conv_Catalog passes
                // null when no conversion element is found.
                mo_ax.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(simDataProps, this.mo_base, conv?.Conv_Catalog);

                //  Create SW Data Properties
                //
                if (!String.IsNullOrEmpty(obj.SwDatatype))
                {
                    conv = Manager_Helper_ML.getMFileConv(this.elements, (tmpObj as MFileObj).Conversion);
                    // The SW conversion is read from the SW datatype object found earlier, not
                    // from dt_sim.
                    mo_ax.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(swDataProps, this.mo_base, conv?.Conv_Catalog);
                }

                // Container memberships and the ignore-for-adds flag are written for the MO.CHA
                // id.
                updateMO_CONTAINER(mo_id, obj.ContainerRefs, obj.Ignore_For_Adds);
            }
            else
            {   //  structure_typ member update!
                //
                MFileObj structInst = Manager_Helper_Common.getMFileObj_StructInstance(this.elements, do_id.Replace("DD.CHA.", ""));
                // The struct instance is found by the member id without "DD.CHA.", and its RT_Type
                // names the MO.ST entry that holds the member datatypes.
                MELRELOR.MO_STRUCT_TYPE_T dt = Manager_Helper_DDX.getMO_STRUCTTYPE(this.mo_base, "MO.ST." + structInst.RT_Type);
                MELRELOR.MO_DATATYPE_DEF_T dt_DataProps = Manager_Helper_DDX.getMO_SI_MemberDT(this.mo_base, dt, obj.Name);

                MFileObj conv = Manager_Helper_ML.getMFileConv(this.elements, dt_sim.Conversion);
                // For structure members, the datatypes live in the struct type's member definition
                // and not in an MO.CHA entry, so every instance of that type sees this change.
                dt_DataProps.SIM_DATA_DEF_PROPS = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(simDataProps, this.mo_base, conv?.Conv_Catalog);

                if (!String.IsNullOrEmpty(obj.SwDatatype))
                {
                    conv = Manager_Helper_ML.getMFileConv(this.elements, (tmpObj as MFileObj).Conversion);
                    dt_DataProps.SW_DATA_DEF_PROPS = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(swDataProps, this.mo_base, conv?.Conv_Catalog);
                }
            }

            // Only a successful update reaches here. Ok is logged and any collected messages are
            // flushed.
            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);
            tmpErrStr = "";
            return;
        }

        /// <summary>
        /// Builds one axis MFileObj from a CALAXIS_T. Direct axes are added to this.elements, and
        /// struct members are attached to their structure instance's RT_Members. A failed datatype
        /// step or a missing container or structure returns early, and then the object is added
        /// nowhere.
        /// </summary>
        private void readingCalaxis(MELRELOR.CALAXIS_T ax)
        {
            // Sets the isStructMember field that the log label below and the MO lookup further
            // down depend on, so it must run first.
            IsElementStructMember(ax.ID);
            append_to_log(false, "Processing '" + (isStructMember ? ax.ID.Replace("DD.CHA.", "") : (ax as MELRELOR.DDX_ENTITY_T).SHORT_NAME.Value) + "'...", WriteMode.legacy);

            tmpErrStr = "";
            MFileObj obj = new MFileObj(this.elements);

            obj.Name = Manager_Helper_DDX.getDOName((ax as MELRELOR.DDX_ENTITY_T));

            string longName_DDX = Manager_Helper_DDX.getTiValue<MELRELOR.LONG_NAME>((ax as MELRELOR.DDX_ENTITY_T).LONG_NAME, "En");
            // Falls back to the "oN" long name when no English one exists or it is empty.
            obj.longName = string.IsNullOrEmpty(longName_DDX) ? Manager_Helper_DDX.getTiValue<MELRELOR.LONG_NAME>((ax as MELRELOR.DDX_ENTITY_T).LONG_NAME, "oN") : longName_DDX;
            obj.Description = Manager_Helper_DDX.getTiValue<MELRELOR.DESC>((ax as MELRELOR.DDX_ENTITY_T).DESC, "En");


            if (ax.VARIABLE_REF != null)
            {
                // The DD.MEA id is stored without its prefix, which matches the form
                // updatingCalaxis expects when it adds the prefix back.
                MELRELOR.VARIABLE_T mea = searchDD_VARIABLE(ax.VARIABLE_REF.ID_REF);
                if (mea != null)
                    obj.OnlineReference = mea.ID.Replace("DD.MEA.", "");
            }

            //  Visibility
            //
            if (ax.VISIBILITYSpecified)
            {
                // An unspecified visibility leaves obj.Visible unset, so updatingCalaxis will not
                // write visibility back either.
                if (ax.VISIBILITY == MELRELOR.VISIBILITY_T.VISIBLE)
                {
                    obj.Visible = true;
                }
                else if (ax.VISIBILITY == MELRELOR.VISIBILITY_T.INVISIBLE)
                {
                    obj.Visible = false;
                }
            }

            //  MemoryRefresh / TaskCycle
            //
            if (ax.DATA_DEF_PROPS != null && ax.DATA_DEF_PROPS.MAX_REFRESH != null)
            {
                // MemorySection and Task both take the long name of the referenced TIME_PERIOD
                // whose TI is missing or "on".
                MELRELOR.TIME_PERIOD_T period = searchTIME_PERIOD(ax.DATA_DEF_PROPS.MAX_REFRESH.ID_REF);

                if (period != null)
                {
                    foreach (MELRELOR.LONG_NAME lName in period.LONG_NAME)
                    {
                        // A long name without TI counts as "oN". With several "on" entries the
                        // last one wins.
                        if (lName.TI == null || lName.TI.ToLower() == "on")
                        {
                            obj.MemorySection = lName.Value;
                        }
                    }
                }
            }

            if (ax.DATA_DEF_PROPS != null && ax.DATA_DEF_PROPS.ACCESS_FREQ != null)
            {
                MELRELOR.TIME_PERIOD_T period = searchTIME_PERIOD(ax.DATA_DEF_PROPS.ACCESS_FREQ.ID_REF);

                if (period != null)
                {
                    foreach (MELRELOR.LONG_NAME lName in period.LONG_NAME)
                    {
                        if (lName.TI == null || lName.TI.ToLower() == "on")
                        {
                            obj.Task = lName.Value;
                        }
                    }
                }
            }

            //  Axis specific values
            //
            if (ax.MAX_AXIS_POINTS.Choice is MELRELOR.DDX_REF_T)
            {
                string id_real = (ax.MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF;
                // A referenced define is resolved to its number. updatingCalaxis keeps such a
                // reference as long as this number is unchanged.
                obj.Max_Axis_Points = C_define(id_real);
            }
            else
            {
                // The direct cast requires Choice to hold a boxed double when it is not a
                // reference.
                obj.Max_Axis_Points = (double)ax.MAX_AXIS_POINTS.Choice;
            }

            // Every axis read here is typed as a grouped axis, which is the only category
            // updatingCalaxis writes back.
            obj.TypeOfObject = ObjType.axis;
            obj.Category = "grouped";
            obj.Axis_Type = getAxis_RefType(ax.ID);

            //  Axis Data
            //

            //  softDatatype is editor specific. if not specified in ddx (editor) only simDataType may  be given!
            //
            MELRELOR.MO_DATA_DEF_PROPS_T softDatatype = null;
            MELRELOR.MO_DATA_DEF_PROPS_T simDatatype = null;

            string oid = "";

            List<MELRELOR.MO_CT_T> mo_ct = null;
            string mo_VER = "";
            string mo_STA_id = "";
            string mo_CTM = null;
            MELRELOR.DDX_REF_T mo_CBY = null;
            string mo_UTM = null;
            MELRELOR.DDX_REF_T mo_UBY = null;

            if (!isStructMember)
            {
                // Unlike updatingCalaxis, this replaces "DD.CHA" without the dot. The result is
                // the same for ids with the usual "DD.CHA." prefix.
                oid = ax.ID.Replace("DD.CHA", "MO.CHA");
                MELRELOR.MO_CALAXIS_T mo_ax = searchMO_CALAXIS(oid);

                if (mo_ax != null)
                {
                    // When no MO.CHA entry exists, both datatypes stay null and the MO metadata
                    // stays at its empty defaults.
                    if (mo_ax.SW_DATATYPE != null)
                        softDatatype = mo_ax.SW_DATATYPE;

                    if (mo_ax.SIM_DATATYPE != null)
                        simDatatype = mo_ax.SIM_DATATYPE;

                    mo_ct = mo_ax.CT;
                    // VER and REV are joined as "VER.REV", for example 1 and 0 give "1.0".
                    mo_VER = mo_ax.VER + "." + mo_ax.REV;
                    mo_STA_id = mo_ax.STA.ID_REF;
                    mo_CTM = mo_ax.CTM;
                    mo_CBY = mo_ax.CBY;
                    mo_UTM = mo_ax.UTM;
                    mo_UBY = mo_ax.UBY;
                }
            }
            else
            {
                // _SIElementList maps a member's DD.CHA id to its struct-instance id. When no pair
                // matches, Find returns a default pair whose Value is null.
                var tmpSList = _SIElementList.Find(keyVal => keyVal.Key == ax.ID);
                oid = tmpSList.Value;

                MELRELOR.MO_STRUCT_INSTANCE_T mo_sInst = Manager_Helper_DDX.searchMO_STRUCTINSTANCE(this.mo_base, oid);

                if (mo_sInst != null)
                {
                    MELRELOR.MO_STRUCT_TYPE_T mo_sType = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, mo_sInst.STRUCT_TYPE.ID_REF);
                    MELRELOR.MO_DATATYPE_DEF_T dt_DataProps = Manager_Helper_DDX.getMO_SI_MemberDT(this.mo_base, mo_sType, obj.Name);

                    // The member's datatypes are taken from the struct type and looked up by
                    // member name. If they are missing, the member is skipped.
                    if (dt_DataProps == null)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "['" + ax.ID.Replace("DD.CHA.", "") + "'] Failed to set get DataType information!", "DataType information could not be found within StructType '" + mo_sType.SHORT_NAME.Value + "'!", "Element will be skipped.");
                        append_to_log(true, "Failed.", WriteMode.legacy);
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }

                    // For members, the metadata comes from the struct instance, so every member of
                    // an instance shares its version, status and times.
                    softDatatype = dt_DataProps.SW_DATA_DEF_PROPS;
                    simDatatype = dt_DataProps.SIM_DATA_DEF_PROPS;

                    //  mo-properties
                    //
                    mo_ct = mo_sInst.CT;
                    mo_VER = mo_sInst.VER + "." + mo_sInst.REV;
                    mo_STA_id = mo_sInst.STA.ID_REF;
                    mo_CTM = mo_sInst.CTM;
                    mo_CBY = mo_sInst.CBY;
                    mo_UTM = mo_sInst.UTM;
                    mo_UBY = mo_sInst.UBY;

                    //  mofile properties
                    //
                    obj.RT_Member_FullName = ax.ID.Replace("DD.CHA.", "");
                }
            }

            //  DataDefs
            //
            if (softDatatype != null)
            {
                // The SW datatype is built before the sim one. A failure in either stops the read,
                // and the element is not added.
                if (!CreateDataType(obj, softDatatype, false))
                {
                    return;
                }

                // The compressed-datatype text is the long name of the SW conversion, or empty if
                // that name cannot be resolved.
                string convLN = getConversion_ln(softDatatype.CONVERSION.ID_REF);
                obj.Compresseddatatype = convLN != null ? convLN : "";
            }

            if (simDatatype != null)
            {
                if (!CreateDataType(obj, simDatatype, true))
                {
                    return;
                }

                // The sim datatype is also read by readingDataTypes, which the SW datatype is not.
                if (!readingDataTypes(obj, simDatatype, true))
                {
                    return;
                }
            }

            //  mo_properties
            //
            obj.CustomTags = get_customtags(mo_ct);
            // These MO fields are copied even when no MO entry was found, in which case they keep
            // their empty defaults.
            obj.Ver_Rev = mo_VER;
            obj.Status = get_predef_status(mo_STA_id);

            if (mo_CTM != null)
                obj.CTM = mo_CTM;

            if (mo_CBY != null)
                obj.CBY = get_predef_user(mo_CBY.ID_REF);

            if (mo_UTM != null)
                obj.UTM = mo_UTM;

            if (mo_UBY != null)
                obj.UBY = get_predef_user(mo_UBY.ID_REF);


            //  DataDef properties
            //
            obj.Phys_Min = ax.DATA_DEF_PROPS != null && ax.DATA_DEF_PROPS.LOWER_LIMITSpecified ? ax.DATA_DEF_PROPS.LOWER_LIMIT : this.getPhys_Limits(obj.SimDatatype_plain)[0];
            // A limit missing from the DDX falls back to the limits of the plain sim datatype,
            // where index 0 is the minimum and index 1 the maximum.
            obj.Phys_Max = ax.DATA_DEF_PROPS != null && ax.DATA_DEF_PROPS.UPPER_LIMITSpecified ? ax.DATA_DEF_PROPS.UPPER_LIMIT : this.getPhys_Limits(obj.SimDatatype_plain)[1];


            //  DataDef - Reference Values
            if (ax.DATA_DEF_PROPS != null && ax.DATA_DEF_PROPS.VALUES_PHYS != null)
            {
                // The physical values are expected as a List<object>, and each item is converted
                // to double by ValueObj2Double.
                obj.Reference_Values = (ax.DATA_DEF_PROPS.VALUES_PHYS.Choice as List<object>).ConvertAll<double>(ValueObj2Double);

                //  default file value will also be set.
                if (!ignore_Inits)
                {
                    // Unless ignore_Inits is set, Values and Reference_Values point to the same
                    // list instance.
                    obj.Values = obj.Reference_Values;
                }
            }

            //  Create Axis containter object
            //  axis will point to stuct-des;
            //
            MELRELOR.AXIS_SET_T axis = new MELRELOR.AXIS_SET_T();
            // A one-entry grouped AXIS_SET that points at this axis's own id is built so that
            // get_ArrayProps_fromDDX can derive the array properties.
            List<MELRELOR.AXIS_T> ax_list = new List<MELRELOR.AXIS_T>();
            MELRELOR.AXIS_T ax_T = new MELRELOR.AXIS_T();

            MELRELOR.AXIS_GROUPED_T axx = new MELRELOR.AXIS_GROUPED_T();
            axx.CALAXIS_REF = new MELRELOR.DDX_REF_T();
            axx.CALAXIS_REF.ID_REF = ax.ID;

            ax_T.Choice = axx;
            ax_list.Add(ax_T);
            axis.AXIS = ax_list;
            obj.ArrayProps = this.get_ArrayProps_fromDDX(ax.DATA_DEF_PROPS != null ? ax.DATA_DEF_PROPS.VALUES_PHYS : null, ax.ARRAY_PROPS, axis);

            //
            //  Get CONTAINER and SI - Infos
            //

            obj.Container_Name = getElementsRef(oid);
            // Both lookups use oid, so struct members are resolved through their struct-instance
            // id and not through their own id.
            obj.ContainerRefs = getElemCntRef(oid);

            foreach (string cntName in obj.Container_Name)
            {
                // The flag becomes true if any container name equals VIT_IGNORE_FOR_ADDS in any
                // casing. With no container names it keeps its earlier value.
                if (cntName.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                {
                    obj.Ignore_For_Adds = true;
                    break;
                }
                else
                    obj.Ignore_For_Adds = false;
            }

            // An element that no container defines, locates or references is not added.
            if (obj.ContainerRefs == null || ((obj.ContainerRefs.defIn.Count == 0) && (obj.ContainerRefs.locIn.Count == 0) && (obj.ContainerRefs.refIn.Count == 0)))
            {
                append_to_log(true, "Skipped. Element has no Container affiliation!", WriteMode.legacy);

                append_to_log(true, tmpErrStr, WriteMode.legacy);
                tmpErrStr = "";
                return;
            }

            if (isStructMember)
            {
                // RT_Member_FullName is only set when the struct instance was found in the MO
                // part. The owning MFileObj structure must already be loaded, or the member is
                // skipped.
                MFileObj s_strcInst = Manager_Helper_Common.getMFileObj_StructInstance(this.elements, obj.RT_Member_FullName);

                if (s_strcInst != null)
                {
                    s_strcInst.RT_Members.Add(obj);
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
                // Direct axes join the top-level element list.
                this.elements.Add(obj);
            }

            // Ok and any collected messages are logged only when the element has actually been
            // added.
            append_to_log(true, "Ok.", WriteMode.legacy);

            append_to_log(true, tmpErrStr, WriteMode.legacy);
            tmpErrStr = "";
            return;
        }

        /// <summary>
        /// Builds one MO.SI entry for a structure object. Its members' DD entries are created
        /// first, then its MO member data, its struct type and its container links. The instance is
        /// appended to MO_STRUCT_INSTANCE only at the end.
        /// </summary>
        private void writingStructure(MFileObj obj)
        {
            tmpErrStr = "";

            if (this.mo_base.MO_STRUCT_INSTANCE == null)
                this.mo_base.MO_STRUCT_INSTANCE = new List<MELRELOR.MO_STRUCT_INSTANCE_T>();

            MELRELOR.MO_STRUCT_INSTANCE_T mo_si = new MELRELOR.MO_STRUCT_INSTANCE_T();

            mo_si.ID = "MO.SI." + obj.Name;
            // obj.ID is set again by writingStructureTypes further down, so after this method
            // returns it holds the MO.ST id.
            obj.ID = mo_si.ID;
            mo_si.SHORT_NAME = new MELRELOR.SHORT_NAME();
            mo_si.SHORT_NAME.Value = obj.Name;

            mo_si.LONG_NAME = new List<MELRELOR.LONG_NAME>();
            // The "oN" long name repeats the short name, and "En" carries the m-file long name.
            mo_si.LONG_NAME.Add(new MELRELOR.LONG_NAME() { TI = "oN", Value = obj.Name });
            mo_si.LONG_NAME.Add(new MELRELOR.LONG_NAME() { TI = "En", Value = obj.longName });

            mo_si.STA = new MELRELOR.DDX_REF_T();
            // The status is the first predefined status, so MO_STATUS must hold at least one
            // entry.
            mo_si.STA.ID_REF = this.mo_base.MO_PREDEFS.MO_STATUS[0].ID;

            mo_si.VER = 1;
            mo_si.REV = 0;

            mo_si.CTM = Manager_Helper_Common.NOW();
            mo_si.UTM = Manager_Helper_Common.NOW();

            append_to_log(true, "[Structure]...");
            // Member DD entries are written before the instance's MEMBER list is filled from them.
            writingStructInstMembers(obj, obj.Name);

            //  Member Instances - DataProps MO
            //
            if (mo_si.MEMBER == null)
                mo_si.MEMBER = new List<MELRELOR.MO_STRUCT_INSTANCE_MEMBER_T>();

            // The member list is filled from the structure object, the DD and MO bases and the
            // element list, and _pInfo is passed through.
            Manager_Helper_DDX.createSTRUCTINST_MEMBER(_pInfo, this.mo_base, this.dd_base, obj, mo_si.MEMBER, obj.Name, elements);

            mo_si.STRUCT_TYPE = new MELRELOR.DDX_REF_T();
            mo_si.STRUCT_TYPE.ID_REF = "MO.ST." + obj.RT_Type;

            // The type is written once; instances sharing an RT_Type reuse the existing MO.ST
            // entry.
            writingStructureTypes(obj);

            // The instance's data definition is a default one built from RT_MemReg.
            mo_si.DATA_DEF_PROPS = this.setDefaultDataDef(obj.RT_MemReg);

            mo_si.VISIBILITY = MELRELOR.VISIBILITY_T.VISIBLE;
            mo_si.VISIBILITYSpecified = true;

            updateMO_CONTAINER("MO.SI." + obj.Name, obj.ContainerRefs, obj.Ignore_For_Adds);

            // Appended last, after its type and container links exist.
            this.mo_base.MO_STRUCT_INSTANCE.Add(mo_si);
            tmpErrStr = "";
        }

        /// <summary>
        /// Memberinformation for Structure_Types
        /// </summary>
        private void writingStructureTypes(MFileObj obj)
        {
            // Adds one MO.ST entry per distinct RT_Type and recurses into nested structure
            // members. obj.ID is set to the type id even when the type already exists.
            if (this.mo_base.MO_STRUCT_TYPE == null)
                this.mo_base.MO_STRUCT_TYPE = new List<MELRELOR.MO_STRUCT_TYPE_T>();

            MELRELOR.MO_STRUCT_TYPE_T mo_st = new MELRELOR.MO_STRUCT_TYPE_T();

            mo_st.ID = "MO.ST." + obj.RT_Type;
            obj.ID = mo_st.ID;
            // An existing type ends the call, so the nested types below are only visited when
            // their parent type is new.
            if (this.mo_base.MO_STRUCT_TYPE.Exists(st => st.ID == mo_st.ID))
                return;
            mo_st.SHORT_NAME = new MELRELOR.SHORT_NAME();
            mo_st.SHORT_NAME.Value = obj.RT_Type;

            mo_st.LONG_NAME = new List<MELRELOR.LONG_NAME>();
            mo_st.LONG_NAME.Add(new MELRELOR.LONG_NAME() { TI = "En", Value = obj.RT_Type });

            mo_st.STA = new MELRELOR.DDX_REF_T();
            mo_st.STA.ID_REF = this.mo_base.MO_PREDEFS.MO_STATUS[0].ID;

            mo_st.VER = 1;
            mo_st.REV = 0;

            mo_st.CTM = Manager_Helper_Common.NOW();
            mo_st.UTM = Manager_Helper_Common.NOW();

            if (mo_st.MEMBER == null)
                mo_st.MEMBER = new List<MELRELOR.MO_STRUCT_TYPE_MEMBER_T>();

            // Member definitions are built from the object's members using _RTDataTypeList.
            Manager_Helper_DDX.createSTRUCTTYPE_MEMBER(obj, mo_st.MEMBER, this._RTDataTypeList);

            this.mo_base.MO_STRUCT_TYPE.Add(mo_st);

            //  Process nested structure_types
            //
            List<MFileObj> tmpObjs = obj.RT_Members.FindAll(mObj => mObj.TypeOfObject == ObjType.structure);

            // Nested structure types are added after their parent, and each goes through the same
            // duplicate check.
            foreach (MFileObj tmpObj in tmpObjs)
                writingStructureTypes(tmpObj);
        }

        /// <summary>
        /// Creates DD entries for every member of a structure, depth-first. parName holds the
        /// dotted path, so member Ax of nested structure Sub in instance Inst gets the id
        /// DD.CHA.Inst.Sub.Ax.
        /// </summary>
        private void writingStructInstMembers(MFileObj obj, string parName)
        {
            //  Create nested structinstance
            //
            List<MFileObj> nestedObj = obj.RT_Members.FindAll(strctype => strctype.TypeOfObject == ObjType.structure);
            foreach (MFileObj rtObj in nestedObj)
            {
                // Each member inherits its parent's ignore-for-adds flag before it is written.
                rtObj.Ignore_For_Adds = obj.Ignore_For_Adds;
                writingStructInstMembers(rtObj, parName + "." + rtObj.Name);
            }

            //  Create struct inst member measurements
            //
            nestedObj = obj.RT_Members.FindAll(memMea => memMea.TypeOfObject == ObjType.measure);

            foreach (MFileObj rtObj in nestedObj)
            {
                rtObj.Ignore_For_Adds = obj.Ignore_For_Adds;
                append_to_log(false, "Processing '" + parName + "' struct member '" + rtObj.Name + "'...mode CREATE...");
                // Measurement members become DD.MEA entries under the dotted path, flagged as
                // struct members.
                writingVariable(rtObj, "DD.MEA." + parName + "." + rtObj.Name, true);
            }

            //  Create struct inst member calibration axis
            //
            List<MFileObj> axisObj = obj.RT_Members.FindAll(memAxis => memAxis.TypeOfObject == ObjType.axis);

            foreach (MFileObj rtObj in axisObj)
            {
                rtObj.Ignore_For_Adds = obj.Ignore_For_Adds;
                append_to_log(false, "Processing '" + parName + "' struct member '" + rtObj.Name + "'...mode CREATE...");
                // Axes are written before the calibration parameters, and the same axis list is
                // handed on to writingCalprm below.
                writingCalaxis(rtObj, "DD.CHA." + parName + "." + rtObj.Name, true);
            }

            //  Create struct inst member calibration parameters
            //
            nestedObj = obj.RT_Members.FindAll(memCalPrm => memCalPrm.TypeOfObject == ObjType.value || memCalPrm.TypeOfObject == ObjType.curve || memCalPrm.TypeOfObject == ObjType.map);

            foreach (MFileObj rtObj in nestedObj)
            {
                rtObj.Ignore_For_Adds = obj.Ignore_For_Adds;
                append_to_log(false, "Processing '" + parName + "' struct member '" + rtObj.Name + "'...mode CREATE...");
                // Values, curves and maps get DD.CHA ids and receive this level's axis members as
                // axisObj.
                writingCalprm(rtObj, "DD.CHA." + parName + "." + rtObj.Name, axisObj, true);
            }
        }
    }
}
