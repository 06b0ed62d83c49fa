/*
 * Answers name and ID lookups over the dd_base data dictionary (units, time periods, conversion
 * methods, calibration axes and parameters) and keeps container membership lists in mo_base up to
 * date. Each lookup scans its list linearly and returns the first match's ID or long name, or null
 * when nothing matches. On the container side, updateMO_CONTAINER splits a CntRefs into defined,
 * local and referenced container names and passes each one to updateMO_CONTAINER_Helper. That
 * helper finds or creates the container, drops the element's earlier classification through
 * remObjCl and adds the element under OUTPUT, LOCAL or INPUT. The flags normal_container_exists
 * and ignore_container_exists remember earlier searches, so later calls skip them.
 */
using MELRELOR;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    partial class DDXmScriptMan
    {
        /// <summary>
        /// Returns the long name of the first conversion whose first scale holds rational
        /// coefficients matching num and den, or null. When both lists are given, every stored
        /// coefficient must equal the caller's value at the same index. When num or den is null,
        /// the method looks for the identity conversion instead: numerator 0,1 and denominator 1,0,
        /// followed only by zeros.
        /// </summary>
        private String get_num_conversion_ln(List<double>num, List<double>den)
        {
            foreach (ASAM_COMPU_METHOD conv in this.dd_base.ASAM_COMPU_METHOD)
            {
                // Both flags start true for each conversion and are cleared at the first
                // coefficient that differs.
                bool bn = true;
                bool bd = true;
                // Conversions whose physical-to-internal part is missing or is not a scales choice
                // are skipped.
                if (conv.ASAM_COMPU_PHYS_TO_INTERNAL != null && conv.ASAM_COMPU_PHYS_TO_INTERNAL.Choice != null && conv.ASAM_COMPU_PHYS_TO_INTERNAL.Choice is ASAM_COMPU_SCALES)
                {
                    ASAM_COMPU_SCALES scales = conv.ASAM_COMPU_PHYS_TO_INTERNAL.Choice as ASAM_COMPU_SCALES;
                    // Only the first scale is inspected; any further scales of the conversion are
                    // ignored.
                    if (scales.ASAM_COMPU_SCALE != null && scales.ASAM_COMPU_SCALE[0].Choice != null && scales.ASAM_COMPU_SCALE[0].Choice is ASAM_COMPU_RATIONAL_COEFFS)
                    {
                        ASAM_COMPU_RATIONAL_COEFFS neu_den = scales.ASAM_COMPU_SCALE[0].Choice as ASAM_COMPU_RATIONAL_COEFFS;
                        if (neu_den.ASAM_COMPU_NUMERATOR != null && neu_den.ASAM_COMPU_DENOMINATOR != null && neu_den.ASAM_COMPU_NUMERATOR.V != null && neu_den.ASAM_COMPU_DENOMINATOR.V != null)
                        {
                            List<double> num_array = neu_den.ASAM_COMPU_NUMERATOR.V;
                            List<double> den_array = neu_den.ASAM_COMPU_DENOMINATOR.V;
                            if (num != null && den != null)
                            {

                                // The stored array drives the loop, so extra trailing entries in
                                // num are ignored. Stored 2,0.5 against num 2,0.5,7 still matches.
                                // Against num 2 it fails, because index 1 reaches num.Count.
                                for (int i = 0; i < num_array.Count; i++)
                                {
                                    if (i >= num.Count || num_array[i] != num[i])
                                    {
                                        bn = false;
                                        break;
                                    }
                                }
                                // The denominator is compared only once the numerator has matched.
                                if (bn)
                                {
                                    for (int i = 0; i < den_array.Count; i++)
                                    {
                                        if (den_array[i] != den[i])
                                        {
                                            bd = false;
                                            break;
                                        }
                                    }
                                }
                                // A mismatch in either part moves on to the next conversion.
                                if (!(bn & bd))
                                    continue;
                                return conv.LONG_NAME.Value;
                            }
                            else if (num_array[0] == 0 && num_array[1] == 1 && den_array[0] == 1 && den_array[1] == 0)
                            {
                                // Coefficients from index 2 on must all be zero. For example,
                                // numerator 0,1,0 with denominator 1,0,0,0 counts as identity.
                                for (int i = 2; i < num_array.Count; i++)
                                {
                                    if (num_array[i] != 0)
                                    {
                                        bn = false;
                                        break;
                                    }
                                }
                                if (bn)
                                {
                                    for (int i = 2; i < den_array.Count; i++)
                                    {
                                        if (den_array[i] != 0)
                                        {
                                            bd = false;
                                            break;
                                        }
                                    }
                                }
                                if (bn & bd)
                                {
                                    return conv.LONG_NAME.Value;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a two-element list holding the minimum and maximum of the named base type. The
        /// name is compared after lowering its case, so "UInt8" and "uint8" give the same range. A
        /// null name throws NullReferenceException at ToLower.
        /// </summary>
        private List<double> getPhys_Limits(string basetype)
        {
            basetype = basetype.ToLower();
            Double min, max;

            List<double> minMax = new List<double>();
            switch (basetype)
            {
                case "boolean":
                    min = 0;
                    max = 1;
                    break;
                case "int8":
                    // Integer division gives Byte.MaxValue / 2 = 255 / 2 = 127, so int8 spans -128
                    // to 127. The int16 case works the same way with 65535 / 2 = 32767.
                    min = -(Byte.MaxValue / 2) - 1;
                    max = (Byte.MaxValue / 2);
                    break;
                case "uint8":
                    min = 0;
                    max = Byte.MaxValue;
                    break;
                case "int16":
                    min = -(UInt16.MaxValue / 2) - 1;
                    max = (UInt16.MaxValue / 2);
                    break;
                case "uint16":
                    min = 0;
                    max = UInt16.MaxValue;
                    break;
                case "int32":
                    min = Int32.MinValue;
                    max = Int32.MaxValue;
                    break;
                case "uint32":
                    min = 0;
                    max = UInt32.MaxValue;
                    break;
                // The single-precision limits are widened to double; this does not change their
                // values.
                case "single":
                    min = Single.MinValue;
                    max = Single.MaxValue;
                    break;
                case "int64":
                    // Dividing by 2.0 makes this floating-point arithmetic. Both bounds come out
                    // near 9.22e18 as doubles rather than as exact integers.
                    min = -(UInt64.MaxValue / 2.0) - 1;
                    max = (UInt64.MaxValue / 2.0);
                    break;
                case "uint64":
                    min = (UInt64.MinValue);
                    max = UInt64.MaxValue;
                    break;
                case "double":
                    min = Double.MinValue;
                    max = Double.MaxValue;
                    break;
                // Any name not listed above gives 0 and 0, so that pair also stands for an
                // unrecognized name.
                default:
                    min = 0;
                    max = 0;
                    break;
            }
            minMax.Add(min);
            minMax.Add(max);
            return minMax;
        }

        /// <summary>
        /// Maps a unit long name to its unit ID with an exact, case-sensitive comparison. The first
        /// match wins and null means no match. getUnit_ln below does the reverse mapping.
        /// </summary>
        private String getUnit_Ref(String LN)
        {
            foreach (ASAM_UNIT unit in this.dd_base.ASAM_UNIT)
            {
                if (unit.LONG_NAME.Value == LN)
                {
                    return unit.ID;
                }
            }
            return null;
        }

        private String getUnit_ln(String Ref)
        {
            foreach (ASAM_UNIT unit in this.dd_base.ASAM_UNIT)
            {
                if (unit.ID == Ref)
                {
                    return unit.LONG_NAME.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// A time period can carry several long names, and matching any one of them returns that
        /// period's ID. A null TIME_PERIOD list gives null instead of an exception.
        /// </summary>
        private String getTimePerio_Ref(String LN)
        {
            if (this.dd_base.TIME_PERIOD == null)
            {
                return null;
            }

            foreach (TIME_PERIOD_T time_p in this.dd_base.TIME_PERIOD)
            {
                foreach (LONG_NAME ln in time_p.LONG_NAME)
                {
                    if (ln.Value == LN)
                    {
                        return time_p.ID;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Conversions with a null LONG_NAME are passed over even when their ID matches, so the
        /// search goes on and may end in null.
        /// </summary>
        private String getConversion_ln(String Ref)
        {
            foreach (ASAM_COMPU_METHOD conv in this.dd_base.ASAM_COMPU_METHOD)
            {
                if (conv.ID == Ref && conv.LONG_NAME != null)
                {
                    return conv.LONG_NAME.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// For the axis with the given ID, returns the first long name whose TI is null or "oN". If
        /// that axis has no such name, the search moves on to any other axis with the same ID and
        /// finally returns null.
        /// </summary>
        private String getAxis_ln(String ax_ref)
        {
            foreach (CALAXIS_T axis in this.dd_base.CALAXIS)
            {
                if (axis.ID == ax_ref)
                {
                    foreach (LONG_NAME ln in axis.LONG_NAME)
                    {
                        if (ln.TI == null || ln.TI == "oN")
                        {
                            return ln.Value;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reports at which positions the given axis is used as a grouped axis across all curve,
        /// map and cuboid parameters. Index 0 sets x, 1 sets y and 2 sets z. Higher indexes are
        /// ignored.
        /// </summary>
        private String getAxis_RefType(String ID)
        {
            bool ax = false;
            bool ay = false;
            bool az = false;

            foreach (CALPRM_T cal in this.dd_base.CALPRM)
            {
                // Parameters of any other category never contribute a position.
                if (cal.CATEGORY == CALPRM_CATEGORY_T.CURVE || cal.CATEGORY == CALPRM_CATEGORY_T.MAP || cal.CATEGORY == CALPRM_CATEGORY_T.CUBOID)
                {
                    if (cal.AXIS_SET != null)
                    {
                        for (int i = 0; i < cal.AXIS_SET.AXIS.Count; i++)
                        {
                            // Only grouped axis choices carry a CALAXIS_REF; other axis kinds are
                            // not compared.
                            if (cal.AXIS_SET.AXIS[i].Choice is AXIS_GROUPED_T)
                            {
                                if ((cal.AXIS_SET.AXIS[i].Choice as AXIS_GROUPED_T).CALAXIS_REF.ID_REF == ID)
                                {
                                    if (i == 0)
                                        ax = true;
                                    if (i == 1)
                                        ay = true;
                                    if (i == 2)
                                        az = true;
                                }
                            }
                        }
                    }
                }
            }
            // If the axis is index 0 in one map and index 1 in another, the result is "x_y_axis".
            // If it is never referenced, the result is the empty string.
            return (ax ? "x_" : "") + (ay ? "y_" : "") + (az ? "z_" : "") + ((ax || ay || az) ? "axis" : "");
        }

        /// <summary>
        /// Removes the first axis in ddx_base's data dictionary that has a null- or "oN"-tagged
        /// long name equal to ax_name. Returns true if it removed one and false otherwise.
        /// </summary>
        private Boolean delAxisIndi(String ax_name)
        {
            foreach (CALAXIS_T axis in this.ddx_base.SYSTEM.DATA_DICTIONARY.CALAXIS)
            {
                foreach (LONG_NAME ln in axis.LONG_NAME)
                {
                    if (ln.TI == null || ln.TI == "oN")
                    {
                        if (ln.Value == ax_name)
                        {
                            // The method returns straight after Remove; continuing the foreach
                            // over the changed list would throw InvalidOperationException.
                            this.ddx_base.SYSTEM.DATA_DICTIONARY.CALAXIS.Remove(axis);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Makes sure the mo_base model has at least one ordinary container. When ignore_for_adds
        /// is set, it also lists obj_id in the OUTPUT of the "VIT_Ignore_for_ADDS" container. It
        /// then checks every container for an "en"-tagged long name and description, and gives any
        /// container without DESC a single empty entry.
        /// </summary>
        private void updateCONTAINER(String obj_id, Boolean ignore_for_adds)
        {
            Boolean ok_flag;
            // Any container other than the ignore container counts as ordinary. Once
            // normal_container_exists is true, later calls skip this whole block.
            if (this.normal_container_exists == false)
            {
                if (this.mo_base.MO_CONTAINER != null)
                {
                    foreach (MO_CONTAINER_T cont in this.mo_base.MO_CONTAINER)
                    {
                        if (cont.ID != "MO.CO.VIT_Ignore_for_ADDS")
                        {
                            this.normal_container_exists = true;
                            break;
                        }
                    }
                }
                else
                {
                    // A null container list is replaced with an empty one so that the foreach and
                    // Add calls further down do not fail.
                    this.mo_base.MO_CONTAINER = new List<MO_CONTAINER_T>();
                }
                // The flag is not set here. The next call finds "ADDOfflineContainer" in its own
                // search and sets the flag then.
                if (this.normal_container_exists == false)
                {
                    MO_CONTAINER_T new_cont = new MO_CONTAINER_T();
                    new_cont.SHORT_NAME = new SHORT_NAME();
                    new_cont.SHORT_NAME.Value = "ADDOfflineContainer";
                    new_cont.LONG_NAME = new List<LONG_NAME>();
                    new_cont.LONG_NAME.Add(new LONG_NAME());
                    new_cont.LONG_NAME[0].TI = "oN";
                    new_cont.LONG_NAME[0].Value = new_cont.SHORT_NAME.Value;
                    new_cont.LONG_NAME.Add(new LONG_NAME());
                    new_cont.DESC = new List<DESC>();
                    new_cont.DESC.Add(new DESC());
                    new_cont.DESC[0].TI = null;
                    new_cont.DESC[0].Value = "";

                    new_cont.ID = "MO.CO." + new_cont.SHORT_NAME.Value;
                    new_cont.VER = 1;
                    new_cont.REV = 0;
                    new_cont.CTM = Manager_Helper_Common.NOW();
                    new_cont.CBY = new DDX_REF_T();
                    // MO_PREDEFS.MO_USER must hold at least one user; reading index 0 of an empty
                    // list throws ArgumentOutOfRangeException.
                    new_cont.CBY.ID_REF = this.mo_base.MO_PREDEFS.MO_USER[0].ID;
                    new_cont.UTM = Manager_Helper_Common.NOW();
                    new_cont.UBY = new DDX_REF_T();
                    new_cont.UBY.ID_REF = this.mo_base.MO_PREDEFS.MO_USER[0].ID;
                    this.mo_base.MO_CONTAINER.Add(new_cont);

                }
            }

            if (ignore_for_adds)
            {
                // IDs that do not contain "MO." return at this point, which also skips the final
                // pass over containers.
                if (!obj_id.Contains("MO."))
                    return;
                // The search runs only until ignore_container_exists has been set once.
                if (ignore_container_exists == false)
                {
                    foreach (MO_CONTAINER_T cont in this.mo_base.MO_CONTAINER)
                    {
                        if (cont.ID == "MO.CO.VIT_Ignore_for_ADDS")
                        {
                            this.ignore_container_exists = true;
                            break;
                        }
                    }
                }
                if (ignore_container_exists == false)
                {
                    // The new ignore container gets status MO_STATUS[0] and is added to the
                    // container list held by mo_fcnCnt.
                    MO_CONTAINER_T new_cont = new MO_CONTAINER_T();
                    new_cont.ID = "MO.CO.VIT_Ignore_for_ADDS";
                    new_cont.SHORT_NAME = new SHORT_NAME();
                    new_cont.SHORT_NAME.Value = "VIT_Ignore_for_ADDS";
                    new_cont.LONG_NAME = new List<LONG_NAME>();
                    LONG_NAME en = new LONG_NAME();
                    en.Value = "VIT_Ignore_for_ADDS";
                    en.TI = "oN";
                    new_cont.LONG_NAME.Add(en);
                    new_cont.LONG_NAME.Add(new LONG_NAME());
                    new_cont.LONG_NAME[1].TI = "En";
                    new_cont.LONG_NAME[1].Value = "";
                    new_cont.DESC = new List<DESC>();
                    new_cont.DESC.Add(new DESC());
                    new_cont.DESC[0].TI = null;
                    new_cont.DESC[0].Value = "";
                    new_cont.STA = new DDX_REF_T();
                    new_cont.STA.ID_REF = this.mo_base.MO_PREDEFS.MO_STATUS[0].ID;
                    new_cont.VER = 1;
                    new_cont.REV = 0;
                    new_cont.CTM = Manager_Helper_Common.NOW();
                    new_cont.CBY = new DDX_REF_T();
                    new_cont.CBY.ID_REF = this.mo_base.MO_PREDEFS.MO_USER[0].ID;
                    new_cont.UTM = Manager_Helper_Common.NOW();
                    new_cont.UBY = new DDX_REF_T();
                    new_cont.UBY.ID_REF = this.mo_base.MO_PREDEFS.MO_USER[0].ID;
                    this.mo_fcnCnt.MO_CONTAINER.Add(new_cont);
                }
                // The ignore container is taken from index 0 when its name matches; otherwise it is
                // looked up by name in the container list.
                MO_CONTAINER_T ignore_conn = this.mo_base.MO_CONTAINER[0];
                // The name comparison ignores case. If no container matches, First throws
                // InvalidOperationException. Reading index 0 also requires a non-empty container
                // list.
                if (ignore_conn.SHORT_NAME.Value.ToUpper() != "VIT_IGNORE_FOR_ADDS")
                {
                    ignore_conn = this.mo_base.MO_CONTAINER.First(c => c.SHORT_NAME != null && c.SHORT_NAME.Value != null && c.SHORT_NAME.Value.ToUpper() == "VIT_IGNORE_FOR_ADDS");
                }
                // The update time is refreshed on every addition to the container.
                ignore_conn.UTM = Manager_Helper_Common.NOW();
                if (ignore_conn.OUTPUT == null)
                {
                    ignore_conn.OUTPUT = new List<MO_CNT_ELEM_REF_T>();
                }
                // Existing OUTPUT entries are not checked, so calling twice with the same ID lists
                // that ID twice.
                MO_CNT_ELEM_REF_T new_obj = new MO_CNT_ELEM_REF_T();
                new_obj.ID_REF = obj_id;
                ignore_conn.OUTPUT.Add(new_obj);

            }

            // Final pass over all containers. The "en" test is case-insensitive, and every
            // container must have a non-null LONG_NAME list.
            ok_flag = false;
            foreach (MO_CONTAINER_T cont in this.mo_base.MO_CONTAINER)
            {
                for (int i = 0; i < cont.LONG_NAME.Count; i++)
                {
                    if (cont.LONG_NAME[i].TI != null && cont.LONG_NAME[i].TI.ToLower() == "en")
                    {
                        ok_flag = true;
                    }
                }
                if (!ok_flag)
                {
                    LONG_NAME lb = new LONG_NAME();
                    lb.TI = "En";
                    lb.Value = "";
                }
                // ok_flag is reset so that the DESC check does not inherit the result of the
                // long-name check.
                ok_flag = false;
                if (cont.DESC != null)
                {
                    for (int i = 0; i < cont.DESC.Count; i++)
                    {
                        if (cont.DESC[i].TI != null && cont.DESC[i].TI.ToLower() == "en")
                        {
                            ok_flag = true;
                        }
                    }
                    if (!ok_flag)
                    {
                        DESC dsc = new DESC();
                        dsc.TI = null;
                        dsc.Value = "";
                    }
                    ok_flag = false;
                }
                else
                {
                    // A container with no DESC list gets one entry with a null TI and an empty
                    // value.
                    cont.DESC = new List<DESC>();
                    cont.DESC.Add(new DESC());
                    cont.DESC[0].TI = null;
                    cont.DESC[0].Value = "";
                }
            }
        }

        /// <summary>
        /// Files an element into the containers named in cntRef. Names in defIn are filed as
        /// OUTPUT, then locIn as LOCAL, then refIn as INPUT, in that order. When not in legacy
        /// mode, the helper replaces an earlier classification in the same container, so a
        /// container named in several lists ends with the last one processed.
        /// </summary>
        private void updateMO_CONTAINER(String mo_objID, CntRefs cntRef, Boolean ignore)
        {
            Boolean go_in = false;
            Boolean go_local = false;
            Boolean go_out = false;
            if (cntRef == null)
            {
                // With no container data and no ignore request, the element loses its current
                // classification, a warning is logged and nothing else is done.
                if (!ignore)
                {
                    // The result is read as an array of ObjClass, index within that class's list,
                    // and owning container.
                    Object[] iDN_CNT = this.getClassification(mo_objID, null);
                    if (((ObjClass)iDN_CNT[0]) != ObjClass.UNDEFINED)
                    {
                        remObjCl(((ObjClass)iDN_CNT[0]), (int)iDN_CNT[1], ((MO_CONTAINER_T)iDN_CNT[2]));
                    }

                    // The text after the first '.' at or after position 3 names the element. For
                    // "MO.XY.Name", IndexOf gives 5 and the name is "Name".
                    logTXT(_txtSwitch.Warning, "['" + mo_objID.Substring(mo_objID.IndexOf(".", 3) + 1) + "'] Element has no Container affiliation!", "Struct items 'defined_in_cnt', 'local_in_cnt' and 'referenced_in_cnt' are not set!",  "Stand-alone element will be created.");
                    return;
                }
                else
                {
                    // With ignore set and no container data, the element is filed only as local in
                    // the ignore container.
                    cntRef = new CntRefs();
                    cntRef.locIn.Add("VIT_Ignore_for_ADDS");
                }
            }
            if (cntRef.defIn.Count > 0)
            {
                go_out = true;
            }
            if (cntRef.locIn.Count > 0)
            {
                go_local = true;
            }
            if (cntRef.refIn.Count > 0)
            {
                go_in = true;
            }

            if (go_out)
            {
                foreach (String cnt_ref in cntRef.defIn)
                {
                    updateMO_CONTAINER_Helper(cnt_ref, mo_objID, ignore, ObjClass.OUTPUT);
                }
            }
            if (go_local)
            {
                foreach (String cnt_ref in cntRef.locIn)
                {
                    updateMO_CONTAINER_Helper(cnt_ref, mo_objID, ignore, ObjClass.LOCAL);
                }
            }
            if (go_in)
            {
                foreach (String cnt_ref in cntRef.refIn)
                {
                    updateMO_CONTAINER_Helper(cnt_ref, mo_objID, ignore, ObjClass.INPUT);
                }
            }
        }

        /// <summary>
        /// Removes the entry at objIDX from the INPUT, OUTPUT or LOCAL list of objCnt, chosen by
        /// oC. UNDEFINED or any other value leaves the container unchanged. The index must be valid
        /// for the list it selects.
        /// </summary>
        private void remObjCl(ObjClass oC, int objIDX, MO_CONTAINER_T objCnt)
        {
            switch(oC)
            {
                case ObjClass.INPUT:
                    objCnt.INPUT.RemoveAt(objIDX);
                    break;
                case ObjClass.OUTPUT:
                    objCnt.OUTPUT.RemoveAt(objIDX);
                    break;
                case ObjClass.LOCAL:
                    objCnt.LOCAL.RemoveAt(objIDX);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes the first LOCAL entry with this ID found in any container and then stops.
        /// Containers without a LOCAL list are skipped.
        /// </summary>
        private void remObjCl(String id)
        {
            if (this.mo_base.MO_CONTAINER == null)
                return;

            foreach (MO_CONTAINER_T cnt in this.mo_base.MO_CONTAINER)
            {
                if (cnt.LOCAL == null)
                    continue;
                foreach (MO_CNT_ELEM_REF_T lcl in cnt.LOCAL)
                {
                    // Returning right after Remove keeps the foreach from continuing over the list
                    // it has just changed.
                    if (lcl.ID_REF == id)
                        if (cnt.LOCAL.Remove(lcl))
                            return;

                }
            }

        }

        /// <summary>
        /// refStr is split on spaces. Two parts are passed to searchMO_CNT as a pair and one part
        /// is passed whole. Three or more parts leave connected null, which leads to a new
        /// container named after the first part.
        /// </summary>
        private void updateMO_CONTAINER_Helper(String refStr, String mo_objID, Boolean ignore, ObjClass oC)
        {
            MO_CNT_ELEM_REF_T iDN;
            MO_CONTAINER_T connected = null;
            MO_CONTAINER_T not_conn = null;
            String[] ref2 = refStr.Split(new Char[] { ' ' });
            if (ref2.Length == 2)
            {
                connected = this.searchMO_CNT(ref2[0], ref2[1]);
            }
            else if (ref2.Length == 1)
            {
                connected = this.searchMO_CNT(refStr);
            }
            MO_CONTAINER_T container_ignore_for_adds = this.searchMO_CNT("VIT_Ignore_for_ADDS");
            // The update branch runs for an existing target container when ignore is off, or for
            // an existing ignore container when ignore is on. Every other case creates a new
            // container below.
            if ((connected != null && !ignore) || (container_ignore_for_adds != null & ignore))
            {
                MO_CONTAINER_T con = null;
                
                if (connected != null && !ignore)
                {
                    con = connected;
                }
                else
                {
                    con = container_ignore_for_adds;
                    // Elements filed under the ignore container are always classified LOCAL,
                    // whatever oC the caller passed.
                    oC = ObjClass.LOCAL;
                }
                // In legacy mode, membership is reconciled across all containers through
                // getAllClassification rather than only within con.
                if (legacyExp)
                {
                    if (ignore)
                    {
                        // Every classification outside containers whose ID starts with
                        // "MO.CO.VIT_IGNORE_FOR_ADDS" is removed; this prefix test ignores case.
                        foreach (Object[] iDNtmp in this.getAllClassification(mo_objID))
                        {
                            if (!(((iDNtmp[2]) as MO_CONTAINER_T).ID.ToUpper().StartsWith("MO.CO.VIT_IGNORE_FOR_ADDS")))
                                remObjCl((ObjClass)iDNtmp[0], (int)iDNtmp[1], (iDNtmp[2]) as MO_CONTAINER_T);

                        }
                        // The element is filed as LOCAL in the ignore container only when no
                        // classification is left anywhere.
                        if (this.getAllClassification(mo_objID).Count == 0)
                        {
                            MO_CONTAINER_T ignore_conn = this.searchMO_CNT("VIT_Ignore_for_ADDS");
                            if (ignore_conn != null)
                            {
                                if (ignore_conn.LOCAL == null)
                                {
                                    ignore_conn.LOCAL = new List<MO_CNT_ELEM_REF_T>();
                                }
                                MO_CNT_ELEM_REF_T new_elem = new MO_CNT_ELEM_REF_T();
                                new_elem.ID_REF = mo_objID;
                                ignore_conn.LOCAL.Add(new_elem);
                            }
                        }
                    }
                    else
                    {

                        // In this branch the element is taken out of the ignore container. Entries
                        // with an UNDEFINED class are left alone.
                        foreach (Object[] iDNtmp in this.getAllClassification(mo_objID))
                        {
                            if (((iDNtmp[2]) as MO_CONTAINER_T).ID.ToUpper().StartsWith("MO.CO.VIT_IGNORE_FOR_ADDS") &&
                                ((ObjClass)iDNtmp[0] != ObjClass.UNDEFINED))
                                remObjCl((ObjClass)iDNtmp[0], (int)iDNtmp[1], (iDNtmp[2]) as MO_CONTAINER_T);
                        }
                        // If nothing is left, the element becomes LOCAL in the first container of
                        // the list, not in con.
                        if (this.getAllClassification(mo_objID).Count == 0)
                        {
                            if (this.mo_base.MO_CONTAINER != null && this.mo_base.MO_CONTAINER.Count > 0)
                            {
                                if (this.mo_base.MO_CONTAINER[0].LOCAL == null)
                                {
                                    this.mo_base.MO_CONTAINER[0].LOCAL = new List<MO_CNT_ELEM_REF_T>();
                                }
                                MO_CNT_ELEM_REF_T new_elem = new MO_CNT_ELEM_REF_T();
                                new_elem.ID_REF = mo_objID;
                                this.mo_base.MO_CONTAINER[0].LOCAL.Add(new_elem);
                            }
                        }
                    }
                }
                else
                {
                    // Outside legacy mode, only the element's classification within con is
                    // considered. If it already has the requested class, nothing changes.
                    Object[] iDNcls = this.getClassification(mo_objID, con);
                    if (((ObjClass)iDNcls[0]) == oC)  //skip
                    {
                    }
                    else
                    {
                        // A different existing class is reported and Error_occured is set, but the
                        // new class still replaces the old one.
                        if (((ObjClass)iDNcls[0]) != ObjClass.UNDEFINED)
                        {
                            logTXT(_txtSwitch.Warning, "['" + con.ID.Replace("MO.CO.", "") + "'] Container element '" + mo_objID.Substring(mo_objID.IndexOf(".", 3) + 1) + "' already exist with classification '" + ((ObjClass)iDNcls[0]).ToString() + "'.", "No multiple classification setting allowed!", "Classification will be updated to '" + oC.ToString() + ".");
                            Error_occured = true;
                        }
                        iDN = new MO_CNT_ELEM_REF_T();
                        iDN.ID_REF = mo_objID;
                        // Removing before adding keeps at most one classification per element in
                        // con. For an UNDEFINED class, remObjCl does nothing.
                        remObjCl((ObjClass)iDNcls[0], (int)iDNcls[1], con);

                        switch (oC)
                        {
                            case ObjClass.INPUT:
                                if (con.INPUT == null)
                                {
                                    con.INPUT = new List<MO_CNT_ELEM_REF_T>();
                                }
                                con.INPUT.Add(iDN);
                                break;
                            case ObjClass.OUTPUT:
                                if (con.OUTPUT == null)
                                {
                                    con.OUTPUT = new List<MO_CNT_ELEM_REF_T>();
                                }
                                con.OUTPUT.Add(iDN);
                                break;
                            case ObjClass.LOCAL:
                                if (con.LOCAL == null)
                                {
                                    con.LOCAL = new List<MO_CNT_ELEM_REF_T>();
                                }
                                con.LOCAL.Add(iDN);
                                break;
                        }
                    }
                }
            }
            else
            {
                // No suitable container was found, so a new one is built. It is named after the
                // first part of refStr, or after the ignore container when ignore is set, in which
                // case the element is forced to LOCAL.
                String con_name = "";
                if (connected == null && !ignore)
                {
                    con_name = ref2[0];
                }
                else
                {
                    con_name = "VIT_Ignore_for_ADDS";
                    oC = ObjClass.LOCAL;
                }
                not_conn = new MO_CONTAINER_T();
                not_conn.ID = "MO.CO." + con_name;

                not_conn.LONG_NAME = new List<LONG_NAME>();
                not_conn.LONG_NAME.Add(new LONG_NAME());
                not_conn.LONG_NAME[0].TI = "oN";
                not_conn.LONG_NAME.Add(new LONG_NAME());
                not_conn.LONG_NAME[1].TI = "En";
                not_conn.SHORT_NAME = new SHORT_NAME();
                not_conn.LONG_NAME[0].Value = con_name;
                not_conn.LONG_NAME[1].Value = con_name;
                // The short name is con_name with every match of the reg pattern replaced by "_".
                // The long names keep con_name unchanged.
                not_conn.SHORT_NAME.Value = reg.Replace(con_name, "_");
                // Only the ignore container gets a description and a language tag on its short
                // name.
                if (con_name.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                {
                    DESC dsc = new DESC();
                    dsc.TI = null;
                    dsc.Value = "Special Container; Objects releated to this Container will not be synchronized!";
                    not_conn.DESC = new List<DESC>();
                    not_conn.DESC.Add(dsc);
                    not_conn.SHORT_NAME.TI = this._language;
                }
                not_conn.VAR = 1;
                not_conn.VER = 1;
                not_conn.REV = 0;
                not_conn.STA = new DDX_REF_T();
                // Needs at least one MO_STATUS entry in mo_fcnCnt's predefined items.
                not_conn.STA.ID_REF = this.mo_fcnCnt.MO_PREDEFS.MO_STATUS[0].ID;
                not_conn.CTM = Manager_Helper_Common.NOW();
                not_conn.UTM = Manager_Helper_Common.NOW();
                not_conn.CNT_SHORT_NAME = not_conn.SHORT_NAME.Value;

                iDN = new MO_CNT_ELEM_REF_T();
                iDN.ID_REF = mo_objID;
                // Only the list for oC is created. With UNDEFINED, the container is still added
                // but does not list the element.
                switch (oC)
                {
                    case ObjClass.INPUT:
                        not_conn.INPUT = new List<MO_CNT_ELEM_REF_T>();
                        not_conn.INPUT.Add(iDN);
                        break;
                    case ObjClass.OUTPUT:
                        not_conn.OUTPUT = new List<MO_CNT_ELEM_REF_T>();
                        not_conn.OUTPUT.Add(iDN);
                        break;
                    case ObjClass.LOCAL:
                        not_conn.LOCAL = new List<MO_CNT_ELEM_REF_T>();
                        not_conn.LOCAL.Add(iDN);
                        break;
                }
                // mo_base.MO_CONTAINER must already exist here; a null list would throw
                // NullReferenceException.
                this.mo_base.MO_CONTAINER.Add(not_conn);
            }
            // In project-based mode, the container used is also recorded in the first MO_PROJECT
            // entry. A linear scan keeps each container ID in that list at most once.
            if (this.projectBased && !ignore)
            {
                String con_ref = "";
                if (not_conn != null)
                {
                    con_ref = not_conn.ID;
                }
                else if (connected != null)
                {
                    con_ref = connected.ID;
                }
                else
                {
                    con_ref = container_ignore_for_adds.ID;
                }
                // MO_PROJECT must hold at least one project; only its CONTAINER list is created
                // when missing.
                if (this.mo_base.MO_PROJECT[0].CONTAINER == null)
                    this.mo_base.MO_PROJECT[0].CONTAINER = new List<DDX_REF_T>();
                Boolean alreadyListed = false;
                foreach (DDX_REF_T cnt in this.mo_base.MO_PROJECT[0].CONTAINER)
                {
                    if (cnt.ID_REF == con_ref)
                    {
                        alreadyListed = true;
                        break;
                    }
                }
                if (!alreadyListed)
                {
                    DDX_REF_T cnt = new DDX_REF_T();
                    cnt.ID_REF = con_ref;
                    this.mo_base.MO_PROJECT[0].CONTAINER.Add(cnt);
                }
            }
        }
    }
}
