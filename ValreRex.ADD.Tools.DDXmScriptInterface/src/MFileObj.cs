/*
 * Turns the text of one object definition, a block of lines shaped like owner.member = value;,
 * into fields of the partial MFileObj class. It also computes, checks and writes a CRC-32 marker
 * for whole files. ToObj splits the block on newlines, resets the detected object type and feeds
 * each line to LineToObj, holding back the last line that contains ".values" until all other lines
 * are read. LineToObj picks a branch by substring match on the member name, so sizes, axis names
 * and axis point counts must already be set by earlier lines when a ".value" line arrives.
 * ADDChecksum strips any existing marker before hashing, so writing the marker into a file does
 * not change that file's checksum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValreRex.ADD.Tools.DDXmScriptInterface {
    internal partial class DDXmScriptMan {
        internal partial class MFileObj {

            /// <summary>
            /// Handles one line. The first branch whose member name occurs in the line wins, and
            /// most branches return, so where one name contains another (record_type_memreg and
            /// record_type, member_list_substruct and member_list) the longer one is tested first.
            /// The .simdatatype, .swdatatype, .is_array_x and .is_array_y branches do not return,
            /// so their line still reaches the later tests.
            /// </summary>
            public void LineToObj(string member_str) {
                // Removes every trailing semicolon so the value text after '=' or between quotes
                // has no terminator, e.g. "a.unit = 'ms';" becomes "a.unit = 'ms'".
                member_str = member_str.TrimEnd(';');
                
                string domain_str = member_str;
                
                //PFUSCH ALARM!!!!!!
                //Domänen-Prefix ersetzen
                if (domain_str.Contains(".member_type")) {
                    // A member_type line names the type directly in quotes, e.g. "o.member_type =
                    // 'map'" gives domain_str "map.", which the tests below match with an empty
                    // prefix. The cleared prefix is stored in the field, so later calls also test
                    // without a prefix.
                    domain_str = member_str.Split('\'')[1] + ".";
                    prefix = "";
                                        
                    //RESET Type
                    TypeOfObject = ObjType.none;
                }
                
                // Detection only runs while TypeOfObject is 0, so the first line that yields a
                // type keeps it until ToObj or a member_type line resets it. Each test is a
                // separate if, so when several names occur in one line the last matching test
                // wins: a line with both "curve." and "value." ends as value.
                if (TypeOfObject == 0) {
                    if (domain_str.Contains(prefix + "axis."))            TypeOfObject = ObjType.axis;
                    if (domain_str.Contains(prefix + "curve."))           TypeOfObject = ObjType.curve;
                    if (domain_str.Contains(prefix + "map."))             TypeOfObject = ObjType.map;
                    if (domain_str.Contains(prefix + "measure."))         TypeOfObject = ObjType.measure;
                    if (domain_str.Contains(prefix + "diag_idx."))        TypeOfObject = ObjType.diag_idx;
                    if (domain_str.Contains(prefix + "value."))           TypeOfObject = ObjType.value;
                    if (domain_str.Contains(prefix + "const."))           TypeOfObject = ObjType.consta;
                    if (domain_str.Contains(prefix + "datatype."))        TypeOfObject = ObjType.datatype;
                    if (domain_str.Contains(prefix + "conversion."))      TypeOfObject = ObjType.conversion;
                    if (domain_str.Contains(prefix + "codevariant."))     TypeOfObject = ObjType.codevariant;
                    if (domain_str.Contains(prefix + "structure."))       TypeOfObject = ObjType.structure;
                }                
                
                //DEF_IN_CNT
                if (member_str.Contains(".defined_in_cnt")) {
                    // The three container reference branches share one shape. The braces in the
                    // value are opened, each comma-separated entry loses its spaces and quotes,
                    // and only new non-empty entries are appended, so "= {'C1', 'C2', 'C1'}" adds
                    // C1 and C2 once each. The trimmed value must begin with the brace, since the
                    // substring length comes from the closing brace's index: for "{'A'}" that is
                    // Substring(1, 3), giving 'A'.
                    bool CntAdded = false;
                    string cnts_used_by = member_str.Split('=')[1].Trim();
                    string[] cnts = cnts_used_by.Substring(cnts_used_by.IndexOf("{") + 1, cnts_used_by.IndexOf("}") - 1).Split(',');
                    
                    // CntAdded records that CntRefs was created by this line, so only a newly
                    // created, still empty CntRefs is dropped again below; one that existed before
                    // is kept even if this line adds nothing.
                    if (ContainerRefs == null) {
                        ContainerRefs = new CntRefs();
                        CntAdded = true;
                    }
                    List<string> cntList = ContainerRefs.defIn;

                    foreach (var cnt_ref in cnts) {
                        string cnt_ref_id = cnt_ref.Trim().Replace("'","");
                        if (cnt_ref_id != "" && cntList.IndexOf(cnt_ref_id) == -1)
                            cntList.Add(cnt_ref_id);
                    }
                    //Wenn kein einziger Wert drinsteht, wieder aus Struktur löschen
                    if (cntList.Count == 0 && CntAdded) ContainerRefs = null; 

                    return;
                }
                
                //REF_IN_CNT
                if (member_str.Contains(".referenced_in_cnt")) {
                    // Same parsing as the defined_in_cnt branch, into the refIn list.
                    bool CntAdded = false;
                    string cnts_used_by = member_str.Split('=')[1].Trim();
                    string[] cnts = cnts_used_by.Substring(cnts_used_by.IndexOf("{") + 1, cnts_used_by.IndexOf("}") - 1).Split(',');
                    
                    if (ContainerRefs == null) {
                        ContainerRefs = new CntRefs();
                        CntAdded = true;
                    }
                    List<string> cntList = ContainerRefs.refIn;

                    foreach (var cnt_ref in cnts) {
                        string cnt_ref_id = cnt_ref.Trim().Replace("'", "");
                        if (cnt_ref_id != "" && cntList.IndexOf(cnt_ref_id) == -1)
                            cntList.Add(cnt_ref_id);
                    }
                    //Wenn kein einziger Wert drinsteht, wieder aus Struktur löschen
                    if (cntList.Count == 0 && CntAdded) ContainerRefs = null;

                    return;
                }
                
                //LOCAL_IN_CNT
                if (member_str.Contains(".local_in_cnt")) {
                    // Same parsing again, into the locIn list.
                    bool CntAdded = false;
                    string cnts_used_by = member_str.Split('=')[1].Trim();
                    string[] cnts = cnts_used_by.Substring(cnts_used_by.IndexOf("{") + 1, cnts_used_by.IndexOf("}") - 1).Split(',');
                    
                    if (ContainerRefs == null) {
                        ContainerRefs = new CntRefs();
                        CntAdded = true;
                    }
                    List<string> cntList = ContainerRefs.locIn;
                    
                    foreach (var cnt_ref in cnts) {
                        string cnt_ref_id = cnt_ref.Trim().Replace("'", "");
                        if (cnt_ref_id != "" && cntList.IndexOf(cnt_ref_id) == -1)
                            cntList.Add(cnt_ref_id);
                    }
                    //Wenn kein einziger Wert drinsteht, wieder aus Struktur löschen
                    if (cntList.Count == 0 && CntAdded) ContainerRefs = null;

                    return;
                }
                
                if (member_str.Contains(".category")) {
                    string[] cat = member_str.Split('\'');
                    // Takes the text between the first two quotes and lowercases it, e.g. 'Calib'
                    // is stored as calib.
                    Category = cat[1].ToLower();
                    return;
                }
                if (member_str.Contains(".adds_name")) {
                    string[] addsname = member_str.Split('\'');
                    // Name is the text between the first two quotes, kept as written.
                    Name = addsname[1];
                    return;
                }
                if (member_str.Contains(".phys_min")) {
                    string[] p = member_str.Split('=');
                    p[1] = p[1].Trim();
                    // Any value containing "inf" in any case, with or without a sign, becomes
                    // negative infinity here and positive infinity for phys_max. Otherwise "nan"
                    // gives NaN, and anything else is parsed with the invariant culture, so "1.5"
                    // is read with a dot whatever the machine's settings.
                    if (p[1].ToLower().Contains("inf")) Phys_Min = Double.NegativeInfinity;
                    else if (p[1].ToLower().Contains("nan")) Phys_Min = Double.NaN;
                        else Phys_Min = double.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture);
                    return;
                }
                if (member_str.Contains(".phys_max")) {
                    string[] p = member_str.Split('=');
                    p[1] = p[1].Trim();
                    if (p[1].ToLower().Contains("inf")) Phys_Max = Double.PositiveInfinity;
                    else if (p[1].ToLower().Contains("nan")) Phys_Max = Double.NaN;
                        else Phys_Max = double.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture);
                    return;
                }
                if (member_str.Contains(".description")) {
                    // Splitting with a count of 2 keeps everything after the first quote, so
                    // quotes inside the text survive. Doubled quotes become single ones and the
                    // closing quote is trimmed, e.g. 'It''s' becomes It's.
                    string[] desc = member_str.Split(new char[] { '\'' }, 2);
                    longName = desc[1].Replace("''","'").TrimEnd('\'');
                    return;
                }
                // longName and displayname lines fill the same field as description, so whichever
                // of these comes last in the block is kept.
                if (member_str.Contains(".longName") || member_str.Contains(".displayname")) {
                    string[] desc = member_str.Split(new char[] { '\'' }, 2);
                    longName = desc[1].Replace("''", "'").TrimEnd('\'');
                    return;
                }
                if (member_str.Contains(".unit")) {
                    string[] chars = member_str.Split('\'');
                    // A blank or whitespace-only unit is stored as "-".
                    if (chars[1].Trim() == "") Unit = "-";
                    else Unit = chars[1];

                    return;
                }
                if (member_str.Contains(".maxaxispoints")) {
                    string[] maxpoints = member_str.Split('=');
                    // The count may be wrapped, as in "= (12)"; only the text inside the first
                    // parentheses is kept. It is parsed with double.Parse in the current culture,
                    // unlike phys_min and phys_max.
                    if (maxpoints[1].Contains("(")) {
                        maxpoints[1] = maxpoints[1].Split('(')[1];
                        maxpoints[1] = maxpoints[1].Split(')')[0];
                    }
                    maxpoints[1] = maxpoints[1].Trim();                    
                    Max_Axis_Points = double.Parse(maxpoints[1]);
                    return;
                }

                // ".value" also occurs in ".values" lines; for conversion objects this branch is
                // skipped, so those lines reach the Conv_Values branch further down. The shape set
                // here depends on lines read before: maxaxispoints for axis, x_axis_name and
                // y_axis_name for curve and map, array_size_x and array_size_y for value. Other
                // types leave the shape as it was.
                if (member_str.Contains(".value") && TypeOfObject != ObjType.conversion) {
                    // ArrayProps may already exist from array_size or is_array lines; the value
                    // case below keeps the sizes those lines set.
                    if (ArrayProps == null) ArrayProps = new ArrayPropsClass();
                    switch (TypeOfObject) {
                        case ObjType.axis: //-----------AXIS-------------
                            // Convert.ToInt32 rounds to the nearest integer with ties to even,
                            // e.g. 12.0 gives 12 and 2.5 gives 2.
                            ArrayProps.n_spalten = Convert.ToInt32(Max_Axis_Points);
                            ArrayProps.n_zeilen = 1;
                            break;

                        case ObjType.measure: //-----------MEASURE-------------
                            ArrayProps.n_spalten = 1;
                            ArrayProps.n_zeilen = 1;
                            break;

                        case ObjType.value: //-----------VALUE-------------
                            // Sizes from ".array_size_x/_y" lines read before this line are kept.
                            if (ArrayProps.n_spalten == 0) ArrayProps.n_spalten = 1;
                            if (ArrayProps.n_zeilen == 0) ArrayProps.n_zeilen = 1;
                            break;

                        case ObjType.curve: //-----------CURVE-------------
                            // The column count comes from getAxisPoints for the name set by an
                            // earlier x_axis_name line.
                            ArrayProps.n_spalten = getAxisPoints(X_Axis_Name);
                            ArrayProps.n_zeilen = 1;
                            break;

                        case ObjType.map: //-----------MAP-------------
                            ArrayProps.n_spalten = getAxisPoints(X_Axis_Name);
                            // For maps the y axis gives the row count and the x axis the column
                            // count.
                            ArrayProps.n_zeilen = getAxisPoints(Y_Axis_Name);
                            break;

                        case ObjType.consta: //-----------CONST-------------
                            ArrayProps.n_spalten = 1;
                            ArrayProps.n_zeilen = 1;
                            break;
                    }

                    List<double> valtmp = new List<double>();
                    int co = 0, ro = 0;
                    string[] valuestmp = member_str.Split('=');
                    member_str = member_str.Trim();
                
                    // Array form: the text between the first '[' and the next ']' holds rows
                    // separated by ';' and entries separated by spaces or commas.
                    if (valuestmp[1].Contains("[")) { //array
                        valuestmp[1] = valuestmp[1].Split('[')[1];
                        valuestmp[1] = valuestmp[1].Split(']')[0];
                        valuestmp[1] = valuestmp[1].Trim();
                        
                        // An empty array drops ArrayProps, including sizes set by earlier lines,
                        // and leaves Values untouched.
                        if (valuestmp[1].Length == 0) {
                            ArrayProps = null;
                            return;
                        }

                        // Spaces become commas, and together with RemoveEmptyEntries below, "1  2
                        // 3", "1 2 3" and "1,2,3" all split into the same three entries.
                        if (valuestmp[1].Contains("  ")) {
                            valuestmp[1] = valuestmp[1].Replace("  ", ",");
                        }
                        if (valuestmp[1].Contains(" ")) {
                            valuestmp[1] = valuestmp[1].Replace(" ", ",");
                        }
                        char[] delimiterrows = new char[] { ';' };
                        char[] delimmitercolumns = new char[] { ',' };
                        string[] rows = valuestmp[1].Split(delimiterrows, StringSplitOptions.RemoveEmptyEntries);
                        //bei array-Werten wird nur so viel befüllt wie angegeben, jedoch muss gesamte Arraybreite angegeben werden
                        ArrayProps.zeilen_faktor = (double)rows.Length / ArrayProps.n_zeilen;
                        string[] columns = rows[0].Split(delimmitercolumns, StringSplitOptions.RemoveEmptyEntries);
                        ArrayProps.spalten_faktor = (double)columns.Length / ArrayProps.n_spalten;

                        // n_zeilen * zeilen_faktor equals the number of given rows and n_spalten *
                        // spalten_faktor the first row's entry count, so the grid has exactly the
                        // given size. Each later row may hold at most as many entries as the
                        // first.
                        double[,] vals = new double[Convert.ToInt32(ArrayProps.n_zeilen * ArrayProps.zeilen_faktor), Convert.ToInt32(ArrayProps.n_spalten * ArrayProps.spalten_faktor)];


                        // ro and co walk the grid row by row; a row shorter than the first leaves
                        // its remaining cells at 0.
                        foreach (string s in rows) {
                            columns = s.Split(delimmitercolumns, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string t in columns) {

                                vals[ro, co] = double.Parse(t, System.Globalization.CultureInfo.InvariantCulture);
                                co += 1;

                            }
                            co = 0;
                            ro += 1;
                        }
                        // The list is filled column by column, e.g. [1 2 3; 4 5 6] gives 1, 4, 2,
                        // 5, 3, 6.
                        for (int i = 0; i < vals.GetLength(1); i++) {
                            for (int j = 0; j < vals.GetLength(0); j++) {
                                valtmp.Add(vals[j, i]); //list geht spaltenweise
                            }
                        }

                        // Padding only happens when fewer columns or rows were given than
                        // declared. A given count larger than declared is kept as is, and its
                        // factor stays above 1.
                        if (ArrayProps.spalten_faktor < 1 || ArrayProps.zeilen_faktor < 1) { //Wert wird einfach n-mal aufgefüllt
                            if (ArrayProps.spalten_faktor < 1) {                              //Kann - muss aber nicht - ins Modell übernommen werden
                                List<double> valtmp1 = new List<double>();

                                int Spaltenzaehler = 0;
                                // Inside this loop i % n_spalten equals i, so each column index
                                // past the given entries repeats the last given value: n_spalten =
                                // 5 with [1 2 3] gives 1, 2, 3, 3, 3. Here columns is the split of
                                // the last given row.
                                for (int i = 0; i < ArrayProps.n_spalten; i++) {
                                    if (i % ArrayProps.n_spalten < columns.Length) {
                                        Spaltenzaehler = i;
                                    }
                                    valtmp1.Add(valtmp[Spaltenzaehler]);
                                }
                                valtmp = valtmp1;
                                ArrayProps.spalten_faktor = 1;
                            }
                            if (ArrayProps.zeilen_faktor < 1) {
                                List<double> valtmp1 = new List<double>();

                                // valtmp.Count / rows.Length is the number of columns in the list
                                // at this point, including any padded above. Example: n_zeilen =
                                // 3, one given row, values a and b give a, a, a, b, b, b.
                                for (int x = 0; x < valtmp.Count / rows.Length; x++) {
                                    // The list goes column by column, so each column keeps its
                                    // given rows and repeats its last given value up to n_zeilen rows.
                                    for (int y = 0; y < ArrayProps.n_zeilen; y++) {
                                        valtmp1.Add(valtmp[x * rows.Length + Math.Min(y, rows.Length - 1)]);
                                    }
                                }

                                valtmp = valtmp1;
                                ArrayProps.zeilen_faktor = 1;
                            }
                        }
                        // When no padding ran, the list length is the number of given rows times
                        // the first row's entry count.
                        Values = valtmp;
                    }
                    else {
                        // Without brackets only a zeros(rows,cols) form is read; any other text
                        // leaves Values and the factors unchanged.
                        if (valuestmp[1].Contains("zeros")) {
                            // For zeros(2,3), the part before the comma ends in 2 after splitting
                            // on '(', and the part after it starts with 3 before ')', giving six
                            // zeros.
                            string[] zerodim = valuestmp[1].Split(',');
                            string[] zerodim1 = zerodim[0].Split('(');
                            string[] zerodim2 = zerodim[1].Split(')');
                            int N_Zeilentmp = Convert.ToInt32(zerodim1[zerodim1.Length - 1]);
                            int N_Spaltentmp = Convert.ToInt32(zerodim2[0]);
                            for (int i = 0; i < N_Zeilentmp; i++) {
                                for (int j = 0; j < N_Spaltentmp; j++) {
                                    valtmp.Add(0);
                                }
                            }
                            Values = valtmp;
                            // Both operands are int, so the factors are truncated quotients, e.g.
                            // 3 rows for n_zeilen = 2 gives 1.
                            ArrayProps.zeilen_faktor = N_Zeilentmp / ArrayProps.n_zeilen;
                            ArrayProps.spalten_faktor = N_Spaltentmp / ArrayProps.n_spalten;
                        }
                    }

                    return;
                    
                }
                if (member_str.Contains(".simdatatype")) {
                    string[] datatype = member_str.Split('\'');
                    // The same quoted name goes to SimDatatype_plain, SimDatatype and BaseType; a
                    // basetype line read later replaces BaseType.
                    SimDatatype_plain = datatype[1];
                    SimDatatype = datatype[1];

                    BaseType = datatype[1]; //AXIS hat kein Rohwert-Array, jedoch einen Basetype -> muss gleich Simdatatype sein
                    //Generell wird sowieso immer Simdatatype gesetzt, Basetype aber nur wenn tabelle
                }
                if (member_str.Contains(".swdatatype")) {
                    string[] datatype = member_str.Split('\'');
                    SwDatatype = datatype[1];
                }
                if (member_str.Contains(".conversion")) {
                    string[] conv = member_str.Split('\'');
                    // Conversion_plain and Conversion start out equal.
                    Conversion_plain = conv[1];
                    Conversion = conv[1];
                    return;
                }

                if (member_str.Contains(".ignore_for_adds")) {
                    // Only exactly 1 after trimming sets the flag; 'true' or any other text clears
                    // it, unlike write_only.
                    if (member_str.Split('=')[1].Trim() == "1")
                        Ignore_For_Adds = true;
                    else
                        Ignore_For_Adds = false;

                    return;
                }


                if (member_str.Contains(".x_axis_name")) {
                    string[] X_Name = member_str.Split('\'');
                    X_Axis_Name = X_Name[1];
                    return;
                }
                if (member_str.Contains(".y_axis_name")) {
                    string[] Y_Name = member_str.Split('\'');
                    Y_Axis_Name = Y_Name[1];
                    return;
                }
                if (member_str.Contains(".formatstring")) {
                    string[] conv = member_str.Split('\'');
                    Formatstring = conv[1];
                    return;
                }
                
                //DCM SPECIFIC
                if (member_str.Contains(".dcm_function")) {
                    string[] conv = member_str.Split('=');
                    // Outer quotes are trimmed from the value instead of splitting on quotes, so
                    // quotes inside the text stay. Only the text up to a second '=' is used.
                    DCM_Function = conv[1].Trim().TrimStart('\'').TrimEnd('\'');
                    return;
                }
                if (member_str.Contains(".dcm_displayname")) {
                    string[] conv = member_str.Split('=');
                    DCM_DisplayName = conv[1].Trim().TrimStart('\'').TrimEnd('\'');
                    return;
                }
                if (member_str.Contains(".dcm_formatstring")) {
                    string[] conv = member_str.Split('=');
                    DCM_FormatString = conv[1].Trim().TrimStart('\'').TrimEnd('\'');
                    return;
                }
                if (member_str.Contains(".online_reference")) {
                    string[] conv = member_str.Split('\'');
                    OnlineReference = conv[1];
                    return;
                }

                if (member_str.Contains(".visible")) {
                    string[] conv = member_str.Split('=');

                    // Visible is tri-state: empty or -1 gives null, 1 gives true and any other
                    // text gives false.
                    if (conv[1].Trim() == "" || conv[1].Trim() == "-1")
                        Visible = null;

                    else if (conv[1].Trim() == "1")
                        Visible = true;

                    else
                        Visible = false;

                    return;
                }

                if (member_str.Contains(".mem_sec")) {
                    string[] conv = member_str.Split('\'');
                    MemorySection = conv[1];
                    return;
                }
                if (member_str.Contains(".task")) {
                    string[] conv = member_str.Split('\'');
                    Task = conv[1];
                    return;
                }
                if (member_str.Contains(".write_only")) {
                    // Quotes are removed first, so 1, '1', true and 'True' all set the flag.
                    string conv = member_str.Split('=')[1].Trim().Replace("'", "");

                    if (conv == "1" || conv.ToLower() == "true")
                        IsWriteOnly = true;
                    else
                        IsWriteOnly = false;

                    return;
                }

                // Reached only for conversion objects, because other types take ".values" lines in
                // the ".value" branch. The raw text after '=' is kept unparsed.
                if (member_str.Contains(".values")) {
                    string[] conv = member_str.Split('=');
                    Conv_Values = conv[1];
                    return;
                }
                // ".type" does not occur in member_type or record_type lines, whose names have an
                // underscore before "type".
                if (member_str.Contains(".type")) {
                    string[] conv = member_str.Split('\'');
                    Conv_Type = conv[1];
                    return;
                }

                if (member_str.Contains(".basetype")) {
                    string[] conv = member_str.Split('\'');
                    BaseType = conv[1];
                    return;
                }

                // Accepts 1, or true with or without quotes and in any case; any other value
                // clears the flag. The branch does not return.
                if (member_str.Contains(".is_array_x")) { //FC Value Array
                    if (ArrayProps == null) ArrayProps = new ArrayPropsClass();
                    string[] h = member_str.Split('=');
                    if (h[1].Trim() == "1" || h[1].Trim().Replace("'", "").ToLower() == "true")
                        ArrayProps.is_array_spalten = true;
                    else
                        ArrayProps.is_array_spalten = false;
                }

                // The size may be given in parentheses, e.g. "= (4)", and Int32.Parse then needs a
                // plain integer. For a value object this line must come before the .value line for
                // the size to be used there.
                if (member_str.Contains(".array_size_x")) { //FC: array_size -- seems hardcoded?
                    if (ArrayProps == null) ArrayProps = new ArrayPropsClass();
                    string[] h = member_str.Split('=');
                    if (h[1].Contains("(")) {
                        h[1] = h[1].Split('(')[1];
                        h[1] = h[1].Split(')')[0];
                    }
                    h[1] = h[1].Trim();
                    ArrayProps.n_spalten = Int32.Parse(h[1]);
                    return;
                }

                // Only the constant's name is stored; the column count is not set from it here.
                if (member_str.Contains(".size_x_from_system_constant")) { //FC: array_size
                    if (ArrayProps == null) ArrayProps = new ArrayPropsClass();
                    string[] h = member_str.Split('\'');
                    ArrayProps.spalten_sc_name = h[1].Trim();
                    return;
                }


                if (member_str.Contains(".is_array_y")) { //FC Value Array
                    if (ArrayProps == null) ArrayProps = new ArrayPropsClass();
                    string[] h = member_str.Split('=');
                    if (h[1].Trim() == "1" || h[1].Trim().Replace("'", "").ToLower() == "true")
                        ArrayProps.is_array_zeilen = true;
                    else
                        ArrayProps.is_array_zeilen = false;
                }

                // Same as array_size_x, for the row count n_zeilen.
                if (member_str.Contains(".array_size_y")) { //FC: array_size -- seems hardcoded?
                    if (ArrayProps == null) ArrayProps = new ArrayPropsClass();
                    string[] h = member_str.Split('=');
                    if (h[1].Contains("(")) {
                        h[1] = h[1].Split('(')[1];
                        h[1] = h[1].Split(')')[0];
                    }
                    h[1] = h[1].Trim();
                    ArrayProps.n_zeilen = Int32.Parse(h[1]);
                    return;
                }

                if (member_str.Contains(".size_y_from_system_constant")) { //FC: array_size
                    if (ArrayProps == null) ArrayProps = new ArrayPropsClass();
                    string[] h = member_str.Split('\'');
                    ArrayProps.zeilen_sc_name = h[1].Trim();
                    return;
                }

                if (member_str.Contains(".catalog")) { //FC: Conversion Name
                    string[] t = member_str.Split('\'');
                    Conv_Catalog = t[1];
                    return;
                }
                //CF: STRUCTURE
                if (member_str.Contains(".record_type_memreg")) {
                    string[] t = member_str.Split('\'');
                    RT_MemReg = t[1];
                    return;
                }
                if (member_str.Contains(".record_type")) {
                    string[] t = member_str.Split('\'');
                    RT_Type = t[1];
                    return;
                }
                if (member_str.Contains(".member_count")) {
                    string[] t = member_str.Split('=');
                    t[1] = t[1].Trim();
                    RT_MemberCount = Int32.Parse(t[1]);
                    return;
                }
                // Tested before member_list, which its name contains. Parsing, and dropping an
                // empty new list back to null, work as in the container reference branches.
                if (member_str.Contains(".member_list_substruct")) {
                    bool newList = false;
                    string list_members = member_str.Split('=')[1].Trim();
                    string[] members = list_members.Substring(list_members.IndexOf("{") + 1, list_members.IndexOf("}") - 1).Split(',');
                    if (RT_MemberList_SubStruct == null) {
                        RT_MemberList_SubStruct = new List<string>();
                        newList = true;
                    }
                    List<string> memberList = RT_MemberList_SubStruct;

                    foreach (var member_ref in members) {
                        string member_ref_id = member_ref.Trim().Replace("'", "");
                        if (member_ref_id != "" && memberList.IndexOf(member_ref_id) == -1)
                            memberList.Add(member_ref_id);
                    }
                    //Wenn kein einziger Wert drinsteht, wieder aus Struktur löschen
                    if (memberList.Count == 0 && newList == true) RT_MemberList_SubStruct = null; 

                    return;
                }
                // Same parsing into RT_MemberList_All; entries already present, from this line or
                // earlier ones, are not added again.
                if (member_str.Contains(".member_list")) {
                    bool newList = false;
                    string list_members = member_str.Split('=')[1].Trim();
                    string[] members = list_members.Substring(list_members.IndexOf("{") + 1, list_members.IndexOf("}") - 1).Split(',');
                    if (RT_MemberList_All == null) {
                        RT_MemberList_All = new List<string>();
                        newList = true;
                    }
                    List<string> memberList = RT_MemberList_All;

                    foreach (var member_ref in members) {
                        string member_ref_id = member_ref.Trim().Replace("'", "");
                        if (member_ref_id != "" && memberList.IndexOf(member_ref_id) == -1)
                            memberList.Add(member_ref_id);
                    }
                    //Wenn kein einziger Wert drinsteht, wieder aus Struktur löschen
                    if (memberList.Count == 0 && newList == true) RT_MemberList_All = null;

                    return;
                }
            }

            /// <summary>
            /// Only lines containing ".values" are held back, and with several only the last is
            /// processed; with none, an empty string is passed and matches no member name. Lines
            /// are split on '\n' only, so a '\r' from CRLF text stays at the end of each line.
            /// </summary>
            public void ToObj(string buffer) {
                string[] lines = buffer.Split('\n');
                string SavedLine="";
                // Reset so type detection in LineToObj starts fresh for this block.
                TypeOfObject = ObjType.none;

                foreach (var line in lines) {
                    if (line.Contains(".values")) {
                        SavedLine = line;
                    }   else {
                        LineToObj(line);                    
                    }
                }
                LineToObj(SavedLine); //process values
            }


            /// <summary>
            /// Shape of an object's value array: LineToObj uses n_zeilen as the row count (first
            /// grid index) and n_spalten as the column count (second index). The factors hold given
            /// over declared counts and are set back to 1 once a short array has been padded.
            /// </summary>
            internal class ArrayPropsClass {
                public int n_zeilen;
                public int n_spalten;
                public int n_tiefen;
                public double zeilen_faktor;
                public double spalten_faktor;
                public double tiefen_faktor;
                public bool is_array_zeilen;
                public bool is_array_spalten;
                public bool is_array_tiefen;
                /// <summary>
                /// Empty until a size_x_from_system_constant or size_y_from_system_constant line
                /// stores a constant's name.
                /// </summary>
                public string zeilen_sc_name = "";
                public string spalten_sc_name = "";
                public string tiefen_sc_name = "";
            }

            internal class CustomTag {
                public string Tag;
                public string Kind;
                public string Description = "";
            }
        } //MFileObj

        internal class CntData {
            public string Name;
            public string Description;
            public string Var;
            public string Vers_Rev;
            public string Status;
            public string CTM;
            public string CBY;
            public string UTM;
            public string UBY;
            public string Cnt_ShortName;
            public string SRSFileName;
            public string ID;
            /// <summary>
            /// Initialized so code variants can be added without a null check.
            /// </summary>
            public List<CodeVariant> CodeVariants = new List<CodeVariant>();

            internal class CodeVariant {
                public string Name;
                public string CodedObject;
                public string Condition;
                public string Description;
            }
        } //CntData
        
        internal class PrjData {
            public string Name;
            public string Desc;
            public string Status;
            public string Var;
            public string Ver, Rev;
            public string CTM, CBY, UTM, UBY;
            /// <summary>
            /// Unlike the list in CntData, these lists start null until assigned.
            /// </summary>
            public List<string> CntList;
            public List<object[]> SysCList;
        }

        /// <summary>
        /// Filled by the defined_in_cnt, referenced_in_cnt and local_in_cnt lines in LineToObj,
        /// each list without duplicates; the lists are created empty so entries can be appended at
        /// once.
        /// </summary>
        internal class CntRefs {
            public List<string> defIn = new List<string>();
            public List<string> refIn = new List<string>();
            public List<string> locIn = new List<string>();
        }


        /// <summary>
        /// internal Key/PairValue for read functions (LowLevel FILE access)
        /// </summary>
        internal class KeyValuePair {
            public string key;
            public string value;
            public string value2;
            public MELRELOR.MO_DATA_DEF_PROPS_T moDataDefProps;
        }

        /// <summary>
        /// Table-driven CRC-32 over a file's UTF-8 text, with the result kept in the file as a
        /// trailing &lt;!--CRC32=n--&gt; marker.
        /// </summary>
        internal class ADDChecksum {
            /// <summary>
            /// One entry per byte value; long keeps the 32-bit values non-negative during the
            /// arithmetic.
            /// </summary>
            private long[] m_rglTable = new long[256];
            /// <summary>
            /// 0xEDB88320 is the bit-reversed CRC-32 polynomial used in the
            /// least-significant-bit-first form.
            /// </summary>
            private long m_lPoly = (long)0xEDB88320;
            /// <summary>
            /// Matches one or more "&lt;!--CRC32=" prefixes followed by digits and "--&gt;".
            /// </summary>
            private System.Text.RegularExpressions.Regex m_rgexCRC32Check = new System.Text.RegularExpressions.Regex("(<!--CRC32=)+[0-9]+(-->)");

            public ADDChecksum() {
                long lTmp;

                for (int i = 0; i < 256; i++) {
                    lTmp = i;

                    for (int j = 0; j < 8; j++) {
                        if ((lTmp & 1) == 1) {
                            // >> binds before &, so this is a right shift by one with the top bit
                            // cleared, then XOR with the polynomial when the bit shifted out was
                            // 1.
                            lTmp = (lTmp >> 1 & 0x7FFFFFFF) ^ m_lPoly;
                        }
                        else {
                            lTmp >>= 1;
                        }
                    }

                    // After eight steps the entry is the CRC remainder for the single byte value
                    // i.
                    m_rglTable[i] = lTmp;
                }
            }

            /// <summary>
            /// returns checksum
            /// </summary>
            /// <param name="strFileName"></param>
            /// <returns></returns>
            public uint CalculateCRC32ForFile(string strFileName) {
                System.IO.StreamReader stream = new System.IO.StreamReader(strFileName);
                string strText = stream.ReadToEnd();
                stream.Close();

                return CalculateCRC32ForString(strText);
            }

            public uint CalculateCRC32ForString(string strText) {
                long lCRC;
                long lCurrPos;
                int iBufferSize = 4096;

                //remove possible AB-DDX checksum (proof CRC cannot become 0 so skip it)
                strText = m_rgexCRC32Check.Replace(strText, "").TrimEnd('\n').TrimEnd('\r');

                byte[] bufBytes;
                // Markers were removed and trailing '\n' then '\r' characters trimmed, so
                // "abc\r\n<!--CRC32=5-->" hashes the same as "abc", the text WriteCRCHelper had
                // before appending its marker.
                byte[] bufFile = System.Text.Encoding.UTF8.GetBytes(strText);
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                memStream.Write(bufFile, 0, bufFile.Length);
                memStream.Position = 0;

                // Bytes are read back in 4096-byte chunks, the last chunk shrinking to what is
                // left; chunking does not change the result.
                lCurrPos = memStream.Length;
                // Start value 0xFFFFFFFF.
                lCRC = 4294967295;

                while (lCurrPos > 0) {
                    if (lCurrPos < iBufferSize) iBufferSize = (Int32)lCurrPos;
                    bufBytes = new byte[iBufferSize];

                    memStream.Read(bufBytes, 0, iBufferSize);

                    for (int i = 0; i < iBufferSize; i++)
                        lCRC = (((lCRC & 4294967040) / 256) & 16777215) ^ m_rglTable[bufBytes[i] ^ lCRC & 255];

                    lCurrPos -= iBufferSize;
                }
                memStream.Close();

                // -x - 1 equals ~x, and the cast keeps the low 32 bits, so this is the final XOR
                // with 0xFFFFFFFF.
                lCRC = -lCRC - 1;
                return (uint)lCRC;
            }

            /// <summary>
            /// Returns false only when a marker is found and its number equals the checksum of the
            /// file text with markers removed. With no marker, or a number that fails to convert,
            /// unFileCRC stays 0 for the comparison.
            /// </summary>
            public bool HasFileChanged(string strFileName) {
                string strFileWithoutCRC;
                string strLine = "";
                string strFileCRC = "";
                uint unFileCRC = 0;
                bool blnResult = false;


                //read file
                System.IO.StreamReader stream = new System.IO.StreamReader(strFileName);
                strFileWithoutCRC = stream.ReadToEnd();

                //find old AB-DDX CRC in file
                stream.BaseStream.Position = 0;
                // The whole text was read first for hashing; the stream is then rewound and
                // scanned line by line for the first marker.
                while (!stream.EndOfStream) {
                    strLine = stream.ReadLine();
                    strFileCRC = m_rgexCRC32Check.Match(strLine).Value;

                    if (strFileCRC != "") {

                        try {
                            // Takes the digits between '=' and '-->'; a number too large for uint
                            // throws, falls into the catch and counts as 0.
                            unFileCRC = Convert.ToUInt32(strFileCRC.Substring(strFileCRC.IndexOf("=") + 1, strFileCRC.IndexOf("-->") - strFileCRC.IndexOf("=") - 1));
                        }
                        catch {
                            unFileCRC = 0;
                        }
                        break; // End While
                    }
                }
                stream.Close(); //finished

                if (unFileCRC == CalculateCRC32ForString(strFileWithoutCRC)) blnResult = true;

                // Inverted so true means the file's content no longer matches its stored checksum.
                return !blnResult;
            }

            public void WriteCRC32ToFile(string strFileName) {
                WriteCRCHelper(strFileName, null);
            }

            public void WriteCRC32ToFile(string strFileName, uint unChecksum) {
                WriteCRCHelper(strFileName, (object)unChecksum);
            }

            /// <summary>
            /// A null unChS means compute from the file text, and a boxed uint means use it as
            /// given. The computed checksum ignores existing markers, so re-marking an already
            /// marked file gives the same number.
            /// </summary>
            private void WriteCRCHelper(string strFileName, object unChS) {
                //read file
                System.IO.StreamReader stream = new System.IO.StreamReader(strFileName);
                string strFileText = stream.ReadToEnd();
                stream.Close();

                uint unChecksum;
                if (unChS == null) {
                    //calculate file checksum
                    unChecksum = CalculateCRC32ForString(strFileText);
                } else {
                    unChecksum = (uint)unChS;
                }

                //remove old AB-DDX checksum if present (and fix lineendings)
                strFileText = m_rgexCRC32Check.Replace(strFileText, "").TrimEnd('\n').TrimEnd('\r');

                //add checksum                
                strFileText += "\r\n<!--CRC32=" + unChecksum.ToString() + "-->";
                
                //write all
                System.IO.StreamWriter sStream = new System.IO.StreamWriter(strFileName, false, System.Text.Encoding.UTF8);
                // The file is overwritten as UTF-8 text ending in CRLF and the marker, with no
                // newline after it.
                sStream.Write(strFileText);
                sStream.Flush();
                sStream.Close();
            }
        }

        /// <summary>
        /// Explicit values pin each member's integer, so casts between int and this enum do not
        /// depend on member order.
        /// </summary>
        private enum WriteMode {
            spcCntOnly = 0,
            fcnCntOnly = 1,
            bothCnt = 2,
            legacy = 3
        }

        /// <summary>
        /// Explicit values pin each member's integer, so casts to and from int keep the same
        /// member.
        /// </summary>
        private enum _txtSwitch {
            Hint = 0,
            Warning = 1,
            Error = 2
        }
    }
}
