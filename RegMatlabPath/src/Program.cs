/*
 * Adds or removes the running program's own folder, with all its subfolders, in MATLAB's saved
 * search path by driving a MATLAB automation server through late-bound COM calls. In "tl" mode it
 * instead pairs the registered MATLAB automation servers with MATLAB folders read from the
 * registry and from an integration XML file, and writes those pairs to an XML config file. Main
 * parses the arguments and opens the shared log writer. It then calls
 * startMatLabApplicationServer, which stores the COM type and instance in static fields; setPath
 * or removePath use them before closeMatLabApplicationServer quits the server and clears them.
 * Each log write checks the static Log flag first, and Main returns 0 on success and 1 otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Xml;

namespace RegMatlabPath
{
    public class Program
    {
        #region Attribute's

        /// <summary>
        /// COM type resolved from the ProgID by startMatLabApplicationServer and set back to null
        /// by closeMatLabApplicationServer. setPath and removePath call InvokeMember on it, so the
        /// server must be started before either of them runs.
        /// </summary>
        private static Type _MatLabType = null;
        /// <summary>
        /// Live automation server instance created from _MatLabType. Every Execute, GetVariable and
        /// Quit call targets it, and the MATLAB base workspace it holds is where the variable "res"
        /// is read back.
        /// </summary>
        private static object _MatLabAccess = null;

        /// <summary>
        /// Directory of the executing assembly. It is the root that is added to or removed from the
        /// MATLAB path, and the folder that getTypeFromProgID searches for DLLs when COM activation
        /// is not available.
        /// </summary>
        private static string fullPath = "";
        /// <summary>
        /// Folder under the common application data directory that holds RegMatlabPath.log.
        /// UpdateTLRegisterFile builds the same folder path for its config file.
        /// </summary>
        private static string logPath = "";

        /// <summary>
        /// Root passed to getAllSubDirs when the path is removed.
        /// </summary>
        private static DirectoryInfo dirInfo = null;
        /// <summary>
        /// Collects the folder names that getAllSubDirs appends. It must be given a new empty list
        /// before each walk, because getAllSubDirs only appends to it.
        /// </summary>
        private static List<String> dirList = null;
        /// <summary>
        /// Shared log writer, opened once in Main and closed on each exit path. It is null whenever
        /// Log is false, which is why every write checks Log first.
        /// </summary>
        private static StreamWriter sw = null;
        /// <summary>
        /// Starts true and is set to false when the log folder or file cannot be created. From then
        /// on, all file logging is skipped while console output goes on.
        /// </summary>
        private static bool Log = true;

        /// <summary>
        /// Result of setPath or removePath. Main turns it into exit code 0 or 1.
        /// </summary>
        private static bool bRetVal = false;

        #endregion

        #region Define help classes

        /// <summary>
        /// One MATLAB folder paired with a version string. getMLPathTLactiveSet fills Version with
        /// the active version name, while getMLPathTLintegration fills it with the version read
        /// from the installation set XML.
        /// </summary>
        internal class PathVersion
        {
            public String Path;
            public String Version;
        }

        /// <summary>
        /// One result row for the config file: the ProgID and LocalServer32 command line of a
        /// registered MATLAB server, together with the version of the folder entry whose path was
        /// found in that command line.
        /// </summary>
        internal class MLTLLink
        {
            public String MLProgID;
            public String MLPath;
            public String TLVersion;
        }
        #endregion

        /// <summary>
        /// Accepted forms are: "sPath" or "rPath" with an optional ProgID, "mlDDS" alone, and "tl"
        /// alone. Any other argument count falls through to the end and returns 1. The process exit
        /// code is 0 on success and 1 on any failure.
        /// </summary>
        private static int Main(string[] args)
        {
            string LogPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            string stars = "--------------------------------------------------------------------------";
            Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string title = " RegMatlabPath v" + v.ToString(3) + " ";
            string copy = " © " + DateTime.Now.Year.ToString() + " ValreRex! GmbH ";

            string c = "-" + title + refillColumn(title.Length + 1, (stars.Length - copy.Length - 3), "-") + copy + "---";

            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine(stars);
            Console.WriteLine("-----------#-----#--###--######--#----#---------###--#######--#-----------");
            Console.WriteLine("-----------#-----#---#---#-------#----#----------#------#-----#-----------");
            Console.WriteLine("------------#---#----#---######--#----#--#####---#------#-----#-----------");
            Console.WriteLine("-------------#-#-----#--------#--#----#----------#------#-----------------");
            Console.WriteLine("--------------#-----###--######---####----------###-----#-----#-----------");
            Console.WriteLine(c);
            Console.WriteLine("    ValreRex! GmbH, Example Street 1, 00000 Sampletown, Germany     ");
            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine("");

            #region preparations

            // -------------
            // start preparations...
            // -------------            
            try
            {
                // Assigned first, before anything that can throw, so that fullPath is set even if
                // creating the log fails.
                fullPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                logPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\ValreRex\MATLABServices";
                if (! Directory.Exists(logPath))
                {
                    // CreateDirectory also creates any missing parent folders. If it throws, the
                    // catch below turns logging off.
                    Directory.CreateDirectory(logPath);
                }
                if (Log)
                {
                    // This StreamWriter constructor overwrites any earlier log, so each run starts
                    // a fresh file.
                    sw = new StreamWriter(logPath + @"\RegMatlabPath.log");
                    sw.WriteLine();
                    sw.WriteLine(stars);
                    sw.WriteLine("-----------#-----#--###--######--#----#---------###--#######--#-----------");
                    sw.WriteLine("-----------#-----#---#---#-------#----#----------#------#-----#-----------");
                    sw.WriteLine("------------#---#----#---######--#----#--#####---#------#-----#-----------");
                    sw.WriteLine("-------------#-#-----#--------#--#----#----------#------#-----------------");
                    sw.WriteLine("--------------#-----###--######---####----------###-----#-----#-----------");
                    sw.WriteLine(c);
                    sw.WriteLine("    ValreRex! GmbH, Example Street 1, 00000 Sampletown, Germany     ");
                    sw.WriteLine();
                    sw.WriteLine();
                }
            }
            catch (Exception)
            {
                // Any failure while setting up the log only disables logging; the command itself
                // still runs.
                Log = false;
            }
            #endregion

            //
            // I. use of order:
            // 1. use: command [commandLine], e.g. RegMatlabPath.exe sPath/rPath
            // or 2. use: command [commandLine] ProgID, e.g. RegMatlabPath.exe sPath/rPath matlab2010a
            // 
            // II. use to validate TargetLink - MATLAB registration
            // 3. use: console: RegMatlabPath.exe tl
            // ------         
            // returns TRUE if you come to a decision
            // return FALSE if you cannot decide, manual path manipulation necessary

            if (args.Length == 2)
            {
                string cmdPath = "";
                
                // =====
                // CMD
                // =====
                Boolean set = true;
                // Any first argument other than "rPath" leaves set as true, so the path is added.
                // In that case cmdPath stays empty in the messages.
                if (args[0] == "sPath")
                {
                    set = true;
                    cmdPath = "set";
                }
                else if (args[0] == "rPath")
                {
                    set = false;
                    cmdPath = "removed";
                }  

                // =====
                // PROGID
                // =====
                String progID = "";
                // Two-argument form: args[1] is the ProgID the caller asked for, and it is logged
                // before it is validated.
                if(Log)
                {
                    sw.WriteLine();
                    sw.WriteLine("-----------------");
                    sw.WriteLine(DateTime.Now.ToShortTimeString() + "\t\tProcess started.");
                    sw.WriteLine("Assembly Path                   : " + fullPath);
                    sw.WriteLine("Parameter value count           : " + args.Length.ToString());
                    sw.WriteLine("First parameter value  [Command]: " + args[0]);
                    sw.WriteLine("Second parameter value [ProgID] : " + args[1]);
                    sw.WriteLine("-----------------");
                    sw.WriteLine();
                }
                // Called with throwOnError false, only to test whether the requested ProgID
                // resolves. For example, "matlab2010a" with no registration yields null, and the
                // run falls back to "matlab.application.single".
                if (getTypeFromProgID(args[1], false) == null) {
                    // is user suggestion invalid...
                    progID = "matlab.application.single";
                    if (Log)
                    {
                        sw.WriteLine(@"ProgID ['" + args[1] + "'] not found! Set to '" + progID + "'!'" );
                        sw.WriteLine();
                    }
                }
                else
                {
                    // is user suggestion valid ...
                    progID = args[1];
                }

                // =====
                // EXECUTION ...
                // =====
                if (Directory.Exists(fullPath))
                {
                    // A false result means the type could not be resolved or the server could not
                    // be created; the details are already in the log.
                    if (startMatLabApplicationServer(progID))
                    {
                        if (set)
                        {
                            // set pathdef.m path ...
                            bRetVal = setPath(fullPath);
                        }
                        else
                        {
                            // remove pathdef.m path ...
                            dirInfo = new DirectoryInfo(fullPath);
                            dirList = new List<string>();
                            // Walks the whole tree under the program folder so that each subfolder
                            // gets its own rmpath. This matches the genpath call that setPath uses
                            // to add them.
                            getAllSubDirs(dirInfo);

                            // bRetVal is true only when MATLAB's savepath stored the changed path.
                            bRetVal = removePath(dirList);
                        }
                        // shut-off COM server ...
                        closeMatLabApplicationServer();
                        if (bRetVal)
                        {
                            Console.WriteLine("MATLAB-Service path successfully " + cmdPath + ".");
                            if (Log)
                            {
                                sw.WriteLine("MATLAB-Service path successfully " + cmdPath + ".");
                                sw.Flush();
                                sw.Close();
                                // On success the log file is deleted. Only failed runs leave
                                // RegMatlabPath.log behind for inspection.
                                File.Delete(logPath + @"\RegMatlabPath.log");
                            }
                            return 0;
                        }
                        else
                        {
                            Console.ForegroundColor = ConsoleColor.Red;
                            Console.WriteLine("Failed to save MATLAB 'pathdef.m'!");
                            Console.ResetColor();
                            if (Log)
                            {
                                sw.WriteLine("Failed to save MATLAB 'pathdef.m'!");
                                sw.Flush();
                                sw.Close();
                            }
                            // The log is kept, because savepath did not report success.
                            return 1;
                        }
                    }
                    else
                    {
                        if (Log)
                        {
                            // The log is closed here before the console message, since the process
                            // returns right after.
                            sw.WriteLine("ProgID '" + progID + "' could not be found!");
                            sw.WriteLine("MATLAB-Service path must be " + cmdPath + " manually.");
                            sw.Flush();
                            sw.Close();
                        }
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine("ProgID '" + progID + "' could not be found!");
                        Console.WriteLine("MATLAB-Service path must be " + cmdPath + " manually.");
                        Console.ResetColor();
                        return 1;
                    }
                }
                else
                {
                    // The program folder is missing, so there is nothing to add or remove; the
                    // code closes the log and returns 1 without a message.
                    if (Log)
                    {
                        sw.Flush();
                        sw.Close();
                    }
                    return 1;
                }
            }
            else if (args.Length == 1)
            {                
                #region arg[0] = tl 
                // Validation mode: no MATLAB server is started. getTL_Matlab reads registry and
                // XML sources and rewrites the config file.
                if (args[0] == "tl")
                {
                    // The integration file is expected at a fixed path below the common
                    // application data folder. getMLPathTLintegration treats a missing file as "no
                    // entries", not as an error.
                    if (! getTL_Matlab(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\dSpace\MatlabIntegration\MatlabIntegration.xml"))
                    {
                        if (Log)
                        {
                            sw.WriteLine("\r\nTargetLink - MATLAB registration could not be validated! Make sure dSPACE TargetLink is installed on your system!");
                            sw.WriteLine();
                        }
                        #region logging ...
                        if (Log)
                        {
                            // Both messages go to the log file, and the console gets the second
                            // one, pointing the user at the kept log.
                            sw.WriteLine("\r\nError occured during registration! See log file.");
                            sw.Flush();
                            sw.Close();
                        }
                        #endregion
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine("Error occured during registration! See log file.");
                        Console.ResetColor();
                        return 1;
                    }
                    else
                    {
                        // On success the log is closed but, unlike the path modes, it is not
                        // deleted.
                        if (Log)
                        {
                            sw.WriteLine("\r\nTargetLink - MATLAB registration successfully validated!");
                            sw.WriteLine();
                            sw.Flush();
                            sw.Close();
                        }
                        return 0;
                    }
                }
                #endregion
                
                // =====
                // DEFAULTS
                // =====

                #region arg[0] = sPath | rPath | mlDDS

                String progID = "matlab.application.single";
                // One-argument defaults: the server is started under "matlab.application.single"
                // unless "mlDDS" finds another ProgID, and set stays true unless the argument is
                // "rPath".
                Boolean set = true;
                String cmdPath = "";
                if (args[0] == "sPath")
                {
                    set = true;
                    cmdPath = "set";
                }
                else if (args[0] == "rPath")
                {
                    set = false;
                    cmdPath = "removed";
                }
                else if (args[0] == "mlDDS")
                {
                    try
                    {
                        // mlDDS reads a fixed key under HKLM\SOFTWARE, opens the subkey named by
                        // its CurrentVersion value, and takes MATLABProgID from there. Any
                        // exception in this lookup is swallowed by the empty catch, so the default
                        // ProgID is used.
                        RegistryKey SubKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ValreRex!\DDS");
                        if (SubKey != null)
                        {
                            String actVers = SubKey.GetValue("CurrentVersion").ToString();
                            if (actVers != null)
                            {
                                SubKey = SubKey.OpenSubKey(actVers, false);
                                // Passing null as the default makes a missing MATLABProgID value
                                // return null, which keeps the default ProgID.
                                Object val = SubKey.GetValue("MATLABProgID", null);
                                if (val != null)
                                {
                                    progID = val.ToString();
                                }
                            }
                        }
                    }
                    catch { ; }
                }
                #endregion

                // Unlike the two-argument form, the ProgID is not checked here; a bad one shows up
                // as a failure of startMatLabApplicationServer.
                if(Log)
                {
                    sw.WriteLine(DateTime.Now.ToShortTimeString() + "\t\tProcess started.");
                    sw.WriteLine("Assembly Path                   : " + fullPath);
                    sw.WriteLine("Parameter value count           : " + args.Length.ToString());
                    sw.WriteLine("First parameter value  [Command]: " + args[0]);
                    sw.WriteLine("Using default ProgID            : " + progID );
                    sw.WriteLine();
                }

                // =====
                // EXECUTION
                // =====
                if (Directory.Exists(fullPath))
                {
                    // Same flow as the two-argument branch: start the server, add or remove the
                    // path, quit the server, then report.
                    if (startMatLabApplicationServer(progID))
                    {
                        if (set)
                        {
                            // set pathdef.m path ...
                            bRetVal = setPath(fullPath);
                        }
                        else
                        {
                            // remove pathdef.m path ...
                            dirInfo = new DirectoryInfo(fullPath);
                            dirList = new List<string>();
                            // dirList is rebuilt from scratch right before the walk, since
                            // getAllSubDirs only appends.
                            getAllSubDirs(dirInfo);

                            bRetVal = removePath(dirList);
                        }
                        // shut-off COM server ...
                        closeMatLabApplicationServer();
                        if (bRetVal)
                        {
                            // Only the one-argument form prints its success message in green.
                            Console.ForegroundColor = ConsoleColor.Green;
                            Console.WriteLine("MATLAB-Service path successfully " + cmdPath + ".");
                            Console.ResetColor();
                            if (Log)
                            {
                                sw.WriteLine("MATLAB-Service path successfully " + cmdPath + ".");
                                sw.Flush();
                                sw.Close();
                                // A successful one-argument run also deletes its log file.
                                File.Delete(logPath + @"\RegMatlabPath.log");
                            }
                            return 0;
                        }                        
                        else
                        {
                            Console.ForegroundColor = ConsoleColor.Red;
                            Console.WriteLine("Failed to save MATLAB 'pathdef.m'!");
                            Console.ResetColor();
                            if (Log)
                            {
                                sw.WriteLine("Failed to save MATLAB 'pathdef.m'!");
                                sw.Flush();
                                sw.Close();
                            }
                            return 1;
                        }
                    }
                    else
                    {
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine("ProgID '" + progID + "' could not be found!");
                        Console.WriteLine("MATLAB-Service path must be " + cmdPath + " manually.");
                        Console.ResetColor();
                        if (Log)
                        {
                            sw.WriteLine("ProgID '" + progID + "' could not be found!");
                            sw.WriteLine("MATLAB-Service path must be " + cmdPath + " manually.");
                            sw.Flush();
                            sw.Close();
                        }
                        return 1;
                    }
                }
                else
                {
                    // The program folder is missing; the code returns 1 without a console message.
                    if (Log)
                    {
                        sw.Flush();
                        sw.Close();
                    }
                    return 1;
                }
            }

            // Reached for zero arguments or more than two. No action is taken and the exit code is
            // 1.
            if (Log)
            {
                sw.Flush();
                sw.Close();
            }
            return 1;
        }

        /// <summary>
        /// Adds fullPath and every folder below it to the MATLAB path in the current session, then
        /// saves the path. It returns true only when MATLAB's savepath stored 0 in res. The MATLAB
        /// server must already be running.
        /// </summary>
        private static bool setPath(string fullPath)
        {
            // Single quotes are doubled to escape them inside the MATLAB string literal. For
            // example, C:\O'Neil\x becomes addpath(genpath('C:\O''Neil\x'));.
            string _cMLX = "addpath(genpath('" + fullPath.Replace("'", "''") + "'));";
            _MatLabType.InvokeMember("Execute",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    _MatLabAccess, 
                    new object[] { _cMLX });
            // savepath writes the current path to disk. Its status is stored in res in the base
            // workspace, so it can be read back with GetVariable.
            _cMLX = "res = savepath;";
            _MatLabType.InvokeMember("Execute",
                                    System.Reflection.BindingFlags.InvokeMethod,
                                    null,
                                    _MatLabAccess,
                                    new object[] { _cMLX });

            // GetVariable returns the numeric scalar as a double, so the direct cast to Double
            // relies on res being a plain number.
            Double ret = (Double)_MatLabType.InvokeMember("GetVariable",
                                                          System.Reflection.BindingFlags.InvokeMethod,
                                                          null,
                                                          _MatLabAccess,
                                                          new object[] { "res", "base" });
            if (Log)
            {
                // _cMLX holds the savepath command at this point, so that is what gets logged.
                sw.WriteLine("Set Path! [Commandline: '" + _cMLX + "']");
            }
            // savepath returns 0 on success, so any other value means the saved path was not
            // updated.
            if (ret == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes each folder in diLi from the MATLAB path and saves it, all in one Execute call.
        /// It returns true only when savepath stored 0 in res. The list is logged one folder per
        /// line before the command is sent.
        /// </summary>
        private static bool removePath(List<String> diLi)
        {
            if (Log)
            {
                sw.WriteLine("Remove Path! Directory List:");
                sw.WriteLine();
            }

            string _cMLX = "";
            foreach (String s in diLi)
            {
                if(Log)
                {
                    sw.WriteLine(s);
                }
                // Each folder gets its own rmpath statement with quotes doubled. For example,
                // [C:\a, C:\a\b] builds rmpath 'C:\a';rmpath 'C:\a\b'; and then appends the
                // savepath statement.
                _cMLX = _cMLX + "rmpath '" + s.Replace("'", "''") + "';";
            }
            // savepath is appended to the same command string, so it runs right after the last
            // rmpath in the same Execute call.
            _cMLX = _cMLX + "res = savepath;";

            // The whole chain is sent as one command. With an empty diLi, only savepath runs.
            _MatLabType.InvokeMember("Execute",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    _MatLabAccess,
                    new object[] { _cMLX });

            Double ret = (Double)_MatLabType.InvokeMember("GetVariable",
                                                          System.Reflection.BindingFlags.InvokeMethod,
                                                          null,
                                                          _MatLabAccess,
                                                          new object[] { "res", "base" });
            if (ret == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Depth-first walk that appends the folder itself before its subfolders. For C:\a holding
        /// b, which holds c, dirList gets C:\a, C:\a\b and C:\a\b\c in that order. It recurses once
        /// per level, and an access error on any folder propagates to the caller.
        /// </summary>
        private static void getAllSubDirs(DirectoryInfo dirInfo)
        {
            dirList.Add(dirInfo.FullName);
            DirectoryInfo[] subDirs = dirInfo.GetDirectories();
            foreach (DirectoryInfo subDir in subDirs)
            {
                getAllSubDirs(subDir);
            }
        }

        #region MATLAB - SERVICES - HANDLER

        /// <summary>
        /// Starts MATLAB application server.
        /// Uses the COM wrapper methods for reflection based processing.
        /// It is also checked if the COM library MATLAB are really installed
        /// on the operating system based on the registry.
        /// 
        /// returns TRUE if successful; else FALSE
        /// </summary>
        /// <param name="_MatLabProgID"></param>
        private static Boolean startMatLabApplicationServer(string _MatLabProgID)
        {
            // Writes "Start MATLAB application server..." without a newline, so that "OK" or
            // "FAILED" completes the same log line.
            if(Log)
            {
                sw.Write("Start MATLAB application server...");
            }
            try
            {
                // With throwOnError true, an unknown ProgID throws instead of returning null. The
                // catches below turn that into false. Activator.CreateInstance then launches the
                // automation server and stores the instance in _MatLabAccess.
                _MatLabType = getTypeFromProgID(_MatLabProgID, true);

                // Create MATLAB session
                _MatLabAccess = Activator.CreateInstance(_MatLabType);

                if(Log)
                {
                    sw.WriteLine("OK");
                    sw.WriteLine();
                }
                return true;
            }
            catch (System.ArgumentException ArgEx)            
            {
                if (Log)
                {
                    sw.WriteLine("FAILED");
                    sw.WriteLine();
                    sw.WriteLine(" -> Argument Exception occured." + "\r\n" + "Message: " + ArgEx.Message);
                    sw.WriteLine();
                    sw.WriteLine("StackTrace: " + ArgEx.StackTrace);
                    sw.WriteLine();
                }
                // An ArgumentException is logged with its message and stack trace, and the method
                // reports failure.
                return false;
            }
            catch (System.Runtime.InteropServices.COMException ComEx)
            {
                if (Log)
                {
                    sw.WriteLine("FAILED");
                    sw.WriteLine();
                    sw.WriteLine(" -> COM Exception occured." + "\r\n" + "Message: " + ComEx.Message);
                    sw.WriteLine();
                    sw.WriteLine("StackTrace: " + ComEx.StackTrace);
                    sw.WriteLine();
                }
                // COM errors, such as a ProgID missing from the registry or a server that fails to
                // start, are logged separately and also give false.
                return false;
            }
            catch(Exception Ex)
            {
                if (Log)
                {
                    sw.WriteLine("FAILED");
                    sw.WriteLine();
                    sw.WriteLine(" -> Exception occured." + "\r\n" + "Message: " + Ex.Message);
                    sw.WriteLine();
                    sw.WriteLine("StackTrace: " + Ex.StackTrace);
                    sw.WriteLine();
                    // Failures raised inside the created object often carry the real cause as the
                    // inner exception, so it is logged as well.
                    if (Ex.InnerException != null)
                    {
                        sw.WriteLine("FAILED");
                        sw.WriteLine();
                        sw.WriteLine(" -> Exception occured." + "\r\n" + "Message: " + Ex.InnerException.Message);
                        sw.WriteLine();
                        sw.WriteLine("StackTrace: " + Ex.InnerException.StackTrace);
                        sw.WriteLine();
                        
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Type.GetTypeFromProgID; where the platform has no COM activation (Mono throws
        /// NotImplementedException) the ProgID is looked up instead in the [ProgId] attributes of
        /// the public classes in the assemblies beside this program, e.g. the MATLAB stand-in.
        /// </summary>
        private static Type getTypeFromProgID(string progID, bool throwOnError)
        {
            try
            {
                // Uses normal COM registry lookup where the platform supports it. Any exception
                // other than NotImplementedException passes to the caller.
                return Type.GetTypeFromProgID(progID, throwOnError);
            }
            catch (NotImplementedException)
            {
                // Only the top level of fullPath is searched; subfolders are not.
                foreach (string dll in Directory.GetFiles(fullPath, "*.dll"))
                {
                    try
                    {
                        // Only exported, public types are checked. A DLL that cannot be loaded or
                        // reflected is skipped by the empty catch, and the search goes on.
                        foreach (Type t in System.Reflection.Assembly.LoadFrom(dll).GetExportedTypes())
                        {
                            System.Runtime.InteropServices.ProgIdAttribute pa = (System.Runtime.InteropServices.ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(System.Runtime.InteropServices.ProgIdAttribute));
                            // The ProgID comparison ignores case, as COM registry lookups do, and
                            // the first matching type wins.
                            if (pa != null && String.Equals(pa.Value, progID, StringComparison.OrdinalIgnoreCase))
                            {
                                return t;
                            }
                        }
                    }
                    catch (Exception) { ; }
                }
                if (throwOnError)
                {
                    // Rethrows the original NotImplementedException when nothing matched and the
                    // caller asked for an exception.
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Stops MATLAB application server. 
        /// Uses the COM wrapper methods for reflection based processing.
        /// </summary>
        private static void closeMatLabApplicationServer()
        {
            // "OK" or "FAILED" is written right after this text on the same log line.
            if (Log)
            {
                sw.WriteLine();
                sw.Write("Closing MATLAB application server...");
            }
            // Both fields are null when the server was never started, and then only "FAILED" is
            // logged.
            if (_MatLabType != null && _MatLabAccess != null)
            {
                // Quit takes no arguments, so null is passed as the argument array.
                _MatLabType.InvokeMember("Quit",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    _MatLabAccess,
                    null);

                // Clearing both fields means that a second call only logs "FAILED" and does not
                // invoke Quit again.
                _MatLabAccess = null;
                _MatLabType = null;
                if (Log)
                {
                    sw.WriteLine("OK");
                }
            }
            else
            {
                if (Log)
                {
                    sw.WriteLine("FAILED");
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns a map from each MATLAB automation server's LocalServer32 command line to its
        /// ProgID. It scans HKEY_CLASSES_ROOT first through the 32-bit registry view and then
        /// through the 64-bit view. If an exception occurs, it returns whatever was collected
        /// before it.
        /// </summary>
        private static Dictionary<String, String> getMLInst()
        {
            Dictionary<String, String> _mlInst = new Dictionary<String, String>();
            
            int mlImpInfX32 = 0;
            int mlImpInfX64 = 0;

            try
            {

                if (Log)
                {
                    sw.Write("requesting 'ClassesRoot' (32 bit) key info...");
                }
                Console.Write("requesting 'ClassesRoot' (32 bit) key info...");
                // Both views add to the same dictionary, so a server registered in both is added
                // once and only counted twice.
                mlImpInfX32 = gatherMLRegInfo(_mlInst, RegistryView.Registry32);
                            
                if (Log)
                {
                    sw.Write("requesting 'ClassesRoot' (64 bit) key info...");
                }
                Console.Write("requesting 'ClassesRoot' (64 bit) key info...");
                mlImpInfX64 = gatherMLRegInfo(_mlInst, RegistryView.Registry64);

                if (Log)
                {
                    // "found" counts every matching key name in both views, including skipped and
                    // duplicate ones, while "added" is the dictionary size; found can therefore be
                    // larger than added.
                    sw.WriteLine("'ClassesRoot' evaluation finished. MATLAB Versions: >found #" + (mlImpInfX32 + mlImpInfX64) + " | >added #" + _mlInst.Count);
                }
                Console.WriteLine("'ClassesRoot' evaluation finished. MATLAB Versions: >found #" + (mlImpInfX32 + mlImpInfX64) + " | >added #" + _mlInst.Count);
                return _mlInst;
            }
            catch (Exception Ex)
            {
                if (Log)
                {
                    sw.WriteLine();
                    sw.WriteLine("-----------------");
                    sw.WriteLine(Ex.Message);
                    sw.WriteLine(Ex.StackTrace);
                    sw.WriteLine("-----------------");
                }
                return _mlInst;
            }
        }

        /// <summary>
        /// Scans the subkey names of HKEY_CLASSES_ROOT in one registry view. For each entry that
        /// starts with "Matlab.Application", it follows the CLSID to LocalServer32 and ProgID, adds
        /// new servers to _mlInst, and returns how many names matched. An exception thrown here is
        /// not caught in this method, so it ends the scan in getMLInst.
        /// </summary>
        private static int gatherMLRegInfo(Dictionary<String,String> _mlInst, RegistryView regView)
        {
            // return numOfImpMLversions founded ...

            // count it self
            int numOfImpMLvers = 0;

            // MATLAB driver keys, 
            RegistryKey rk = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, regView);
            // Reads every top-level name under HKEY_CLASSES_ROOT in this view; the loop below
            // filters them by prefix.
            String[] subKeys = rk.GetSubKeyNames();

            if (Log)
            {
                sw.WriteLine("ok. [#" + subKeys.Length + " keys (" + regView.ToString() + ")]");
                sw.WriteLine("validating key names...");
            }
            Console.WriteLine("ok. [#" + subKeys.Length + " keys]");            
            Console.WriteLine("validating key names...");
                    
            foreach (String ss in subKeys)
	        {
                // The prefix test ignores case; passing a null culture means the current culture
                // is used.
                if (ss.StartsWith("Matlab.Application", true, null))
                {
                    // The counter goes up before any checks, so names that are skipped later still
                    // count as found.
                    numOfImpMLvers++;

                    if (Log)
                    {
                        sw.WriteLine("\t-> match case: " + ss);
                        sw.Write("\t\trequesting CLSID...");
                    }
                    Console.WriteLine("\t-> match case: " + ss);
                    Console.Write("\t\trequesting CLSID...");

                    // check CLSID ... 
                    string clsid = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, regView).OpenSubKey(ss).OpenSubKey("CLSID").GetValue("").ToString();

                    if (Log)
                    {
                        sw.Write( clsid + " - subkeys: ");
                    }
                    Console.Write(clsid + " - subkeys: ");

                    // get MATLAB COM info ...
                    RegistryKey regK = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, regView).OpenSubKey("CLSID\\" + clsid);

                    // regK is the CLSID\{clsid} key; the clsid itself came from the default value
                    // of the ProgID's CLSID subkey. A missing class key, or one with no subkeys,
                    // has no server data to read, so the name is skipped.
                    if (regK != null)
                    {
                        int subkeyCount = regK.SubKeyCount;
                        if(Log)
                        {
                            sw.WriteLine("# " + subkeyCount);
                        }
                        Console.WriteLine("# " + subkeyCount);

                        if (subkeyCount == 0)
                        {
                            if (Log)
                            {
                                sw.WriteLine(" - continue search.");
                                sw.WriteLine();
                            }
                            Console.WriteLine(" - continue search.");
                            Console.WriteLine();
                            // some of the created keys by Matlab.Application* are odd....continue search
                            continue;
                        }
                    }
                    else
                    {
                        if (Log)
                        {
                            sw.WriteLine("# 0 - continue search.");
                            sw.WriteLine();
                        }
                        Console.WriteLine("# 0 - continue search.");
                        Console.WriteLine();
                        // some of the created keys by Matlab.Application* are odd....continue search
                        continue;
                    }
                    
                    // get data from subkeys ...
                    if (Log)
                    {
                        sw.Write("\t\trequesting appropriate 'LocalServer'/'ProgID'...");
                    }
                    Console.Write("\t\trequesting appropriate 'LocalServer'/'ProgID'...");

                    // Both values are the unnamed default values of the LocalServer32 and ProgID
                    // subkeys under the class key.
                    String lS = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, regView).OpenSubKey("CLSID\\" + clsid + "\\LocalServer32").GetValue("").ToString();
                    String pI = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, regView).OpenSubKey("CLSID\\" + clsid + "\\ProgID").GetValue("").ToString();

                    // The LocalServer32 command line is the key, so two ProgIDs that point at the
                    // same executable and arguments keep only the first ProgID seen.
                    if (!_mlInst.ContainsKey(lS))
                    {
                        _mlInst.Add(lS, pI);
                        if (Log)
                        {
                            sw.WriteLine("ok. ['" + lS + "'/'" + pI + "']");
                        }
                        Console.WriteLine("ok. ['" + lS + "'/'" + pI + "']");
                    }
                    else
                    {
                        if (Log)
                        {
                            sw.WriteLine("ok. [skipped; 'LocalServer' ('" + lS + "') already added!]");
                        }
                        Console.WriteLine("ok. [skipped; 'LocalServer' ('" + lS + "') already added!]");
                    }
                }
            }

            // return number of found MATLAB instances ...
            return numOfImpMLvers;
        }

        /// <summary>
        /// Writes MLTargetLink.config into the same folder as the log. Each entry of linkList
        /// becomes an element MTLItem0, MTLItem1, and so on, under the ML_TL_Configuration root,
        /// with the last one marked active. It returns false on any exception, after printing its
        /// message.
        /// </summary>
        private static bool UpdateTLRegisterFile(List<MLTLLink> linkList)
        {
            String VIRegPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\ValreRex\MATLABServices";
            String ConfigFileName = @"MLTargetLink.config";
            try
            {
                if (Log)
                {
                    sw.Write("\r\nwrite/update Matlab-TargetLink Configuration file ['" + ConfigFileName + "']...");
                }
                Console.Write("\r\nwrite/update Matlab-TargetLink Configuration file ['" + ConfigFileName + "']...");

                XmlDocument xDoc = new XmlDocument();
                XmlElement newElement = null;
                // A new file gets a fresh ML_TL_Configuration root, and its folder is created if
                // needed. Otherwise the existing document is loaded and its first
                // ML_TL_Configuration element is reused.
                if (File.Exists(VIRegPath + @"\" + ConfigFileName) == false)
                {
                    if (Directory.Exists(VIRegPath) == false)
                    {
                        Directory.CreateDirectory(VIRegPath);
                    }
                    newElement = xDoc.CreateElement("ML_TL_Configuration");
                    xDoc.AppendChild(newElement);
                }
                else
                {
                    // When the file exists but has no ML_TL_Configuration element, newElement
                    // stays null and RemoveAll throws; the catch then reports FAILED and returns
                    // false.
                    // Loaded through a stream so the same file name as File.Exists is used:
                    // Load(string) reads it as a URI, which turns '\' into '/' on Mono.
                    using (FileStream fs = File.OpenRead(VIRegPath + @"\" + ConfigFileName))
                    {
                        xDoc.Load(fs);
                    }
                    // Only the first ML_TL_Configuration element is used, even if there are
                    // several.
                    XmlNodeList elemList = xDoc.GetElementsByTagName("ML_TL_Configuration");
                    if (elemList != null && elemList.Count > 0)
                    {
                        newElement = (XmlElement)elemList[0];
                    }
                }
                // XmlElement.RemoveAll clears both the child items and the attributes, including
                // ActiveItem, so the list is rebuilt fully on each run.
                newElement.RemoveAll();
                int ii = 0;
                foreach (MLTLLink lx in linkList)
                {
                    // Element names carry a running index. For three links this gives MTLItem0,
                    // MTLItem1 and MTLItem2.
                    XmlElement xElem1 = xDoc.CreateElement("MTLItem" + ii);
                    // Removes every "TL-" in the version text. For example, "TL-4.3" is stored as
                    // "4.3".
                    xElem1.SetAttribute("TL_VERS", lx.TLVersion.Replace("TL-", ""));
                    xElem1.SetAttribute("ML_PROGID", lx.MLProgID);
                    xElem1.SetAttribute("ML_PATH", lx.MLPath);
                    newElement.AppendChild(xElem1);
                    ii++;
                }
                // ActiveItem names the last item written. With three links it is "MTLItem2". With
                // an empty list the attribute is left off, but the emptied root is still saved.
                if (newElement.ChildNodes.Count > 0)
                {
                    newElement.SetAttribute("ActiveItem", "MTLItem" + (ii - 1));
                }
                // Saving goes to the same path that was checked and loaded, replacing the file.
                xDoc.Save(VIRegPath + @"\" + ConfigFileName);

                if (Log)
                {
                    sw.WriteLine ("ok.");
                }
                Console.WriteLine("ok.");
                return true;
            }
            catch (Exception Ex)
            {
                if (Log)
                {
                    sw.WriteLine("FAILED. [" + Ex.Message + "]");
                }
                Console.WriteLine("FAILED. [" + Ex.Message + "]");
                return false;
            }
        }

        /// <summary>
        /// Reads the active tool version from the registry under HKLM\SOFTWARE, then the ActiveSet
        /// named under that version, then the MatlabDir value of that set. It returns at most one
        /// PathVersion, pairing MatlabDir with the active version name. On any exception it returns
        /// the list as it stands, which is empty unless the entry was already added.
        /// </summary>
        private static List<PathVersion> getMLPathTLactiveSet()
        {
            if (Log)
            {
                sw.Write("requesting 'dSPACE' key info...");
            }
            Console.Write("requesting 'dSPACE' key info...");

            List<PathVersion> dsLocPa = new List<PathVersion>();

            try
            {
                string dsLocPath = "";
                RegistryKey aKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\dSPACE");
                if (aKey != null)
                {
                    if (Log)
                    {
                        sw.WriteLine("ok");
                        sw.Write("requesting 'dSPACE Master Setup' key info...");
                    }
                    Console.WriteLine("ok");
                    Console.Write("requesting 'dSPACE Master Setup' key info...");

                    // The master setup subkey holds ActiveVersion, and below it one subkey per
                    // version.
                    RegistryKey dsMaSe = aKey.OpenSubKey(@"dSPACE Master Setup");
                    if (dsMaSe != null)
                    {
                        if (Log)
                        {
                            sw.WriteLine("ok");
                            sw.Write("\t-> ActiveVersion...");
                        }
                        Console.WriteLine("ok");
                        Console.Write("\t-> ActiveVersion...");

                        // ActiveVersion is read with a null default. The whole chain of lookups
                        // below sits inside the outer try, which catches a failure at any step.
                        string v_actVers = dsMaSe.GetValue("ActiveVersion", null).ToString();
                        if (v_actVers != null)
                        {

                            if (Log)
                            {
                                sw.WriteLine(v_actVers);
                                sw.Write("\t-> ActiveSet...");
                            }
                            Console.WriteLine(v_actVers);
                            Console.Write("\t-> ActiveSet...");

                            // The version subkey's ActiveSet value names the subkey that holds
                            // MatlabDir.
                            String actSet = dsMaSe.OpenSubKey(v_actVers).GetValue("ActiveSet").ToString();                            
                            if (Log)
                            {
                                sw.WriteLine(actSet);
                                sw.Write("\t-> MatlabDir...");
                            }
                            Console.WriteLine(actSet);
                            Console.Write("\t-> MatlabDir...");

                            dsLocPath = dsMaSe.OpenSubKey(v_actVers).OpenSubKey(actSet).GetValue("MatlabDir").ToString();
                            // Path is the MATLAB folder and Version is the active version name.
                            // getTL_Matlab later copies this into TLVersion.
                            dsLocPa.Add(new PathVersion()
                            {
                                Path = dsLocPath,
                                Version = v_actVers
                            });
                            
                            if (Log)
                            {
                                sw.WriteLine(dsLocPath);
                            }
                            Console.WriteLine(dsLocPath);
                        }
                        else
                        {
                            if (Log)
                            {
                                sw.WriteLine("FAILED. [" + "No ActiveVersion available!" + "]");
                            }
                            Console.WriteLine("FAILED. [" + "No ActiveVersion available!" + "]");
                        }
                        // The keys are closed explicitly before the method returns.
                        dsMaSe.Close();
                        if (Log)
                        {
                            sw.WriteLine("'dSPACE Master Setup' key closed.");
                        }
                        Console.WriteLine("'dSPACE Master Setup' key closed.");
                    }
                    else
                    {
                        if (Log)
                        {
                            sw.WriteLine("FAILED. [" + dsMaSe.ToString() + "]");
                        }
                        Console.WriteLine("FAILED. [" + dsMaSe.ToString() + "]");
                    }
                    aKey.Close();
                    if (Log)
                    {
                        sw.WriteLine("'dSPACE' key closed.");
                    }
                    Console.WriteLine("'dSPACE' key closed.");
                }
                else
                {
                    if (Log)
                    {
                        sw.WriteLine("FAILED. [" + aKey.ToString() + "]");
                    }
                    Console.WriteLine("FAILED. [" + aKey.ToString() + "]");
                }
                // Returned to getTL_Matlab, which treats an empty list as "no activation set
                // available".
                return dsLocPa;
            }
            catch (Exception Ex)
            {
                if (Log)
                {
                    sw.WriteLine();
                    sw.WriteLine("-----------------");
                    sw.WriteLine(Ex.Message);
                    sw.WriteLine(Ex.StackTrace);
                    sw.WriteLine("-----------------");
                }
                return dsLocPa;
            }
        }

        /// <summary>
        /// Loads InstallationSet\Info\InstallationSetInstance.xml below path, looks for an
        /// InstallationSetInstance element whose InstallationSetPath equals path, and returns its
        /// Version. It returns an empty string if the file is missing, no element matches, the
        /// matching element has no Version, or anything throws.
        /// </summary>
        private static String getInstSetRootVers(String path)
        {
            string ret = "";
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // The file is looked up relative to the installation set root that was passed in.
                xDoc.Load(path + @"\InstallationSet\Info\InstallationSetInstance.xml");
                XmlNodeList tlList = xDoc.GetElementsByTagName("InstallationSetInstance");
                foreach (XmlNode xnl in tlList)
                {
                    XmlNode xn = xnl.Attributes.GetNamedItem("InstallationSetPath");
                    // The path comparison ignores case through ToLower. Values that differ only by
                    // a trailing backslash do not match.
                    if (xn != null && xn.Value.ToLower() == path.ToLower())
                    {
                        XmlNode xn3 = xnl.Attributes.GetNamedItem("Version");
                        if (xn3 != null)
                        {
                            // The first matching element that has a Version wins, and later
                            // matches are ignored.
                            return xn3.Value;
                        }
                    }
                }
                return ret;
            }
            catch
            {
                return ret;
            }
        }

        /// <summary>
        /// Reads the integration XML file and returns one PathVersion per child of a
        /// MatlabIntegrationInfo element that has both InstallationSetRoot and MatlabRoot
        /// attributes and whose installation set reports a version. Path is the MatlabRoot value
        /// and Version is that installation set version. A missing file, malformed XML or any other
        /// exception gives the entries collected so far, usually none.
        /// </summary>
        private static List<PathVersion> getMLPathTLintegration(String MLIntFile)
        {
            if (Log)
            {
                sw.WriteLine("requesting 'dSPACE' integration info...");
            }
            Console.WriteLine("requesting 'dSPACE' integration info...");

            List<PathVersion> MLPath = new List<PathVersion>();

            try
            {
                if (Log)
                {
                    sw.Write("get MATLAB integration file...");
                }
                Console.Write("get MATLAB integration file...");

                // A missing file is reported but is not an error here; the method then returns an
                // empty list.
                if (File.Exists(MLIntFile))
                {
                    if (Log)
                    {
                        sw.WriteLine("ok.");
                    }
                    Console.WriteLine("ok.");
                    XmlDocument xDoc = new XmlDocument();
                    try
                    {
                        if (Log)
                        {
                            sw.Write("load MATLAB integration file...");
                        }
                        Console.Write("load MATLAB integration file...");

                        // Through a stream, as in UpdateTLRegisterFile.
                        using (FileStream fs = File.OpenRead(MLIntFile))
                        {
                            xDoc.Load(fs);
                        }

                        if (Log)
                        {
                            sw.WriteLine("ok.");
                        }
                        Console.WriteLine("ok.");
                        XmlNodeList matInfList = xDoc.GetElementsByTagName("MatlabIntegrationInfo");
                        if (matInfList != null)
                        {
                            // Every direct child of every MatlabIntegrationInfo element is treated
                            // as one integration entry.
                            foreach (XmlNode xnl in matInfList)
                            {
                                foreach (XmlNode xn in xnl)
                                {
                                    String TLRoot = null;
                                    XmlNode xn2 = xn.Attributes.GetNamedItem("InstallationSetRoot");
                                    if (xn2 != null)
	                                {
                                        // The version comes from the installation set's own XML,
                                        // not from the integration file. An entry whose set cannot
                                        // be read gets an empty version and is left out.
                                        TLRoot = getInstSetRootVers(xn2.Value);
                                        XmlNode xn3 = xn.Attributes.GetNamedItem("MatlabRoot");
                                        // Both conditions must hold, so an entry needs a
                                        // MatlabRoot and a readable installation set version to be
                                        // added.
                                        if (xn3 != null && !String.IsNullOrEmpty(TLRoot))
	                                    {
                                            if (Log)
                                            {
                                                sw.WriteLine("\t-> adding...'" + TLRoot + "'/'" + xn3.Value + "'");
                                            }
                                            Console.WriteLine("\t-> adding...'" + TLRoot + "'/'" + xn3.Value + "'");

                                            MLPath.Add(new PathVersion() { 
                                                Path = xn3.Value, 
                                                Version = TLRoot 
                                            });		 
	                                    }
	                                }                           
                                    
                                }
                            }
                        }
                        else
                        {
                            if (Log)
                            {
                                sw.WriteLine("FAILED. [MATLAB integration file evaluation failed!]");
                            }
                            Console.WriteLine("FAILED. [MATLAB integration file evaluation failed!]");
                        }
                    }
                    catch(XmlException XMLEx)
                    {
                        if (Log)
                        {
                            sw.WriteLine("FAILED. [" + XMLEx.Message + "]");
                        }
                        Console.WriteLine("FAILED. [" + XMLEx.Message + "]");
                        // An XML parse error ends the scan and returns whatever was added before
                        // it.
                        return MLPath;
                    }
                }
                else
                {
                    if (Log)
                    {
                        sw.WriteLine("FAILED. ['MatlabIntegration.xml' not found at location '" + MLIntFile + "']");
                    }
                    Console.WriteLine("FAILED. ['MatlabIntegration.xml' not found at location '" + MLIntFile + "']");
                }
                return MLPath;
            }
            catch (Exception Ex)
            {
                if (Log)
                {
                    sw.WriteLine();
                    sw.WriteLine("-----------------");
                    sw.WriteLine(Ex.Message);
                    sw.WriteLine(Ex.StackTrace);
                    sw.WriteLine("-----------------");
                }
                return MLPath;
            }
        }

        /// <summary>
        /// Collects MATLAB folders from the registry activation set and from the integration file,
        /// then collects the registered MATLAB automation servers. It links each server to every
        /// folder whose path appears in its LocalServer32 command line, and writes the links with
        /// UpdateTLRegisterFile. It returns true only when at least one server was found and the
        /// file was written. No folders, no servers or any exception give false.
        /// </summary>
        private static bool getTL_Matlab(String MLIntFile)
        {
            try
            {
                bool ret = false;
                
                // activation sets, no need with equal paths
                List<PathVersion> MaSeMaAct;
                // integration path, no need with equal paths
                List<PathVersion> MaTlIntPa;
                // all path, general, for MATLAB installation check
                List<PathVersion> allPsVers = new List<PathVersion>();
                
                // MATLAB installations
                Dictionary<String, String> mL;
                // usage flags
                bool useMaSeMa = true;
                bool useMaTlIntPa = true;
                bool mlSucc = false;

                // check lookup path for MATLAB installation information
                // analyse path/version information for MATLAB MLX library
                if(Log)
                {
                    sw.WriteLine("\r\ncheck pre TargetLink Release 7.1 activations/installations...");
                }
                Console.WriteLine("\r\ncheck pre TargetLink Release 7.1 activations/installations...");

                // Source one is the registry activation set, with at most one entry.
                MaSeMaAct = getMLPathTLactiveSet();
                if (MaSeMaAct.Count == 0)
                {
                    useMaSeMa = false;
                    if(Log)
                    {
                        sw.WriteLine("Pre TargetLink Release 7.1 activations/installations not availabe or invalid.");
                    }
                    Console.WriteLine("Pre TargetLink Release 7.1 activations/installations not availabe or invalid.");
                }

                if(Log)
                {
                    sw.WriteLine("\r\ncheck post TargetLink Release 7.0 activations/installations...");
                }
                Console.WriteLine("\r\ncheck post TargetLink Release 7.0 activations/installations...");

                // Source two is the integration XML file, which can hold any number of entries.
                MaTlIntPa = getMLPathTLintegration(MLIntFile);
                if (MaTlIntPa.Count == 0)
                {
                    useMaTlIntPa = false;
                    if(Log)
                    {
                        sw.WriteLine("Post TargetLink Release 7.0 activations/installations not availabe or invalid.");
                    }
                    Console.WriteLine("Post TargetLink Release 7.0 activations/installations not availabe or invalid.");
                }

                // if there is a valid ML PATH save it ...
                if (useMaSeMa || useMaTlIntPa)
                {
                    // If either source has entries, both are added. An empty source adds nothing,
                    // so allPsVers ends up holding the entries of both lists.
                    allPsVers.AddRange(MaSeMaAct.ToArray());
                    allPsVers.AddRange(MaTlIntPa.ToArray());
                }

                // if one of the ML PATHs is set ...
                if(allPsVers.Count > 0)
                {
                    // check MATLAB instance registration ...
                    if(Log)
                    {
                        sw.WriteLine("\r\ncheck MATLAB installations...");
                    }
                    Console.WriteLine("\r\ncheck MATLAB installations...");

                    // The registry is only scanned for servers when at least one MATLAB folder was
                    // found.
                    mL = getMLInst();
                    if(mL.Count > 0)
                    {
                        mlSucc = true;
                    }
                    else
                    {
                        if(Log)
                        {
                            sw.WriteLine("MATALB installations not availabe or invalid.");
                        }
                        Console.WriteLine("MATLAB installations not availabe or invalid.");
                    }
                    Dictionary<PathVersion, PathVersion> l = new Dictionary<PathVersion,PathVersion>();
                    // One link is made per pair of server and folder where the folder path is a
                    // substring of the server's command line. For example, LocalServer32
                    // C:\ML\R2010a\bin\matlab.exe /Automation contains the folder C:\ML\R2010a, so
                    // that server's ProgID is linked with that folder's version. The substring
                    // test is case-sensitive.
                    List<MLTLLink> lLink = new List<MLTLLink>();
                    // merge data ...
                    if (mlSucc)
                    {
                        // MATLAB found ...
                        foreach (KeyValuePair<String, String> kvp in mL)
                        {
                            // Copy data to seperate list for register handling...
                            List<PathVersion> temp = allPsVers.FindAll(delegate(PathVersion pvT)
                            {
                                // 2nd lookup 1st LocalServer 2nd Progid in ML list...
                                return (kvp.Key.Contains(pvT.Path));
                            }
                            );
                            if ( temp.Count > 0)
	                        {
	                            foreach (PathVersion pv in temp)
                                {
                                    // A server can appear in several links when more than one
                                    // folder path is found in its command line, once for each
                                    // folder.
                                    lLink.Add(new MLTLLink() 
                                {
                                    MLProgID = kvp.Value,
                                    MLPath = kvp.Key,
                                    TLVersion = pv.Version
                                });
                                }
	                        }
                        }
                        // The file is written even when no server matched any folder. It then
                        // holds an empty list, and the result is still true.
                        if (UpdateTLRegisterFile(lLink))
                        {
                            ret = true;
                        }
                    }
                }
                return ret;
            }
            catch (Exception Ex)
            {
                if (Log)
                {
                    sw.WriteLine();
                    sw.WriteLine("-----------------");
                    sw.WriteLine(Ex.Message);
                    sw.WriteLine(Ex.StackTrace);
                    sw.WriteLine("-----------------");
                }
                // Any exception not handled in the helpers is logged here and reported as a
                // validation failure.
                return false;
            }
        }

        /// <summary>
        /// Returns str repeated (toColumn - fromColumn) times, or toColumn times when fromColumn is
        /// -1, and an empty string when fromColumn is at or past toColumn; e.g. fromColumn 20 and
        /// toColumn 50 give 30 copies.
        /// </summary>
        private static string refillColumn(int fromColumn, int toColumn, string str)
        {
            string c = "";
            int f = 0;

            // The -1 case skips the column difference and repeats str toColumn times.
            if (fromColumn == -1)
            {
                f = toColumn;
            }
            else
            {
                if (fromColumn < toColumn)
                {
                    f = toColumn - fromColumn;
                }
                else if (fromColumn == toColumn)
                {
                    return c;
                }
                else
                {
                    f = 0;
                }
            }

            // Concatenates str f times. With str "-" and f 3 the result is "---", and with f 0 it
            // is the empty string.
            for (int i = 0; i < f; i++)
            {
                c += str;
            }
            return c;
        }
    }
}
