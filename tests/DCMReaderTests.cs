/*
 * Writes a small DCM file to a new temporary folder and reads it with DCMReader.DCMReader, with
 * its LogStreamer writing to a log file. It then checks the parsed data objects, their axes, the
 * function list and the log entry for a repeated name.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class DCMReaderTests
    {
        [Fact]
        public void ReadsValuesAxesUnitsDuplicatesAndFunctions()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string dcm = Path.Combine(dir, "in.dcm"), logPath = Path.Combine(dir, "read.log");
                // Two FESTWERT blocks share the name P. The 2 by 2 KENNFELD gives its Y points one
                // ST/Y line per row, each followed by that row's WERT values.
                File.WriteAllText(dcm, string.Join("\n",
                    "KONSERVIERUNG_FORMAT 2.0",
                    "FUNKTIONEN",
                    "   FKT FuncA 1.0 \"LongA\"",
                    "   FKT FuncB 2.0 LongB",
                    "   FKT FuncOnly",
                    "END",
                    "FESTWERT P",
                    "   LANGNAME \"Torque\"",
                    "   EINHEIT_W \"Nm\"",
                    "   WERT 1.5",
                    "END",
                    "KENNFELD Map_M 2 2",
                    "   EINHEIT_X \"rpm\"",
                    "   EINHEIT_Y \"%\"",
                    "   ST/X 1000 2000",
                    "   ST/Y 0",
                    "   WERT 1 2",
                    "   ST/Y 50",
                    "   WERT 3 4",
                    "END",
                    "FESTWERT P",
                    "   WERT 9",
                    "END", ""));

                var reader = new DCMReader.DCMReader();
                // The using block closes the log before the test reads the file back at the
                // duplicate check.
                using (var log = new StreamWriter(logPath))
                {
                    reader.LogStreamer = log;
                    Assert.True(reader.Read(dcm));
                }

                // Objects keep the order they appear in, and the second P adds no object.
                Assert.Equal(new[] { "P", "Map_M" }, reader.DataObjectCollection.Select(d => d.Name));
                var p = reader.DataObjectCollection[0];
                Assert.Equal(DCMReader.DataObject.ECATEGORY.VALUE, p.Category);
                // The expected text writes the 1.5 from the file with a comma.
                Assert.Equal(new[] { "1,5" }, p.PhysValues);  // the duplicate's 9 is dropped
                Assert.Equal(("Torque", "Nm"), (p.LongName, p.UnitName));
                Assert.Contains("Definition with name <P> is double", File.ReadAllText(logPath));

                var map = reader.DataObjectCollection[1];
                Assert.Equal(DCMReader.DataObject.ECATEGORY.MAP, map.Category);
                Assert.Equal(new[] { "1", "2", "3", "4" }, map.PhysValues);
                // Axis names come from the map name with _X and _Y added, and units come from
                // EINHEIT_X and EINHEIT_Y. The Y points 0 and 50 are gathered from the two ST/Y
                // lines.
                Assert.Equal(new[] { ("Map_X", "rpm", "1000 2000"), ("Map_Y", "%", "0 50") },
                    map.AxesList.Select(a => (a.Name, a.UnitName, string.Join(" ", a.PhysValues))));
                Assert.All(map.AxesList, a => Assert.Equal(DCMReader.DataObject.ECATEGORY.STD_AXIS, a.Category));

                // the last token of each FKT line keeps its last character
                Assert.Equal(new[] { ("FuncA", "1.0", "LongA"), ("FuncB", "2.0", "LongB"), ("FuncOnly", "", "") },
                    reader.Functions.Select(f => (f.Name, f.Version, f.LongName)));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
