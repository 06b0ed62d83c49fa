/*
 * Builds and updates the entries that script creation needs across the shared collections mo_base,
 * ddx_base, dd_base and sw_base: containers, base types, units, compu methods and MCD base types.
 * Most create methods make the target list first when it is null. They then fill a new object
 * whose ID is a fixed prefix plus a name cleaned with the shared regex reg, add it, and return the
 * ID. Units and base types exist as paired data-dictionary and model entries, linked by swapping
 * the "DD." and "MO." prefixes. Compu methods built from an MFileObj all go through
 * manipulateConversion, which parses Conv_Values according to Conv_Type. createASAM_COMPU_METHOD
 * adds the result only when parsing succeeds, while updateASAM_COMPU_METHOD finds an existing
 * entry and rewrites it in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELRELOR;
using System.Xml.Serialization;
using DCMReader;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    internal partial class DDXmScriptMan
    {
        /// <summary>
        /// This metod update the container for creation of script in tool.
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="cnt_id"></param>
        private void updateMO_CONTAINER(string obj_id, string cnt_id, bool ignore)
        {
            // Spaces are removed only for the lookup. A new container's ID and names below use
            // cnt_id as given, so "Name 1.2.3" is searched as "Name1.2.3" but stored with ID
            // "MO.CO.Name 1.2.3".
            string cnt_id_trim = cnt_id.Replace(" ", "");
            MO_CONTAINER_T mo_cp = searchMO_CNT(cnt_id_trim);
            if (mo_cp != null)
            {
                // An input reference to obj_id is added only when searchMO_CNT_ELEM returns true
                // for it. When the container is newly created instead, no input is added in this
                // call.
                if (searchMO_CNT_ELEM(obj_id, mo_cp))
                {
                    // INPUT is created on first use, so a container that has no inputs yet can
                    // still take references.
                    if (mo_cp.INPUT == null)
                    {
                        mo_cp.INPUT = new List<MO_CNT_ELEM_REF_T>();
                    }

                    MO_CNT_ELEM_REF_T mo_cp_ref = new MO_CNT_ELEM_REF_T();
                    mo_cp_ref.ID_REF = obj_id;
                    mo_cp.INPUT.Add(mo_cp_ref);
                }
            }
            else
            {
                MO_CONTAINER_T mo_cp_new = new MO_CONTAINER_T();
                // A single space separates name and version, so "Name 1.2.3" gives two parts. A
                // cnt_id with no space or with several spaces falls to the else branch below.
                string[] cnt_id_ver = cnt_id.Split(new char[] { ' ' });
                if (cnt_id_ver.Length == 2)
                {
                    mo_cp_new.LONG_NAME = new List<LONG_NAME>();
                    mo_cp_new.LONG_NAME.Add(new LONG_NAME());
                    mo_cp_new.LONG_NAME[mo_cp_new.LONG_NAME.Count - 1].TI = _language;
                    mo_cp_new.LONG_NAME[mo_cp_new.LONG_NAME.Count - 1].Value = cnt_id_ver[0];
                    mo_cp_new.CNT_SHORT_NAME = cnt_id_ver[0];

                    //Container ver, rev
                    string[] cnt_ver = cnt_id_ver[1].Trim().Split(new char[] { '.' });
                    // Exactly three dot-separated parts are read as VAR, VER and REV, so "1.2.3"
                    // gives 1, 2 and 3. int.TryParse writes 0 on failure, so "1.x.3" gives VER 0,
                    // and the -1 start value is never kept.
                    if (cnt_ver.Length == 3)
                    {
                        int ver = -1;
                        int.TryParse(cnt_ver[0], out ver);
                        try
                        {
                            mo_cp_new.VAR = ver;
                        }
                        catch
                        {
                        }
                        int.TryParse(cnt_ver[1], out ver);
                        mo_cp_new.VER = ver;
                        int.TryParse(cnt_ver[2], out ver);
                        mo_cp_new.REV = ver;
                    }
                    else
                    {
                        // Without a three-part version, the defaults VAR 1, VER 1 and REV 0 are
                        // used.
                        try
                        {
                            mo_cp_new.VAR = 1;
                        }
                        catch
                        {
                        }
                        mo_cp_new.VER = 1;
                        mo_cp_new.REV = 0;
                    }
                }
                else
                {
                    // Without a single space, the whole cnt_id becomes the short name and the same
                    // defaults VAR 1, VER 1 and REV 0 apply.
                    mo_cp_new.LONG_NAME = new List<LONG_NAME>();
                    mo_cp_new.LONG_NAME.Add(new LONG_NAME());
                    mo_cp_new.LONG_NAME[mo_cp_new.LONG_NAME.Count - 1].TI = "En";
                    mo_cp_new.LONG_NAME[mo_cp_new.LONG_NAME.Count - 1].Value = cnt_id;
                    mo_cp_new.CNT_SHORT_NAME = cnt_id;
                    try
                    {
                        mo_cp_new.VAR = 1;
                    }
                    catch
                    {
                    }
                    mo_cp_new.VER = 1;
                    mo_cp_new.REV = 0;
                }
                // With ignore set, the ID, short name and long name are all fixed texts, so the
                // container is stored under one ID whatever cnt_id is.
                if (ignore)
                {
                    mo_cp_new.ID = "MO.CO._VIT__Ignore_for_ADDS";
                }
                else
                {
                    mo_cp_new.ID = "MO.CO." + cnt_id;
                }
                mo_cp_new.SHORT_NAME = new SHORT_NAME();
                if (ignore)
                {
                    mo_cp_new.SHORT_NAME.Value = "VIT_Ignore_for_ADDS";
                }
                else
                {
                    // Matches of the shared pattern reg in cnt_id become underscores to form the
                    // short name.
                    mo_cp_new.SHORT_NAME.Value = reg.Replace(cnt_id, "_");
                }
                // The long-name list is rebuilt here, so the stored container carries a single
                // "oN" long name holding either cnt_id or the ignore text.
                mo_cp_new.LONG_NAME = new List<LONG_NAME>();
                mo_cp_new.LONG_NAME.Add(new LONG_NAME());
                mo_cp_new.LONG_NAME[mo_cp_new.LONG_NAME.Count - 1].TI = "oN";
                if (ignore)
                {
                    mo_cp_new.LONG_NAME[mo_cp_new.LONG_NAME.Count - 1].Value = "VIT_Ignore_for_ADDS";
                }
                else
                {
                    mo_cp_new.LONG_NAME[mo_cp_new.LONG_NAME.Count - 1].Value = cnt_id;
                }
                // Both creation and update time are set at creation, each from its own NOW() call.
                mo_cp_new.CTM = Manager_Helper_Common.NOW();
                mo_cp_new.UTM = Manager_Helper_Common.NOW();
                // Only newly built containers are added; an existing container is changed in place
                // above.
                mo_base.MO_CONTAINER.Add(mo_cp_new);
            }

        }

        /// <summary>
        /// This metod create the DDX Base Type.
        /// </summary>
        /// <param name="name"></param>
        private void createMO_BASETYPE(string name)
        {
            //Checked if it is within the list, else then update it.
            foreach (MO_PREDEF_BASE_TYPE_T mo_base_list in ddx_base.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE)
            {
                // Both prefixes are removed before comparing, so "DD.BT..UBYTE" matches an
                // existing "MO.BT..UBYTE" and the method returns without adding anything.
                if (name.Replace("DD.BT..", "") == mo_base_list.ID.Replace("MO.BT..", ""))
                {
                    return;
                }
            }
            MO_PREDEF_BASE_TYPE_T mo_base_new = new MO_PREDEF_BASE_TYPE_T();
            // The model ID is the name with its prefix swapped, so "DD.BT..UBYTE" becomes
            // "MO.BT..UBYTE".
            mo_base_new.ID = name.Replace("DD.BT..", "MO.BT..");
            mo_base_new.USE_IN_SIMULATION = true;
            mo_base_new.USE_IN_SIMULATIONSpecified = true;
            // BIT_TYPE is marked as specified only for names containing BOOL in any letter case,
            // such as "DD.BT..BOOLEAN". Otherwise the false Specified flag keeps it out of the
            // XmlSerializer output.
            mo_base_new.BIT_TYPESpecified = false;
            if (name.ToUpper().Contains("BOOL"))
            {
                mo_base_new.BIT_TYPE = true;
                mo_base_new.BIT_TYPESpecified = true;
            }
            // MO_BASE_TYPE is not null-checked in this method, so the list must exist before the
            // first call; the loop above already relies on it.
            ddx_base.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE.Add(mo_base_new);
        }

        /// <summary>
        /// This metod create the ASAM unit.
        /// </summary>
        /// <param name="longName"></param>
        /// <returns></returns>
        private string createASAM_UNIT(string longName)
        {
            if (dd_base.ASAM_UNIT == null)
            {
                dd_base.ASAM_UNIT = new List<ASAM_UNIT>();
            }
            ASAM_UNIT asa_unit = new ASAM_UNIT();
            LONG_NAME lname = new LONG_NAME();
            SHORT_NAME sname = new SHORT_NAME();
            lname.TI = "oN";
            lname.Value = longName;
            // The short name and the ID both use the long name with every reg match turned into an
            // underscore.
            sname.Value = reg.Replace(longName, "_");
            asa_unit.LONG_NAME = lname;
            asa_unit.SHORT_NAME = sname;

            // The numeric suffix comes from dd_fcnCnt.ASAM_UNIT, while the unit itself goes into
            // dd_base.ASAM_UNIT. With three entries in dd_fcnCnt.ASAM_UNIT, the ID ends in 4.
            int count = dd_fcnCnt.ASAM_UNIT.Count + 1;
            asa_unit.ID = "DD.UNI." + reg.Replace(longName, "_") + count.ToString();
            asa_unit.DISPLAY_NAME = longName;
            dd_base.ASAM_UNIT.Add(asa_unit);
            // Each unit created here is mirrored as a model unit before its ID is returned.
            createMO_UNIT(asa_unit);
            return asa_unit.ID;
        }

        /// <summary>
        /// This metod create the MO_UNIT for the creation of script in add.
        /// </summary>
        /// <param name="asa_uni"></param>
        private void createMO_UNIT(ASAM_UNIT asa_uni)
        {
            if (mo_base.MO_UNIT == null)
            {
                mo_base.MO_UNIT = new List<MO_UNIT_T>();
            }
            MO_UNIT_T mo_unit_temp = new MO_UNIT_T();
            // SHORT_NAME and DDSNAME take the unit's long name unchanged, not the reg-cleaned
            // short name.
            mo_unit_temp.SHORT_NAME = asa_uni.LONG_NAME.Value;
            // Replace swaps every "DD." in the ID, so "DD.UNI.kmh1" becomes "MO.UNI.kmh1".
            mo_unit_temp.ID = asa_uni.ID.Replace("DD.", "MO.");
            mo_unit_temp.DDSNAME = asa_uni.LONG_NAME.Value;
            mo_base.MO_UNIT.Add(mo_unit_temp);
        }

        /// <summary>
        /// This metod create the ASAM_COMPU_method.
        /// </summary>
        /// <param name="longName"></param>
        /// <returns></returns>
        private string createASAM_COMPU_METHOD(string longName)
        {
            if (dd_base.ASAM_COMPU_METHOD == null)
            {
                dd_base.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();
            }
            ASAM_COMPU_METHOD asa_comp_m = new ASAM_COMPU_METHOD();
            ASAM_COMPU_PHYS_TO_INTERNAL asa_comp_p = new ASAM_COMPU_PHYS_TO_INTERNAL();
            ASAM_COMPU_SCALE c_scale = new ASAM_COMPU_SCALE();
            ASAM_COMPU_SCALES asa_comp_s = new ASAM_COMPU_SCALES();
            ASAM_COMPU_RATIONAL_COEFFS rational_coeff = new ASAM_COMPU_RATIONAL_COEFFS();
            ASAM_COMPU_DENOMINATOR den = new ASAM_COMPU_DENOMINATOR();
            ASAM_COMPU_NUMERATOR num = new ASAM_COMPU_NUMERATOR();

            LONG_NAME lname = new LONG_NAME();
            lname.TI = "oN";
            lname.Value = longName;
            SHORT_NAME sname = new SHORT_NAME();
            sname.Value = reg.Replace(longName, "_");
            asa_comp_m.LONG_NAME = lname;
            asa_comp_m.SHORT_NAME = sname;
            // The ID has no counter, so two long names that clean to the same short name produce
            // equal IDs.
            asa_comp_m.ID = "DD.CM." + sname.Value;
            // The numerator coefficients 0, 1 and denominator coefficients 1, 0 below, read in
            // ascending powers, give (0 + 1x) / (1 + 0x) = x, which is an identity scaling.
            asa_comp_m.CATEGORY = "RAT-FUNC";
            den.V = new List<double>();
            den.V.Add(1);
            den.V.Add(0);
            rational_coeff.ASAM_COMPU_DENOMINATOR = den;
            num.V = new List<double>();
            num.V.Add(0);
            num.V.Add(1);
            rational_coeff.ASAM_COMPU_NUMERATOR = num;
            c_scale.Choice = rational_coeff;
            asa_comp_s.ASAM_COMPU_SCALE = new List<ASAM_COMPU_SCALE>();
            asa_comp_s.ASAM_COMPU_SCALE.Add(c_scale);
            asa_comp_p.Choice = asa_comp_s;
            asa_comp_m.ASAM_COMPU_PHYS_TO_INTERNAL = asa_comp_p;
            // The method is added to ddx_base.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD, while the
            // null check above covers dd_base.ASAM_COMPU_METHOD.
            ddx_base.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD.Add(asa_comp_m);
            return asa_comp_m.ID;
        }
       
        /// <summary>
        /// This metod manipulate the conversion for different type of conversion.
        /// </summary>
        /// <param name="origConversion"></param>
        /// <param name="newConversion"></param>
        /// <returns></returns>
        private bool manipulateConversion(object origConversion, MFileObj newConversion)
        {
            bool return_val = true;
            // The en-US culture makes double.Parse read "." as the decimal mark whatever the
            // machine's locale is.
            CultureInfo culture = new CultureInfo("en-US");
            // reg_sb strips square brackets, curly braces and apostrophes, so "{'Off',0;'On',1}"
            // is parsed as "Off,0;On,1".
            Regex reg_sb = new Regex(@"[\[\]\{\}']");
            // Conv_Type is compared in lower case, so "Enum" and "enum" match alike.
            // origConversion must be an SW_COMPLEX_TYPE_T here and an ASAM_COMPU_METHOD in the
            // else branch; otherwise the as cast yields null and the next member access throws.
            if (newConversion.Conv_Type.ToLower() == "enum")
            {
                if (sw_base.SW_COMPLEX_TYPE == null)
                {
                    sw_base.SW_COMPLEX_TYPE = new List<SW_COMPLEX_TYPE_T>();
                }
                if (sw_base.SW_ENUMERATOR == null)
                {
                    sw_base.SW_ENUMERATOR = new List<SW_ENUMERATOR_T>();
                }
                List<DDX_REF_T> cpx_enum_ref_list = new List<DDX_REF_T>();
                SW_COMPLEX_TYPE_T mo_cpx_type = origConversion as SW_COMPLEX_TYPE_T;
                LONG_NAME lName = new LONG_NAME();
                lName.TI = "oN";
                if (mo_cpx_type.LONG_NAME != null)
                {
                    // Find returns null when no "oN" entry exists; the fresh "oN" entry is then
                    // kept instead.
                    lName = mo_cpx_type.LONG_NAME.Find(delegate(LONG_NAME lName_t) { return lName_t.TI == "oN"; }) ?? lName;
                }
                lName.Value = newConversion.longName;
                SHORT_NAME sname = new SHORT_NAME();
                sname.Value = reg.Replace(newConversion.longName, "_");
                // Any other long names on the type are dropped, and only the single "oN" entry
                // remains.
                mo_cpx_type.LONG_NAME = new List<LONG_NAME>();
                mo_cpx_type.LONG_NAME.Add(lName);
                mo_cpx_type.SHORT_NAME = sname;
                // The ID is rebuilt from the long name on every call, so an update that carries a
                // new name also changes the type's ID.
                mo_cpx_type.ID = "SW.CT." + sname.Value;
                mo_cpx_type.KIND = SW_COMPLEX_TYPE_KIND_T.ENUM;

                // Each ';' part describes one enumerator in the form "name,value".
                string[] enm_words = reg_sb.Replace(newConversion.Conv_Values, "").Trim().Split(new char[] { ';' });
                if (enm_words.Length == 0)
                {
                    return false;
                }
                for (int i = 0; i < enm_words.Length; i++)
                {
                    // A part without exactly one comma ends the call with false, as an empty
                    // Conv_Values or a trailing ';' does. Names, ID and enumerators set before
                    // that point stay changed.
                    string[] enm_intlPhy = enm_words[i].Trim().Split(new char[] { ',' });
                    if (enm_intlPhy.Length != 2)
                    {
                        return false;
                    }
                    SW_ENUMERATOR_T cpx_enum = new SW_ENUMERATOR_T();
                    // int.Parse throws on a value that is not an integer, rather than returning
                    // false.
                    cpx_enum.VALUE = int.Parse(enm_intlPhy[1].Trim());
                    cpx_enum.VALUESpecified = true;
                    // For the part "On,1", the enumerator ID is "SW.ENUM.On.1".
                    cpx_enum.ID = "SW.ENUM." + enm_intlPhy[0].Trim() + "." + cpx_enum.VALUE;
                    cpx_enum.SHORT_NAME = new SHORT_NAME();
                    cpx_enum.SHORT_NAME.Value = enm_intlPhy[0].Trim();
                    cpx_enum.LONG_NAME = new List<LONG_NAME>();
                    cpx_enum.LONG_NAME.Add(new LONG_NAME() { TI = "oN", Value = enm_intlPhy[0].Trim() });

                    cpx_enum_ref_list.Add(new DDX_REF_T() { ID_REF = cpx_enum.ID });
                    // Any enumerator with the same ID is removed first, so repeated runs replace
                    // entries instead of adding duplicates.
                    sw_base.SW_ENUMERATOR.RemoveAll(delegate(SW_ENUMERATOR_T enumT) { return enumT.ID == cpx_enum.ID; });
                    sw_base.SW_ENUMERATOR.Add(cpx_enum);
                }
                // The type holds references to its enumerators by ID, in input order, while the
                // enumerator objects themselves live in sw_base.SW_ENUMERATOR.
                mo_cpx_type.Choice = cpx_enum_ref_list;
                return_val = true;
            }
            else
            {
                if (dd_base.ASAM_COMPU_METHOD == null)
                {
                    dd_base.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();
                }

                ASAM_COMPU_METHOD asa_comp_m = origConversion as ASAM_COMPU_METHOD;
                ASAM_COMPU_SCALES asa_comp_s = new ASAM_COMPU_SCALES();
                // Name and ID are set only when the method has no ID yet, so a method found by
                // updateASAM_COMPU_METHOD keeps its ID and names.
                if (string.IsNullOrEmpty(asa_comp_m.ID))
                {
                    LONG_NAME lname = new LONG_NAME();
                    lname.TI = "oN";
                    lname.Value = newConversion.longName;
                    SHORT_NAME sname = new SHORT_NAME();
                    sname.Value = reg.Replace(newConversion.longName, "_");
                    asa_comp_m.LONG_NAME = lname;
                    asa_comp_m.SHORT_NAME = sname;
                    asa_comp_m.ID = "DD.CM." + sname.Value;
                }
                if (newConversion.Conv_Type.ToLower() == "rationalfunction")
                {
                    ASAM_COMPU_SCALE c_scale = new ASAM_COMPU_SCALE();
                    ASAM_COMPU_PHYS_TO_INTERNAL asa_comp_p = new ASAM_COMPU_PHYS_TO_INTERNAL();
                    ASAM_COMPU_RATIONAL_COEFFS rational_coeff = new ASAM_COMPU_RATIONAL_COEFFS();

                    ASAM_COMPU_DENOMINATOR den = new ASAM_COMPU_DENOMINATOR();
                    ASAM_COMPU_NUMERATOR num = new ASAM_COMPU_NUMERATOR();

                    asa_comp_m.CATEGORY = "RAT-FUNC";
                    // Exactly two ';' groups are required: the first holds the numerator
                    // coefficients and the second the denominator coefficients.
                    string[] rat_Func_words = reg_sb.Replace(newConversion.Conv_Values, "").Trim().Split(new char[] { ';' });
                    if (rat_Func_words.Length != 2)
                    {
                        return false;
                    }
                    for (int i = 0; i < rat_Func_words.Length; i++)
                    {
                        string[] rat_Func = rat_Func_words[i].Trim().Split(new char[] { ',' });
                        // Each group must have three numbers. For "[0,1,0;0,0,1]", the numerator
                        // is 0, 1, 0 and the denominator 0, 0, 1. A group of any other size
                        // returns false, after CATEGORY has already been set.
                        if (rat_Func.Length != 3)
                            return false;

                        if (i == 0)
                        {
                            num.V = new List<double>();
                        }
                        else
                        {
                            den.V = new List<double>();
                        }
                        for (int j = 0; j < rat_Func.Length; j++)
                        {
                            if (i == 0)
                            {
                                // double.Parse throws on text that is not a number, so bad
                                // coefficients raise an exception instead of returning false.
                                num.V.Add(double.Parse(rat_Func[j].Trim(), culture));
                            }
                            else
                            {
                                den.V.Add(double.Parse(rat_Func[j].Trim(), culture));
                            }
                        }
                    }
                    rational_coeff.ASAM_COMPU_DENOMINATOR = den;
                    rational_coeff.ASAM_COMPU_NUMERATOR = num;

                    c_scale.Choice = rational_coeff;
                    asa_comp_s.ASAM_COMPU_SCALE = new List<ASAM_COMPU_SCALE>();
                    asa_comp_s.ASAM_COMPU_SCALE.Add(c_scale);
                    asa_comp_p.Choice = asa_comp_s;
                    // The rational function is stored as PHYS_TO_INTERNAL, whereas the text-table
                    // and linear cases below fill INTERNAL_TO_PHYS.
                    asa_comp_m.ASAM_COMPU_PHYS_TO_INTERNAL = asa_comp_p;
                }
                else if (newConversion.Conv_Type.ToLower() == "string")
                {
                    ASAM_COMPU_INTERNAL_TO_PHYS asa_comp_i = new ASAM_COMPU_INTERNAL_TO_PHYS();
                    asa_comp_s.ASAM_COMPU_SCALE = new List<ASAM_COMPU_SCALE>();
                    asa_comp_m.CATEGORY = "TEXTTABLE";
                    // Each ';' row has the form "text,lower,upper" and yields one scale.
                    string[] strTab_words = reg_sb.Replace(newConversion.Conv_Values, "").Trim().Split(new char[] { ';' });
                    if (strTab_words.Length == 0)
                    {
                        return false;
                    }

                    for (int i = 0; i < strTab_words.Length; i++)
                    {
                        string[] intlPhy = strTab_words[i].Trim().Split(new char[] { ',' });
                        // A row with other than three parts returns false, as an empty Conv_Values
                        // does.
                        if (intlPhy.Length != 3)
                        {
                            return false;
                        }
                        ASAM_COMPU_SCALE c_scale = new ASAM_COMPU_SCALE();
                        for (int j = 0; j < intlPhy.Length; j++)
                        {
                            if (j == 0)
                            {
                                ASAM_COMPU_CONST asa_com = new ASAM_COMPU_CONST();
                                asa_com.Choice = intlPhy[j].Trim();
                                c_scale.Choice = asa_com;
                            }
                            else if (j == 1)
                            {
                                c_scale.LOWER_LIMIT = new LOWER_LIMIT();
                                // Both limits of every text-table row are written as CLOSED
                                // intervals, so a row such as "Off,0,0" holds its value.
                                c_scale.LOWER_LIMIT.INTERVAL_TYPE = INTERVAL_TYPE.CLOSED;
                                // Limits are stored as trimmed text and are not parsed as numbers.
                                c_scale.LOWER_LIMIT.Value = intlPhy[j].Trim();
                            }
                            else if (j == 2)
                            {
                                c_scale.UPPER_LIMIT = new UPPER_LIMIT();
                                c_scale.UPPER_LIMIT.INTERVAL_TYPE = INTERVAL_TYPE.CLOSED;
                                c_scale.UPPER_LIMIT.Value = intlPhy[j].Trim();
                            }
                        }
                        // For example, "Off,0,0;On,1,1" yields two scales: "Off" for 0 to 0 and
                        // "On" for 1 to 1.
                        asa_comp_s.ASAM_COMPU_SCALE.Add(c_scale);
                    }
                    asa_comp_i.Choice = asa_comp_s;
                    asa_comp_m.ASAM_COMPU_INTERNAL_TO_PHYS = asa_comp_i;

                }
                else if (newConversion.Conv_Type.ToLower() == "linear")
                {
                    ASAM_COMPU_INTERNAL_TO_PHYS asa_comp_i = new ASAM_COMPU_INTERNAL_TO_PHYS();
                    ASAM_COMPU_SCALE c_scaleF = new ASAM_COMPU_SCALE();
                    ASAM_COMPU_SCALE c_scaleS = new ASAM_COMPU_SCALE();
                    asa_comp_m.CATEGORY = "TAB-INTP";
                    string[] tabIntp_words = reg_sb.Replace(newConversion.Conv_Values, "").Trim().Split(new char[] { ';' });
                    // Exactly two rows of two numbers are required. The first row fills the
                    // COMPU_CONST of the two scales, and the second row fills their inverse
                    // values.
                    if (tabIntp_words.Length != 2)
                    {
                        return false;
                    }
                    for (int i = 0; i < tabIntp_words.Length; i++)
                    {
                        string[] intlPhy = tabIntp_words[i].Trim().Split(new char[] { ',' });
                        if (intlPhy.Length != 2)
                        {
                            return false;
                        }
                        // For "[10,20;0,100]", the first scale gets const 10 and inverse 0, and
                        // the second gets const 20 and inverse 100.
                        for (int j = 0; j < intlPhy.Length; j++)
                        {
                            if (i == 0)
                            {
                                if (j == 0)
                                {
                                    ASAM_COMPU_CONST asa_com = new ASAM_COMPU_CONST();
                                    asa_com.Choice = double.Parse(intlPhy[j].Trim(), culture);
                                    c_scaleF.Choice = asa_com;
                                }
                                else if (j == 1)
                                {
                                    ASAM_COMPU_CONST asa_com = new ASAM_COMPU_CONST();
                                    asa_com.Choice = double.Parse(intlPhy[j].Trim(), culture);
                                    c_scaleS.Choice = asa_com;
                                }
                            }
                            else if (i == 1)
                            {
                                if (j == 0)
                                {
                                    ASAM_COMPU_INVERSE_VALUE asa_com = new ASAM_COMPU_INVERSE_VALUE();
                                    asa_com.Choice = double.Parse(intlPhy[j].Trim(), culture);
                                    c_scaleF.ASAM_COMPU_INVERSE_VALUE = asa_com;
                                }
                                else if (j == 1)
                                {
                                    ASAM_COMPU_INVERSE_VALUE asa_com = new ASAM_COMPU_INVERSE_VALUE();
                                    asa_com.Choice = double.Parse(intlPhy[j].Trim(), culture);
                                    c_scaleS.ASAM_COMPU_INVERSE_VALUE = asa_com;
                                }
                            }
                        }
                    }
                    // The scales are always stored in this order, first then second, each
                    // combining one value from each row.
                    asa_comp_s.ASAM_COMPU_SCALE = new List<ASAM_COMPU_SCALE>();
                    asa_comp_s.ASAM_COMPU_SCALE.Add(c_scaleF);
                    asa_comp_s.ASAM_COMPU_SCALE.Add(c_scaleS);
                    asa_comp_i.Choice = asa_comp_s;
                    asa_comp_m.ASAM_COMPU_INTERNAL_TO_PHYS = asa_comp_i;

                }
                else
                {
                    // Any other Conv_Type returns false, possibly after the name and ID above were
                    // already set on the object.
                    return false;
                }

            }
            // return_val is true on every path that reaches this line, since each failure leaves
            // through an early return of false.
            return return_val;

        }

        /// <summary>
        /// This metod create the ASAM_COMPU_Method, either enum or other method.
        /// </summary>
        /// <param name="objConv"></param>
        /// <returns></returns>
        private string createASAM_COMPU_METHOD(MFileObj objConv)
        {
            // Null is returned whenever manipulateConversion fails, and in that case nothing is
            // added to a list here.
            string return_val = null;
            if (objConv.Conv_Type.ToLower() == "enum")
            {
                if (sw_base.SW_COMPLEX_TYPE == null)
                {
                    sw_base.SW_COMPLEX_TYPE = new List<SW_COMPLEX_TYPE_T>();
                }

                SW_COMPLEX_TYPE_T mo_cpx_type = new SW_COMPLEX_TYPE_T();
                // If parsing fails partway through, enumerators already written to
                // sw_base.SW_ENUMERATOR stay there even though the type itself is not added.
                if (manipulateConversion(mo_cpx_type, objConv))
                {
                    sw_base.SW_COMPLEX_TYPE.Add(mo_cpx_type);
                    // For an enum, the returned ID is the complex type's ID with "SW.CT." changed
                    // to "DD.CM.", so callers receive a compu-method style ID in both branches.
                    return_val = mo_cpx_type.ID.Replace("SW.CT.", "DD.CM.");
                }
            }
            else
            {
                if (dd_base.ASAM_COMPU_METHOD == null)
                {
                    dd_base.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();
                }

                ASAM_COMPU_METHOD asa_comp_m = new ASAM_COMPU_METHOD();
                if (manipulateConversion(asa_comp_m, objConv))
                {
                    // As in the overload that takes a long name, the method goes into
                    // ddx_base.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD after
                    // dd_base.ASAM_COMPU_METHOD was checked.
                    ddx_base.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD.Add(asa_comp_m);
                    return_val = asa_comp_m.ID;
                }
            }
            return return_val;
        }

        /// <summary>
        /// This metod update the compu-method.
        /// </summary>
        /// <param name="objConv"></param>
        /// <returns>ID</returns>
        private string updateASAM_COMPU_METHOD(MFileObj objConv)
        {
            string return_val = null;
            if (objConv.Conv_Type.ToLower() == "enum")
            {
                if (sw_base.SW_COMPLEX_TYPE == null)
                {
                    sw_base.SW_COMPLEX_TYPE = new List<SW_COMPLEX_TYPE_T>();
                }

                // The enum type is looked up by the same ID that manipulateConversion builds from
                // the long name: "SW.CT." plus the reg-cleaned name.
                SW_COMPLEX_TYPE_T mo_cpx_type = sw_base.SW_COMPLEX_TYPE.Find(
                    delegate(SW_COMPLEX_TYPE_T cpxT) { return cpxT.ID == "SW.CT." + reg.Replace(objConv.longName, "_"); });
                // With no match, null is returned and nothing is created.
                if (mo_cpx_type != null)
                {
                    if (manipulateConversion(mo_cpx_type, objConv))
                    {
                        return_val = mo_cpx_type.ID.Replace("SW.CT.", "DD.CM.");
                    }
                }
            }
            else
            {
                if (dd_base.ASAM_COMPU_METHOD == null)
                {
                    dd_base.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();
                }

                // Non-enum methods are matched where LONG_NAME.Value equals longName, searching
                // dd_base.ASAM_COMPU_METHOD.
                ASAM_COMPU_METHOD asa_comp_m = dd_base.ASAM_COMPU_METHOD.Find(
                    delegate(ASAM_COMPU_METHOD cpmT) { return cpmT.LONG_NAME.Value == objConv.longName; });
                // The found method is rewritten in place and keeps its list position. A failed
                // parse can leave it partly changed, because manipulateConversion sets CATEGORY
                // before checking the values.
                if (asa_comp_m != null && manipulateConversion(asa_comp_m, objConv))
                {
                    return_val = asa_comp_m.ID;
                }
            }
            return return_val;
        }

        /// <summary>
        /// This metod create the ASAM MCD base type for the creation of script in add.
        /// </summary>
        /// <param name="simdatatype"></param>
        /// <returns></returns>
        private string createASAM_MCD_BASE_TYPE(string simdatatype)
        {
            if (dd_base.ASAM_MCD_BASE_TYPE == null)
            {
                dd_base.ASAM_MCD_BASE_TYPE = new List<ASAM_MCD_BASE_TYPE>();
            }
            ASAM_MCD_BASE_TYPE asa_mcb = new ASAM_MCD_BASE_TYPE();
            ASAM_MCD_BASE_TYPE_DEF asa_mcb_def = new ASAM_MCD_BASE_TYPE_DEF();
            LONG_NAME lName = new LONG_NAME();
            lName.TI = "oN";
            SHORT_NAME sname = new SHORT_NAME();
            string simdatatype_temp = "";
            // The checks run in this order so that later ones win: "uint16" contains "int" and
            // first gets "2C", then the "uint" check sets "NONE". Every Contains test here is
            // case-sensitive.
            if (simdatatype.Contains("int"))
            {
                asa_mcb_def.BASE_TYPE_ENCODING = "2C";
            }
            if (simdatatype.Contains("uint"))
            {
                asa_mcb_def.BASE_TYPE_ENCODING = "NONE";
            }
            if(simdatatype.Contains("single"))
            {
                asa_mcb_def.BASE_TYPE_ENCODING = "IEEE754";
            }
            if(simdatatype.Contains("double"))
            {
                asa_mcb_def.BASE_TYPE_ENCODING = "IEEE754";
            }
            // The size comes from the first match in this chain, so "single" and "double" give 32
            // and 64 only when no digit group matched earlier.
            if (simdatatype.Contains("8"))
            {
                asa_mcb_def.BASE_TYPE_SIZE = 8;
            }
            else if (simdatatype.Contains("16"))
            {
                asa_mcb_def.BASE_TYPE_SIZE = 16;
            }
            else if (simdatatype.Contains("32"))
            {
                asa_mcb_def.BASE_TYPE_SIZE = 32;
            }
            else if(simdatatype.Contains("single"))
            {
                asa_mcb_def.BASE_TYPE_SIZE = 32;
            }

            else if (simdatatype.Contains("64"))
            {
                asa_mcb_def.BASE_TYPE_SIZE = 64;
            }
            else if(simdatatype.Contains("double"))
            {
                asa_mcb_def.BASE_TYPE_SIZE = 64;
            }
            // Size and encoding together choose the name: "int16" gives 16 and "2C", hence SWORD,
            // and "double" gives 64 and IEEE754, hence FLOAT64_IEEE. Combinations without a case,
            // such as 8 bits with IEEE754, leave the name empty.
            switch (asa_mcb_def.BASE_TYPE_SIZE)
            {
                case 8:
                    switch (asa_mcb_def.BASE_TYPE_ENCODING)
                    {
                        case "2C":
                            simdatatype_temp = "SBYTE";
                            break;
                        case "NONE":
                            simdatatype_temp = "UBYTE";
                            break;
                    }
                    break;
                case 16:
                    switch (asa_mcb_def.BASE_TYPE_ENCODING)
                    {
                        case "2C":
                            simdatatype_temp = "SWORD";
                            break;
                        case "NONE":
                            simdatatype_temp = "UWORD";
                            break;
                    }
                    break;
                case 32:
                    switch (asa_mcb_def.BASE_TYPE_ENCODING)
                    {
                        case "2C":
                            simdatatype_temp = "SLONG";
                            break;
                        case "NONE":
                            simdatatype_temp = "ULONG";
                            break;
                        case "IEEE754":
                            simdatatype_temp = "FLOAT32_IEEE";
                            break;
                    }
                    break;
                case 64:
                    switch (asa_mcb_def.BASE_TYPE_ENCODING)
                    {
                        case "2C":
                            simdatatype_temp = "S64";
                            break;
                        case "NONE":
                            simdatatype_temp = "U64";
                            break;
                        case "IEEE754":
                            simdatatype_temp = "FLOAT64_IEEE";
                            break;
                    }
                    break;
            }
            // A bool type overrides everything set above with size 8, encoding "NONE" and the name
            // BOOLEAN.
            if (simdatatype.Contains("bool") || simdatatype.Contains("boolean"))
            {
                asa_mcb_def.BASE_TYPE_ENCODING = "NONE";
                asa_mcb_def.BASE_TYPE_SIZE = 8;
                simdatatype_temp = "BOOLEAN";
            }
            // Only an exact "ENUM", in any letter case, becomes a 32-bit "2C" ENUM. This is the
            // last check, so it wins over anything set above.
            if (simdatatype.ToUpper() == "ENUM")
            {
                asa_mcb_def.BASE_TYPE_ENCODING = "2C";
                asa_mcb_def.BASE_TYPE_SIZE = 32;
                simdatatype_temp = "ENUM";
            }
            asa_mcb.CATEGORY = "FixedLength";
            asa_mcb.Choice = asa_mcb_def;
            lName.Value = sname.Value = simdatatype_temp;
            asa_mcb.LONG_NAME = lName;
            asa_mcb.SHORT_NAME = sname;
            // The ID uses the same "DD.BT.." prefix that createMO_BASETYPE strips, for example
            // "DD.BT..UWORD".
            asa_mcb.ID = "DD.BT.." + simdatatype_temp;
            // A new entry is added on every call, even when an entry with the same ID is already
            // in the list.
            dd_base.ASAM_MCD_BASE_TYPE.Add(asa_mcb);
            return asa_mcb.ID;
        }
    }
}
