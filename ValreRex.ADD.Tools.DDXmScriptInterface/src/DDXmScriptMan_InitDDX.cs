/*
 * Loads DDX files into the shared container fields of DDXmScriptMan for two conversion directions.
 * initddx_2WS takes a DDX, puts a derived M-script path in output, and loads the file into either
 * the special (spcCnt) or the function (fcnCnt) field set, chosen by file name; it then logs
 * element counts. initddx_WS2 takes an M-script, finds the DDX beside it or falls back to
 * Predefs.xml, loads it into the fcnCnt set and restarts its log. It may also open or create a
 * sibling VIT_Ignore_for_ADDS.ddx in the spcCnt set. After each load, absent nodes are filled with
 * empty ones so the dd_, mo_ and sw_ shortcut fields can be walked without null checks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MELRELOR;

using System.Collections.Generic;
using File = System.IO.File;
using Exception = System.Exception;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    internal partial class DDXmScriptMan
    {
        #region 2WS
        /// <summary>
        /// Loads the DDX at filepath for the DDX-to-script direction and sets output to the script
        /// path. A file named VIT_Ignore_for_ADDS.ddx goes into the ddx_spcCnt fields and any other
        /// file into ddx_fcnCnt, so one call fills only one of the two sets. It throws if the file
        /// is missing or fails to load; otherwise it returns true, because rV is never changed.
        /// </summary>
        public bool initddx_2WS(string filepath, bool verboseM)
        {
            bool rV = true;
            string curDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string ddx_path; // XML Schema is given DDX
            FileInfo fi = new FileInfo(filepath);
            string tmp_ddx_path = filepath; // M-Script
            if (verboseM)
            {
                // Inserting after the last backslash prefixes the file name, e.g. C:\w\ctrl.ddx
                // becomes C:\w\Verbose_ctrl.ddx. With no backslash, LastIndexOf gives -1 and the
                // prefix goes at index 0.
                tmp_ddx_path = filepath.Insert(filepath.LastIndexOf("\\") + 1, "Verbose_");
            }
            // Replace acts on every ".ddx" in the string, not only on the extension;
            // C:\w\Verbose_ctrl.ddx becomes C:\w\Verbose_ctrl.m.
            tmp_ddx_path = tmp_ddx_path.Replace(".ddx", ".m");
            // Check Preferences
            if (use_TempDir)
            {
                // With the temp preference the derived name is dropped: output is the same fixed
                // file in the TEMP directory for every input, and tmp_ddx_path is reused to hold
                // that directory.
                tmp_ddx_path = Environment.GetEnvironmentVariable("Temp");
                output = tmp_ddx_path + "\\tmp_DDXvsWX.m";
            }
            else
            {
                FileInfo cmd_fi = new FileInfo(tmp_ddx_path);
                // Strips the extension and turns the remaining dots into underscores. For
                // C:\w\my.ctrl.m the name my.ctrl.m gives my_ctrl, so output becomes
                // C:\w\my_ctrl.m.
                var tmp = cmd_fi.Name.Replace(cmd_fi.Extension, "").Replace(".", "_");
                output = cmd_fi.DirectoryName + "\\" + tmp + cmd_fi.Extension;
            }
            // The existence check runs after output is set, so output already holds the new path
            // when this throws.
            if (!fi.Exists)
            {
                throw new Exception("File \"" + fi.Name + "\" does not exist!");
            }
            ddx_path = filepath;
            // The file name alone picks the target fields; the content is not inspected here,
            // unlike the hasIgnForADDSCnt check in the other direction.
            if (ddx_path.EndsWith("VIT_Ignore_for_ADDS.ddx"))
            {
                try
                {
                    // Any load error is replaced by a generic exception, so the caller sees this
                    // message and not the original cause.
                    ddx_spcCnt = MELRELOR.DDXRoot.LoadFromFile(ddx_path);
                }
                catch
                {
                    throw new Exception("Could not load selected DDX-File. May the DDX - Schema " +
                                        " is not valid!");
                }
                // Fills each absent node on the SYSTEM, MODEL, DATA_DICTIONARY and SW paths with
                // an empty object or list, parents before children. The counts below and later
                // users of these fields then need no null checks.
                if (ddx_spcCnt.SYSTEM == null)
                    ddx_spcCnt.SYSTEM = new SYSTEM_T();
                if (ddx_spcCnt.SYSTEM.MODEL == null)
                    ddx_spcCnt.SYSTEM.MODEL = new MODEL();
                if (ddx_spcCnt.SYSTEM.MODEL.MO_PREDEFS == null)
                    ddx_spcCnt.SYSTEM.MODEL.MO_PREDEFS = new MO_PREDEFS_T();
                if (ddx_spcCnt.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE == null)
                    ddx_spcCnt.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE = new List<MO_PREDEF_BASE_TYPE_T>();
                if (ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE == null)
                    ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE = new List<MO_STRUCT_INSTANCE_T>();
                if (ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_TYPE == null)
                    ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_TYPE = new List<MO_STRUCT_TYPE_T>();
                if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY == null)
                    ddx_spcCnt.SYSTEM.DATA_DICTIONARY = new DATA_DICTIONARY();
                if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD == null)
                    ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();
                if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE == null)
                    ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE = new List<ASAM_MCD_BASE_TYPE>();
                if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT == null)
                    ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT = new List<ASAM_UNIT>();
                if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALAXIS == null)
                    ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALAXIS = new List<CALAXIS_T>();
                if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALPRM == null)
                    ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALPRM = new List<CALPRM_T>();
                if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.VARIABLE == null)
                    ddx_spcCnt.SYSTEM.DATA_DICTIONARY.VARIABLE = new List<VARIABLE_T>();
                if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST == null)
                    ddx_spcCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST = new List<SYSTEMCONST_T>();
                if (ddx_spcCnt.SYSTEM.SW == null)
                    ddx_spcCnt.SYSTEM.SW = new SW();
                if (ddx_spcCnt.SYSTEM.SW.SW_COMPLEX_TYPE == null)
                    ddx_spcCnt.SYSTEM.SW.SW_COMPLEX_TYPE = new List<SW_COMPLEX_TYPE_T>();
                if (ddx_spcCnt.SYSTEM.SW.SW_ENUMERATOR == null)
                    ddx_spcCnt.SYSTEM.SW.SW_ENUMERATOR = new List<SW_ENUMERATOR_T>();

                // These shortcuts refer to the same objects as the loaded tree, so changes made
                // through them land in ddx_spcCnt.
                dd_spcCnt = ddx_spcCnt.SYSTEM.DATA_DICTIONARY;
                mo_spcCnt = ddx_spcCnt.SYSTEM.MODEL;
                sw_spcCnt = ddx_spcCnt.SYSTEM.SW;

                var counter1 = "CompuMethods #" + ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD.Count;
                var counter2 = "Units #" + ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT.Count;
                var counter3 = "BaseTypes #" + ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE.Count;
                var counter4 = "CalAxis #" + ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALAXIS.Count;
                var counter5 = "CalPrm #" + ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALPRM.Count;
                // Counts only variables whose EXT_TYPE is Normal, while counter7 counts Diag_Idx,
                // so variables of any other EXT_TYPE appear in neither count.
                var counter6 = "Variable #" + ddx_spcCnt.SYSTEM.DATA_DICTIONARY.VARIABLE.FindAll(varT =>
                {
                    if (varT.EXT_TYPE != EXT_VARIABLE_TYPE_T.Normal)
                    {
                        return false;
                    }

                    else { return true; }
                }).Count;
                var counter7 = "DiagIdx #" + ddx_spcCnt.SYSTEM.DATA_DICTIONARY.VARIABLE.FindAll(
                    varT =>
                    {
                        if (varT.EXT_TYPE != EXT_VARIABLE_TYPE_T.Diag_Idx) { return false; }
                        else return true;
                    }).Count;

                var counter8 = "cDefine #" + ddx_spcCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST.Count;
                var counter9 = "Struct #" + ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE.Count;

                // Writes one summary line to the log in legacy mode, e.g. Info - [CompuMethods #3]
                // [Units #2] ... [Struct #0] -.
                append_to_log(true, "Info - [" + counter1 + "] [" + counter2 + "] [" + counter3 + "] [" + counter4 + "] [" +
                                    counter5 + "] [" + counter6 + "] [" + counter7 + "] [" + counter8 + "] [" + counter9 +
                                    "] -\r\n", WriteMode.legacy);

            }
            else
            {
                try
                {
                    // Same steps as the branch above, but the result goes into the ddx_fcnCnt set
                    // of fields.
                    ddx_fcnCnt = MELRELOR.DDXRoot.LoadFromFile(ddx_path);
                }
                catch
                {
                    throw new Exception("Could not load selected DDX-File. May the DDX - Schema " +
                                        " is not valid!");
                }

                if (ddx_fcnCnt.SYSTEM == null)
                    ddx_fcnCnt.SYSTEM = new SYSTEM_T();
                if (ddx_fcnCnt.SYSTEM.MODEL == null)
                    ddx_fcnCnt.SYSTEM.MODEL = new MODEL();
                if (ddx_fcnCnt.SYSTEM.MODEL.MO_PREDEFS == null)
                    ddx_fcnCnt.SYSTEM.MODEL.MO_PREDEFS = new MO_PREDEFS_T();
                if (ddx_fcnCnt.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE == null)
                    ddx_fcnCnt.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE = new List<MO_PREDEF_BASE_TYPE_T>();
                if (ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE == null)
                    ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE = new List<MO_STRUCT_INSTANCE_T>();
                if (ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_TYPE == null)
                    ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_TYPE = new List<MO_STRUCT_TYPE_T>();
                if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY == null)
                    ddx_fcnCnt.SYSTEM.DATA_DICTIONARY = new DATA_DICTIONARY();
                if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD == null)
                    ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();
                if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE == null)
                    ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE = new List<ASAM_MCD_BASE_TYPE>();
                if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT == null)
                    ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT = new List<ASAM_UNIT>();
                if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALAXIS == null)
                    ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALAXIS = new List<CALAXIS_T>();
                if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALPRM == null)
                    ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALPRM = new List<CALPRM_T>();
                if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.VARIABLE == null)
                    ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.VARIABLE = new List<VARIABLE_T>();
                if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST == null)
                    ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST = new List<SYSTEMCONST_T>();
                if (ddx_fcnCnt.SYSTEM.SW == null)
                    ddx_fcnCnt.SYSTEM.SW = new SW();
                if (ddx_fcnCnt.SYSTEM.SW.SW_COMPLEX_TYPE == null)
                    ddx_fcnCnt.SYSTEM.SW.SW_COMPLEX_TYPE = new List<SW_COMPLEX_TYPE_T>();
                if (ddx_fcnCnt.SYSTEM.SW.SW_ENUMERATOR == null)
                    ddx_fcnCnt.SYSTEM.SW.SW_ENUMERATOR = new List<SW_ENUMERATOR_T>();
                dd_fcnCnt = ddx_fcnCnt.SYSTEM.DATA_DICTIONARY;
                mo_fcnCnt = ddx_fcnCnt.SYSTEM.MODEL;
                sw_fcnCnt = ddx_fcnCnt.SYSTEM.SW;

                var counter1 = "CompuMethods #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD.Count;
                var counter2 = "Units #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT.Count;
                var counter3 = "BaseTypes #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE.Count;
                var counter4 = "CalAxis #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALAXIS.Count;
                var counter5 = "CalPrm #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALPRM.Count;
                var counter6 = "Variable #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.VARIABLE.FindAll(varT =>
                {
                    if (varT.EXT_TYPE != EXT_VARIABLE_TYPE_T.Normal)
                    {
                        return false;
                    }

                    else { return true; }
                }).Count;
                var counter7 = "DiagIdx #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.VARIABLE.FindAll(
                    varT =>
                    {
                        if (varT.EXT_TYPE != EXT_VARIABLE_TYPE_T.Diag_Idx) { return false; }
                        else return true;
                    }).Count;

                var counter8 = "cDefine #" + ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST.Count;
                var counter9 = "Struct #" + ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE.Count;

                append_to_log(true, "Info - [" + counter1 + "] [" + counter2 + "] [" + counter3 + "] [" + counter4 + "] [" +
                    counter5 + "] [" + counter6 + "] [" + counter7 + "] [" + counter8 + "] [" + counter9 + "] -\r\n", WriteMode.legacy);
            }

            // Always true at this point; failures leave the method by exception instead.
            return rV;
        }
        #endregion

        #region WS2
        /// <summary>
        /// Loads the DDX that belongs to the M-script at filepath for the script-to-DDX direction,
        /// falling back to Predefs.xml when no matching DDX exists. It returns false only if the
        /// fallback is also missing, throws on a load or copy failure, and otherwise returns true.
        /// It also restarts the function log and, when needed, loads the special container into the
        /// spcCnt fields.
        /// </summary>
        public bool initddx_WS2(string filepath)
        {
            List<MELRELOR.DDX> files = new List<MELRELOR.DDX>();
            bool rV = true;
            string curDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string ddx_path; // XML Schema is given DDX
            FileInfo fi = new FileInfo(filepath.Replace(".m", ".ddx"));
            // Dropping the Verbose_ prefix maps the verbose and the plain script to one DDX. For
            // example, C:\w\Verbose_ctrl.m becomes C:\w\ctrl.m, and the extension change below
            // then gives C:\w\ctrl.ddx.
            string tmp_ddx_path = filepath.Replace("\\Verbose_", "\\"); // M-Script
            // Only the extension is changed; a ".m" inside a directory name such
            // as "C:\my.models\" stays.
            tmp_ddx_path = Path.ChangeExtension(tmp_ddx_path, ".ddx");

            // 1. Check for a loaded DDX-File
            if (use_TempDir)
            {
                // Swaps the directory part for the TEMP directory, e.g. C:\w\ctrl.ddx becomes
                // TEMP\ctrl.ddx. Replace affects every occurrence of the directory text in the
                // path.
                tmp_ddx_path = tmp_ddx_path.Replace(Path.GetDirectoryName(tmp_ddx_path), Environment.GetEnvironmentVariable("TEMP"));
                output = tmp_ddx_path;
            }
            else
            {
                output = tmp_ddx_path;
            }
            // Here output names the DDX to read, and whether that file exists decides between it
            // and the fallback.
            FileInfo tmp_fi = new FileInfo(output);
            if (!tmp_fi.Exists)
            {
                fi = null;
                // 2. Fall back to the predefs relative to the current execution location
                DirectoryInfo curLoc = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                // Goes up three Parent levels from the assembly folder, e.g. C:\t\a\b\bin gives
                // C:\t\Offline\Predefs.xml.
                string predefs = curLoc.Parent.Parent.Parent.FullName + @"\Offline\Predefs.xml";
                fi = new FileInfo(predefs);

                if (!fi.Exists)
                {
                    // This is the only false return: neither the matching DDX nor the fallback
                    // exists. Nothing has been loaded yet, though output was already set.
                    return false;
                }

                ddx_path = predefs;
            }
            else { ddx_path = Path.ChangeExtension(tmp_ddx_path, ".ddx"); }

            // ddx_path is now either the matched DDX, which is the TEMP copy under the temp
            // preference, or Predefs.xml; both are loaded the same way into ddx_fcnCnt.
            try
            {
                ddx_fcnCnt = MELRELOR.DDXRoot.LoadFromFile(ddx_path);
            }
            catch
            {
                throw new Exception("Could not load selected DDX-File. May the DDX - Scheme is not valid!");
            }

            // Same null filling as in initddx_2WS, here for the function container.
            if (ddx_fcnCnt.SYSTEM == null)
                ddx_fcnCnt.SYSTEM = new SYSTEM_T();
            if (ddx_fcnCnt.SYSTEM.MODEL == null)
                ddx_fcnCnt.SYSTEM.MODEL = new MODEL();
            if (ddx_fcnCnt.SYSTEM.MODEL.MO_PREDEFS == null)
                ddx_fcnCnt.SYSTEM.MODEL.MO_PREDEFS = new MO_PREDEFS_T();
            if (ddx_fcnCnt.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE == null)
                ddx_fcnCnt.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE = new List<MO_PREDEF_BASE_TYPE_T>();
            if (ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE == null)
                ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE = new List<MO_STRUCT_INSTANCE_T>();
            if (ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_TYPE == null)
                ddx_fcnCnt.SYSTEM.MODEL.MO_STRUCT_TYPE = new List<MO_STRUCT_TYPE_T>();
            if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY == null)
                ddx_fcnCnt.SYSTEM.DATA_DICTIONARY = new DATA_DICTIONARY();
            if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD == null)
                ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();
            if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE == null)
                ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE = new List<ASAM_MCD_BASE_TYPE>();
            if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT == null)
                ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT = new List<ASAM_UNIT>();
            if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALAXIS == null)
                ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALAXIS = new List<CALAXIS_T>();
            if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALPRM == null)
                ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.CALPRM = new List<CALPRM_T>();
            if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.VARIABLE == null)
                ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.VARIABLE = new List<VARIABLE_T>();
            if (ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST == null)
                ddx_fcnCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST = new List<SYSTEMCONST_T>();
            if (ddx_fcnCnt.SYSTEM.SW == null)
                ddx_fcnCnt.SYSTEM.SW = new SW();
            if (ddx_fcnCnt.SYSTEM.SW.SW_COMPLEX_TYPE == null)
                ddx_fcnCnt.SYSTEM.SW.SW_COMPLEX_TYPE = new List<SW_COMPLEX_TYPE_T>();
            if (ddx_fcnCnt.SYSTEM.SW.SW_ENUMERATOR == null)
                ddx_fcnCnt.SYSTEM.SW.SW_ENUMERATOR = new List<SW_ENUMERATOR_T>();
            dd_fcnCnt = ddx_fcnCnt.SYSTEM.DATA_DICTIONARY;
            mo_fcnCnt = ddx_fcnCnt.SYSTEM.MODEL;
            sw_fcnCnt = ddx_fcnCnt.SYSTEM.SW;
            // The log sits beside the script with ".txt" in place of ".m"; only the extension
            // is changed.
            log_path_fcnCnt = Path.ChangeExtension(filepath, ".txt");

            #region Removing old logfile
            // The log keeps the Verbose_ prefix of filepath, e.g. C:\w\Verbose_ctrl.m logs to
            // C:\w\Verbose_ctrl.txt. The read-only flag is cleared first because FileInfo.Delete
            // fails on read-only files. A failed delete is ignored, so later writes may add to the
            // old log.
            FileInfo logFile = new FileInfo(log_path_fcnCnt);
            if (logFile.Exists)
            {
                if (logFile.IsReadOnly)
                {
                    logFile.IsReadOnly = false;
                }

                try
                {
                    logFile.Delete();
                }
                catch { }
            }
            #endregion


            // The header and start stamp go only to the function log via fcnCntOnly, after the old
            // file was removed.
            vit_header(WriteMode.fcnCntOnly);
            append_to_log(true, Manager_Helper_Common.NOW() + " - " + Environment.UserName, WriteMode.fcnCntOnly);
            append_to_log(true, "\r\n--- :: WS TO DDX :: ---\r\n", WriteMode.fcnCntOnly);

            // A DDX that itself carries the ignore container is used as it is: legacyExp is set
            // and _specialCnt cleared, so no separate special file is opened. This check loads
            // ddx_path a second time.
            if (hasIgnForADDSCnt(ddx_path))
            {
                legacyExp = true;
                _specialCnt = false;
            }
            else
            {
                // Check return status of hasIgnForADDSCnt for legacy inteface and ignore special file exceptions
                fi = new FileInfo(ddx_path);
                // The special file is looked for beside the loaded DDX, or beside Predefs.xml on
                // the fallback path.
                string ddx_path_ignore = fi.DirectoryName + @"\VIT_Ignore_for_ADDS.ddx"; // XML Schema is given DDX
                // The special file is opened if it already exists, or created first if _specialCnt
                // is already true from earlier state.
                if (this._specialCnt || (File.Exists(ddx_path_ignore)))
                {
                    if (!File.Exists(ddx_path_ignore))
                    {
                        var curPath = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
                        // Unlike Predefs.xml, this template sits in Offline directly under the
                        // assembly folder.
                        var tmpPredef = curPath + @"\Offline\empty.ddx";
                        if (File.Exists(tmpPredef))
                        {
                            fi = new FileInfo(tmpPredef);
                            // The template is refreshed only when getADDInfo returns info and
                            // checkEmptyDDX returns true. A null from either skips the update, and
                            // the template is copied as it stands.
                            string tmp_info = getADDInfo();
                            if (tmp_info != null)
                            {
                                var isOutdated = checkEmptyDDX(tmp_info, tmpPredef);
                                if (isOutdated != null && (bool)isOutdated)
                                {
                                    updateEmptyDDX(tmp_info, tmpPredef);
                                }
                            }

                            try
                            {
                                // The target was just found missing, so the copy does not need to
                                // overwrite. A failure here is reported with its own message.
                                File.Copy(tmpPredef, ddx_path_ignore);
                                // Clears the read-only flag of the new copy, leaving the template as is.
                                new FileInfo(ddx_path_ignore).IsReadOnly = false;
                            }
                            catch
                            {
                                throw new Exception("Failed to create an new special container file 'VIT_Ignore_for_ADDS'.");
                            }
                        }
                    }

                    // If the template was missing, no copy was made, and this load reads
                    // ddx_path_ignore as it stands.
                    try
                    {
                        ddx_spcCnt = MELRELOR.DDXRoot.LoadFromFile(ddx_path_ignore);
                        this.output_spcDDX = ddx_path_ignore;
                        // output_spcDDX and _specialCnt are set only after a successful load.
                        this._specialCnt = true;
                    }
                    catch
                    {
                        throw new Exception("Could not load special container DDX-File. May the DDX - Scheme " +
                                            "is not valid!");
                    }

                    // Same null filling as above, here for the special container.
                    if (ddx_spcCnt.SYSTEM == null)
                        ddx_spcCnt.SYSTEM = new SYSTEM_T();
                    if (ddx_spcCnt.SYSTEM.MODEL == null)
                        ddx_spcCnt.SYSTEM.MODEL = new MODEL();
                    if (ddx_spcCnt.SYSTEM.MODEL.MO_PREDEFS == null)
                        ddx_spcCnt.SYSTEM.MODEL.MO_PREDEFS = new MO_PREDEFS_T();
                    if (ddx_spcCnt.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE == null)
                        ddx_spcCnt.SYSTEM.MODEL.MO_PREDEFS.MO_BASE_TYPE = new List<MO_PREDEF_BASE_TYPE_T>();
                    if (ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE == null)
                        ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_INSTANCE = new List<MO_STRUCT_INSTANCE_T>();
                    if (ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_TYPE == null)
                        ddx_spcCnt.SYSTEM.MODEL.MO_STRUCT_TYPE = new List<MO_STRUCT_TYPE_T>();
                    if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY == null)
                        ddx_spcCnt.SYSTEM.DATA_DICTIONARY = new DATA_DICTIONARY();
                    if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD == null)
                        ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();
                    if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE == null)
                        ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE = new List<ASAM_MCD_BASE_TYPE>();
                    if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT == null)
                        ddx_spcCnt.SYSTEM.DATA_DICTIONARY.ASAM_UNIT = new List<ASAM_UNIT>();
                    if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALAXIS == null)
                        ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALAXIS = new List<CALAXIS_T>();
                    if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALPRM == null)
                        ddx_spcCnt.SYSTEM.DATA_DICTIONARY.CALPRM = new List<CALPRM_T>();
                    if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.VARIABLE == null)
                        ddx_spcCnt.SYSTEM.DATA_DICTIONARY.VARIABLE = new List<VARIABLE_T>();
                    if (ddx_spcCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST == null)
                        ddx_spcCnt.SYSTEM.DATA_DICTIONARY.SYSTEMCONST = new List<SYSTEMCONST_T>();
                    if (ddx_spcCnt.SYSTEM.SW == null)
                        ddx_spcCnt.SYSTEM.SW = new SW();
                    if (ddx_spcCnt.SYSTEM.SW.SW_COMPLEX_TYPE == null)
                        ddx_spcCnt.SYSTEM.SW.SW_COMPLEX_TYPE = new List<SW_COMPLEX_TYPE_T>();
                    if (ddx_spcCnt.SYSTEM.SW.SW_ENUMERATOR == null)
                        ddx_spcCnt.SYSTEM.SW.SW_ENUMERATOR = new List<SW_ENUMERATOR_T>();
                    dd_spcCnt = ddx_spcCnt.SYSTEM.DATA_DICTIONARY;
                    mo_spcCnt = ddx_spcCnt.SYSTEM.MODEL;
                    sw_spcCnt = ddx_spcCnt.SYSTEM.SW;
                    // The special log gets a Verbose_ prefix and the .txt extension, e.g.
                    // C:\w\VIT_Ignore_for_ADDS.ddx gives C:\w\Verbose_VIT_Ignore_for_ADDS.txt.
                    this.log_path_spcCnt = output_spcDDX.Insert(output_spcDDX.LastIndexOf("\\") + 1, "Verbose_").Replace(".ddx", ".txt");

                    #region Removing old logfile
                    // Same removal as for the function log: the read-only flag is cleared, and a
                    // failed delete is ignored.
                    FileInfo logFile_spc = new FileInfo(log_path_spcCnt);
                    if (logFile_spc.Exists)
                    {
                        if (logFile_spc.IsReadOnly)
                        {
                            logFile_spc.IsReadOnly = false;
                        }

                        try
                        {
                            logFile_spc.Delete();
                        }
                        catch { }
                    }
                    #endregion

                    // The header and stamp go only to the special log; the function log was
                    // started above.
                    vit_header(WriteMode.spcCntOnly);
                    append_to_log(true, Manager_Helper_Common.NOW() + " - " + Environment.UserName, WriteMode.spcCntOnly);
                    append_to_log(true, "\r\n--- :: WS TO DDX :: ---\r\n", WriteMode.spcCntOnly);
                }
            }

            // True here whichever container branch ran.
            return rV;
        }

        /// <summary>
        /// Reports whether the DDX at filepath holds a MO_CONTAINER whose ID starts with
        /// MO.CO.VIT_IGNORE_FOR_ADDS, in any letter case because of ToUpper. It loads its own copy
        /// of the file and changes no field. It throws on a load failure and returns false when
        /// SYSTEM, MODEL or MO_CONTAINER is absent.
        /// </summary>
        public bool hasIgnForADDSCnt(string filepath)
        {
            MELRELOR.DDX l_ddx = null;
            bool result = false;
            try
            {
                l_ddx = MELRELOR.DDXRoot.LoadFromFile(filepath);
            }
            catch
            {
                throw new Exception("Could not load selected DDX-File. May the DDX - Scheme " +
                                    "is not valid!");
            }

            if ((l_ddx.SYSTEM != null) && (l_ddx.SYSTEM.MODEL != null) && (l_ddx.SYSTEM.MODEL.MO_CONTAINER != null))
            {
                foreach (MELRELOR.MO_CONTAINER_T cont in l_ddx.SYSTEM.MODEL.MO_CONTAINER)
                {
                    if (cont.ID.ToUpper().StartsWith("MO.CO.VIT_IGNORE_FOR_ADDS"))
                    {
                        result = true;
                        // The first match decides the result, so the remaining containers are not
                        // checked.
                        break;
                    }
                }
            }

            return result;
        }
        #endregion
    }
}
