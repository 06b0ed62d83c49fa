using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using ValreRex.ADD.Tools.DDXmScriptInterface;
using Xunit;

namespace Tests
{
    // Alone: the tests set the process's Temp/User variables and HKLM\SOFTWARE\ValreRex!\ADD\Paths.
    [CollectionDefinition(nameof(DDXMScriptInitFileTests), DisableParallelization = true)]
    public class DDXMScriptInitFileCollection { }

    // Jobs 10 (InitFileHandling) and 11 (overhaulEmptyDDX) through IDDXMScript, hosted the way MATLAB hosts them:
    // HideMessageBoxes set, Temp/User set, paths joined with '\' (run with MONO_IOMAP=all).
    [Collection(nameof(DDXMScriptInitFileTests))]
    public class DDXMScriptInitFileTests : IDisposable
    {
        private static readonly string[] Variables = { "Temp", "TEMP", "User" };
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ddxm-init-" + Path.GetRandomFileName());
        private readonly string[] saved = Variables.Select(Environment.GetEnvironmentVariable).ToArray();

        public DDXMScriptInitFileTests()
        {
            Directory.CreateDirectory(dir);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ValreRex!\\MATLABServices"))
                key.SetValue("HideMessageBoxes", "true");
            foreach (string name in Variables)
                Environment.SetEnvironmentVariable(name, name == "User" ? "tester" : Path.Combine(dir, "temp"));   // temp\tester does not exist yet
        }

        public void Dispose()
        {
            for (int i = 0; i < Variables.Length; i++)
                Environment.SetEnvironmentVariable(Variables[i], saved[i]);
            Directory.Delete(dir, true);
        }

        private static IDDXMScript Api() => new DDXMScript();

        [Fact]
        public void DcmFileBecomesMScriptWithValuesAxesAndSuccess()
        {
            string dcm = Path.Combine(dir, "init.dcm");
            File.WriteAllText(dcm, string.Join("\r\n",
                "* written by the test", "KONSERVIERUNG_FORMAT 2.0", "",
                "FESTWERT P_Gain", "   LANGNAME \"Gain\"", "   EINHEIT_W \"-\"", "   WERT 1.5", "END",
                "FESTWERT P_Gain", "   WERT 99", "END",
                "FESTWERTEBLOCK P_Block 3", "   WERT 1 2 3", "END",
                "STUETZSTELLENVERTEILUNG AX_Speed 3", "   EINHEIT_X \"rpm\"", "   ST/X 0 1000 2000", "END",
                "KENNLINIE C_Torque_T 3", "   EINHEIT_X \"rpm\"", "   EINHEIT_W \"Nm\"", "   ST/X 0 1000 2000", "   WERT 1 2 3", "END",
                "KENNFELD M_Eff 3 2", "   ST/X 10 20 30", "   ST/Y 1", "   WERT 0.1 0.2 0.3", "   ST/Y 2", "   WERT 0.4 0.5 0.6", "END", ""));

            string[] result = Api().InitFileHandling(dcm, "p.", false, false, true, false);

            string m = Path.Combine(dir, "init.m");
            Assert.Equal(new[] { m, "1" }, result);
            string script = File.ReadAllText(m);
            Assert.Contains("varPrfx = 'p.';", script);
            foreach (string line in new[] {
                "value.P_Gain.value = 1.5;",                       // the duplicate's 99 is dropped
                "axis.AX_Speed.value = [0  1000  2000];",
                "curve.C_Torque_T.value = [1  2  3];",
                "axis.C_Torque_X.value = [0  1000  2000];",        // embedded axis of the curve
                "map.M_Eff.value = [0.1  0.2  0.3;0.4  0.5  0.6];",
                "axis.M_Eff_X.value = [10  20  30];",
                "axis.M_Eff_Y.value = [1  2];" })
                Assert.Contains("evalin('base', [varPrfx,'" + line + "']);", script);
            Assert.DoesNotContain(".value = 99", script);
            Assert.DoesNotContain("P_Block", script);
            Assert.Contains("Processing [VAL_BLK] 'P_Block'...Failed...Category not supported yet!", File.ReadAllText(Path.Combine(dir, "init.log")));
            Assert.Contains("Definition with name <P_Gain> is double", File.ReadAllText(Path.Combine(dir, "temp", "tester", "DCMREAD.log")));
        }

        [Fact]
        public void VerboseMScriptBecomesDcmFileThatReadsBack()
        {
            // Verbose_<name>.m written by hand in the form DDXFile2mScript(..., verboseM: true) gives it (genDataObjectString with
            // prefix "" and pInfo false, blocks in SortScriptFile's order): a grouped axis, a curve on it, a curve with its embedded
            // axis (<curve>_X, category 'individual'), a scalar and an array parameter.
            File.WriteAllText(Path.Combine(dir, "Verbose_cal.m"), "% FileInfo --------------------------------------------\r\n"
                + Block("value", "Parameter", "P_Arr", "[7  8  9]")
                + Block("value", "Parameter", "P_Gain", "[1.5]")
                + Block("axis", "Axis", "AX_Speed", "[0  1000  2000]", "online_reference = ''", "maxaxispoints = 3", "category = 'grouped'", "axis_type = 'x_axis'")
                + Block("axis", "Axis", "C_Loss_X", "[1  2.5  4  8]", "online_reference = ''", "maxaxispoints = 4", "category = 'individual'", "axis_type = 'x_axis'")
                + Block("curve", "Curve", "C_Loss", "[0.5  0.25  0.125  -1]", "x_axis_name = 'C_Loss_X'", "category = 'individual'")
                + Block("curve", "Curve", "C_Torque", "[1  2  3]", "x_axis_name = 'AX_Speed'", "category = 'grouped'")
                + "% -------------------- END OF FILE --------------------");
            string dcm = Path.Combine(dir, "cal.dcm");

            string[] result = Api().InitFileHandling(dcm, "", false, false, false, false);

            Assert.Equal(new[] { dcm, "1" }, result);
            var reader = new DCMReader.DCMReader();
            using (var log = new StreamWriter(Path.Combine(dir, "read.log")))
            {
                reader.LogStreamer = log;
                Assert.True(reader.Read(dcm));
            }
            Assert.Equal(new[] {
                    "AXIS_PTS AX_Speed 0 1000 2000 |", "VALUE P_Arr[0] 7 |", "VALUE P_Arr[1] 8 |", "VALUE P_Arr[2] 9 |", "VALUE P_Gain 1.5 |",
                    "CURVE C_Loss 0.5 0.25 0.125 -1 | C_Loss_X 1 2.5 4 8", "CURVE C_Torque 1 2 3 | AX_Speed" },
                reader.DataObjectCollection.Select(d => (d.Category + " " + d.Name + " " + string.Join(" ", d.PhysValues) + " | "
                    + string.Join(",", d.NamesComAxes) + string.Join(",", d.AxesList.Select(a => a.Name + " " + string.Join(" ", a.PhysValues)))).Replace(',', '.').Trim()));
        }

        private static string Block(string type, string header, string name, string value, params string[] own)
        {
            string p = type + "." + name + ".";
            var lines = new[] { "phys_min = -1000", "phys_max = 10000", "description = '" + name + " text'", "status = 'draft'", "customtags = {}",
                    "simdatatype = 'single'", "swdatatype = 'float32'" }
                .Concat(own).Concat(new[] { "value = " + value, "reference_value = " + value })
                .Concat(type == "value" ? new[] { "is_array_x = " + (value.Contains(" ") ? 1 : 0), "array_size_x = " + value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length,
                    "size_x_from_system_constant = ''", "is_array_y = 0", "array_size_y = 1", "size_y_from_system_constant = ''" } : new string[0])
                .Concat(new[] { "mem_sec = ''", "task = ''", "ignore_for_adds = 0", "adds_name = '" + name + "'", "defined_in_cnt = {'Cnt1'}",
                    "referenced_in_cnt = {}", "local_in_cnt = {}", "dcm_function = ''", "dcm_displayname = ''", "dcm_formatstring = ''" });
            return "\r\n%% BEGIN " + header + " " + name + "\r\n% Defined in\t\t: 'Cnt1'\r\n% Version.Revision\t: 1.0\r\n% Status\t\t\t: draft\r\n"
                + p + type + "_name = '" + name + "';\r\n" + string.Concat(lines.Select(l => p + l + ";\r\n")) + "% END " + header + " " + name + "\r\n";
        }

        [Fact]
        public void MissingVerboseMScriptGivesTheCodesErrorAnswer()
        {
            string dcm = Path.Combine(dir, "none.dcm");
            Assert.Equal(new[] { "", "0" }, Api().InitFileHandling(dcm, "", false, false, false, false));
            Assert.Contains("Verbose_none.m", File.ReadAllText(Path.Combine(dir, "Verbose_none.log")));
        }

        [Fact]
        public void OverhaulEmptyDDXRefreshesAChangedCopyAndLeavesAnUnchangedOne()
        {
            string empty = Path.Combine(Path.GetDirectoryName(typeof(DDXMScript).Assembly.Location), "Offline", "empty.ddx");
            Assert.True(File.Exists(empty), empty);
            byte[] shipped = File.ReadAllBytes(empty);
            string predefs = Path.Combine(dir, "install", "Offline", "Predefs.reduced.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(predefs));
            File.WriteAllText(predefs, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<DDX Version=\"1.52\"><SHORT-NAME>Predefs 1</SHORT-NAME></DDX>\r\n");
            RegistryKey paths = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValreRex!\\ADD\\Paths");
            object before = paths.GetValue("InstallDirectory");
            paths.SetValue("InstallDirectory", Path.Combine(dir, "install"));
            try
            {
                string[] first = Api().overhaulEmptyDDX();          // the shipped copy carries no CRC: counts as changed
                Assert.Equal("1", first[1]);
                Assert.Contains("Predefs 1", File.ReadAllText(empty));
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
                if (before == null) paths.DeleteValue("InstallDirectory", false); else paths.SetValue("InstallDirectory", before);
                paths.Dispose();
            }
        }
    }
}
