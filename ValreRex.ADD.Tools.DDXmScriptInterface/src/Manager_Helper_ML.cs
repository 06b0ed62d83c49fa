/*
 * Turns MFileObj data objects, datatypes and conversions into blocks of mScript text, and parses
 * mScript files back into MFileObj lists. On the writing side, genDataObjectString writes a
 * commented header and a name line. genDataObjectString_Content then adds one assignment per
 * field, chosen by object type, and recurses into structure members; getCustomTagString and
 * getValuesString format the cell and matrix literals. On the reading side, readMFile groups lines
 * by their first two dot-separated segments into one object and hands the text to ToObj. Objects
 * that pass ddxMan.object_ok are added to the list and passed to collect_mWSCont; structure member
 * lines are collected apart and parsed by readMFileStream into the parent's RT_Members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Web;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    /// <summary>
    /// The lookups are static; the generators are instance methods but keep no state between calls,
    /// so one instance can format any number of objects.
    /// </summary>
    class Manager_Helper_ML
    {
        /// <summary>
        /// Compares names without regard to case and returns the first match of any type, or null
        /// when nothing matches; the two lookups below instead match the name exactly and also
        /// require a type.
        /// </summary>
        public static DDXmScriptMan.MFileObj getMFileObj(List<DDXmScriptMan.MFileObj> mObjs, string Name)
        {
            foreach (DDXmScriptMan.MFileObj mObj in mObjs)
                if (mObj.Name.ToLower() == Name.ToLower()) return mObj;
            return null;
        }
        /// <summary>
        /// List.Find returns the first datatype entry with exactly this name, or null when there is
        /// none.
        /// </summary>
        public static DDXmScriptMan.MFileObj getMFileDT(List<DDXmScriptMan.MFileObj> mObjs, string name)
        {
            return mObjs.Find(mObj => mObj.TypeOfObject == ObjType.datatype && mObj.Name == name);
        }
        /// <summary>
        /// Same as the datatype lookup, but restricted to conversion entries.
        /// </summary>
        public static DDXmScriptMan.MFileObj getMFileConv(List<DDXmScriptMan.MFileObj> mObjs, string name)
        {
            return mObjs.Find(mObj => mObj.TypeOfObject == ObjType.conversion && mObj.Name == name);
        }

        /*
         * class {INPUT = 0, OUTPUT = 1, LOCAL = 2, UNDEFINED = 3}
         * type {None=0, axis=1, curve=2, map=3, measure=4, value=5, consta=6, diag_idx=7, datatype=8, conversion=9, codevariant=10, structure=11}
         */
        public string genDataObjectString(DDXmScriptMan.MFileObj DO, string prefix, bool ignoreInits, bool pValue, bool pInfo)
        {
            string mScript_Text = "";
            // The field prefix for every line of this object: prefix + type name (consta is
            // written as const) + "." + name + ".". Example: prefix "p_", a value named K1 gives
            // "p_value.K1.".
            string element_pref = prefix + Convert.ToString(DO.TypeOfObject).Replace("consta", "const") + "." + DO.Name + ".";
            string _defInTMP = "";
            // Joins the defined-in containers into a quoted list: {"A","B"} gives "'A', 'B', ",
            // and Trim plus TrimEnd(',') leave "'A', 'B'". The result is used in the header and
            // later as the defined_in_cnt cell.
            foreach (string defIn in DO.ContainerRefs.defIn) _defInTMP = _defInTMP + "'" + defIn + "', ";
            _defInTMP = _defInTMP.Trim().TrimEnd(',');

            // Subtracting 32 from the first character turns the lowercase enum name into a
            // capitalised word, then Consta becomes Constant and Value becomes Parameter. Example:
            // value K1 gives "%% BEGIN Parameter K1". The header and metadata lines start with
            // '%', so readMFile skips them when reading back.
            mScript_Text = "\r\n%% BEGIN " + (((char)(DO.TypeOfObject.ToString()[0] - 32)).ToString() + (DO.TypeOfObject.ToString().Substring(1))).Replace("Consta", "Constant").Replace("Value", "Parameter") + " " + DO.Name + "\r\n";
            mScript_Text = mScript_Text + "% Defined in\t\t: " + _defInTMP + "\r\n";
            mScript_Text = mScript_Text + "% Version.Revision\t: " + DO.Ver_Rev + "\r\n";
            mScript_Text = mScript_Text + "% Status\t\t\t: " + DO.Status + "\r\n";
            mScript_Text = mScript_Text + "% Creation Time\t\t: " + DO.CTM + "\r\n";
            mScript_Text = mScript_Text + "% Created by\t\t: " + DO.CBY + "\r\n";
            mScript_Text = mScript_Text + "% Last Update\t\t: " + DO.UTM + "\r\n";
            mScript_Text = mScript_Text + "% Updated by\t\t: " + DO.UBY + "\r\n";


            // Example: "p_value.K1.value_name = 'K1';". For a constant the field is const_name.
            mScript_Text = mScript_Text + element_pref + DO.TypeOfObject.ToString().Replace("consta", "const") + "_name = '" + DO.Name + "';\r\n";
            mScript_Text += genDataObjectString_Content(DO, element_pref, _defInTMP, ignoreInits, pValue, pInfo);
            // The END line repeats the same capitalisation and renaming as the BEGIN line, so both
            // carry the same title.
            mScript_Text = mScript_Text + "% END " + (((char)(DO.TypeOfObject.ToString()[0] - 32)).ToString() + (DO.TypeOfObject.ToString().Substring(1))).Replace("Consta", "Constant").Replace("Value", "Parameter") + " " + DO.Name + "\r\n";
            return mScript_Text;
        }

        /// <summary>
        /// Writes the field lines of one object and calls itself for each structure member, with
        /// the prefix extended by "member.&lt;name&gt;.". _defInTMP is handed down unchanged, so
        /// members report the top-level object's defined-in list as their own defined_in_cnt.
        /// </summary>
        private string genDataObjectString_Content(DDXmScriptMan.MFileObj DO, string element_pref, string _defInTMP, bool ignoreInits, bool pValue, bool pInfo)
        {
            string mScript_Text = "";
            string _Values, _defInCount, _refInCount, _locInCount;
            // Structures carry no physical range, so phys_min and phys_max are written only for
            // other types.
            if (DO.TypeOfObject != ObjType.structure)
            {
                string dbl1T = "";
                string dbl2T = "";
                // IsInfinity matches both signs, so any infinite minimum is written as the text
                // '-infinity' and any infinite maximum as 'infinity'. NaN is written bare. Other
                // values use the round-trip "r" format, with a decimal comma turned into a dot, so
                // 1,5 becomes 1.5.
                if (Double.IsInfinity(DO.Phys_Min)) dbl1T = "'-infinity'";
                else if (Double.IsNaN(DO.Phys_Min)) dbl1T = "NaN"; else dbl1T = DO.Phys_Min.ToString("r").Replace(",", ".");
                if (Double.IsInfinity(DO.Phys_Max)) dbl2T = "'infinity'";
                else if (Double.IsNaN(DO.Phys_Max)) dbl2T = "NaN"; else dbl2T = DO.Phys_Max.ToString("r").Replace(",", ".");
                mScript_Text = mScript_Text + element_pref + "phys_min = " + dbl1T + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "phys_max = " + dbl2T + ";\r\n";
            }

            if (DO.longName != null)
            {
                // Quotes are doubled for the single-quoted literal, CR is dropped and LF becomes a
                // space so the assignment stays on one line, and then HTML entities are decoded. A
                // null longName gives an empty description.
                string dscTMP = System.Web.HttpUtility.HtmlDecode(DO.longName.Replace("'", "''").Replace("\r", "").Replace("\n", " "));
                mScript_Text = mScript_Text + element_pref + "description = '" + dscTMP + "';\r\n";
            } else mScript_Text = mScript_Text + element_pref + "description = '';\r\n";
            if (DO.Status != null) mScript_Text = mScript_Text + element_pref + "status = '" + DO.Status + "';\r\n";
            // Custom tags become a cell literal, or "{}" when there are none.
            mScript_Text = mScript_Text + element_pref + "customtags = " + getCustomTagString(DO.CustomTags) + ";\r\n";


            // Structures write their record type, memory region and member count, then both member
            // lists as quoted cells ("{}" when empty), then a name line, a type line and the full
            // content of each member. Example: member m of S gives "<pref>member.m.member_name =
            // 'm';".
            if (DO.TypeOfObject == ObjType.structure)
            {
                mScript_Text = mScript_Text + element_pref + "record_type = '" + DO.RT_Type + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "record_type_memreg = '" + DO.RT_MemReg + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "member_count = " + DO.RT_MemberCount + ";\r\n";

                _Values = "";
                foreach (string RT_Member in DO.RT_MemberList_All) _Values = _Values + "'" + RT_Member + "', ";
                _Values = "{" + _Values.Trim().TrimEnd(',') + "}";
                mScript_Text = mScript_Text + element_pref + "member_list = " + _Values + ";\r\n";
                _Values = "";
                foreach (string RT_Member in DO.RT_MemberList_SubStruct) _Values = _Values + "'" + RT_Member + "', ";
                _Values = "{" + _Values.Trim().TrimEnd(',') + "}";
                mScript_Text = mScript_Text + element_pref + "member_list_substruct = " + _Values + ";\r\n";
                _Values = "";
                foreach (DDXmScriptMan.MFileObj RT_Member in DO.RT_Members)
                {
                    _Values = _Values + element_pref + "member." + RT_Member.Name + ".member_name = '" + RT_Member.Name + "';\r\n";
                    _Values = _Values + element_pref + "member." + RT_Member.Name + ".member_type = '" + RT_Member.TypeOfObject + "';\r\n";
                    _Values = _Values + genDataObjectString_Content(RT_Member, element_pref + "member." + RT_Member.Name + ".", _defInTMP, ignoreInits, pValue, pInfo);
                }
                mScript_Text += _Values;

            }
            else
            {
                // With pInfo the readable fields are written: unit, formatstring, plain sim
                // datatype, compressed datatype, plain conversion and the enumeration flag.
                // Without it only simdatatype and swdatatype are written. An empty or null unit is
                // written as ''.
                if (pInfo)
                {
                    mScript_Text = mScript_Text + element_pref + "unit = '" + (string.IsNullOrEmpty(DO.Unit) ? "" : DO.Unit.Replace("'", "''")) + "';\r\n";
                    mScript_Text = mScript_Text + element_pref + "formatstring = '" + DO.Formatstring.Replace("'", "''") + "';\r\n";
                    mScript_Text = mScript_Text + element_pref + "simdatatype = '" + DO.SimDatatype_plain.Replace("'", "''") + "';\r\n";
                    mScript_Text = mScript_Text + element_pref + "compresseddatatype = '" + DO.Compresseddatatype.Replace("'", "''") + "';\r\n";
                    mScript_Text = mScript_Text + element_pref + "conversion = '" + DO.Conversion_plain.Replace("'", "''") + "';\r\n";
                    mScript_Text = mScript_Text + element_pref + "is_enumeration = " + (DO.IsEnum ? "1" : "0") + ";\r\n";
                }
                else
                {
                    mScript_Text = mScript_Text + element_pref + "simdatatype = '" + DO.SimDatatype.Replace("'", "''") + "';\r\n";
                    mScript_Text = mScript_Text + element_pref + "swdatatype = '" + DO.SwDatatype.Replace("'", "''") + "';\r\n";
                }
            }
            // Bit members of a measure write their carrier and position; every other measure
            // writes only its write_only flag.
            if (DO.TypeOfObject == ObjType.measure)
            {
                if (DO.IsBitMember)
                {
                    mScript_Text = mScript_Text + element_pref + "bit_carrier = '" + DO.Bit_Carrier + "';\r\n";
                    mScript_Text = mScript_Text + element_pref + "bit_position = " + DO.Bit_Position + ";\r\n";
                }
                else
                {
                    mScript_Text = mScript_Text + element_pref + "write_only = " + (DO.IsWriteOnly ? "1" : "0") + ";\r\n";
                }
            }

            // Axes add their online reference, point count, category and axis type; curves and
            // maps below add their axis names and category.
            if (DO.TypeOfObject == ObjType.axis)
            {
                mScript_Text = mScript_Text + element_pref + "online_reference = '" + DO.OnlineReference + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "maxaxispoints = " + DO.Max_Axis_Points + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "category = '" + DO.Category + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "axis_type = '" + DO.Axis_Type + "';\r\n";
            }

            if (DO.TypeOfObject == ObjType.curve)
            {
                mScript_Text = mScript_Text + element_pref + "x_axis_name = '" + DO.X_Axis_Name + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "category = '" + DO.Category + "';\r\n";
            }

            if (DO.TypeOfObject == ObjType.map)
            {
                mScript_Text = mScript_Text + element_pref + "x_axis_name = '" + DO.X_Axis_Name + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "y_axis_name = '" + DO.Y_Axis_Name + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "category = '" + DO.Category + "';\r\n";
            }


            // __Values always holds the formatted reference values. _Values stays "[]" when
            // ignoreInits is set, except for constants, which always carry their values. Example:
            // a value with ignoreInits and references 1,2 gives "value = [];" and "reference_value
            // = [1 2];".
            _Values = "[]";
            string __Values = "[]";
            __Values = getValuesString(DO.Reference_Values, DO.ArrayProps);

            if (!ignoreInits) _Values = __Values;                    // ignoreInits ==> skip the Init entries in the mScript Script.
            if (DO.TypeOfObject == ObjType.consta) _Values = __Values;

            mScript_Text = mScript_Text + element_pref + "value = " + _Values + ";\r\n";
            mScript_Text = mScript_Text + element_pref + "reference_value = " + __Values + ";\r\n";

            // Array fields for parameters: x is taken from n_spalten (columns) and y from n_zeilen
            // (rows), each with the name of the system constant that sets its size.
            if (DO.TypeOfObject == ObjType.value)
            {
                mScript_Text = mScript_Text + element_pref + "is_array_x = " + (Manager_Helper_Common.isArray_X(DO.ArrayProps) ? 1 : 0) + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "array_size_x = " + DO.ArrayProps.n_spalten + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "size_x_from_system_constant = '" + DO.ArrayProps.spalten_sc_name + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "is_array_y = " + (Manager_Helper_Common.isArray_Y(DO.ArrayProps) ? 1 : 0) + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "array_size_y = " + DO.ArrayProps.n_zeilen + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "size_y_from_system_constant = '" + DO.ArrayProps.zeilen_sc_name + "';\r\n";
            }

            // Constants have no visibility, memory section or task. visible is written only when
            // it has a value; quotes in mem_sec and task are doubled.
            if (DO.TypeOfObject != ObjType.consta)
            {
                if (DO.Visible.HasValue) mScript_Text = mScript_Text + element_pref + "visible = " + (DO.Visible.Value ? "1" : "0") + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "mem_sec = '" + DO.MemorySection.Replace("'", "''") + "';\r\n";
                mScript_Text = mScript_Text + element_pref + "task = '" + DO.Task.Replace("'", "''") + "';\r\n";
            }

            // ignore_for_adds is written only when RT_Member_FullName is null or empty; the flag
            // is written as 1 or 0.
            if (string.IsNullOrEmpty(DO.RT_Member_FullName))
            {
                int ignADDSval = 0;
                if (DO.Ignore_For_Adds) ignADDSval = 1;
                mScript_Text = mScript_Text + element_pref + "ignore_for_adds = " + ignADDSval + ";\r\n";
            }
            mScript_Text = mScript_Text + element_pref + "adds_name = '" + DO.Name + "';\r\n";
            _defInCount = "{}";
            _refInCount = "{}";
            _locInCount = "{}";
            // The three container cells stay "{}" when ContainerRefs is null. Otherwise refIn and
            // locIn are joined like the defined-in list, and the defined-in list gets wrapped in
            // braces.
            if (DO.ContainerRefs != null)
            {
                _refInCount = "";
                _locInCount = "";
                _defInTMP = "{" + _defInTMP + "}";
                foreach (string refIn in DO.ContainerRefs.refIn) _refInCount = _refInCount + "'" + refIn + "', ";
                _refInCount = "{" + _refInCount.Trim().TrimEnd(',') + "}";
                foreach (string locIn in DO.ContainerRefs.locIn) _locInCount = _locInCount + "'" + locIn + "', ";
                _locInCount = "{" + _locInCount.Trim().TrimEnd(',') + "}";
                _defInCount = _defInTMP;
            }
            mScript_Text = mScript_Text + element_pref + "defined_in_cnt = " + _defInCount + ";\r\n";
            mScript_Text = mScript_Text + element_pref + "referenced_in_cnt = " + _refInCount + ";\r\n";
            mScript_Text = mScript_Text + element_pref + "local_in_cnt = " + _locInCount + ";\r\n";

            // The DCM fields are inserted without quotes, so the stored text is written into the
            // script as it stands. Constants and measures do not get them.
            if (DO.TypeOfObject != ObjType.consta && DO.TypeOfObject != ObjType.measure)
            {
                mScript_Text = mScript_Text + element_pref + "dcm_function = " + DO.DCM_Function + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "dcm_displayname = " + DO.DCM_DisplayName + ";\r\n";
                mScript_Text = mScript_Text + element_pref + "dcm_formatstring = " + DO.DCM_FormatString + ";\r\n";
            }

            // With pValue a plain "K1 = <values>;" line without the field prefix is added. It uses
            // _Values, so it is "[]" when ignoreInits hides the values of a non-constant.
            if (pValue)
                mScript_Text = mScript_Text + DO.Name + " = " + _Values + ";\r\n";

            return mScript_Text;
        }


        /// <summary>
        /// Writes a datatype block. The title is only capitalised, so datatype T1 gives "%% BEGIN
        /// Datatype T1" and "datatype.T1.datatype_name = 'T1';".
        /// </summary>
        public string genDataTypeString(DDXmScriptMan.MFileObj Datatype, string prefix)
        {
            string mScript_Text = "";
            string element_pref = prefix + Convert.ToString(Datatype.TypeOfObject) + "." + Datatype.Name + ".";

            mScript_Text = "\r\n%% BEGIN " + (((char)(Datatype.TypeOfObject.ToString()[0] - 32)).ToString() + (Datatype.TypeOfObject.ToString().Substring(1))) + " " + Datatype.Name + "\r\n";
            mScript_Text = mScript_Text + element_pref + Datatype.TypeOfObject.ToString() + "_name = '" + Datatype.Name + "';\r\n";
            mScript_Text = mScript_Text + element_pref + "unit = '" + Datatype.Unit + "';\r\n";
            mScript_Text = mScript_Text + element_pref + "formatstring = '" + Datatype.Formatstring.Replace("'", "''") + "';\r\n";
            mScript_Text = mScript_Text + element_pref + "basetype = '" + (string.IsNullOrEmpty(Datatype.BaseType) ? "" : Datatype.BaseType.Replace("'", "''")) + "';\r\n";
            mScript_Text = mScript_Text + element_pref + "conversion = '" + Datatype.Conversion + "';\r\n";
            mScript_Text = mScript_Text + element_pref + "adds_name = '" + Datatype.Name + "';\r\n";

            mScript_Text = mScript_Text + "% END " + (((char)(Datatype.TypeOfObject.ToString()[0] - 32)).ToString() + (Datatype.TypeOfObject.ToString().Substring(1))) + " " + Datatype.Name + "\r\n";
            return mScript_Text;
        }

        /// <summary>
        /// Writes a conversion block. The display name is escaped like a description, while
        /// Conv_Values is inserted without quotes as a literal.
        /// </summary>
        public string genConversionString(DDXmScriptMan.MFileObj Conversion, string prefix)
        {
            string mScript_Text = "";
            string element_pref = prefix + Convert.ToString(Conversion.TypeOfObject) + "." + Conversion.Name + ".";

            mScript_Text = "\r\n%% BEGIN " + (((char)(Conversion.TypeOfObject.ToString()[0] - 32)).ToString() + (Conversion.TypeOfObject.ToString().Substring(1))) + " " + Conversion.Name + "\r\n";
            mScript_Text = mScript_Text + element_pref + Conversion.TypeOfObject.ToString() + "_name = '" + Conversion.Name + "';\r\n";

            string dscTMP = System.Web.HttpUtility.HtmlDecode(Conversion.longName.Replace("'", "''").Replace("\r", "").Replace("\n", " "));
            mScript_Text = mScript_Text + element_pref + "displayname = '" + dscTMP + "';\r\n";
            mScript_Text = mScript_Text + element_pref + "type = '" + Conversion.Conv_Type + "';\r\n";
            mScript_Text = mScript_Text + element_pref + "values = " + Conversion.Conv_Values + ";\r\n";
            mScript_Text = mScript_Text + element_pref + "catalog = '" + Conversion.Conv_Catalog + "';\r\n";
            mScript_Text = mScript_Text + element_pref + "adds_name = '" + Conversion.Name + "';\r\n";

            mScript_Text = mScript_Text + "% END " + (((char)(Conversion.TypeOfObject.ToString()[0] - 32)).ToString() + (Conversion.TypeOfObject.ToString().Substring(1))) + " " + Conversion.Name + "\r\n";
            return mScript_Text;
        }


        /// <summary>
        /// Reads a Windows-1252 file line by line. Each line is trimmed, cleared of ddxMan.prefix
        /// and split on '.'. Lines that are empty or start with '%' are skipped. Consecutive lines
        /// sharing the same first two segments make up one object. Any failure closes the reader
        /// and is rethrown as a new exception carrying the message and stack trace.
        /// </summary>
        public static void readMFile(string filepath, List<DDXmScriptMan.MFileObj> elements, ref bool _specialCnt, DDXmScriptMan ddxMan)
        {
            StreamReader reader = new StreamReader(filepath, Encoding.GetEncoding(1252));
            try
            {
                string line;
                // Placeholder only: while _Referenz is empty, the first key change starts a new
                // object without flushing this one.
                DDXmScriptMan.MFileObj Obj = new DDXmScriptMan.MFileObj(elements);
                string _Referenz = "";
                string[] _Values;
                string _Value = "";
                string _ValueRecordMembers = "";
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    // Example with prefix "bdc": "bdcvalue.K1.unit = 'rpm';" becomes
                    // "value.K1.unit = 'rpm';", whose key is "value.K1".
                    if (!string.IsNullOrEmpty(ddxMan.prefix) && line.StartsWith(ddxMan.prefix)) line = line.Substring(ddxMan.prefix.Length);
                    _Values = line.Split('.');

                    if ((line != "") && (line[0] != '%'))
                    {
                        // A new key means the previous object is complete. Any collected member
                        // text is parsed into it first, then ToObj fills it, and only objects
                        // accepted by object_ok are stored and registered.
                        if (_Values[0] + "." + _Values[1] != _Referenz)
                        {
                            if (_Referenz != "")
                            {
                                if (!string.IsNullOrEmpty(_ValueRecordMembers))
                                {
                                    readMFileStream(_ValueRecordMembers, elements, ref _specialCnt, ddxMan, ref Obj);
                                    _ValueRecordMembers = "";
                                }
                                Obj.ToObj(_Value);
                                if(ddxMan.object_ok(Obj))
                                {
                                   elements.Add(Obj);
                                   ddxMan.collect_mWSCont(Obj);
                                   // _specialCnt is only ever raised, never cleared, so it reports
                                   // whether any object read so far had Ignore_For_Adds set.
                                   if ((_specialCnt == false) && (Obj.Ignore_For_Adds == true))
                                   {
                                       _specialCnt = true;
                                   }
                                }
                            }
                            Obj = new DDXmScriptMan.MFileObj(elements);
                            _Referenz = _Values[0] + "." + _Values[1];
                            _Value = line + "\n";
                        }
                        else if (_Values[0].Contains("struct") && _Values[2] == "member")
                        {
                            // Member lines lose their "structure.S." head. Example:
                            // "structure.S.member.m.member_name = 'm';" becomes
                            // "member.m.member_name = 'm';". "structure.S.member_count = 2;" is
                            // not caught here, because its third segment is member_count.
                            _ValueRecordMembers = _ValueRecordMembers + line.Replace(_Values[0] + "." + _Values[1] + ".", "") + "\n";
                        }
                        else
                        {
                            _Value = _Value + line + "\n";

                        }

                    }
                }
                // No later key change closes the last object, so its text, including any member
                // lines, is flushed here after end of file.
                if (_Value.Trim().Length > 0)
                {
                    if (!string.IsNullOrEmpty(_ValueRecordMembers))
                    {
                        readMFileStream(_ValueRecordMembers, elements, ref _specialCnt, ddxMan, ref Obj);
                        _ValueRecordMembers = "";
                    }
                    Obj.ToObj(_Value);
                    if (ddxMan.object_ok(Obj))
                    {
                        elements.Add(Obj);
                        ddxMan.collect_mWSCont(Obj);
                    }
                    if ((_specialCnt == false) && (Obj.Ignore_For_Adds == true))
                    {
                        _specialCnt = true;
                    }
                }
                reader.Close();
            }
            catch (Exception e)
            {
                reader.Close();
                throw new Exception("Exception in 'DDXFile2mScript' occurred. \nMessage: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
        }


        /// <summary>
        /// Parses member lines that all begin with "member.", so the object key is the second
        /// segment, the member name. Nested members ("member.m.member.n...") are stripped of
        /// "member.m." and parsed recursively. Accepted members are not added to elements; they go
        /// to the parent's RT_Members with Bit_Position set to their index. Example: members a and
        /// b get positions 0 and 1.
        /// </summary>
        private static void readMFileStream(string str_stream, List<DDXmScriptMan.MFileObj> elements, ref bool _specialCnt, DDXmScriptMan ddxMan, ref DDXmScriptMan.MFileObj Obj_parent)
        {
            StreamReader reader = GenerateStreamReaderFromString(str_stream);
            DDXmScriptMan.MFileObj Obj = new DDXmScriptMan.MFileObj(elements);
            string line;
            string _Referenz = "";
            string[] _Values;
            string _Value = "";
            string _ValueRecordMembers = "";
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                _Values = line.Split('.');

                if ((line != "") && (line[0] != '%'))
                {
                    if (_Values[1] != _Referenz)
                    {
                        if (_Referenz != "")
                        {

                            if (!string.IsNullOrEmpty(_ValueRecordMembers))
                            {
                                readMFileStream(_ValueRecordMembers, elements, ref _specialCnt, ddxMan, ref Obj);
                                _ValueRecordMembers = "";
                            }
                            // Same order as in readMFile: nested members are parsed into Obj
                            // before ToObj fills Obj and it is checked.
                            Obj.ToObj(_Value);
                            if (ddxMan.object_ok(Obj))
                            {
                                Obj.Bit_Position = Obj_parent.RT_Members.Count;
                                Obj_parent.RT_Members.Add(Obj);
                            }
                        }
                        Obj = new DDXmScriptMan.MFileObj(elements);
                        _Referenz = _Values[1];
                        _Value = line + "\n";
                    }
                    else if (_Values[0] == "member" && _Values[2] == "member")
                    {
                        _ValueRecordMembers = _ValueRecordMembers + line.Replace(_Values[0] + "." + _Values[1] + ".", "") + "\n";
                    }
                    else
                    {
                        _Value = _Value + line + "\n";
                    }

                }
            }
            // Flushes the last member after the loop, in the same way as members flushed inside
            // it.
            if (_Value.Trim().Length > 0)
            {
                if (!string.IsNullOrEmpty(_ValueRecordMembers))
                {
                    readMFileStream(_ValueRecordMembers, elements, ref _specialCnt, ddxMan, ref Obj);
                    _ValueRecordMembers = "";
                }
                Obj.ToObj(_Value);
                if (ddxMan.object_ok(Obj))
                {
                    Obj.Bit_Position = Obj_parent.RT_Members.Count;
                    Obj_parent.RT_Members.Add(Obj);
                }
            }
            reader.Close();

        }


        /// <summary>
        /// Builds a cell literal with one row per tag, rows separated by ';'. Example: two tags
        /// give "{'t1', 'd1', 'k1'; 't2', 'd2', 'k2'}". Tag and description are escaped like
        /// descriptions; Kind is inserted as it stands. A null or empty list gives "{}".
        /// </summary>
        private string getCustomTagString(List<DDXmScriptMan.MFileObj.CustomTag> ctValues)
        {
            string mScript_Text="";
            if (ctValues != null && ctValues.Count > 0)
            {
                mScript_Text = "{";
                foreach (DDXmScriptMan.MFileObj.CustomTag ct in ctValues)
                {
                    string tag = System.Web.HttpUtility.HtmlDecode(ct.Tag.Replace("'", "''").Replace("\r", "").Replace("\n", " "));
                    string desc = System.Web.HttpUtility.HtmlDecode(ct.Description.Replace("'", "''").Replace("\r", "").Replace("\n", " "));
                    mScript_Text = mScript_Text + "'" + tag + "', '" + desc + "', '" + ct.Kind + "'; ";
                }
                mScript_Text = mScript_Text.Trim().TrimEnd(';');
                mScript_Text += "}";
            }
            else mScript_Text = "{}";
            return mScript_Text;
        }

        /// <summary>
        /// Values are stored column by column at index n_zeilen*j + i and written row by row.
        /// Example: 2 rows, 3 columns, values 1..6 give "[1  3  5;2  4  6]". Null or empty values
        /// give "[]", and so do zero rows or columns.
        /// </summary>
        private string getValuesString(List<Double> Values, DDXmScriptMan.MFileObj.ArrayPropsClass ArrayProps)
        {
            string mScript_Text;
            int iPos = 0;
            if (Values == null || Values.Count == 0) return mScript_Text = "[]";
            mScript_Text = "[";
            for (int i = 0; i < ArrayProps.n_zeilen; i++)
            {
                for (int j = 0; j < ArrayProps.n_spalten; j++)
                {
                    iPos = ArrayProps.n_zeilen * j + i;
                    mScript_Text = mScript_Text + Values[Convert.ToInt32(iPos)].ToString("r").Replace(",", ".") + "  ";
                }
                mScript_Text = mScript_Text.Trim();
                mScript_Text = mScript_Text + ";";
            }
            mScript_Text = mScript_Text.TrimEnd(';');
            mScript_Text = mScript_Text + "]";
            return mScript_Text;
        }

        /// <summary>
        /// The writer is flushed and the stream rewound to 0 so the reader starts at the first
        /// character. The writer is left undisposed, because disposing it would also close the
        /// stream the reader needs.
        /// </summary>
        private static StreamReader GenerateStreamReaderFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return new StreamReader(stream);
        }
    }
}
