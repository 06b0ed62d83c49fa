/*
 * Tests the DDX version migration: version-string comparison, in-place migration of a file through
 * chained XSLT step templates named from-to.xslt, the .bak backup, rollback when a step is absent,
 * and loading through MELRELOR.DDXRoot. Each test gets its own temporary folder with a templates
 * subfolder and collects messages from the static DDXUpdate.InformationMessageOccurred event. The
 * static entry points read templates only from the folder beside the assembly, so DefaultTemplates
 * writes there for the duration of a using block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Xsl;
using ValreRex.DDX.DDXUpdate;
using Xunit;

namespace Tests
{
    // One class, so its tests run one after another: some of them use the template folder beside
    // ValreRex.DDX.DDXUpdate.dll, which the code reads by default.
    public class DDXUpdateTests : IDisposable
    {
        /// <summary>
        /// Format string whose {0} becomes the Version attribute. The backup check compares against
        /// it character for character, so it must match what WriteDdx writes exactly.
        /// </summary>
        const string OldDdx = "<DDX Version=\"{0}\"><SHORT-NAME>Sys</SHORT-NAME><OLD-NAME>Long</OLD-NAME></DDX>";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh random folder.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string _templates;
        readonly List<string> _messages = new List<string>();

        public DDXUpdateTests()
        {
            _templates = Path.Combine(_dir, "templates");
            Directory.CreateDirectory(_templates);
            // The event is static and would keep collecting across tests, so Dispose removes the
            // same handler; a new delegate from _messages.Add on the same list compares equal and
            // unsubscribes.
            DDXUpdate.InformationMessageOccurred += _messages.Add;
        }

        public void Dispose()
        {
            DDXUpdate.InformationMessageOccurred -= _messages.Add;
            Directory.Delete(_dir, true);
        }

        // A step from one version to the next as DDXUpdate reads it: the sourceversion and version
        // variables, the xmlns:xsl root attribute, and Version rewritten. It also renames OLD-NAME.
        static void WriteTemplate(string folder, string from, string to)
        {
            // The identity template copies every node and attribute. The two more specific
            // templates rewrite /DDX/@Version to $version and turn OLD-NAME into LONG-NAME, and
            // the xsl:message text is what the tests expect to see among the information messages.
            File.WriteAllText(Path.Combine(folder, from + "-" + to + ".xslt"),
                "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">\n" +
                $"  <xsl:variable name=\"sourceversion\">{from}</xsl:variable>\n" +
                $"  <xsl:variable name=\"version\">{to}</xsl:variable>\n" +
                "  <xsl:template match=\"@*|node()\"><xsl:copy><xsl:apply-templates select=\"@*|node()\"/></xsl:copy></xsl:template>\n" +
                "  <xsl:template match=\"/DDX/@Version\"><xsl:attribute name=\"Version\"><xsl:value-of select=\"$version\"/></xsl:attribute></xsl:template>\n" +
                "  <xsl:template match=\"OLD-NAME\"><xsl:message>OLD-NAME renamed</xsl:message><LONG-NAME><xsl:apply-templates/></LONG-NAME></xsl:template>\n" +
                "</xsl:stylesheet>\n");
        }

        /// <summary>
        /// Always a.ddx in the test folder, so a second call overwrites the first file.
        /// </summary>
        string WriteDdx(string version)
        {
            string path = Path.Combine(_dir, "a.ddx");
            File.WriteAllText(path, string.Format(OldDdx, version));
            return path;
        }

        /// <summary>
        /// Segments are compared as numbers: "2.9" against "2.30" gives -1 because 9 &lt; 30,
        /// though "2.9" sorts after "2.30" as text.
        /// </summary>
        [Theory]
        [InlineData("2.9", "2.30", -1)]
        [InlineData("2.30", "2.29", 1)]
        [InlineData("2.30", "2.30", 0)]
        [InlineData("2.30.5", "2.30", 0)]   // extra segments of either side are not compared
        [InlineData("2.30", "2.30.5", 0)]
        [InlineData("2..1", "2.0.1", -1)]   // an empty segment counts as lower
        [InlineData("2.0.1", "2..1", 1)]
        public void CompareVersionString(string mine, string theirs, int expected)
        {
            Assert.Equal(expected, VersionCompare.CompareVersionString(mine, theirs));
        }

        [Fact]
        public void UpdateDDXFile_MigratesWithTemplateAndKeepsBackup()
        {
            WriteTemplate(_templates, "2.29", "2.30");
            string ddx = WriteDdx("2.29");

            var update = new DDXUpdate("2.30") { TemplateLocation = _templates };
            update.UpdateDDXFile(ddx);

            var root = XDocument.Load(ddx).Root;
            Assert.Equal("2.30", (string)root.Attribute("Version"));
            Assert.Equal("Long", (string)root.Element("LONG-NAME"));
            Assert.Null(root.Element("OLD-NAME"));
            // The backup holds the file exactly as it was before migration.
            Assert.Equal(string.Format(OldDdx, "2.29"), File.ReadAllText(ddx + ".bak"));
            Assert.Contains("OLD-NAME renamed", _messages);
            Assert.Contains("Migration complete. Migrate version 2.29 to version 2.30", _messages);
        }

        [Fact]
        public void UpdateDDXFile_MissingStep_RollsBack_OrThrowsWithFailOnMissingMigration()
        {
            WriteTemplate(_templates, "2.28", "2.29");   // 2.29 -> 2.30 is missing
            string ddx = WriteDdx("2.28"), original = File.ReadAllText(ddx);

            // Without FailOnMissingMigration the call returns normally. The file stays as it was,
            // no backup is left, and only a message reports the failure.
            new DDXUpdate("2.30") { TemplateLocation = _templates }.UpdateDDXFile(ddx);
            Assert.Equal(original, File.ReadAllText(ddx));
            Assert.False(File.Exists(ddx + ".bak"));
            Assert.Contains("Migration failed. Can not migrate version 2.28 to 2.30. Missing Templates.", _messages);

            // With FailOnMissingMigration the same gap throws XsltException, and the file is still
            // left untouched with no backup.
            var strict = new DDXUpdate("2.30") { TemplateLocation = _templates, FailOnMissingMigration = true };
            var e = Assert.Throws<XsltException>(() => strict.UpdateDDXFile(ddx));
            Assert.Contains("Missing Templates", e.Message);
            Assert.Equal(original, File.ReadAllText(ddx));
            Assert.False(File.Exists(ddx + ".bak"));
        }

        [Fact]
        public void TransformDDXFile_TrueWhenMigrated_FalseWhenAlreadyAtVersion()
        {
            string ddx = WriteDdx("2.29");
            var sink = new List<string>();
            // The using removes the default template folder right after this call. The later call
            // at version 2.30 needs no template, so it runs without one.
            using (DefaultTemplates("2.29", "2.30"))
                Assert.True(DDXUpdate.TransformDDXFile(sink.Add, ddx, "2.30"));
            Assert.Contains("Migration complete. Migrate version 2.29 to version 2.30", sink);

            string migrated = File.ReadAllText(ddx);
            // Returns false and leaves the file byte for byte the same once it is already at the
            // target version.
            Assert.False(DDXUpdate.TransformDDXFile(sink.Add, ddx, "2.30"));
            Assert.Contains("File already at version 2.30. No migration needed.", sink);
            Assert.Equal(migrated, File.ReadAllText(ddx));
        }

        [Fact]
        public void TransformDDXFile_WithoutTarget_TakesDDXLowLevelVersion()
        {
            // DDXLowLevel.dll (ProductVersion 2.30.7685.33503) lies beside ValreRex.DDX.DDXUpdate.dll
            string ddx = WriteDdx("2.30");
            var sink = new List<string>();
            // An empty target makes TransformDDXFile take its version from the assembly named
            // above.
            Assert.False(DDXUpdate.TransformDDXFile(sink.Add, ddx, ""));
            Assert.Contains("File already at version 2.30. No migration needed.", sink);
        }

        [Fact]
        public void LoadFromFile_MigratesOlderDdx_OrRollsBackWithoutTemplate()
        {
            var got = new List<string>();
            Action<string> handler = got.Add;
            // The handler goes on a static event, so the finally block removes it even when an
            // assertion fails.
            MELRELOR.DDXRoot.MessageOccurred += handler;
            try
            {
                string ddx = WriteDdx("2.29");
                MELRELOR.DDX loaded;
                using (DefaultTemplates("2.29", "2.30"))
                    loaded = MELRELOR.DDXRoot.LoadFromFile(ddx);
                Assert.Equal("2.30", loaded.Version);
                Assert.Equal("Sys", loaded.SHORT_NAME.Value);
                Assert.Equal("Long", loaded.LONG_NAME.Single().Value);
                Assert.Contains("OLD-NAME renamed", got);
                Assert.Contains("Migration complete. Migrate version 2.29 to version 2.30", got);

                ddx = WriteDdx("2.29");
                string original = File.ReadAllText(ddx);
                // This call runs outside the using, so no template exists. The load still succeeds
                // at version 2.29 and the file is not rewritten.
                loaded = MELRELOR.DDXRoot.LoadFromFile(ddx);
                Assert.Equal(original, File.ReadAllText(ddx));
                Assert.Equal("2.29", loaded.Version);
                Assert.Contains("Migration failed. Can not migrate version 2.29 to 2.30. Missing Templates.", got);
            }
            finally
            {
                MELRELOR.DDXRoot.MessageOccurred -= handler;
            }
        }

        // Writes a template into <folder of ValreRex.DDX.DDXUpdate.dll>/DDXUpdate, the folder the
        // code reads when no TemplateLocation is given; disposing removes the folder again.
        static IDisposable DefaultTemplates(string from, string to)
        {
            // The folder named DDXUpdate beside ValreRex.DDX.DDXUpdate.dll.
            string folder = Path.Combine(Path.GetDirectoryName(typeof(DDXUpdate).Assembly.Location), "DDXUpdate");
            Directory.CreateDirectory(folder);
            WriteTemplate(folder, from, to);
            return new Cleanup(() => Directory.Delete(folder, true));
        }

        /// <summary>
        /// Runs the given action on Dispose, so a using block can undo what DefaultTemplates
        /// created.
        /// </summary>
        sealed class Cleanup : IDisposable
        {
            readonly Action _action;
            public Cleanup(Action action) { _action = action; }
            public void Dispose() { _action(); }
        }
    }
}
