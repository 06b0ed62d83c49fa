/*
 * Moves one data-dictionary item, together with the items it references, to the container selected
 * by switchContainer(toSpecialCnt), as a single branch. moveObj first puts the item in a list. It
 * then searches for the item's ASAM base type, unit and computation method, and for its
 * MO.-prefixed meta object with that object's creator user, status and simulation datatype
 * details. For variables it also collects the members' meta objects. Nothing is removed unless
 * enough of this branch was found; then the item is removed, the target setting is selected and
 * the whole list is copied in one call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELRELOR;
using System.Security.Cryptography;
using DCMReader;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    internal partial class DDXmScriptMan
    {
        /// <summary>
        /// Handles four item types: CALAXIS_T, CALPRM_T, VARIABLE_T and SYSTEMCONST_T. Any other
        /// type, including null, yields false without searching or removing, though
        /// switchContainer(!toSpecialCnt) has already been called. toSpecialCnt picks the target
        /// setting, and isDiagIdx is only passed through to removeObj.
        /// </summary>
        private bool moveObj(Object obj, Boolean toSpecialCnt, Boolean isDiagIdx)
        {
            // Result flag. Every path sets it explicitly, and it ends true only when copyObjects
            // reports success.
            bool w = false;
            List<object> lst = null;
            // Holder for two-element tagged entries. Each use assigns a new array, so entries
            // already added to lst are not overwritten when the variable is reused.
            object[] arrlst = null;

            // Runs before any lookup, so every search below and removeObj see the setting opposite
            // to the target. The matching switchContainer(toSpecialCnt) happens only after removal
            // succeeds.
            switchContainer(!toSpecialCnt);

            // Calibration axis branch. The list always begins with the axis itself, followed by
            // whatever referenced items the searches below find. Missing items are skipped
            // silently rather than stopping the collection.
            if (obj is MELRELOR.CALAXIS_T)
            {
                lst = new List<object>();
                CALAXIS_T ct = obj as CALAXIS_T;
                lst.Add(ct);
                // Definition properties are optional. When they are absent, no ASAM base type,
                // unit or computation method is collected from them, which leaves fewer entries
                // for the count check further down.
                if (ct.DATA_DEF_PROPS != null)
                {
                    if (ct.DATA_DEF_PROPS.BASE_TYPE_REF != null)
                    {
                        ASAM_MCD_BASE_TYPE abt = searchASAM_BASE_TYPE(ct.DATA_DEF_PROPS.BASE_TYPE_REF.ID_REF);
                        if (abt != null)
                        {
                            lst.Add(abt);
                        }
                        // The meta base type is found by rewriting the DD. id. Replace changes
                        // every occurrence, so for example DD.BT.UINT8 becomes MO.BT.UINT8. Only
                        // the ref object is null-checked here, so a null ID_REF would throw at
                        // Replace instead of being skipped.
                        MO_PREDEF_BASE_TYPE_T mobt = searchMO_BASETYPE(ct.DATA_DEF_PROPS.BASE_TYPE_REF.ID_REF.Replace("DD.", "MO."));
                        if (mobt != null)
                        {
                            lst.Add(mobt);
                        }
                    }
                    if (ct.DATA_DEF_PROPS.UNIT_REF != null)
                    {
                        // Same pattern as the base type: the ASAM unit by the raw reference, then
                        // the meta unit by the MO. form of the same id.
                        ASAM_UNIT au = searchASAM_UNIT(ct.DATA_DEF_PROPS.UNIT_REF.ID_REF);
                        if (au != null)
                        {
                            lst.Add(au);
                        }
                        MO_UNIT_T mou = searchMO_UNIT(ct.DATA_DEF_PROPS.UNIT_REF.ID_REF.Replace("DD.", "MO."));
                        if (mou != null)
                        {
                            lst.Add(mou);
                        }
                    }
                    // The computation method is looked up by the raw reference only; no MO.
                    // counterpart is searched for it.
                    if (ct.DATA_DEF_PROPS.COMPU_METHOD_REF != null)
                    {
                        MELRELOR.ASAM_COMPU_METHOD acm = searchASAM_COMPUMETHOD(ct.DATA_DEF_PROPS.COMPU_METHOD_REF.ID_REF);
                        if (acm != null)
                        {
                            lst.Add(acm);
                        }
                    }
                }
                // The axis's own meta object is found by the same DD. to MO. rewrite of its id,
                // for example DD.AX.Speed to MO.AX.Speed. If none exists, amt stays null and the
                // user, status, simulation and software datatype parts are all skipped.
                MO_CALAXIS_T amt = searchMO_CALAXIS(ct.ID.Replace("DD.", "MO."));
                if (amt != null)
                {
                    lst.Add(amt);
                    if (amt.CBY != null)
                    {
                        // The creator reference resolves to a user object that is added to the
                        // branch right after the meta object.
                        MO_PREDEF_BASE_USER_T pu = searchMO_USER(amt.CBY.ID_REF);
                        if (pu != null) { lst.Add(pu); }
                    }
                    if (amt.STA != null)
                    {
                        MO_PREDEF_BASE_T pb = searchMO_STATUS(amt.STA.ID_REF);
                        if (pb != null)
                        {
                            // The status is wrapped as a tagged pair rather than added directly.
                            // Status and number-format entries are both typed MO_PREDEF_BASE_T
                            // here, and the string tag is what marks which lookup produced the
                            // entry.
                            arrlst = new object[2];
                            arrlst[0] = "mo_stat";
                            arrlst[1] = pb;
                            lst.Add(arrlst);
                        }
                    }
                }
                // The simulation datatype is added itself, then its own references. No entry is
                // checked against lst before adding, so an ASAM base type or unit already
                // collected from DATA_DEF_PROPS can appear a second time.
                if (amt != null && amt.SIM_DATATYPE != null)
                {
                    lst.Add(amt.SIM_DATATYPE);
                    // The ?. test makes a missing BASE_TYPE or a missing ID_REF skip the lookup
                    // instead of throwing.
                    if (amt.SIM_DATATYPE.BASE_TYPE?.ID_REF != null)
                    {
                        ASAM_MCD_BASE_TYPE abt = searchASAM_BASE_TYPE(amt.SIM_DATATYPE.BASE_TYPE.ID_REF);
                        if (abt != null)
                        {
                            lst.Add(abt);
                        }
                    }
                    if (amt.SIM_DATATYPE.UNIT?.ID_REF != null)
                    {
                        ASAM_UNIT au = searchASAM_UNIT(amt.SIM_DATATYPE.UNIT.ID_REF);
                        if (au != null)
                        {
                            lst.Add(au);
                        }
                        // When the meta unit is found, its creator user is looked up too and added
                        // after it.
                        MO_UNIT_T mou = searchMO_UNIT(amt.SIM_DATATYPE.UNIT.ID_REF.Replace("DD.", "MO."));
                        if (mou != null)
                        {
                            lst.Add(mou);
                            if (mou.CBY != null)
                            {
                                MO_PREDEF_BASE_USER_T pu = searchMO_USER(mou.CBY.ID_REF);
                                if (pu != null) { lst.Add(pu); }
                            }
                        }
                    }
                    // Conversion refers to an ASAM computation method, again looked up without any
                    // MO. rewrite.
                    if (amt.SIM_DATATYPE.CONVERSION?.ID_REF != null)
                    {
                        ASAM_COMPU_METHOD acm = searchASAM_COMPUMETHOD(amt.SIM_DATATYPE.CONVERSION.ID_REF);
                        if (acm != null)
                        {
                            lst.Add(acm);
                        }
                    }
                    if (amt.SIM_DATATYPE.DISPLAY_FORMAT?.ID_REF != null)
                    {
                        // The number format lookup goes through the static helper with mo_base
                        // instead of an instance search method. It uses the raw DISPLAY_FORMAT id
                        // without the DD. to MO. rewrite.
                        MO_PREDEF_BASE_T mop = Manager_Helper_DDX.searchMO_NUMFORMAT(mo_base, amt.SIM_DATATYPE.DISPLAY_FORMAT.ID_REF);
                        if (mop != null)
                        {
                            arrlst = new object[2];
                            arrlst[0] = "mo_numf";
                            arrlst[1] = mop;
                            lst.Add(arrlst);
                        }
                    }
                }
                // The software datatype is added as is, with none of its references resolved.
                if (amt != null && amt.SW_DATATYPE != null)
                {
                    lst.Add(amt.SW_DATATYPE);
                }
                // move the complete branch in one step...
                if (lst != null && lst.Count >= 6)
                {
                    // Reached only with at least six entries: the axis plus five found items, with
                    // each tagged pair counting as one. For example, axis, ASAM base type, ASAM
                    // unit, compu method and meta axis make only five, so the axis stays in place
                    // and the result is false. Removal comes first, and nothing is copied if it
                    // fails.
                    if (removeObj(obj, isDiagIdx))
                    {
                        // The target setting is selected only after the item is gone, so
                        // copyObjects runs with toSpecialCnt while every earlier step used its
                        // opposite.
                        switchContainer(toSpecialCnt);
                        // The whole list goes in one call, in collection order. If the copy fails,
                        // the item has already been removed, no step here restores it, and the
                        // target setting stays selected.
                        if (copyObjects(lst))
                        {
                            w = true;
                        }
                        else
                        {
                            // serious copy error, abort
                            w = false;

                            // omit reverse copy
                        }

                    }
                    else
                    {

                        // leave all as as it was...
                        w = false;
                    }

                }
                else
                {
                    // Too few related items were found. Nothing was removed, and the setting from
                    // the first switchContainer call remains.
                    w = false;
                }

            }
            else if (obj is MELRELOR.CALPRM_T)
            {
                // Calibration parameter branch. Its collection follows the axis branch, except
                // that the meta unit from DATA_DEF_PROPS also brings its creator user.
                lst = new List<object>();
                CALPRM_T ct = obj as CALPRM_T;
                lst.Add(ct);
                if (ct.DATA_DEF_PROPS != null)
                {
                    if (ct.DATA_DEF_PROPS.BASE_TYPE_REF != null)
                    {
                        ASAM_MCD_BASE_TYPE abt = searchASAM_BASE_TYPE(ct.DATA_DEF_PROPS.BASE_TYPE_REF.ID_REF);
                        if (abt != null)
                        {
                            lst.Add(abt);
                        }

                        MO_PREDEF_BASE_TYPE_T mobt = searchMO_BASETYPE(ct.DATA_DEF_PROPS.BASE_TYPE_REF.ID_REF.Replace("DD.", "MO."));
                        if (mobt != null)
                        {
                            lst.Add(mobt);
                        }
                    }
                    if (ct.DATA_DEF_PROPS.UNIT_REF != null)
                    {
                        ASAM_UNIT au = searchASAM_UNIT(ct.DATA_DEF_PROPS.UNIT_REF.ID_REF);
                        if (au != null)
                        {
                            lst.Add(au);
                        }
                        // The parameter's meta unit also adds its creator user, if the CBY
                        // reference resolves.
                        MO_UNIT_T mou = searchMO_UNIT(ct.DATA_DEF_PROPS.UNIT_REF.ID_REF.Replace("DD.", "MO."));
                        if (mou != null)
                        {
                            lst.Add(mou);
                            if (mou.CBY != null)
                            {
                                MO_PREDEF_BASE_USER_T pu = searchMO_USER(mou.CBY.ID_REF);
                                if (pu != null) { lst.Add(pu); }
                            }
                        }
                    }
                    if (ct.DATA_DEF_PROPS.COMPU_METHOD_REF != null)
                    {
                        MELRELOR.ASAM_COMPU_METHOD acm = searchASAM_COMPUMETHOD(ct.DATA_DEF_PROPS.COMPU_METHOD_REF.ID_REF);
                        if (acm != null)
                        {
                            lst.Add(acm);
                        }
                    }
                }
                // The parameter's meta object is found by the DD. to MO. id rewrite and must be a
                // MO_CALPRM_T. A null result skips every addition that depends on the meta object.
                MO_CALPRM_T amt = searchMO_CALPRM(ct.ID.Replace("DD.", "MO."));
                if (amt != null)
                {
                    lst.Add(amt);
                    if (amt.CBY != null)
                    {
                        MO_PREDEF_BASE_USER_T pu = searchMO_USER(amt.CBY.ID_REF);
                        if (pu != null) { lst.Add(pu); }
                    }
                    if (amt.STA != null)
                    {
                        MO_PREDEF_BASE_T pb = searchMO_STATUS(amt.STA.ID_REF);
                        if (pb != null)
                        {
                            arrlst = new object[2];
                            arrlst[0] = "mo_stat";
                            arrlst[1] = pb;
                            lst.Add(arrlst);
                        }
                    }
                }
                if (amt != null && amt.SIM_DATATYPE != null)
                {
                    lst.Add(amt.SIM_DATATYPE);
                    if (amt.SIM_DATATYPE.BASE_TYPE?.ID_REF != null)
                    {
                        ASAM_MCD_BASE_TYPE abt = searchASAM_BASE_TYPE(amt.SIM_DATATYPE.BASE_TYPE.ID_REF);
                        if (abt != null)
                        {
                            lst.Add(abt);
                        }
                    }
                    if (amt.SIM_DATATYPE.UNIT?.ID_REF != null)
                    {
                        ASAM_UNIT au = searchASAM_UNIT(amt.SIM_DATATYPE.UNIT.ID_REF);
                        if (au != null)
                        {
                            lst.Add(au);
                        }
                        MO_UNIT_T mou = searchMO_UNIT(amt.SIM_DATATYPE.UNIT.ID_REF.Replace("DD.", "MO."));
                        if (mou != null)
                        {
                            lst.Add(mou);
                            if (mou.CBY != null)
                            {
                                MO_PREDEF_BASE_USER_T pu = searchMO_USER(mou.CBY.ID_REF);
                                if (pu != null) { lst.Add(pu); }
                            }
                        }
                    }
                    if (amt.SIM_DATATYPE.CONVERSION?.ID_REF != null)
                    {
                        ASAM_COMPU_METHOD acm = searchASAM_COMPUMETHOD(amt.SIM_DATATYPE.CONVERSION.ID_REF);
                        if (acm != null)
                        {
                            lst.Add(acm);
                        }
                    }
                    if (amt.SIM_DATATYPE.DISPLAY_FORMAT?.ID_REF != null)
                    {
                        MO_PREDEF_BASE_T mop = Manager_Helper_DDX.searchMO_NUMFORMAT(mo_base, amt.SIM_DATATYPE.DISPLAY_FORMAT.ID_REF);
                        if (mop != null)
                        {
                            arrlst = new object[2];
                            arrlst[0] = "mo_numf";
                            arrlst[1] = mop;
                            lst.Add(arrlst);
                        }
                    }
                }
                // The software datatype needs a non-null meta object and is added without
                // resolving anything it references.
                if (amt != null && amt.SW_DATATYPE != null && amt.SW_DATATYPE != null)
                {
                    lst.Add(amt.SW_DATATYPE);
                }
                // move the complete branch in one step...
                if (lst != null && lst.Count >= 6)
                {
                    // Same threshold of six as the axis branch, and the same order: remove first,
                    // then switch, then copy.
                    if (removeObj(obj, isDiagIdx))
                    {
                        switchContainer(toSpecialCnt);
                        if (copyObjects(lst))
                        {
                            w = true;
                        }
                        else
                        {
                            // serious copy error, abort
                            w = false;

                            // omit reverse copy
                        }

                    }
                    else
                    {

                        // leave all as as it was...
                        w = false;
                    }

                }
                else
                {
                    // Below the threshold: the item is left in place and no copy is attempted.
                    w = false;
                }
            }
            else if (obj is MELRELOR.VARIABLE_T)
            {
                // Variable branch. Beyond the shared definition and meta lookups, it also collects
                // the meta objects of the variable's members, before its own meta object.
                lst = new List<object>();
                VARIABLE_T ct = obj as VARIABLE_T;
                lst.Add(ct);
                if (ct.DATA_DEF_PROPS != null)
                {
                    if (ct.DATA_DEF_PROPS.BASE_TYPE_REF != null)
                    {
                        ASAM_MCD_BASE_TYPE abt = searchASAM_BASE_TYPE(ct.DATA_DEF_PROPS.BASE_TYPE_REF.ID_REF);
                        if (abt != null)
                        {
                            lst.Add(abt);
                        }


                        MO_PREDEF_BASE_TYPE_T mobt = searchMO_BASETYPE(ct.DATA_DEF_PROPS.BASE_TYPE_REF.ID_REF.Replace("DD.", "MO."));
                        if (mobt != null)
                        {
                            lst.Add(mobt);
                        }
                    }
                    if (ct.DATA_DEF_PROPS.UNIT_REF != null)
                    {
                        ASAM_UNIT au = searchASAM_UNIT(ct.DATA_DEF_PROPS.UNIT_REF.ID_REF);
                        if (au != null)
                        {
                            lst.Add(au);
                        }
                        MO_UNIT_T mou = searchMO_UNIT(ct.DATA_DEF_PROPS.UNIT_REF.ID_REF.Replace("DD.", "MO."));
                        if (mou != null)
                        {
                            lst.Add(mou);
                            if (mou.CBY != null)
                            {
                                MO_PREDEF_BASE_USER_T pu = searchMO_USER(mou.CBY.ID_REF);
                                if (pu != null) { lst.Add(pu); }
                            }
                        }
                    }
                    if (ct.DATA_DEF_PROPS.COMPU_METHOD_REF != null)
                    {
                        MELRELOR.ASAM_COMPU_METHOD acm = searchASAM_COMPUMETHOD(ct.DATA_DEF_PROPS.COMPU_METHOD_REF.ID_REF);
                        if (acm != null)
                        {
                            lst.Add(acm);
                        }
                    }
                }
                // get member instanzes too
                if (ct.MEMBER != null)
                {
                    // Each member contributes its meta variable and, when found, that variable's
                    // creator user and tagged status. These member entries count toward the
                    // threshold of six like any other entry.
                    foreach (var memi in ct.MEMBER)
                    {
                        // The member key keeps only the text from the last dot on and prefixes it
                        // with MO.MEA. For example, member id DD.MEA.S1.Temp gives .Temp and the
                        // key MO.MEA.Temp. An id with no dot makes LastIndexOf return -1, and
                        // Substring(-1) throws ArgumentOutOfRangeException.
                        MO_VARIABLE_T amv = searchMO_VARIABLE("MO.MEA" + memi.ID.Substring(memi.ID.LastIndexOf(".")));

                        // Members without a meta variable are skipped; no member is required to
                        // resolve.
                        if (amv != null)
                        {
                            lst.Add(amv);
                            if (amv.CBY != null)
                            {
                                MO_PREDEF_BASE_USER_T pu = searchMO_USER(amv.CBY.ID_REF);
                                if (pu != null) { lst.Add(pu); }
                            }
                            if (amv.STA != null)
                            {
                                MO_PREDEF_BASE_T pb = searchMO_STATUS(amv.STA.ID_REF);
                                if (pb != null)
                                {
                                    arrlst = new object[2];
                                    arrlst[0] = "mo_stat";
                                    arrlst[1] = pb;
                                    lst.Add(arrlst);
                                }
                            }
                        }
                    }
                }

                // The variable's own meta object is added after all member entries, so members
                // come before it in the list.
                MO_VARIABLE_T amt = searchMO_VARIABLE(ct.ID.Replace("DD.", "MO."));
                if (amt != null)
                {
                    lst.Add(amt);
                    if (amt.CBY != null)
                    {
                        MO_PREDEF_BASE_USER_T pu = searchMO_USER(amt.CBY.ID_REF);
                        if (pu != null) { lst.Add(pu); }
                    }
                    if (amt.STA != null)
                    {
                        MO_PREDEF_BASE_T pb = searchMO_STATUS(amt.STA.ID_REF);
                        if (pb != null)
                        {
                            arrlst = new object[2];
                            arrlst[0] = "mo_stat";
                            arrlst[1] = pb;
                            lst.Add(arrlst);
                        }
                    }
                }
                if (amt != null && amt.SIM_DATATYPE != null)
                {
                    lst.Add(amt.SIM_DATATYPE);
                    if (amt.SIM_DATATYPE.BASE_TYPE?.ID_REF != null)
                    {
                        ASAM_MCD_BASE_TYPE abt = searchASAM_BASE_TYPE(amt.SIM_DATATYPE.BASE_TYPE.ID_REF);
                        if (abt != null)
                        {
                            lst.Add(abt);
                        }
                    }
                    if (amt.SIM_DATATYPE.UNIT?.ID_REF != null)
                    {
                        ASAM_UNIT au = searchASAM_UNIT(amt.SIM_DATATYPE.UNIT.ID_REF);
                        if (au != null)
                        {
                            lst.Add(au);
                        }
                        MO_UNIT_T mou = searchMO_UNIT(amt.SIM_DATATYPE.UNIT.ID_REF.Replace("DD.", "MO."));
                        if (mou != null)
                        {
                            lst.Add(mou);
                            if (mou.CBY != null)
                            {
                                MO_PREDEF_BASE_USER_T pu = searchMO_USER(mou.CBY.ID_REF);
                                if (pu != null) { lst.Add(pu); }
                            }
                        }
                    }
                    if (amt.SIM_DATATYPE.CONVERSION?.ID_REF != null)
                    {
                        ASAM_COMPU_METHOD acm = searchASAM_COMPUMETHOD(amt.SIM_DATATYPE.CONVERSION.ID_REF);
                        if (acm != null)
                        {
                            lst.Add(acm);
                        }
                    }
                    if (amt.SIM_DATATYPE.DISPLAY_FORMAT?.ID_REF != null)
                    {
                        MO_PREDEF_BASE_T mop = Manager_Helper_DDX.searchMO_NUMFORMAT(mo_base, amt.SIM_DATATYPE.DISPLAY_FORMAT.ID_REF);
                        if (mop != null)
                        {
                            arrlst = new object[2];
                            arrlst[0] = "mo_numf";
                            arrlst[1] = mop;
                            lst.Add(arrlst);
                        }
                    }
                }
                if (amt != null && amt.SW_DATATYPE != null)
                {
                    lst.Add(amt.SW_DATATYPE);
                }
                // move the complete branch in one step...
                if (lst != null && lst.Count >= 6)
                {
                    // Threshold of six again, counting the variable, every member entry and each
                    // tagged pair as one entry each.
                    if (removeObj(obj, isDiagIdx))
                    {
                        switchContainer(toSpecialCnt);
                        if (copyObjects(lst))
                        {
                            w = true;
                        }
                        else
                        {
                            // serious copy error, abort
                            w = false;

                            // omit reverse copy
                        }

                    }
                    else
                    {

                        // leave all as as it was...
                        w = false;
                    }

                }
                else
                {
                    // Fewer than six entries: the variable stays where it is and nothing is
                    // copied.
                    w = false;
                }
            }
            else if (obj is MELRELOR.SYSTEMCONST_T)
            {
                // System constant branch. No definition properties are resolved, only the meta
                // object and what it references.
                lst = new List<object>();
                MELRELOR.SYSTEMCONST_T sc = obj as SYSTEMCONST_T;
                lst.Add(sc);
                // no meta or detail items needed ...
                MO_SYSTEMCONST_T amt = searchMO_SYSTEMCONSTANT(sc.ID.Replace("DD.", "MO."));
                // The meta constant is found by rewriting the constant id from DD. to MO. If it is
                // null, the list holds only the constant itself and the move is refused.
                if (amt != null)
                {
                    lst.Add(amt);
                    if (amt.CBY != null)
                    {
                        MO_PREDEF_BASE_USER_T pu = searchMO_USER(amt.CBY.ID_REF);
                        if (pu != null) { lst.Add(pu); }
                    }
                    if (amt.STA != null)
                    {
                        MO_PREDEF_BASE_T pb = searchMO_STATUS(amt.STA.ID_REF);
                        if (pb != null)
                        {
                            arrlst = new object[2];
                            arrlst[0] = "mo_stat";
                            arrlst[1] = pb;
                            lst.Add(arrlst);
                        }
                    }
                }
                // Simulation datatype references are resolved as in the other branches, including
                // the helper-based number format lookup.
                if (amt != null && amt.SIM_DATATYPE != null)
                {
                    lst.Add(amt.SIM_DATATYPE);
                    if (amt.SIM_DATATYPE.BASE_TYPE?.ID_REF != null)
                    {
                        ASAM_MCD_BASE_TYPE abt = searchASAM_BASE_TYPE(amt.SIM_DATATYPE.BASE_TYPE.ID_REF);
                        if (abt != null)
                        {
                            lst.Add(abt);
                        }
                    }
                    if (amt.SIM_DATATYPE.UNIT?.ID_REF != null)
                    {
                        ASAM_UNIT au = searchASAM_UNIT(amt.SIM_DATATYPE.UNIT.ID_REF);
                        if (au != null)
                        {
                            lst.Add(au);
                        }
                        MO_UNIT_T mou = searchMO_UNIT(amt.SIM_DATATYPE.UNIT.ID_REF.Replace("DD.", "MO."));
                        if (mou != null)
                        {
                            lst.Add(mou);
                            if (mou.CBY != null)
                            {
                                MO_PREDEF_BASE_USER_T pu = searchMO_USER(mou.CBY.ID_REF);
                                if (pu != null) { lst.Add(pu); }
                            }
                        }
                    }
                    if (amt.SIM_DATATYPE.CONVERSION?.ID_REF != null)
                    {
                        ASAM_COMPU_METHOD acm = searchASAM_COMPUMETHOD(amt.SIM_DATATYPE.CONVERSION.ID_REF);
                        if (acm != null)
                        {
                            lst.Add(acm);
                        }
                    }
                    if (amt.SIM_DATATYPE.DISPLAY_FORMAT?.ID_REF != null)
                    {
                        MO_PREDEF_BASE_T mop = Manager_Helper_DDX.searchMO_NUMFORMAT(mo_base, amt.SIM_DATATYPE.DISPLAY_FORMAT.ID_REF);
                        if (mop != null)
                        {
                            arrlst = new object[2];
                            arrlst[0] = "mo_numf";
                            arrlst[1] = mop;
                            lst.Add(arrlst);
                        }
                    }
                }
                if (amt != null && amt.SW_DATATYPE != null)
                {
                    lst.Add(amt.SW_DATATYPE);
                }
                // move the complete branch in one step...
                if (lst != null && lst.Count >= 3)
                {
                    // Lower threshold of three here. The constant, its meta object and one more
                    // entry, such as a creator user or a tagged status, are enough. Every entry
                    // after the constant depends on the meta object, so passing means the meta
                    // object was found; constant plus meta object alone make two and are refused.
                    if (removeObj(obj, isDiagIdx))
                    {
                        switchContainer(toSpecialCnt);
                        if (copyObjects(lst))
                        {
                            w = true;
                        }
                        else
                        {
                            // serious copy error, abort
                            w = false;

                            // omit reverse copy
                        }

                    }
                    else
                    {

                        // leave all as as it was...
                        w = false;
                    }

                }
                else
                {
                    // Too few entries: nothing is removed or copied.
                    w = false;
                }
            }
            else
            {
                // Any other type, and a null obj, lands here with false. No search or removal was
                // done.
                w = false;
            }

            // True only when removeObj and copyObjects both succeeded. A false result can mean the
            // item stayed put or that it was removed but not copied, and callers cannot tell which
            // from this value.
            return w;
        }
    }
}
