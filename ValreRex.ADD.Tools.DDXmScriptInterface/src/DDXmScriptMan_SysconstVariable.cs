/*
 * Converts elements between the in-memory MFileObj form and a two-part model: data-dictionary
 * entries in dd_base, whose IDs start "DD.CD." for constants and "DD.MEA." for variables, and
 * management entries in mo_base, whose IDs start "MO.CD." or "MO.MEA." and which carry status,
 * version, timestamps, datatypes and limits. writingSysconst and writingVariable create new
 * entries. updatingSysconst refreshes an existing constant and finds its management entry by
 * swapping the ID prefix. readingSysconst rebuilds an MFileObj from a constant and either its
 * management entry or its struct instance. The write, update and read methods share the tmpErrStr
 * field: it is cleared on entry, collects messages, and is logged after "Ok." or "Failed." and
 * then cleared again.
 */
using System;
using System.Collections.Generic;
using MELRELOR;
using DCMReader;



namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    partial class DDXmScriptMan
    {
        /// <summary>
        /// Both list entries are appended only after the datatype properties resolve. On failure
        /// neither entry is added, although obj.ID has already been set and the lists may have been
        /// created empty.
        /// </summary>
        private void writingSysconst(MFileObj obj)
        {
            tmpErrStr = "";

            if(dd_base.SYSTEMCONST==null)
            {
                dd_base.SYSTEMCONST = new List<SYSTEMCONST_T>();
            }

            SYSTEMCONST_T sysconst = new SYSTEMCONST_T();

            // Two long names are stored: the "oN" entry repeats the short name, and the second
            // entry carries obj.longName under the current _language tag. updatingSysconst only
            // compares an entry tagged "en" in any letter case.
            sysconst.LONG_NAME = new List<LONG_NAME>();
            LONG_NAME ln = new LONG_NAME();
            ln.TI = "oN";
            ln.Value = obj.Name;
            sysconst.LONG_NAME.Add(ln);
            ln = new LONG_NAME();
            ln.TI = _language;
            ln.Value = obj.longName;
            sysconst.LONG_NAME.Add(ln);

            sysconst.SHORT_NAME = new SHORT_NAME();
            sysconst.SHORT_NAME.Value = obj.Name;

            // For example, the name "K_MAX" gives "DD.CD.K_MAX". The update and read methods turn
            // this into "MO.CD.K_MAX" by replacing the prefix.
            sysconst.ID = "DD.CD." + obj.Name;
            obj.ID = sysconst.ID;

            MFileObj tmpDT;
            MFileObj tmpDTSW = null;

            DATA_DEF_PROPS_T tmpDDPT = null;
            DATA_DEF_PROPS_T tmpDDPTSW = null;

            

            // When _pInfo is set, obj itself is the datatype source; otherwise the element named
            // by SimDatatype is looked up in elements.
            tmpDT = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SimDatatype);

            // Without an SW datatype, the simulation properties are built on the constant's
            // existing DATA_DEF_PROPS and become the stored properties. With one, the simulation
            // properties start from null and the SW properties take the stored slot. The fourth
            // argument is true only for the simulation datatype.
            tmpDDPT = setDataDef(String.IsNullOrEmpty(obj.SwDatatype) ? sysconst.DATA_DEF_PROPS : null, obj, tmpDT, true, false);

            if (!String.IsNullOrEmpty(obj.SwDatatype))
            {
                tmpDTSW = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SwDatatype);

                tmpDDPTSW = setDataDef(sysconst.DATA_DEF_PROPS, obj, tmpDTSW, false, false);
                sysconst.DATA_DEF_PROPS = tmpDDPTSW;
            }
            else
            {
                sysconst.DATA_DEF_PROPS = tmpDDPT;
            }

            

            // The simulation properties must exist even when SW properties are the ones stored,
            // because the management entry's SIM_DATATYPE is built from them.
            if(tmpDDPT==null || sysconst.DATA_DEF_PROPS==null)
            {
                append_to_log(true, "Failed.");
                append_to_log(true, tmpErrStr);
                tmpErrStr = "";
                return;
            }

            if (mo_base.MO_SYSTEMCONST == null)
            {
                mo_base.MO_SYSTEMCONST = new List<MO_SYSTEMCONST_T>();
            }

            MO_SYSTEMCONST_T mo_sysCon = new MO_SYSTEMCONST_T();

            mo_sysCon.ID = "MO.CD." + obj.Name;

            mo_sysCon.STA = new DDX_REF_T();
            // Indexing [0] requires at least one predefined status, and new entries always take
            // the first one.
            mo_sysCon.STA.ID_REF = mo_base.MO_PREDEFS.MO_STATUS[0].ID;
            // New entries start at version 1, revision 0, which readingSysconst shows as "1.0".
            // Creation and update times are both set to now.
            mo_sysCon.VER = 1;
            mo_sysCon.REV = 0;
            mo_sysCon.CTM = Manager_Helper_Common.NOW();
            mo_sysCon.UTM = Manager_Helper_Common.NOW();

            // If no conversion element matches, tmpConv is null and a null catalog is passed on.
            MFileObj tmpConv = Manager_Helper_ML.getMFileConv(elements, tmpDT.Conversion);
            mo_sysCon.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(tmpDDPT, mo_base, tmpConv?.Conv_Catalog);

            if (!String.IsNullOrEmpty(obj.SwDatatype))
            {
                tmpConv = Manager_Helper_ML.getMFileConv(elements, tmpDTSW.Conversion);
                mo_sysCon.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(tmpDDPTSW, mo_base, tmpConv?.Conv_Catalog);
            }
            // The limits come from the stored properties, which are SW when present and otherwise
            // simulation. Setting the Specified flags is what lets readingSysconst use these
            // limits instead of falling back to getPhys_Limits.
            mo_sysCon.LOWER_LIMITSpecified = true;
            mo_sysCon.LOWER_LIMIT = sysconst.DATA_DEF_PROPS.LOWER_LIMIT;
            mo_sysCon.UPPER_LIMITSpecified = true;
            mo_sysCon.UPPER_LIMIT = sysconst.DATA_DEF_PROPS.UPPER_LIMIT;

            // The management and dictionary entries are added together here, after every failure
            // check has passed.
            mo_base.MO_SYSTEMCONST.Add(mo_sysCon);
            dd_base.SYSTEMCONST.Add(sysconst);

            updateMO_CONTAINER(mo_sysCon.ID, obj.ContainerRefs, obj.Ignore_For_Adds);

            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);
            tmpErrStr = "";
        }

        /// <summary>
        /// Edits the given constant and its existing management entry in place; version and
        /// revision stay unchanged.
        /// </summary>
        private void updatingSysconst(MFileObj obj, SYSTEMCONST_T sysconst)
        {
            tmpErrStr = "";

            // Both long names are normalised before comparing, so a change in line breaks alone is
            // not reported. For example, "Max\r\nspeed " equals "Max speed". Only the first
            // matching entry is checked, and both values must be non-null because Replace is
            // called on them.
            foreach (LONG_NAME ln in sysconst.LONG_NAME)
            {
                if (ln.TI != null && ln.TI != "oN" && ln.TI.ToLower() == "en")
                {
                    // "\r\n" is replaced before the single characters so that a Windows line break
                    // becomes one space rather than two.
                    String dd_longname = ln.Value.Replace("\r\n", " ");
                    dd_longname = dd_longname.Replace("\r", " ");
                    dd_longname = dd_longname.Replace("\n", " ");
                    dd_longname = dd_longname.Trim();

                    String mf_longname = obj.longName.Replace("\r\n", " ");
                    mf_longname = mf_longname.Replace("\r", " ");
                    mf_longname = mf_longname.Replace("\n", " ");
                    mf_longname = mf_longname.Trim();

                    if (dd_longname != mf_longname)
                    {
                        // The stored value becomes the raw obj.longName, not its normalised form.
                        logTXT(_txtSwitch.Hint, "['" + obj.Name + "'] Value has been changed.", "LongName ['" + ln.Value + "'] has changed to value '" + obj.longName + "'", " Updating value.");
                        ln.Value = obj.longName;
                    }
                    break;
                }
            }

            // Replace swaps every occurrence of "DD.CD." in the ID, not only the leading one.
            String mo_sysConsID = sysconst.ID.Replace("DD.CD.", "MO.CD.");
            
            MO_SYSTEMCONST_T mo_sysCon = searchMO_SYSTEMCONSTANT(mo_sysConsID);
            
            // Any long-name change above has already been applied when this return is taken.
            if (mo_sysCon == null)
            {
                append_to_log(true, "Failed. Invalid *.ddx file detected!");
                return;
            }

            MFileObj tmpDTSW = null;
            DATA_DEF_PROPS_T tmpDDPT = null;
            DATA_DEF_PROPS_T tmpDDPTSW = null;

            MFileObj tmpDT;
            tmpDT = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SimDatatype);

            // Unlike writingSysconst, the stored properties are replaced only when all needed
            // properties resolved, so a failed update keeps the previous ones.
            tmpDDPT = setDataDef(String.IsNullOrEmpty(obj.SwDatatype) ? sysconst.DATA_DEF_PROPS : null, obj, tmpDT, true, false);

            if (!String.IsNullOrEmpty(obj.SwDatatype))
            {
                tmpDTSW = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SwDatatype);

                tmpDDPTSW = setDataDef(sysconst.DATA_DEF_PROPS, obj, tmpDTSW, false, false);
                if (tmpDDPT != null && tmpDDPTSW != null)
                    sysconst.DATA_DEF_PROPS = tmpDDPTSW;
            }
            else
            {
                if (tmpDDPT != null)
                    sysconst.DATA_DEF_PROPS = tmpDDPT;
            }

            // The update also fails when an SW datatype is named but its properties could not be
            // built.
            if (tmpDDPT == null || (!String.IsNullOrEmpty(obj.SwDatatype) && tmpDDPTSW == null) || sysconst.DATA_DEF_PROPS == null)
            {
                append_to_log(true, "Failed.");
                append_to_log(true, tmpErrStr);
                tmpErrStr = "";
                return;
            }

            mo_sysCon.UTM = Manager_Helper_Common.NOW();
            // UBY points at the predefined user whose VT equals the operating-system user name.
            // The loop does not break, so with duplicate matches the last one wins; with no match,
            // UBY keeps its old value.
            if (mo_base.MO_PREDEFS.MO_USER != null)
            {                
                foreach (var mo_user in mo_base.MO_PREDEFS.MO_USER)
                {
                    if (mo_user.VT == System.Environment.UserName)
                    {
                        mo_sysCon.UBY = new DDX_REF_T();
                        mo_sysCon.UBY.ID_REF = mo_user.ID;
                    }
                }
            }

            // SW_DATATYPE is only rebuilt when an SW datatype is named; otherwise the previous one
            // stays on the entry.
            MFileObj tmpConv = Manager_Helper_ML.getMFileConv(elements, tmpDT.Conversion);
            mo_sysCon.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(tmpDDPT, mo_base, tmpConv?.Conv_Catalog);
            if (!String.IsNullOrEmpty(obj.SwDatatype))
            {
                tmpConv = Manager_Helper_ML.getMFileConv(elements, tmpDTSW.Conversion);
                mo_sysCon.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(tmpDDPTSW, mo_base, tmpConv?.Conv_Catalog);
            }

            mo_sysCon.LOWER_LIMITSpecified = true;
            mo_sysCon.LOWER_LIMIT = sysconst.DATA_DEF_PROPS.LOWER_LIMIT;
            mo_sysCon.UPPER_LIMITSpecified = true;
            mo_sysCon.UPPER_LIMIT = sysconst.DATA_DEF_PROPS.UPPER_LIMIT;

            updateMO_CONTAINER(mo_sysConsID, obj.ContainerRefs, obj.Ignore_For_Adds);
            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);
            tmpErrStr = "";
        }

        /// <summary>
        /// Builds one MFileObj from a constant. It is added to elements, or to its parent struct
        /// instance when the ID is a struct member, and skipped when container or datatype
        /// information is missing.
        /// </summary>
        private void readingSysconst(SYSTEMCONST_T sysconst)
        {
            // Sets the isStructMember field that every branch below relies on: true when the ID is
            // a key in _SIElementList.
            IsElementStructMember(sysconst.ID);

            append_to_log(false, "Processing '" + ((isStructMember) ? sysconst.ID.Replace("DD.CD.","") : sysconst.SHORT_NAME.Value) + "'...", WriteMode.legacy);

            tmpErrStr = "";

            MFileObj elem = new MFileObj(elements);

            elem.Name = Manager_Helper_DDX.getDOName(sysconst);

            // The "En" long name is preferred; when it is empty, the "oN" entry, which holds the
            // name, is used.
            String tmpStr1 = Manager_Helper_DDX.getTiValue(sysconst.LONG_NAME, "En");
            elem.longName = String.IsNullOrEmpty(tmpStr1) ? Manager_Helper_DDX.getTiValue(sysconst.LONG_NAME, "oN") : tmpStr1;
            elem.Description = Manager_Helper_DDX.getTiValue(sysconst.DESC, "En");
            elem.TypeOfObject = ObjType.consta;

            elem.ArrayProps = get_ArrayProps_fromDDX(null,null,null);

            // Values are taken from the properties' VALUES_PHYS whenever that node exists, even if
            // it is empty; only otherwise are the constant's own values used. Values and
            // Reference_Values then refer to the same list object.
            if (sysconst.DATA_DEF_PROPS!=null && sysconst.DATA_DEF_PROPS.VALUES_PHYS != null)
            {
                if (sysconst.DATA_DEF_PROPS.VALUES_PHYS.Choice != null && sysconst.DATA_DEF_PROPS.VALUES_PHYS.Choice.Count > 0)
                {
                    elem.Reference_Values = sysconst.DATA_DEF_PROPS.VALUES_PHYS.Choice.ConvertAll(new Converter<object, double>(ValueObj2Double));
                    elem.Values = elem.Reference_Values;
                }
            }
            else
            if(sysconst.VALUES_PHYS !=null && sysconst.VALUES_PHYS.Choice != null && sysconst.VALUES_PHYS.Choice.Count > 0)
            {
                elem.Reference_Values =  sysconst.VALUES_PHYS.Choice.ConvertAll(new Converter<object, double>(ValueObj2Double));
                elem.Values = elem.Reference_Values;
            }

            // These holders stay null or empty when no management entry or struct instance is
            // found, so no datatype is created and metadata keeps its defaults.
            MO_DATA_DEF_PROPS_T tmpDTSW = null;
            MO_DATA_DEF_PROPS_T tmpDTSIM = null;
            String tmpStr = "";

            List<MO_CT_T> tmpCT = null;
            String tmpVer_Rev = "";
            String tmpRef_Status = "";
            String tmpCTM = null;
            DDX_REF_T tmpCBY = null;
            String tmpUTM = null;
            DDX_REF_T tmpUBY = null;


            if (isStructMember == false)
            {
                tmpStr = sysconst.ID.Replace("DD.CD.", "MO.CD.");
                MO_SYSTEMCONST_T tmpSysConst = searchMO_SYSTEMCONSTANT(tmpStr);
                
                if (tmpSysConst != null)
                {
                    if (tmpSysConst.SW_DATATYPE != null)
                        tmpDTSW = tmpSysConst.SW_DATATYPE;
                    if (tmpSysConst.SIM_DATATYPE != null)
                        tmpDTSIM = tmpSysConst.SIM_DATATYPE;

                    tmpCT = tmpSysConst.CT;
                    // For example, VER 1 and REV 0 give "1.0".
                    tmpVer_Rev = tmpSysConst.VER + "." + tmpSysConst.REV;
                    tmpRef_Status = tmpSysConst.STA.ID_REF;
                    tmpCTM = tmpSysConst.CTM;
                    tmpCBY = tmpSysConst.CBY;
                    tmpUTM = tmpSysConst.UTM;
                    tmpUBY = tmpSysConst.UBY;

                    // Missing limit flags fall back to getPhys_Limits, where element [0] is the
                    // minimum and [1] is the maximum.
                    elem.Phys_Min = (tmpSysConst.LOWER_LIMITSpecified) ? tmpSysConst.LOWER_LIMIT : getPhys_Limits(elem.SimDatatype_plain)[0];
                    elem.Phys_Max = (tmpSysConst.UPPER_LIMITSpecified) ? tmpSysConst.UPPER_LIMIT : getPhys_Limits(elem.SimDatatype_plain)[1];
                }
            }
            else
            {
                // IsElementStructMember has just confirmed the key exists. Its value names the
                // struct instance and is later used for the container lookup.
                tmpStr = _SIElementList.Find(keyVal => keyVal.Key == sysconst.ID).Value;

                MO_STRUCT_INSTANCE_T tmpSI = Manager_Helper_DDX.searchMO_STRUCTINSTANCE(mo_base, tmpStr);
                if (tmpSI != null)
                {
                    MO_STRUCT_TYPE_T tmpStrucT = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, tmpSI.STRUCT_TYPE.ID_REF);
                    // The member's datatype is looked up in the instance's struct type by element
                    // name; if it is not found, the element is skipped.
                    MO_DATATYPE_DEF_T tmpDtDef = Manager_Helper_DDX.getMO_SI_MemberDT(mo_base, tmpStrucT, elem.Name);

                    if (tmpDtDef == null)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Error, "['" + sysconst.ID.Replace("DD.CD.", "") + "'] Failed to set get DataType information!", "DataType information could not be found within StructType '" + tmpStrucT.SHORT_NAME.Value + "'!", "Element will be skipped.");
                        append_to_log(true, "Failed.", WriteMode.legacy);
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        return;
                    }
                    tmpDTSW = tmpDtDef.SW_DATA_DEF_PROPS;
                    tmpDTSIM = tmpDtDef.SIM_DATA_DEF_PROPS;

                    tmpCT = tmpSI.CT;
                    tmpVer_Rev = tmpSI.VER + "." + tmpSI.REV;
                    tmpRef_Status = tmpSI.STA.ID_REF;
                    tmpCTM = tmpSI.CTM;
                    tmpCBY = tmpSI.CBY;
                    tmpUTM = tmpSI.UTM;
                    tmpUBY = tmpSI.UBY;

                    // Struct members get zero limits. The ID without its prefix becomes
                    // RT_Member_FullName, which later locates the parent instance.
                    elem.Phys_Min = 0.0;
                    elem.Phys_Max = 0.0;
                    elem.RT_Member_FullName = sysconst.ID.Replace("DD.CD.", "");
                }
            }


            // The SW datatype is created first with the flag false, and its conversion's long name
            // is stored, or "" when that is null. A false result from CreateDataType leaves
            // without adding the element or logging a result here.
            if (tmpDTSW != null)
            {
                if (CreateDataType(elem, tmpDTSW, false) == false)
                    return;
                String convLongName = getConversion_ln(tmpDTSW.CONVERSION.ID_REF);

				elem.Compresseddatatype = convLongName != null?convLongName:"";
            }

            // The simulation datatype is created second and then read with the same properties;
            // either step returning false drops the element.
            if (tmpDTSIM != null)
            {
                if (CreateDataType(elem, tmpDTSIM, true) == false)
                    return;

                if (readingDataTypes(elem, tmpDTSIM, true) == false)
                    return;
            }

            // Creation and update time and user are only overwritten when the source entry has
            // them.
            elem.CustomTags = get_customtags(tmpCT);
            elem.Ver_Rev = tmpVer_Rev;
            elem.Status = get_predef_status(tmpRef_Status);
            if (tmpCTM != null)
                elem.CTM = tmpCTM;
            if (tmpCBY != null)
                elem.CBY = get_predef_user(tmpCBY.ID_REF);
            if (tmpUTM != null)
                elem.UTM = tmpUTM;
            if (tmpUBY != null)
                elem.UBY = get_predef_user(tmpUBY.ID_REF);

            // tmpStr is the management ID for a plain constant and the struct instance key for a
            // member.
            elem.Container_Name = getElementsRef(tmpStr);
            elem.ContainerRefs = getElemCntRef(tmpStr);

            // Ignore_For_Adds becomes true when any container name equals "VIT_IGNORE_FOR_ADDS" in
            // any case. With no names, the loop does not run and the flag keeps its default.
            foreach (String tmpElemName in elem.Container_Name)
            {
                if (tmpElemName.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                {
                    elem.Ignore_For_Adds = true;
                    break;
                }
                else
                    elem.Ignore_For_Adds = false;
            }

            // Elements are skipped when container refs are null or all three lists are empty.
            if (elem.ContainerRefs == null || (elem.ContainerRefs.defIn.Count == 0 && elem.ContainerRefs.locIn.Count == 0 && elem.ContainerRefs.refIn.Count == 0))
            {
                append_to_log(true, "Skipped. Element has no Container affiliation!", WriteMode.legacy);
                append_to_log(true, tmpErrStr, WriteMode.legacy);
                tmpErrStr = "";
                return;
            }

            // A member whose parent instance cannot be found by RT_Member_FullName is skipped
            // rather than added to elements.
            if (isStructMember)
            {
                MFileObj parent = Manager_Helper_Common.getMFileObj_StructInstance(elements, elem.RT_Member_FullName);
                if(parent != null)
                    parent.RT_Members.Add(elem);
                else
                {
                    append_to_log(true, "Skipped. Element has no Structure affiliation!", WriteMode.legacy);
                    append_to_log(true, tmpErrStr, WriteMode.legacy);
                    tmpErrStr = "";
                    return;
                }
            }
            else
                elements.Add(elem);

            append_to_log(true, "Ok.", WriteMode.legacy);
            append_to_log(true, tmpErrStr, WriteMode.legacy);
            tmpErrStr = "";
        }

        /// <summary>
        /// Joins four reference IDs with underscores: base "B", conversion "C", format "F" and unit
        /// "U" give "B_C_F_U". Null properties or any missing reference return the fixed marker
        /// string instead.
        /// </summary>
        private string CreateID(MO_DATA_DEF_PROPS_T dataDefProps)
        {
            if(dataDefProps != null)
            {
                if(dataDefProps.BASE_TYPE?.ID_REF != null)
                {
                    if(dataDefProps.CONVERSION?.ID_REF != null)
                    {
                        if(dataDefProps.DISPLAY_FORMAT?.ID_REF != null)
                        {
                            if(dataDefProps.UNIT?.ID_REF != null)
                            {
                                return dataDefProps.BASE_TYPE.ID_REF + "_" + dataDefProps.CONVERSION.ID_REF + "_" + dataDefProps.DISPLAY_FORMAT.ID_REF + "_" + dataDefProps.UNIT.ID_REF;
                            }
                        }
                    }
                }
            }
            return "INVALID_DATADEF_PROPS_ATTRIBUTS";
        }

        /// <summary>
        /// The field is reset first so a value from the previous element never carries over.
        /// </summary>
        private void IsElementStructMember(string id)
        {
            isStructMember = false;
            if(_SIElementList.Exists(keyVal => keyVal.Key ==  id))
                isStructMember = true;
        }

        /// <summary>
        /// Works like writingSysconst with the "DD.MEA." prefix. A non-empty do_id is used as the
        /// ID instead, and then no management entry is made; the datatype properties go to
        /// _RTDataTypeList. The isStructMember parameter hides the field and is only passed to
        /// setDataDef.
        /// </summary>
        private void writingVariable(MFileObj obj, string do_id, bool isStructMember=false)
        {
            tmpErrStr = "";

            if (dd_base.VARIABLE == null)
            {
                dd_base.VARIABLE = new List<VARIABLE_T>();
            }

            VARIABLE_T variable = new VARIABLE_T();

            variable.LONG_NAME = new List<LONG_NAME>();
            LONG_NAME ln = new LONG_NAME();
            ln.TI = "oN";
            ln.Value = obj.Name;
            variable.LONG_NAME.Add(ln);
            ln = new LONG_NAME();
            // Unlike constants, this second long name is always tagged "En".
            ln.TI = "En";
            ln.Value = obj.longName;
            variable.LONG_NAME.Add(ln);

            variable.SHORT_NAME = new SHORT_NAME();
            variable.SHORT_NAME.Value = obj.Name;

            variable.ID = String.IsNullOrEmpty(do_id) ? "DD.MEA." + obj.Name : do_id;
            obj.ID = variable.ID;

            MFileObj tmpDT;
            MFileObj tmpDTSW = null;

            DATA_DEF_PROPS_T tmpDTSIM = null;
            DATA_DEF_PROPS_T tmpDTSW_SIM = null;

            tmpDT = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SimDatatype);

            tmpDTSIM = setDataDef(String.IsNullOrEmpty(obj.SwDatatype) ? variable.DATA_DEF_PROPS : null, obj, tmpDT, true, isStructMember);

            if (!String.IsNullOrEmpty(obj.SwDatatype))
            {
                tmpDTSW = _pInfo ? obj : Manager_Helper_ML.getMFileDT(elements, obj.SwDatatype);

                tmpDTSW_SIM = setDataDef(variable.DATA_DEF_PROPS, obj, tmpDTSW, false, isStructMember);
                variable.DATA_DEF_PROPS = tmpDTSW_SIM;
            }
            else
            {
                variable.DATA_DEF_PROPS = tmpDTSIM;
            }

            if (tmpDTSIM == null || variable.DATA_DEF_PROPS == null)
            {
                append_to_log(true, "Failed.");
                append_to_log(true, tmpErrStr);
                tmpErrStr = "";
                return;
            }


            // The default is Normal and diag_idx gives Diag_Idx. IsWriteOnly is checked last, so
            // it overrides both.
            variable.EXT_TYPESpecified = true;
            variable.EXT_TYPE = EXT_VARIABLE_TYPE_T.Normal;

            if (obj.TypeOfObject == ObjType.diag_idx)
                variable.EXT_TYPE = EXT_VARIABLE_TYPE_T.Diag_Idx;

            if (obj.IsWriteOnly == true)
                variable.EXT_TYPE = EXT_VARIABLE_TYPE_T.WriteOnly;

            // Visibility is written only when obj.Visible has a value: true gives VISIBLE and
            // false gives INVISIBLE.
            if (obj.Visible != null)
            {
                variable.VISIBILITYSpecified = true;
                variable.VISIBILITY = (obj.Visible == null) ? VISIBILITY_T.UNDEFINED : ((bool)obj.Visible ? VISIBILITY_T.VISIBLE : VISIBILITY_T.INVISIBLE);
            }


            // Sizes are written only when a factor exceeds 1. For example, spalten_faktor 4 and
            // zeilen_faktor 3 give [4, 3], spalten_faktor 1 and zeilen_faktor 3 give [1, 3], and
            // spalten_faktor 5 and zeilen_faktor 1 give [5].
            if (obj.ArrayProps != null)
            {
                if (obj.ArrayProps.spalten_faktor>1 || obj.ArrayProps.zeilen_faktor>1)
                {
                    variable.ARRAY_PROPS = new ARRAY_PROPS_T();
                    variable.ARRAY_PROPS.ARRAYSIZE = new List<V_VF_T>();
                    V_VF_T tmpArrSize;
                    if (obj.ArrayProps.zeilen_faktor > 1)
                    {
                        tmpArrSize = new V_VF_T();
                        tmpArrSize.Choice = (Double)0;

                        if (obj.ArrayProps.spalten_faktor > 1)
                            tmpArrSize.Choice = (Double)obj.ArrayProps.spalten_faktor;
                        else
                            tmpArrSize.Choice = (Double)1;
                        variable.ARRAY_PROPS.ARRAYSIZE.Add(tmpArrSize);
                        tmpArrSize = new V_VF_T();
                        tmpArrSize.Choice = (Double)0;
                        tmpArrSize.Choice = (Double)obj.ArrayProps.zeilen_faktor;
                        variable.ARRAY_PROPS.ARRAYSIZE.Add(tmpArrSize);
                    }
                    else
                        if (obj.ArrayProps.spalten_faktor > 1)
                    {
                        tmpArrSize = new V_VF_T();
                        tmpArrSize.Choice = (Double)0;
                        tmpArrSize.Choice = (Double)obj.ArrayProps.spalten_faktor;
                        variable.ARRAY_PROPS.ARRAYSIZE.Add(tmpArrSize);
                    }
                }
            }

            // obj.Values must be non-null here. The converted list replaces the empty one created
            // just before.
            if (ignore_Inits == false && obj.Values.Count > 0)
            {
                variable.DATA_DEF_PROPS.VALUES_PHYS = new VALUES_PHYS_T();
                variable.DATA_DEF_PROPS.VALUES_PHYS.Choice = new List<object>();
                variable.DATA_DEF_PROPS.VALUES_PHYS.Choice= obj.Values.ConvertAll(new Converter<Double, object>(ValueDouble2Obj));
            }


            // Without a do_id, a full management entry "MO.MEA." plus the name is made, as for
            // constants, but no limits are set on it.
            if (String.IsNullOrEmpty(do_id))
            {
                if (mo_base.MO_VARIABLE == null)
                {
                    mo_base.MO_VARIABLE = new List<MO_VARIABLE_T>();
                }

                MO_VARIABLE_T mo_variable = new MO_VARIABLE_T();

                mo_variable.ID = "MO.MEA." + obj.Name;

                mo_variable.STA = new DDX_REF_T();
                mo_variable.STA.ID_REF = mo_base.MO_PREDEFS.MO_STATUS[0].ID;
                mo_variable.VER = 1;
                mo_variable.REV = 0;
                mo_variable.CTM = Manager_Helper_Common.NOW();
                mo_variable.UTM = Manager_Helper_Common.NOW();


                MFileObj tmpConv = Manager_Helper_ML.getMFileConv(elements, tmpDT.Conversion);
                mo_variable.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(tmpDTSIM, mo_base, tmpConv?.Conv_Catalog);

                if (!String.IsNullOrEmpty(obj.SwDatatype))
                {
                    tmpConv = Manager_Helper_ML.getMFileConv(elements, tmpDTSW.Conversion);
                    mo_variable.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(tmpDTSW_SIM, mo_base, tmpConv?.Conv_Catalog);
                }

                mo_base.MO_VARIABLE.Add(mo_variable);

                updateMO_CONTAINER("MO.MEA." + obj.Name, obj.ContainerRefs, obj.Ignore_For_Adds);
            }
            else
            {
                // Two entries keyed by the variable ID are recorded, tagged "sim" and "sw". When
                // no SW datatype is named, tmpStruct_DDPT still holds the simulation properties,
                // so the "sw" entry repeats them.
                MFileObj tmpConv = Manager_Helper_ML.getMFileConv(elements, tmpDT.Conversion);
                MO_DATA_DEF_PROPS_T tmpStruct_DDPT = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(tmpDTSIM, mo_base, tmpConv?.Conv_Catalog);
                _RTDataTypeList.Add(new KeyValuePair()
                {
                    key = variable.ID,
                    moDataDefProps = tmpStruct_DDPT,
                    value2 = "sim"
                });

                if (!String.IsNullOrEmpty(obj.SwDatatype))
                {
                    tmpConv = Manager_Helper_ML.getMFileConv(elements, tmpDTSW.Conversion);
                    tmpStruct_DDPT = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(tmpDTSW_SIM, mo_base, tmpConv?.Conv_Catalog);
                }
                _RTDataTypeList.Add(new KeyValuePair()
                {
                    key = variable.ID,
                    moDataDefProps = tmpStruct_DDPT,
                    value2 = "sw"
                });
            }
                
            // The dictionary entry is added in both branches, after the management-side
            // bookkeeping.
            dd_base.VARIABLE.Add(variable);

            append_to_log(true, "Ok.");
            append_to_log(true, tmpErrStr);
            tmpErrStr = "";
        }

        
    }
}
