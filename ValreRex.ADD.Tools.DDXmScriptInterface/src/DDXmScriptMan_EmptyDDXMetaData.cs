/*
 * Edits DDX project and container tags and the file's META key/value list. modEmpty_DDX_Prj_Cnt
 * parses a spec such as "Foo 1.2.3" into a five-item list, finds matching and template tags in
 * ddx_base, hands the list to upPrj or upCnt, then removes the leftover template of the other
 * kind. modifyEmptyDDX renames the first container of a file and drops its template project. The
 * META methods load the whole file, look entries up by KEY and rewrite the file. Fields shared
 * across calls include mo_base, ddx_base, mo_CntDDVID, reg, tmpErrStr and HideMessageBoxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using MELRELOR;
using XmlHelper;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    partial class DDXmScriptMan
    {
        /// <summary>
        /// Creates and modifies a container or project tag.
        /// </summary>
        public void modEmpty_DDX_Prj_Cnt(string ddxFullPath, string val, bool prj)
        {
            // An exception thrown while parsing or updating is logged as an error, so the caller
            // learns that the model was left unchanged or only partly changed.
            try
            {
                // in that case we do not have a reference to some project tag, but we are able to acces some in the file negotiator
                if (val == "" && WorkspaceContainers.Count == 0)
                {
                    // With this value cntDisp becomes "emptyCnt", so the container template
                    // "MO.CO.emptyCnt" also counts as a match in the scan below.
                    val = "emptyCnt 1.1.0";
                }
                else if (val == "" && WorkspaceContainers.Count > 1)
                {
                    // Likewise cntDisp becomes "emptyPrj" and the project template also matches.
                    // With exactly one workspace container val stays empty, which leads to the
                    // removal branch further down.
                    val = "emptyPrj 1.1.0";
                }

                // parsing values
                string[] strArr = val.Split(new char[] { ';' });

                // Filled from the first ';'-separated part only; any later parts are ignored.
                string cntDisp = "";
                string cnt_name = "";
                string cnt_rev = "";
                string cnt_var = "";
                string cnt_ver = "";

                // Order read by upPrj and upCnt: [0] display name, [1] var, [2] ver, [3] rev, [4]
                // full name. It stays empty when the first part is empty, and indexing it then
                // throws into the catch below.
                List<string> MetaInfo = new List<string>();

                // using first val
                if (strArr[0] != "")
                {
                    // The part is trimmed before splitting, so surrounding spaces do not change
                    // the count. Two inner spaces, as in "A B C", give three pieces and take the
                    // else path.
                    string[] tmpCntInfo = strArr[0].Trim().Split(new char[] { ' ' });
                    // Example "Foo 2.0.1": cntDisp "Foo", var "2", ver "0", rev "1".
                    if (tmpCntInfo.Length == 2)
                    {
                        cntDisp = tmpCntInfo[0];
                        string[] cntvervarrev = tmpCntInfo[1].Trim().Split(new char[] { '.' });
                        // Any other number of dot parts, such as "2.0", falls back to 1.1.0.
                        if (cntvervarrev.Length == 3)
                        {
                            cnt_var = cntvervarrev[0];
                            cnt_ver = cntvervarrev[1];
                            cnt_rev = cntvervarrev[2];
                        }
                        else
                        {
                            cnt_var = "1";
                            cnt_ver = "1";
                            cnt_rev = "0";

                        }
                        // Spaces are removed rather than replaced, so "Foo 2.0.1" becomes
                        // "Foo2.0.1".
                        cnt_name = strArr[0].Replace(" ", "");

                    }
                    else
                    {
                        // No space-separated version: the whole part is both name and display
                        // name, with version 1.1.0.
                        cnt_name = strArr[0];
                        cntDisp = cnt_name;
                        cnt_var = "1";
                        cnt_ver = "1";
                        cnt_rev = "0";
                    }

                    // The indices listed above this list's declaration depend on this insertion
                    // order.
                    MetaInfo.AddRange(new string[] { cntDisp, cnt_var, cnt_ver, cnt_rev, cnt_name });
                }

                // for simplicity we are handling each tag respectively, so no need to worry about [if... else] blocks.
                int mo_idxp_match = -1;
                // Both indices stay -1 when MO_PROJECT is null or nothing matches.
                int mo_idxp_empty = -1;
                if (ddx_base.SYSTEM.MODEL.MO_PROJECT != null)
                {
                    for (int i = 0; i < ddx_base.SYSTEM.MODEL.MO_PROJECT.Count; i++)
                    {
                        // IDs are compared case-insensitively, either as the bare display name or
                        // with var, ver and rev joined without dots. For "Foo" 1.2.3 these are
                        // "mo.prj.foo" or "mo.prj.foo123". There is no break, so the last matching
                        // index wins.
                        if (ddx_base.SYSTEM.MODEL.MO_PROJECT[i].ID.ToLower() == "mo.prj." + cntDisp.ToLower() || ddx_base.SYSTEM.MODEL.MO_PROJECT[i].ID.ToLower() == "mo.prj." + cntDisp.ToLower() + cnt_var + cnt_ver + cnt_rev)
                        {
                            mo_idxp_match = i;
                        }
                        // Template project IDs accepted here are "mo.prj.emptyprj" and
                        // "mo.co.emptyprj" followed by the version digits; again the last hit
                        // wins.
                        if (ddx_base.SYSTEM.MODEL.MO_PROJECT[i].ID.ToLower() == "mo.prj.emptyprj" || ddx_base.SYSTEM.MODEL.MO_PROJECT[i].ID.ToLower() == "mo.co.emptyprj" + cnt_var + cnt_ver + cnt_rev)
                        {
                            mo_idxp_empty = i;
                        }
                    }
                }
                // for container tag

                int mo_idxc_match = -1;
                int mo_idxc_empty = -1;
                // This is the model's own list, so it may be null; the loop then leaves both
                // container indices at -1.
                List<MO_CONTAINER_T> moCnts = ddx_base.SYSTEM.MODEL.MO_CONTAINER;
                if (moCnts != null)
                {
                    for (int i = 0; i < moCnts.Count; i++)
                    {
                        // Same two ID forms as the project scan, with the "mo.co." prefix.
                        if (moCnts[i].ID.ToLower() == "mo.co." + cntDisp.ToLower() || moCnts[i].ID.ToLower() == "mo.co." + cntDisp.ToLower() + cnt_var + cnt_ver + cnt_rev)
                        {
                            mo_idxc_match = i;
                        }
                        if (moCnts[i].ID.ToLower() == "mo.co.emptycnt" || moCnts[i].ID.ToLower() == "mo.co.emptycnt"+ cnt_var + cnt_ver + cnt_rev)
                        {
                            mo_idxc_empty = i;
                        }
                    }
                }

                // deleting existing tags
                if (val == "" && WorkspaceContainers.Count == 1)
                {
                    // Reached only when val is empty and there is exactly one workspace container.
                    // Both templates are removed and neither update method runs.
                    if (mo_idxc_empty != -1)
                    {
                        mo_base.MO_CONTAINER.RemoveAt(mo_idxc_empty);
                    }
                    if (mo_idxp_empty != -1)
                    {
                        ddx_base.SYSTEM.MODEL.MO_PROJECT.RemoveAt(mo_idxp_empty);
                    }
                    return;
                }

                if (prj) // we trying to change mo.prj.tag
                {

                    // Created so upPrj can read a count and add to the list.
                    if (ddx_base.SYSTEM.MODEL.MO_PROJECT == null)
                    {
                        ddx_base.SYSTEM.MODEL.MO_PROJECT = new List<MO_PROJECT_T>();
                    }
                    // The count is taken before any removal; upPrj uses it to choose between
                    // creating a tag (0 or more than 1) and updating the single tag (1).
                    upPrj(mo_idxp_match, mo_idxp_empty, ddx_base.SYSTEM.MODEL.MO_PROJECT.Count, ddxFullPath, MetaInfo);

                    // remove unused tag
                    if (mo_idxc_empty != -1)
                    {
                        // After the project tag is handled, the container template is removed from
                        // mo_base.MO_CONTAINER.
                        mo_base.MO_CONTAINER.RemoveAt(mo_idxc_empty);
                    }
                }
                else // we trying to change mo.co.tag
                {
                    // first case we have just one template mo.co.tag, that should be sufficient

                    upCnt(mo_idxc_match, mo_idxc_empty, moCnts.Count, ddxFullPath, MetaInfo);
                    // remove unused mo.prj. tag
                    if (mo_idxp_empty != -1)
                    {
                        // Mirrors the project branch: the project template is removed after the
                        // container is handled.
                        ddx_base.SYSTEM.MODEL.MO_PROJECT.RemoveAt(mo_idxp_empty);
                    }
                }
            }
            catch (Exception e)
            {
                // tmpErrStr is emptied before logTXT and after append_to_log, the same pattern
                // used for every log entry in this file.
                tmpErrStr = "";
                logTXT(_txtSwitch.Error, "Your DDX file ['" + ddxFullPath + "'] could not take the container or project ['" + val + "']!", e.Message, "The DDX file may be changed in part.");
                append_to_log(tmpErrStr, true);
                tmpErrStr = "";
            }
        }

        /// <summary>
        /// Does nothing when idxMOp is not -1, so an existing matching project is left as it is.
        /// prjInfo[0..3] are read, so an empty list throws.
        /// </summary>
        void upPrj(int idxMOp, int idxMOpEmpty, int mo_prj_count, string ddxFile, List<string> prjInfo)
        {
            if (idxMOp == -1)
            {
                // Zero or several projects without a match both lead to a new tag; only the logged
                // reason differs.
                if (mo_prj_count == 0 || mo_prj_count > 1) // new project tag, with data
                {
                    if (mo_prj_count == 0)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Warning, "Your DDX file ['" + ddxFile + "'] or underlying file ['empty.ddx'] may not valid.", "No (template) project found!", "Creating new project tag.");
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                    }
                    else
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Warning, "Your DDX file ['" + ddxFile + "'] or underlying file ['empty.ddx'] may not valid.", "More than one project found, but there is not match with your specified project ['" + prjInfo[0] + "']!", "Creating new project tag.");
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                    }
                    // The template is removed before the new tag is added, so idxMOpEmpty still
                    // points at the right entry.
                    if (idxMOpEmpty != -1)
                    {
                        tmpErrStr = "";
                        logTXT(_txtSwitch.Warning, "Your DDX file ['" + ddxFile + "'] or underlying file ['empty.ddx'] may not valid.", "Template project found, though more than on project exist!", "Deleting template project tag.");
                        append_to_log(tmpErrStr, true);
                        tmpErrStr = "";
                        mo_base.MO_PROJECT.RemoveAt(idxMOpEmpty);
                    }


                    // Example: prjInfo ["Foo","1","2","3",...] gives ID "MO.PRJ.Foo", LONG_NAME
                    // values "Foo" and "Foo.1.2.3", and VAR 1, VER 2, REV 3.
                    MO_PROJECT_T tmpMO = new MO_PROJECT_T();
                    tmpMO.ID = "MO.PRJ." + prjInfo[0];
                    tmpMO.SHORT_NAME = new SHORT_NAME();
                    // reg replaces each of its matches in the display name with "_" to form
                    // SHORT_NAME.
                    tmpMO.SHORT_NAME.Value = reg.Replace(prjInfo[0], "_");
                    tmpMO.LONG_NAME = new List<LONG_NAME>();
                    tmpMO.LONG_NAME.Add(new LONG_NAME());
                    tmpMO.LONG_NAME[0].TI = "oN"; //display name
                    tmpMO.LONG_NAME[0].Value = prjInfo[0];
                    tmpMO.LONG_NAME.Add(new LONG_NAME());
                    tmpMO.LONG_NAME[1].TI = "En"; //name*version.variant.revision
                    tmpMO.LONG_NAME[1].Value = prjInfo[0] + "." + prjInfo[1] + "." + prjInfo[2] + "." + prjInfo[3];
                    tmpMO.STA = new DDX_REF_T();
                    // fixing referencing
                    tmpMO.STA.ID_REF = ddx_base.SYSTEM.MODEL.MO_PREDEFS.MO_STATUS[0].ID;
                    // TryParse writes 0 into tmpv when the text is not a number, so "x" becomes 0.
                    int tmpv;
                    Int32.TryParse(prjInfo[1], out tmpv);
                    tmpMO.VAR = tmpv;
                    Int32.TryParse(prjInfo[2], out tmpv);
                    tmpMO.VER = tmpv;
                    Int32.TryParse(prjInfo[3], out tmpv);
                    tmpMO.REV = tmpv;
                    // CTM is reset to the current time from Manager_Helper_Common.NOW().
                    tmpMO.CTM = Manager_Helper_Common.NOW();
                    mo_base.MO_PROJECT.Add(tmpMO);
                }
                else if (mo_prj_count == 1) // update
                {

                    // With exactly one project, the template index, when found, is that same
                    // single entry; otherwise index 0 is reused.
                    int copyidx = -1;
                    if (idxMOpEmpty == -1)
                    {
                        copyidx = 0;
                    }
                    else
                    {
                        copyidx = idxMOpEmpty;
                    }
                    // The existing tag must already hold SHORT_NAME and two LONG_NAME entries;
                    // only their values are overwritten.
                    mo_base.MO_PROJECT[copyidx].ID = "MO.PRJ." + prjInfo[0];

                    mo_base.MO_PROJECT[copyidx].SHORT_NAME.Value = reg.Replace(prjInfo[0], "_");
                    mo_base.MO_PROJECT[copyidx].LONG_NAME[0].Value = prjInfo[0];
                    mo_base.MO_PROJECT[copyidx].LONG_NAME[1].Value = prjInfo[0] + "." + prjInfo[1] + "." + prjInfo[2] + "." + prjInfo[3];
                    // The initial -1 is always overwritten by TryParse, and unparsable text yields
                    // 0.
                    int tmpv = -1;
                    Int32.TryParse(prjInfo[1], out tmpv);
                    mo_base.MO_PROJECT[copyidx].VAR = tmpv;
                    Int32.TryParse(prjInfo[2], out tmpv);
                    mo_base.MO_PROJECT[copyidx].VER = tmpv;
                    Int32.TryParse(prjInfo[3], out tmpv);
                    mo_base.MO_PROJECT[copyidx].REV = tmpv;
                    mo_base.MO_PROJECT[copyidx].CTM = Manager_Helper_Common.NOW();
                }
            }
        }

        /// <summary>
        /// Like upPrj, acts only when no container matched. cntInfo[0..4] are read only in the
        /// template branch.
        /// </summary>
        void upCnt(int idxMOc, int idxMOcEmpty, int mo_cnt_count, string ddxFile, List<string> cntInfo)
        {
            // no entry is existing
            if (idxMOc == -1)
            {
                if (idxMOcEmpty == -1) // no  template tag available
                {
                    // make sure the container DDVID is not already reserved
                    List<ulong> reservedDDVIDs = new List<ulong>();
                    // Collects the DDVID of each container whose DDIDSpecified flag is set.
                    foreach (MO_CONTAINER_T co in mo_base.MO_CONTAINER)
                    {
                        if (co.DDIDSpecified)
                        { reservedDDVIDs.Add(co.DDVID); }
                    }

                    // Sorting puts the largest reserved value last, which the next step reads.
                    reservedDDVIDs.Sort();

                    if (reservedDDVIDs.IndexOf(mo_CntDDVID) != -1)
                    {
                        // Example: reserved {3, 5, 8} and mo_CntDDVID 5 give 9. No container is
                        // added in this branch; only the counter moves.
                        mo_CntDDVID = reservedDDVIDs[reservedDDVIDs.Count - 1] + 1;
                    }
                }
                else // mo.co tag was found with special settings
                {
                    // The template is renamed in place; cntInfo[4] is the space-free full name,
                    // e.g. "Foo2.0.1".
                    mo_base.MO_CONTAINER[idxMOcEmpty].ID = "MO.CO." + cntInfo[4];


                    mo_base.MO_CONTAINER[idxMOcEmpty].SHORT_NAME.Value = reg.Replace(cntInfo[4], "_");
                    mo_base.MO_CONTAINER[idxMOcEmpty].LONG_NAME[0].Value = cntInfo[4];
                    // The second LONG_NAME and CNT_SHORT_NAME get the display name, the first gets
                    // the full name.
                    mo_base.MO_CONTAINER[idxMOcEmpty].LONG_NAME[1].Value = cntInfo[0];
                    mo_base.MO_CONTAINER[idxMOcEmpty].CNT_SHORT_NAME = cntInfo[0];
                    int tmpv;
                    Int32.TryParse(cntInfo[1], out tmpv);
                    mo_base.MO_CONTAINER[idxMOcEmpty].VAR = tmpv;
                    Int32.TryParse(cntInfo[2], out tmpv);
                    mo_base.MO_CONTAINER[idxMOcEmpty].VER = tmpv;
                    Int32.TryParse(cntInfo[3], out tmpv);
                    mo_base.MO_CONTAINER[idxMOcEmpty].REV = tmpv;
                    mo_base.MO_CONTAINER[idxMOcEmpty].CTM = Manager_Helper_Common.NOW();

                    // A template without a DDVID takes mo_CntDDVID for both DDVID and DDID.
                    if (!mo_base.MO_CONTAINER[idxMOcEmpty].DDVIDSpecified)
                    {
                        mo_base.MO_CONTAINER[idxMOcEmpty].DDVID = mo_CntDDVID;
                        mo_base.MO_CONTAINER[idxMOcEmpty].DDVIDSpecified = true;
                        mo_base.MO_CONTAINER[idxMOcEmpty].DDID = mo_CntDDVID;
                        mo_base.MO_CONTAINER[idxMOcEmpty].DDIDSpecified = true;
                    }
                    else
                    {
                        // If the template already uses the current counter value, the counter is
                        // advanced so a later assignment does not reuse it.
                        if (mo_base.MO_CONTAINER[idxMOcEmpty].DDVID == mo_CntDDVID)
                        {
                            mo_CntDDVID = mo_CntDDVID + 1;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Works on the file at ddxFullPath rather than on ddx_base, and also stores the loaded
        /// model in ddx_fcnCnt. Any exception makes it return false without a log entry.
        /// </summary>
        public bool modifyEmptyDDX(string ddxFullPath, string val)
        {

            try
            {
                // parsing values
                string[] strArr = val.Split(new char[] { ';' });

                string cntDisp = "";
                string cnt_name = "";
                string cnt_rev = "";
                string cnt_var = "";
                string cnt_ver = "";
                string cnt_line = "";
                string cnt_level = "";
                // using first val
                DDX ddxTMP = ddx_fcnCnt = DDXRoot.LoadFromFile(ddxFullPath);
                // With an empty first part the container is left unchanged, but the template
                // project is still removed and the file rewritten.
                if (strArr[0] != "")
                {
                    // There is no Trim here, so " Foo 1.1.0" splits into three pieces and skips
                    // this form.
                    string[] check_container = strArr[0].Split(new char[] { ' ' });
                    // Splits at the first dot only, so "Foo.1.2.3" gives "Foo" and "1.2.3". The
                    // space form is tested first, so a value with one space takes that path even
                    // if it has dots.
                    string[] metatag = strArr[0].Split(new char[] { '.' }, 2);
                    if (check_container.Length == 2)
                    {
                        cntDisp = check_container[0];
                        string template_name = check_container[1];
                        string[] cntvervarrev = check_container[1].Trim().Split(new char[] { '.' });
                        if (cntvervarrev.Length == 3)
                        {
                            cnt_var = cntvervarrev[0];
                            cnt_ver = cntvervarrev[1];
                            cnt_rev = cntvervarrev[2];
                        }
                        else if (cntvervarrev.Length == 4)
                        {
                            cnt_line = cntvervarrev[0];
                            cnt_var = cntvervarrev[1];
                            cnt_ver = cntvervarrev[2];
                            cnt_rev = cntvervarrev[3];
                        }
                        else if (cntvervarrev.Length == 5)
                        {
                            cnt_level = cntvervarrev[0];
                            cnt_line = cntvervarrev[1];
                            cnt_var = cntvervarrev[2];
                            cnt_ver = cntvervarrev[3];
                            cnt_rev = cntvervarrev[4];
                        }
                        else
                        {
                            // Other part counts fall back to 1.1.0, and the name suffix is
                            // replaced by "1.1.0" too.
                            cnt_var = "1";
                            cnt_ver = "1";
                            cnt_rev = "0";
                            template_name = "1.1.0";

                        }
                        cnt_name = cntDisp + "." + template_name;

                    }
                    else if (metatag.Length == 2)
                    {
                        // Same version decoding as the space form, applied to the text after the
                        // first dot.
                        cntDisp = metatag[0];
                        string template_name = metatag[1];
                        string[] cntvervarrev = metatag[1].Trim().Split(new char[] { '.' });
                        if (cntvervarrev.Length == 3)
                        {
                            cnt_var = cntvervarrev[0];
                            cnt_ver = cntvervarrev[1];
                            cnt_rev = cntvervarrev[2];
                        }
                        else if (cntvervarrev.Length == 4)
                        {
                            cnt_line = cntvervarrev[0];
                            cnt_var = cntvervarrev[1];
                            cnt_ver = cntvervarrev[2];
                            cnt_rev = cntvervarrev[3];
                        }
                        else if (cntvervarrev.Length == 5)
                        {
                            cnt_level = cntvervarrev[0];
                            cnt_line = cntvervarrev[1];
                            cnt_var = cntvervarrev[2];
                            cnt_ver = cntvervarrev[3];
                            cnt_rev = cntvervarrev[4];
                        }
                        else
                        {
                            cnt_var = "1";
                            cnt_ver = "1";
                            cnt_rev = "0";
                            template_name = "1.1.0";

                        }
                        cnt_name = cntDisp + "." + template_name;


                    }
                    else
                    {
                        // No single space and no dot, so the whole part is the name, with version
                        // 1.1.0.
                        cnt_name = strArr[0];
                        cntDisp = cnt_name;
                        cnt_var = "1";
                        cnt_ver = "1";
                        cnt_rev = "0";
                    }

                    // The first container is the one renamed; a model with no containers throws
                    // and the method returns false.
                    ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].ID = "MO.CO." + cnt_name;


                    ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].SHORT_NAME.Value = reg.Replace(cnt_name,"_");
                    ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].LONG_NAME[0].Value = cnt_name;
                    ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].LONG_NAME[1].Value = cntDisp;
                    ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].CNT_SHORT_NAME = cntDisp;
                    // LEVEL and LINE are set only when the five- or four-part form supplied them.
                    // Exceptions from these setters are swallowed so the remaining fields are
                    // still written.
                    if (cnt_level != "")
                    {
                        try
                        {
                            // might not exsist
                            ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].LEVEL = cnt_level;
                        }
                        catch
                        {

                        }
                    }
                    if (cnt_line != "")
                    {
                        try
                        {
                            ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].LINE = cnt_line;
                        }
                        catch
                        {

                        }
                    }
                    // TryParse overwrites the -1, yielding 0 for text that is not a number.
                    int tmpv = -1;
                    Int32.TryParse(cnt_var, out tmpv);
                    try
                    {
                        // might not exsist
                       ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].VAR = tmpv;
                    }
                    catch
                    {

                    }
                    Int32.TryParse(cnt_ver, out tmpv);
                    ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].VER = tmpv;
                    Int32.TryParse(cnt_rev, out tmpv);
                    ddxTMP.SYSTEM.MODEL.MO_CONTAINER[0].REV = tmpv;
                }
                // The template project is matched by exact, case-sensitive ID, and only the first
                // hit is removed.
                int idxMOP = -1;
                MODEL mo = ddxTMP.SYSTEM.MODEL;
                if (mo.MO_PROJECT != null)
                {
                    for (int i = 0; i < mo.MO_PROJECT.Count; i++)
                    {
                        if (mo.MO_PROJECT[i].ID == "MO.PRJ.emptyPrj")
                        {
                            idxMOP = i;
                            break;
                        }
                    }
                }
                if (idxMOP != -1)
                {
                    ddxTMP.SYSTEM.MODEL.MO_PROJECT.RemoveAt(idxMOP);
                }

                // The whole model is written back as UTF-8 to the same path.
                DDXRoot.WriteToFile(ddxTMP, ddxFullPath, XmlHelper.Encoding.Utf8);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a two-element array: "1" with the value of the first entry whose KEY equals Key
        /// (case-sensitive), or "0" with a message. Exceptions also come back as "0" with their
        /// message. The file is only read.
        /// </summary>
        public string[] getMetaData(string ddxfile, string Key)
        {
            try
            {
                if (File.Exists(ddxfile))
                {
                    DDX tmp = DDXRoot.LoadFromFile(ddxfile);

                    if (tmp.META == null)
                    {
                        return new string[] { "0", "Meta data are not available." };
                    }
                    foreach (FAL_T meta in tmp.META)
                    {
                        if (meta.KEY == Key)
                        {
                            return new string[] { "1", meta.VAL };
                        }
                    }
                    return new string[] { "0", "Can not found the key '" + Key + "'." };
                }
                else
                {
                    return new string[] { "0","DDX file not found at the path '" + ddxfile + "'." };
                }
            }
            catch (Exception e)
            {
                return new string[] { "0", e.Message };
            }
        }
        /// <summary>
        /// Returns "1" with a status text on success, or "0" with a reason.
        /// </summary>
        public string[] setMetaData(string ddxfile, string Key, string Value)
        {
            string retval = "";
            try
            {

                if (File.Exists(ddxfile))
                {
                    // first check if the metadata is read only
                    FileInfo fi = new FileInfo(ddxfile);
                    if (fi.IsReadOnly)
                    {
                        // When HideMessageBoxes is true the && short-circuits into the else
                        // branch, so a read-only file is never written without a prompt. After a
                        // Yes the attribute stays cleared.
                        if (!HideMessageBoxes && (System.Windows.Forms.MessageBox.Show("The DDXFile is read only. Do you like to reset this attribute.", "Read only file detected", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                        {
                            fi.IsReadOnly = false;
                        }
                        else
                        {
                            return new string[] { "0", "File is read only. Task aborted by user." };
                        }
                    }

                    // A missing META list is created with the new entry as its only item.
                    DDX tmp = DDXRoot.LoadFromFile(ddxfile);
                    if (tmp.META == null)
                    {
                        tmp.META = new List<FAL_T>();
                        FAL_T ms = new FAL_T();
                        ms.KEY = Key;
                        ms.VAL = Value;
                        tmp.META.Add(ms);
                        retval = "Meta tag and key '" + Key + "' was created by vitAccessMetaInfo.";
                    }
                    else
                    {
                        // Only the first entry with a matching KEY is updated; later duplicates
                        // keep their old values. retval stays empty on an update, so the result is
                        // "1" with "".
                        bool skip = false;
                        foreach (FAL_T meta in tmp.META)
                        {
                            if (meta.KEY == Key)
                            {
                                meta.VAL = Value;
                                skip = true;
                                break;
                            }
                        }
                        // The key is appended only when no entry matched.
                        if (!skip)
                        {
                            FAL_T ms = new FAL_T();
                            ms.KEY = Key;
                            ms.VAL = Value;
                            tmp.META.Add(ms);
                            retval = "Key '" + Key + "' was created by vitAccessMetaInfo.";
                        }
                    }

                    // we do not check for modifications
                    DDXRoot.WriteToFile(tmp, ddxfile, XmlHelper.Encoding.Utf8);
                }
                else
                {
                    return new string[] { "0", "DDX file not found at the path '" + ddxfile + "'." };
                }
            }
            catch (Exception e)
            {
                return new string[] { "0", e.Message };
            }
            // Reached only after the write succeeded.
            return new string[] { "1", retval };
        }
        /// <summary>
        /// Returns true also when the file does not exist, since only an exception gives false.
        /// </summary>
        public bool deleteMetaData(string ddxfile, string key)
        {
            try
            {

                if (File.Exists(ddxfile))
                {
                    FileInfo file = new FileInfo(ddxfile);
                    // The original read-only flag is kept so it can be restored after the write.
                    var attributes = file.IsReadOnly;

                    if (attributes)
                    {
                        file.IsReadOnly = false;
                    }

                    DDX tmp = DDXRoot.LoadFromFile(ddxfile);
                    if (tmp.META != null)
                    {
                        // Iterating backwards lets RemoveAt drop every duplicate of the key
                        // without shifting entries not yet visited.
                        for (int i = tmp.META.Count - 1; i >= 0; i--)
                        {
                            if (tmp.META[i].KEY == key)
                            {
                                tmp.META.RemoveAt(i);
                            }
                        }
                    }
                    DDXRoot.WriteToFile(tmp, ddxfile, XmlHelper.Encoding.Utf8);

                    // Restores the read-only flag that was cleared before the write.
                    if(attributes)
                    {
                        file.IsReadOnly = true;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
