using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Text;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    #region COMInterface
    /// <summary>
    /// Exported API's can exclusively be called externally to support processes e.g. within a MATLAB environment. 
    /// Call native MATLAB classes involving .NET assemblies e.g. 'NET.addAssembly' to initiate external API's.
    /// </summary>

    [Guid("FA3FB75C-B996-4F2E-A6CE-76C35560EC96")]
    [ProgId("ValreRex.ADD.Tools.DDXmScriptInterface")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DDXMScript : IDDXMScript
    {
        #region Data

        /// <summary>
        /// Set to a fresh manager at the start of each API call and nulled again before it returns,
        /// so no manager state is carried from one COM call to the next.
        /// </summary>
        private DDXmScriptMan m_ddxmscriptman;
        private InitFileMan m_initfileman;
        /// <summary>
        /// Holds the project UUID or container name from the last call that reached the lookup. It
        /// stays empty until then and is not cleared when a later call aborts early.
        /// </summary>
        private string m_MainObjName = "";

        /// <summary>
        /// Lines that appear before the first "%% BEGIN" block. SortScriptFile writes them back
        /// unchanged, ahead of all sorted blocks.
        /// </summary>
        internal List<string> Header = new List<string>();

        /// <summary>
        /// One bucket per object type, filled by SortScriptFile. They are instance fields, so all
        /// of them are re-created at the start of every sort.
        /// </summary>
        internal List<mScriptObj> elem_const = new List<mScriptObj>();
        internal List<mScriptObj> elem_axis = new List<mScriptObj>();
        internal List<mScriptObj> elem_para = new List<mScriptObj>();
        internal List<mScriptObj> elem_meas = new List<mScriptObj>();
        internal List<mScriptObj> elem_diag = new List<mScriptObj>();
        internal List<mScriptObj> elem_curv = new List<mScriptObj>();
        internal List<mScriptObj> elem_map = new List<mScriptObj>();
        internal List<mScriptObj> elem_struct = new List<mScriptObj>();
        internal List<mScriptObj> elem_codvar = new List<mScriptObj>();
        internal List<mScriptObj> elem_conv = new List<mScriptObj>();
        internal List<mScriptObj> elem_daty = new List<mScriptObj>();

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DDXMScript()
        {
            // Check if messages should be shown or not!
            try
            {
                // If the key is missing, OpenSubKey returns null and the chained call throws. The
                // catch below turns that into "show messages". The value is compared
                // case-insensitively, so "True" and "TRUE" also hide message boxes.
                if (((string)Registry.CurrentUser.OpenSubKey("SOFTWARE\\ValreRex!\\MATLABServices", false).GetValue("HideMessageBoxes", "false")).ToLower() == "true")
                {
                    DDXmScriptMan.HideMessageBoxes = true;
                }
                else
                {
                    DDXmScriptMan.HideMessageBoxes = false;
                }
            }
            catch
            {
                // Covers a missing key, a missing value and a value that is not a string. Message
                // boxes are shown in all these cases.
                DDXmScriptMan.HideMessageBoxes = false;
            }
        }

        #endregion

        #region API's

        /// <summary>
        /// Export a .m script file (XML->ADDS->MATLAB) from a given .ddx file. The DDXFilePath is obligatory.
        /// The export depends on different options described below.
        /// Returns an array containing a string and an enum (see below):
        /// [0] filepath to .m script file (if error occurred, it's padded with the error message).
        /// [1] Integer value of the enum 'mScriptExportResult':
        /// exportsuccess = 1,
        /// exportsuccesswitherr = 2,
        /// scriptnotfound = 0,
        /// scriptnotfoundlegacy = 3,
        /// exportsuccesswitherrlegacy = 5,
        /// exportsuccesslegacy = 4,
        /// exportcntains1ino = 6,
        /// exportcntaborteduser = 7,
        /// exportcntabortedzeroDim = 8
        /// </summary>
        /// <param name="DDXFilePath">Full path to the container (mandatory)</param>
        /// <param name="Prefix">Prefix to be written before any value e.g. ddxm.(optional). If empty, then "ddxm." (default) is used</param>
        /// <param name="IgnoreInits">Boolean Value indicating whether also the Init value of an object should be written (optional).
        /// If empty, then "false" (default) is used.</param>
        /// <param name="useTempDir">Boolean Value indicating whether script should be written to temporary directory or current location
        /// (same directory where ddx file resides) (optional). If empty, then "false" (default) is used.</param>
        /// <param name="pValue">Boolean Value indicating whether values should be written explicit (e.g. '64') or by referring to a param
        /// value (e.g. '64*xyz.p'). If empty, then "false" (default) is used.</param>
        /// <param name="pInfo">Boolean Value indicating if all objects (including inits, RESPs, comments, limits, texts etc.) should be
        /// written as info variables with added help comments. (optional). Default is 'false'.</param>
        /// <param name="verboseM">Boolean Value indicating whether script file should be verbose in a way that information about the
        /// export is written before the begin of the first variable (optional), e.g. Information about .ddx path, the used .m file
        /// version as well as information about how ignored and included data has been treated (i.e. if .m file was not written due to
        /// missing information or if not written because of missing information 'Info Visibility' availability e.g.) or if some data
        /// couldnt be ignored because of the different handling in ADD and MATLAB due to the .m file version not matching the .ddx file
        /// version. Default is 'false'.</param>

        string[] IDDXMScript.DDXFile2mScript(string DDXFilePath, string Prefix, bool IgnoreInits, bool useTempDir, bool pValue, bool pInfo, bool verboseM)
        {
            // Every failure is rethrown with only the message text, so the COM caller never
            // receives the inner exception type or its stack trace.
            try
            {
                bool lgcyFlg = false;

                // A 'VIT_Ignore_for_ADDS.ddx' container is standard and hasIgnForADDSCnt will also return true if a VIT_Ignore_for_ADDS related
                // Mapping is contained. For backward stuff a 'VIT_Ignore_for_ADDS' container is still written in any case but hidden to the export
                // API as sepcial container!

                List<object[]> Containers = new List<object[]>();
                m_ddxmscriptman = new DDXmScriptMan();
                FileInfo fi = new FileInfo(DDXFilePath);
                // Checked before the name test so that a main container that embeds the ignore
                // mapping is treated below as legacy data when no stand-alone ignore file exists
                // next to it.
                bool hasIgnFAddS = m_ddxmscriptman.hasIgnForADDSCnt(fi.FullName);

                // Only the special container's own file name aborts the export here with code "3".
                if (fi.Name == "VIT_Ignore_for_ADDS.ddx")
                {
                    // Abort because its the special VIT_Ignore_for_ADDS container
                    m_ddxmscriptman = null;
                    return new string[] { "Special-Container 'VIT_Ignore_for_ADDS' cannot be loaded as stand-alone Container!" + "\nProcess aborted.", "3" };
                }
                else
                {
                    // Check if the corresponding Special-Container exists. If so, check if it exists as a data-container with Prj-Node.
                    // If so, it's legacy data and it shouldn't be loaded separately. Further more this is the happy path, since all data
                    // is still within one file.
                    string ignDDX = fi.DirectoryName + "\\" + "VIT_Ignore_for_ADDS.ddx";
                    FileInfo fi_ign = new FileInfo(ignDDX);

                    // The stand-alone ignore container is added first, so its result pair fills
                    // slots [0],[1] and the main container's pair fills [2],[3].
                    if (fi_ign.Exists)
                    {
                        // The container to VIT_Ignore_for_ADDS exists as stand alone .ddx, so transfer it via on the metadata-approach
                        Containers.Add(new object[] { fi_ign.FullName, true });
                    }

                    // Transfer main container...
                    Containers.Add(new object[] { DDXFilePath, false });

                    // An embedded ignore mapping together with a stand-alone ignore file is
                    // rejected. An embedded mapping on its own switches every result code to its
                    // legacy value.
                    if (hasIgnFAddS)
                    {
                        // Ok, either ...
                        // * its a 3.4.3 container without any Ignore-Container!
                        // * or its a data-container which might still have an Ignore-Container that might or might not need to be transferred or
                        // * or its a data-container with an obsolate Ignore-Container which has not been updated in a data container
                        // * or its a data container with an version-independent legacy VIT_Ignore_for_ADDS Container right within itself
                        // NOTE: Ignore-Container is part of a legacy data-container.

                        if (fi_ign.Exists)
                        {
                            m_ddxmscriptman = null;
                            return new string[] { "You are using an old data scheme!\nThe file'" + fi.Name + "' contains a non ADD Container 'VIT_Ignore_for_ADDS'" +
                                " and a Special-Container-DDX-File exists also", "3" };
                        }
                        else
                        {
                            lgcyFlg = true;
                        }
                    }

                    // Run transfer; fill in order they've been added
                    // [0] = ..\empty.ddx
                    // [0] = ..\[3.4.3 compliant].ddx
                    // [1] = ..\VIT_Ignore_for_ADDS.ddx
                    // [1] = ..\[old data].ddx

                    string[] retVal = new string[2 * Containers.Count];
                    // Counts completed containers. It is only advanced on success, so each result
                    // pair lands at index 2*z.
                    int z = 0;

                    foreach (object[] c in Containers)
                    {
                        // The second element of the container entry tells the exporter whether it
                        // is handling the special ignore container. The returned stream holds the
                        // script text that is sorted and written to OutputFile.
                        MemoryStream stream = m_ddxmscriptman.exportMFile(c[0].ToString(), Prefix, IgnoreInits, useTempDir, pValue, Convert.ToBoolean(c[1]), pInfo, verboseM);

                        // Priority to Abort
                        if (!m_ddxmscriptman._BAAbort && !m_ddxmscriptman._ZDimAbort)
                        {
                            // Sort mFile in an ascending way
                            SortScriptFile(m_ddxmscriptman.OutputFile, true, stream);

                            // Check if the Main object is located below the 'Project'-Node or at Root-Level
                            string uuid = m_ddxmscriptman.getProject();

                            // An empty UUID means there is no Project node, so the root container
                            // name becomes the main object name instead.
                            if (uuid != "")
                            {
                                // a 'Project'- Node in present
                                m_MainObjName = uuid;
                            }
                            else
                            {
                                m_MainObjName = m_ddxmscriptman.getContainer();
                            }

                            fi = new FileInfo(m_ddxmscriptman.OutputFile);
                            if (fi.Exists)
                            {
                                // Example: with two containers, the second success writes to
                                // retVal[2] and retVal[3].
                                retVal[z * 2] = m_ddxmscriptman.OutputFile;

                                if (m_ddxmscriptman.Error_occured) {
                                    // The legacy flag shifts the codes: success 1 becomes 5,
                                    // success with errors 2 becomes 6, not found 0 becomes 4.
                                    retVal[(z * 2) + 1] = lgcyFlg ? "6" : "2"; // exportsuccesswitherr || exportsuccesswitherrlegacy 
                                } else {
                                    retVal[(z * 2) + 1] = lgcyFlg ? "5" : "1"; // exportsuccess || exportsuccesslegacy
                                }
                            }
                            else
                            {
                                retVal[z * 2] = "";
                                retVal[z * 2 + 1] = lgcyFlg ? "4" : "0"; // scriptnotfound || scriptnotfoundlegacy
                            }

                            // Not advanced on abort; the loop stops at the first abort instead.
                            z++;
                        }
                        else
                        {
                            // Abort since ATrix contained in at least one of the given containers
                            retVal[0] = "";

                            if (m_ddxmscriptman._BAAbort)
                            {
                                // "7" is returned when the user aborts and takes priority over the
                                // zero-dimension abort "8". Both are written to slots 0 and 1,
                                // whichever container caused the abort.
                                retVal[1] = "7";
                            }
                            else
                            {
                                retVal[1] = "8";
                            }
                            break;
                        }
                    }

                    // The loop stops after an abort; the remaining containers are not
                    // exported.
                    m_ddxmscriptman = null;
                    return retVal;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Exception in 'DDXFile2mScript' occurred. \nMessage: " + ex.Message);
            }
        }

        /// <summary>
        /// Imports a .m script (ASCII-File) according to the ADDS .m script definition
        /// and converts it into an .ddx container from an given .m script file. The mScriptPath is obligatory. The export depends on different options described below.
        /// Returns an array containing a string and an enum (see below):
        /// [0] filepath to .m script file (if error occurred, it's padded with the error message).
        /// [1] Integer value of the enum 'mScriptExportResult':
        /// exportsuccess = 1,
        /// exportsuccesswitherr = 2,
        /// scriptnotfound = 0,
        /// scriptnotfoundlegacy = 3,
        /// exportsuccesswitherrlegacy = 5,
        /// exportsuccesslegacy = 4
        /// </summary>
        /// <param name="mScriptPath">Full path to the m-Script being import to ddx container (mandatory)</param>
        /// <param name="Prefix">Prefix to be written before any value e.g. ddxm.(optional). If empty, then "ddxm." (default) is used</param>
        /// <param name="IgnoreInits">Boolean Value indicating whether also the Init value of an object should be written (optional).
        /// If empty, then "false" (default) is used.</param>
        /// <param name="useTempDir">Boolean Value indicating whether script should be written to temporary directory or current location
        /// (same directory where ddx file resides) (optional). If empty, then "false" (default) is used.</param>
        /// <param name="values">The modified values e.g. '3' or '3.4*Main_A.d+23*Main_Base.c. The latter values (e.g. 'Main_A.d',
        /// 'Main_Base.c') are taken from the script and used as the Prefix (default: ddxm). If values is empty string then value
        /// is taken from script; use '<empty string>' for empty value.</param>
        /// <param name="pInfo">Boolean Value indicating if all objects (including inits, RESPs, comments, limits, texts etc.) are
        /// written as info variables with added help comments. (optional). Default is 'false'.</param>
        /// <param name="IgnParamArrSizeCheck">Boolean Value indicating if a check is needed if the size and shape of the ParamArr (MxN)
        /// Array is the same as the current MATLAB variable. Default is 'false'</param>
        string[] IDDXMScript.mScript2DDXFile(string mScriptPath, string Prefix, bool IgnoreInits, bool useTempDir, string values,
            bool pInfo, bool IgnParamArrSizeCheck)
        {
            // The incoming script is re-sorted and overwritten in place before import, so the
            // caller's file on disk changes even if the import fails.
            try
            {
                // Sort mFile in an ascending way
                SortScriptFile(mScriptPath, true);
                
                string[] retVal = new string[2];

                m_ddxmscriptman = new DDXmScriptMan();

                // May throws Exception to be handled by caller
                m_ddxmscriptman.importMFile(mScriptPath, Prefix, IgnoreInits, useTempDir, values, pInfo, IgnParamArrSizeCheck);

                // An array-size abort returns code "6" with an empty path and skips the
                // main-object lookup, so m_MainObjName keeps its previous value.
                if (!m_ddxmscriptman._ArrayAbort)
                {
                    FileInfo fi = new FileInfo(m_ddxmscriptman.OutputFile);
                
                    retVal[0] = m_ddxmscriptman.OutputFile;

                    if (m_ddxmscriptman.Error_occured) {
                        retVal[1] = "2";  // exportsuccesswitherr
                    }
                    else {
                        retVal[1] = "1"; // exportsuccess
                    }
                    
                    // Check if the Main object is located below the 'Project'-Node or at Root-Level
                    string uuid = m_ddxmscriptman.getProject();

                    if (uuid != "")
                    {
                        // a 'Project'- Node in present
                        m_MainObjName = uuid;
                    }
                    else
                    {
                        m_MainObjName = m_ddxmscriptman.getContainer();
                    }

                    // The existence check runs after the codes are set. A missing output file
                    // overrides an error state with "0".
                    if (!fi.Exists) {
                        retVal[0] = "";
                        retVal[1] = "0"; // scriptnotfound
                    }
                    
                    // Legacy mode adds 3 to whatever code is set: 1 becomes 4, 2 becomes 5, 0
                    // becomes 3.
                    if(m_ddxmscriptman.legacyExp) {
                        retVal[1] = Convert.ToString(Convert.ToInt16(retVal[1]) + 3); // legacy mode
                    }
                }
                else {
                    retVal[0] = "";
                    retVal[1] = "6";     // Abort -> exportcntains1ino
                }

                m_ddxmscriptman = null;
                return retVal;
            }
            catch (Exception ex)
            {
                // Unlike the export API, this rethrow also appends the stack trace. The message
                // names the export method although this is the import path.
                throw new Exception("Exception in 'DDXFile2mScript' occurred. \nMessage: " + ex.Message + "\nStackTrace: "+ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the main model object or project of the LatestContainer e.g. model_main or project_main
        /// </summary>
        string IDDXMScript.getMainObjName()
        {
            // Returns an empty string if no call has yet reached the project or container lookup
            // on this instance.
            return m_MainObjName;
        }
        /// <summary>
        /// Creates an empty .ddx container at given filepath with Root node called CntName.
        /// </summary>
        /// <param name="DDXFilePath">Target file path</param>
        /// <param name="CntName">Container name; e.g. Main</param>
        string IDDXMScript.createEmptyDDXFile(string DDXFilePath, string CntName)
        {
            // After creation, the main object name is refreshed from the newly created container.
            m_ddxmscriptman = new DDXmScriptMan();
            string retVal = m_ddxmscriptman.createEmptyDDX(DDXFilePath, CntName);

            string uuid = m_ddxmscriptman.getProject();

            if (uuid != "")
            {
                // a 'Project'- Node in present
                m_MainObjName = uuid;
            }
            else
            {
                m_MainObjName = m_ddxmscriptman.getContainer();
            }

            m_ddxmscriptman = null;
            return retVal;
        }
        /// <summary>
        /// Modifies an empty .ddx container at given filepath with Root node called CntName.
        /// </summary>
        /// <param name="DDXFilePath">Target file path</param>
        /// <param name="values">The modified values e.g. '1.234' or '2.3323224+7*1.23'. If values is empty, then value is incremented.</param>
        bool IDDXMScript.modifyDDX(string DDXFilePath, string values)
        {
            m_ddxmscriptman = new DDXmScriptMan();
            // The main object name is refreshed from the modified container whatever the returned
            // bool is.
            bool retVal = m_ddxmscriptman.modifyEmptyDDX(DDXFilePath, values);

            string uuid = m_ddxmscriptman.getProject();

            if (uuid != "")
            {
                // a 'Project'- Node in present
                m_MainObjName = uuid;
            }
            else
            {
                m_MainObjName = m_ddxmscriptman.getContainer();
            }


            m_ddxmscriptman = null;
            return retVal;
        }
        /// <summary>
        /// Do the 'empty.ddx' Overhaul for service users via loading the registry key if matlab service is installed!
        /// NOTE: This API is intended for Private-Use only! Its considered to be run during the start of ADD MATLAB Service.
        /// This API is used to check if local installed empty.ddx is outdated by comparing it with the one contained within the
        /// ADD MATLAB Service installation package. A local address export to XML will be run and the Tags 'adds:export'-timestamp will
        /// be compared. Additionally its checked if a ADD Redefines-File is available to be taken into account. If so a local address
        /// export will run, otherwise the Tag 'psg:pss_addss_predefs'-version will be compared. If the local 'empty.ddx' is to old the user
        /// will be asked and 'empty.ddx' will be updated on demand! A Backup ddx will be kept!
        /// </summary>

        string[] IDDXMScript.overhaulEmptyDDX() {
            // Slot [1] is "1" only when empty.ddx was actually replaced. Every other outcome,
            // including "already up to date", returns "0".
            string[] retVal = new string[2];

            // make path
            DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            // Resolved relative to this assembly's own directory, not the current working
            // directory.
            di = new DirectoryInfo(di.FullName + "\\Offline");

            if (di.Exists)
            {
                FileInfo fi;
                fi = new FileInfo(di.FullName + "\\empty.ddx");

                if (fi.Exists)
                {
                    #region RegistrySettings
                    // Instantiate Manager
                    m_ddxmscriptman = new DDXmScriptMan();

                    // Check if ADD Online is installed via registry key
                    string OnlinePath = m_ddxmscriptman.getADDInfo();

                    // A null path means the ADD Online location could not be resolved. In that
                    // case nothing is compared or replaced.
                    if (OnlinePath != null) {

                        // Check if PATH to ADDS Folder is correct
                        Nullable<bool> IsOutdated = m_ddxmscriptman.checkEmptyDDX(OnlinePath, fi.FullName);

                        // The result is three-state. true means outdated, false means current, and
                        // null is reported as the user choosing to keep a modified file.
                        if (IsOutdated.HasValue && IsOutdated.Value) {
                            
                            // Overhaul for local empty DDX
                            if (m_ddxmscriptman.updateEmptyDDX(OnlinePath, fi.FullName)) {
                                retVal[0] = "'empty.ddx'-Overhaul: 'empty.ddx' successfully updated!";
                                retVal[1] = "1";
                            }
                            else {
                                retVal[0] = "'empty.ddx'-Overhaul: Failed to replace your local 'empty.ddx'.";
                                retVal[1] = "0";
                            }

                        }
                        else if (IsOutdated.HasValue && !IsOutdated.Value) {
                            retVal[0] = "'empty.ddx'-Overhaul: Your local 'empty.ddx' seems to be up to date! Nothing left to do.";
                            retVal[1] = "0";
                        }
                        else {
                            retVal[0] = "'empty.ddx'-Overhaul: User decided to keep modified 'empty.ddx'!";
                            retVal[1] = "0";
                        }
                    }
                    else {
                        retVal[0] = "'empty.ddx'-Overhaul: Failed to get information about your ADD Online path." + 
                        "\nMay your 'ADD Online' has not been registered properly or there is no proper 'Predefs.xml' available!";
                        retVal[1] = "0";
                    }
                    #endregion
                }
                else
                {
                    retVal[0] = "'empty.ddx'-Overhaul: There is no 'empty.ddx'-file beneath your 'ADD MATLAB Service'-install path." +
                                "\nPlease check your 'ADD MATLAB Service' installation package!";
                    retVal[1] = "0";
                }
            }
            else
            {
                retVal[0] = "'empty.ddx'-Overhaul: There is no 'Offline'-directory beneath your 'ADD MATLAB Service'-install path." +
                            "\nPlease check your 'ADD MATLAB Service' installation package!";
                retVal[1] = "0";
            }

            return retVal;
        }
    /// <summary>
    /// Sorts a given mScript filed in ascending order (w.r.t. ParamArr field name).
    /// </summary>
    /// <param name="mScriptPath">Full path to the m-File being (re-)sorted</param>
    /// <param name="Replace">Replaces the input file for give (true) or write result to new script with trailing '_Sort' (false)</param>
    bool IDDXMScript.sortmSkript(string mScriptPath, bool Replace)
        {
            // Replace=false leaves the input untouched and writes a sibling file whose ".m" is
            // turned into "_Sort.m".
            return SortScriptFile(mScriptPath, Replace);
        }

        /// <summary>
        /// Gets user defined metadata from .ddx file.
        /// </summary>
        /// <param name="DDXFilePath">Path to .ddx file</param>
        /// <param name="Key">Key name to search for</param>
        string[] IDDXMScript.getMetaData(string DDXFilePath, string Key)
        {
            m_ddxmscriptman = new DDXmScriptMan();
            string[] retVal = m_ddxmscriptman.getMetaData(DDXFilePath, Key);

            m_ddxmscriptman = null;
            return retVal;
        }

        /// <summary>
        /// Adds user defined metadata to .ddx file.
        /// </summary>
        /// <param name="DDXFilePath">Path to .ddx file</param>
        /// <param name="Key">Key name to add, will be overwritten if already exists</param>
        /// <param name="Value">Value to add to defined Key</param>
        string[] IDDXMScript.setMetaData(string DDXFilePath, string Key, string Value)
        {
            m_ddxmscriptman = new DDXmScriptMan();
            string[] retVal = m_ddxmscriptman.setMetaData(DDXFilePath, Key, Value);

            m_ddxmscriptman = null;
            return retVal;
        }

        /// <summary>
        /// Deletes user defined metadata from .ddx file.
        /// </summary>
        /// <param name="DDXFilePath">Path to .ddx file</param>
        /// <param name="Key">Key name to be deleted</param>
        bool IDDXMScript.deleteMetaData(string DDXFilePath, string Key)
        {
            m_ddxmscriptman = new DDXmScriptMan();
            bool retVal = m_ddxmscriptman.deleteMetaData(DDXFilePath, Key);

            m_ddxmscriptman = null;
            return retVal;
        }

        /// <summary>
        /// Exports an XML like initialisation file based on predefined Init Handling Order from .ddx container into external .. for example: VDLT.
        /// </summary>
        /// <param name="FilePath">Path to the .ddx container -> e.g that should be forked as VDLT</param>
        /// <param name="prefix">Prefix to be written before any value e.g. ['init_values.'] (optional). If empty, then "" (default) or pSess
        /// (when pSession = true) is used.</param>
        /// <param name="pValue">Boolean Value indicating whether values should be written explicit (e.g. '64') or by referring to a param
        /// value (e.g. '64*xyz.p'). If empty, then "false" (default) is used.</param>
        /// <param name="addInfo">true: Include additional info for the export procedure that needs to be processed by the software supporting .. for example: VDLT
        /// for enhanced import functionality. false: No additional info will be exported. It IS NOT SUGGESTED TO USE THIS OPTION -> BUT IT WORKS! </param>
        /// <param name="read">true: Process the given .ddx container in a read-only way -> eg for export without any modifications.
        /// false: The .ddx container may be written and modified .. for example by importing VDLT modifications (eg new or changed values).</param>
        /// <param name="verbose">true: Shows information about which values could be updated and which could not along with result after fork processing.
        /// false: Shows no information. Occurring errors or a no change at all will be displayed.</param>
        string[] IDDXMScript.InitFileHandling(string FilePath, string prefix, bool pValue, bool addInfo, bool read, bool verbose)
        {
            try
            {
                string[] retVal = new string[2];
                m_initfileman = new InitFileMan();

                // May throws Exception to be handled by caller
                m_initfileman.processForking(FilePath, prefix, pValue, addInfo, read, verbose);

                // The check is made before the manager is released, because OutputFile is not
                // reachable after the manager is nulled; an empty OutputFile (nothing written) does not exist.
                bool outputExists = File.Exists(m_initfileman.OutputFile);

                retVal[0] = m_initfileman.OutputFile; // Output path!

                if (m_initfileman.Error_occured)
                {
                    retVal[1] = "2";  // exportsuccesswitherr
                }
                else
                {
                    retVal[1] = "1"; // exportsuccess
                }

                m_initfileman = null;

                // A missing output file overrides the error state with "0" and an empty path.
                if (outputExists)
                {
                    return retVal;
                }
                else
                {
                    retVal[0] = "";
                    retVal[1] = "0"; // scriptnotfound
                    return retVal;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Exception in 'InitFileMan' occurred. \nMessage: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates a ddx backup file of a given container
        /// <param name="DDXFilePath">Path to the .ddx container</param>
        /// </summary>
        bool IDDXMScript.backupDDXFile(string DDXFilePath)
        {
            m_ddxmscriptman = new DDXmScriptMan();
            bool retVal = m_ddxmscriptman.backupDDXFile(DDXFilePath);

            m_ddxmscriptman = null;
            return retVal;
        }

        /// <summary>
        /// Adapt the .ddx filepath considering the 'last_export_date' in 'Project'-Node or 'FullName'-attribute in 'Root'-Container-Node.
        /// Either if FilePath is a Container Root node with no Project parent Node or FilePath is a Root node with Project parent node,
        /// updating needs to be handled properly based on the belonging ADD version.
        /// For ADD versions less than 3.3 the information is stored at Edc97::Psg:Archive-Root::Psg:Project::
        /// attribute 'Last export path'.
        /// For ADD versions greater or equal 3.4 the information is stored at Edc97::Psg:Archive-Root::Psg:Project::psm:version::
        /// attribute 'last_export_path' or Edc98::Ddx-Data-Multi-Container-Root::Ddx-Data-Container::Ddx-Psm-Meta-Info:psm:version:: 
        /// attribute 'FullName' when programs doesnt operate with its API.
        /// </summary>
        string[] IDDXMScript.adaptDDXFileName(string DDXFilePath) {
            // The layout is [0] project path, [1] result of the update check, [2] the manager's
            // ddx path and [3] the project UUID. All four are empty or "0" when no single Project
            // node is found.
            string[] retVal = new string[4];
            
            m_ddxmscriptman = new DDXmScriptMan();
            string path = m_ddxmscriptman.checkDDXContains1Prj(DDXFilePath);

            if(path != null) {
                // DDXFilePath contains 1 Project Node
                retVal[0] = "";
                retVal[1] = "0";
                retVal[2] = "";
                retVal[3] = "";
                
                retVal[0] = path;
                // The bool's ToString gives "True" or "False", whereas the no-project branch uses
                // "0".
                retVal[1] = (m_ddxmscriptman.check_updateDDXFileName(path, DDXFilePath)).ToString();
                retVal[2] = m_ddxmscriptman._ddxPath; // Just to parse it to external API!
                retVal[3] = m_ddxmscriptman.getProject();

            } else {
                // DDXFilePath is either not a valid ddx container path or has 0 or more than 1 Project Node - might be legacy
                retVal[0] = "";
                retVal[1] = "0";
                retVal[2] = "";
                retVal[3] = "";
            }

            m_ddxmscriptman = null;
            return retVal;
        }

        /// <summary>
        /// Sort a *.m script file alphabetically ascending by section/segment.
        /// </summary>
        internal bool SortScriptFile(string mScriptPath, bool Replace, MemoryStream stream = null)
        {
            // Reset v's
            Header = new List<string>();

            // - Level 1 -
            elem_const = new List<mScriptObj>();
            elem_axis = new List<mScriptObj>();
            elem_para = new List<mScriptObj>();
            elem_meas = new List<mScriptObj>();
            elem_diag = new List<mScriptObj>();
            elem_curv = new List<mScriptObj>();
            elem_map = new List<mScriptObj>();
            elem_struct = new List<mScriptObj>();
            elem_codvar = new List<mScriptObj>();
            elem_conv = new List<mScriptObj>();
            elem_daty = new List<mScriptObj>();

            // Use null to check who called me and to use or not use the stream as 
            // data loader!
            
            List<string> temp = null;
            // mFind turns on at the first "%% BEGIN". Every line before that is header.
            bool mFind = false;
            // Set after each "% END" so that lines between one block's end and the next "%% BEGIN"
            // are dropped. This also drops the footer written by an earlier sort, so re-sorting a
            // sorted file does not duplicate it.
            bool next = false;

            if (stream != null)
            {
                // The exporter leaves the stream positioned after its last write, so reading must
                // restart at the beginning or nothing would be read.
                stream.Position = 0;
            }

            // Open File
            using (StreamReader sr = stream != null ? new StreamReader(stream, Encoding.GetEncoding(1252)) :
                new StreamReader(mScriptPath, Encoding.GetEncoding(1252)))
            {
                // Empty lines are removed, so the sorted output never contains blank lines, even
                // where the input had them.
                string[] lines = sr.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string line in lines)
                {
                    // -- Start read --

                    if (line.Contains("%% BEGIN"))
                    {
                        mFind = true;
                        next = false;
                        temp = new List<string>();
                        temp.Add(line);
                    }
                    else if (line.Contains("% END"))
                    {
                        // A "% END" line that comes before any "%% BEGIN" would hit a null list
                        // here, so a script must open a block before it closes one.
                        temp.Add(line);
                        // A block whose type matches none of the cases below is parsed but not
                        // kept, so it is missing from the rewritten file.
                        mScriptObj x = new mScriptObj(temp);

                        // Sort in corresponding List
                        switch (x.ObjType)
                        {
                            case "Constant":
                                elem_const.Add(x);
                                break;
                            case "Axis":
                                elem_axis.Add(x);
                                break;
                            case "Parameter":
                                elem_para.Add(x);
                                break;
                            case "Measure":
                                elem_meas.Add(x);
                                break;
                            case "Diag_idx":
                                elem_diag.Add(x);
                                break;
                            case "Curve":
                                elem_curv.Add(x);
                                break;
                            case "Map":
                                elem_map.Add(x);
                                break;
                            case "Structure":
                                elem_struct.Add(x);
                                break;
                            case "CodeVariant":
                                elem_codvar.Add(x);
                                break;
                            case "Conversion":
                                elem_conv.Add(x);
                                break;
                            case "Datatype":
                                elem_daty.Add(x);
                                break;
                        }
                        next = true;
                    }
                    else if (mFind)
                    {
                        if (!next)
                        {
                            temp.Add(line);
                        }
                    }
                    else
                    {
                        // Header lines keep their original order, with blank lines removed.
                        Header.Add(line);
                    }

                    // -- End Read --
                }
            }

            // Sort the ListContainers
            elem_const.Sort();
            // Uses mScriptObj.CompareTo, which is a culture-sensitive comparison of Name. The
            // order can therefore differ from ordinal ASCII order, for example for '_' against
            // letters.
            elem_axis.Sort();
            elem_para.Sort();
            elem_meas.Sort();
            elem_diag.Sort();
            elem_curv.Sort();
            elem_map.Sort();
            elem_struct.Sort();
            elem_codvar.Sort();
            elem_conv.Sort();
            elem_daty.Sort();

            // -- Write to file --

            // Selct Replace or not
            StreamWriter sw = null;
            // The writer is created only after reading has finished, so overwriting the same path
            // that was just read is possible. The file is always written as code page 1252,
            // matching the read.
            sw = Replace ? new StreamWriter(mScriptPath, false, Encoding.GetEncoding(1252)) : new StreamWriter(Path.ChangeExtension(mScriptPath, null) + "_Sort.m", false, Encoding.GetEncoding(1252));

            // header
            foreach (string line in Header)
            {
                sw.WriteLine(line);
            }

            // - Level 1 Sub-List Sort order -

            // Constants
            foreach (mScriptObj itm in elem_const)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Measures
            foreach (mScriptObj itm in elem_meas)
            {
                // The output order of types differs from the bucket declaration order: constants,
                // measures, diags, parameters, axes, curves, maps, structures, code variants,
                // conversions, datatypes.
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Diags
            foreach (mScriptObj itm in elem_diag)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Parameters
            foreach (mScriptObj itm in elem_para)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Axis
            foreach (mScriptObj itm in elem_axis)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Curves
            foreach (mScriptObj itm in elem_curv)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Maps
            foreach (mScriptObj itm in elem_map)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Structures
            foreach (mScriptObj itm in elem_struct)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // CodeVariants
            foreach (mScriptObj itm in elem_codvar)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Conversions
            foreach (mScriptObj itm in elem_conv)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // Daty
            foreach (mScriptObj itm in elem_daty)
            {
                foreach (string line in itm.Lines)
                {
                    sw.WriteLine(line);
                }
            }

            // - Add End of script -      
            sw.WriteLine("%%-------------------------END OF FILE-------------------------");

            // The writer is not wrapped in using, so an exception while writing leaves the file
            // handle open.
            sw.Flush();
            sw.Close();
            // Always true. Failures surface as exceptions, never as false.
            return true;
        }

        internal void BubbleSort(ref List<mScriptObj> elems)
        {
            int i, j;
            // k is the last index. The outer loop makes k+1 full passes, each comparing neighbours
            // by Name in ascending order.
            int k = elems.Count - 1;

            for (i = 0; i <= k; i++)
            {
                for (j = 0; j <= k; j++)
                {
                    // The j<k guard keeps elems[j+1] in range on the final inner step.
                    if ((j < k) && (elems[j].Name.CompareTo(elems[j + 1].Name) > 0))
                    {
                        mScriptObj Tmp = elems[j];
                        elems[j] = elems[j + 1];
                        elems[j + 1] = Tmp;
                    }
                }
            }
        }

        /// <summary>
        /// Subclass of m-Script objects.
        /// </summary>
        internal class mScriptObj : IComparable
        {

            /// <summary>
            /// Expects Lines[0] to be the "%% BEGIN &lt;Type&gt; &lt;Name&gt;" line. If it is not,
            /// Name and ObjType stay null and Lines stays empty.
            /// </summary>
            public mScriptObj(List<string> Lines)
            {
                this.Lines = new List<string>();
                string s_name = Lines[0];

                if (s_name.Contains("%% BEGIN"))
                {
                    s_name = s_name.Replace("%% BEGIN ", "");

                    // Types are detected by substring in this fixed order, so the first keyword
                    // found anywhere in the line wins. For example, "Constant Map_x" is classed as
                    // Constant. Reordering these checks changes the classification.
                    if (s_name.Contains("Constant"))
                    {
                        ObjType = "Constant";
                        // Only the first "Constant " prefix is meant to be stripped, but Replace
                        // removes every occurrence of "Constant " in the name as well.
                        s_name = s_name.Replace("Constant ", "");
                    }
                    else if (s_name.Contains("Axis"))
                    {
                        ObjType = "Axis";
                        s_name = s_name.Replace("Axis ", "");
                    }
                    else if (s_name.Contains("Parameter"))
                    {
                        ObjType = "Parameter";
                        s_name = s_name.Replace("Parameter ", "");
                    }
                    else if (s_name.Contains("Measure"))
                    {
                        ObjType = "Measure";
                        s_name = s_name.Replace("Measure ", "");
                    }
                    else if (s_name.Contains("Diag_idx"))
                    {
                        ObjType = "Diag_idx";
                        s_name = s_name.Replace("Diag_idx ", "");
                    }
                    else if (s_name.Contains("Curve"))
                    {
                        ObjType = "Curve";
                        s_name = s_name.Replace("Curve ", "");
                    }
                    else if (s_name.Contains("Map"))
                    {
                        ObjType = "Map";
                        s_name = s_name.Replace("Map ", "");
                    }
                    else if (s_name.Contains("Structure"))
                    {
                        ObjType = "Structure";
                        s_name = s_name.Replace("Structure ", "");
                    }
                    else if (s_name.Contains("CodeVariant"))
                    {
                        ObjType = "CodeVariant";
                        s_name = s_name.Replace("CodeVariant ", "");

                        // Everything from the first '(' onward is cut and the rest trimmed. For
                        // example, "CodeVariant Foo (A)" gives the Name "Foo".
                        if (s_name.IndexOf("(") != -1) {
                           s_name = s_name.Substring(0, s_name.IndexOf("(")).Trim();
                        }
                        else {
                           s_name = s_name.Trim();
                        }
                    }
                    else if (s_name.Contains("Conversion"))
                    {
                        ObjType = "Conversion";
                        s_name = s_name.Replace("Conversion ", "");
                    }
                    else if (s_name.Contains("Datatype"))
                    {
                        ObjType = "Datatype";
                        s_name = s_name.Replace("Datatype ", "");
                    }
                    Name = s_name;
                    // Keeps the caller's list itself, including the BEGIN and END lines, which are
                    // written out verbatim.
                    this.Lines = Lines;
                }
            }

            public string Name;
            public string ObjType;
            public List<string> Lines;

            int IComparable.CompareTo(object obj)
            {
                // A null Name on either side throws. This can happen when the block's first line
                // has no recognised "%% BEGIN".
                return Name.CompareTo((obj as mScriptObj).Name);
            }
        }
        #endregion
    }
    #endregion
}
