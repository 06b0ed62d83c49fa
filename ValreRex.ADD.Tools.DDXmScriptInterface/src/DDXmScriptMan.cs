/*
 * Converts in both directions between DDX data-dictionary models and text scripts of assignments,
 * with a log file written next to the input. importMFile reads a script into the shared elements
 * list and loads a function-container DDX, plus a second special-container DDX when the reader
 * reports one. It fills both, stamps their META entries, drops member-less containers, logs
 * element counts and writes them out. exportMFile loads a DDX and stops on bit-array or
 * Z-dimension objects; otherwise it reads every object kind into elements and renders header
 * blocks plus one text block per element into a code page 1252 memory stream. Each call overwrites
 * the instance fields (log path, elements, option flags), and createEmptyDDX writes a minimal
 * one-container DDX.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using System.ComponentModel;
using System.Xml.XPath;
using ValreRex.ADD.Tools; 
using MELRELOR;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    partial class DDXmScriptMan
    {
        #region Variables
        /// <summary>
        /// Set to true by importMFile when _ArrayAbort is raised after the elements have been
        /// written.
        /// </summary>
        public bool Error_occured;
        public bool legacyExp = false;
        /// <summary>
        /// Derived from the input path on each import or export, then truncated to empty before the
        /// run logs anything.
        /// </summary>
        private string log_path;
        private string log_path_fcnCnt = null;
        private string log_path_spcCnt = null;
        private StreamWriter log;
        private StreamReader sourceReader;
        /// <summary>
        /// Recreated at the start of every import and export, so elements from an earlier call
        /// never carry over.
        /// </summary>
        private List<MFileObj> elements = null;
        /// <summary>
        /// Set from m_file_pref by importMFile; exportMFile has a parameter of the same name that
        /// hides this field, so export uses the argument instead.
        /// </summary>
        public string prefix;
        private bool normal_container_exists;
        private bool ignore_container_exists;
        /// <summary>
        /// Stored by both import and export so helper methods called later in the same run can read
        /// the option.
        /// </summary>
        private bool ignore_Inits;
        private bool ignore_PrmArrSizeCheck;
        private bool use_TempDir;
        /// <summary>
        /// Passed by ref to readMFile, which may set it; when true, importMFile runs the second
        /// pass that fills and writes the special DDX.
        /// </summary>
        private bool _specialCnt;
        private bool _functionCnt;
        private ADDChecksum checksum;
        /// <summary>
        /// Reset to false and then set to true by exportMFile just before it returns null because
        /// of bit-array objects.
        /// </summary>
        public bool _BAAbort;
        /// <summary>
        /// Same pattern as _BAAbort, but for objects found by the Z-dimension check.
        /// </summary>
        public bool _ZDimAbort;
        /// <summary>
        /// Checked by importMFile after writingElements; when true, the import returns false and
        /// neither DDX is written.
        /// </summary>
        public bool _ArrayAbort;
        /// <summary>
        /// Static, so setting it suppresses the export warning dialogs for every instance in the
        /// process; the warnings still go to the log.
        /// </summary>
        public static bool HideMessageBoxes;

        private bool isStructMember;
        /// <summary>
        /// The function-container set: importMFile stamps META on it and writes it to output, and
        /// createEmptyDDX also assigns its new DDX here.
        /// </summary>
        private DDX ddx_fcnCnt;
        private DATA_DICTIONARY dd_fcnCnt;
        private MODEL mo_fcnCnt;
        private SW sw_fcnCnt;

        /// <summary>
        /// The special-container set, written to output_spcDDX only when its first container has
        /// members.
        /// </summary>
        private DDX ddx_spcCnt;
        private DATA_DICTIONARY dd_spcCnt;
        private MODEL mo_spcCnt;
        private SW sw_spcCnt;

        /// <summary>
        /// The set exportMFile reads from: mo_base for containers, structures and projects, dd_base
        /// for axes, parameters, variables and constants.
        /// </summary>
        private DDX ddx_base;
        private DATA_DICTIONARY dd_base;
        private MODEL mo_base;
        private SW sw_base;

        /// <summary>
        /// Target of the function DDX on import; on export its FileInfo supplies the directory and
        /// file name printed in the script header.
        /// </summary>
        private string output;
        /// <summary>
        /// If the special DDX ends up with no members, any existing file at this path is deleted
        /// instead of written.
        /// </summary>
        private string output_spcDDX;
        private Manager_Helper_ML _mHelp_ML;
        /// <summary>
        /// Set to true when the script references more than one container, and passed to
        /// modEmpty_DDX_Prj_Cnt for the function DDX.
        /// </summary>
        private bool projectBased;
        /// <summary>
        /// When true, existing PRODUCER META values are kept and none is added; LAST_UPDATE_BY is
        /// set either way.
        /// </summary>
        private bool _updateMode;
        private bool _pInfo;
        #endregion

        #region MiscFormat Functions
        /// <summary>
        /// Adds each container name from refIn, defIn and locIn to WorkspaceContainers once, in
        /// order of first appearance, skipping empty names and the ignore container. The ignore
        /// test lowercases the name, but the duplicate test uses IndexOf and is case-sensitive.
        /// Example: refIn {"A",""} and defIn {"a","VIT_Ignore_for_ADDS","B"} leave
        /// WorkspaceContainers as "A","a","B".
        /// </summary>
        public void collect_mWSCont(MFileObj mObj)
        {
            // container
            if (mObj.ContainerRefs != null)
            {
                foreach (string mCnt in mObj.ContainerRefs.refIn)
                {
                    if (mCnt != "" && mCnt.ToLower() != "vit_ignore_for_adds" && WorkspaceContainers.IndexOf(mCnt) == -1)
                    {
                        WorkspaceContainers.Add(mCnt);
                    }
                }
                if (mObj.ContainerRefs.defIn != null)
                {
                    foreach (string mCnt in mObj.ContainerRefs.defIn)
                    {
                        if (mCnt != "" && mCnt.ToLower() != "vit_ignore_for_adds" && WorkspaceContainers.IndexOf(mCnt) == -1)
                        {
                            WorkspaceContainers.Add(mCnt);
                        }
                    }
                }
                if (mObj.ContainerRefs.locIn != null)
                {
                    foreach (string mCnt in mObj.ContainerRefs.locIn)
                    {
                        if (mCnt != "" && mCnt.ToLower() != "vit_ignore_for_adds" && WorkspaceContainers.IndexOf(mCnt) == -1)
                        {
                            WorkspaceContainers.Add(mCnt);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// importMFile 
        /// </summary>
        public bool importMFile(string filepath, string m_file_pref, bool ignoreInits, bool useTempDir, string values, bool pInfo, bool ignPrmArrSizeChk)
        {
            // These options go into fields rather than being passed along, because helpers called
            // later in the import read them from there.
            ignore_Inits = ignoreInits;
            use_TempDir = useTempDir;
            _pInfo = pInfo;
            ignore_PrmArrSizeCheck = ignPrmArrSizeChk;

            try
            {
                // Only the extension is changed. For example,
                // "C:\my.models\a.m" becomes "C:\my.models\a.txt".
                log_path = Path.ChangeExtension(filepath, ".txt");
                // Clears the read-only flag on an existing log so the StreamWriter below can
                // overwrite it instead of throwing.
                FileInfo fInfo = new FileInfo(log_path);
                if (fInfo.Exists && fInfo.IsReadOnly)
                {
                    fInfo.IsReadOnly = false;
                }

                // Opening and closing the writer empties the log, so this run's entries start from
                // a blank file.
                log = new StreamWriter(log_path);
                log.Close();

                
                elements = new List<MFileObj>();
                prefix = m_file_pref;


                // Fills elements from the script file and may set _specialCnt through the ref
                // argument; it also receives this instance.
                Manager_Helper_ML.readMFile(filepath, elements, ref _specialCnt, this);

                
                // When initialisation fails, the method returns false before anything is written.
                if (initddx_WS2(filepath))
                {
                    switchContainer(false);

                    // adapt for multiple containers
                    if (WorkspaceContainers.Count > 1)
                    {
                        // Two or more referenced containers make the function DDX project-based;
                        // the values argument is then left as the caller gave it.
                        projectBased = true;

                    } else if (WorkspaceContainers.Count == 1)
                    {
                        values = WorkspaceContainers[0]; // so we always have just one container with mfins together in a package
                    } // else no containers found

                    // values is the caller's string unless exactly one container was found, in
                    // which case it is that container's name. Example: containers {"Cnt1"} turn
                    // values into "Cnt1"; no containers keep the caller's value.
                    modEmpty_DDX_Prj_Cnt(output, values, projectBased);
                    if (_specialCnt)
                    {
                        // The special DDX always receives the fixed ignore container name and is
                        // never project-based.
                        switchContainer(true);
                        modEmpty_DDX_Prj_Cnt(output_spcDDX, "VIT_Ignore_for_ADDS", false);
                    }

                    // writingElements is skipped when the script produced no elements.
                    if (elements.Count != 0)
                    {
                        writingElements();
                    }

                    // Raised while elements are written, so this check comes after
                    // writingElements; the log still ends with "DONE." even though the import
                    // fails.
                    if (_ArrayAbort)
                    {
                        Error_occured = true;
                        append_to_log(false, "DONE.", WriteMode.fcnCntOnly);
                        return false; // import not possible
                    }

                    //UPDATE ddx Info
                    bool isProdFndXX = false;
                    // PRODUCER is overwritten only outside update mode, while LAST_UPDATE_BY is
                    // always overwritten; each is appended when missing, except that PRODUCER is
                    // never added in update mode. Example: META {PRODUCER=X} in update mode keeps
                    // X and gains LAST_UPDATE_BY.
                    bool LUisSet = false;
                    string cmp = "";
                    string unt = "";
                    string bty = "";
                    string cax = "";
                    string cpr = "";
                    string vr = "";
                    string did = "";
                    string cd = "";
                    string sts = "";
                    if (ddx_fcnCnt.META.Count != 0)
                    {
                        foreach (FAL_T fp in ddx_fcnCnt.META)
                        {
                            if (fp.KEY == "PRODUCER")
                            {
                                if (!_updateMode)
                                {
                                    fp.VAL = "MATLAB-SERVICES";
                                }
                                isProdFndXX = true;
                            }
                            if (fp.KEY == "LAST_UPDATE_BY")
                            {
                                fp.VAL = "MATLAB-SERVICES";
                                LUisSet = true;
                            }
                        }
                    }
                    if (!isProdFndXX && !_updateMode)
                    {
                        FAL_T tmp = new FAL_T();
                        tmp.KEY = "PRODUCER";
                        tmp.VAL = "MATLAB-SERVICES";
                        ddx_fcnCnt.META.Add(tmp);
                    }
                    if (!LUisSet)
                    {
                        FAL_T tmp = new FAL_T();
                        tmp.KEY = "LAST_UPDATE_BY";
                        tmp.VAL = "MATLAB-SERVICES";
                        ddx_fcnCnt.META.Add(tmp);
                    }

                    // Pruning happens before the counts and the write, so the log and the file
                    // both reflect the pruned container list.
                    cleanMO_CNT_Tree(mo_fcnCnt);

                    // The counts feed the one-line summary logged below.
                    cmp = "CompuMethods #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD.Count;
                    unt = "Units #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT.Count;
                    bty = "BaseTypes #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE.Count;
                    cax = "CalAxis #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALAXIS.Count;
                    cpr = "CalPrm #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALPRM.Count;
                    // VARIABLE entries are split by EXT_TYPE into Normal and Diag_Idx; entries of
                    // any other type fall into neither count.
                    vr = "Variable #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.VARIABLE.FindAll(delegate (VARIABLE_T varT)
                    {
                        if (varT.EXT_TYPE != EXT_VARIABLE_TYPE_T.Normal)
                        {
                            return false;
                        }
                        return true;
                    }
                    ).Count;
                    did = "DiagIdx #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.VARIABLE.FindAll(delegate (VARIABLE_T varT)
                    {
                        if (varT.EXT_TYPE != EXT_VARIABLE_TYPE_T.Diag_Idx)
                        {
                            return false;
                        }
                        return true;
                    }
                    ).Count;
                    cd = "cDefine #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST.Count;
                    sts = "Struct #" + ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE.Count;

                    // Written only to the function-container log, after the individual element
                    // messages.
                    append_to_log(true, "\r\n\r\nInfo" + " - " + "[" + cmp + "] [" + unt + "] [" + bty + "] [" + cax + "] [" + cpr + "] [" + vr + "] [" + did + "] [" + cd + "] [" + sts + "]" + " -\r\n", WriteMode.fcnCntOnly);

                    // fcn Write Control
                    DDXRoot.WriteToFile(ddx_fcnCnt, output, XmlHelper.Encoding.Latin1);
                    // Logged after WriteToFile, so "DONE." means the function DDX file was
                    // written.
                    append_to_log(false, "DONE.", WriteMode.fcnCntOnly);

                    // spc Write control
                    if (_specialCnt)
                    {
                        // The flags are reset so the META rules above are applied to the special
                        // DDX independently.
                        isProdFndXX = false;
                        LUisSet = false;
                        if (ddx_spcCnt.META.Count != 0)
                        {
                            foreach (FAL_T fp in ddx_spcCnt.META)
                            {
                                if (fp.KEY == "PRODUCER")
                                {
                                    if (!_updateMode)
                                    {
                                        fp.VAL = "MATLAB-SERVICES";
                                    }
                                    isProdFndXX = true;
                                }
                                if (fp.KEY == "LAST_UPDATE_BY")
                                {
                                    fp.VAL = "MATLAB-SERVICES";
                                    LUisSet = true;
                                }
                            }
                        }
                        if (!isProdFndXX && !_updateMode)
                        {
                            FAL_T tmp = new FAL_T();
                            tmp.KEY = "PRODUCER";
                            tmp.VAL = "MATLAB-SERVICES";
                            ddx_spcCnt.META.Add(tmp);
                        }
                        if (!LUisSet)
                        {
                            FAL_T tmp = new FAL_T();
                            tmp.KEY = "LAST_UPDATE_BY";
                            tmp.VAL = "MATLAB-SERVICES";
                            ddx_spcCnt.META.Add(tmp);
                        }

                        // Pruned before counting, so the summary matches what may be written.
                        cleanMO_CNT_Tree(mo_spcCnt);

                        // These are the same nine counts as for the function DDX, held as ints and
                        // formatted directly into the log line.
                        int cmp_spc_int = ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD.Count;
                        int unt_spc_int = ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT.Count;
                        int bty_spc_int = ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE.Count;
                        int cax_spc_int = ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALAXIS.Count;
                        int cpr_spc_int = ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALPRM.Count;
                        int vr_spc_int = ddx_spcCnt.SYSTEM.DATA_DICTIONARY.VARIABLE.FindAll(delegate (VARIABLE_T varT)
                        {
                            if (varT.EXT_TYPE != EXT_VARIABLE_TYPE_T.Normal)
                            {
                                return false;
                            }
                            return true;
                        }
                        ).Count;
                        int did_spc_int = ddx_spcCnt.SYSTEM.DATA_DICTIONARY.VARIABLE.FindAll(delegate (VARIABLE_T varT)
                        {
                            if (varT.EXT_TYPE != EXT_VARIABLE_TYPE_T.Diag_Idx)
                            {
                                return false;
                            }
                            return true;
                        }
                        ).Count;
                        int cd_spc_int = ddx_spcCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST.Count;
                        int sts_spc_int = ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE.Count;

                        // Goes to the special-container log only.
                        append_to_log(true, "\r\n\r\nInfo" + " - " + "[CompuMethods #" + cmp_spc_int + "] [Units #" + unt_spc_int + "] [BaseTypes #" + bty_spc_int + "] [CalAxis #" + cax_spc_int + "] [CalPrm #" + cpr_spc_int + "] [Variable #" + vr_spc_int + "] [DiagIdx #" + did_spc_int + "] [cDefine #" + cd_spc_int + "] [Struct #" + sts_spc_int + "]" + " -\r\n", WriteMode.spcCntOnly);

                        // spc Write control
                        if
                            (
                            ddx_spcCnt.SYSTEM.MODEL.MO_CONTAINER != null
                                &&
                            ddx_spcCnt.SYSTEM.MODEL.MO_CONTAINER.Count > 0
                                &&
                                (
                                    (ddx_spcCnt.SYSTEM.MODEL.MO_CONTAINER[0].LOCAL != null && ddx_spcCnt.SYSTEM.MODEL.MO_CONTAINER[0].LOCAL.Count > 0)
                                        ||
                                    (ddx_spcCnt.SYSTEM.MODEL.MO_CONTAINER[0].INPUT != null && ddx_spcCnt.SYSTEM.MODEL.MO_CONTAINER[0].INPUT.Count > 0)
                                        ||
                                    (ddx_spcCnt.SYSTEM.MODEL.MO_CONTAINER[0].OUTPUT != null && ddx_spcCnt.SYSTEM.MODEL.MO_CONTAINER[0].OUTPUT.Count > 0)
                                )
                            )
                        {
                            // Reached only when the first container has at least one non-empty
                            // LOCAL, INPUT or OUTPUT list; other containers are not inspected.
                            DDXRoot.WriteToFile(ddx_spcCnt, output_spcDDX, XmlHelper.Encoding.Latin1);
                        }
                        else
                        {
                            // Without members, a leftover special DDX from an earlier run is
                            // removed; delete failures are swallowed so the import still succeeds.
                            try
                            {
                                FileInfo spcFile = new FileInfo(output_spcDDX);
                                if (spcFile.Exists)
                                {
                                    spcFile.Delete();
                                }
                            }
                            catch
                            { }
                        }
                        append_to_log(false, "DONE.", WriteMode.spcCntOnly);
                    }
                }
                else
                {
                    // Initialisation failed, so the method returns false with no files written.
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose text carries the original
                // message and stack trace; the original exception object is not attached.
                throw new Exception("Exception in 'DDXFile2mScript' occurred. \nMessage: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Main ddx export function 
        /// </summary>
        /// <param name="verboseM">MS or WS</param>
        public MemoryStream exportMFile(string filepath, string prefix, bool ignoreInits, bool useTempDir, bool pValue, bool specialCnt, bool pInfo, bool verboseM)
        {
            // Unlike importMFile, this method keeps pInfo as a parameter and passes it straight to
            // the element generators below.
            ignore_Inits = ignoreInits;
            use_TempDir = useTempDir;

            // Replaces every ".ddx" in the path string with ".txt", for example "C:\x\a.ddx"
            // becomes "C:\x\a.txt".
            log_path = filepath.Replace(".ddx", ".txt");

            FileInfo fi = new FileInfo(log_path);

            // Read-only is cleared so the log can be truncated, as in importMFile.
            if (fi.Exists && fi.IsReadOnly)
            {
                fi.IsReadOnly = false;
            }

            log = new StreamWriter(log_path);
            log.Close();

            // The legacy log starts with a header, a timestamp with the OS user, and a direction
            // label: "WS" when verboseM is true, otherwise "MS".
            vit_header(WriteMode.legacy);
            append_to_log(true, Manager_Helper_Common.NOW() + " - " + Environment.UserName, WriteMode.legacy);
            append_to_log(true, "\r\n--- :: DDX TO " + (verboseM ? "WS" : "MS") + " :: ---\r\n", WriteMode.legacy);

            // A null return means initialisation failed; callers must tell this apart from a
            // stream that holds only headers.
            if (!initddx_2WS(filepath, verboseM))
            {
                return null;
            }
            // The specialCnt argument is forwarded to switchContainer before any reading begins.
            switchContainer(specialCnt);

            elements = new List<MFileObj>();
            List<CntData> List_cntData = new List<CntData>();
            List<PrjData> List_prjData = new List<PrjData>();

            // Without containers nothing is read, and the script gets only the file-info block and
            // the end marker.
            if (mo_base.MO_CONTAINER != null && mo_base.MO_CONTAINER.Count > 0)
            {
                #region check for bitarrays, zarrays 
                // Any bit-array object aborts the export with null before anything is read. The
                // listed keys have "MO.CHA." removed for display, and a dialog is shown unless
                // HideMessageBoxes is set.
                Manager_Helper_Common.gatherBAElements(mo_base, ref _BAElementList);
                _BAAbort = false;
                if (_BAElementList.Count > 0)
                {
                    string str = "";
                    foreach (System.Collections.DictionaryEntry parm in _BAElementList)
                    {
                        str += "\r\n\t" + parm.Key.ToString().Replace("MO.CHA.", "");
                    }
                    append_to_log(true, "Attention!\r\nThe following DO's are incompatibel with the actual Matlab Workspace:\r\n" + str + "\r\nImport will be stopped!", WriteMode.legacy);
                    if (!HideMessageBoxes)
                    {
                        System.Windows.Forms.MessageBox.Show("Attention!\r\nThe following DO's are incompatibel with the actual Matlab Workspace:\r\n" + str + "\r\n\r\nImport will be stopped!", "DataSpace Evaluation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    _BAAbort = true;
                    return null;
                }
                // Same abort pattern for Z-dimension parameter arrays, with "DD.CHA." removed from
                // the listed keys.
                Manager_Helper_Common.gatherZDimElements(dd_base, ref _ZDimElementList);
                _ZDimAbort = false;
                if (_ZDimElementList.Count > 0)
                {
                    string str = "";
                    foreach (System.Collections.DictionaryEntry parm in _ZDimElementList)
                    {
                        str += "\r\n\t" + parm.Key.ToString().Replace("DD.CHA.", "");
                    }
                    append_to_log(true, "Attention!\r\nThe following DO's are incompatibel with the actual Matlab Workspace:\r\n" + str + "\r\nImport will be stopped!", WriteMode.legacy);
                    if (!HideMessageBoxes)
                    {
                        System.Windows.Forms.MessageBox.Show("Attention!\r\nThe following DO's are incompatibel with the actual Matlab Workspace:\r\n" + str + "\r\n\r\nImport will be stopped!", "Parameter Array Size Z-Dimension Evaluation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    _ZDimAbort = true;
                    return null;
                }
                #endregion

                // Objects are read in this order: conversions, structures, axes, parameters,
                // variables, system constants. elements keeps that order, so the script lists the
                // blocks in the same sequence.
                readingConversions();
                if (mo_base.MO_STRUCT_INSTANCE != null)
                {
                    // Both lists are gathered once, before the loop reads each structure instance.
                    Manager_Helper_Common.gatherStructInstanceElements(mo_base, ref _SIElementList);
                    Manager_Helper_Common.gatherStructTypeElements(mo_base, ref _RTElementList);
                    foreach (MO_STRUCT_INSTANCE_T sts in mo_base.MO_STRUCT_INSTANCE)
                    {
                        readingStructure(sts);
                    }
                }
                if (dd_base.CALAXIS != null)
                {
                    foreach (CALAXIS_T axis in dd_base.CALAXIS)
                    {
                        readingCalaxis(axis);
                    }
                }
                if (dd_base.CALPRM != null)
                {
                    foreach (CALPRM_T prm in dd_base.CALPRM)
                    {
                        readingCalprm(prm);
                    }
                }
                if (dd_base.VARIABLE != null)
                {
                    foreach (VARIABLE_T vari in dd_base.VARIABLE)
                    {
                        readingVariable(vari);
                    }
                }
                if (dd_base.SYSTEMCONST != null)
                {
                    foreach (SYSTEMCONST_T syscon in dd_base.SYSTEMCONST)
                    {
                        readingSysconst(syscon);
                    }
                }

                
                CntData default_Cnt = new CntData();
                if (mo_base.MO_CONTAINER.Count != 0)
                {
                    if (specialCnt)
                    {
                        default_Cnt = getCntData(mo_base.MO_CONTAINER[0]);
                    }
                    else if (mo_base.MO_CONTAINER[0].SHORT_NAME.Value.ToUpper() != "VIT_IGNORE_FOR_ADDS")
                    {
                        default_Cnt = getCntData(mo_base.MO_CONTAINER[0]);
                    }
                    else if (mo_base.MO_CONTAINER.Count > 1)
                    {
                        default_Cnt = getCntData(mo_base.MO_CONTAINER[1]);
                    }

                    if (default_Cnt.Description != null)
                    {
                        default_Cnt.Description = default_Cnt.Description.Replace("\r", "").Replace("\n", " ");
                    }
                }

                // Every container gets a header block, including the ignore container.
                if (mo_base.MO_CONTAINER != null)
                {
                    foreach (MO_CONTAINER_T cnt in mo_base.MO_CONTAINER)
                    {
                        List_cntData.Add(getCntData(cnt));
                    }
                }
                if (mo_base.MO_PROJECT != null)
                {
                    foreach (MO_PROJECT_T prj in mo_base.MO_PROJECT)
                    {
                        List_prjData.Add(getPrjData(prj));
                    }
                }

            }
            else
            {
                append_to_log(true, "\tThis project does not contain any container!", WriteMode.legacy);
            }

            // The writer is flushed but not closed, so ms stays open for the caller. The stream is
            // returned with its position at the end, so it must be rewound before reading.
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms, Encoding.GetEncoding(1252));

            _mHelp_ML = new Manager_Helper_ML();
            string txt = "";
            try
            {
                string containerRef = "";

                // Only DirectoryName and Name of this FileInfo reach the header.
                FileInfo fInfo = new FileInfo(output);
                bool isRO = fInfo.IsReadOnly;
                string[] split = output.Split('\\');
                string tmp;
                #region write info

                tmp = "";
                tmp += "% FileInfo --------------------------------------------\r\n";
                tmp += "% DirPath\t\t\t\t\t: " + fInfo.DirectoryName + "\r\n";
                tmp += "% FileName\t\t\t\t\t: " + fInfo.Name + "\r\n";
                tmp += "% Creation Time\t\t\t\t: " + Manager_Helper_Common.NOW() + "\r\n";
                tmp += "% OS User\t\t\t\t\t: " + Environment.UserName + "\r\n";
                tmp += "% ----------------------------------------------- END -\r\n\r\n";
                sw.Write(tmp);

                // A non-null Var adds a "Var/" label and a Var prefix. Example: Var "2", Ver 3,
                // Rev 1 gives "% Var/Ver/Rev : 2.3.1".
                foreach (PrjData prjd in List_prjData)
                {
                    string varChar = (prjd.Var != null) ? "Var/" : "";
                    string varVR = (prjd.Var != null) ? prjd.Var + "." : "";

                    tmp = "";
                    tmp += "% ProjectInfo -----------------------------------------\r\n";
                    tmp += "% Project\t\t\t\t\t: " + prjd.Name + "\r\n";
                    tmp += "% Description\t\t\t\t: " + prjd.Desc + "\r\n";
                    tmp += "% " + varChar + "Ver/Rev\t\t\t\t: " + varVR + prjd.Ver + "." + prjd.Rev + "\r\n";
                    tmp += "% Status\t\t\t\t\t: " + prjd.Status + "\r\n";
                    tmp += "% Creation Time\t\t\t\t: " + prjd.CTM + "\r\n";
                    tmp += "% Created by\t\t\t\t: " + prjd.CBY + "\r\n";
                    tmp += "% Last Update\t\t\t\t: " + prjd.UTM + "\r\n";
                    tmp += "% Updated by\t\t\t\t: " + prjd.UBY + "\r\n";
                    tmp += "% ----------------------------------------------- END -\r\n";
                    sw.Write(tmp);
                }

                // Same layout as the project blocks, except the version comes preformatted in
                // Vers_Rev.
                foreach (CntData cnt in List_cntData)
                {
                    string varChar = (cnt.Var != null) ? "Var/" : "";
                    string varVR   = (cnt.Var != null) ? cnt.Var + "." : "";
                    
                    tmp = "";
                    tmp += "% ContainerInfo ---------------------------------------\r\n";
                    tmp += "% Container\t\t\t\t\t: " + cnt.Name + "\r\n";
                    tmp += "% Description\t\t\t\t: " + cnt.Description + "\r\n";
                    tmp += "% " + varChar + "Ver/Rev\t\t\t\t: " + varVR + cnt.Vers_Rev + "\r\n";
                    tmp += "% Status\t\t\t\t\t: " + cnt.Status + "\r\n";
                    tmp += "% Creation Time\t\t\t\t: " + cnt.CTM + "\r\n";
                    tmp += "% Created by\t\t\t\t: " + cnt.CBY + "\r\n";
                    tmp += "% Last Update\t\t\t\t: " + cnt.UTM + "\r\n";
                    tmp += "% Updated by\t\t\t\t: " + cnt.UBY + "\r\n";

                    tmp += "% ----------------------------------------------- END -\r\n";
                    sw.Write(tmp);
                    // Each code variant becomes assignments under prefix + "codevariant." + the
                    // SRS file name with dots as underscores + the coded object. Single quotes are
                    // doubled so the text stays inside quoted literals. Example: prefix "p.",
                    // SRSFileName "a.b", CodedObject "X" gives "p.codevariant.a_b.X.codvar_name =
                    // '...';".
                    if (cnt.CodeVariants.Count > 0)
                    {
                        string varTmp = "";
                        foreach (CntData.CodeVariant codVar in cnt.CodeVariants)
                        {
                            varTmp += "\r\n%% BEGIN CodeVariant " + codVar.Name + " (Container " + cnt.SRSFileName + ")\r\n";
                            containerRef = prefix + "codevariant." + cnt.SRSFileName.Replace(".", "_") + "." + codVar.CodedObject + ".";
                            varTmp += containerRef + "codvar_name = '" + codVar.Name.Replace("'", "''") + "';\r\n";
                            varTmp += containerRef + "condition = '" + codVar.Condition.Replace("'", "''") + "';\r\n";
                            varTmp += containerRef + "description = '" + codVar.Description.Replace("'", "''") + "';\r\n";
                            varTmp += containerRef + "adds_name = '" + codVar.Name + "';\r\n";
                            varTmp += "% END CodeVariant of Container " + cnt.Name + "\r\n";
                        }
                        sw.Write(varTmp);
                    }
                }
                #endregion
                
                #region elements
                // When pInfo is set, conversions and data types are left out; every other element
                // kind goes through genDataObjectString.
                foreach (MFileObj m in elements)
                {
                    if (m.TypeOfObject == ObjType.conversion)
                    {
                        if (pInfo)
                        {
                            continue;
                        }
                        txt = _mHelp_ML.genConversionString(m, prefix);
                    }
                    else if (m.TypeOfObject == ObjType.datatype)
                    {
                        if (pInfo)
                        {
                            continue;
                        }
                        txt = _mHelp_ML.genDataTypeString(m, prefix);
                    }
                    else
                    {
                        // default case: dataobject, array
                        txt = _mHelp_ML.genDataObjectString(m, prefix, ignoreInits, pValue, pInfo);
                    }
                    sw.Write(txt);
                    // txt is cleared after each write so the finally block does not write the same
                    // element a second time.
                    txt = "";
                }
                #endregion
            }
            catch (Exception)
            {
            }
            finally
            {
                // txt is non-empty here only if an exception came between building an element's
                // text and clearing it. Errors are swallowed, so the stream always gets the end
                // marker and a flush, even after partial output.
                sw.Write(txt);
                sw.Write("% -------------------- END OF FILE --------------------");
                sw.Flush();
            }

            // Logged even when element rendering hit a swallowed exception.
            append_to_log(false, "\r\nDONE.", WriteMode.legacy);
            return ms;
        }

        #region remove unnecessary tag from DDX CNT, function as reminisce from vit_MatlabServices_ to ValreRex.ADD.Tools.DDXmScriptInterface
        /// <summary>
        /// Removes containers whose INPUT, OUTPUT and LOCAL lists are all null, walking backwards
        /// so a removal does not shift the next index checked. The pass runs only with two or more
        /// containers, so a lone container is always kept. Containers with empty but non-null lists
        /// also stay. Example: three containers with the middle one member-less leave two.
        /// </summary>
        private void cleanMO_CNT_Tree(MODEL mo)
        {
            if (mo.MO_CONTAINER != null && mo.MO_CONTAINER.Count > 1)
            {
                for (int i = mo.MO_CONTAINER.Count - 1; i >= 0; i--)
                {
                    MO_CONTAINER_T mOCnt = mo.MO_CONTAINER[i];
                    if (mOCnt.INPUT == null && mOCnt.OUTPUT == null && mOCnt.LOCAL == null)
                        mo.MO_CONTAINER.Remove(mOCnt);
                }
            }
        }
        #endregion
        #region create Empty DDX

        /// <summary>
        /// Builds a minimal DDX containing one draft "Module" container named cntName, also stores
        /// it in ddx_fcnCnt, and writes it as Latin-1. It returns "" on success or the exception
        /// message on failure, so callers test for an empty string instead of catching.
        /// </summary>
        public string createEmptyDDX(string ddxFullPath, string cntName)
        {
            try
            {
                string tmp = ddxFullPath.Substring(ddxFullPath.LastIndexOf("\\") + 1).Replace(".ddx", "");
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                DDX ddx = ddx_fcnCnt = new DDX();

                ddx.SYSTEM = new SYSTEM_T();
                ddx.SYSTEM.DATA_DICTIONARY = new DATA_DICTIONARY();
                ddx.SYSTEM.MODEL = new MODEL();
                ddx.SYSTEM.MODEL.MO_PREDEFS = new MO_PREDEFS_T();
                ddx.SYSTEM.MODEL.MO_CONTAINER = new List<MO_CONTAINER_T>(1);
                ddx.META = new List<FAL_T>();

                FAL_T tmpMETA = new FAL_T();
                MO_CONTAINER_T tmpMO_CONTAINER = new MO_CONTAINER_T();
                MO_PREDEFS_T tmpMO_PREDEFS = new MO_PREDEFS_T();
                MO_PREDEF_BASE_T tmpMO_PBase = new MO_PREDEF_BASE_T();
                tmpMO_PREDEFS.MO_USER = new List<MO_PREDEF_BASE_USER_T>();
                MO_PREDEF_BASE_USER_T tmpMO_user = new MO_PREDEF_BASE_USER_T();
                tmpMO_PREDEFS.MO_CONTAINER_TYPE = new List<MO_PREDEF_BASE_T>();
                DDX_REF_T tmpREF = new DDX_REF_T();
                SHORT_NAME tmpSN = new SHORT_NAME();
                LONG_NAME tmpLN = new LONG_NAME();

                ddx.Version = "1.52";

                ddx.SHORT_NAME = new SHORT_NAME();
                ddx.SHORT_NAME.Value = "Service DDX";

                //META                
                tmpMETA.KEY = "PRODUCER";
                tmpMETA.VAL = "vitMATLABServices";
                ddx.META.Add(tmpMETA);

                //SYSTEM
                ddx.SYSTEM.ID = "SYS1";
                ddx.SYSTEM.SHORT_NAME = new SHORT_NAME();
                ddx.SYSTEM.SHORT_NAME.Value = "SYSTEM1";

                //DD
                ddx.SYSTEM.DATA_DICTIONARY = new DATA_DICTIONARY();

                //MO
                ddx.SYSTEM.MODEL = new MODEL();
                ddx.SYSTEM.MODEL.MO_PREDEFS = new MO_PREDEFS_T();
                ddx.SYSTEM.MODEL.MO_CONTAINER = new List<MO_CONTAINER_T>(1);

                //@ct MO_PREDEFS -> MO_CONTAINER_TYPE
                tmpMO_PBase.ID = "MO.PRE.CONT.0";
                tmpMO_PBase.VT = "Module";
                tmpMO_PREDEFS.MO_CONTAINER_TYPE.Add(tmpMO_PBase);

                //@ct MO_PREDEFS -> MO_STATUS
                tmpMO_PREDEFS.MO_STATUS = new List<MO_PREDEF_BASE_T>();
                tmpMO_PBase = new MO_PREDEF_BASE_T();
                tmpMO_PBase.ID = "MO.PRE.STA.1";
                tmpMO_PBase.VT = "draft";
                tmpMO_PREDEFS.MO_STATUS.Add(tmpMO_PBase);

                // The filled predefinition set replaces the empty one, so the container type and
                // status IDs below exist in the written file.
                ddx.SYSTEM.MODEL.MO_PREDEFS = tmpMO_PREDEFS;

                //@cp STA ID_REF
                tmpREF.ID_REF = ddx.SYSTEM.MODEL.MO_PREDEFS.MO_STATUS[0].ID;

                tmpMO_CONTAINER.LONG_NAME = new List<LONG_NAME>();

                //LN
                tmpSN.Value = reg.Replace(cntName, "_");
                //CN
                tmpLN.Value = cntName;
                // The short name is cntName with reg's matches replaced by "_", while the long
                // name and the ID "MO.CO." + cntName keep cntName unchanged.
                tmpLN.TI = "oN";
                //CP
                tmpMO_CONTAINER.ID = "MO.CO." + cntName;
                tmpMO_CONTAINER.SHORT_NAME = tmpSN;
                tmpMO_CONTAINER.LONG_NAME.Add(tmpLN);
                tmpMO_CONTAINER.STA = tmpREF;
                // A new container starts at version 1, revision 0, and its creation time is taken
                // from Manager_Helper_Common.NOW().
                tmpMO_CONTAINER.VER = 1;
                tmpMO_CONTAINER.REV = 0;
                tmpMO_CONTAINER.CTM = Manager_Helper_Common.NOW();
                ddx.SYSTEM.MODEL.MO_CONTAINER.Add(tmpMO_CONTAINER);

                DDXRoot.WriteToFile(ddx, ddxFullPath, XmlHelper.Encoding.Latin1);

                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion
    }
}
