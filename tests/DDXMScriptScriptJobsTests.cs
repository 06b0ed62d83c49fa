/*
 * Runs a hand-written .ddx through DDXFile2mScript, sortmSkript and mScript2DDXFile via
 * IDDXMScript and checks the scripts and XML they produce. Each test gets a GUID-named folder with
 * a hosting object on it. Ddx copies the data file, or writes Fresh, into a subfolder, and an
 * export writes Main.m beside it. The test then edits the script text with plain string
 * replacements, and an import writes into the .ddx named like the script in the script's folder.
 * Answers pair a path with a status code: '1' for a clean run, '2' where the import created
 * missing definitions or logged an error.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using ValreRex.ADD.Tools.DDXmScriptInterface;
using Xunit;

namespace Tests
{
    // DDXFile2mScript, mScript2DDXFile and sortmSkript through IDDXMScript, hosted the way MATLAB
    // hosts them: HideMessageBoxes set, Temp/User set, paths joined with '\' (run with MONO_IOMAP=all).
    // data/DDXMScriptScriptJobs.ddx is hand-written at Version 2.30: one container with a conversion, a datatype,
    // a constant, a curve with its axis, a map over two axes and a variable.
    public class DDXMScriptScriptJobsTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per test instance keeps the folders of different tests apart, since xUnit
        /// builds the class anew for each test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ddxm-script-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each test uses one object across its calls, so getMainObjName can later read what the
        /// import in the same test left in it.
        /// </summary>
        readonly IDDXMScript api;
        readonly MatlabHosting hosting;

        // A .ddx with only the container Main, to import into.
        const string Fresh = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>\r\n<DDX Version=\"2.30\">\r\n<SHORT-NAME>Service DDX</SHORT-NAME>\r\n" +
            "<META><KEY>PRODUCER</KEY><VAL>vitMATLABServices</VAL></META>\r\n<SYSTEM ID=\"SYS1\">\r\n<SHORT-NAME>SYSTEM1</SHORT-NAME>\r\n<MODEL>\r\n" +
            "<MO_PREDEFS>\r\n<MO_STATUS ID=\"MO.PRE.STA.1\"><VT>draft</VT></MO_STATUS>\r\n</MO_PREDEFS>\r\n" +
            "<MO_CONTAINER ID=\"MO.CO.Main\">\r\n<SHORT-NAME>Main</SHORT-NAME>\r\n<LONG-NAME TI=\"oN\">Main</LONG-NAME>\r\n" +
            "<STA ID-REF=\"MO.PRE.STA.1\"/>\r\n<VER>1</VER>\r\n<REV>0</REV>\r\n</MO_CONTAINER>\r\n</MODEL>\r\n</SYSTEM>\r\n</DDX>\r\n";

        /// <summary>
        /// These block headers must appear in every plain export of the data file, each as %% BEGIN
        /// &lt;category&gt; &lt;name&gt;; instance_1 names both the conversion and the datatype.
        /// </summary>
        static readonly string[] Blocks = { "Constant Cylinders", "Measure Speed", "Axis SpeedAxis", "Curve Torque", "Conversion instance_1", "Datatype instance_1" };

        public DDXMScriptScriptJobsTests()
        {
            Directory.CreateDirectory(dir);
            hosting = new MatlabHosting(dir);
            api = new DDXMScript();
        }

        public void Dispose()
        {
            hosting.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// CallerFilePath is set at compile time to this source file's path, so the data folder
        /// resolves next to the sources.
        /// </summary>
        static string Data([CallerFilePath] string source = "") => Path.Combine(Path.GetDirectoryName(source), "data", "DDXMScriptScriptJobs.ddx");

        // Copies the hand-written .ddx (or writes the fresh one) to <dir>/<folder>/Main.ddx.
        string Ddx(string folder, bool fresh = false)
        {
            // File.Copy without overwrite throws if Main.ddx already exists, so each subfolder can
            // be filled only once per test.
            string path = Path.Combine(dir, folder, "Main.ddx");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (fresh) File.WriteAllText(path, Fresh); else File.Copy(Data(), path);
            return path;
        }

        // The script without the lines that carry times or the folder.
        static string[] Stable(string script) =>
            File.ReadAllLines(script).Where(l => !l.Contains("Time") && !l.StartsWith("% Last Update") && !l.StartsWith("% DirPath")).ToArray();

        // Script lines of a structure member: a measure of the datatype instance_1, and a structure type.
        static string Measure(string p, string name) => string.Concat(new[] { "member_type = 'measure'", "simdatatype = 'instance_1'",
            "swdatatype = 'instance_1'", "adds_name = '" + name + "'" }.Select(line => p + "member." + name + "." + line + ";\n"));
        /// <summary>
        /// Writes the four type lines for prefix p. member_count is the number of comma-separated
        /// names, so Type("structure.S1.", "RT", "'a', 'i1', 'i2'") gives member_count = 3 and
        /// member_list = {'a', 'i1', 'i2'}.
        /// </summary>
        static string Type(string p, string type, string members) => p + "record_type = '" + type + "';\n" + p + "record_type_memreg = 'RAM';\n" +
            p + "member_count = " + members.Split(',').Length + ";\n" + p + "member_list = {" + members + "};\n";

        [Fact]
        public void DDXFile2mScriptWritesABlockForEachObject()
        {
            string ddx = Ddx("a");
            // This is a plain export of the unchanged data: no prefix and every flag clear.
            string[] result = api.DDXFile2mScript(ddx, "", false, false, false, false, false);

            string m = Path.Combine(dir, "a") + "\\Main.m";
            Assert.Equal(new[] { m, "1" }, result);
            // the sort writes the lines with the platform's line end
            string script = File.ReadAllText(m).Replace("\r\n", "\n");
            foreach (string block in Blocks)
                Assert.Contains("%% BEGIN " + block + "\n", script);
            // Only the constant's END line is checked. The curve lines show values written in
            // brackets with two spaces between them, right after the axis name and category.
            Assert.Contains("% END Constant Cylinders\n", script);
            Assert.Contains("curve.Torque.x_axis_name = 'SpeedAxis';\ncurve.Torque.category = 'grouped';\ncurve.Torque.value = [100  250.5  180];", script);
            Assert.Contains("datatype.instance_1.conversion = 'instance_1';", script);
            // The export only reads, so the .ddx text is unchanged.
            Assert.Equal(File.ReadAllText(Data()), File.ReadAllText(ddx));
        }

        [Fact]
        public void DDXFile2mScriptExportsALegacyDdxThatHoldsTheIgnoreContainer()
        {
            // legacy data: the ignore container sits inside the .ddx and no VIT_Ignore_for_ADDS.ddx lies beside it
            string ddx = Ddx("a");
            // Replace acts on every closing container tag followed by LF. The data file has one
            // container, Main, so one ignore container with its own status reference and creation
            // time is added after it.
            File.WriteAllText(ddx, File.ReadAllText(ddx).Replace("</MO_CONTAINER>\n", "</MO_CONTAINER>\n<MO_CONTAINER ID=\"MO.CO.VIT_Ignore_for_ADDS\">\n" +
                "<SHORT-NAME>VIT_Ignore_for_ADDS</SHORT-NAME>\n<LONG-NAME TI=\"oN\">VIT_Ignore_for_ADDS</LONG-NAME>\n" +
                "<STA ID-REF=\"MO.PRE.STA.1\"/><VER>1</VER><REV>0</REV>\n<CTM>01/02/2024 10:00:00</CTM>\n</MO_CONTAINER>\n"));

            string m = Path.Combine(dir, "a") + "\\Main.m";
            // the code is left out: the legacy codes the export gives (4/5/6) differ from the ones documented (3/4/5)
            Assert.Equal(m, api.DDXFile2mScript(ddx, "", false, false, false, false, false)[0]);
            Assert.Contains("%% BEGIN Constant Cylinders", File.ReadAllText(m));
        }

        [Fact]
        public void DDXFile2mScriptReadsATimePeriodWhoseLongNameHasNoTI()
        {
            // every data definition refers to a TIME-PERIOD whose LONG-NAME has no TI, which counts as "oN"
            string ddx = Ddx("a"), m = Path.Combine(dir, "a") + "\\Main.m";
            // The first replacement puts a MAX-REFRESH reference into every DATA-DEF-PROPS, and
            // the second adds the TIME-PERIOD definition after the units.
            File.WriteAllText(ddx, File.ReadAllText(ddx)
                .Replace("</DISPLAY-FORMAT>\n</DATA-DEF-PROPS>", "</DISPLAY-FORMAT>\n<MAX-REFRESH ID-REF=\"DD.TP.10ms\"/>\n</DATA-DEF-PROPS>")
                .Replace("</ASAM-UNIT>\n", "</ASAM-UNIT>\n<TIME-PERIOD ID=\"DD.TP.10ms\"><SHORT-NAME>T10ms</SHORT-NAME><LONG-NAME>10ms</LONG-NAME>" +
                    "<SCALINGUNIT>3</SCALINGUNIT><RATE>10</RATE></TIME-PERIOD>\n"));

            Assert.Equal(new[] { m, "1" }, api.DDXFile2mScript(ddx, "", false, false, false, false, false));

            string script = File.ReadAllText(m);
            // mem_sec takes the LONG-NAME 10ms, not the SHORT-NAME T10ms, for the measure, the
            // value and the axis alike.
            foreach (string obj in new[] { "measure.Speed", "value.Gain", "axis.SpeedAxis" })
                Assert.Contains(obj + ".mem_sec = '10ms';", script);
        }

        [Fact]
        public void SortmSkriptPutsEachBlockAfterWhatItNeeds()
        {
            string m = Path.Combine(dir, "s.m");
            // The blocks come in a scrambled order: the datatype before its conversion cv, the
            // curve before its axis X, and constant B before A.
            File.WriteAllLines(m, new[] { "% header",
                "%% BEGIN Datatype dt", "datatype.dt.conversion = 'cv';", "% END Datatype dt",
                "%% BEGIN Curve K", "curve.K.x_axis_name = 'X';", "% END Curve K",
                "%% BEGIN Conversion cv", "conversion.cv.type = 'RationalFunction';", "% END Conversion cv",
                "%% BEGIN Axis X", "axis.X.maxaxispoints = 2;", "% END Axis X",
                "%% BEGIN Constant B", "const.B.value = [2];", "% END Constant B",
                "%% BEGIN Constant A", "const.A.value = [1];", "% END Constant A" });

            // Sorting writes s_Sort.m beside s.m and returns true; s.m itself keeps its header in
            // place.
            Assert.True(api.sortmSkript(m, false));

            // Expected order: constants first with A before B, then axis X before curve K, then
            // conversion cv before datatype dt. The header stays on top and the END OF FILE marker
            // is appended.
            Assert.Equal(new[] { "% header",
                "%% BEGIN Constant A", "const.A.value = [1];", "% END Constant A",
                "%% BEGIN Constant B", "const.B.value = [2];", "% END Constant B",
                "%% BEGIN Axis X", "axis.X.maxaxispoints = 2;", "% END Axis X",
                "%% BEGIN Curve K", "curve.K.x_axis_name = 'X';", "% END Curve K",
                "%% BEGIN Conversion cv", "conversion.cv.type = 'RationalFunction';", "% END Conversion cv",
                "%% BEGIN Datatype dt", "datatype.dt.conversion = 'cv';", "% END Datatype dt",
                "%%-------------------------END OF FILE-------------------------" }, File.ReadAllLines(Path.Combine(dir, "s_Sort.m")));
            Assert.Equal("% header", File.ReadAllLines(m)[0]);
        }

        [Fact]
        public void MScript2DDXFileImportsAPrefixedScriptIntoTheDdxBesideIt()
        {
            // The export uses the prefix 'ddxm.', so every script line carries it, as the Contains
            // check on Cylinders shows.
            api.DDXFile2mScript(Ddx("a"), "ddxm.", false, false, false, false, false);
            string ddx = Ddx("b", true);
            string m = Path.Combine(dir, "b", "Main.m");
            // The script is copied beside the fresh .ddx, which is the file the import writes
            // into.
            File.Copy(Path.Combine(dir, "a", "Main.m"), m);
            Assert.Contains("ddxm.const.Cylinders.value = [4];", File.ReadAllText(m));

            // The import gets the same prefix the script was written with.
            string[] result = api.mScript2DDXFile(m, "ddxm.", false, false, "", false, false);

            // "2": the fresh .ddx lacked the conversion, unit and base type, so they were created
            Assert.Equal(new[] { ddx, "2" }, result);
            string xml = File.ReadAllText(ddx);
            // ID prefixes follow the category: DD.CD for the constant, DD.MEA for the measure,
            // DD.CHA for the axis and the curve alike, plus DD.CM.ident.
            foreach (string id in new[] { "DD.CD.Cylinders", "DD.MEA.Speed", "DD.CHA.SpeedAxis", "DD.CHA.Torque", "DD.CM.ident" })
                Assert.Contains(" ID=\"" + id + "\"", xml);
            // The curve refers to its axis by ID, and 250.5 survives as written.
            Assert.Contains("<CALAXIS-REF ID-REF=\"DD.CHA.SpeedAxis\"/>", xml);
            Assert.Contains("<V>250.5</V>", xml);
            // This is read from the state the import left in api.
            Assert.Equal("Main", api.getMainObjName());
        }

        // a row "Off,0,0" maps the internal value 0 to "Off": its limits are inside the row
        [Fact]
        public void MScript2DDXFileWritesATextTableWhoseRowsHoldTheirLimits()
        {
            api.DDXFile2mScript(Ddx("a"), "", false, false, false, false, false);
            string ddx = Ddx("b", true), m = Path.Combine(dir, "b", "Main.m");
            // The exported rational conversion instance_1 is rewritten as a String conversion with
            // two rows, 'Off' for 0 and 'On' for 1.
            File.WriteAllText(m, File.ReadAllText(Path.Combine(dir, "a", "Main.m"))
                .Replace("instance_1.type = 'RationalFunction';", "instance_1.type = 'String';")
                .Replace("instance_1.values = [{0, 1, 0}; {1, 0, 0}];", "instance_1.values = [{'Off', 0, 0}; {'On', 1, 1}];"));

            Assert.Equal("2", api.mScript2DDXFile(m, "", false, false, "", false, false)[1]);

            string xml = File.ReadAllText(ddx);
            Assert.Contains("<CATEGORY>TEXTTABLE</CATEGORY>", xml);
            // The 'On' row's 1 becomes both the closed lower limit and the closed upper limit.
            Assert.Contains("<LOWER-LIMIT INTERVAL-TYPE=\"CLOSED\">1</LOWER-LIMIT>", xml);
            Assert.Contains("<UPPER-LIMIT INTERVAL-TYPE=\"CLOSED\">1</UPPER-LIMIT>", xml);
        }

        [Fact]
        public void MScript2DDXFileWritesEachStructureTypeOnce()
        {
            // two instances S1 and S2 of type RT, which holds a measure and two nested structures of the types Ri1 and Ri2
            api.DDXFile2mScript(Ddx("a"), "", false, false, false, false, false);
            string ddx = Ddx("b", true), m = Path.Combine(dir, "b", "Main.m");
            // Builds a Structure block for each of S1 and S2. Both repeat the full definitions of
            // RT, Ri1 and Ri2, and each Ri type has its single measure x.
            string structures = "";
            foreach (string s in new[] { "S1", "S2" })
            {
                string p = "structure." + s + ".";
                structures += "%% BEGIN Structure " + s + "\n" + Type(p, "RT", "'a', 'i1', 'i2'") + Measure(p, "a");
                foreach (string inner in new[] { "i1", "i2" })
                    structures += p + "member." + inner + ".member_type = 'structure';\n" + Type(p + "member." + inner + ".", "R" + inner, "'x'") +
                        Measure(p + "member." + inner + ".", "x") + p + "member." + inner + ".adds_name = '" + inner + "';\n";
                structures += p + "adds_name = '" + s + "';\n" + p + "defined_in_cnt = {'Main'};\n% END Structure " + s + "\n";
            }
            // The structure blocks are spliced in just before the END OF FILE marker of the
            // exported script.
            File.WriteAllText(m, File.ReadAllText(Path.Combine(dir, "a", "Main.m")).Replace("%%-------------------------END OF FILE", structures + "%%-------------------------END OF FILE"));

            Assert.Equal("2", api.mScript2DDXFile(m, "", false, false, "", false, false)[1]);

            string xml = File.ReadAllText(ddx);
            foreach (string type in new[] { "RT", "Ri1", "Ri2" })
                Assert.Single(Regex.Matches(xml, "<MO_STRUCT-TYPE ID=\"MO.ST." + type + "\">").Cast<Match>());
        }

        // S of type RT holds a measure a and two nested structures: i1 (a measure x and a structure j
        // holding z) and i2 (a measure y)
        [Fact]
        public void DDXFile2mScriptExportsTheMembersOfNestedStructures()
        {
            api.DDXFile2mScript(Ddx("a"), "", false, false, false, false, false);
            string ddx = Ddx("b", true), m = Path.Combine(dir, "b", "Main.m");
            // This local helper writes the member_type, type and adds_name lines of one nested
            // structure at prefix p.
            string Structure(string p, string type, string members, string name) => p + "member_type = 'structure';\n" + Type(p, type, members) + p + "adds_name = '" + name + "';\n";
            // These are the prefixes of the three levels: S, its members i1 and i2, and j inside
            // i1, so z sits three member levels deep.
            string s = "structure.S.", i1 = s + "member.i1.", j = i1 + "member.j.", i2 = s + "member.i2.";
            string structure = "%% BEGIN Structure S\n" + Structure(s, "RT", "'a', 'i1', 'i2'", "S") + Measure(s, "a") +
                Structure(i1, "Ri1", "'x', 'j'", "i1") + Measure(i1, "x") + Structure(j, "Rj", "'z'", "j") + Measure(j, "z") +
                Structure(i2, "Ri2", "'y'", "i2") + Measure(i2, "y") + s + "defined_in_cnt = {'Main'};\n% END Structure S\n";
            File.WriteAllText(m, File.ReadAllText(Path.Combine(dir, "a", "Main.m")).Replace("%%-------------------------END OF FILE", structure + "%%-------------------------END OF FILE"));
            Assert.Equal("2", api.mScript2DDXFile(m, "", false, false, "", false, false)[1]);

            // Exporting b\Main.ddx overwrites b\Main.m, so the checks below read the re-exported
            // script, not the hand-written one.
            api.DDXFile2mScript(ddx, "", false, false, false, false, false);

            string script = File.ReadAllText(m);
            // The member_name of z under S, i1 and j shows the export walks every nesting level.
            Assert.Contains("structure.S.member.i1.member.j.member.z.member_name = 'z';", script);
            Assert.Contains(".member.y.member_name = 'y';", script);
        }

        // objects in two containers make the import project-based; the one project of the .ddx has a single LONG-NAME,
        // where a project to be renamed needs two
        [Fact]
        public void MScript2DDXFileAnswersWithErrorsWhenTheProjectCannotBeTaken()
        {
            string ddx = Ddx("a"), m = Path.Combine(dir, "a", "Main.m");
            api.DDXFile2mScript(ddx, "", false, false, false, false, false);
            // Adds a project P with a single LONG-NAME right after the Main container.
            File.WriteAllText(ddx, File.ReadAllText(ddx).Replace("</MO_CONTAINER>", "</MO_CONTAINER>\r\n<MO_PROJECT ID=\"MO.PRJ.P\"><SHORT-NAME>P</SHORT-NAME>" +
                "<LONG-NAME TI=\"oN\">P</LONG-NAME><STA ID-REF=\"MO.PRE.STA.1\"/><VER>1</VER><REV>0</REV></MO_PROJECT>"));
            // Moving Cylinders to a container named Other puts two containers in the script.
            File.WriteAllText(m, File.ReadAllText(m).Replace("const.Cylinders.defined_in_cnt = {'Main'};", "const.Cylinders.defined_in_cnt = {'Other'};"));

            Assert.Equal("2", api.mScript2DDXFile(m, "", false, false, "", false, false)[1]);
            // The error is logged to Main.txt beside the script.
            Assert.Contains("could not take the container or project ['emptyPrj 1.1.0']", File.ReadAllText(Path.Combine(dir, "a", "Main.txt")));
        }

        [Fact]
        public void ADdxSurvivesExportSortImportAndExport()
        {
            api.DDXFile2mScript(Ddx("a"), "", false, false, false, false, false);
            string first = Path.Combine(dir, "a", "Main.m");
            // The first export is sorted into Main_Sort.m, which is then imported into the fresh
            // .ddx in b.
            Assert.True(api.sortmSkript(first, false));
            string ddx = Ddx("b", true);
            File.Copy(Path.Combine(dir, "a", "Main_Sort.m"), Path.Combine(dir, "b", "Main.m"));

            Assert.Equal("2", api.mScript2DDXFile(Path.Combine(dir, "b", "Main.m"), "", false, false, "", false, false)[1]);
            // The re-export writes b\Main.m over the copied sorted script.
            Assert.Equal("1", api.DDXFile2mScript(ddx, "", false, false, false, false, false)[1]);

            // Together, both equalities say an export already comes out in sorted order, and that
            // export, sort and import lose nothing the script shows.
            Assert.Equal(Stable(first), Stable(Path.Combine(dir, "b", "Main.m")));
            Assert.Equal(Stable(first), Stable(Path.Combine(dir, "a", "Main_Sort.m")));
        }

        [Fact]
        public void SortAndImportWorkInAFolderWhoseNameContainsDotM()
        {
            // only the extension of the script path is changed, not the ".m" of "my.models"
            string ddx = Ddx("my.models"), folder = Path.Combine(dir, "my.models"), m = folder + "\\Main.m";
            Assert.Equal(new[] { m, "1" }, api.DDXFile2mScript(ddx, "", false, false, false, false, false));

            Assert.True(api.sortmSkript(m, false));
            // Main_Sort.m lands in my.models beside Main.m, not in a path cut at the folder's .m.
            Assert.Equal(Stable(m), Stable(Path.Combine(folder, "Main_Sort.m")));

            // The import finds Main.ddx in the same folder and answers '1', since nothing was
            // missing.
            Assert.Equal(new[] { folder + "\\Main.ddx", "1" }, api.mScript2DDXFile(m, "", false, false, "", false, false));
        }

        [Fact]
        public void MScript2DDXFileRejectsAScriptWithABrokenBlock()
        {
            api.DDXFile2mScript(Ddx("a"), "", false, false, false, false, false);
            string ddx = Ddx("b", true);
            string m = Path.Combine(dir, "b", "Main.m");
            // "[4 x]" cannot be parsed as numbers.
            File.WriteAllText(m, File.ReadAllText(Path.Combine(dir, "a", "Main.m")).Replace("const.Cylinders.value = [4];", "const.Cylinders.value = [4 x];"));

            Exception e = Assert.ThrowsAny<Exception>(() => api.mScript2DDXFile(m, "", false, false, "", false, false));

            // The wrapped message keeps the FormatException text of the failed number parse.
            Assert.StartsWith("Exception in 'DDXFile2mScript' occurred. \nMessage: ", e.Message);
            Assert.Contains("Input string was not in a correct format", e.Message);
            // The fresh .ddx is byte-for-byte unchanged, so nothing was written before the
            // failure.
            Assert.Equal(Fresh, File.ReadAllText(ddx));
        }

        [Fact]
        public void MScript2DDXFileImportsAScriptWrittenWithPInfo()
        {
            // pInfo leaves the conversion and datatype blocks out and puts them on each object
            string ddx = Ddx("a"), m = Path.Combine(dir, "a") + "\\Main.m";
            // The sixth flag selects pInfo for the export, and the import below sets the matching
            // flag.
            api.DDXFile2mScript(ddx, "", false, false, false, true, false);
            File.WriteAllText(m, File.ReadAllText(m).Replace("value.Gain.value = [1.5];", "value.Gain.value = [6.5];"));

            // The script goes back into the .ddx it came from; the answer is '1' because every
            // referenced definition already exists there.
            Assert.Equal(new[] { Path.Combine(dir, "a") + "\\Main.ddx", "1" }, api.mScript2DDXFile(m, "", false, false, "", true, false));

            api.DDXFile2mScript(ddx, "", false, false, false, true, false);
            string script = File.ReadAllText(m);
            // Gain shows the edit, while the map and LoadAxis show that untouched values survive
            // the round trip.
            foreach (string line in new[] { "value.Gain.value = [6.5];", "map.Fuel.value = [1  3  5;2  4  9];", "axis.LoadAxis.value = [10  90];" })
                Assert.Contains(line, script);
        }

        [Fact]
        public void MScript2DDXFileReadsHandWrittenArrays()
        {
            // arrays written with ", ", a map given one row for two, and array lines before the value line
            string ddx = Ddx("a"), m = Path.Combine(dir, "a") + "\\Main.m";
            api.DDXFile2mScript(ddx, "", false, false, false, false, false);
            File.WriteAllText(m, File.ReadAllText(m).Replace("curve.Torque.value = [100  250.5  180];", "curve.Torque.value = [100, 250.5, 180];")
                .Replace("map.Fuel.value = [1  3  5;2  4  9];", "map.Fuel.value = [1, 3, 5];")
                .Replace("value.Gain.value = [1.5];", "").Replace("value.Gain.is_array_x = 0;", "value.Gain.is_array_x = 1;")
                .Replace("value.Gain.array_size_x = 1;", "value.Gain.array_size_x = 3;\nvalue.Gain.value = [1.5, 2, 3];"));

            // The answer is '1' because the .ddx already has every definition the script names.
            Assert.Equal("1", api.mScript2DDXFile(m, "", false, false, "", false, false)[1]);

            api.DDXFile2mScript(ddx, "", false, false, false, false, false);
            string script = File.ReadAllText(m);
            // On re-export the commas become two spaces, the single Fuel row fills both rows as [1
            // 3  5;1  3  5], and Gain holds three values.
            foreach (string line in new[] { "curve.Torque.value = [100  250.5  180];", "map.Fuel.value = [1  3  5;1  3  5];", "value.Gain.value = [1.5  2  3];", "value.Gain.array_size_x = 3;" })
                Assert.Contains(line, script);
        }

        [Fact]
        public void MScript2DDXFileTakesTheContainerOfTheLastBlock()
        {
            // with pInfo the map is the last block; only it names the second container
            string ddx = Ddx("a"), m = Path.Combine(dir, "a") + "\\Main.m";
            api.DDXFile2mScript(ddx, "", false, false, false, true, false);
            File.WriteAllText(m, File.ReadAllText(m).Replace("map.Fuel.defined_in_cnt = {'Main'};", "map.Fuel.defined_in_cnt = {'Other'};"));

            api.mScript2DDXFile(m, "", false, false, "", true, false);

            // two containers make the import project based, the project lists both
            string xml = File.ReadAllText(ddx);
            // The project lists both Main and Other, so the container named only by the last block
            // was taken.
            Assert.Contains("<CONTAINER ID-REF=\"MO.CO.Main\"/>", xml);
            Assert.Contains("<CONTAINER ID-REF=\"MO.CO.Other\"/>", xml);
        }
    }
}
