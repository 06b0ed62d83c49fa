/*
 * Decides whether a data-dictionary element may be moved out of its container, and removes such an
 * element from both the data-dictionary and the model containers. isReferenced branches on the
 * kind of object. It looks for references the element holds (outgoing) or references other
 * elements hold to it (incoming). On the first hit it logs an error and returns true, meaning the
 * element stays and is updated in its source container. removeObj takes the element out of
 * dd_base, finds its model twin by replacing "DD." with "MO." in the ID, removes that from mo_base
 * and passes the model ID to remObjCl. Failures return false and leave a message in tmpErrStr for
 * the caller.
 */
using System;
using System.Collections.Generic;


namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    internal partial class DDXmScriptMan
    {
        /// <summary>
        /// Returns true when the element must stay where it is and false when it may be moved. obj
        /// must be the type that matches mObj.TypeOfObject: CALAXIS_T for axis, CALPRM_T for curve,
        /// map and value, VARIABLE_T or VARIABLE_MEMBER_T for measure, SYSTEMCONST_T for consta.
        /// Any other object kind skips every branch and returns false.
        /// </summary>
        private bool isReferenced(MELRELOR.DDX ddx, MFileObj mObj, object obj)
        {
            #region AXIS CASE
            // Axis branch: checks the axis's own references first, then every curve and map that
            // might share it.
            if (mObj.TypeOfObject == ObjType.axis)
            {
                // Any axis whose category is not "grouped" counts as referenced and is never
                // moved.
                if (mObj.Category != "grouped")
                {
                    logTXT(_txtSwitch.Error, "Axis has category '" + mObj.Category + "'!", "Only elements without references are going to be moved.", "Element will be updated in it's source container!");
                    return true;
                }

                MELRELOR.CALAXIS_T element = obj as MELRELOR.CALAXIS_T;
                // Receives the model-side ID. Replace swaps every occurrence of "DD.", so
                // "DD.CHA.Speed" becomes "MO.CHA.Speed". This call runs before any check can
                // return.
                getElemCntRef(ddx.SYSTEM.MODEL, element.ID.Replace("DD.", "MO."));

                if (element.VARIABLE_REF != null)
                {
                    // The log shows only the text after the last dot of the referenced ID, so
                    // "DD.CHA.Speed" prints "Speed". With no dot, LastIndexOf gives -1, the start
                    // index becomes 0, and the whole ID is printed.
                    logTXT(_txtSwitch.Error, "Axis has a VARIABLE-reference ['" + element.VARIABLE_REF.ID_REF.Substring(element.VARIABLE_REF.ID_REF.LastIndexOf(".") + 1) + "']!",
                                            "Only elements without references are going to be moved.",
                                            "Element will be updated in it's source container!");
                    return true;
                }

                // MAX_AXIS_POINTS is a choice between a literal and a DDX_REF_T. Only the
                // reference form blocks the move.
                if (element.MAX_AXIS_POINTS.Choice is MELRELOR.DDX_REF_T)
                {
                    logTXT(_txtSwitch.Error, "Axis has a MAX-AXIS-POINT-reference ['" + (element.MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF.Substring((element.MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF.LastIndexOf(".") + 1) + "']!",
                                            "Only elements without references are going to be moved.",
                                            "Element will be updated in it's source container!");
                    return true;
                }

                // Incoming references: only CURVE and MAP parameters carry axis sets, so other
                // categories are skipped without touching AXIS_SET.
                foreach (MELRELOR.CALPRM_T prm in ddx.SYSTEM.DATA_DICTIONARY.CALPRM)
                {
                    if (prm.CATEGORY == MELRELOR.CALPRM_CATEGORY_T.CURVE || prm.CATEGORY == MELRELOR.CALPRM_CATEGORY_T.MAP)
                    {
                        foreach (MELRELOR.AXIS_T ax in prm.AXIS_SET.AXIS)
                        {
                            // A grouped axis whose CALAXIS_REF points at this axis's exact ID
                            // means the axis is shared, so it cannot move.
                            if (ax.Choice is MELRELOR.AXIS_GROUPED_T && (ax.Choice as MELRELOR.AXIS_GROUPED_T).CALAXIS_REF.ID_REF == element.ID)
                            {
                                logTXT(_txtSwitch.Error, "Axis is referenced by element '" + prm.ID.Substring(prm.ID.LastIndexOf(".") + 1) + "'!",
                                                        "Only elements without references are going to be moved.",
                                                        "Element will be updated in it's source container!");
                                return true;
                            }
                        }
                    }
                }
            }
            #endregion

            #region CURVES AND MAPS
            else if (mObj.TypeOfObject == ObjType.curve || mObj.TypeOfObject == ObjType.map)
            {
                // Curve and map branch: only outgoing references are checked here. No parameter or
                // axis is scanned for references to this element.
                MELRELOR.CALPRM_T element = obj as MELRELOR.CALPRM_T;
                getElemCntRef(ddx.SYSTEM.MODEL, element.ID.Replace("DD.", "MO."));

                // ARRAY_PROPS is optional. When it is null there are no array dimensions to check.
                if (element.ARRAY_PROPS != null)
                {
                    // One referenced dimension is enough to block the move, whatever the other
                    // dimensions hold.
                    foreach (MELRELOR.V_VF_T af in element.ARRAY_PROPS.ARRAYSIZE)
                    {
                        if (af.Choice is MELRELOR.DDX_REF_T)
                        {
                            logTXT(_txtSwitch.Error, "Element has an ARRAYSIZE-reference ['" + (af.Choice as MELRELOR.DDX_REF_T).ID_REF.Substring((af.Choice as MELRELOR.DDX_REF_T).ID_REF.LastIndexOf(".") + 1) + "']!",
                                                    "Only elements without references are going to be moved.",
                                                    "Element will be updated in it's source container!");
                            return true;
                        }
                    }
                }
                // Grouped axes always block because they point at a separate CALAXIS element.
                // Individual axes block only when they name an input variable or take their point
                // count from a reference.
                foreach (MELRELOR.AXIS_T ax in element.AXIS_SET.AXIS)
                {
                    // Checked before the individual case. An axis choice of any other type passes
                    // both tests and does not block.
                    if (ax.Choice is MELRELOR.AXIS_GROUPED_T)
                    {
                        logTXT(_txtSwitch.Error, "Element has a AXIS-reference ['" + (ax.Choice as MELRELOR.AXIS_GROUPED_T).CALAXIS_REF.ID_REF.Substring((ax.Choice as MELRELOR.AXIS_GROUPED_T).CALAXIS_REF.ID_REF.LastIndexOf(".") + 1) + "']!",
                                                    "Only elements without references are going to be moved.",
                                                    "Element will be updated in it's source container!");
                        return true;
                    }
                    if (ax.Choice is MELRELOR.AXIS_INDIVIDUAL_T)
                    {
                        // An individual axis with a null VARIABLE_REF has no input variable and
                        // passes this test.
                        if ((ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).VARIABLE_REF != null)
                        {
                            logTXT(_txtSwitch.Error, "Elements axis has a VARIABLE-reference ['" + (ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).VARIABLE_REF.ID_REF.Substring((ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).VARIABLE_REF.ID_REF.LastIndexOf(".") + 1) + "']!",
                                                    "Only elements without references are going to be moved.",
                                                    "Element will be updated in it's source container!");
                            return true;
                        }
                        // Same rule as the axis branch: a literal maximum passes, a DDX_REF_T
                        // blocks.
                        if ((ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).MAX_AXIS_POINTS.Choice is MELRELOR.DDX_REF_T)
                        {
                            logTXT(_txtSwitch.Error, "Elements axis has a MAX-AXIS-POINT-reference ['" + ((ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF.Substring(((ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF.LastIndexOf(".") + 1) + "']!",
                                                    "Only elements without references are going to be moved.",
                                                    "Element will be updated in it's source container!");
                            return true;
                        }
                    }
                }
            }
            #endregion
            #region VALUES
            else if (mObj.TypeOfObject == ObjType.value)
            {
                // Value branch: a scalar parameter has no axes, so only its own array-size
                // references are checked.
                MELRELOR.CALPRM_T element = obj as MELRELOR.CALPRM_T;
                getElemCntRef(ddx.SYSTEM.MODEL, element.ID.Replace("DD.", "MO."));

                if (element.ARRAY_PROPS != null)
                {
                    foreach (MELRELOR.V_VF_T af in element.ARRAY_PROPS.ARRAYSIZE)
                    {
                        if (af.Choice is MELRELOR.DDX_REF_T)
                        {
                            logTXT(_txtSwitch.Error, "Element has an ARRAYSIZE-reference ['" + (af.Choice as MELRELOR.DDX_REF_T).ID_REF.Substring((af.Choice as MELRELOR.DDX_REF_T).ID_REF.LastIndexOf(".") + 1) + "']!",
                                                    "Only elements without references are going to be moved.",
                                                    "Element will be updated in it's source container!");
                            return true;
                        }
                    }
                }
            }
            #endregion
            #region MEASURES
            else if (mObj.TypeOfObject == ObjType.measure)
            {
                // Structure members are always reported as referenced and are never logged.
                // removeObj returns true for them without removing anything.
                if (obj is MELRELOR.VARIABLE_MEMBER_T)
                {
                    return true;
                }
                else
                {
                    // A plain measure is checked both ways: outgoing array-size references first,
                    // then every parameter and axis that might point at it.
                    MELRELOR.VARIABLE_T element = obj as MELRELOR.VARIABLE_T;
                    getElemCntRef(ddx.SYSTEM.MODEL, element.ID.Replace("DD.", "MO."));

                    if (element.ARRAY_PROPS != null)
                    {
                        foreach (MELRELOR.V_VF_T af in element.ARRAY_PROPS.ARRAYSIZE)
                        {
                            if (af.Choice is MELRELOR.DDX_REF_T)
                            {
                                logTXT(_txtSwitch.Error, "Element has an ARRAYSIZE-reference ['" + (af.Choice as MELRELOR.DDX_REF_T).ID_REF.Substring((af.Choice as MELRELOR.DDX_REF_T).ID_REF.LastIndexOf(".") + 1) + "']!",
                                                        "Only elements without references are going to be moved.",
                                                        "Element will be updated in it's source container!");
                                return true;
                            }
                        }
                    }
                    // Incoming references to a measure can come from a parameter's array size or
                    // from an individual axis's input variable.
                    foreach(MELRELOR.CALPRM_T prm in ddx.SYSTEM.DATA_DICTIONARY.CALPRM)
                    {
                        if(prm.ARRAY_PROPS != null)
                        {
                            foreach (MELRELOR.V_VF_T af in prm.ARRAY_PROPS.ARRAYSIZE)
                            {
                                // IDs are compared by exact string equality with the
                                // data-dictionary ID, so only references written in the "DD." form
                                // match.
                                if (af.Choice is MELRELOR.DDX_REF_T && (af.Choice as MELRELOR.DDX_REF_T).ID_REF == element.ID)
                                {
                                    logTXT(_txtSwitch.Error, "Element is an ARRAYSIZE-reference ['" + prm.ID.Substring(prm.ID.LastIndexOf(".") + 1) + "']!",
                                                            "Only elements without references are going to be moved.",
                                                            "Element will be updated in it's source container!");
                                    return true;
                                }
                            }
                        }
                        // Only curves and maps have axis sets worth scanning; value parameters are
                        // skipped here.
                        if(prm.CATEGORY == MELRELOR.CALPRM_CATEGORY_T.CURVE || prm.CATEGORY == MELRELOR.CALPRM_CATEGORY_T.MAP)
                        {
                            foreach (MELRELOR.AXIS_T ax in prm.AXIS_SET.AXIS)
                            {
                                // The null test on VARIABLE_REF comes first so that individual
                                // axes without an input variable do not throw.
                                if (ax.Choice is MELRELOR.AXIS_INDIVIDUAL_T && (ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).VARIABLE_REF != null && (ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).VARIABLE_REF.ID_REF == element.ID)
                                {
                                    logTXT(_txtSwitch.Error, "Element is a VARIABLE-reference ['" + prm.ID.Substring(prm.ID.LastIndexOf(".") + 1) + "']!",
                                                            "Only elements without references are going to be moved.",
                                                            "Element will be updated in it's source container!");
                                    return true;
                                }
                            }
                        }
                    }
                    // Standalone CALAXIS elements can also use the measure as their input
                    // variable.
                    foreach(MELRELOR.CALAXIS_T ax in ddx.SYSTEM.DATA_DICTIONARY.CALAXIS)
                    {
                        if(ax.VARIABLE_REF != null && ax.VARIABLE_REF.ID_REF == element.ID)
                        {
                            logTXT(_txtSwitch.Error, "Element is a VARIABLE-reference ['" + ax.ID.Substring(ax.ID.LastIndexOf(".") + 1) + "']!",
                                                    "Only elements without references are going to be moved.",
                                                    "Element will be updated in it's source container!");
                            return true;
                        }
                    }
                }
            }
            #endregion
            #region CONSTANTS
            else if (mObj.TypeOfObject == ObjType.consta)
            {
                // Constant branch: only incoming references are searched. A constant's own content
                // is not inspected.
                MELRELOR.SYSTEMCONST_T element = obj as MELRELOR.SYSTEMCONST_T;
                getElemCntRef(ddx.SYSTEM.MODEL, element.ID.Replace("DD.", "MO."));

                // A constant can size a parameter's array or set an individual axis's maximum
                // point count.
                foreach (MELRELOR.CALPRM_T prm in ddx.SYSTEM.DATA_DICTIONARY.CALPRM)
                {
                    if(prm.ARRAY_PROPS != null)
                    {
                        foreach(MELRELOR.V_VF_T af in prm.ARRAY_PROPS.ARRAYSIZE)
                        {
                            if(af.Choice is MELRELOR.DDX_REF_T && (af.Choice as MELRELOR.DDX_REF_T).ID_REF == element.ID)
                            {
                                logTXT(_txtSwitch.Error, "Element is an ARRAYSIZE-reference ['" + prm.ID.Substring(prm.ID.LastIndexOf(".") + 1) + "']!",
                                                        "Only elements without references are going to be moved.",
                                                        "Element will be updated in it's source container!");
                                return true;
                            }
                        }
                    }
                    if(prm.CATEGORY == MELRELOR.CALPRM_CATEGORY_T.CURVE || prm.CATEGORY == MELRELOR.CALPRM_CATEGORY_T.MAP)
                    {
                        foreach (MELRELOR.AXIS_T ax in prm.AXIS_SET.AXIS)
                        {
                            // The pattern test on MAX_AXIS_POINTS.Choice comes before the cast and
                            // ID comparison, so literal maxima are skipped safely.
                            if(ax.Choice is MELRELOR.AXIS_INDIVIDUAL_T && (ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).MAX_AXIS_POINTS.Choice is MELRELOR.DDX_REF_T && ((ax.Choice as MELRELOR.AXIS_INDIVIDUAL_T).MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF == element.ID)
                            {
                                logTXT(_txtSwitch.Error, "Element is a MAX-AXIS-POINT-reference ['" + prm.ID.Substring(prm.ID.LastIndexOf(".") + 1) + "']!",
                                                        "Only elements without references are going to be moved.",
                                                        "Element will be updated in it's source container!");
                                return true;
                            }
                        }
                    }
                }
                // Standalone axes can take their maximum point count from the constant.
                foreach (MELRELOR.CALAXIS_T ax in ddx.SYSTEM.DATA_DICTIONARY.CALAXIS)
                {
                    if(ax.MAX_AXIS_POINTS.Choice is MELRELOR.DDX_REF_T && (ax.MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF == element.ID)
                    {
                        logTXT(_txtSwitch.Error, "Element is a MAX-AXIS-POINT-reference ['" + ax.ID.Substring(ax.ID.LastIndexOf(".") + 1) + "']!",
                                                "Only elements without references are going to be moved.",
                                                "Element will be updated in it's source container!");
                        return true;
                    }
                }
                // Measures can also take an array dimension from the constant.
                foreach (MELRELOR.VARIABLE_T vs in ddx.SYSTEM.DATA_DICTIONARY.VARIABLE)
                {
                    if (vs.ARRAY_PROPS != null)
                    {
                        foreach (MELRELOR.V_VF_T af in vs.ARRAY_PROPS.ARRAYSIZE)
                        {
                            if (af.Choice is MELRELOR.DDX_REF_T && (af.Choice as MELRELOR.DDX_REF_T).ID_REF == element.ID)
                            {
                                logTXT(_txtSwitch.Error, "Element is an ARRAYSIZE-reference ['" + vs.ID.Substring(vs.ID.LastIndexOf(".") + 1) + "']!",
                                                        "Only elements without references are going to be moved.",
                                                        "Element will be updated in it's source container!");
                                return true;
                            }
                        }
                    }
                }
            }
            #endregion
            
            // No reference was found in the branch that ran, so the element may be moved.
            return false;
        }

        /// <summary>
        /// Removes obj from the data-dictionary list and its model twin from the model list,
        /// matched by type. Single-element kinds return true only when both removals succeed.
        /// </summary>
        private bool removeObj(object obj, bool isDiagIdx)
        {
            // Any exception, for example from a null AXIS_SET or STRUCT_TYPE, is caught. Its
            // message ends up in tmpErrStr.
            try
            {
                #region AXIS
                if (obj is MELRELOR.CALAXIS_T)
                {
                    MELRELOR.CALAXIS_T element = obj as MELRELOR.CALAXIS_T;

                    // The model object is looked up only after the data-dictionary removal
                    // succeeds. If either removal fails, control falls through to the end, which
                    // sets the unsupported-type message and returns false.
                    if (dd_base.CALAXIS.Remove(element))
                    {
                        // The model ID is built the same way as in isReferenced: "DD." becomes
                        // "MO." everywhere in the ID.
                        MELRELOR.MO_CALAXIS_T element2 = searchMO_CALAXIS(element.ID.Replace("DD.", "MO."));

                        if (element2 != null && mo_base.MO_CALAXIS.Remove(element2))
                        {
                            // remObjCl always receives the model ID, never the data-dictionary ID.
                            remObjCl(element2.ID);
                            return true;
                        }
                    }
                }
                #endregion
                #region CURVE
                else if (obj is MELRELOR.CALPRM_T)
                {
                    // Covers curves, maps and values alike. For curves and maps the model axes
                    // tied to individual axes are also removed.
                    MELRELOR.CALPRM_T element = obj as MELRELOR.CALPRM_T;
                    bool isRem = false;

                    // Axis names are built before anything is removed, while the element's axis
                    // set is still intact.
                    List<String> axisName = new List<string>();
                    if (element.CATEGORY == MELRELOR.CALPRM_CATEGORY_T.CURVE || element.CATEGORY == MELRELOR.CALPRM_CATEGORY_T.MAP)
                    {
                        // Axis position 0 maps to X, 1 to Y and 2 to Z. Grouped axes are skipped
                        // because they are separate CALAXIS elements that stay in place.
                        if (element.AXIS_SET.AXIS.Count >= 1 && element.AXIS_SET.AXIS[0].Choice is MELRELOR.AXIS_INDIVIDUAL_T)
                        {
                            // Example: "DD.CHA.Fuel_M1" becomes "Fuel_M1". "_M" is found at index
                            // 4, giving "Fuel_" + "X" + "1" = "Fuel_X1".
                            string s1 = element.ID.Replace("DD.CHA.", "");
                            int ind2 = s1.LastIndexOf("_M");
                            if (ind2 != -1)
                            {
                                // Substring(ind2 + 2) drops the two-character marker, so only the
                                // letter after the underscore is replaced.
                                axisName.Add(String.Format("{0}{1}{2}", s1.Substring(0, ind2 + 1), "X", s1.Substring(ind2 + 2)));
                            }
                            else
                            {
                                // Fallback when no "_M" exists: "Spd_Tab" has "_T" at index 3,
                                // giving "Spd_" + "X" + "ab" = "Spd_Xab".
                                ind2 = s1.LastIndexOf("_T");
                                if (ind2 != -1)
                                {
                                    axisName.Add(String.Format("{0}{1}{2}", s1.Substring(0, ind2 + 1), "X", s1.Substring(ind2 + 2)));
                                }
                                else
                                {
                                    // With neither marker the letter is appended, so "Gain"
                                    // becomes "Gain_X".
                                    axisName.Add(String.Format("{0}_{1}", s1, "X"));
                                }
                            }
                        }
                        // Same derivation as for X. The ID is parsed again instead of reusing the
                        // earlier result.
                        if (element.AXIS_SET.AXIS.Count >= 2 && element.AXIS_SET.AXIS[1].Choice is MELRELOR.AXIS_INDIVIDUAL_T)
                        {
                            string s1 = element.ID.Replace("DD.CHA.", "");
                            int ind = s1.LastIndexOf("_M");

                            if (ind != -1)
                            {
                                axisName.Add(String.Format("{0}{1}{2}", s1.Substring(0, ind + 1), "Y", s1.Substring(ind + 2)));
                            }
                            else
                            {
                                ind = s1.LastIndexOf("_T");
                                if (ind != -1)
                                {
                                    axisName.Add(String.Format("{0}{1}{2}", s1.Substring(0, ind + 1), "Y", s1.Substring(ind + 2)));
                                }
                                else
                                {
                                    axisName.Add(String.Format("{0}_{1}", s1, "Y"));
                                }
                            }
                        }
                        // Same derivation for a third axis, producing a "Z" name.
                        if (element.AXIS_SET.AXIS.Count >= 3 && element.AXIS_SET.AXIS[2].Choice is MELRELOR.AXIS_INDIVIDUAL_T)
                        {
                            string s1 = element.ID.Replace("DD.CHA.", "");
                            int ind3 = s1.LastIndexOf("_M");
                            if (ind3 != -1)
                            {
                                axisName.Add(String.Format("{0}{1}{2}", s1.Substring(0, ind3 + 1), "Z", s1.Substring(ind3 + 2)));
                            }
                            else
                            {
                                ind3 = s1.LastIndexOf("_T");
                                if (ind3 != -1)
                                {
                                    axisName.Add(String.Format("{0}{1}{2}", s1.Substring(0, ind3 + 1), "Z", s1.Substring(ind3 + 2)));
                                }
                                else
                                {
                                    axisName.Add(String.Format("{0}_{1}", s1, "Z"));
                                }
                            }
                        }
                    }

                    // Nothing is removed from the model unless the parameter left the
                    // data-dictionary list first.
                    if (dd_base.CALPRM.Remove(element))
                    {
                        MELRELOR.MO_CALPRM_T element2 = searchMO_CALPRM(element.ID.Replace("DD.", "MO."));

                        // isRem turns true only when the model parameter itself is found and
                        // removed.
                        if (element2 != null && mo_base.MO_CALPRM.Remove(element2))
                        {
                            remObjCl(element2.ID);
                            isRem = true;
                        }

                        // Each derived name is looked up as "MO.CHA." plus the name. A missing
                        // axis is skipped and does not change the result. An axis that is found
                        // but cannot be removed clears isRem. These axes are not passed to
                        // remObjCl.
                        foreach (string s in axisName)
                        {
                            MELRELOR.MO_CALAXIS_T ax = searchMO_CALAXIS("MO.CHA." + s);
                            if (ax != null && !mo_base.MO_CALAXIS.Remove(ax))
                            {
                                isRem = false;
                            }
                        }
                        // When isRem is false, the data-dictionary parameter is already gone but
                        // control still falls through to the unsupported-type message.
                        if (isRem)
                        {
                            return true;
                        }
                    }
                }
                #endregion
                #region MEASURE
                else if (obj is MELRELOR.VARIABLE_T)
                {
                    // Measures follow the same two-step pattern as axes: data dictionary first,
                    // then model object, then remObjCl.
                    MELRELOR.VARIABLE_T element = obj as MELRELOR.VARIABLE_T;

                    if (dd_base.VARIABLE.Remove(element))
                    {
                        MELRELOR.MO_VARIABLE_T element2 = searchMO_VARIABLE(element.ID.Replace("DD.", "MO."));

                        if (element2 != null && mo_base.MO_VARIABLE.Remove(element2))
                        {
                            remObjCl(element2.ID);
                            return true;
                        }
                    }
                }
                #endregion
                #region CONSTANT
                else if (obj is MELRELOR.SYSTEMCONST_T)
                {
                    // Constants use the same pattern, with the model twin found through
                    // searchMO_SYSTEMCONSTANT.
                    MELRELOR.SYSTEMCONST_T element = obj as MELRELOR.SYSTEMCONST_T;

                    if (dd_base.SYSTEMCONST.Remove(element))
                    {
                        MELRELOR.MO_SYSTEMCONST_T element2 = searchMO_SYSTEMCONSTANT(element.ID.Replace("DD.", "MO."));

                        if (element2 != null && mo_base.MO_SYSTEMCONST.Remove(element2))
                        {
                            remObjCl(element2.ID);
                            return true;
                        }
                    }
                }
                #endregion
                #region MO_STRUCTURES
                else if (obj is MELRELOR.MO_STRUCT_INSTANCE_T)
                {
                    // Structure instances exist only in the model, so there is no data-dictionary
                    // entry to remove first.
                    MELRELOR.MO_STRUCT_INSTANCE_T element = obj as MELRELOR.MO_STRUCT_INSTANCE_T; // complete 'structblock' with sub-struct types

                    if (mo_base.MO_STRUCT_INSTANCE.Remove(element))
                    {
                        // The struct type is resolved from the instance's STRUCT_TYPE reference,
                        // and the helper returns the struct types to delete with it.
                        MELRELOR.MO_STRUCT_TYPE_T type = Manager_Helper_DDX.getMO_STRUCTTYPE(mo_base, element.STRUCT_TYPE.ID_REF);
                        List<MELRELOR.MO_STRUCT_TYPE_T> subTypes = Manager_Helper_DDX.getAllSub_MO_STRUCTTYPES(mo_base, type);

                        // Each returned struct type is removed from MO_STRUCT_TYPE. The results of
                        // these Remove calls are ignored and do not affect the return value.
                        foreach (MELRELOR.MO_STRUCT_TYPE_T t in subTypes)
                        {
                            mo_base.MO_STRUCT_TYPE.Remove(t);
                        }
                        // The instance ID passed here is already a model ID, so no prefix
                        // replacement is needed.
                        remObjCl(element.ID);
                        return true;
                    }
                }
                #endregion
                #region MEMBERS
                else if (obj is MELRELOR.VARIABLE_MEMBER_T)
                {
                    // Members need no removal of their own and report success. isReferenced also
                    // always keeps them in place.
                    return true;
                } // no relevance
                #endregion
            }
            catch (Exception e)
            {
                // Only the exception message is kept. The caller must read tmpErrStr after a false
                // result.
                tmpErrStr = e.Message;
                return false;
            }

            // Reached for object types with no branch, and also whenever a branch's removal or
            // lookup does not succeed.
            tmpErrStr = "Unsupported object type detected!";
            return false;
        }
    }
}
