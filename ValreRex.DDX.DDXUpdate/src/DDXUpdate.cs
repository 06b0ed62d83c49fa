/*
 * Migrates a DDX file, whose <DDX> start tag carries a version attribute, to a target major.minor
 * version by applying a chain of XSLT stylesheets from a template folder. The target comes from a
 * constructor argument or from the product version of DDXLowLevel.dll beside the executing
 * assembly. UpdateDDXFile reads the file's version and backs the file up. It then repeatedly picks
 * a stylesheet whose sourceversion variable matches the current version, transforms into a
 * temporary file and copies that over the input, until the target is reached or no stylesheet
 * moves it on. On failure the backup is restored, and messages go out through a static event that
 * TransformDDXFile subscribes a caller's sink to for one run.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Reflection;


using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Linq;
using System.Xml.Schema;



namespace ValreRex.DDX.DDXUpdate
{
    /// <summary>
    /// Holds the target version plus the source and migrated versions of the last UpdateDDXFile
    /// call on this instance, so callers can read the outcome after the call returns.
    /// </summary>
    public class DDXUpdate
    {
        /// <summary>
        /// Folder searched for .xslt migration stylesheets; both constructors fill it with a
        /// default, and a caller may replace it before UpdateDDXFile.
        /// </summary>
        public string TemplateLocation { get; set; }
        private string _version = "";
        private string _sourceFileVersion;
        /// <summary>
        /// Version named by the last applied stylesheet's version variable; stays null until a
        /// stylesheet runs, which later counts as a failed migration.
        /// </summary>
        private string _migratedFileVersion;
        public string UpdateVersion { get { return _version; } }
        public string SourceFileVersion { get { return _sourceFileVersion; } }
        public string MigratedFileVersion { get { return _migratedFileVersion; } }
        /// <summary>
        /// When set, a migration that stops short of the target throws XsltException after the
        /// backup is restored; otherwise it is only logged.
        /// </summary>
        public bool FailOnMissingMigration { get; set; }
        /// <summary>
        /// Static, so it is shared by every instance; all log output, including xsl:message text
        /// from stylesheets and file read errors, is raised here and dropped when nobody is
        /// subscribed.
        /// </summary>
        public static event Action<string> InformationMessageOccurred;

        /// <summary>
        /// versionNumber must not be null, because _GetProductNumber calls Trim on it.
        /// </summary>
        public DDXUpdate(string versionNumber)
        {
            _version = _GetProductNumber(versionNumber);
            _SetDefaultTemplateLocation();
        }

        public DDXUpdate()
        {
            string calPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "DDXLowLevel.dll");

            if (!System.IO.File.Exists(calPath))
            {
                // Without that library beside this assembly the target falls back to 2.1.
                _version = "2.1";
            }
            else
            {
                string ver = FileVersionInfo.GetVersionInfo(calPath).ProductVersion;
                _version = _GetProductNumber(ver);
            }
            _SetDefaultTemplateLocation();
        }

        private string _GetProductNumber(string version)
        {
            if (!string.IsNullOrEmpty(version.Trim()))
            {
                string[] values = version.Split('.');
                if (values.Length > 1)
                {
                    return values[0] + "." + values[1];
                }
            }
            return string.Empty;

        }


        public void UpdateDDXFile(string inputFile)
        {
            if (!System.IO.File.Exists(inputFile))
            {
                throw new FileNotFoundException("File not found: " + inputFile);
            }
            string dir = System.IO.Path.GetDirectoryName(inputFile);
            if (!(Directory.Exists(dir)))
                Directory.CreateDirectory(dir);

            var fi2 = new FileInfo(inputFile);
            // Read-only is cleared so the later File.Copy calls that overwrite the input, in the
            // migration loop and on restore, are not refused.
            if (fi2.IsReadOnly)
            {
                FileAttributes attributes = fi2.Attributes & ~FileAttributes.ReadOnly;
                File.SetAttributes(inputFile, attributes);
            }

            // The version is found by scanning text lines, not by parsing XML; a read or
            // extraction error comes back as an empty string and is rejected below.
            _sourceFileVersion = _GetDDXVersion(inputFile);
            // No version found in input file. No DDX?
            if (_sourceFileVersion == null || string.IsNullOrEmpty(_sourceFileVersion.Trim()))
            {
                throw new XsltException("No Versionnumber found. File: " + inputFile);
            }

            string inputVersion = _sourceFileVersion;
            bool upgrade = true;
            // check if they have the same folder/version number
            int compare = VersionCompare.CompareVersionString(inputVersion, _version);
            // CompareVersionString returns -1, 0 or 1: an older file is upgraded, a newer one
            // downgraded, an equal one left alone. Only the shared parts are compared, so a file
            // at "2.1.5" counts as equal to a target of "2.1".
            switch (compare)
            {
                case -1:
                    upgrade = true;
                    break;
                case 1:
                    upgrade = false;
                    break;
                case 0:
                default:
                    // This early return does not set MigratedFileVersion, so TransformDDXFile
                    // reports false for a file already at the target.
                    LogInformationMessages("File already at version {0}. No migration needed.", _version);
                    return;

            }

            // create .bak version from input file
            string _bakFile = _CreateBakFile(inputFile);
            if (_bakFile == null)
            {
                throw new IOException("Can not create backup from the file '" + inputFile + "'!");
            }

            // One XslCompiledTransform is reused for every step; each Load replaces the stylesheet
            // loaded before.
            XslCompiledTransform xslTrans = new XslCompiledTransform();
            // Temporary Path;
            string _outputFileTempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName()) + ".ddx";

            // Each step rewrites the temp file and copies it over the input, so the next step
            // reads the previous step's output. Example: from 1.0 to 2.1 with stylesheets 1.0 to
            // 2.0 and 2.0 to 2.1, the loop runs twice. The test is exact string equality, and the
            // loop ends early when a step finds no stylesheet or does not change the version.
            while (!inputVersion.Equals(_version))
            {
                if (_UpdateDDXVersion(inputFile, _outputFileTempPath, xslTrans, upgrade, ref inputVersion))
                {
                    File.Copy(_outputFileTempPath, inputFile, true);
                }
                else
                {
                    break;
                }
            }

            // The temporary file is shared by all steps and removed once after the loop.
            if (File.Exists(_outputFileTempPath))
            {
                File.Delete(_outputFileTempPath);
            }




            // if the inputversion is not identical to version, we didn't manage to convert it

            if (!UpdateVersion.Equals(MigratedFileVersion) ||
                (SourceFileVersion.Equals(MigratedFileVersion) && !SourceFileVersion.Equals(UpdateVersion)))
            {
                // Any end state other than the target, including a null MigratedFileVersion when
                // no stylesheet applied, restores the original content from the backup. On success
                // the backup is kept beside the file.
                _ResetIncompleteTransformation(_bakFile, inputFile);
                String msg = string.Format("Migration failed. Can not migrate version {0} to {1}. Missing Templates.", this.SourceFileVersion, this.UpdateVersion);
                if (this.FailOnMissingMigration)
                {
                    throw new XsltException(msg);
                }
                else
                {
                    LogInformationMessages(msg);
                }
            }
            else
            {
                LogInformationMessages("Migration complete. Migrate version {0} to version {1}", SourceFileVersion, MigratedFileVersion);
            }
        }

        /// <summary>
        /// Restore original file when the transformation does not come to an end, with the
        /// version equal to the input specified by the called.
        /// </summary>
        /// <param name="_bakFile">The bak file.</param>
        /// <param name="filePath">The file path.</param>
        private static void _ResetIncompleteTransformation(string _bakFile, string filePath)
        {
            // Restores only when both files exist; the backup is removed after copying, so a later
            // run makes a fresh one.
            if (File.Exists(filePath) && File.Exists(_bakFile))
            {
                File.Copy(_bakFile, filePath, true);
                File.Delete(_bakFile);
            }
        }

        private static string _CreateBakFile(string filePath)
        {
            if (!System.IO.File.Exists(filePath))
            {
                LogInformationMessages("File does not exist. File: " + filePath);
            }
            else
            {
                // Names are tried in order file.bak, file.bak1, file.bak2 and so on, so an earlier
                // backup is never overwritten.
                string _bakFile = filePath + ".bak";
                int count = 1;
                while (System.IO.File.Exists(_bakFile))
                {
                    _bakFile = filePath + ".bak" + count;
                    count++;
                }
                System.IO.File.Copy(filePath, _bakFile);
                return _bakFile;
            }
            return null;
        }

        private static void LogInformationMessages(string message)
        {
            if (InformationMessageOccurred != null)
            {
                InformationMessageOccurred(message);
            }
        }
        /// <summary>
        /// Formats with string.Format, so literal braces in a message given as format must be
        /// doubled.
        /// </summary>
        private static void LogInformationMessages(string format, params object[] arguments)
        {
            LogInformationMessages(string.Format(format, arguments));
        }

        private bool _UpdateDDXVersion(string inputFile, string outputFile, XslCompiledTransform xslTrans, bool upgrade, ref string inputVersion)
        {

            // The version before the step is kept to detect a step that made no progress.
            string intputVersionBefore = inputVersion;

            // An empty result means no stylesheet fits the current version and direction.
            string templateVersionUpdate = _SearchUpdateTemplate(upgrade, inputVersion, _version);

            // When a stylesheet is found the transform always writes the temp file, but a false
            // return below keeps the caller from copying it. A stylesheet whose version equals the
            // current one, ignoring case, thus leaves the input unchanged and ends the loop
            // instead of repeating forever.
            if (!string.IsNullOrEmpty(templateVersionUpdate))
            {
                _TransformDDXFile(inputFile, outputFile, xslTrans, ref inputVersion, templateVersionUpdate);
            }
            // Fail if input equals output;
            if (inputVersion.Equals(intputVersionBefore, StringComparison.InvariantCultureIgnoreCase))
                return false;

            return true;
        }

        private void _TransformDDXFile(string inputFile, string outputFile, XslCompiledTransform xslTrans, ref string inputVersion, string templateVersionUpdate)
        {
            xslTrans.Load(templateVersionUpdate);

            // The stylesheet's output settings are cloned so the tab indent does not alter the
            // loaded transform's own settings.
            XmlWriterSettings settings = xslTrans.OutputSettings.Clone();
            settings.IndentChars = "\t";

            // The writer is disposed before returning, so the temp file is complete and closed
            // when the caller copies it over the input.
            using (XmlWriter xTW = XmlWriter.Create(outputFile, settings))
            {
                XsltArgumentList _args = new XsltArgumentList();
                _args.XsltMessageEncountered += XsltMessageHandler;
                xslTrans.Transform(inputFile, _args, xTW);
            }
            // Progress is read from the stylesheet's version variable, not from the output
            // document, so a stylesheet must declare that variable to advance the loop.
            inputVersion = _GetXsltNodeInnerTextByName(templateVersionUpdate, "version");
            _migratedFileVersion = inputVersion;
        }

        private void XsltMessageHandler(object sender, XsltMessageEncounteredEventArgs e)
        {
            LogInformationMessages(e.Message);
        }

        private string _GetDDXVersion(string inputFile)
        {
            string version = string.Empty;
            bool search = false;
            try
            {
                using (StreamReader sr = new StreamReader(inputFile))
                {
                    int lastIndex = 0;
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Matching runs on the trimmed, upper-cased line, so tag and attribute
                        // names are found regardless of case.
                        string temp = line.Trim().ToUpper();

                        // found all in one line
                        if (temp.Contains("<DDX") && temp.Contains("VERSION"))
                        {

                            // Searching from <DDX skips earlier attributes on the same line: for
                            // <?xml version="1.0"?><ddx version="2.0"> the result is 2.0, not 1.0.
                            lastIndex = temp.IndexOf("<DDX");
                            version = _GetDDXVersionFromString(temp, lastIndex);
                            break;
                        }
                        // found only DDX-tag
                        if (temp.Contains("<DDX") && !temp.Contains(">"))
                        {
                            // for search next line  for version
                            search = true;
                        }
                        else
                        {

                            // DDX-Tag in one line, but no Version. 
                            // Versioninformation must be in next line
                            if (search && temp.Contains("VERSION"))
                            {
                                // The tag opened on an earlier line without closing, so the
                                // version comes from the first later line containing VERSION,
                                // searched from its start since lastIndex is still 0.
                                version = _GetDDXVersionFromString(temp, lastIndex);

                                search = false;
                                break;
                            }// DDX-Tag was not defined completely
                            else if (search && !temp.Contains("VERSION") && temp.Contains(">"))
                            {
                                // A closing > before any VERSION means the tag has no version;
                                // scanning stops and an empty string is returned.
                                search = false;
                                break;
                            }
                        }
                    }
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // Read errors and failures extracting the quoted value are logged here and leave
                // the version empty.
                LogInformationMessages(ex.Message);
            }
            return version;

        }

        private string _GetDDXVersionFromString(string inputString, int startIndex)
        {
            if (string.IsNullOrEmpty(inputString)) { return string.Empty; }

            // The value is the text between the first two double quotes after VERSION, so it must
            // be double-quoted; upper-casing by the caller leaves digits and dots unchanged.
            int _firstIndexDDX = inputString.IndexOf("VERSION", startIndex);

            int beginVersion = inputString.IndexOf("\"", _firstIndexDDX);
            int endVersion = inputString.IndexOf("\"", beginVersion + 1);

            return inputString.Substring(beginVersion + 1, endVersion - (beginVersion + 1));
        }

        /// <summary>
        /// Reads the sourceversion variable, the version a stylesheet migrates from.
        /// </summary>
        private string _GetSourceVersionFromTemplate(string inputFile)
        {
            return _GetXsltNodeInnerTextByName(inputFile, "sourceversion");
        }


        private string _GetXsltNodeInnerTextByName(string inputFile, string nameAttribute)
        {
            XmlDocument xmlTransform = new XmlDocument();
            // The whole stylesheet is loaded for each lookup, so a folder search parses every
            // .xslt file, twice for a matching source.
            xmlTransform.Load(inputFile);

            XmlElement xmlRoot = xmlTransform.DocumentElement;
            // The XSLT namespace is taken from the root's xmlns:xsl declaration and bound to the
            // prefix tp for the XPath query, so the stylesheet must declare it on its root
            // element.
            string xmlSchemaKey = xmlRoot.GetAttribute("xmlns:xsl");


            XmlNamespaceManager _xmlNamespaceManager = new XmlNamespaceManager(xmlTransform.NameTable);
            _xmlNamespaceManager.AddNamespace("tp", xmlSchemaKey);

            // Variables are searched anywhere in the document; the first whose name attribute
            // matches, ignoring case, wins, and its inner text, possibly empty, is returned.
            foreach (XmlNode node in xmlRoot.SelectNodes("//tp:variable", _xmlNamespaceManager))
            {
                foreach (XmlAttribute attr in node.Attributes)
                {
                    if (attr.Name.ToLower().Equals("name") && attr.Value.ToLower().Equals(nameAttribute.ToLower()))
                    {
                        if (!string.IsNullOrEmpty(node.InnerText))
                        {
                            return node.InnerText;
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                }
            }
            return string.Empty;
        }


        private string _SearchUpdateTemplate(bool upgrade, string myVersion, string theirVersion)
        {
            // An empty location is reset to the default for one nested search; the default path is
            // never empty, so recursion goes only one level, and when nothing is found the
            // location is emptied again.
            if (string.IsNullOrEmpty(TemplateLocation))
            {
                _SetDefaultTemplateLocation();

                string result = _SearchUpdateTemplate(upgrade, myVersion, theirVersion);
                if (string.IsNullOrEmpty(result))
                {
                    TemplateLocation = string.Empty;
                }
                return result;
            }
            else if (!Directory.Exists(TemplateLocation))
            {
                return string.Empty;
            }

            // Files are checked in the order GetFiles returns them, and the first fitting
            // stylesheet is used.
            string[] fileArray = Directory.GetFiles(TemplateLocation);

            foreach (string file in fileArray)
            {

                if (Path.GetExtension(file).ToLower().Equals(".xslt"))
                {
                    // A stylesheet fits when its sourceversion equals the current version, its
                    // version does not pass the target, and it moves in the wanted direction.
                    // Example: current 1.0, target 2.1, upgrade: 1.0 to 2.0 fits, since 2.0
                    // against 2.1 gives -1 and 1.0 against 2.0 gives -1; 1.0 to 3.0 is skipped
                    // because 3.0 against 2.1 gives 1.
                    string sourceversion = _GetXsltNodeInnerTextByName(file, "sourceversion");
                    if (VersionCompare.CompareVersionString(sourceversion, myVersion) == 0)
                    {
                        string version = _GetXsltNodeInnerTextByName(file, "version");
                        if (VersionCompare.CompareVersionString(version, theirVersion) != (upgrade ? 1 : -1))
                        {
                            int temp = VersionCompare.CompareVersionString(sourceversion, version);
                            if ((upgrade && temp == -1) || (!upgrade && temp == 1))
                            {
                                return file;
                            }
                        }
                    }
                    var test = _GetSourceVersionFromTemplate(file);

                }
            }

            return string.Empty;
        }

        private void _SetDefaultTemplateLocation()
        {
            // First choice is a DDXUpdate folder beside this assembly.
            TemplateLocation = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "DDXUpdate");

            if (!System.IO.Directory.Exists(TemplateLocation))
            {
                // Otherwise the common application data folder is used without checking that it
                // exists; a missing folder makes every search return no stylesheet.
                string workingDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

                TemplateLocation = System.IO.Path.Combine(workingDir, "ValreRex\\DDXUpdate");
            }
        }

        /// <summary>
        /// Subscribes the sink only for this call and removes it in finally, even when
        /// UpdateDDXFile throws. An empty targetVersion uses the DDXLowLevel.dll version.
        /// </summary>
        public static bool TransformDDXFile(Action<string> logMessageSink, string filePath, string targetVersion, bool failOnMissingMigration = false)
        {
            if (logMessageSink != null)
            {
                DDXUpdate.InformationMessageOccurred += logMessageSink;
            }
            try
            {
                DDXUpdate _DDXUpdate;
                if (string.IsNullOrEmpty(targetVersion))
                {
                    _DDXUpdate = new DDXUpdate();
                }
                else
                {
                    _DDXUpdate = new DDXUpdate(targetVersion);
                }
                _DDXUpdate.FailOnMissingMigration = failOnMissingMigration;
                _DDXUpdate.UpdateDDXFile(filePath);
                // True only when a stylesheet brought the file to the target in this run; a file
                // already at the target, or a migration that stopped short without throwing,
                // yields false.
                if (_DDXUpdate.UpdateVersion.Equals(_DDXUpdate.MigratedFileVersion))
                {
                    return true;
                }
            }
            finally
            {
                if (logMessageSink != null)
                {
                    DDXUpdate.InformationMessageOccurred -= logMessageSink;
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Compares dotted version strings part by part as integers, so "2.10" is newer than "2.9".
    /// </summary>
    public static class VersionCompare
    {
        /// <summary>
        /// A comperator for comparing version strings
        /// </summary>
        /// <param name="myVersion">The Version-string of the sender</param>
        /// <param name="theirVersion">The Version-string of the receiver</param>
        /// <returns>-1 if own version is lower, 0 if equal, and 1 if my version is higher</returns>
        public static int CompareVersionString(string myVersion, string theirVersion)
        {
            // Each compared part must parse as Int32; Convert.ToInt32 throws FormatException
            // otherwise.
            string[] mine = myVersion.Split('.');
            string[] yours = theirVersion.Split('.');

            int index = 0;
            int isNotSame = 0;

            foreach (string my in mine)
            {
                // An empty part on this side, as in "2.", makes this version the lower one; an
                // empty part on the other side makes it the higher one.
                if (my.Equals(string.Empty))
                {
                    return -1;
                }
                if (index < yours.Length)
                {
                    if (yours[index].Equals(string.Empty))
                    {
                        return 1;
                    }
                    if (Convert.ToInt32(my) > Convert.ToInt32(yours[index]))
                    {
                        return 1;
                    }
                    else if (Convert.ToInt32(my) < Convert.ToInt32(yours[index]))
                    {
                        return -1;
                    }
                }
                else
                {
                    // When this version has more parts and all shared parts are equal, the result
                    // is 0: "2.1.5" against "2.1" compares as equal.
                    return isNotSame;
                }
                index++;
            }
            // Also reached when the other version has more parts: "2.1" against "2.1.5" gives 0.
            return 0;
        }
    }
}
