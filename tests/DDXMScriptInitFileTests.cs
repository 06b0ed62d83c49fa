/*
 * Drives InitFileHandling and overhaulEmptyDDX through IDDXMScript and checks their two-element
 * answers of path or message plus status code, together with the files they leave behind. The
 * fifth InitFileHandling flag picks the direction. When it is set, a .dcm is read and an M-script
 * is written beside it. When it is clear, the Verbose_<name>.m beside the .dcm target is read and
 * the .dcm is written. Each test gets its own temp folder and a hosting object on that folder's
 * temp subfolder. overhaulEmptyDDX is instead run against the empty.ddx beside the assembly and a
 * registry-given install directory, both restored afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using ValreRex.ADD.Tools.DDXmScriptInterface;
using Xunit;

namespace Tests
{
    // InitFileHandling and overhaulEmptyDDX through IDDXMScript, hosted the way MATLAB hosts them:
    // HideMessageBoxes set, Temp/User set, paths joined with '\' (run with MONO_IOMAP=all).
    public class DDXMScriptInitFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the random name gives every test a folder
        /// of its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ddxm-init-" + Path.GetRandomFileName());
        private readonly MatlabHosting hosting;

        public DDXMScriptInitFileTests()
        {
            Directory.CreateDirectory(dir);
            // The tester subfolder, where the first test finds DCMREAD.log, is therefore created
            // by the code under test.
            hosting = new MatlabHosting(Path.Combine(dir, "temp"));   // temp\tester does not exist yet
        }

        public void Dispose()
        {
            hosting.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Each call gets a new object, so whatever the repeated overhaulEmptyDDX calls compare has
        /// to be kept in files, not in the object.
        /// </summary>
        private static IDDXMScript Api() => new DDXMScript();

        [Fact]
        public void DcmFileBecomesMScriptWithValuesAxesAndSuccess()
        {
            string dcm = Path.Combine(dir, "init.dcm");
            // The CRLF-joined DCM text holds a duplicate FESTWERT, an unsupported FESTWERTEBLOCK,
            // an axis array split over AX_Arr[0] and AX_Arr[1], a curve with its own ST/X points,
            // and a 3 by 2 map whose two ST/Y lines each open a row of WERT values.
            File.WriteAllText(dcm, string.Join("\r\n",
                "* written by the test", "KONSERVIERUNG_FORMAT 2.0", "",
                "FESTWERT P_Gain", "   LANGNAME \"Gain\"", "   EINHEIT_W \"-\"", "   WERT 1.5", "END",
                "FESTWERT P_Gain", "   WERT 99", "END",
                "FESTWERTEBLOCK P_Block 3", "   WERT 1 2 3", "END",
                "STUETZSTELLENVERTEILUNG AX_Speed 3", "   EINHEIT_X \"rpm\"", "   ST/X 0 1000 2000", "END",
                "STUETZSTELLENVERTEILUNG AX_Arr[0] 3", "   ST/X 1 2 3", "END", "STUETZSTELLENVERTEILUNG AX_Arr[1] 3", "   ST/X 4 5 6", "END",
                "KENNLINIE C_Torque_T 3", "   EINHEIT_X \"rpm\"", "   EINHEIT_W \"Nm\"", "   ST/X 0 1000 2000", "   WERT 1 2 3", "END",
                "KENNFELD M_Eff 3 2", "   ST/X 10 20 30", "   ST/Y 1", "   WERT 0.1 0.2 0.3", "   ST/Y 2", "   WERT 0.4 0.5 0.6", "END", ""));

            // With the fifth flag set, init.dcm is read and init.m is written beside it; the
            // prefix 'p.' is written once into varPrfx and joined onto every assignment.
            string[] result = Api().InitFileHandling(dcm, "p.", false, false, true, false);

            string m = Path.Combine(dir, "init.m");
            Assert.Equal(new[] { m, "1" }, result);
            string script = File.ReadAllText(m);
            Assert.Contains("varPrfx = 'p.';", script);
            // Derived axis names follow their object: the axis of C_Torque_T becomes C_Torque_X,
            // and M_Eff gets M_Eff_X from ST/X 10 20 30 and M_Eff_Y from the ST/Y values 1 and 2.
            foreach (string line in new[] {
                "value.P_Gain.value = 1.5;",                       // the duplicate's 99 is dropped
                "axis.AX_Speed.value = [0  1000  2000];",
                "axis.AX_Arr.value = [1  2  3;4  5  6];",          // a row for each member of the axis array
                "curve.C_Torque_T.value = [1  2  3];",
                "axis.C_Torque_X.value = [0  1000  2000];",        // embedded axis of the curve
                "map.M_Eff.value = [0.1  0.2  0.3;0.4  0.5  0.6];",
                "axis.M_Eff_X.value = [10  20  30];",
                "axis.M_Eff_Y.value = [1  2];" })
                Assert.Contains("evalin('base', [varPrfx,'" + line + "']);", script);
            Assert.DoesNotContain(".value = 99", script);
            // P_Block stays out of the script but is recorded as failed in init.log beside the
            // .dcm, while the duplicate P_Gain is reported by the reader in DCMREAD.log under
            // temp\tester.
            Assert.DoesNotContain("P_Block", script);
            Assert.Contains("Processing [VAL_BLK] 'P_Block'...Failed...Category not supported yet!", File.ReadAllText(Path.Combine(dir, "init.log")));
            Assert.Contains("Definition with name <P_Gain> is double", File.ReadAllText(Path.Combine(dir, "temp", "tester", "DCMREAD.log")));
        }

        [Fact]
        public void VerboseMScriptExportedFromADdxBecomesDcmFileThatReadsBack()
        {
            // DDXFile2mScript(..., verboseM: true) writes Verbose_cal.m beside cal.ddx, the script InitFileHandling reads for cal.dcm.
            File.Copy(Data(), Path.Combine(dir, "cal.ddx"));
            Assert.Equal("1", Api().DDXFile2mScript(dir + "\\cal.ddx", "", false, false, false, false, true)[1]);
            string dcm = dir + "\\cal.dcm", verbose = Path.Combine(dir, "Verbose_cal.m");
            Assert.Contains("map.Fuel.value = [1  3  5;2  4  9];", File.ReadAllText(verbose));   // a row for each LoadAxis point
            // A second row is spliced into the exported Torque curve, so the DCM side has to split
            // it into Torque[0] and Torque[1], both on SpeedAxis.
            File.WriteAllText(verbose, File.ReadAllText(verbose).Replace("curve.Torque.value = [100  250.5  180];", "curve.Torque.value = [100  250.5  180;1  2  3];"));

            // With the fifth flag clear, Verbose_cal.m is read and cal.dcm is written, and the
            // answer carries the .dcm path.
            string[] result = Api().InitFileHandling(dcm, "", false, false, false, false);

            Assert.Equal(new[] { dcm, "1" }, result);
            // The written file is read back by a separate DCMReader logging to read.log; the using
            // block closes that writer once Read returns.
            var reader = new DCMReader.DCMReader();
            using (var log = new StreamWriter(Path.Combine(dir, "read.log")))
            {
                reader.LogStreamer = log;
                Assert.True(reader.Read(dcm));
            }
            // the constant, the variable, the conversion and the datatype have no DCM form
            Assert.Equal(new[] { "AXIS_PTS LoadAxis 10 90 |", "AXIS_PTS SpeedAxis 0 2000 6000 |", "VALUE Gain 1.5 |", "CURVE Torque[0] 100 250.5 180 | SpeedAxis",
                "CURVE Torque[1] 1 2 3 | SpeedAxis", "MAP Fuel 1 3 5 2 4 9 | SpeedAxis.LoadAxis" },
                reader.DataObjectCollection.Select(d => (d.Category + " " + d.Name + " " + string.Join(" ", d.PhysValues) + " | "
                    + string.Join(",", d.NamesComAxes)).Replace(',', '.').Trim()));
        }

        /// <summary>
        /// CallerFilePath is filled in at compile time with this source file's path, so the data
        /// folder is found next to the sources.
        /// </summary>
        private static string Data([CallerFilePath] string source = "") => Path.Combine(Path.GetDirectoryName(source), "data", "DDXMScriptScriptJobs.ddx");

        [Fact]
        public void MissingInputsGiveTheCodesErrorAnswers()
        {
            string dcm = Path.Combine(dir, "none.dcm");
            // Neither none.dcm nor Verbose_none.m exists, so the clear-flag direction answers with
            // an empty path and code '0'.
            Assert.Equal(new[] { "", "0" }, Api().InitFileHandling(dcm, "", false, false, false, false));
            Assert.Contains("Verbose_none.m", File.ReadAllText(Path.Combine(dir, "Verbose_none.log")));
            // a DCM file the reader cannot read: the empty script is written, done with errors
            Assert.Equal(new[] { Path.Combine(dir, "none.m"), "2" }, Api().InitFileHandling(dcm, "p.", false, false, true, false));
        }

        [Fact]
        public void OverhaulEmptyDDXRefreshesAChangedCopyAndLeavesAnUnchangedOne()
        {
            // The test rewrites the empty.ddx in the Offline folder beside the assembly, so its
            // bytes are saved here and written back in the finally block.
            string empty = Path.Combine(Path.GetDirectoryName(typeof(DDXMScript).Assembly.Location), "Offline", "empty.ddx");
            Assert.True(File.Exists(empty), empty);
            byte[] shipped = File.ReadAllBytes(empty);
            string predefs = Path.Combine(dir, "install", "Offline", "Predefs.reduced.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(predefs));
            File.WriteAllText(predefs, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<DDX Version=\"1.52\"><SHORT-NAME>Predefs 1</SHORT-NAME></DDX>\r\n");
            // The overhaul finds the installation through the InstallDirectory value under this
            // machine-wide key; the old value is kept for restoring.
            RegistryKey paths = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValreRex!\\ADD\\Paths");
            object before = paths.GetValue("InstallDirectory");
            paths.SetValue("InstallDirectory", Path.Combine(dir, "install"));
            try
            {
                // Four calls follow. The changed copy answers '1'. The same state again answers
                // '0' with no write. A newer Predefs.reduced.xml answers '1', and so does a local
                // edit, which is overwritten.
                string[] first = Api().overhaulEmptyDDX();          // the shipped copy carries no CRC: counts as changed
                Assert.Equal("1", first[1]);
                Assert.Contains("Predefs 1", File.ReadAllText(empty));
                // A CRC32 comment is stamped into the refreshed copy, while the installed
                // Predefs.reduced.xml gets none.
                Assert.Contains("<!--CRC32=", File.ReadAllText(empty));
                Assert.DoesNotContain("CRC32", File.ReadAllText(predefs));   // the installation is left alone
                byte[] refreshed = File.ReadAllBytes(empty);

                string[] again = Api().overhaulEmptyDDX();
                Assert.Equal(new[] { "'empty.ddx'-Overhaul: Your local 'empty.ddx' seems to be up to date! Nothing left to do.", "0" }, again);
                Assert.Equal(refreshed, File.ReadAllBytes(empty));

                File.WriteAllText(predefs, File.ReadAllText(predefs).Replace("Predefs 1", "Predefs 2"));   // a newer installation
                Assert.Equal("1", Api().overhaulEmptyDDX()[1]);
                Assert.Contains("Predefs 2", File.ReadAllText(empty));

                File.AppendAllText(empty, "<!-- local edit -->");                                          // a locally changed copy
                Assert.Equal("1", Api().overhaulEmptyDDX()[1]);
                Assert.DoesNotContain("local edit", File.ReadAllText(empty));
            }
            finally
            {
                File.WriteAllBytes(empty, shipped);
                // A null from GetValue means the value did not exist before; DeleteValue with
                // false does not throw when the value is absent.
                if (before == null) paths.DeleteValue("InstallDirectory", false); else paths.SetValue("InstallDirectory", before);
                paths.Dispose();
            }
        }
    }
}
