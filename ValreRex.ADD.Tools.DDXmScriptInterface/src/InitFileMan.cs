/*
 * Converts calibration data both ways between DCM files and MATLAB scripts, and writes a text log
 * for each run. processForking picks the direction from the file extension and the readFile flag.
 * DCM to script reads the file with DCMReader, sorts its objects and turns each one into an evalin
 * block that fills fields of prefixed workspace structs. Script to DCM parses the Verbose_ .m file
 * beside the DCM into MFileObj objects and writes DCM keyword blocks over the .dcm file. Both
 * writers share the outfile writer, the element counters and the isCOMAxis flag, and report
 * through append_to_log and logTXT; failures set the public Error_occured flag, which nothing here
 * clears.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using DCMReader;
using System.IO;
using System.Text.RegularExpressions;
using static ValreRex.ADD.Tools.DDXmScriptInterface.DDXmScriptMan;


namespace ValreRex.ADD.Tools.DDXmScriptInterface

{
    /// <summary>
    /// Holds the state of one conversion: the log path, the open output writer, the options passed
    /// to processForking and the running element counts. The counters and Error_occured are never
    /// reset, so several calls on one instance add up.
    /// </summary>
    class InitFileMan
    {
        /// <summary>
        /// Severity labels for logTXT; building an Error or Warning entry sets Error_occured, a
        /// Hint entry does not.
        /// </summary>
        enum _txtSwitch
        {
            Hint,
            Warning,
            Error,
        }
        
        /// <summary>
        /// Opened and closed again by vit_header and by each append_to_log call, so no log writer
        /// stays open between lines.
        /// </summary>
        private StreamWriter logWriter = null;
        /// <summary>
        /// Starts as InitFileService.log in the temp folder and is replaced by a path next to the
        /// input once the extension is known; every log write goes to its current value.
        /// </summary>
        private string logFile="";
        /// <summary>
        /// Receives DCMReader's own messages; it is overwritten on each DCM read and kept apart
        /// from logFile.
        /// </summary>
        private string DCMReadLog="";
        /// <summary>
        /// Path exposed through OutputFile: the .m path as soon as DCM to script starts, or the
        /// .dcm path only after script to DCM has succeeded; stays empty otherwise.
        /// </summary>
        private string out_File = "";
        /// <summary>
        /// Writer for the current output file; each converter opens it itself and closes it before
        /// it returns.
        /// </summary>
        private StreamWriter outfile = null;

        /// <summary>
        /// When set, DCMmScript_Helper also emits an assignment to a variable with the plain
        /// element name.
        /// </summary>
        private bool pValue = false;
        /// <summary>
        /// When set, each script block also fills unit, description, dcm_function and
        /// dcm_displayname next to value.
        /// </summary>
        private bool additionalInfo = false;

        /// <summary>
        /// Prefix of the workspace struct names; it goes into varPrfx in the script header and into
        /// the element names built by writeDCM2MScript.
        /// </summary>
        private string prfx = "";

        private bool verbose = false;

        /// <summary>
        /// Element counts for the summary lines; getDCMElemsInfo and getMFileObjInfo add to them,
        /// and createEmbeddedAxisElem adds the fixed and standard axes while the script is written.
        /// </summary>
        private int anzValue = 0;
        private int anzAxiPts = 0;
        private int anzCurve = 0;
        private int anzMap = 0;
        private int anzValBlk = 0;
        private int anzFixAxi = 0;
        private int anzStdAxi = 0;
        private int anzConst = 0;
        private int anzMeasure = 0;
        /// <summary>
        /// Set by getDim(DataObject, DCMReader) for the element just measured: true when it uses
        /// named common axes. Callers read it right after writing that element to decide whether
        /// its embedded axes must be written too.
        /// </summary>
        private bool isCOMAxis = false;

        /// <summary>
        /// Only ever set to true in this class; logTXT sets it for every Error or Warning entry it
        /// builds.
        /// </summary>
        public bool Error_occured = false;

        /// <summary>
        /// Reset at the start of each converter and increased once per DCMmScript_Helper call.
        /// </summary>
        private int globalCount = 0;

        /// <summary>
        /// Matches a trailing array index such as [3]; used to detect array members and to strip
        /// the index from names.
        /// </summary>
        private Regex regEx_Check = new Regex(@"\[[0-9]+\]$");
        /// <summary>
        /// Matches a bracketed index followed by _X or _Y at the end of a name, as in name[0]_X;
        /// used to cut embedded axis names down to their base.
        /// </summary>
        private Regex regEx_Check_Axis = new Regex(@"\[[0-9]+\]*(_X|_Y)$");
        /// <summary>
        /// Matches a trailing index made only of zeros, like [0] or [00], which marks the first
        /// member of an array.
        /// </summary>
        private Regex regEx_Check_Zero = new Regex(@"\[[0]+\]$");
        /// <summary>
        /// Whole-name check for the characters a script field name may hold here: letters, digits,
        /// underscore, dot and square brackets.
        /// </summary>
        private Regex regEx_Check_Name = new Regex(@"^[A-Za-z0-9_.\[\]]+$");
        /// <summary>
        /// Rebuilt by FindAllArrayMembers for each array's base name.
        /// </summary>
        private Regex regEx_Find;

        /// <summary>
        /// Distinct container names gathered from parsed script objects, in order of first
        /// appearance.
        /// </summary>
        private List<string> mWSCnt = new List<string>();

        public string OutputFile { get { return out_File; } }

        public string output = "";
        /// <summary>
        /// Runs one conversion. The options are stored first because the writers read them from
        /// fields. The order is: choose the log path, delete any old log there, write the banner,
        /// write a start marker, convert, then write the element summary and an end marker. An
        /// unknown extension or a .cvx file only logs and sets Error_occured, and any exception
        /// from inside is logged with message and stack trace instead of reaching the caller.
        /// </summary>
        public void processForking(string initFilePath, string mPrefix, bool pVal, bool aInfo, bool readFile, bool verbose)
        {
            prfx = mPrefix;
            pValue = pVal;
            additionalInfo = aInfo;
            this.verbose = verbose;
            try
            {
                // The first log path is a folder named after the User environment variable under
                // the Temp folder; it is used until a branch picks a log next to the input, so it
                // receives the log of unknown extensions and of early exceptions.
                logFile = System.Environment.GetEnvironmentVariable("Temp") + "\\" + System.Environment.GetEnvironmentVariable("User") + "\\InitFileService.log";
                DCMReadLog = System.Environment.GetEnvironmentVariable("Temp") + "\\" + System.Environment.GetEnvironmentVariable("User") + "\\DCMREAD.log";
                // DCMReadLog lives in that same folder, so creating its directory here also makes
                // the first logFile writable.
                Directory.CreateDirectory(Path.GetDirectoryName(DCMReadLog));


                FileInfo fileInfo = new FileInfo(initFilePath);
                try
                {
                    // Deleting a stale log is best effort; if it fails the error is ignored and
                    // the new lines are appended to the old file.
                    if (System.IO.File.Exists(logFile))
                        System.IO.File.Delete(logFile);
                }
                catch { }


                // The extension match is case-insensitive, so x.DCM takes this branch too.
                if (fileInfo.Extension.ToLower() == ".dcm")
                {
                    // readFile chooses the direction: true converts the DCM into a script, false
                    // writes the DCM from the Verbose_ script beside it.
                    if (readFile)
                    {
                        // The log sits next to the input with .log in place of the extension, so
                        // a.dcm logs to a.log in the same folder.
                        logFile = fileInfo.FullName.Replace(fileInfo.Extension, ".log");
                        try
                        {
                            if (System.IO.File.Exists(logFile))
                                System.IO.File.Delete(logFile);
                        }
                        catch { }
                        vit_header();
                        append_to_log(true, "\r\n--- :: DCM TO WS :: ---\r\n");
                        DCMReader.DCMReader dcmReader = new DCMReader.DCMReader();

                        // The reader's log is flushed after every write, so its content is on disk
                        // even if Read throws; it is closed before the script is written.
                        StreamWriter logStreamer = new StreamWriter(DCMReadLog, false);
                        logStreamer.AutoFlush = true;
                        dcmReader.LogStreamer = logStreamer;

                        // A file the reader cannot read counts as an error; its script is still written.
                        if (!dcmReader.Read(initFilePath)) Error_occured = true;
                        logStreamer.Close();

                        writeDCM2MScript(initFilePath, dcmReader); //diesen Schritt durchfï¿½hren wenn .dcm
                        // The summary is built after the conversion so that the fixed and standard
                        // axis counts, which createEmbeddedAxisElem adds while writing, are
                        // included.
                        append_to_log(true, "\r\n" + getDCMElemsInfo(dcmReader));
                        append_to_log(true, "\r\n--- :: DCM TO WS :: ---");

                    }
                    else
                    {
                        // Script to DCM logs to Verbose_<name>.log next to the DCM, matching the
                        // Verbose_<name>.m file that readMScript reads.
                        logFile = fileInfo.DirectoryName + "\\" + "Verbose_" + fileInfo.Name.Replace(fileInfo.Extension, ".log");
                        try
                        {
                            if (System.IO.File.Exists(logFile))
                                System.IO.File.Delete(logFile);
                        }
                        catch { }
                        vit_header();
                        append_to_log(true, "\r\n--- :: WS TO DCM :: ---\r\n");
                        // readMScript does not read initFilePath itself: it derives the Verbose_
                        // .m path from it, so the DCM path only names the target.
                        List<MFileObj> mFileObjcs = readMScript(initFilePath); //.m-File in Strukturen aufteilen....
                        // An empty parse leaves the existing DCM untouched and out_File empty;
                        // only a write that returns true sets out_File.
                        if (mFileObjcs.Count > 0)
                        {
                            // The DCM at initFilePath is rewritten from scratch with the parsed
                            // objects' data.
                            if (writeMFileObjs2DCM(initFilePath, mFileObjcs))
                                out_File = initFilePath;
                        }
                        append_to_log(true, "\r\n" + getMFileObjInfo(mFileObjcs));
                        append_to_log(true, "\r\n--- :: WS TO DCM :: ---");
                    }

                    
                }
                else if (fileInfo.Extension.ToLower() == ".cvx")
                {
                    // A .cvx input is recognised but not converted; the run logs a notice next to
                    // the file and is flagged as failed.
                    logFile = fileInfo.FullName.Replace(fileInfo.Extension, ".log");
                    try
                    {
                        if (System.IO.File.Exists(logFile))
                            System.IO.File.Delete(logFile);
                    }
                    catch { }
                    vit_header();
                    append_to_log(true, "\r\n--- :: CVX TO WS :: ---\r\n");
                    append_to_log(true, "FILE NOT SUPPORTED, YET!");
                    append_to_log(true, "\r\n--- :: CVX TO WS :: ---");
                    Error_occured = true;
                }
                else
                {
                    // Any other extension writes the banner and an empty evaluation section to the
                    // temp log and fails the run.
                    vit_header();
                    append_to_log(true, "\r\n--- :: INITIAL FILE EVALUATION :: ---\r\n");
                    append_to_log(true, "\r\n--- :: INITIAL FILE EVALUATION :: ---");
                    Error_occured = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any branch end here, including those that escape
                // writeDCM2MScript after its finally block has closed the script. The entry goes
                // to whatever log path the branch had set when the exception came.
                vit_header();
                append_to_log(true, "\r\n--- :: INITIAL FILE EVALUATION :: ---\r\n");
                append_to_log(true, "Error occurd: ");
                append_to_log(true, "Message: "+ex.Message);
                append_to_log(true, "Message: " + ex.StackTrace);
                append_to_log(true, "\r\n--- :: INITIAL FILE EVALUATION :: ---");
                Error_occured = true;
            }
        }

        #region WS2DCM

        /// <summary>
        /// Parses the Verbose_ .m file beside initPath, read as code page 1252, into MFileObj
        /// objects. Lines are grouped by element name, the text between the first and second dot,
        /// and each group is handed to MFileObj.ToObj. The file is read twice, first only lines
        /// whose leading token contains axis and then all others, so every axis object comes before
        /// the curves, maps and values in the list and is written first to the DCM. Empty lines and
        /// lines starting with % are ignored. Any exception closes the reader and returns null.
        /// </summary>
        private List<MFileObj> readMScript(string initPath)
        {
            List<MFileObj> MFileObjs = new List<MFileObj>();
            FileInfo fI = new FileInfo(initPath);
            // Example: a.dcm gives Verbose_a.m in the same folder.
            string FileName = fI.DirectoryName + "\\" + "Verbose_" +fI.Name.Replace(fI.Extension, ".m");

            StreamReader SRead = new StreamReader(FileName, System.Text.Encoding.GetEncoding(1252));

            try
            {

                string line;
                MFileObj single = new MFileObj(MFileObjs);

                string line_prev = "";
                string[] tokens;
                string valbuffer = "";

                while ((line = SRead.ReadLine()) != null)
                {
                    line = line.Trim();
                    // For a line like ws_axis.N1.value = [1 2 3]; token 0 is ws_axis and token 1
                    // is N1. A non-empty, non-comment line without a dot has no token 1, so it
                    // throws and the method returns null.
                    tokens = line.Split('.');
                    if (line != "" && line[0] != '%' && tokens[0].Contains("axis") == true)
                    {
                        // A change of token 1 closes the previous group. Grouping only joins
                        // neighbouring lines, so a name that comes back after another name starts
                        // a second object.
                        if (tokens[1] != line_prev)
                        {
                            // line_prev is empty only before the first group, when there is
                            // nothing to flush yet.
                            if (line_prev != "")
                            {
                                // The buffered lines, each ended by a newline, become the object's
                                // data before it is listed and its container references are
                                // collected.
                                single.ToObj(valbuffer);
                                MFileObjs.Add(single);
                                collect_mWSCont(single);
                            }

                            single = new MFileObj(MFileObjs);
                            line_prev = tokens[1];
                            valbuffer = line + "\n";
                        }
                        else
                        {
                            valbuffer = valbuffer + line + "\n";
                        }

                    }
                }
                // The last group has no following name change to flush it, so it is added here
                // once the file ends.
                if (valbuffer.Trim().Length>0)
                {
                    single.ToObj(valbuffer);
                    MFileObjs.Add(single);
                }

                SRead.Close();
                // The second pass restarts grouping from scratch; the objects from the first pass
                // stay in MFileObjs ahead of the new ones.
                single = new MFileObj(MFileObjs);
                SRead = new StreamReader(FileName, System.Text.Encoding.GetEncoding(1252));
                line_prev = "";
                valbuffer = "";
                while ((line = SRead.ReadLine()) != null)
                {
                    line = line.Trim();
                    tokens = line.Split('.');
                    // Same grouping as the first pass, for lines whose leading token does not
                    // contain axis.
                    if (line != "" && line[0] != '%' && tokens[0].Contains("axis") == false)
                    {
                        if (tokens[1] != line_prev)
                        {
                            if (line_prev != "")
                            {
                                single.ToObj(valbuffer);
                                MFileObjs.Add(single);
                                collect_mWSCont(single);
                            }

                            single = new MFileObj(MFileObjs);
                            line_prev = tokens[1];
                            valbuffer = line + "\n";
                        }
                        else
                        {
                            valbuffer = valbuffer + line + "\n";
                        }

                    }
                }
                if (valbuffer.Trim().Length > 0)
                {
                    single.ToObj(valbuffer);
                    MFileObjs.Add(single);
                }
                SRead.Close();

                return MFileObjs;
            }
            catch
            {
                SRead.Close();
                return null;
            }

            

        }

        /// <summary>
        /// Writes the parsed objects as a DCM file over initPath in code page 1252: a comment
        /// header, the format line, a FUNKTIONEN block, then one keyword block per object in list
        /// order. Each object is handled on its own: a failing object is logged, flags
        /// Error_occured and is left out, and the loop goes on. Returns false only when an
        /// exception escapes the per-object handlers; the writer is closed on both paths.
        /// </summary>
        private bool writeMFileObjs2DCM(string initPath, List<MFileObj> MFileObjcs)
        {
            bool success = false;
            globalCount = 0;
            FileInfo fI = new FileInfo(initPath);
            // The writer is opened before the try, so a failure to open the file throws to
            // processForking instead of returning false.
            outfile = new StreamWriter(fI.FullName, false, System.Text.Encoding.GetEncoding(1252));

            try
            {
                string mString = "";
                // Lines starting with * form the header comment, with the creation time and the OS
                // user name.
                mString += "* Created by EXAMPLE SYSTEMS GmbH\r\n";
                mString += "* This File has been created via ADD MATLAB Service 'vitWS2DAT'\r\n";
                mString += "* Creation Time\t\t\t\t: " + DateTime.Now + "\r\n";
                mString += "* OS User\t\t\t\t\t: " + System.Environment.UserName + "\r\n\r\n";

                // Format marker line, written before any element.
                mString += "KONSERVIERUNG_FORMAT 2.0\r\n";
                mString += "\r\n\r\n";

                outfile.Write(mString);

                //FuncInfo dirstribution
                outfile.Write(WSDCM_FCNInfo(MFileObjcs));

                string _singleValue = "";
                string _axisNumber = "";
                // Set by a curve or map whose axis category WSDCM_Map_Helper does not know; it
                // stops the write of that element.
                bool skip = false;

                //process all elements
                foreach (MFileObj mO in MFileObjcs)
                {
                    // Each object starts with an empty text block, and the block is written only
                    // once it is complete, so a failing object leaves nothing partial in the file.
                    _singleValue = "";
                    skip = false;
                    switch (mO.TypeOfObject)
                    {
                        case ObjType.axis:
                            // Only grouped axes get their own STUETZSTELLENVERTEILUNG block.
                            // individual and individual_fixed axes are logged as skipped here;
                            // their points are written inside the curve or map that uses them by
                            // WSDCM_Map_Helper.
                            if (mO.Category == "grouped")
                            {
                                append_to_log(false, "Processing [COM_AXI] '" + mO.Name + "'...");
                            }
                            else if (mO.Category == "individual")
                            {
                                append_to_log(false, "Processing [STD_AXI] '" + mO.Name + "'...");
                                append_to_log(true, "Skipped.");
                                // This break leaves the switch, not only the if, so nothing more
                                // is done for this axis.
                                break;
                            }
                            else if (mO.Category == "individual_fixed")
                            {
                                append_to_log(false, "Processing [FIX_AXI] '" + mO.Name + "'...");
                                append_to_log(true, "Skipped.");
                                break;
                            }
                            if (mO.Values.Count == 0)
                            {
                                append_to_log(true, "Failed.");
                                append_to_log(true, logTXT(_txtSwitch.Error, "Object Value Error", "No values set for this element!", "Element will be skipped!"));
                                Error_occured = true;
                                // continue moves on to the next object and bypasses the rest of
                                // the switch.
                                continue;
                            }
                            try
                            {
                                //Handle Dimensions......
                                int[] _dim = getDim(mO);
                                //
                                for (int maC = 0; maC < _dim[1]; maC++)
                                {

                                    if (_dim[1] > 1)
                                        _axisNumber = "[" + maC + "]";
                                    else
                                        _axisNumber = "";

                                    _singleValue += "STUETZSTELLENVERTEILUNG " + mO.Name + _axisNumber + "\r\n";
                                    _singleValue += "\tLANGNAME \"" + mO.longName + "\"\r\n";
                                    if (mO.DCM_DisplayName != "")
                                        _singleValue += "\tDISPLAYNAME \"" + mO.DCM_DisplayName + "\"\r\n";
                                    if (mO.DCM_Function != "")
                                        _singleValue += "\tFUNKTION \"" + mO.DCM_Function + "\"\r\n";

                                    _singleValue += "\tEINHEIT_W \"" + mO.Unit + "\"\r\n";
                                    // Writes the Max_Axis_Points values of block maC.
                                    _singleValue += "\tST/X\t" + Value2String_dcmFile(mO.Values, _dim, maC, (int)mO.Max_Axis_Points) + "\r\n";

                                    _singleValue += "END\r\n\r\n";
                                }
                                outfile.Write(_singleValue);
                                outfile.Flush();
                                append_to_log(true, "Ok.");
                            }
                            catch (Exception e)
                            {
                                append_to_log(true, "Failed.");
                                append_to_log(true, "\t\t" + e.Message);
                                outfile.Flush();
                                Error_occured = true;
                            }

                            break;

                        // Each value becomes its own FESTWERT entry; arrays are flattened in row
                        // order.
                        case ObjType.value:

                            append_to_log(false, "Processing [ " + mO.TypeOfObject.ToString().ToUpper() + " ] '" + mO.Name + "'...");

                            if (mO.Values.Count == 0)
                            {
                                append_to_log(true, "Failed.");
                                append_to_log(true, logTXT(_txtSwitch.Error, "Object Value Error", "No values set for this element!", "Element will be skipped!"));
                                Error_occured = true;
                                continue;
                            }
                            try
                            {
                                //Handle Dimensions......
                                int[] _dim = getDim(mO);
                                int _valCounter = 0;

                                //
                                for (int valR = 0; valR < _dim[1]; valR++)
                                {
                                    for (int valC = 0; valC < _dim[0]; valC++)
                                    {

                                        // Flattened index: with _dim {2,3}, row valR=1 and column
                                        // valC=0 give 1*2+0 = 2, written as name[2]. A single
                                        // value (_dim {1,1}) keeps its plain name.
                                        _valCounter = valR * _dim[0] + valC;
                                        if (_dim[0] > 1 || _dim[1] > 1)
                                            _axisNumber = "[" + _valCounter + "]";
                                        else
                                            _axisNumber = "";

                                        _singleValue += "FESTWERT " + mO.Name + _axisNumber + "\r\n";
                                        _singleValue += "\tLANGNAME \"" + mO.longName + "\"\r\n";
                                        if (mO.DCM_DisplayName != "")
                                            _singleValue += "\tDISPLAYNAME \"" + mO.DCM_DisplayName + "\"\r\n";
                                        if (mO.DCM_Function != "")
                                            _singleValue += "\tFUNKTION \"" + mO.DCM_Function + "\"\r\n";

                                        _singleValue += "\tEINHEIT_W \"" + mO.Unit + "\"\r\n";
                                        _singleValue += "\tWERT\t" + mO.Values[_valCounter].ToString() + "\r\n";

                                        _singleValue += "END\r\n\r\n";
                                    }
                                }
                                outfile.Write(_singleValue);
                                outfile.Flush();
                                append_to_log(true, "Ok.");
                            }
                            catch (Exception e)
                            {
                                append_to_log(true, "Failed");
                                append_to_log(true, "\t\t" + e.Message);
                                outfile.Flush();
                                Error_occured = true;
                            }
                            break;

                        case ObjType.curve:
                            append_to_log(false, "Processing [ " + mO.TypeOfObject.ToString().ToUpper() + " ] '" + mO.Name + "'...");
                            if (mO.Values.Count == 0)
                            {
                                append_to_log(true, "Failed.");
                                append_to_log(true, logTXT(_txtSwitch.Error, "Object Value Error", "No values set for this element!", "Element will be skipped!"));
                                Error_occured = true;
                                continue;
                            }
                            try
                            {
                                // The x axis is looked up by name, ignoring case, among all parsed
                                // objects, and must exist for the curve to be written.
                                MFileObj axis = getAxisElem(mO.X_Axis_Name, MFileObjcs);
                                
                                if (axis != null)
                                {
                                    // WSDCM_Map_Helper treats a one-entry axis list as a curve and
                                    // a two-entry list as a map.
                                    List<MFileObj> mObjs = new List<MFileObj>();
                                    mObjs.Add(axis);
                                    //Handle Dimensions......
                                    int[] _dim = getDim(mO);
                                    //
                                    for (int maC = 0; maC < _dim[1]; maC++)
                                    {
                                        // Blocks get an [n] suffix when the curve holds more than
                                        // one block; for example 10 values with 5 points per block
                                        // give name[0] and name[1].
                                        if(_dim[0]*_dim[1] > mO.Values.Count || _dim[1] > 1)
                                            _axisNumber = "[" + maC + "]";
                                        else
                                            _axisNumber = "";
                                        _singleValue += WSDCM_Map_Helper(mObjs, mO, _dim, maC, _axisNumber);
                                        // Each block is appended; nothing (null from WSDCM_Map_Helper)
                                        // means the axis category is not grouped, individual_fixed or
                                        // individual; the curve is skipped and nothing is written.
                                        if (_singleValue == "")
                                        {
                                            append_to_log(true, "Failed");
                                            append_to_log(true, logTXT(_txtSwitch.Error, "X-Axis Error", "X-axis ['" + mO.X_Axis_Name + "'] has an unsupported category ['" + axis.Category + "']!", "Element will be skipped!"));
                                            Error_occured = true;
                                            skip = true;
                                            break;
                                        }
                                    }

                                    // Leaving the switch here drops the whole curve, including
                                    // blocks already built.
                                    if (skip == true)
                                        break;

                                    outfile.Write(_singleValue);
                                    outfile.Flush();
                                    append_to_log(true, "Ok.");
                                }
                                else
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Error, "X-Axis Error", "Failed to get x-axis ['" + mO.X_Axis_Name + "'] of curve '" + mO.Name + "'!", "Element will be skipped!"));
                                    Error_occured = true;
                                }
                            }
                            catch (Exception e)
                            {
                                append_to_log(true, "Failed");
                                append_to_log(true, "\t\t" + e.Message);
                                outfile.Flush();
                                Error_occured = true;
                            }
                            break;
                        case ObjType.map:
                            append_to_log(false, "Processing [  " + mO.TypeOfObject.ToString() + "  ] '" + mO.Name + "'...");
                            if (mO.Values.Count == 0)
                            {
                                append_to_log(true, "Failed.");
                                append_to_log(true, logTXT(_txtSwitch.Error, "Object Value Error", "No values set for this element!", "Element will be skipped!"));
                                Error_occured = true;
                                continue;
                            }

                            try
                            {

                                // Both axes must resolve; the map is skipped when either one is
                                // missing.
                                MFileObj axis = getAxisElem(mO.X_Axis_Name, MFileObjcs);
                                MFileObj axis2 = getAxisElem(mO.Y_Axis_Name, MFileObjcs);

                                if (axis != null && axis2 != null)
                                {
                                    List<MFileObj> mObjs = new List<MFileObj>();
                                    mObjs.Add(axis);
                                    mObjs.Add(axis2);
                                    //Handle Dimensions......
                                    int[] _dim = getDim(mO);
                                    //
                                    for (int maC = 0; maC < _dim[1]; maC++)
                                    {
                                        if (_dim[0]*_dim[1] > mO.Values.Count || _dim[1] > 1)
                                            _axisNumber = "[" + maC + "]";
                                        else
                                            _axisNumber = "";
                                        // Each block adds one complete map definition; an unknown
                                        // axis category is caught by the same empty-result check
                                        // as for curves.
                                        _singleValue += WSDCM_Map_Helper(mObjs, mO, _dim, maC, _axisNumber);
                                        if (_singleValue == "")
                                        {
                                            append_to_log(true, "Failed");
                                            append_to_log(true, logTXT(_txtSwitch.Error, "Axis Error", "Axes ['" + mO.X_Axis_Name + "'/'" + mO.Y_Axis_Name + "] have unsupported categories!", "Element will be skipped!"));
                                            Error_occured = true;
                                            skip = true;
                                            break;
                                        }
                                    }

                                    if (skip == true)
                                        break;

                                    outfile.Write(_singleValue);
                                    outfile.Flush();
                                    append_to_log(true, "Ok.");
                                }
                                else
                                {
                                    append_to_log(true, "Failed");
                                    if (axis == null)
                                        append_to_log(true, logTXT(_txtSwitch.Error, "X-Axis Error", "Failed to get x-axis ['" + mO.X_Axis_Name + "'] of curve '" + mO.Name + "'!", "Element will be skipped!"));
                                    else//axis2 == null
                                        append_to_log(true, logTXT(_txtSwitch.Error, "Y-Axis Error", "Failed to get x-axis ['" + mO.Y_Axis_Name + "'] of curve '" + mO.Name + "'!", "Element will be skipped!"));
                                    Error_occured = true;

                                }
                            }
                            catch (Exception e)
                            {
                                append_to_log(true, "Failed");
                                append_to_log(true, "\t\t" + e.Message);
                                outfile.Flush();
                                Error_occured = true;
                            }
                            break;
                        default:
                            // Types other than axis, value, curve and map are logged as
                            // unsupported and not written; this does not set Error_occured.
                            append_to_log(true, "Processing [ "+mO.TypeOfObject.ToString()+" ] '" + mO.Name + "'...Skipped. Object not supported!");
                            break;
                    }

                }

                outfile.Flush();
                outfile.Close();
                success = true;

            }
            catch
            {
                success = false;
                outfile.Flush();
                outfile.Close();
            }
           

            return success;
        }

        #endregion
        #region DCM2WS
       
        #region oO Helper

        /// <summary>
        /// Orders DCM objects so that the members of one array follow each other by numeric index:
        /// name[2] comes before name[10], which plain string order would reverse. Pairs that are
        /// not two indexed members of the same base name fall back to String.CompareTo on the full
        /// names. FindAllArrayMembers and the array checks in writeDCM2MScript depend on this
        /// order.
        /// </summary>
        internal class DataObjectComparer : IComparer<DataObject>
        {
            int retVal;
            int xInt;
            int yInt;

            Regex rgEx_Ch = new Regex(@"\[[0-9]+\]$");

            public int Compare(DataObject x, DataObject y)
            {

                // Both names must end in an index and be equal once the index is stripped: abc[1]
                // against abc[12] compares 1 with 12, while abc[1] against abd[0] falls to the
                // string compare.
                if (rgEx_Ch.Replace(x.Name, "") == rgEx_Ch.Replace(y.Name, "") && rgEx_Ch.IsMatch(x.Name) && rgEx_Ch.IsMatch(y.Name))//Value definitions
                {
                    try
                    {
                        // An index too large for Int32 throws, and the catch then compares the
                        // full names instead.
                        xInt = Convert.ToInt32((rgEx_Ch.Match(x.Name).Value).Replace("[", "").Replace("]", ""));
                        yInt = Convert.ToInt32((rgEx_Ch.Match(y.Name).Value).Replace("[", "").Replace("]", ""));

                        retVal = xInt.CompareTo(yInt);
                    }
                    catch
                    {
                        retVal = x.Name.CompareTo(y.Name);
                    }
                }
                else//Axis definitions
                {
                    retVal = x.Name.CompareTo(y.Name);
                }
                
                return retVal;
            }
        }

        #endregion

        /// <summary>
        /// Writes the DCM objects as a MATLAB script next to the DCM, with .m in place of the
        /// extension, in code page 1252. After the header and the varPrfx line it sorts the
        /// reader's collection in place and walks it with an index i that must match the position
        /// of dat, because FindAllArrayMembers scans forward from i+1; every early continue
        /// therefore increases i itself. Arrays are written once, at their [0] member, with all
        /// members joined, and later members are skipped. The finally block always writes the
        /// MATLAB trailer and closes the file, also when an exception escapes to processForking.
        /// </summary>
        private bool writeDCM2MScript(string initPath, DCMReader.DCMReader source)
        {
            bool success = false;
            globalCount = 0;
            FileInfo fI = new FileInfo(initPath);
            FileInfo fO = new FileInfo(fI.FullName.Replace(fI.Extension, ".m"));
            outfile = new StreamWriter(fO.FullName, false, System.Text.Encoding.GetEncoding(1252));
            // out_File is set before writing, so OutputFile names the script even when the
            // conversion fails.
            out_File = fO.FullName;

            string _mScriptS = "";
            string _singleValue = "";
            string mScript_dat_elem = "";

            try
            {
                string mString = "";
                mString += "% FileInfo --------------------------------------------\r\n";
                mString += "% DirPath\t\t\t\t\t: " + fI.DirectoryName + "\r\n";
                mString += "% Source File\t\t\t\t: " + fI.Name + "\r\n";
                mString += "% Target File\t\t\t\t: " + fO.Name + "\r\n";
                mString += "% Creation Time\t\t\t\t: " + DateTime.Now + "\r\n";
                mString += "% OS User\t\t\t\t\t: " + System.Environment.UserName + "\r\n";
                mString += "% ----------------------------------------------- END -\r\n\r\n";

                // The script's first statements set varPrfx, which every element block uses to
                // build struct names, and clear strResult, which collects names that were not
                // found.
                mString += "varPrfx = '" + prfx + "'; strResult = '';\r\n\r\n";
                outfile.Write(mString);

                //
                int[] _dim = null;


                //Sort data container to get the Matrix array in the right order...
                DataObjectComparer datO_Cmparer = new DataObjectComparer();
                // Sorting must happen before the loop, since i is taken as the object's position
                // in the sorted list.
                source.DataObjectCollection.Sort(datO_Cmparer);
                
                //Get every value(->Matrix) inside the "Value array"...append to PhysValue list...since we dont have a Matrix(array) type!
                List<string> vals = null;
                // i counts the objects visited so far, so it equals dat's index in
                // DataObjectCollection.
                int i = 0;

                foreach (DataObject dat in source.DataObjectCollection)
                {

                    switch (dat.Category)
                    {
                        case DataObject.ECATEGORY.VALUE://

                            append_to_log(false, "Processing [ " + dat.Category.ToString() + " ] '" + dat.Name + "'...");
                            try
                            {
                                // A name ending in a zero index such as k[0] starts an array: the
                                // members that follow it in sorted order are joined into one list
                                // and written under the base name k.
                                if (regEx_Check_Zero.IsMatch(dat.Name))
                                {
                                    vals = FindAllArrayMembers(dat, source, i);
                                    if (vals == null)
                                    {
                                        append_to_log(true, "Failed");
                                        append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "'Value'-error detected!", "Element will be skipped!"));
                                        i += 1;
                                        continue;                                        
                                    }                                    
                                    mScript_dat_elem = prfx + "value." + regEx_Check.Replace(dat.Name, "");                                    
                                }
                                else //postive Array member detected...skip it since we got the 'total field/value/array' already...
                                {
                                    // A member with a non-zero index, such as k[1], was already
                                    // joined at k[0], so it is skipped here.
                                    if (regEx_Check.IsMatch(dat.Name))
                                    {
                                        append_to_log(true, "Array Element...Skipping");
                                        i += 1;
                                        continue;
                                    }
                                    vals = dat.PhysValues;
                                    mScript_dat_elem = prfx + "value." + dat.Name;
                                }

                                // Values get _dim {1,1,n}, which Value2String_mFile turns into a
                                // column: 1.5 and 2 give [1.5;2], and a single value stays bare,
                                // such as 3.
                                _dim = new int[3];
								_dim[0] = 1;
                                _dim[1] = 1;
                                _dim[2] = vals.Count;

                                string _physVal = Value2String_mFile(vals, _dim);

                                // countFail means the product of the dimensions does not match the
                                // number of values; the element is skipped.
                                if (_physVal == "countFail")
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "Array dimensions do not suit on Value array!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }


                                // This checks dat's own values, the first member for arrays; with
                                // none, Value2String_mFile has already returned [] and the element
                                // is dropped with a warning.
                                if (dat.PhysValues.Count == 0)
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Warning, "Element does not have values.", "Array dimensions do not suit on PhysValue count!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }

                                // DCMmScript_Helper strips any [n] from dat.Name and throws on
                                // names with other characters, which the catch below logs as a
                                // failed element.
                                _mScriptS = DCMmScript_Helper(_physVal, dat, mScript_dat_elem, "value");
                                outfile.Write(_mScriptS);
                                outfile.Flush();
                                append_to_log(true, "Ok.");
                            }
                            catch (Exception e)
                            {
                                // A failure is logged and the loop goes on with the next object.
                                append_to_log(true, "Failed");
                                append_to_log(true, "\t\t" + e.Message);
                                _mScriptS += "% END " + dat.Category.ToString() + " " + dat.Name + "\r\n\r\n";
                                outfile.Write(_mScriptS);
                                outfile.Flush();
                            }
                            break;


                        



                        // Common axes are written under the axis struct; an axis array k[0], k[1]
                        // and so on becomes one matrix with one row per member.
                        case DataObject.ECATEGORY.AXIS_PTS://
                            append_to_log(false, "Processing [COM_AXI] '" + dat.Name + "'...");
                            try
                            {
                                if (regEx_Check_Zero.IsMatch(dat.Name))//Positive Array Axis with [x] delimeter in it...etc. val[0], val[1]... 
                                {
                                    vals = FindAllArrayMembers(dat, source, i);
                                    if (vals == null)
                                    {
                                        append_to_log(true, "Failed");
                                        append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "'Value'-error detected!", "Element will be skipped!"));
                                        i += 1;
                                        continue;
                                    }
                                    mScript_dat_elem = prfx + "axis." + regEx_Check.Replace(dat.Name, "");
                                }
                                else//Negative
                                {
                                    if (regEx_Check.IsMatch(dat.Name))
                                    {
                                        append_to_log(true, "Array Element...Skipping");
                                        i += 1;
                                        continue;
                                    }
                                    vals = dat.PhysValues;
                                    mScript_dat_elem = prfx + "axis." + dat.Name;
                                }

                                _dim = new int[3];
                                // Points per row come from the first member's count. Example: k[0]
                                // and k[1] with 4 points each give _dim {4,1,2} and a 2 by 4
                                // matrix. A first member without points makes the division below
                                // throw, which the catch logs.
                                _dim[0] = dat.PhysValues.Count;
                                _dim[1] = 1;
                                _dim[2] = vals.Count / (_dim[0] * _dim[1]);

                                string _physVal = Value2String_mFile(vals, _dim);
                                if (_physVal == "countFail")
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "Array dimensions do not suit on Value array!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }
                                if (dat.PhysValues.Count == 0)
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Warning, "Element does not have values.", "Array dimensions do not suit on PhysValue count!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }
                                _mScriptS = DCMmScript_Helper(_physVal, dat, mScript_dat_elem, "axis");
                                outfile.Write(_mScriptS);
                                outfile.Flush();
                                append_to_log(true, "Ok.");
                            }
                            catch (Exception e)
                            {
                                append_to_log(true, "Failed");
                                append_to_log(true, "\t\t" + e.Message);
                                _mScriptS += "% END " + dat.Category.ToString() + " " + dat.Name + "\r\n\r\n";
                                outfile.Write(_mScriptS);
                                outfile.Flush();
                            }

                            break;


                        case DataObject.ECATEGORY.CURVE://
                            append_to_log(false, "Processing [ " + dat.Category.ToString() + " ] '" + dat.Name + "'...");
                            try
                            {
                                #region Detect Values


                                if (regEx_Check_Zero.IsMatch(dat.Name))
                                {
                                    vals = FindAllArrayMembers(dat, source, i);
                                    if (vals == null)
                                    {
                                        append_to_log(true, "Failed");
                                        append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "'Value'-error detected!", "Element will be skipped!"));
                                        i += 1;
                                        continue;
                                    }
                                    mScript_dat_elem = prfx + "curve." + regEx_Check.Replace(dat.Name, "");
                                }
                                else
                                {
                                    if (regEx_Check.IsMatch(dat.Name))
                                    {
                                        append_to_log(true, "Array Element...Skipping");
                                        i += 1;
                                        continue;
                                    }
                                    vals = dat.PhysValues;
                                    mScript_dat_elem = prfx + "curve." + dat.Name;
                                }

                                #endregion

                                // getDim reads the x point count from the named common axis or
                                // from the embedded axis, and sets isCOMAxis, which is read after
                                // the curve is written.
                                _dim = getDim(dat, source);

                                if (_dim != null)
                                {
                                    // A curve has one axis, so the row count is forced to 1 and
                                    // each array member becomes one row. Example: 5 x points and
                                    // two members (10 values) give _dim {5,1,2} and [v0 … v4;v5 …
                                    // v9].
                                    _dim[1] = 1;
                                    _dim[2] = vals.Count / (_dim[0] * _dim[1]);
                                    _singleValue = Value2String_mFile(vals, _dim);
                                }
                                else
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "Array dimensions could not be ascertained!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }
                                if (_singleValue == "countFail")
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "Array dimensions do not suit on Value array!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }

                                if (dat.PhysValues.Count == 0)
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Warning, "Element does not have values.", "Array dimensions do not suit on PhysValue count!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }


                                _mScriptS = DCMmScript_Helper(_singleValue, dat, mScript_dat_elem, "curve");
                                outfile.Write(_mScriptS);
                                outfile.Flush();
                                append_to_log(true, "Ok.");
                                // Curves with embedded axes also get those axes written as
                                // separate axis entries after the curve; common axes are written
                                // on their own as AXIS_PTS objects.
                                if (!isCOMAxis)
                                    createEmbeddedAxisElem(dat);
                            }
                            catch (Exception e)
                            {
                                append_to_log(true, "Failed");
                                append_to_log(true, "\t\t" + e.Message);
                                _mScriptS += "% END " + dat.Category.ToString() + " " + dat.Name + "\r\n\r\n";
                                outfile.Write(_mScriptS);
                                outfile.Flush();
                            }
                            break;


                        case DataObject.ECATEGORY.MAP:
                            append_to_log(false, "Processing [  " + dat.Category.ToString() + "  ] '" + dat.Name + "'...");
                            try
                            {
                                #region Detect Values

                                if (regEx_Check_Zero.IsMatch(dat.Name))//Positive Array Axis with [x] delimeter in it...etc. val[0], val[1]... 
                                {
                                    vals = FindAllArrayMembers(dat, source, i);
                                    if (vals == null)
                                    {
                                        append_to_log(true, "Failed");
                                        append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "'Value'-error detected!", "Element will be skipped!"));
                                        i += 1;
                                        continue;
                                    }
                                    mScript_dat_elem = prfx + "map." + regEx_Check.Replace(dat.Name, "");
                                }
                                else
                                {
                                    if (regEx_Check.IsMatch(dat.Name))
                                    {
                                        append_to_log(true, "Array Element...Skipping");
                                        i += 1;
                                        continue;
                                    }
                                    vals = dat.PhysValues;
                                    mScript_dat_elem = prfx + "map." + dat.Name;
                                }

                                // For a map, getDim gives {x points, y points, 0}; the number of
                                // members then follows from the value count.
                                _dim = getDim(dat, source);


                                if (_dim != null)
                                {
                                    // Example: 3 x points, 2 y points and 6 values give _dim
                                    // {3,2,1} and [v0 v1 v2;v3 v4 v5]: each script row holds x
                                    // consecutive values, and further members add more rows below.
                                    // If getDim left a slot at 0, the division throws and the
                                    // catch logs the element as failed.
                                    _dim[2] = vals.Count / (_dim[0] * _dim[1]);
                                    _singleValue = Value2String_mFile(vals, _dim);
                                }
                                else
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "Array dimensions could not be ascertained!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }
                                if (_singleValue == "countFail")
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "Array dimensions do not suit on Value array!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }

                                if (dat.PhysValues.Count == 0)
                                {
                                    append_to_log(true, "Failed");
                                    append_to_log(true, logTXT(_txtSwitch.Warning, "Element does not have values.", "Array dimensions do not suit on PhysValue count!", "Element will be skipped!"));
                                    i += 1;
                                    continue;
                                }


                                #endregion
                                _mScriptS = DCMmScript_Helper(_singleValue, dat, mScript_dat_elem, "map");
                                outfile.Write(_mScriptS);
                                outfile.Flush();
                                append_to_log(true, "Ok.");
                                if (!isCOMAxis)
                                    createEmbeddedAxisElem(dat);
                            }
                            catch (Exception e)
                            {
                                append_to_log(true, "Failed");
                                append_to_log(true, "\t\t" + e.Message);
                                _mScriptS += "% END " + dat.Category.ToString() + " " + dat.Name + "\r\n\r\n";
                                outfile.Write(_mScriptS);
                                outfile.Flush();
                            }
                            break;


                        default:
                            // Other categories, VAL_BLK among them, are logged and not written.
                            append_to_log(true, "Processing ["+dat.Category.ToString()+"] '" + dat.Name + "'...Failed...Category not supported yet!");
                            break;
                    }
                    // Normal advance of i; the branches that continue do this themselves.
                    i += 1;
                }

                success = true;
                return success;
            }
            finally
            {
                // The trailer appends every not-found name in strResult to a .log next to the
                // running script when it ends; an empty list writes nothing, and any MATLAB error
                // there is swallowed by the try/catch.
                outfile.Write("%% append result list 'strResult' to log file '[mfilename('fullpath'), '.log']'\r\n");
                outfile.Write("try\r\n");
                        outfile.Write("\tif(isempty(strResult)), return; end;\r\n");
                        outfile.Write("\t[fid,f_message] = fopen([mfilename('fullpath'), '.log'],'a+');\r\n");
                        outfile.Write("\tfprintf(fid, '\\r\\nAt least one variable hasn''t been found:\\r\\n' );\r\n");
                        outfile.Write("\tfprintf(fid, strResult);\r\n");
                        outfile.Write("\tfclose(fid);\r\n");
                    outfile.Write("catch\r\n");
                    outfile.Write("end;\r\n");
                    outfile.Write("% -------------------- END OF FILE --------------------");
                    outfile.Flush();
                outfile.Close();
            // Set when the conversion stopped before its end; element failures are flagged where they occur.
            if (!success) Error_occured = true;
            }
        }
        #endregion
        #region Helper

        /// <summary>
        /// Builds the MATLAB block for one element. The block checks in the base workspace that the
        /// struct varPrfx+type exists and has a field named after the element, then sets its value
        /// field, plus unit, description, dcm_function and dcm_displayname when additionalInfo is
        /// set; otherwise it appends a var not found line to strResult. Example: with varPrfx 'ws_'
        /// and type value, element N sets ws_value.N.value.
        /// </summary>
        private string DCMmScript_Helper(string val, DataObject datO, string element_pref, string type)
        {

            // The trailing index is stripped from the DataObject itself, so after this call its
            // Name is the base name.
            datO.Name = regEx_Check.Replace(datO.Name, "");

            // A name with other characters throws a FormatException, which the caller's catch
            // handles; the element is then not written.
            if (!regEx_Check_Name.IsMatch(datO.Name))
                throw new FormatException("Element name contains characters that are not allowed in an identifier!");

            string mScript_string="";


            
            mScript_string += "%% BEGIN " + datO.Category.ToString() +" "+ datO.Name+ "\r\n";
            
            // With pValue set, an extra line assigns val to a variable of the element's plain name
            // when the base workspace already has such a variable.
            if (pValue)
                mScript_string += "if(evalin('base', 'exist(''" + datO.Name + "'', ''var'')')), " + datO.Name + " = " + val + "; end\r\n";


            mScript_string += "if(evalin('base', ['exist(''', varPrfx,'"+type+"'', ''var'')']))\r\n";

            if (additionalInfo)
            {
                mScript_string += "\tif(evalin('base', ['isfield(', varPrfx, '" + type + ", ''" + datO.Name + "'')']))\r\n";
                // Text fields sit in a quoted string inside a command that is itself a quoted
                // string, so each quote is doubled twice: a unit a'b is written as a''''b and
                // arrives in the field as a'b.
                mScript_string += "\t\tevalin('base', [varPrfx,'" + type + "." + datO.Name + ".unit = ''" + datO.UnitName.Replace("'", "''''") + "'';']);\r\n";
                mScript_string += "\t\tevalin('base', [varPrfx,'" + type + "." + datO.Name + ".description = ''" + datO.LongName.Replace("'", "''''") + "'';']);\r\n";
                // val is nested one level less, only inside the evalin command, so its quotes are
                // doubled once; Value2String_mFile has already doubled quotes in string cells, so
                // it's becomes 'it''s' and then ''it''''s''.
                mScript_string += "\t\tevalin('base', [varPrfx,'" + type + "." + datO.Name + ".value = " + val.Replace("'", "''") + ";']);\r\n";
                mScript_string += "\t\tevalin('base', [varPrfx,'" + type + "." + datO.Name + ".dcm_function = ''" + datO.FunctionName.Replace("'", "''''") + "'';']);\r\n";
                mScript_string += "\t\tevalin('base', [varPrfx,'" + type + "." + datO.Name + ".dcm_displayname = ''" + datO.DisplayName.Replace("'", "''''") + "'';']);\r\n";
                mScript_string += "\telse\r\n";
                // The \r\n is written as literal backslash text; fprintf in the trailer turns it
                // into a line break.
                mScript_string += "\t\tstrResult = [strResult, 'var not found: ', varPrfx, '" + type + "." + datO.Name + "\\r\\n'];\r\n";
                mScript_string += "\tend;\r\n";
            }
            else
            {
                mScript_string += "\tif(evalin('base', ['isfield(', varPrfx, '" + type + ", ''" + datO.Name + "'')']))\r\n";                
                mScript_string += "\t\tevalin('base', [varPrfx,'" + type + "." + datO.Name + ".value = " + val.Replace("'", "''") + ";']);\r\n";
                mScript_string += "\telse\r\n";
                mScript_string += "\t\tstrResult = [strResult, 'var not found: ', varPrfx, '"+type+"." + datO.Name + "\\r\\n'];\r\n";
                mScript_string += "\tend;\r\n";
            }
            
            
            mScript_string += "else\r\n";
            mScript_string += "\tstrResult = [strResult, 'var not found: ', varPrfx, '"+type+"." + datO.Name + "\\r\\n'];\r\n";
            
            mScript_string += "end;\r\n";            
            
            mScript_string += "% END " + datO.Category.ToString() + " " + datO.Name + "\r\n\r\n";

            globalCount++;


            return mScript_string;
        }

        /// <summary>
        /// Formats values as a MATLAB literal. Dim gives column count, row count and number of
        /// blocks, and missing entries count as 1; values are read from the flat list block by
        /// block, row by row, with rows separated by semicolons. Returns countFail when the product
        /// of Dim differs from the value count, [] for no values, the bare value for a single one,
        /// and otherwise a bracketed matrix, or a cell array in braces when any value does not
        /// parse as a number.
        /// </summary>
        private string Value2String_mFile(List<string> physVals, int[] Dim)
        {
            string output = "";

            int dimCol = 1;
            int dimRow = 1;
            int dimX = 1;

            bool isStringArray = false;
            bool useMatrix = false;

            string delim = "";
            string delim2 = "";

            if (Dim.Length != 0)
                dimCol = Dim[0];


            if (Dim.Length > 1)
                dimRow = Dim[1];

            if (Dim.Length > 2)
                dimX = Dim[2];


            // Example: Dim {4,1,2} with 8 values passes; with 7 values it returns countFail.
            if (dimCol * dimRow * dimX != physVals.Count)
                return "countFail";


            // Reached only when Dim holds a zero and there are no values.
            if (physVals.Count == 0)
                return output = "[]";


            if (dimCol != 1 || dimRow != 1 || dimX != 1)
                useMatrix = true;

            for (int pV = 0; pV < dimX; pV++)
            {
                for (int c = 0; c < dimRow; c++)
                {
                    for (int r = 0; r < dimCol; r++)
                    {
                        try
                        {

                            Convert.ToDouble(physVals[c * dimCol + r + pV * (dimCol * dimRow)]);
                            delim = "";
                            delim2 = "";

                        }
                        catch
                        {
                            isStringArray = true;
                            delim = "'";
                            delim2 = "'";
                        }
                        // Commas become dots in every cell, so a decimal comma reaches MATLAB as a
                        // decimal point: 1,5 becomes 1.5.
                        string cellVal = physVals[c * dimCol + r + pV * (dimCol*dimRow)].Replace(",",".");
                        if (delim == "'")
                            cellVal = cellVal.Replace("'", "''");
                        output = output + delim + cellVal + delim2 + "  ";
                    }
                    // Trimming the whole string removes the two-space gap after the row's last
                    // value before the row separator is added.
                    output = output.Trim();
                    output += ";";

                }
            }

            // The last row separator is dropped: 1;2; becomes 1;2.
            output = output.TrimEnd(";".ToCharArray());
            

            // A single value is written without brackets, so a scalar stays a scalar and one
            // string cell stays a plain quoted string.
            if (useMatrix)
            {
                if (isStringArray)
                {
                    output = "{" + output;
                    output += "}";
                }
                else
                {

                    output = "[" + output;
                    output += "]";
                }
            }
            return output;
        }

        /// <summary>
        /// Writes row startPos of the script's matrix (count columns, stored column by column),
        /// tab-separated with dots as the decimal sign.
        /// </summary>
        private string Value2String_dcmFile(List<double> physVals, int[] _dim, int startPos, int count)
        {
            string output = "";

            for (int pos = 0; pos < count; pos++)
            {
                // The stride Count/count is the number of blocks stored interleaved. Example: 6
                // values and count 3 give stride 2; startPos 0 takes indices 0, 2, 4 and startPos
                // 1 takes 1, 3, 5.
                output = output + physVals[pos * (physVals.Count / count) + startPos].ToString().Replace(",",".") + "\t";
            }

            // Only the trailing tab is removed; a count of 0 gives an empty string.
            output = output.TrimEnd("\t".ToCharArray());
            
            return output;
        }

        private string WSDCM_Map_Helper(List<MFileObj> axes, MFileObj obj, int[] _dim, int sPos, string _aNr)
        {
            MFileObj axisx = null;
            MFileObj axisy = null;

            if(axes.Count > 0)
                axisx = axes[0];

            if (axes.Count > 1)
                axisy = axes[1];
            
            string _buffer = "";

            // The category comparison here ignores case, while writeMFileObjs2DCM compares
            // categories exactly.
            if (axisx.Category.ToLower() == "grouped")
            {
                if (axisy == null)
                    _buffer += "GRUPPENKENNLINIE " + obj.Name + _aNr + " " + axisx.Max_Axis_Points.ToString("r") + "\r\n";
                else
                    _buffer += "GRUPPENKENNFELD " + obj.Name + _aNr + " " + axisx.Max_Axis_Points.ToString("r") + " " + axisy.Max_Axis_Points.ToString("r") + "\r\n";
                _buffer += "\tLANGNAME \"" + obj.longName + "\"\r\n";
                if (obj.DCM_DisplayName != "")
                    _buffer += "\tDISPLAYNAME \"" + obj.DCM_DisplayName + "\"\r\n";
                if (obj.DCM_Function != "")
                    _buffer += "\tFUNKTION \"" + obj.DCM_Function + "\"\r\n";

                _buffer += "\tEINHEIT_X \"" + axisx.Unit + "\"\r\n";
                if (axisy != null)
                    _buffer += "\tEINHEIT_Y \"" + axisy.Unit + "\"\r\n";
                _buffer += "\tEINHEIT_W \"" + obj.Unit + "\"\r\n";

                _buffer += "\t*SSTX\t" + axisx.Name + "\r\n";
                if (axisy != null)
                    _buffer += "\t*SSTY\t" + axisy.Name + "\r\n";

                if (axisy == null)
                {
                    // For a curve, ST/X lists row 0 of the axis values and WERT lists row sPos of
                    // the interleaved value list.
                    _buffer += "\tST/X\t" + Value2String_dcmFile(axisx.Values, _dim, 0, (int)axisx.Max_Axis_Points) + "\r\n";

                    _buffer += "\tWERT\t" + Value2String_dcmFile(obj.Values, _dim, sPos, (int)axisx.Max_Axis_Points) + "\r\n";
                }
                else//do the crappy looking storage!
                {
                    // A map repeats ST/X and ST/Y before every WERT row, one row per y point; row
                    // sPos*yPoints+sC of obj.Values holds row sC of block sPos. Example: 3 x and 2
                    // y points with two blocks (12 values, stride 4): block 1 writes rows 2 and 3,
                    // indices 2, 6, 10 and 3, 7, 11.
                    for (int sC = 0; sC < axisy.Max_Axis_Points; sC++)
                    {
                        _buffer += "\tST/X\t" + Value2String_dcmFile(axisx.Values, _dim, 0, (int)axisx.Max_Axis_Points) + "\r\n";
                        _buffer += "\tST/Y\t" + Value2String_dcmFile(axisy.Values, _dim, 0, (int)axisy.Max_Axis_Points) + "\r\n";
                        _buffer += "\tWERT\t" + Value2String_dcmFile(obj.Values, _dim, sPos * (int)axisy.Max_Axis_Points + sC, (int)axisx.Max_Axis_Points) + "\r\n";
                    }
                }
                _buffer += "END\r\n\r\n";
            }

            else if (axisx.Category.ToLower() == "individual_fixed")
            {
                if (axisy == null)
                    _buffer += "FESTKENNLINIE " + obj.Name + _aNr + " " + axisx.Max_Axis_Points.ToString("r") + "\r\n";
                else
                    _buffer += "FESTKENNFELD " + obj.Name + _aNr + " " + axisx.Max_Axis_Points.ToString("r") + " " + axisy.Max_Axis_Points.ToString("r") + "\r\n";
                _buffer += "\tLANGNAME \"" + obj.longName + "\"\r\n";
                if (obj.DCM_DisplayName != "")
                    _buffer += "\tDISPLAYNAME \"" + obj.DCM_DisplayName + "\"\r\n";
                if (obj.DCM_Function != "")
                    _buffer += "\tFUNKTION \"" + obj.DCM_Function + "\"\r\n";

                _buffer += "\tEINHEIT_X \"" + axisx.Unit + "\"\r\n";
                if (axisy != null)
                    _buffer += "\tEINHEIT_Y \"" + axisy.Unit + "\"\r\n";
                _buffer += "\tEINHEIT_W \"" + obj.Unit + "\"\r\n";

                if (axisy == null)
                {
                    _buffer += "\tST/X\t" + Value2String_dcmFile(axisx.Values, _dim, 0, (int)axisx.Max_Axis_Points) + "\r\n";

                    _buffer += "\tWERT\t" + Value2String_dcmFile(obj.Values, _dim, sPos, (int)axisx.Max_Axis_Points) + "\r\n";
                }
                else//do the crappy looking storage!
                {
                    for (int sC = 0; sC < axisy.Max_Axis_Points; sC++)
                    {
                        _buffer += "\tST/X\t" + Value2String_dcmFile(axisx.Values, _dim, 0, (int)axisx.Max_Axis_Points) + "\r\n";
                        _buffer += "\tST/Y\t" + Value2String_dcmFile(axisy.Values, _dim, 0, (int)axisy.Max_Axis_Points) + "\r\n";
                        _buffer += "\tWERT\t" + Value2String_dcmFile(obj.Values, _dim, sPos * (int)axisy.Max_Axis_Points + sC, (int)axisx.Max_Axis_Points) + "\r\n";
                    }
                }
                _buffer += "END\r\n\r\n";
            }
            else if (axisx.Category.ToLower() == "individual")
            {
                if (axisy == null)
                    _buffer += "KENNLINIE " + obj.Name + _aNr + " " + axisx.Max_Axis_Points.ToString("r") + "\r\n";
                else
                    _buffer += "KENNFELD " + obj.Name + _aNr + " " + axisx.Max_Axis_Points.ToString("r") + " " + axisy.Max_Axis_Points.ToString("r") + "\r\n";
                _buffer += "\tLANGNAME \"" + obj.longName + "\"\r\n";
                if (obj.DCM_DisplayName != "")
                    _buffer += "\tDISPLAYNAME \"" + obj.DCM_DisplayName + "\"\r\n";
                if (obj.DCM_Function != "")
                    _buffer += "\tFUNKTION \"" + obj.DCM_Function + "\"\r\n";

                _buffer += "\tEINHEIT_X \"" + axisx.Unit + "\"\r\n";
                if (axisy != null)
                    _buffer += "\tEINHEIT_Y \"" + axisy.Unit + "\"\r\n";
                _buffer += "\tEINHEIT_W \"" + obj.Unit + "\"\r\n";

                if (axisy == null)
                {
                    _buffer += "\tST/X\t" + Value2String_dcmFile(axisx.Values, _dim, 0, (int)axisx.Max_Axis_Points) + "\r\n";

                    _buffer += "\tWERT\t" + Value2String_dcmFile(obj.Values, _dim, sPos, (int)axisx.Max_Axis_Points) + "\r\n";
                }
                else//do the crappy looking storage!
                {
                    for (int sC = 0; sC < axisy.Max_Axis_Points; sC++)
                    {
                        _buffer += "\tST/X\t" + Value2String_dcmFile(axisx.Values, _dim, 0, (int)axisx.Max_Axis_Points) + "\r\n";
                        _buffer += "\tST/Y\t" + Value2String_dcmFile(axisy.Values, _dim, 0, (int)axisy.Max_Axis_Points) + "\r\n";
                        _buffer += "\tWERT\t" + Value2String_dcmFile(obj.Values, _dim, sPos * (int)axisy.Max_Axis_Points + sC, (int)axisx.Max_Axis_Points) + "\r\n";
                    }
                }
                _buffer += "END\r\n\r\n";
            }
            else
            {
                _buffer = null;
            }


            return _buffer;
        }

        /// <summary>
        /// Collects one FKT line per object that has a DCM function name, axes only when grouped,
        /// and wraps them in a FUNKTIONEN block. Names are not de-duplicated, so two curves of the
        /// same function give two identical lines. With no names the result is empty and no block
        /// is written.
        /// </summary>
        private string WSDCM_FCNInfo(List<MFileObj> MFileObjcs)
        {
            string _buffer = "";
            foreach (MFileObj mO in MFileObjcs)
            {
                switch (mO.TypeOfObject)
                {
                    case ObjType.axis:
                        if (mO.Category == "grouped" && mO.DCM_Function != "")
                            _buffer += "\tFKT " + mO.DCM_Function + " \"\" \"\"\r\n";
                        break;
                    case ObjType.curve:
                        if (mO.DCM_Function != "")
                            _buffer += "\tFKT " + mO.DCM_Function + " \"\" \"\"\r\n";
                        break;
                    case ObjType.map:
                        if (mO.DCM_Function != "")
                            _buffer += "\tFKT " + mO.DCM_Function + " \"\" \"\"\r\n";
                        break;
                    case ObjType.value:
                        if (mO.DCM_Function != "")
                            _buffer += "\tFKT " + mO.DCM_Function + " \"\" \"\"\r\n";
                        break;

                }
            }

            if (_buffer != "")
                _buffer = "FUNKTIONEN\r\n" + _buffer + "END\r\n\r\n";

            return _buffer;
        }

        /// <summary>
        /// Returns the axis point counts of a DCM curve or map as {x, y, 0}. Named common axes win:
        /// each name is looked up among AXIS_PTS objects by exact name, the first match giving the
        /// count, and isCOMAxis becomes true. Otherwise the embedded AxesList counts are used and
        /// isCOMAxis becomes false. With neither, it returns null and leaves isCOMAxis as it was. A
        /// name without a matching axis leaves no count, so later counts move down one slot and the
        /// last slot stays 0.
        /// </summary>
        private int[] getDim(DCMReader.DataObject _dat, DCMReader.DCMReader _dcm)
        {
            int[] _dim = null;

            //find axis sizes by given names...
            if (_dat.NamesComAxes != null && _dat.NamesComAxes.Count > 0)
            {
                isCOMAxis = true;
                int cnt = 0;
                _dim = new int[3];
                foreach (string aName in _dat.NamesComAxes)
                {
                    foreach (DataObject dO in _dcm.DataObjectCollection)
                    {
                        if (dO.Category == DataObject.ECATEGORY.AXIS_PTS && dO.Name == aName)
                        {
                            _dim[cnt] = dO.PhysValues.Count;
                            cnt++;
                            break;
                        }
                    }
                    // At most three counts are taken; further names are ignored.
                    if (cnt == _dim.Length)
                        break;
                }
            }
            else if (_dat.AxesList != null && _dat.AxesList.Count > 0)
            {
                isCOMAxis = false;
                int cnt = 0;
                _dim = new int[3];
                foreach (DataObject dO in _dat.AxesList)
                {
                    _dim[cnt] = dO.PhysValues.Count;
                    cnt++;
                }
            }
            else
            {
                _dim = null;
            }

            return _dim;

        }

        /// <summary>
        /// Returns {points per block, number of blocks} for a parsed script object. A remainder is
        /// dropped and logged: 10 values with 3 points per block give {3,3} and a log line.
        /// </summary>
        private int[] getDim(MFileObj _dat)
        {

            int[] _dim = new int[2];
            int _dimC = 1;
            int _dimR = 1;

            // Points per block: the array size the value line was parsed with (axis: its max axis points,
            // curve: its x axis points, map: x times y points, value: array_size_x times array_size_y).
            _dimC = _dat.ArrayProps.n_spalten * _dat.ArrayProps.n_zeilen;
            _dim[0] = _dimC;
            _dim[1] = _dat.Values.Count / _dimC;
            if ((_dat.Values.Count % _dimC) == 0)
                _dim[1] = _dat.Values.Count / _dimC;
            else
            {
                _dim[1] = (int)Math.Floor((double)_dim[1]);
                append_to_log(true,"Value count [#" + _dat.Values.Count + "] is not a real multiplicand of the required [#" + _dimC * _dimR + "'] value");
            }
            return _dim;

        }

        /// <summary>
        /// Joins the values of an array's members: it starts with a copy of the [0] member's values
        /// and appends each following object, from startIDX+1 on, whose name holds the base name
        /// followed by an index, stopping at the first that does not. It relies on the sort placing
        /// the members right after [0]. Returns null when a member's count does not divide the
        /// running total, which writeDCM2MScript logs as a value error.
        /// </summary>
        private List<string> FindAllArrayMembers(DCMReader.DataObject _dat, DCMReader.DCMReader _dcm, int startIDX)
        {
            List<string> retVal = new List<string>(_dat.PhysValues);
            string _datName = regEx_Check.Replace(_dat.Name, "");
            regEx_Find = new Regex(@_datName+@"\[[0-9]+\]");

            for (int idxC = startIDX+1; idxC < _dcm.DataObjectCollection.Count; idxC++)
            {
                if (regEx_Find.IsMatch(_dcm.DataObjectCollection[idxC].Name))
                {
                    retVal = appendPhysVal(retVal, _dcm.DataObjectCollection[idxC].PhysValues);
                    if (retVal == null)
                        return null;
                }
                else
                {
                    return retVal;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Appends strLi to _orig in place and returns it. The running total must be a multiple of
        /// the new member's count: 4 values plus a 4-value member pass with a total of 8, while 4
        /// values plus a 3-value member return null.
        /// </summary>
        private List<string> appendPhysVal(List<string> _orig, List<string> strLi)
        {
            if (_orig.Count % strLi.Count != 0)
                return null;

            foreach (string str in strLi)
                _orig.Add(str);

            return _orig;

        }

        /// <summary>
        /// Writes each embedded axis of a curve or map as an axis entry, a row vector under prfx +
        /// axis. Standard and fixed axes are counted for the summary. A countFail or an axis
        /// without values returns from the method, so the axes after it in AxesList are not
        /// written; an exception only drops that one axis.
        /// </summary>
        private void createEmbeddedAxisElem(DataObject _datA)
        {
            foreach (DataObject dat in _datA.AxesList)
            {

                // The name is changed on the axis object itself: a name ending in [0]_X loses that
                // ending.
                dat.Name = regEx_Check_Axis.Replace(dat.Name, "");


                string mScript_string = "";
                string singleAxisPoint = "";
                string mScript_dat_elem ="";




                if (dat.Category == DataObject.ECATEGORY.STD_AXIS)
                {
                    append_to_log(false, "Processing [STA_AXI] '" + dat.Name + "'...");
                    anzStdAxi++;
                }
                else if (dat.Category == DataObject.ECATEGORY.FIX_AXIS)
                {
                    append_to_log(false, "Processing [FIX_AXI] '" + dat.Name + "'...");
                    anzFixAxi++;
                }
                try
                {

                    mScript_dat_elem = prfx + "axis." + dat.Name;

                    // A one-entry Dim makes Value2String_mFile write the points as one row: 1, 2
                    // and 3 give [1  2  3].
                    int[] _dim = { dat.PhysValues.Count };

                    string _physVal = Value2String_mFile(dat.PhysValues, _dim);
                    if (_physVal == "countFail")
                    {
                        append_to_log(true, "Failed");
                        append_to_log(true, logTXT(_txtSwitch.Error, "Failed to evaluate element '" + dat.Name + "'.", "Array dimensions do not suit on Value array!", "Element will be skipped!"));
                        return;
                    }


                    if (dat.PhysValues.Count == 0)
                    {
                        append_to_log(true, "Failed");
                        append_to_log(true, logTXT(_txtSwitch.Warning, "Element does not have values.", "Array dimensions do not suit on PhysValue count!", "Element will be skipped!"));
                        return;
                    }

                    singleAxisPoint = DCMmScript_Helper(_physVal, dat, mScript_dat_elem, "axis");
                    outfile.Write(singleAxisPoint);
                    outfile.Flush();
                    append_to_log(true, "Ok.");
                }
                catch (Exception e)
                {
                    append_to_log(true, "Failed");
                    append_to_log(true, "\t\t" + e.Message);
                    mScript_string += "% END " + dat.Category.ToString() + " " + dat.Name + "\r\n\r\n";
                    outfile.Write(mScript_string);
                    outfile.Flush();
                }
            }
        }


        /// <summary>
        /// Adds the names in refIn, defIn and locIn of the object's container references to mWSCnt,
        /// skipping empty names, names equal to vit_ignore_for_adds in any case, and names already
        /// present.
        /// </summary>
        private void collect_mWSCont(MFileObj mObj)
        {
            if (mObj.ContainerRefs != null)
            {
                if (mObj.ContainerRefs.refIn != null)
                {
                    foreach (string ss in mObj.ContainerRefs.refIn)
                    {
                        if (ss != "" && ss.ToLower() != "vit_ignore_for_adds" && mWSCnt.IndexOf(ss) == -1)
                            mWSCnt.Add(ss);
                    }
                }

                if (mObj.ContainerRefs.defIn != null)
                {
                    foreach (string ss in mObj.ContainerRefs.defIn)
                    {
                        if (ss != "" && ss.ToLower() != "vit_ignore_for_adds" && mWSCnt.IndexOf(ss) == -1)
                            mWSCnt.Add(ss);
                    }
                }

                if (mObj.ContainerRefs.locIn != null)
                {
                    foreach (string ss in mObj.ContainerRefs.locIn)
                    {
                        if (ss != "" && ss.ToLower() != "vit_ignore_for_adds" && mWSCnt.IndexOf(ss) == -1)
                            mWSCnt.Add(ss);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first object of any type whose name equals name, ignoring case, or null; the
        /// list is searched linearly on every call.
        /// </summary>
        private MFileObj getAxisElem(string name, List<MFileObj> mFileObjs)
        {
            foreach (MFileObj mF1 in mFileObjs)
            {
                if (mF1.Name.ToLower() == name.ToLower())
                    return mF1;
            }
            return null;
        }

        /// <summary>
        /// Formats a three-line entry with severity and message, legend, and procedure. The
        /// severity Warning is written without the tab that follows Error and Hint. Building an
        /// Error or Warning entry sets Error_occured even before the entry is logged.
        /// </summary>
        private string logTXT(_txtSwitch swi, string message, string legend, string procedure)
        {
            string logEntry = "";

            logEntry += "<" + (swi == _txtSwitch.Warning ? swi.ToString() : swi.ToString()+"\t" )+ ":\t" + message + " >\r\n";
            logEntry += "<Legend:\t" + legend + " />\r\n";
            logEntry += "<Procedure:\t" + procedure + " /> </>\r\n";

            if (swi == _txtSwitch.Error || swi == _txtSwitch.Warning)
                Error_occured = true;

                return logEntry;
        }

        /// <summary>
        /// Appends a banner block and the current time to logFile, creating the file if needed;
        /// processForking calls it once the log path is chosen and the old log deleted.
        /// </summary>
        private void vit_header()
        {
            logWriter = new StreamWriter(logFile, true);

            logWriter.WriteLine();
            logWriter.WriteLine("--------------------------------------------------------------------------");
            logWriter.WriteLine("-----------####----###---#---#--------------------------------------------");
            logWriter.WriteLine("-----------#---#--#------##-##--------------------------------------------");
            logWriter.WriteLine("-----------#---#--#------#-#-#--------------------------------------------");
            logWriter.WriteLine("-----------#---#--#------#---#--------------------------------------------");
            logWriter.WriteLine("-----------####----###---#---#--------------------------------------------");
            logWriter.WriteLine("------------------------------------------ © 2012 Example Systems GmbH ---");
            logWriter.WriteLine("    Example Systems GmbH, Example Street 1, 00000 Example City, Germany   ");
            logWriter.WriteLine();
            logWriter.WriteLine();
            logWriter.WriteLine(DateTime.Now);
            logWriter.Close();
        }

        /// <summary>
        /// Appends one piece of text to logFile, opening and closing the file each time, so every
        /// line is on disk even if the run fails later. newLine false is used for the Processing
        /// texts, so the result such as Ok. or Failed ends the same line. Whitespace-only text is
        /// dropped.
        /// </summary>
        private void append_to_log(bool newLine, string line)
        {
            if (line.Trim() == "")
                return;
            logWriter = new StreamWriter(logFile, true);
            if (newLine)
                logWriter.WriteLine(line);
            else
                logWriter.Write(line);
            logWriter.Close();
        }

        /// <summary>
        /// Counts the reader's objects by category into the shared counters and returns the summary
        /// line. The fixed and standard axis counts come from createEmbeddedAxisElem during the
        /// conversion, so this must run after writeDCM2MScript to include them. The counters are
        /// not reset, so a second call adds to the first.
        /// </summary>
        private string getDCMElemsInfo(DCMReader.DCMReader _dcmr)
        {
            foreach (DataObject dO in _dcmr.DataObjectCollection)
            {
                if (dO.Category == DataObject.ECATEGORY.VALUE)
                    anzValue++;
                else if (dO.Category == DataObject.ECATEGORY.AXIS_PTS)
                    anzAxiPts++;
                else if (dO.Category == DataObject.ECATEGORY.CURVE)
                    anzCurve++;
                else if (dO.Category == DataObject.ECATEGORY.MAP)
                    anzMap++;
                else if (dO.Category == DataObject.ECATEGORY.VAL_BLK)
                    anzValBlk++;
            }
            return "Info - [Value #" + anzValue + "] [Curve #" + anzCurve + "] [Map #" + anzMap + "] [Axis_COM #" + anzAxiPts + "] [Axis_FIX #" + anzFixAxi + "] [Axis_STD #" + anzStdAxi + "] [Val_BLK #" + anzValBlk + "] -\r\n";
        }

        /// <summary>
        /// Counts parsed script objects by type, and axes by category, into the same shared
        /// counters and returns the summary line; an axis with any other category is not counted.
        /// </summary>
        private string getMFileObjInfo(List<MFileObj> _mfileO)
        {
            foreach (MFileObj mO in _mfileO)
            { 
                if (mO.TypeOfObject == ObjType.axis)
                {
                    if (mO.Category == "grouped")
                        anzAxiPts++;
                    else if (mO.Category == "individual_fixed")
                        anzFixAxi++;
                    else if (mO.Category == "individual")
                        anzStdAxi++;
                }
                else if (mO.TypeOfObject == ObjType.consta)
                    anzConst++;
                else if (mO.TypeOfObject == ObjType.curve)
                    anzCurve++;
                else if (mO.TypeOfObject == ObjType.map)
                    anzMap++;
                else if (mO.TypeOfObject == ObjType.measure)
                    anzMeasure++;
                else if (mO.TypeOfObject == ObjType.value)
                    anzValue++;
            }
            return "Info - [Value #" + anzValue + "] [Curve #" + anzCurve + "] [Map #" + anzMap + "] [Axis_COM #" + anzAxiPts + "] [Axis_FIX #" + anzFixAxi + "] [Axis_STD #" + anzStdAxi + "] [cDefine #" + anzConst + "] [Online #" + anzMeasure + "] -\r\n";
        }
        #endregion
    }
}
