/*
 * Writes the script's parsed elements into two data-dictionary containers, the FCN one and the SPC
 * one, choosing for each element whether to create, update, remove or move its entry.
 * writingElements first fills the structure instance and type lists from mo_base. It then runs one
 * loop per object kind: system constants, measures and diag indices, axes, then values, curves and
 * maps. For these kinds, get_dd_entry looks the name up in both containers, and the
 * found/not-found pair plus the element's Ignore_For_Adds flag pick the branch: true targets SPC,
 * false targets FCN. switchContainer must precede every remove, update or write, and tmpErrStr,
 * _updateMode and the per-container logs are shared with the helpers; structures go last to
 * UpdateWriteDDXObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using MELRELOR;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
	internal partial class DDXmScriptMan
	{		
		/// <summary>
		/// Processing order is fixed: constants, then measures and diag indices, axes, calibration
		/// values, and structures last. Each loop filters the shared elements list by TypeOfObject,
		/// so an element whose kind matches none of these filters is not written by this method.
		/// Inside a loop, elements are handled in list order, and the container selected by
		/// switchContainer stays selected until the next call, so every branch that writes selects
		/// its container first.
		/// </summary>
		private void writingElements()
		{
            // first scan for structure's elements and create own tag- and Struct Type identification entries.
            Manager_Helper_Common.gatherStructInstanceElements(mo_base, ref _SIElementList);
            // Both lists are passed by ref and filled from mo_base before the first loop runs, so
            // they are in place before any remove, move, update or write below.
            Manager_Helper_Common.gatherStructTypeElements(mo_base, ref _RTElementList);

            // iterate over SysConsts
            foreach (MFileObj eI in elements.FindAll(mObj => mObj.TypeOfObject == ObjType.consta))
			{
				// Cleared per element so that, when a remove or move fails, the error text
				// appended to the log comes from this element's processing and not from an earlier
				// one.
				tmpErrStr = string.Empty;
				// MO object referencing container FCN
				object mo_o = get_dd_entry (false, eI.Name, ObjType.consta);
                // MO object referencing container SPC
                object spc_o = get_dd_entry(true, eI.Name, ObjType.consta);
                // The four branches cover every combination of the FCN lookup (mo_o) and the SPC
                // lookup (spc_o): both found, FCN only, neither, SPC only. Example: a constant
                // found in both containers with Ignore_For_Adds true is removed from FCN and
                // updated in SPC; with the flag false it is removed from SPC and updated in FCN,
                // so when the remove succeeds it is left in exactly one container.
                if (mo_o != null && spc_o != null)
                {
                    // updating
                    append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                    // The flag decides which copy survives: true keeps the SPC copy and drops the
                    // FCN one, false does the opposite in the else branch.
                    if (eI.Ignore_For_Adds)
                    {
                        // current version => fcn container
                        append_to_log(false, "mode REMOVE...[updated in spc. container]...", WriteMode.fcnCntOnly);
                        // switchContainer(!true) selects FCN, the container opposite to the
                        // target, so that removeObj acts on the copy being dropped; this pairing
                        // with removing mo_o is what ties the argument false to FCN and true to
                        // SPC.
                        switchContainer(!eI.Ignore_For_Adds);
                        // The removal result only decides which log line is written: on failure
                        // tmpErrStr is appended as well, and in both cases the update below still
                        // runs.
                        if (removeObj(mo_o, false))
                            append_to_log(true,"Ok.", WriteMode.fcnCntOnly);
                        else
                        {
                            append_to_log(true, "Failed.", WriteMode.fcnCntOnly);
                            append_to_log(tmpErrStr, true);
                        }
                        
                        append_to_log(false, "mode UPDATE...[removed from fcn. container]...", WriteMode.spcCntOnly);
                        // Switching back to the target container has to come after the removal and
                        // before updatingSysconst, so the update goes to SPC rather than to FCN,
                        // where the copy was just removed.
                        switchContainer(eI.Ignore_For_Adds);
                        // The direct cast throws InvalidCastException if the SPC entry found for
                        // this name is not a SYSTEMCONST_T.
                        updatingSysconst(eI, (SYSTEMCONST_T)spc_o);
                    }
                    else
                    {
                        // Mirror of the branch above with the roles swapped:
                        // switchContainer(!false) selects SPC, the SPC copy is removed, and then
                        // FCN is selected and the FCN copy mo_o is updated.
                        append_to_log(false, "mode REMOVE...[updated in fcn. container]...", WriteMode.spcCntOnly);
                        switchContainer(!eI.Ignore_For_Adds);
                        if (removeObj(spc_o, false))
                            append_to_log(true, "Ok.", WriteMode.spcCntOnly);
                        else
                        {
                            append_to_log(true, "Failed.", WriteMode.spcCntOnly);
                            append_to_log(tmpErrStr, true);
                        }
                        
                        append_to_log(false, "mode UPDATE...[removed from spc. container]...", WriteMode.fcnCntOnly);
                        switchContainer(eI.Ignore_For_Adds);
                        updatingSysconst(eI, (SYSTEMCONST_T)mo_o);
                    }
                }
				else if (mo_o != null && spc_o == null)
				{
					// Only the FCN copy exists. With the flag false it is simply updated in FCN;
					// with the flag true the element is meant for SPC, and the outcome depends on
					// legacyExp and on whether the FCN container references the object.
					if (eI.Ignore_For_Adds)
					{
                        // With legacyExp set, the object stays in FCN and is updated there even
                        // though the flag asks for SPC; no switchContainer call is made in this
                        // branch.
                        if (legacyExp) // delegacy 7.2
                        {
                            append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.fcnCntOnly);
                            updatingSysconst(eI, (SYSTEMCONST_T)mo_o);
                        }
                        else
                        {
                            append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                            // isReferenced is asked about ddx_fcnCnt. A referenced object is not
                            // moved: the COPY is logged as failed in the SPC log, and the object
                            // is kept and updated in FCN instead.
                            if (isReferenced(ddx_fcnCnt, eI, mo_o))
                            {
                                // adressed within a fcn: remove from spc. and write to fcn.
                                append_to_log(true, "mode COPY...[referenced object]...Failed.", WriteMode.spcCntOnly);
                                append_to_log(tmpErrStr, true);

                                // _updateMode is a shared field set to true before the update in
                                // this and the other update-only branches.
                                _updateMode = true;

                                append_to_log(false, "mode UPDATE...", WriteMode.fcnCntOnly);
                                // The flag is still true at this point, so switchContainer(!true)
                                // selects FCN for the update that follows.
                                switchContainer(!eI.Ignore_For_Adds);
                                // Clearing Ignore_For_Adds changes the element object held in
                                // elements, so from here on this element is treated as an FCN
                                // element, including by updatingSysconst.
                                eI.Ignore_For_Adds = false;
                                updatingSysconst(eI, (SYSTEMCONST_T)mo_o);
                            }
                            else
                            {
                                // not addressed within
                                append_to_log(true, "mode COPY...[to spc. container]...see spc. container log", WriteMode.fcnCntOnly);
                                append_to_log(false, "mode COPY...[from fcn. container]...", WriteMode.spcCntOnly);
                                // moveObj gets true as its second argument when moving from FCN to
                                // SPC and false for the opposite direction. Only after a
                                // successful move is SPC selected and the moved object, still held
                                // in mo_o, updated there.
                                if (moveObj(mo_o, true, false))
                                {
                                    switchContainer(eI.Ignore_For_Adds);
                                    updatingSysconst(eI, (SYSTEMCONST_T)mo_o);
                                }
                                else
                                {
                                    // On a failed move no update is attempted for this element;
                                    // the SPC log gets the failure and the error text.
                                    append_to_log(true, "Failed.", WriteMode.spcCntOnly);
                                    append_to_log(tmpErrStr, true);
                                }
                            }
                        }
					}
					else
					{
						// Flag false with the object already in FCN: switchContainer(false)
						// selects FCN and the entry is updated in place.
						append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.fcnCntOnly);
						_updateMode = true;
						switchContainer(eI.Ignore_For_Adds);
						append_to_log(false, "mode UPDATE...", WriteMode.fcnCntOnly);
						updatingSysconst(eI, (SYSTEMCONST_T)mo_o);
					}
				}
				else if (mo_o == null && spc_o == null)
				{	
					// new creation
                    if (eI.ContainerRefs != null)
                    {
                        // For a new element whose container references include the
                        // VIT_IGNORE_FOR_ADDS marker (matched after ToUpper, so any casing
                        // counts), locIn is replaced by a single entry, the ID of the first FCN MO
                        // container with "MO.CO." removed; for example "MO.CO.X1" becomes "X1". If
                        // that container list is empty, the marker stays. FindAll runs on locIn
                        // directly, so locIn must not be null whenever ContainerRefs is set.
                        if (eI.ContainerRefs.locIn.FindAll(cntString => cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS").Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                        {
                            eI.ContainerRefs.locIn = new List<string>();
                            // The cast throws if the first MO_CONTAINER entry is not a DDX_ROOT_T,
                            // and Replace removes every occurrence of "MO.CO." in the ID, not only
                            // a leading one.
                            eI.ContainerRefs.locIn.Add(((DDX_ROOT_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                        }
                    }

                    // In legacy mode a new constant is logged in the FCN log and written by
                    // writingSysconst without a container switch, whatever the flag says.
                    if (legacyExp) // delegacy 7.2
                    {
                        append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
                        writingSysconst(eI);
                    }
                    else
                    {
                        // The target container is selected before writing, and the CREATE line
                        // goes to the log of that same container.
                        switchContainer(eI.Ignore_For_Adds);
					    if (eI.Ignore_For_Adds)
                            append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.spcCntOnly);
                        else
                            append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
					    writingSysconst(eI);
                    }
				}
                else if (mo_o == null && spc_o != null)
                {
                    // Only the SPC copy exists. With the flag true it is already where it belongs:
                    // SPC is selected and the entry is updated in place.
                    if (eI.Ignore_For_Adds)
                    {
                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.spcCntOnly);
                        _updateMode = true;
                        switchContainer(eI.Ignore_For_Adds);
                        append_to_log(false, "mode UPDATE...", WriteMode.spcCntOnly);
                        updatingSysconst(eI, (SYSTEMCONST_T)spc_o);
                    }
                    else
                    {
                        // Flag false means the object is meant for FCN, so the same marker rewrite
                        // as for new elements runs here, before the object is moved out of SPC.
                        if (eI.ContainerRefs != null)
                        {
                            if (eI.ContainerRefs.locIn.FindAll(cntString => cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS").Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                            {
                                eI.ContainerRefs.locIn = new List<string>();
                                eI.ContainerRefs.locIn.Add(((DDX_ROOT_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                            }
                        }

                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                        // Here isReferenced is asked about ddx_spcCnt. A referenced object stays
                        // in SPC: the COPY is logged as failed in the FCN log, and
                        // switchContainer(!false) selects SPC for the update.
                        if (isReferenced(ddx_spcCnt, eI, spc_o))
                        {
                            append_to_log(true, "mode COPY...[referenced object]...Failed.", WriteMode.fcnCntOnly);
                            append_to_log(tmpErrStr, true);

                            _updateMode = true;

                            append_to_log(false, "mode UPDATE...", WriteMode.spcCntOnly);
                            switchContainer(!eI.Ignore_For_Adds);
                            updatingSysconst(eI, (SYSTEMCONST_T)spc_o);
                        }
                        else
                        {
                            append_to_log(true, "mode COPY...[to fcn. container]...see fcn. container log", WriteMode.spcCntOnly);
                            append_to_log(false, "mode COPY...[from spc. container]...", WriteMode.fcnCntOnly);
                            // The second argument false moves the object from SPC towards FCN;
                            // after a successful move, switchContainer(false) selects FCN and the
                            // moved object is updated there.
                            if (moveObj(spc_o, false, false))
                            {
                                switchContainer(eI.Ignore_For_Adds);
                                updatingSysconst(eI, (SYSTEMCONST_T)spc_o);
                            }
                            else
                            {
                                // A failed move leaves this element without an update; the failure
                                // and the error text go to the FCN log.
                                append_to_log(true, "Failed.", WriteMode.fcnCntOnly);
                                append_to_log(tmpErrStr, true);
                            }
                        }
                    }
                }
            }

            // iterate over Measure and DiagIdxs
            foreach ( MFileObj eI in elements.FindAll(mObj => mObj.TypeOfObject == ObjType.measure || mObj.TypeOfObject == ObjType.diag_idx))
			{
				// Cleared before the lookups so that the error text appended after a failed remove
				// or move relates to this element.
				tmpErrStr = string.Empty;				
				tmpErrStr = string.Empty;

				// FCN version
				object mo_o = get_dd_entry(false, eI.Name, eI.TypeOfObject);
                // SPC version
                object spc_o = get_dd_entry(true, eI.Name, eI.TypeOfObject);
				// Measures and diag indices share one loop because both are handled as variables.
				// get_dd_entry is asked for the element's own TypeOfObject, and the entry found is
				// updated as a VARIABLE_T or a VARIABLE_MEMBER_T depending on its runtime type.
				if (mo_o != null && spc_o != null)
                {
                    // updating
                    append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                    if (eI.Ignore_For_Adds)
                    {
                        append_to_log(false, "mode REMOVE...[updated in spc. container]...", WriteMode.fcnCntOnly);
                        switchContainer(!eI.Ignore_For_Adds);
                        // The second removeObj argument is true only for diag_idx elements, so
                        // measures and diag indices are removed with different settings; the same
                        // rule feeds the third moveObj argument further down.
                        if (removeObj(mo_o, (eI.TypeOfObject == ObjType.diag_idx) ? true : false))
                            append_to_log(true, "Ok.", WriteMode.fcnCntOnly);
                        else
                        {
                            append_to_log(true, "Failed.", WriteMode.fcnCntOnly);
                            append_to_log(tmpErrStr, true);
                        }
                        
                        append_to_log(false, "mode UPDATE...[removed from fcn. container]...", WriteMode.spcCntOnly);
                        switchContainer(eI.Ignore_For_Adds);

                        // The type is tested with "is" before casting, so an entry of neither
                        // variable type is not updated, while the removal above has already run
                        // either way.
                        if (spc_o is VARIABLE_T) updatingVariable(eI, (VARIABLE_T)spc_o);
                        else if (spc_o is VARIABLE_MEMBER_T) updatingVariableMember(eI, (VARIABLE_MEMBER_T)spc_o);
                    }
                    else
                    {
                        // Flag false: the SPC copy is removed under the diag_idx rule, and the FCN
                        // copy is then updated as a variable or a variable member.
                        append_to_log(false, "mode REMOVE...[updated in fcn. container]...", WriteMode.spcCntOnly);
                        switchContainer(!eI.Ignore_For_Adds);
                        if (removeObj(spc_o, (eI.TypeOfObject == ObjType.diag_idx) ? true : false))
                            append_to_log(true, "Ok.", WriteMode.spcCntOnly);
                        else
                        {
                            append_to_log(true, "Failed.", WriteMode.spcCntOnly);
                            append_to_log(tmpErrStr, true);
                        }

                        append_to_log(false, "mode UPDATE...[removed from spc. container]...", WriteMode.fcnCntOnly);
                        switchContainer(eI.Ignore_For_Adds);
                        if (mo_o is VARIABLE_T) updatingVariable(eI, (VARIABLE_T)mo_o);
                        else if (mo_o is VARIABLE_MEMBER_T) updatingVariableMember(eI, (VARIABLE_MEMBER_T)mo_o);
                    }
                }
				else if (mo_o != null && spc_o == null)
				{
					if (eI.Ignore_For_Adds)
					{
                        // In legacy mode the FCN copy of a measure or diag index is updated
                        // without a container switch, exactly as for constants.
                        if (legacyExp) // delegacy 7.2
                        {
                            append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.fcnCntOnly);
                            if (mo_o is VARIABLE_T)
                                updatingVariable(eI, (VARIABLE_T)mo_o);
                            else if (mo_o is VARIABLE_MEMBER_T)
                                updatingVariableMember(eI, (VARIABLE_MEMBER_T)mo_o);
                        }
                        else
                        {
                            append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                            // A referenced object is kept in FCN. A VARIABLE_MEMBER_T is logged as
                            // Skipped and any other entry as Failed, both in the SPC log, and then
                            // the FCN update follows.
                            if (isReferenced(ddx_fcnCnt, eI, mo_o))
                            {
                                // adressed within a fcn: remove from spc. and write to fcn.
                                if (mo_o is VARIABLE_MEMBER_T)
                                {
                                    append_to_log(true, "mode COPY...[VariableMember]...Skipped.", WriteMode.spcCntOnly);
                                }
                                else { 
                                    append_to_log(true, "mode COPY...[referenced object]...Failed.", WriteMode.spcCntOnly);
                                }
                                append_to_log(tmpErrStr, true);

                                _updateMode = true;

                                append_to_log(false, "mode UPDATE...", WriteMode.fcnCntOnly);
                                switchContainer(!eI.Ignore_For_Adds);
                                // Clearing the flag on the element makes the update, and any later
                                // use of this element, treat it as an FCN element.
                                eI.Ignore_For_Adds = false;

                                if (mo_o is VARIABLE_T)
                                    updatingVariable(eI, (VARIABLE_T)mo_o);
                                else if (mo_o is VARIABLE_MEMBER_T)
                                    updatingVariableMember(eI, (VARIABLE_MEMBER_T)mo_o);
                            }
                            else
                            {
                                // not addressed within
                                append_to_log(true, "mode COPY...[to spc. container]...see spc. container log", WriteMode.fcnCntOnly);
                                append_to_log(false, "mode COPY...[from fcn. container]...", WriteMode.spcCntOnly);
                                // The second argument true moves the object towards SPC, and the
                                // third follows the diag_idx rule used for removeObj.
                                if (moveObj(mo_o, true, (eI.TypeOfObject == ObjType.diag_idx) ? true : false))
                                {
                                    switchContainer(eI.Ignore_For_Adds);
                                    if (mo_o is VARIABLE_T)
                                        updatingVariable(eI, (VARIABLE_T)mo_o);
                                    else if (mo_o is VARIABLE_MEMBER_T)
                                        updatingVariableMember(eI, (VARIABLE_MEMBER_T)mo_o);
                                }
                                else
                                {
                                    append_to_log(true, "Failed.", WriteMode.spcCntOnly);
                                    append_to_log(tmpErrStr, true);
                                }
                            }
                        }
					}
					else
					{
						// Flag false with only an FCN copy: FCN is selected and the existing
						// variable or variable member is updated there.
						append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.fcnCntOnly);
						_updateMode = true;
						switchContainer(eI.Ignore_For_Adds);
						append_to_log(false, "mode UPDATE...", WriteMode.fcnCntOnly);
						if (mo_o is VARIABLE_T)
							updatingVariable(eI, (VARIABLE_T)mo_o);
						else if (mo_o is VARIABLE_MEMBER_T)
							updatingVariableMember(eI, (VARIABLE_MEMBER_T)mo_o);
					}
				}
				else if (mo_o == null && spc_o == null)
				{	
					// new creation
                    if (eI.ContainerRefs != null)
                    {
                        // The same VIT_IGNORE_FOR_ADDS rewrite as in the constant loop, applied
                        // before a new variable is created.
                        if (eI.ContainerRefs.locIn.FindAll(cntString => cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS").Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                        {
                            eI.ContainerRefs.locIn = new List<string>();
                            eI.ContainerRefs.locIn.Add(((DDX_ROOT_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                        }
                    }

                    if (legacyExp) // delegacy 7.2
                    {
                        append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
                        // writingVariable is called with null and false on both the legacy and the
                        // normal creation path; only the normal path selects a container first.
                        writingVariable(eI, null, false);
                    }
                    else
                    {
                        switchContainer(eI.Ignore_For_Adds);
					    if (eI.Ignore_For_Adds)
                            append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.spcCntOnly);
                        else
                            append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
					    writingVariable(eI, null, false);
                    }
				}
                else if (mo_o == null && spc_o != null)
                {
                    // Only the SPC copy exists and the flag asks for SPC, so the entry is updated
                    // there without moving it.
                    if (eI.Ignore_For_Adds)
                    {
                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.spcCntOnly);
                        _updateMode = true;
                        switchContainer(eI.Ignore_For_Adds);
                        append_to_log(false, "mode UPDATE...", WriteMode.spcCntOnly);
                        if (spc_o is VARIABLE_T)
                            updatingVariable(eI, (VARIABLE_T)spc_o);
                        else if (spc_o is VARIABLE_MEMBER_T)
                            updatingVariableMember(eI, (VARIABLE_MEMBER_T)spc_o);
                    }
                    else
                    {
                        if (eI.ContainerRefs != null)
                        {
                            if (eI.ContainerRefs.locIn.FindAll(cntString => cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS").Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                            {
                                eI.ContainerRefs.locIn = new List<string>();
                                eI.ContainerRefs.locIn.Add(((DDX_ROOT_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                            }
                        }

                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                        // For a referenced SPC object the Skipped note for a VARIABLE_MEMBER_T
                        // goes to the SPC log, while the Failed note for other entries goes to the
                        // FCN log.
                        if (isReferenced(ddx_spcCnt, eI, spc_o))
                        {
                            if (spc_o is VARIABLE_MEMBER_T)
                            {
                                append_to_log(true, "mode COPY...[VariableMember]...Skipped.", WriteMode.spcCntOnly);
                            }
                            else {
                                append_to_log(true, "mode COPY...[referenced object]...Failed.", WriteMode.fcnCntOnly);
                            }
                            append_to_log(tmpErrStr, true);

                            _updateMode = true;

                            append_to_log(false, "mode UPDATE...", WriteMode.spcCntOnly);
                            // The flag is false here, so switchContainer(!false) selects SPC and
                            // the object is updated where it already is.
                            switchContainer(!eI.Ignore_For_Adds);

                            if (spc_o is VARIABLE_T)
                                updatingVariable(eI, (VARIABLE_T)spc_o);
                            else if (spc_o is VARIABLE_MEMBER_T)
                                updatingVariableMember(eI, (VARIABLE_MEMBER_T)spc_o);
                        }
                        else
                        {
                            append_to_log(true, "mode COPY...[to fcn. container]...see fcn. container log", WriteMode.spcCntOnly);
                            append_to_log(false, "mode COPY...[from spc. container]...", WriteMode.fcnCntOnly);
                            // The move into FCN passes false as the second argument and the
                            // diag_idx rule as the third; the update only runs after the move has
                            // succeeded.
                            if (moveObj(spc_o, false, (eI.TypeOfObject == ObjType.diag_idx) ? true : false))
                            {
                                switchContainer(eI.Ignore_For_Adds);
                                if (spc_o is VARIABLE_T)
                                    updatingVariable(eI, (VARIABLE_T)spc_o);
                                else if (spc_o is VARIABLE_MEMBER_T)
                                    updatingVariableMember(eI, (VARIABLE_MEMBER_T)spc_o);
                            }
                            else
                            {
                                append_to_log(true, "Failed.", WriteMode.fcnCntOnly);
                                append_to_log(tmpErrStr, true);
                            }
                        }
                    }
                }
            }

            // iterate over CALAXISs                      
            foreach (MFileObj eI in elements.FindAll(mObj => mObj.TypeOfObject == ObjType.axis))
			{
				// Cleared per axis so that the error text logged after a failed remove or move
				// relates to this axis.
				tmpErrStr = string.Empty;
				// FCN version
				object mo_o = get_dd_entry(false, eI.Name, ObjType.axis);
                // SPC version
                object spc_o = get_dd_entry(true, eI.Name, ObjType.axis);
				// Axes follow the same decision table as constants, using CALAXIS_T casts with
				// updatingCalaxis and writingCalaxis.
				if (mo_o != null && spc_o != null)
                {
                    // updating
                    append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                    if (eI.Ignore_For_Adds)
                    {
                        append_to_log(false, "mode REMOVE...[updated in spc. container]...", WriteMode.fcnCntOnly);
                        switchContainer(!eI.Ignore_For_Adds);
                        // removeObj gets false as its second argument for axes, as for constants.
                        if (removeObj(mo_o, false))
                            append_to_log(true, "Ok.", WriteMode.fcnCntOnly);
                        else
                        {
                            append_to_log(true, "Failed.", WriteMode.fcnCntOnly);
                            append_to_log(tmpErrStr, true);
                        }
                        
                        append_to_log(false, "mode UPDATE...[removed from fcn. container]...", WriteMode.spcCntOnly);
                        switchContainer(eI.Ignore_For_Adds);
                        // The direct cast throws InvalidCastException if the SPC entry is not a
                        // CALAXIS_T.
                        updatingCalaxis(eI, (CALAXIS_T)spc_o);
                    }
                    else
                    {
                        append_to_log(false, "mode REMOVE...[updated in fcn. container]...", WriteMode.spcCntOnly);
                        switchContainer(!eI.Ignore_For_Adds);
                        if (removeObj(spc_o, false))
                            append_to_log(true, "Ok.", WriteMode.spcCntOnly);
                        else
                        {
                            append_to_log(true, "Failed.", WriteMode.spcCntOnly);
                            append_to_log(tmpErrStr, true);
                        }
                        
                        append_to_log(false, "mode UPDATE...[removed from spc. container]...", WriteMode.fcnCntOnly);
                        switchContainer(eI.Ignore_For_Adds);
                        updatingCalaxis(eI, (CALAXIS_T)mo_o);
                    }
                }
				else if (mo_o != null && spc_o == null)
				{
					if (eI.Ignore_For_Adds)
					{
                        // In legacy mode the FCN copy of an axis is updated in place, with no
                        // container switch.
                        if (legacyExp) // delegacy 7.2
                        {
                            append_to_log(false, "Processing '" + eI.Name + "'", WriteMode.fcnCntOnly);
                            updatingCalaxis(eI, (CALAXIS_T)mo_o);
                        }
                        else
                        {
                            append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                            // A referenced axis is kept in FCN, with the failed COPY logged in the
                            // SPC log, then updated there after its flag is cleared.
                            if (isReferenced(ddx_fcnCnt, eI, mo_o))
                            {
                                // adressed within a fcn: remove from spc. and write to fcn.
                                append_to_log(true, "mode COPY...[referenced object]...Failed.", WriteMode.spcCntOnly);
                                append_to_log(tmpErrStr, true);

                                _updateMode = true;

                                append_to_log(false, "mode UPDATE...", WriteMode.fcnCntOnly);
                                switchContainer(!eI.Ignore_For_Adds);
                                eI.Ignore_For_Adds = false;
                                updatingCalaxis(eI, (CALAXIS_T)mo_o);
                            }
                            else
                            {
                                // not addressed within
                                append_to_log(true, "mode COPY...[to spc. container]...see spc. container log", WriteMode.fcnCntOnly);
                                append_to_log(false, "mode COPY...[from fcn. container]...", WriteMode.spcCntOnly);
                                // The move towards SPC passes true and false; the axis is updated
                                // in SPC only if the move succeeds.
                                if (moveObj(mo_o, true, false))
                                {
                                    switchContainer(eI.Ignore_For_Adds);
                                    updatingCalaxis(eI, (CALAXIS_T)mo_o);
                                }
                                else
                                {
                                    append_to_log(true, "Failed.", WriteMode.spcCntOnly);
                                    append_to_log(tmpErrStr, true);
                                }
                            }
                        }
					}
					else
					{
						append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.fcnCntOnly);
						_updateMode = true;
						switchContainer(eI.Ignore_For_Adds);
						append_to_log(false, "mode UPDATE...", WriteMode.fcnCntOnly);
						updatingCalaxis(eI, (CALAXIS_T)mo_o);
					}
				}
				else if (mo_o == null && spc_o == null)
				{	
					// new creation
                    if (eI.ContainerRefs != null)
                    {
                        // Same marker rewrite as for new constants, applied before a new axis is
                        // created.
                        if (eI.ContainerRefs.locIn.FindAll(cntString => cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS").Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                        {
                            eI.ContainerRefs.locIn = new List<string>();
                            eI.ContainerRefs.locIn.Add(((DDX_ROOT_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                        }
                    }

                    if (legacyExp) // delegacy 7.2
                    {
                        append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
                        writingCalaxis(eI);
                    }
                    else
                    {
                        // The target container follows the flag, and the CREATE line is logged in
                        // that container's log.
                        switchContainer(eI.Ignore_For_Adds);
					    if (eI.Ignore_For_Adds)
                            append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.spcCntOnly);
                        else
                            append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
					    writingCalaxis(eI);
                    }
				}
                else if (mo_o == null && spc_o != null)
                {
                    // Flag true with only an SPC copy: the axis is updated in SPC without moving
                    // it.
                    if (eI.Ignore_For_Adds)
                    {
                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.spcCntOnly);
                        _updateMode = true;
                        switchContainer(eI.Ignore_For_Adds);
                        append_to_log(false, "mode UPDATE...", WriteMode.spcCntOnly);
                        updatingCalaxis(eI, (CALAXIS_T)spc_o);
                    }
                    else
                    {
                        if (eI.ContainerRefs != null)
                        {
                            if (eI.ContainerRefs.locIn.FindAll(cntString => cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS").Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                            {
                                eI.ContainerRefs.locIn.Add(((DDX_ROOT_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                            }
                        }

                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                        // A referenced SPC axis stays in SPC and is updated there; an unreferenced
                        // one is moved to FCN and updated only after the move succeeds.
                        if (isReferenced(ddx_spcCnt, eI, spc_o))
                        {
                            append_to_log(true, "mode COPY...[referenced object]...Failed.", WriteMode.fcnCntOnly);
                            append_to_log(tmpErrStr, true);

                            _updateMode = true;

                            append_to_log(false, "mode UPDATE...", WriteMode.spcCntOnly);
                            switchContainer(!eI.Ignore_For_Adds);
                            updatingCalaxis(eI, (CALAXIS_T)spc_o);
                        }
                        else
                        {
                            append_to_log(true, "mode COPY...[to fcn. container]...see fcn. container log", WriteMode.spcCntOnly);
                            append_to_log(false, "mode COPY...[from spc. container]...", WriteMode.fcnCntOnly);
                            if (moveObj(spc_o, false, false))
                            {
                                switchContainer(eI.Ignore_For_Adds);
                                updatingCalaxis(eI, (CALAXIS_T)spc_o);
                            }
                            else
                            {
                                append_to_log(true, "Failed.", WriteMode.fcnCntOnly);
                                append_to_log(tmpErrStr, true);
                            }
                        }
                    }
                }
            }

            // iterate over value, curve,...
            foreach (MFileObj eI in elements.FindAll(mObj => mObj.TypeOfObject == ObjType.value || mObj.TypeOfObject == ObjType.curve || mObj.TypeOfObject == ObjType.map))
			{
				// FCN version
				object mo_o = get_dd_entry(false, eI.Name, eI.TypeOfObject);
                // SPC version
                object spc_o = get_dd_entry(true, eI.Name, eI.TypeOfObject);
				// Values, curves and maps are all handled as CALPRM_T, so one cast and one pair of
				// helpers, updatingCalprm and writingCalprm, serve all three kinds.
				if (mo_o != null && spc_o != null)
                {
                    // updating
                    append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                    if (eI.Ignore_For_Adds)
                    {
                        append_to_log(false, "mode REMOVE...[updated in spc. container]...", WriteMode.fcnCntOnly);
                        switchContainer(!eI.Ignore_For_Adds);
                        // When both copies exist, the flag decides which one is removed, and
                        // removeObj gets false as its second argument for these kinds.
                        if (removeObj(mo_o, false))
                            append_to_log(true, "Ok.", WriteMode.fcnCntOnly);
                        else
                        {
                            append_to_log(true, "Failed.", WriteMode.fcnCntOnly);
                            append_to_log(tmpErrStr, true);
                        }
                        
                        append_to_log(false, "mode UPDATE...[removed from fcn. container]...", WriteMode.spcCntOnly);
                        switchContainer(eI.Ignore_For_Adds);
                        // The direct cast throws InvalidCastException if the SPC entry is not a
                        // CALPRM_T.
                        updatingCalprm(eI, (CALPRM_T)spc_o);
                    }
                    else
                    {
                        append_to_log(false, "mode REMOVE...[updated in fcn. container]...", WriteMode.spcCntOnly);
                        switchContainer(!eI.Ignore_For_Adds);
                        if (removeObj(spc_o, false))
                            append_to_log(true, "Ok.", WriteMode.spcCntOnly);
                        else
                        {
                            append_to_log(true, "Failed.", WriteMode.spcCntOnly);
                            append_to_log(tmpErrStr, true);
                        }
                        
                        append_to_log(false, "mode UPDATE...[removed from spc. container]...", WriteMode.fcnCntOnly);
                        switchContainer(eI.Ignore_For_Adds);
                        updatingCalprm(eI, (CALPRM_T)mo_o);
                    }
                }
                else if (mo_o != null && spc_o == null)
                {
                    if (eI.Ignore_For_Adds)
                    {
                        // In legacy mode the FCN copy is updated in place, with no container
                        // switch.
                        if (legacyExp) // delegacy 7.2
                        {
                            append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.fcnCntOnly);
                            updatingCalprm(eI, (CALPRM_T)mo_o);
                        }
                        else
                        {
                            append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                            // A referenced calibration object is kept in FCN: the failed COPY goes
                            // to the SPC log, the flag is cleared, and the object is updated in
                            // FCN.
                            if (isReferenced(ddx_fcnCnt, eI, mo_o))
                            {
                                // adressed within a fcn: remove from spc. and write to fcn.
                                append_to_log(true, "mode COPY...[referenced object]...Failed.", WriteMode.spcCntOnly);
                                append_to_log(tmpErrStr, true);

                                _updateMode = true;

                                append_to_log(false, "mode UPDATE...", WriteMode.fcnCntOnly);
                                switchContainer(!eI.Ignore_For_Adds);
                                eI.Ignore_For_Adds = false;
                                updatingCalprm(eI, (CALPRM_T)mo_o);
                            }
                            else
                            {
                                // not addressed within
                                append_to_log(true, "mode COPY...[to spc. container]...see spc. container log", WriteMode.fcnCntOnly);
                                append_to_log(false, "mode COPY...[from fcn. container]...", WriteMode.spcCntOnly);
                                // The move towards SPC passes true and false; the SPC update
                                // follows only if it succeeds.
                                if (moveObj(mo_o, true, false))
                                {
                                    switchContainer(eI.Ignore_For_Adds);
                                    updatingCalprm(eI, (CALPRM_T)mo_o);
                                }
                                else
                                {
                                    append_to_log(true, "Failed.", WriteMode.spcCntOnly);
                                    append_to_log(tmpErrStr, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Flag false with only an FCN copy: FCN is selected and the entry is
                        // updated there.
                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.fcnCntOnly);
                        _updateMode = true;
                        switchContainer(eI.Ignore_For_Adds);
                        append_to_log(false, "mode UPDATE...", WriteMode.fcnCntOnly);
                        updatingCalprm(eI, (CALPRM_T)mo_o);
                    }
                }
                else if (mo_o == null && spc_o == null)
                {
                    // new creation
                    if (eI.ContainerRefs != null)
                    {
                        if (eI.ContainerRefs.locIn.FindAll(cntString => cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS").Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                        {
                            eI.ContainerRefs.locIn.Add(((DDX_ROOT_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                        }
                    }

                    if (legacyExp) // delegacy 7.2
                    {
                        append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
                        writingCalprm(eI);
                    }
                    else
                    {
                        // The target container is selected from the flag before writingCalprm
                        // runs, and the CREATE line goes to that container's log.
                        switchContainer(eI.Ignore_For_Adds);
                        if (eI.Ignore_For_Adds)
                            append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.spcCntOnly);
                        else
                            append_to_log(false, "Processing '" + eI.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
                        writingCalprm(eI);
                    }
                }
                else if (mo_o == null && spc_o != null)
                {
                    // Flag true with only an SPC copy: SPC is selected and the entry is updated
                    // without a move.
                    if (eI.Ignore_For_Adds)
                    {
                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.spcCntOnly);
                        _updateMode = true;
                        switchContainer(eI.Ignore_For_Adds);
                        append_to_log(false, "mode UPDATE...", WriteMode.spcCntOnly);
                        updatingCalprm(eI, (CALPRM_T)spc_o);
                    }
                    else
                    {
                        if (eI.ContainerRefs != null)
                        {
                            if (eI.ContainerRefs.locIn.FindAll(cntString => cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS").Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                            {
                                eI.ContainerRefs.locIn.Add(((DDX_ROOT_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                            }
                        }

                        append_to_log(false, "Processing '" + eI.Name + "'...", WriteMode.bothCnt);
                        // A referenced SPC object stays in SPC and is updated there; otherwise
                        // moveObj(spc_o, false, false) moves it towards FCN, and it is updated
                        // only if that succeeds.
                        if (isReferenced(ddx_spcCnt, eI, spc_o))
                        {
                            append_to_log(true, "mode COPY...[referenced object]...Failed.", WriteMode.fcnCntOnly);
                            append_to_log(tmpErrStr, true);

                            _updateMode = true;

                            append_to_log(false, "mode UPDATE...", WriteMode.spcCntOnly);
                            switchContainer(!eI.Ignore_For_Adds);
                            updatingCalprm(eI, (CALPRM_T)spc_o);
                        }
                        else
                        {
                            append_to_log(true, "mode COPY...[to fcn. container]...see fcn. container log", WriteMode.spcCntOnly);
                            append_to_log(false, "mode COPY...[from spc. container]...", WriteMode.fcnCntOnly);
                            if (moveObj(spc_o, false, false))
                            {
                                switchContainer(eI.Ignore_For_Adds);
                                updatingCalprm(eI, (CALPRM_T)spc_o);
                            }
                            else
                            {
                                append_to_log(true, "Failed.", WriteMode.fcnCntOnly);
                                append_to_log(tmpErrStr, true);
                            }
                        }
                    }
                }
            }

            // iterate over STRUCTUREs     
            foreach (MFileObj eI in elements.FindAll(mObj => mObj.TypeOfObject == ObjType.structure))
            {
                // Structures skip the FCN/SPC decision table used above: each structure element is
                // passed unchanged to UpdateWriteDDXObject, after the other four loops have
                // finished.
                UpdateWriteDDXObject(eI);                
            }
        }
    }
}
