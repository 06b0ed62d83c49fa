/*
 * Keeps DDX data files and their two in-memory containers in step with the objects being written.
 * The four *_base aliases that switchContainer sets are shared state: copyObjects and every later
 * write go into whichever container was selected last, so the container must be chosen before
 * writing. UpdateWriteDDXObject looks an object up in both the function and the special container,
 * then removes, copies, updates or creates it according to where it already exists and its
 * Ignore_For_Adds flag. Around this sit file chores that share the checksum field and fixed backup
 * names: checkEmptyDDX must run before updateEmptyDDX, and backupDDXFile before
 * check_updateDDXFileName.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MELRELOR;
using System.Linq;
using System.Security.Cryptography;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    partial class DDXmScriptMan
    {
        /// <summary>
        /// Matches any single character that is not a letter, digit or underscore.
        /// </summary>
        private Regex reg = new Regex(@"\W");
        private string _language = "En";

        private ulong mo_CntDDVID = 2000000000;

        /// <summary>
        /// Public path of the DDX file; check_updateDDXFileName overwrites it with the renamed
        /// file's full path.
        /// </summary>
        public string _ddxPath = "";
        private WriteMode _wrMode = WriteMode.legacy;
        public List<string> WorkspaceContainers = new List<string>();

        private Hashtable _BAElementList = new Hashtable();
        private Hashtable _MODatatypeList = new Hashtable();
        private Hashtable _ConversionList = new Hashtable();
        private Hashtable _ZDimElementList = new Hashtable();
        private List<KeyValuePair<string, string>> _SIElementList = new List<KeyValuePair<string, string>>();
        private List<KeyValuePair> _RTElementList = new List<KeyValuePair>();
        private List<KeyValuePair> _RTDataTypeList = new List<KeyValuePair>();

        /// <summary>
        /// Text logged after a failed remove or copy in UpdateWriteDDXObject.
        /// </summary>
        private string tmpErrStr = "";

        /// <summary>
        /// Sorts each object by its runtime type into the matching list of dd_base or mo_base,
        /// which is whichever container switchContainer selected last. A list is created on first
        /// use. Returns false only for a null list; an empty or fully ignored list still gives
        /// true, and objects of any other type are skipped without notice.
        /// </summary>
        private bool copyObjects(List<object> objList)
        {
            bool result = false;
            if (objList != null)
            {
                foreach (object obj in objList)
                {
                    // The is-checks run in this order and the first match wins, so each object
                    // lands in one list at most.
                    if (obj is CALAXIS_T)
                    {
                        // Axes, parameters, variables and system constants are appended with no
                        // duplicate check, so adding the same one twice stores it twice.
                        if (dd_base.CALAXIS == null) { dd_base.CALAXIS = new List<CALAXIS_T>(); }
                        dd_base.CALAXIS.Add(obj as CALAXIS_T);
                    }
                    else if (obj is CALPRM_T)
                    {
                        if (dd_base.CALPRM == null) { dd_base.CALPRM = new List<CALPRM_T>(); }
                        dd_base.CALPRM.Add(obj as CALPRM_T);
                    }
                    else if (obj is VARIABLE_T)
                    {
                        if (dd_base.VARIABLE == null) { dd_base.VARIABLE = new List<VARIABLE_T>(); }
                        dd_base.VARIABLE.Add(obj as VARIABLE_T);
                    }
                    else if (obj is SYSTEMCONST_T)
                    {
                        if (dd_base.SYSTEMCONST == null) { dd_base.SYSTEMCONST = new List<SYSTEMCONST_T>(); }
                        dd_base.SYSTEMCONST.Add(obj as SYSTEMCONST_T);
                    }
                    else if (obj is ASAM_MCD_BASE_TYPE)
                    {
                        if (dd_base.ASAM_MCD_BASE_TYPE == null) { dd_base.ASAM_MCD_BASE_TYPE = new List<ASAM_MCD_BASE_TYPE>(); }
                        // Base types, units and compu methods are added only when no entry with
                        // the same ID is in the container yet, so repeated copies keep the first
                        // instance.
                        if (searchASAM_BASE_TYPE((obj as ASAM_MCD_BASE_TYPE).ID) == null)
                        {
                            dd_base.ASAM_MCD_BASE_TYPE.Add(obj as ASAM_MCD_BASE_TYPE);
                        }
                    }
                    else if (obj is ASAM_UNIT)
                    {
                        if (dd_base.ASAM_UNIT == null) { dd_base.ASAM_UNIT = new List<ASAM_UNIT>(); }
                        if (searchASAM_UNIT((obj as ASAM_UNIT).ID) == null)
                        {
                            dd_base.ASAM_UNIT.Add(obj as ASAM_UNIT);
                        }
                    }
                    else if (obj is ASAM_COMPU_METHOD)
                    {
                        if (dd_base.ASAM_COMPU_METHOD == null) { dd_base.ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>(); }
                        if (searchASAM_COMPUMETHOD((obj as ASAM_COMPU_METHOD).ID) == null)
                        {
                            dd_base.ASAM_COMPU_METHOD.Add(obj as ASAM_COMPU_METHOD);
                        }
                    }

                    else if (obj is MO_CALAXIS_T)
                    {
                        // MO_ types go to the model part (mo_base) of the selected container;
                        // predefinition lists also need their MO_PREDEFS parent created first.
                        if (mo_base.MO_CALAXIS == null) { mo_base.MO_CALAXIS = new List<MO_CALAXIS_T>(); }
                        mo_base.MO_CALAXIS.Add(obj as MO_CALAXIS_T);
                    }
                    else if (obj is MO_CALPRM_T)
                    {
                        if (mo_base.MO_CALPRM == null) { mo_base.MO_CALPRM = new List<MO_CALPRM_T>(); }
                        mo_base.MO_CALPRM.Add(obj as MO_CALPRM_T);
                    }
                    else if (obj is MO_VARIABLE_T)
                    {
                        if (mo_base.MO_VARIABLE == null) { mo_base.MO_VARIABLE = new List<MO_VARIABLE_T>(); }
                        mo_base.MO_VARIABLE.Add(obj as MO_VARIABLE_T);
                    }
                    else if (obj is MO_SYSTEMCONST_T)
                    {
                        if (mo_base.MO_SYSTEMCONST == null) { mo_base.MO_SYSTEMCONST = new List<MO_SYSTEMCONST_T>(); }
                        mo_base.MO_SYSTEMCONST.Add(obj as MO_SYSTEMCONST_T);
                    }
                    else if (obj is MO_PREDEF_BASE_TYPE_T)
                    {
                        if (mo_base.MO_PREDEFS == null) { mo_base.MO_PREDEFS = new MO_PREDEFS_T(); }
                        if (mo_base.MO_PREDEFS.MO_BASE_TYPE == null) { mo_base.MO_PREDEFS.MO_BASE_TYPE = new List<MO_PREDEF_BASE_TYPE_T>(); }
                        if (searchMO_BASETYPE((obj as MO_PREDEF_BASE_TYPE_T).ID) == null)
                        {
                            mo_base.MO_PREDEFS.MO_BASE_TYPE.Add(obj as MO_PREDEF_BASE_TYPE_T);
                        }
                    }
                    else if (obj is MO_PREDEF_BASE_USER_T)
                    {
                        if (mo_base.MO_PREDEFS == null) { mo_base.MO_PREDEFS = new MO_PREDEFS_T(); }
                        if (mo_base.MO_PREDEFS.MO_USER == null) { mo_base.MO_PREDEFS.MO_USER = new List<MO_PREDEF_BASE_USER_T>(); }
                        if (searchMO_USER((obj as MO_PREDEF_BASE_USER_T).ID) == null)
                        {
                            mo_base.MO_PREDEFS.MO_USER.Add(obj as MO_PREDEF_BASE_USER_T);
                        }
                    }
                    else if (obj is MO_UNIT_T)
                    {
                        if (mo_base.MO_UNIT == null) { mo_base.MO_UNIT = new List<MO_UNIT_T>(); }
                        if (searchMO_UNIT((obj as MO_UNIT_T).ID) == null)
                        {
                            mo_base.MO_UNIT.Add(obj as MO_UNIT_T);
                        }
                    }
                    else if (obj is object[])
                    {
                        // An array is a tagged pair: element 0 is a string naming the target
                        // predefinition list and element 1 is the MO_PREDEF_BASE_T to add. Any
                        // other tag, or a non-string tag, matches neither branch and is dropped.
                        object[] temp = obj as object[];
                        if ((temp[0] as string) == "mo_stat")
                        {
                            if (mo_base.MO_PREDEFS == null) { mo_base.MO_PREDEFS = new MO_PREDEFS_T(); }
                            if (mo_base.MO_PREDEFS.MO_STATUS == null) { mo_base.MO_PREDEFS.MO_STATUS = new List<MO_PREDEF_BASE_T>(); }
                            if (searchMO_STATUS((temp[1] as MO_PREDEF_BASE_T).ID) == null)
                            {
                                mo_base.MO_PREDEFS.MO_STATUS.Add(temp[1] as MO_PREDEF_BASE_T);
                            }
                        }

                        else if ((temp[0] as string) == "mo_numf")
                        {
                            if (mo_base.MO_PREDEFS == null) { mo_base.MO_PREDEFS = new MO_PREDEFS_T(); }
                            if (mo_base.MO_PREDEFS.MO_NUMFORMAT == null) { mo_base.MO_PREDEFS.MO_NUMFORMAT = new List<MO_PREDEF_BASE_T>(); }
                            // Number formats are checked for duplicate IDs against mo_base through
                            // the helper class instead of a member search.
                            if (Manager_Helper_DDX.searchMO_NUMFORMAT(mo_base, (temp[1] as MO_PREDEF_BASE_T).ID) == null)
                            {
                                mo_base.MO_PREDEFS.MO_NUMFORMAT.Add(temp[1] as MO_PREDEF_BASE_T);
                            }
                        }
                    }
                }
                // Reached after the loop, whatever the loop did.
                result = true;
            }
            else { result = false; }
            return result;
        }

        /// <summary>
        /// Points ddx_base, dd_base, mo_base and sw_base at the special container when true,
        /// otherwise at the function container. UpdateWriteDDXObject passes Ignore_For_Adds here,
        /// so true means the special container.
        /// </summary>
        private void switchContainer(bool specialContainer)
        {
            if (specialContainer)
            {
                ddx_base = ddx_spcCnt;
                dd_base = dd_spcCnt;
                mo_base = mo_spcCnt;
                sw_base = sw_spcCnt;
            }
            else
            {
                ddx_base = ddx_fcnCnt;
                dd_base = dd_fcnCnt;
                mo_base = mo_fcnCnt;
                sw_base = sw_fcnCnt;
            }
        }

        private double ValueObj2Double(object val)
        {
            if (val is DDX_REF_T)
            {
                // The resolved define value is converted too, so it must be numeric or a numeric
                // string, or Convert throws.
                return System.Convert.ToDouble(C_define(((DDX_REF_T)val).ID_REF));
            }
            else
            {
                return System.Convert.ToDouble(val);
            }
        }

        /// <summary>
        /// Boxes the double unchanged, so writing needs no conversion.
        /// </summary>
        private object ValueDouble2Obj(double val)
        {
            return val;
        }
        /// <summary>
        /// Finds the server predefinition file through the InstallDirectory value under the HKLM
        /// registry key. The full path of &lt;install&gt;\Offline\Predefs.reduced.xml is returned
        /// only if the install directory, the Offline folder and the file all exist; otherwise
        /// null.
        /// </summary>
        public string getADDInfo()
        {
            string result = null;
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValreRex!\\ADD\\Paths");
                if (key != null)
                {
                    object value = key.GetValue("InstallDirectory", null);
                    if (value != null)
                    {
                        string installationDir = value.ToString();

                        // A trailing "." drops the last two characters, for example "C:\ADD\."
                        // becomes "C:\ADD".
                        if (installationDir.EndsWith("."))
                        {
                            installationDir = installationDir.Substring(0, installationDir.Length - 2);
                        }

                        // The trailing backslash is removed so that appending "\Offline" does not
                        // give a double separator; "C:\ADD\" becomes "C:\ADD".
                        if (installationDir.EndsWith("\\"))
                        {
                            installationDir = installationDir.Substring(0, installationDir.Length - 1);
                        }

                        DirectoryInfo insDir = new DirectoryInfo(installationDir);

                        if (insDir.Exists)
                        {
                            insDir = new DirectoryInfo(insDir.FullName + "\\Offline");

                            if (insDir.Exists)
                            {
                                FileInfo emptyFile = new FileInfo(insDir.FullName + "\\Predefs.reduced.xml");

                                if (emptyFile.Exists)
                                {
                                    result = emptyFile.FullName;
                                    return result;
                                }
                            }
                        }
                    }

                }
            }
            catch
            {
                // Any failure, such as registry access being denied, reads the same as a missing
                // installation: null.
                result = null;
            }

            return result;
        }
        /// <summary>
        /// Decides whether the local predefinition file (pathOld) should be replaced by the server
        /// copy (pathNew). It returns three states: true means replace, false means leave it, and
        /// null means the user declined to overwrite local edits. It also creates the checksum
        /// object that updateEmptyDDX uses afterwards.
        /// </summary>
        public bool? checkEmptyDDX(string pathNew, string pathOld)
        {
            bool result = false;
            try
            {
                uint newFileCRC, oldFileCRC;
                // Stored in a field, not a local, because updateEmptyDDX writes the new CRC with
                // the same instance.
                checksum = new ADDChecksum();

                // A locally edited file is never replaced silently. With HideMessageBoxes set it
                // is replaced without asking; otherwise the user's No gives null.
                if (checksum.HasFileChanged(pathOld))
                {
                    if (HideMessageBoxes || MessageBox.Show("Your local pre-definition file ('empty.ddx') has been modified.\r\n\r\nDo you want to update it with the global server version ('Predefs.reduced.xml')?",
                    "ADD MATLAB Services - Confirmation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return true;
                    }
                    else { return null; }
                }
                else
                {
                    // For an unedited local file, both files' CRC32 values decide: equal gives
                    // false (already current), different gives true.
                    newFileCRC = checksum.CalculateCRC32ForFile(pathNew);
                    oldFileCRC = checksum.CalculateCRC32ForFile(pathOld);
                    if (newFileCRC == oldFileCRC)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    return result;
                }
            }
            catch
            {
                // Any failure, such as a missing file, gives false, so nothing is overwritten.
                result = false;
                return result;
            }
        }

        /// <summary>
        /// Overwrites the local predefinition file with the server copy, then records its CRC32 in
        /// the local copy. The next HasFileChanged call compares against that value. Returns false on
        /// any exception.
        /// </summary>
        public bool updateEmptyDDX(string pathNew, string pathOld)
        {
            bool result = false;
            try
            {
                FileInfo oldFile = new FileInfo(pathOld);
                // The read-only flag is cleared first because copying with overwrite onto a
                // read-only target throws.
                oldFile.IsReadOnly = false;
                FileInfo newFile = new FileInfo(pathNew);
                newFile.CopyTo(oldFile.FullName, true);
                // Uses the checksum instance created in checkEmptyDDX; without that earlier call
                // it is unset, the call throws and the result is false.
                checksum.WriteCRC32ToFile(oldFile.FullName);
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Loads the DDX file and builds an identifier from its single project: the upper-cased
        /// "oN" long name joined with VAR, VER and REV by dots. Example: long name "abc", VAR "1",
        /// VER "2", REV "3" gives "ABC.1.2.3". Returns null if the load fails, any level is
        /// missing, the project count is not exactly one, or no "oN" long name exists.
        /// </summary>
        public string checkDDXContains1Prj(string ddxPath)
        {
            string result = null;
            try
            {
                // The loaded root replaces ddx_fcnCnt even when null is returned, so getProject
                // and getContainer then read this file.
                ddx_fcnCnt = DDXRoot.LoadFromFile(ddxPath);
                if (ddx_fcnCnt.SYSTEM != null)
                {
                    if (ddx_fcnCnt.SYSTEM.MODEL != null)
                    {
                        if (ddx_fcnCnt.SYSTEM.MODEL.MO_PROJECT != null)
                        {
                            if (ddx_fcnCnt.SYSTEM.MODEL.MO_PROJECT.Count == 1)
                            {
                                MO_PROJECT_T prj = ddx_fcnCnt.SYSTEM.MODEL.MO_PROJECT[0];
                                foreach (LONG_NAME longName in prj.LONG_NAME)
                                {
                                    // Only the first long name whose TI is exactly "oN" is used.
                                    if (longName.TI == "oN")
                                    {
                                        result = longName.Value.ToUpper() + "." + prj.VAR + "." + prj.VER + "." + prj.REV;
                                        break;
                                    }
                                }
                                return result;
                            }
                            else { return result; }
                        }
                        else { return result; }
                    }
                    else { return result; }
                }
                else { return result; }
            }
            catch
            {
                return result;
            }
        }
        /// <summary>
        /// Returns the "oN" long name of the first project of the loaded function container, or ""
        /// when it has no project.
        /// </summary>
        public string getProject()
        {
            if (ddx_fcnCnt == null || ddx_fcnCnt.SYSTEM == null || ddx_fcnCnt.SYSTEM.MODEL == null || ddx_fcnCnt.SYSTEM.MODEL.MO_PROJECT == null || ddx_fcnCnt.SYSTEM.MODEL.MO_PROJECT.Count == 0) { return ""; }
            return ddx_fcnCnt.SYSTEM.MODEL.MO_PROJECT[0].LONG_NAME.getTiValue("oN");
        }
        /// <summary>
        /// Returns the "oN" long name of the first container of the loaded function container that
        /// is not the VIT_Ignore_for_ADDS container, or "" when there is none.
        /// </summary>
        public string getContainer()
        {
            if (ddx_fcnCnt == null || ddx_fcnCnt.SYSTEM == null || ddx_fcnCnt.SYSTEM.MODEL == null || ddx_fcnCnt.SYSTEM.MODEL.MO_CONTAINER == null) { return ""; }
            foreach (MO_CONTAINER_T cnt in ddx_fcnCnt.SYSTEM.MODEL.MO_CONTAINER)
            {
                // The ID is upper-cased before the prefix test, so the match ignores case and also
                // skips IDs that only begin with this text.
                if (!cnt.ID.ToUpper().StartsWith("MO.CO.VIT_IGNORE_FOR_ADDS")) { return cnt.LONG_NAME.getTiValue("oN"); }
            }
            return "";
        }
        /// <summary>
        /// Copies the DDX file to "vitBackupFile_&lt;name&gt;" in the same folder, overwriting an
        /// older backup. Returns false if the file does not exist. check_updateDDXFileName later
        /// relies on this backup.
        /// </summary>
        public bool backupDDXFile(string ddxPath)
        {
            try
            {
                FileInfo ddxFile = new FileInfo(ddxPath);
                if (ddxFile.Exists)
                {
                    ddxFile.CopyTo(ddxFile.DirectoryName + "\\vitBackupFile_" + ddxFile.Name, true);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception with only the message, so callers cannot tell I/O
                // errors apart by type.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Makes the DDX file carry the project name SRSprjName, compared ignoring case. Returns 2
        /// when the name already matches. Otherwise it returns 1 after moving the current file to
        /// the new name and putting the backup back at the old path. Example: "C:\w\old.ddx" with
        /// "ABC.1.2.3" becomes "C:\w\ABC.1.2.3.ddx", and "vitBackupFile_old.ddx" is moved back to
        /// "C:\w\old.ddx".
        /// </summary>
        public int check_updateDDXFileName(string SRSprjName, string ddxPath)
        {
            int result;
            try
            {
                FileInfo ddxFile = new FileInfo(ddxPath);
                // The extension is kept from the current file, so only the base name is compared
                // and changed.
                if (ddxFile.Name.ToLower() == SRSprjName.ToLower() + ddxFile.Extension.ToLower())
                {
                    // The name already matches, so the backup is not needed; File.Delete does not
                    // throw when it is already gone.
                    File.Delete(ddxFile.DirectoryName + "\\vitBackupFile_" + ddxFile.Name);
                    result = 2;
                }
                else
                {
                    // Any file already holding the target name is deleted first, because File.Move
                    // fails when the target exists.
                    FileInfo trueDDXFile = new FileInfo(ddxFile.DirectoryName + "\\" + SRSprjName + ddxFile.Extension);
                    if (trueDDXFile.Exists)
                    {
                        trueDDXFile.Delete();
                    }
                    
                    File.Move(ddxFile.FullName, trueDDXFile.FullName);
                    _ddxPath = trueDDXFile.FullName;

                    if (ddxFile.Exists)
                    {
                        ddxFile.Delete();
                    }
                    
                    // The backup must exist here or File.Move throws, so backupDDXFile has to run
                    // first on the same path.
                    File.Move(ddxFile.DirectoryName + "\\vitBackupFile_" + ddxFile.Name, ddxFile.FullName);
                    result = 1;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Decides where one object is written. It looks the object up in both the function and the
        /// special container, and Ignore_For_Adds names its target: true is the special container,
        /// false the function container. If the object sits in both, the copy outside the target is
        /// removed and the target copy updated. If it sits only outside the target, it is moved,
        /// unless it is referenced there; then it stays and is updated in place. If it is in
        /// neither, it is created in the target.
        /// </summary>
        private void UpdateWriteDDXObject(MFileObj obj)
        {
            // The boolean picks the container searched; the results are kept as the function and
            // the special container entry.
            object tempFcn = get_dd_entry(false, obj.Name, obj.TypeOfObject);
            object tempSpc = get_dd_entry(true, obj.Name, obj.TypeOfObject);
            if (tempFcn != null && tempSpc != null)
            {
                append_to_log(false, "Processing '" + obj.Name + "'...", DDXmScriptMan.WriteMode.bothCnt);

                if (obj.Ignore_For_Adds)
                {
                    append_to_log(false, "mode REMOVE...[updated in spc. container]...", DDXmScriptMan.WriteMode.fcnCntOnly);
                    // With the flag set, !flag selects the function container, whose entry is
                    // removed; then the special container is selected to update its entry.
                    switchContainer(!obj.Ignore_For_Adds);
                    if (removeObj(tempFcn, false))
                    {
                        append_to_log(true, "Ok.", DDXmScriptMan.WriteMode.fcnCntOnly);
                    }
                    else
                    {
                        append_to_log(true, "Failed.", DDXmScriptMan.WriteMode.fcnCntOnly);
                        append_to_log(tmpErrStr, true);
                    }

                    append_to_log(false, "mode UPDATE...[removed from fcn. container]...", DDXmScriptMan.WriteMode.spcCntOnly);

                    // The update runs even if the removal failed, so the object may then remain in
                    // both containers.
                    switchContainer(obj.Ignore_For_Adds);
                    updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempSpc);
                }
                else
                {
                    // The mirror case: the special container's entry is removed and the function
                    // container's entry is updated.
                    append_to_log(false, "mode REMOVE...[updated in fcn. container]...", DDXmScriptMan.WriteMode.spcCntOnly);
                    switchContainer(!obj.Ignore_For_Adds);
                    if (removeObj(tempSpc, false))
                    {
                        append_to_log(true, "Ok.", DDXmScriptMan.WriteMode.spcCntOnly);
                    }
                    else
                    {
                        append_to_log(true, "Failed.", DDXmScriptMan.WriteMode.spcCntOnly);
                        append_to_log(tmpErrStr, true);
                    }

                    append_to_log(false, "mode UPDATE...[removed from spc. container]...", DDXmScriptMan.WriteMode.fcnCntOnly);

                    switchContainer(obj.Ignore_For_Adds);
                    updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempFcn);
                }
            }
            else if (tempFcn != null && tempSpc == null)
            {
                if (obj.Ignore_For_Adds)
                {
                    // In legacy export mode the object is updated where it is, without calling
                    // switchContainer, so whichever container was selected last receives the
                    // update.
                    if (legacyExp == true)
                    {
                        append_to_log(false, "Processing '" + obj.Name + "'...", DDXmScriptMan.WriteMode.fcnCntOnly);
                        updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempFcn);
                    }
                    else
                    {
                        append_to_log(false, "Processing '" + obj.Name + "'...", DDXmScriptMan.WriteMode.bothCnt);

                        // An object referenced inside the function container is not moved. It is
                        // updated there and its flag is cleared, so later steps treat it as a
                        // function-container object.
                        if (isReferenced(ddx_fcnCnt, obj, tempFcn))
                        {
                            append_to_log(true, "mode COPY...[referenced object]...Failed.", DDXmScriptMan.WriteMode.spcCntOnly);
                            append_to_log(tmpErrStr, true);

                            _updateMode = true;

                            append_to_log(false, "mode UPDATE...", DDXmScriptMan.WriteMode.fcnCntOnly);

                            switchContainer(!obj.Ignore_For_Adds);
                            obj.Ignore_For_Adds = false;
                            updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempFcn);
                        }
                        else
                        {
                            append_to_log(true, "mode COPY...[to spc. container]...see spc. container log", DDXmScriptMan.WriteMode.fcnCntOnly);
                            append_to_log(false, "mode COPY...[from fcn. container]...", DDXmScriptMan.WriteMode.spcCntOnly);

                            // Moves the function entry to the special container; only on success
                            // is that container selected and the entry updated. On failure the
                            // object is left as it was and only logged.
                            if (moveObj(tempFcn, true, false))
                            {
                                switchContainer(obj.Ignore_For_Adds);
                                updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempFcn);
                            }
                            else
                            {
                                append_to_log(true, "Failed.", DDXmScriptMan.WriteMode.spcCntOnly);
                                append_to_log(tmpErrStr, true);
                            }
                        }
                    }
                   
                }
                else
                {
                    // Already in its target (the function container), so it is only updated there.
                    append_to_log(false, "Processing '" + obj.Name + "'...", DDXmScriptMan.WriteMode.fcnCntOnly);
                    _updateMode = true;

                    switchContainer(obj.Ignore_For_Adds);

                    append_to_log(false, "mode UPDATE...", DDXmScriptMan.WriteMode.fcnCntOnly);

                    updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempFcn);
                }

            }
            else if (tempFcn == null && tempSpc == null)
            {
                // A request for the VIT_IGNORE_FOR_ADDS container (any case) also adds the first
                // function container's ID without its "MO.CO." prefix, for example "MO.CO.Foo"
                // adds "Foo". This happens only when the function model has a container.
                if (obj.ContainerRefs != null)
                {
                    if (obj.ContainerRefs.locIn.FindAll(delegate (string cntString)
                    {
                        if (cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }).Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                    {
                        obj.ContainerRefs.locIn.Add(((MO_CONTAINER_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                    }
                }
                // In legacy mode it is created without calling switchContainer, in the container
                // selected last.
                if (legacyExp == true)
                {
                    append_to_log(false, "Processing '" + obj.Name + "'...mode CREATE...", DDXmScriptMan.WriteMode.fcnCntOnly);
                    writingStructure(obj);
                }
                else
                {
                    // Selects the target container from the flag before creating, and writes the
                    // log line to that container's log.
                    switchContainer(obj.Ignore_For_Adds);
                    if (obj.Ignore_For_Adds)
                    {
                        append_to_log(false, "Processing '" + obj.Name + "'...mode CREATE...", WriteMode.spcCntOnly);
                    }
                    else
                    {
                        append_to_log(false, "Processing '" + obj.Name + "'...mode CREATE...", WriteMode.fcnCntOnly);
                    }
                    writingStructure(obj);
                }
            }
            else if (tempFcn == null && tempSpc != null)
            {
                // Already in its target (the special container), so it is only updated there.
                if (obj.Ignore_For_Adds)
                {
                    append_to_log(false, "Processing '" + obj.Name + "'...", DDXmScriptMan.WriteMode.spcCntOnly);

                    _updateMode = true;
                    switchContainer(obj.Ignore_For_Adds);
                    append_to_log(false, "mode UPDATE...", DDXmScriptMan.WriteMode.spcCntOnly);
                    updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempSpc);
                }
                else
                {                    
                    // The same container-reference rule as in the create branch, applied before
                    // trying to move the object into the function container.
                    if (obj.ContainerRefs != null)
                    {
                        if (obj.ContainerRefs.locIn.FindAll(delegate (string cntString)
                        {
                            if (cntString.ToUpper() == "VIT_IGNORE_FOR_ADDS")
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }).Count > 0 && mo_fcnCnt.MO_CONTAINER.Count > 0)
                        {
                            obj.ContainerRefs.locIn.Add(((MO_CONTAINER_T)mo_fcnCnt.MO_CONTAINER[0]).ID.Replace("MO.CO.", ""));
                        }
                    }

                    append_to_log(false, "Processing '" + obj.Name + "'...", DDXmScriptMan.WriteMode.bothCnt);

                    // A referenced special entry is not moved: !flag is true, so the special
                    // container stays selected and the entry is updated there while the flag stays
                    // false.
                    if (isReferenced(ddx_spcCnt, obj, tempSpc))
                    {
                        append_to_log(true, "mode COPY...[referenced object]...Failed.", DDXmScriptMan.WriteMode.fcnCntOnly);
                        append_to_log(tmpErrStr, true);

                        _updateMode = true;

                        append_to_log(false, "mode UPDATE...", DDXmScriptMan.WriteMode.spcCntOnly);

                        // Because the flag is false here, !flag selects the special container,
                        // where the entry already sits.
                        switchContainer(!obj.Ignore_For_Adds);
                        updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempSpc);
                    }
                    else
                    {
                        append_to_log(true, "mode COPY...[to fcn. container]...see fcn. container log", DDXmScriptMan.WriteMode.spcCntOnly);
                        append_to_log(false, "mode COPY...[from spc. container]...", DDXmScriptMan.WriteMode.fcnCntOnly);

                        // Moves the special entry to the function container; on success that
                        // container is selected and the entry updated, otherwise the failure is
                        // only logged.
                        if (moveObj(tempSpc, false, false))
                        {
                            switchContainer(obj.Ignore_For_Adds);
                            updatingStructure(obj, (MELRELOR.MO_STRUCT_INSTANCE_T)tempSpc);
                        }
                        else
                        {
                            append_to_log(true, "Failed.", DDXmScriptMan.WriteMode.fcnCntOnly);
                            append_to_log(tmpErrStr, true);
                        }
                    }
                }

            }
        }
        internal partial class MFileObj
        {
            /// <summary>
            /// Sibling objects that getAxisPoints searches by name. The constructor and setElements
            /// store the caller's list reference, so later changes to that list are seen here.
            /// </summary>
            private List<MFileObj> elements;

            public MFileObj(List<MFileObj> elem_list)
            {
                elements = elem_list;
            }

            public ObjType TypeOfObject;

            public string ID = "";
            public string prefix = "";
            public string Name;
            public string Description = "";
            public string longName;
            public string Conversion_plain;
            public string Conversion;

            public double Phys_Min = 0;
            public double Phys_Max = 0;

            public string Unit;
            public double Max_Axis_Points = 0;
            public ArrayPropsClass ArrayProps = null;

            public List<double> Values = new List<double>();

            public string SimDatatype_plain;
            public string SimDatatype = "";
            public string SwDatatype = "";

            public string Formatstring = "";

            public string X_Axis_Name;
            public string Y_Axis_Name;

            public List<double> Reference_Values = new List<double>();

            public string Category;

            public bool Ignore_For_Adds = false;

            /// <summary>
            /// The three DCM fields default to two apostrophes, a quoted empty text, not to an
            /// empty string.
            /// </summary>
            public string DCM_Function = "''";
            public string DCM_DisplayName = "''";
            public string DCM_FormatString = "''";

            public List<string> Container_Name;

            public CntRefs ContainerRefs = null;

            public string Ver_Rev;
            public string Status;

            public string CTM;
            public string CBY;
            public string UTM;
            public string UBY;

            public string OnlineReference = "";

            public string MemorySection = "";

            public string Task = "";

            public string Axis_Type = "";

            /// <summary>
            /// Nullable so that an unset value stays apart from an explicit false.
            /// </summary>
            public System.Nullable<bool> Visible = null;

            public string Compresseddatatype = "";

            public List<CustomTag> CustomTags = new List<CustomTag>();
            public double Bit_Position = 0;
            public string Bit_Carrier = "";
            public bool IsBitMember = false;
            public bool IsEnum = false;
            public bool IsWriteOnly = false;

            public string Conv_Type;
            public string Conv_Values;
            public string BaseType;
            public string Conv_Catalog;

            public string RT_Type;
            public string RT_MemReg;
            public int RT_MemberCount = 0;
            public List<string> RT_MemberList_SubStruct = null;
            public List<string> RT_MemberList_All = null;
            public string RT_Member_FullName;
            public List<MFileObj> RT_Members = new List<MFileObj>();

            /// <summary>
            /// Write-only: replaces the sibling list after construction, for example when objects
            /// are created before the full list exists.
            /// </summary>
            public List<MFileObj> setElements
            {
                set { elements = value; }
            }

            /// <summary>
            /// Returns the Max_Axis_Points of the first sibling whose Name equals axis_name exactly
            /// (case-sensitive), or 0 when none matches.
            /// </summary>
            private int getAxisPoints(string axis_name)
            {
                foreach (MFileObj temp in elements)
                {
                    if (temp.Name == axis_name)
                    {
                        // Convert.ToInt32 rounds to the nearest even integer: 2.5 gives 2 and 3.5
                        // gives 4.
                        return Convert.ToInt32(temp.Max_Axis_Points);
                    }
                }
                return 0;
            }
        }
    }
}
