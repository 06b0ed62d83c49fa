/*
 * Calls RegMatlabPath's non-public static Main through reflection with one verb each (sPath,
 * rPath, mlDDS, tl) and checks the returned exit code, 0 for success and 1 for failure. It also
 * checks the pathdef.m that is saved under the temporary folder named by MATLABSTUB_ROOT, or the
 * XML config written for the tl verb. Tests create registry keys under HKLM and HKCR and files
 * under ProgramData, and Dispose deletes all of them together with the temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // Runs RegMatlabPath's Main against the MATLAB stand-in (stubs/MatlabStub) that lies beside
    // RegMatlabPath.exe; the stand-in keeps its pathdef.m in a temporary MATLABSTUB_ROOT. Registry
    // keys and files a run needs are written here and removed again.
    public class RegMatlabPathTests : IDisposable
    {
        private static readonly string programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        private static readonly string configFile = programData + @"\ValreRex\MATLABServices\MLTargetLink.config";
        private static readonly string integrationFile = programData + @"\dSpace\MatlabIntegration\MatlabIntegration.xml";
        /// <summary>
        /// The program's own folder; the tests expect it and every subfolder beneath it to be added
        /// to the saved path.
        /// </summary>
        private readonly string bin = Path.GetDirectoryName(typeof(RegMatlabPath.Program).Assembly.Location);
        private readonly string tmp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public RegMatlabPathTests()
        {
            Directory.CreateDirectory(tmp);
            // A process-wide variable, set again by each test instance to its own folder.
            Environment.SetEnvironmentVariable("MATLABSTUB_ROOT", tmp);
        }

        public void Dispose()
        {
            // The false argument keeps cleanup from throwing when a test never created the key.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\ValreRex!\DDS", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\dSPACE", false);
            foreach (string key in new[] { "Matlab.Application.7.10", "Matlab.Application.8.0", @"CLSID\{D0000000-0000-0000-0000-000000000710}", @"CLSID\{D0000000-0000-0000-0000-000000000800}" })
            {
                Registry.ClassesRoot.DeleteSubKeyTree(key, false);
            }
            File.Delete(configFile);
            File.Delete(integrationFile);
            Directory.Delete(tmp, true);
        }

        private static int Main(params string[] args)
        {
            // Args go inside an object[] so the whole string array reaches Main as its single
            // parameter. The boxed return value is the exit code.
            return (int)typeof(RegMatlabPath.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        private string SavedPath()
        {
            return File.ReadAllText(Path.Combine(tmp, "pathdef.m"));
        }

        [Fact]
        public void SPathSavesProgramFolderAndSubfolders()
        {
            Assert.Equal(0, Main("sPath"));
            // Each folder is expected quoted with the path separator appended, for example
            // 'C:\bin;' on Windows.
            foreach (string dir in Directory.GetDirectories(bin, "*", SearchOption.AllDirectories).Concat(new[] { bin }))
            {
                Assert.Contains("'" + dir + Path.PathSeparator + "'", SavedPath());
            }
        }

        [Fact]
        public void RPathRemovesThem()
        {
            // sPath given an explicit ProgID, then rPath given none, must take the folders out of
            // pathdef.m again.
            Assert.Equal(0, Main("sPath", "Matlab.Application.Single"));
            Assert.Equal(0, Main("rPath"));
            Assert.DoesNotContain(bin, SavedPath());
        }

        [Fact]
        public void MlDDSUsesRegisteredProgID()
        {
            // CurrentVersion 2.1 points at subkey 2.1, and its MATLABProgID chooses the server.
            // The ProgID "Matlab.Application.None" gives exit code 1 and "Single" gives 0.
            RegistryKey dds = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ValreRex!\DDS");
            dds.SetValue("CurrentVersion", "2.1");
            dds.CreateSubKey("2.1").SetValue("MATLABProgID", "Matlab.Application.None");
            Assert.Equal(1, Main("mlDDS"));
            dds.CreateSubKey("2.1").SetValue("MATLABProgID", "Matlab.Application.Single");
            Assert.Equal(0, Main("mlDDS"));
            Assert.Contains(bin, SavedPath());
        }

        private static void RegisterServer(string progID, string clsid, string folder)
        {
            // Maps the ProgID to the CLSID, the CLSID to a LocalServer32 command line under
            // folder/bin, and the CLSID back to the ProgID. The folder is what ties a server to an
            // installation root.
            Registry.ClassesRoot.CreateSubKey(progID + @"\CLSID").SetValue("", clsid);
            Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid + @"\LocalServer32").SetValue("", "\"" + folder + "/bin/matlab.exe\" /Automation");
            Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid + @"\ProgID").SetValue("", progID);
        }

        [Fact]
        public void TlWritesConfigTwice()
        {
            // The active version TL-3.5 leads to Set1, whose MatlabDir tmp/R2010a equals the
            // folder registered for 7.10. The integration XML pairs the TL43 set root with R2012b,
            // the folder of 8.0, and the instance file gives that set Version TL-4.3.
            RegistryKey set = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\dSPACE\dSPACE Master Setup");
            set.SetValue("ActiveVersion", "TL-3.5");
            set.CreateSubKey("TL-3.5").SetValue("ActiveSet", "Set1");
            set.CreateSubKey(@"TL-3.5\Set1").SetValue("MatlabDir", tmp + "/R2010a");
            RegisterServer("Matlab.Application.7.10", "{D0000000-0000-0000-0000-000000000710}", tmp + "/R2010a");
            RegisterServer("Matlab.Application.8.0", "{D0000000-0000-0000-0000-000000000800}", tmp + "/R2012b");
            Directory.CreateDirectory(programData + @"\dSpace\MatlabIntegration");
            File.WriteAllText(integrationFile, "<Root><MatlabIntegrationInfo><I InstallationSetRoot='" + tmp + "/TL43' MatlabRoot='" + tmp + "/R2012b'/></MatlabIntegrationInfo></Root>");
            Directory.CreateDirectory(tmp + "/TL43/InstallationSet/Info");
            File.WriteAllText(tmp + "/TL43/InstallationSet/Info/InstallationSetInstance.xml", "<Root><InstallationSetInstance InstallationSetPath='" + tmp + "/TL43' Version='TL-4.3'/></Root>");
            // The first run must start without any config file.
            File.Delete(configFile);
            // A second run over the existing config must still leave exactly two entries, with no
            // duplicates. The expected entries drop the "TL-" prefix, and sorting makes element
            // order irrelevant.
            for (int run = 0; run < 2; run++)
            {
                Assert.Equal(0, Main("tl"));
                XmlDocument config = new XmlDocument();
                config.LoadXml(File.ReadAllText(configFile));
                Assert.Equal(new[] { "3.5 Matlab.Application.7.10", "4.3 Matlab.Application.8.0" },
                    config.DocumentElement.ChildNodes.Cast<XmlElement>().Select(e => e.GetAttribute("TL_VERS") + " " + e.GetAttribute("ML_PROGID")).OrderBy(s => s));
            }
        }

        [Fact]
        public void NoArgumentsFails()
        {
            Assert.Equal(1, Main());
        }

        [Fact]
        public void FailedSavepathFails()
        {
            // A directory named pathdef.m makes saving the path fail, and sPath then returns 1.
            Directory.CreateDirectory(Path.Combine(tmp, "pathdef.m"));
            Assert.Equal(1, Main("sPath"));
        }
    }
}
