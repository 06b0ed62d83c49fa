/*
 * Resolves data-dictionary entries and project metadata into the values and text that the script
 * manager writes out, and validates elements and writes log lines while doing so. Object lookups
 * use one of two dictionary/model pairs chosen per call, while system-constant values, statuses
 * and predefined users come from dd_base and mo_base. C_define turns constant references into
 * numbers for the array builders, which feed value rows and matrix sizes. getElement scans the
 * shared elements list to find axis sizes for init values. The three-argument append_to_log sets
 * _wrMode on its single-file paths, and the two-argument overload then reuses that mode.
 */
using System;
using System.Collections.Generic;
using System.Web;

using ValreRex.ADD.Tools.DDXmScriptInterface;

using MELRELOR;


namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    partial class DDXmScriptMan
    {
        /// <summary>
        /// Looks up a data-dictionary entry by its short name in the dictionary and model chosen by
        /// isSpecCnt. The ID is rebuilt from a prefix plus doName, so a calibration parameter named
        /// "X" is searched as "DD.CHA.X". The result is typed object, so callers must cast it to
        /// the list's element type. Object types that no branch handles, and branches whose list is
        /// null, reach the final return null.
        /// </summary>
        private object get_dd_entry(bool isSpecCnt, string doName, ObjType TypeOfObject)
        {
            DATA_DICTIONARY dd = null;
            MODEL model = null;
            // The spec pair and the function pair are kept in separate fields, and this flag picks
            // which one every lookup below reads.
            if (isSpecCnt)
            {
                dd = dd_spcCnt;
                model = mo_spcCnt;
            }
            else
            {
                dd = dd_fcnCnt;
                model = mo_fcnCnt;
            }

            // Either half missing ends the lookup here, even for kinds such as axis that read only
            // the dictionary.
            if (dd == null || model == null)
            {
                return null;
            }

            // Axes come from CALAXIS, while values, curves and maps share CALPRM, and both use the
            // "DD.CHA." prefix.
            if (TypeOfObject == ObjType.axis)
            {
                if (dd.CALAXIS != null)
                {
                    // An empty list gives null at once, and List.Find also gives null when no ID
                    // matches.
                    if (dd.CALAXIS.Count == 0)
                        return null;
                    else
                        return dd.CALAXIS.Find(obj => obj.ID == "DD.CHA." + doName);
                }
            }
            else if (TypeOfObject == ObjType.value || TypeOfObject == ObjType.curve || TypeOfObject == ObjType.map)
            {
                if (dd.CALPRM != null)
                {
                    if (dd.CALPRM.Count == 0)
                        return null;
                    else
                        return dd.CALPRM.Find(obj => obj.ID == "DD.CHA." + doName);
                }
            }
            else if (TypeOfObject == ObjType.measure || TypeOfObject == ObjType.diag_idx)
            {
                // Measurements and diag_idx objects share the VARIABLE list and the "DD.MEA."
                // prefix.
                if (dd.VARIABLE != null)
                {
                    if (dd.VARIABLE.Count == 0)
                        return null;
                    else
                    {
                        // An exact ID match is tried first, and only if it fails are the members
                        // of structured variables searched.
                        var obj = dd.VARIABLE.Find(v => v.ID == "DD.MEA." + doName);
                        if (obj != null)
                            return obj;

                        else
                        {
                            // Only variables with a non-empty MEMBER list are scanned, and the
                            // first matching member is returned, not its parent variable, so the
                            // caller gets a different object type.
                            var varList = dd.VARIABLE.FindAll(v => (v.MEMBER != null) && (v.MEMBER.Count > 0));
                            foreach (var v in varList)
                            {
                                foreach (var m in v.MEMBER)
                                {
                                    foreach (var ln in m.LONG_NAME)
                                    {
                                        // Only long names with no TI or with TI "oN" are checked.
                                        if ((ln.TI == null) || (ln.TI == "oN"))
                                        {
                                            // The test is a suffix match, so doName "Speed"
                                            // matches both "Eng.Speed" and "MaxSpeed", and the
                                            // first hit in list order wins.
                                            if (ln.Value.EndsWith(doName))
                                                return m;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (TypeOfObject == ObjType.consta)
            {
                if (dd.SYSTEMCONST != null)
                {
                    if (dd.SYSTEMCONST.Count == 0)
                        return null;
                    else
                        return dd.SYSTEMCONST.Find(obj => obj.ID == "DD.CD." + doName);
                }
            }
            else if (TypeOfObject == ObjType.structure)
            {
                // Structures come from the model's struct instances instead of the dictionary and
                // use the "MO.SI." prefix.
                if (model.MO_STRUCT_INSTANCE.Count == 0)
                    return null;
                else
                    return model.MO_STRUCT_INSTANCE.Find(obj => obj.ID == "MO.SI." + doName);
            }
            return null;
        }

        // Hint: This function receives the Model-Object's ID (example: "MO.SC.CT_FLAG_TXSTAT_OFF")
        private double C_define(string ID)
        {
            // Always searches dd_base, whichever container is being processed, and stops at the
            // first constant with a matching ID. Values are taken in priority order: the
            // constant's own physical values, then the physical and then the coded values in its
            // DATA_DEF_PROPS.
            foreach (SYSTEMCONST_T sc in dd_base.SYSTEMCONST)
            {
                if (sc.ID == ID)
                {
                    if (sc.VALUES_PHYS != null)
                    {
                        // Only the first entry of the value choice is used, so a constant with
                        // several values yields only its first.
                        return Convert.ToDouble(sc.VALUES_PHYS.Choice[0]);
                    }
                    else if (sc.DATA_DEF_PROPS != null)
                    {
                        if (sc.DATA_DEF_PROPS.VALUES_PHYS != null)
                        {
                            return Convert.ToDouble(sc.DATA_DEF_PROPS.VALUES_PHYS.Choice[0]);
                        }
                        else if (sc.DATA_DEF_PROPS.VALUES_CODED != null)
                        {
                            return Convert.ToDouble(sc.DATA_DEF_PROPS.VALUES_CODED.Choice[0]);
                        }
                    }
                }
            }

            // -1 is returned when no constant matches or a match has none of the three value
            // sources, and callers that convert with Convert.ToInt32 turn it into a size or value
            // of -1.
            return -1;
        }

        /// <summary>
        /// Builds a table of rows of doubles from the array properties of a variable, axis or
        /// parameter entry. Fixed arrays give one row per array element, and sized arrays either
        /// give a row-major grid (simple) or repeat the whole default value list once per grid cell
        /// (not simple). Constant references inside value lists are resolved through C_define and
        /// rounded to whole numbers before they are stored.
        /// </summary>
        private List<List<double>> get_Val_Array_by_ArrayProps(object obj, MFileObj elem, bool simple)
        {            
            ARRAY_PROPS_T ArrayProps = null;
            DATA_DEF_PROPS_T DataDefProps = null;

            // Only these three dictionary types carry both ARRAY_PROPS and DATA_DEF_PROPS, so the
            // caller must pass one of them.
            if (obj is VARIABLE_T)
            {
                VARIABLE_T v = obj as VARIABLE_T;
                ArrayProps = v.ARRAY_PROPS;
                DataDefProps = v.DATA_DEF_PROPS;
            }
            else if (obj is CALAXIS_T)
            {
                CALAXIS_T c = obj as CALAXIS_T;
                ArrayProps = c.ARRAY_PROPS;
                DataDefProps = c.DATA_DEF_PROPS;
            }
            else if (obj is CALPRM_T)
            {
                CALPRM_T c = obj as CALPRM_T;
                ArrayProps = c.ARRAY_PROPS;
                DataDefProps = c.DATA_DEF_PROPS;
            }

            List<List<double>> Val_Array = new List<List<double>>();
            List<double> Val_Zeile = null;
            
            // A non-null A_ELEM marks an array whose elements are listed one by one, and each
            // element adds at most one row.
            if (ArrayProps.A_ELEM != null) // fixed array // List<ARRAY_ELEM_T>
            {
                foreach (ARRAY_ELEM_T a in ArrayProps.A_ELEM)
                {                    
                    // An element's own physical values are used first. If it has none, the shared
                    // DataDefProps values are copied as this element's row, and an element with
                    // LOWER_LIMITSpecified and neither value source is skipped with no row added.
                    if (a.VALUES_PHYS != null)
                    {
                        Val_Zeile = new List<double>();
                        List<object> Arr_Objs = a.VALUES_PHYS.Choice as List<object>;
                        for (int i = 0; i < Arr_Objs.Count; i++) // durch eine Spalte gehen ...
                        {
                            if (Arr_Objs[i] is DDX_REF_T) // Wert als Define-Konstante?
                            {
                                // Convert.ToInt32 rounds half to even, so a constant value 2.5
                                // becomes 2 and 3.5 becomes 4 before it is stored as a double.
                                Val_Zeile.Add(Convert.ToInt32(C_define((Arr_Objs[i] as DDX_REF_T).ID_REF)));
                            }
                            else
                            {
                                Val_Zeile.Add(Convert.ToDouble(Arr_Objs[i]));
                            }
                        }
                    }
                    else if (DataDefProps.VALUES_PHYS != null) // fixed size, but values taken from DataDefProps //  List<OBJECT_T>
                    {
                        Val_Zeile = new List<double>();
                        List<object> DD_Objs = DataDefProps.VALUES_PHYS.Choice as List<object>;
                        for (int i = 0; i < DD_Objs.Count; i++)
                        {
                            if (DD_Objs[i] is DDX_REF_T)
                            {
                                Val_Zeile.Add(Convert.ToInt32(C_define((DD_Objs[i] as DDX_REF_T).ID_REF)));
                            }
                            else
                            {
                                Val_Zeile.Add(Convert.ToDouble(DD_Objs[i]));
                            }
                        }
                    }
                    else if (a.LOWER_LIMITSpecified)
                    {
                        // no init values found ...
                        continue;
                    }

                    // The row built above is added here, so an element that matched none of the
                    // three cases adds whatever Val_Zeile still holds.
                    Val_Array.Add(Val_Zeile);                    
                }
            }
            else // List<V_VF_T>
            {
                // Holds up to three dimension sizes, in x, y and z order, from ARRAYSIZE; a
                // missing dimension stays 0.
                int[] nx_ny_nz = { 0, 0, 0 };
                int aS_iter = 0;
                int gridSize = 0;
                // In simple mode the default values are cut into rows of nx values, giving a
                // matrix and not repeated copies.
                if (simple)
                {
                    // Each size is either a literal or a reference to a system constant, which
                    // C_define resolves.
                    foreach (V_VF_T aS in ArrayProps.ARRAYSIZE)
                    {
                        if (aS.Choice is DDX_REF_T)
                        {
                            nx_ny_nz[aS_iter] = Convert.ToInt32(C_define((aS.Choice as DDX_REF_T).ID_REF));
                        }
                        else
                        {
                            nx_ny_nz[aS_iter] = Convert.ToInt32(aS.Choice);
                        }
                        ++aS_iter;
                    }
                    // gridSize is the product of the non-zero sizes, so sizes [4, 3] give 12 and a
                    // single size [5] gives 5.
                    gridSize = nx_ny_nz[0];
                    gridSize = (nx_ny_nz[1] > 0) ? gridSize * nx_ny_nz[1] : gridSize;
                    gridSize = (nx_ny_nz[2] > 0) ? gridSize * nx_ny_nz[2] : gridSize;
                    // A one-dimensional size such as [5] gets ny = 1, so the loops below build one
                    // row of 5 values and not zero rows.
                    if (nx_ny_nz[0] > 0) // if x is specified and another dimension is empty, just set it to 1
                    {
                        if (nx_ny_nz[1] == 0)
                            nx_ny_nz[1] = 1;
                        else if (nx_ny_nz[2] == 0)
                            nx_ny_nz[2] = 1;
                    }

                    // Rows run over ny and columns over nx, so sizes [4, 3] give 3 rows of 4
                    // values.
                    for (int row = 0; row < nx_ny_nz[1]; ++row)
                    {
                        Val_Zeile = new List<double>();
                        for (int col = 0; col < nx_ny_nz[0]; ++col)
                        {
                            // Values are read only when their count equals gridSize exactly,
                            // otherwise every row stays empty and none is added, so the result is
                            // an empty list.
                            if (DataDefProps.VALUES_PHYS != null && gridSize == (DataDefProps.VALUES_PHYS.Choice as List<object>).Count)
                            {
                                List<object> DD_Objs = DataDefProps.VALUES_PHYS.Choice as List<object>;
                                // Row-major index: with nx = 4, row 2 and column 1 read entry 1 +
                                // 2 * 4 = 9.
                                if (DD_Objs[col + (row * nx_ny_nz[0])] is DDX_REF_T)
                                {
                                    Val_Zeile.Add(Convert.ToInt32(C_define((DD_Objs[col + (row * nx_ny_nz[0])] as DDX_REF_T).ID_REF)));
                                }
                                else
                                {
                                    Val_Zeile.Add(Convert.ToDouble(DD_Objs[col + (row * nx_ny_nz[0])]));
                                }                                
                            }
                        }
                        // Empty rows are dropped, so a size mismatch yields no rows.
                        if (Val_Zeile.Count != 0)
                            Val_Array.Add(Val_Zeile);
                    }
                }
                else
                {
                    // The sizes are read exactly as in the simple branch.
                    foreach (V_VF_T aS in ArrayProps.ARRAYSIZE)
                    {
                        if (aS.Choice is DDX_REF_T)
                        {
                            nx_ny_nz[aS_iter] = Convert.ToInt32(C_define((aS.Choice as DDX_REF_T).ID_REF));
                        }
                        else
                        {
                            nx_ny_nz[aS_iter] = Convert.ToInt32(aS.Choice);
                        }
                        ++aS_iter;
                    }
                    // The same product rule applies, so sizes [4, 3] give gridSize 12.
                    gridSize = nx_ny_nz[0];
                    gridSize = (nx_ny_nz[1] > 0) ? gridSize * nx_ny_nz[1] : gridSize;
                    gridSize = (nx_ny_nz[2] > 0) ? gridSize * nx_ny_nz[2] : gridSize;

                    // Not simple: each of the gridSize iterations adds the whole DataDefProps
                    // value list as one row, so sizes [4, 3] with 12 defaults give 12 rows of 12
                    // values.
                    for (int n = 0; n < gridSize; ++n)
                    {
                        // Without default values, LOWER_LIMITSpecified makes an iteration add
                        // nothing.
                        if (DataDefProps.VALUES_PHYS != null) //  List<OBJECT_T>
                        {
                            Val_Zeile = new List<double>();
                            List<object> DD_Objs = DataDefProps.VALUES_PHYS.Choice as List<object>;
                            for (int i = 0; i < DD_Objs.Count; i++)
                            {
                                if (DD_Objs[i] is DDX_REF_T)
                                {
                                    Val_Zeile.Add(Convert.ToInt32(C_define((DD_Objs[i] as DDX_REF_T).ID_REF)));
                                }
                                else
                                {
                                    Val_Zeile.Add(Convert.ToDouble(DD_Objs[i]));
                                }
                            }
                        }
                        else if (DataDefProps.LOWER_LIMITSpecified)
                        {
                            // no init values found ...
                            continue;
                        }

                        // Adds the row built in this iteration to the result table.
                        Val_Array.Add(Val_Zeile);
                    }
                }
            }

            return Val_Array;
        }

        /// <summary>
        /// Builds a bracketed matrix string filled with the element's Phys_Min, with spaces between
        /// columns and ';' between rows. An axis is Max_Axis_Points wide and one row high, and a
        /// curve takes its width from its x axis. A map takes its width from its x axis and its
        /// height from its y axis, and any other kind gives a 1 by 1 matrix.
        /// </summary>
        private string setInits(MFileObj elem)
        {
            int x;
            int y;

            if (elem.TypeOfObject == ObjType.axis)
            {
                x = Convert.ToInt32(elem.Max_Axis_Points);
                y = 1;
            }
            else if (elem.TypeOfObject == ObjType.curve)
            {
                // The axis is found by name in the shared elements list, and a missing axis
                // element throws, so axes must be added to elements before the curves and maps
                // that use them.
                if (getElement(elem.X_Axis_Name) != null)
                {
                    x = Convert.ToInt32(getElement(elem.X_Axis_Name).Max_Axis_Points);
                    y = 1;
                }
                else
                {
                    throw new Exception("Exception in 'DDXmScriptMan/setInits' -> Object 'Curve' occurred.");
                }
            }
            else if (elem.TypeOfObject == ObjType.map)
            {
                if (getElement(elem.X_Axis_Name) != null)
                {
                    x = Convert.ToInt32(getElement(elem.X_Axis_Name).Max_Axis_Points);
                }
                else
                {
                    throw new Exception("Exception in 'DDXmScriptMan/setInits' -> Object 'Map/X-Axes' occurred.");
                }

                if (getElement(elem.Y_Axis_Name) != null)
                {
                    y = Convert.ToInt32(getElement(elem.Y_Axis_Name).Max_Axis_Points);
                }
                else
                {
                    throw new Exception("Exception in 'DDXmScriptMan/setInits' -> Object 'Map/Y-Axes' occurred.");
                }
            }
            else
            {
                x = 1;
                y = 1;
            }

            // Example: Phys_Min 0.5, x = 3, y = 2 gives "[0.5 0.5 0.5;0.5 0.5 0.5]".
            string output = "[";

            for (int j = 0; j < y; ++j)
            {
                for (int i = 0; i < x; ++i)
                {
                    // Phys_Min is turned into text with the current culture, so it may contain a
                    // decimal comma at this point.
                    output = output + elem.Phys_Min + " ";
                }
                // Trim removes the space after the last column before the row separator is added.
                output = output.Trim();
                output = output + ";";
            }

            // Only the trailing ';' after the last row is removed, and a zero-width matrix ends up
            // as "[]".
            output = output.TrimEnd(';');
            output = output + "]";
            // Replaces every comma with a point, so a culture that writes 0,5 still gives "0.5" in
            // the output.
            return output.Replace(",",".");
        }

        /// <summary>
        /// Returns the same x by y fill as setInits as a flat list of doubles in row order, with
        /// the same axis lookups and the same exceptions, whose messages also name setInits.
        /// </summary>
        private List<double> setInitList(MFileObj elem)
        {
            int x;
            int y;
            List<double> output = new List<double>();

            if (elem.TypeOfObject == ObjType.axis)
            {
                x = Convert.ToInt32(elem.Max_Axis_Points);
                y = 1;
            }
            else if (elem.TypeOfObject == ObjType.curve)
            {
                if (getElement(elem.X_Axis_Name) != null)
                {
                    x = Convert.ToInt32(getElement(elem.X_Axis_Name).Max_Axis_Points);
                    y = 1;
                }
                else
                {
                    throw new Exception("Exception in 'DDXmScriptMan/setInits' -> Object 'Curve' occurred.");
                }
            }
            else if (elem.TypeOfObject == ObjType.map)
            {
                if (getElement(elem.X_Axis_Name) != null)
                {
                    x = Convert.ToInt32(getElement(elem.X_Axis_Name).Max_Axis_Points);
                }
                else
                {
                    throw new Exception("Exception in 'DDXmScriptMan/setInits' -> Object 'Map/X-Axes' occurred.");
                }

                if (getElement(elem.Y_Axis_Name) != null)
                {
                    y = Convert.ToInt32(getElement(elem.Y_Axis_Name).Max_Axis_Points);
                }
                else
                {
                    throw new Exception("Exception in 'DDXmScriptMan/setInits' -> Object 'Map/Y-Axes' occurred.");
                }
            }
            else
            {
                x = 1;
                y = 1;
            }

            // x * y copies of Phys_Min are added, for example 6 for a map with axes of 3 and 2
            // points.
            for (int j = 0; j < y; ++j)
            {
                for (int i = 0; i < x; ++i)
                {
                    output.Add(elem.Phys_Min);
                }                
            }

            return output;
        }

        /// <summary>
        /// Linear search of the shared elements list by exact Name; the first match wins, and null
        /// means no element has that name.
        /// </summary>
        private MFileObj getElement(string elem_name)
        {
            MFileObj ret = null;

            foreach (MFileObj o in elements)
            {
                if (o.Name == elem_name)
                {
                    ret = o;
                    break;
                }
            }

            return ret;
        }

        // get an inner structure (class) with a matrix's row and col sizes
        private MFileObj.ArrayPropsClass get_ArrayProps_fromDDX(VALUES_PHYS_T Val_Phys, ARRAY_PROPS_T ArrayProps, AXIS_SET_T AxisSET)
        {
            // Both sizes start at 1, so an object with no axes and no array sizes is treated as a
            // single value.
            MFileObj.ArrayPropsClass arrayClass = new MFileObj.ArrayPropsClass();
            int x = 1; int y = 1;
            arrayClass.n_zeilen = 1;
            arrayClass.n_spalten = 1;            

            // The first axis sets the column count and the second sets the row count. A grouped
            // axis takes its point count from the CALAXIS it references, and an individual axis
            // carries its own.
            if (AxisSET != null)
            {
                List<AXIS_T> axes = AxisSET.AXIS;
                if (axes.Count > 0)
                {
                    // If the referenced CALAXIS is not found, x keeps 1 and the column count stays
                    // 1.
                    if (axes[0].Choice is AXIS_GROUPED_T)
                    {
                        CALAXIS_T cAxis1 = searchDD_CALAXIS((axes[0].Choice as AXIS_GROUPED_T).CALAXIS_REF.ID_REF);
                        if (cAxis1 != null)
                        {
                            if (cAxis1.MAX_AXIS_POINTS.Choice is double)
                                x = Convert.ToInt32(cAxis1.MAX_AXIS_POINTS.Choice);
                            else
                                x = Convert.ToInt32(C_define((cAxis1.MAX_AXIS_POINTS.Choice as DDX_REF_T).ID_REF));
                        }
                    }
                    else
                    {
                        // A point count is either a literal double or a reference to a system
                        // constant that C_define resolves.
                        V_VF_T maxAxisPoints = (axes[0].Choice as AXIS_INDIVIDUAL_T).MAX_AXIS_POINTS;
                        if (maxAxisPoints.Choice is double)
                            x = Convert.ToInt32(maxAxisPoints.Choice);
                        else
                            x = Convert.ToInt32(C_define((maxAxisPoints.Choice as DDX_REF_T).ID_REF));
                    }
                    arrayClass.n_spalten = x;
                }

                // A second axis is only present for two-dimensional objects such as maps.
                if (axes.Count > 1)
                {
                    if (axes[1].Choice is AXIS_GROUPED_T)
                    {
                        CALAXIS_T cAxis2 = searchDD_CALAXIS((axes[1].Choice as AXIS_GROUPED_T).CALAXIS_REF.ID_REF);
                        if (cAxis2 != null)
                        {
                            if (cAxis2.MAX_AXIS_POINTS.Choice is double)
                                y = Convert.ToInt32(cAxis2.MAX_AXIS_POINTS.Choice);
                            else
                                y = Convert.ToInt32(C_define((cAxis2.MAX_AXIS_POINTS.Choice as DDX_REF_T).ID_REF));
                        }
                    }
                    else
                    {
                        V_VF_T maxAxisPoints = ((axes[1].Choice as AXIS_INDIVIDUAL_T).MAX_AXIS_POINTS);
                        if (maxAxisPoints.Choice is double)
                            y = Convert.ToInt32(maxAxisPoints.Choice);
                        else
                            y = Convert.ToInt32(C_define((maxAxisPoints.Choice as DDX_REF_T).ID_REF));
                    }
                    arrayClass.n_zeilen = y;
                }
            }

            // The factors default to 1.0 and are replaced only by sizes found in ARRAYSIZE below.
            arrayClass.spalten_faktor = 1.0;
            arrayClass.zeilen_faktor = 1.0;
            arrayClass.tiefen_faktor = 1.0;            

            // Array sizes are applied after the axes, so when both exist the ARRAYSIZE values
            // replace the axis-derived counts.
            if (ArrayProps != null)
            {
                double arraysize = 0;
                int iter = 0;
                string arraysize_sc = "";

                // Up to three sizes are used as columns, rows and depth, and any further entries
                // are read but ignored.
                foreach (V_VF_T aS in ArrayProps.ARRAYSIZE)
                {
                    if (aS.Choice is DDX_REF_T)
                    {
                        arraysize = Convert.ToDouble(C_define((aS.Choice as DDX_REF_T).ID_REF));
                        // For a referenced size, the constant's name is kept beside its value, so
                        // the size can be written by name.
                        arraysize_sc = (Manager_Helper_DDX.getDD_SYSTEMCONSTANT(dd_base, (aS.Choice as DDX_REF_T).ID_REF)).getDOName();
                    }
                    else
                    {
                        // An unboxing cast, so a literal size must be stored as a boxed double or
                        // this line throws InvalidCastException.
                        arraysize = (double)aS.Choice;
                        arraysize_sc = null;
                    }

                    // Example: ARRAYSIZE [8, constant resolving to 4] gives 8 columns with no
                    // constant name and 4 rows with that constant's name as zeilen_sc_name.
                    if (iter == 0)
                    {
                        arrayClass.n_spalten = (int)arraysize;
                        arrayClass.spalten_faktor = (int)arraysize;
                        arrayClass.spalten_sc_name = (arraysize_sc != null) ? arraysize_sc : "";
                    }
                    else if (iter == 1)
                    {
                        arrayClass.n_zeilen = (int)arraysize;
                        arrayClass.zeilen_faktor = (int)arraysize;
                        arrayClass.zeilen_sc_name = (arraysize_sc != null) ? arraysize_sc : "";
                    }
                    else if (iter == 2)
                    {
                        arrayClass.n_tiefen = (int)arraysize;
                        arrayClass.tiefen_faktor = (int)arraysize;
                        arrayClass.tiefen_sc_name = (arraysize_sc != null) ? arraysize_sc : "";
                    }
                    ++iter;
                }
            }

            return arrayClass;
        }

        /// <summary>
        /// Exposes the output field as read-only text.
        /// </summary>
        public string OutputFile
        {
            get { return output; }
        }

        /// <summary>
        /// Finds the predefined status in mo_base whose ID matches and returns its VT text, or null
        /// if none matches.
        /// </summary>
        private string get_predef_status(string ID_ref)
        {
            foreach (MO_PREDEF_BASE_T p in mo_base.MO_PREDEFS.MO_STATUS)
            {
                if (p.ID == ID_ref)
                {
                    return p.VT;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Turns a data object's custom-tag references into tag records and always returns a list,
        /// which is empty for a null or empty input.
        /// </summary>
        private List<MFileObj.CustomTag> get_customtags( List<MO_CT_T> do_cts)
        {
            List<MFileObj.CustomTag> ret = new List<MFileObj.CustomTag>();

            if (do_cts != null)
            {
                if (do_cts.Count > 0)
                {
                    foreach (MO_CT_T ct in do_cts)
                    {
                        // References that do not resolve to a predefined custom tag are skipped
                        // without a log entry.
                        MO_PREDEF_BASE_CT_T customtag = searchMO_CT(ct.ID_REF);
                        if (customtag != null)
                        {
                            // The tag text and kind come from the predefined tag, while the
                            // description is the object's own value, with null turned into "".
                            ret.Add(new MFileObj.CustomTag { Tag = customtag.VT, Description = (ct.VAL == null ? "" : ct.VAL), Kind = customtag.KIND.ToString() });
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Copies a container's names, version, status, timestamps, users and code variants into a
        /// CntData record.
        /// </summary>
        private CntData getCntData(MO_CONTAINER_T Container)
        {
            CntData returnObj = new CntData();

            // The name is the long name with TI "oN".
            returnObj.Name = Container.LONG_NAME.getTiValue("oN");
            // Carriage returns are removed and line feeds become spaces, so "a\r\nb" becomes "a b"
            // on one line.
            returnObj.Description = Container.DESC.getTiValue(null).Replace("\r", "").Replace("\n", " ");
            // Only collections have VAR. For any other container the 'as' cast gives null, the
            // member access throws, the empty catch swallows it, and Var keeps its initial value.
            try { returnObj.Var = (Container as MO_COLLECTION_T).VAR.ToString(); } catch { };
            // Built as "VER.REV", for example VER 2 and REV 3 give "2.3".
            returnObj.Vers_Rev = "" + Container.VER + "." + Container.REV;
            // The status is resolved to its VT text through mo_base and is null when no status
            // matches.
            returnObj.Status = get_predef_status(Container.STA.ID_REF);
            // A missing creation or update time is replaced by Manager_Helper_Common.NOW().
            if (Container.CTM != null)
            {
                returnObj.CTM = Container.CTM;
            }
            else
            {
                returnObj.CTM = Manager_Helper_Common.NOW();
            }
            if (Container.CBY != null)
            {
                returnObj.CBY = get_predef_user(Container.CBY.ID_REF);
            }
            else
            {
                returnObj.CBY = null;
            }
            if (Container.UTM != null)
            {
                returnObj.UTM = Container.UTM;
            }
            else
            {
                returnObj.UTM = Manager_Helper_Common.NOW();
            }
            if (Container.UBY != null)
            {
                returnObj.UBY = get_predef_user(Container.UBY.ID_REF);
            }
            else
            {
                returnObj.UBY = null;
            }
            // Without a short name, the long name found above is used instead.
            if (Container.CNT_SHORT_NAME != null)
            {
                returnObj.Cnt_ShortName = Container.CNT_SHORT_NAME;
            }
            else
            {
                returnObj.Cnt_ShortName = returnObj.Name;
            }
            // Example: short name "ABC", Var "1" and Vers_Rev "2.3" give "ABC1.2.3", and with no
            // Var it is "ABC.2.3".
            returnObj.SRSFileName = returnObj.Cnt_ShortName + (String.IsNullOrEmpty(returnObj.Var) ? "" : returnObj.Var) + "." + returnObj.Vers_Rev;
            returnObj.ID = Container.ID;
            if (Container.CODE_VARIANT != null)
            {
                foreach (var cv in Container.CODE_VARIANT)
                {
                    foreach (var c in cv.CODED_OBJECT_REF)
                    {
                        // One entry is added per coded object, so a variant with three objects
                        // adds three entries. Each "MO.", "CHA.", "MEA." and "CD." is removed
                        // wherever it occurs, so "MO.CHA.X" becomes "X". The condition is
                        // HTML-decoded, so "&lt;" becomes "<".
                        returnObj.CodeVariants.Add(
                            new CntData.CodeVariant
                            {
                                Name = cv.SHORT_NAME.Value,
                                CodedObject = c.ID_REF.Replace("MO.","").Replace("CHA.", "").Replace("MEA.", "").Replace("CD.", ""),
                                Condition = HttpUtility.HtmlDecode( cv.LONG_NAME.getTiValue("dN")),
                                Description = cv.DESC.getTiValue(null)
                            }
                        );
                    }
                }
            }

            return returnObj;
        }

        /// <summary>
        /// Fills a PrjData record from a project the same way getCntData does for a container. Here
        /// the description uses the _language field, and a missing creator or updater leaves CBY or
        /// UBY unset.
        /// </summary>
        private PrjData getPrjData(MO_PROJECT_T _Project)
        {
            PrjData ret = new PrjData();

            ret.Name = _Project.LONG_NAME.getTiValue("oN");
            ret.Desc = _Project.DESC.getTiValue(_language).Replace("\r", "").Replace("\n", " ");
            ret.Var = _Project.VAR.ToString();
            ret.Ver = _Project.VER.ToString();
            ret.Rev = _Project.REV.ToString();
            ret.Status = get_predef_status(_Project.STA.ID_REF);
            if (_Project.CTM != null)
            {
                ret.CTM = _Project.CTM;
            }
            else
            {
                ret.CTM = Manager_Helper_Common.NOW();
            }
            if (_Project.CBY != null)
            {
                ret.CBY = get_predef_user(_Project.CBY.ID_REF);
            }
            if (_Project.UTM != null)
            {
                ret.UTM = _Project.UTM;
            }
            else
            {
                ret.UTM = Manager_Helper_Common.NOW();
            }
            if (_Project.UBY != null)
            {
                ret.UBY = get_predef_user(_Project.UBY.ID_REF);
            }
            // SysCList and CntList are assigned only when their source lists exist and otherwise
            // keep PrjData's defaults.
            if (_Project.CONFIGURATION != null)
            {
                List<object[]> configParams = new List<object[]>();
                foreach (var c in _Project.CONFIGURATION)
                {
                    // Only configuration entries whose ID resolves to a system constant in dd_base
                    // are kept, each as a pair of the ID and its coded value.
                    if (Manager_Helper_DDX.getDD_SYSTEMCONSTANT(dd_base,c.ID_REF) != null)
                        configParams.Add(new object[] { c.ID_REF, c.VALUES_CODED.Choice });
                }
                ret.SysCList = configParams;
            }
            // Container references are kept as their ID strings in project order.
            if (_Project.CONTAINER != null)
            {
                List<string> contList = new List<string>();
                foreach (var c in _Project.CONTAINER)
                {
                    contList.Add(c.ID_REF);
                }
                ret.CntList = contList;
            }

            return ret;
        }
        
        /// <summary>
        /// Returns false when a required field for the element's type is missing and logs only the
        /// first missing field it finds. Name is required for every type, and types with no branch
        /// below need nothing else.
        /// </summary>
        public bool object_ok(MFileObj obj)
        {
            if (obj.Name == null)
            {
                append_to_log("\tElement's name is null!\r\n\tSkipping element!",true);
                return false;
            }

            if (obj.TypeOfObject == ObjType.datatype)
            {
                if (obj.BaseType == null)
                {
                    append_to_log("\tElement's BaseType is null!\r\n\tSkipping element!", true);
                    return false;
                }

                if (obj.Conversion == null)
                {
                    append_to_log("\tElement's Conversion is null!\r\n\tSkipping element!", true);
                    return false;
                }

                if (obj.Formatstring == null)
                {
                    append_to_log("\tElement's Formatstring is null!\r\n\tSkipping element!", true);
                    return false;
                }

                if (obj.Unit == null)
                {
                    append_to_log("\tElement's Unit is null!\r\n\tSkipping element!", true);
                    return false;
                }
            }
            else if (obj.TypeOfObject == ObjType.conversion)
            {
                if (obj.longName == null)
                {
                    append_to_log("\tElement's DisplayName is null!\r\n\tSkipping element!", true);
                    return false;
                }

                if (obj.Conv_Type == null)
                {
                    append_to_log("\tElement's Type is null!\r\n\tSkipping element!", true);
                    return false;
                }

                if (obj.Conv_Values == null)
                {
                    append_to_log("\tElement's Values are null!\r\n\tSkipping element!", true);
                    return false;
                }
            }
            else if (obj.TypeOfObject == ObjType.structure)
            {
                if (obj.RT_Type == null)
                {
                    append_to_log("\tElement's Record Type is null!\r\n\tSkipping element!", true);
                    return false;
                }

                // A null and an empty member list give the same log text, and a non-empty list
                // still fails if RT_MemberCount is 0.
                if ( (obj.RT_Members == null) || (obj.RT_Members.Count == 0) )
                {
                        append_to_log("\tElement's Members are null!\r\n\tSkipping element!", true);
                        return false;
                }

                if (obj.RT_MemberCount == 0)
                {
                    append_to_log("\tElement's Member Count is zero!\r\n\tSkipping element!", true);
                    return false;
                }

                if (obj.RT_MemReg == null)
                {
                    append_to_log("\tElement's Memory Region is null!\r\n\tSkipping element!", true);
                    return false;
                }
            }
            else if (obj.TypeOfObject == ObjType.curve)
            {
                if (obj.X_Axis_Name == null)
                {
                    append_to_log("\tElement's x_axis_name is null!\r\n\tSkipping element!", true);
                    return false;
                }
            }
            else if (obj.TypeOfObject == ObjType.map)
            {
                if (obj.X_Axis_Name == null)
                {
                    append_to_log("\tElement's x_axis_name is null!\r\n\tSkipping element!", true);
                    return false;
                }
                if (obj.Y_Axis_Name == null)
                {
                    append_to_log("\tElement's y_axis_name is null!\r\n\tSkipping element!", true);
                    return false;
                }
            }

            // Reached only when every check for the element's type has passed.
            return true;
        }        

        /// <summary>
        /// Appends one line or fragment to the log files chosen by wrMode. Each call opens the file
        /// in append mode and closes it again, so nothing stays open between calls.
        /// </summary>
        private void append_to_log(bool newLine, string line, WriteMode wrMode)
        {
            // Empty or whitespace-only text is dropped, and no file is opened.
            if (line.Trim() == "")
            {
                return;
            }

            // Legacy mode writes to the single log_path file.
            if (wrMode == WriteMode.legacy)
            {
                log = new System.IO.StreamWriter(log_path, true);
            }
            else
            {
                // bothCnt writes the same text to the function-container log and then the
                // spec-container log, and returns without reaching the line that stores wrMode.
                if (wrMode == WriteMode.bothCnt)
                {
                    // full container first ...
                    log = new System.IO.StreamWriter(log_path_fcnCnt, true);
                    if (newLine)
                        log.WriteLine(line);
                    else
                        log.Write(line);
                    log.Close();
                    // The function-container writer is closed before the spec-container writer is
                    // opened, so log never holds two open writers.
                    log = new System.IO.StreamWriter(log_path_spcCnt, true);
                    if (newLine)
                        log.WriteLine(line);
                    else
                        log.Write(line);
                    log.Close();
                    return;
                }
                else if (wrMode == WriteMode.fcnCntOnly)
                {
                    log = new System.IO.StreamWriter(log_path_fcnCnt, true);
                }
                else
                {
                    log = new System.IO.StreamWriter(log_path_spcCnt, true);
                }
            }

            // newLine picks WriteLine, which ends the line, or Write, which leaves it open for
            // more text.
            if (newLine)
                log.WriteLine(line);
            else
                log.Write(line);
            log.Close();
            // Stores the mode that the two-argument overload uses on later calls.
            _wrMode = wrMode;
        }

        /// <summary>
        /// Writes like the three-argument overload but reads its target from _wrMode, so it follows
        /// the mode last stored there.
        /// </summary>
        private void append_to_log(bool newLine, string line)
        {
            if (line.Trim() == "")
            {
                return;
            }

            if (_wrMode == WriteMode.legacy)
            {
                log = new System.IO.StreamWriter(log_path, true);
            }
            else
            {
                if (_wrMode == WriteMode.bothCnt)
                {
                    // full container first ...
                    log = new System.IO.StreamWriter(log_path_fcnCnt, true);
                    if (newLine)
                        log.WriteLine(line);
                    else
                        log.Write(line);
                    log.Close();
                    log = new System.IO.StreamWriter(log_path_spcCnt, true);
                    if (newLine)
                        log.WriteLine(line);
                    else
                        log.Write(line);
                    log.Close();
                    return;
                }
                else if (_wrMode == WriteMode.fcnCntOnly)
                {
                    log = new System.IO.StreamWriter(log_path_fcnCnt, true);
                }
                else
                {
                    log = new System.IO.StreamWriter(log_path_spcCnt, true);
                }
            }

            if (newLine)
                log.WriteLine(line);
            else
                log.Write(line);
            log.Close();
        }
    }
}
