/*
 * Tests the DDX file jobs of DDXMScript in a temporary folder that each test instance makes and
 * deletes, with a MatlabHosting built on that folder for the test's lifetime. Ddx and Element
 * write small DDX files by hand, and Created makes one through createEmptyDDXFile for later calls
 * to start from. The checks cover the returned flags and messages, the file text written,
 * read-only files, and the backup file that backupDDXFile makes and adaptDDXFileName moves back.
 */
using System;
using System.IO;
using System.Linq;
using ValreRex.ADD.Tools.DDXmScriptInterface;
using Xunit;

namespace Tests
{
    // The DDX file jobs of DDXMScript, called through IDDXMScript as MATLAB and examples/DDXMScriptHost call them,
    // on .ddx files made in a temporary folder. Run with MONO_IOMAP=all: the code joins paths with '\'.
    public class DDXMScriptFileJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own random folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly IDDXMScript api;
        readonly MatlabHosting hosting;

        public DDXMScriptFileJobsTests()
        {
            Directory.CreateDirectory(dir);
            hosting = new MatlabHosting(dir);
            api = new DDXMScript();
        }

        public void Dispose()
        {
            // The hosting is disposed before the folder it was given is deleted.
            hosting.Dispose();
            // Clearing the attributes first lets the recursive delete remove files that a test
            // left read-only.
            foreach (string f in Directory.GetFiles(dir)) File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(dir, true);
        }

        // A .ddx with one status predefinition and the given MO_CONTAINER / MO_PROJECT elements.
        string Ddx(string name, string model)
        {
            string path = Path.Combine(dir, name);
            // The file uses CRLF line ends and Version 1.52. Its one MO_STATUS is the MO.PRE.STA.1
            // that Element's STA refers to.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<DDX Version=\"1.52\">\r\n<SHORT-NAME>Service DDX</SHORT-NAME>\r\n" +
                "<SYSTEM ID=\"SYS1\">\r\n<SHORT-NAME>SYSTEM1</SHORT-NAME>\r\n<MODEL>\r\n<MO_PREDEFS>\r\n<MO_STATUS ID=\"MO.PRE.STA.1\"><VT>draft</VT>\r\n</MO_STATUS>\r\n</MO_PREDEFS>\r\n" +
                model + "</MODEL>\r\n</SYSTEM>\r\n</DDX>\r\n");
            return path;
        }

        /// <summary>
        /// Writes VAR after VER and REV. For example, Element("MO_PROJECT", ..., 2, 3, 4) gives VAR
        /// 2, VER 3 and REV 4, the 2.3.4 in the file name that adaptDDXFileName is expected to
        /// produce.
        /// </summary>
        static string Element(string tag, string id, string shortName, string longNames, int var, int ver, int rev) =>
            "<" + tag + " ID=\"" + id + "\">\r\n<SHORT-NAME>" + shortName + "</SHORT-NAME>\r\n" + longNames + "<STA ID-REF=\"MO.PRE.STA.1\"/>\r\n" +
            "<VER>" + ver + "</VER>\r\n<REV>" + rev + "</REV>\r\n<VAR>" + var + "</VAR>\r\n</" + tag + ">\r\n";

        // createEmptyDDXFile writes the file the other tests start from.
        string Created()
        {
            string path = Path.Combine(dir, "main.ddx");
            // An empty string back means the file was written.
            Assert.Equal("", api.createEmptyDDXFile(path, "Main"));
            return path;
        }

        [Fact]
        public void CreateEmptyDDXFileWritesOneContainer()
        {
            string path = Created();
            string xml = File.ReadAllText(path);
            Assert.Contains("<MO_CONTAINER ID=\"MO.CO.Main\">", xml);
            Assert.Contains("<LONG-NAME TI=\"oN\">Main</LONG-NAME>", xml);

            string missing = Path.Combine(dir, "nofolder", "x.ddx");
            // A folder that does not exist gives a non-empty message and no file.
            Assert.NotEqual("", api.createEmptyDDXFile(missing, "Main"));
            Assert.False(File.Exists(missing));
        }

        [Fact]
        public void ModifyDDXRenamesTheContainerOfTheEmptyTemplate()
        {
            // a copy of the shipped empty.ddx, as the README's example makes it
            string path = Path.Combine(dir, "empty.ddx");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(DDXMScript).Assembly.Location), "Offline", "empty.ddx"), path);

            // The space in "Abc 2.3.4" becomes a dot. The three numbers go to VAR, VER and REV,
            // and the part before them becomes the dN long name.
            Assert.True(api.modifyDDX(path, "Abc 2.3.4"));
            Assert.Equal("Abc.2.3.4", api.getMainObjName());
            string xml = File.ReadAllText(path);
            Assert.Contains("<MO_CONTAINER ID=\"MO.CO.Abc.2.3.4\">", xml);
            Assert.Contains("<LONG-NAME TI=\"oN\">Abc.2.3.4</LONG-NAME>", xml);
            Assert.Contains("<LONG-NAME TI=\"dN\">Abc</LONG-NAME>", xml);
            Assert.Contains("<VER>3</VER>\r\n<REV>4</REV>\r\n", xml);
            Assert.Contains("<VAR>2</VAR>", xml);

            Assert.False(api.modifyDDX(Path.Combine(dir, "missing.ddx"), "Abc 2.3.4"));
        }

        [Fact]
        public void GetMainObjNameGivesTheContainerThePreviousCallFound()
        {
            // A new DDXMScript has found no container yet, so the name stays empty until a file
            // job finds one.
            Assert.Equal("", api.getMainObjName());
            Created();
            Assert.Equal("Main", api.getMainObjName());
        }

        [Fact]
        public void GetMetaDataReadsAKey()
        {
            string path = Created();
            // The first element is "1" when the key is found and "0" otherwise. The second is the
            // value or the message.
            Assert.Equal(new[] { "1", "vitMATLABServices" }, api.getMetaData(path, "PRODUCER"));
            Assert.Equal(new[] { "0", "Can not found the key 'OWNER'." }, api.getMetaData(path, "OWNER"));
            string missing = Path.Combine(dir, "missing.ddx");
            Assert.Equal(new[] { "0", "DDX file not found at the path '" + missing + "'." }, api.getMetaData(missing, "PRODUCER"));
        }

        [Fact]
        public void SetMetaDataCreatesAndOverwritesAKeyButLeavesAReadOnlyFile()
        {
            string path = Created();
            Assert.Equal(new[] { "1", "Key 'OWNER' was created by vitAccessMetaInfo." }, api.setMetaData(path, "OWNER", "alice"));
            // Overwriting an existing key returns an empty message, unlike the first call that
            // created it.
            Assert.Equal(new[] { "1", "" }, api.setMetaData(path, "OWNER", "bob"));
            Assert.Equal(new[] { "1", "bob" }, api.getMetaData(path, "OWNER"));

            new FileInfo(path).IsReadOnly = true;
            // On a read-only file the job refuses, and the file keeps its old value.
            Assert.Equal(new[] { "0", "File is read only. Task aborted by user." }, api.setMetaData(path, "OWNER", "carol"));
            Assert.DoesNotContain("carol", File.ReadAllText(path));
        }

        [Fact]
        public void DeleteMetaDataRemovesAKeyAndKeepsTheReadOnlyFlag()
        {
            string path = Created();
            api.setMetaData(path, "OWNER", "alice");
            new FileInfo(path).IsReadOnly = true;

            Assert.True(api.deleteMetaData(path, "OWNER"));
            // deleteMetaData still changes the read-only file and sets the flag again afterwards.
            Assert.True(new FileInfo(path).IsReadOnly);
            Assert.DoesNotContain("OWNER", File.ReadAllText(path));
        }

        [Fact]
        public void BackupDDXFileCopiesTheFileBesideIt()
        {
            string path = Created();
            Assert.True(api.backupDDXFile(path));
            // The backup goes next to the file, named vitBackupFile_ followed by the file name.
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(Path.Combine(dir, "vitBackupFile_main.ddx")));
            Assert.False(api.backupDDXFile(Path.Combine(dir, "missing.ddx")));
        }

        [Fact]
        public void AdaptDDXFileNameRenamesAfterTheProjectAndMovesTheBackupBack()
        {
            string path = Ddx("work.ddx",
                Element("MO_CONTAINER", "MO.CO.Main", "Main", "<LONG-NAME TI=\"oN\">Main</LONG-NAME>\r\n", 1, 1, 0) +
                Element("MO_PROJECT", "MO.PRJ.Engine", "Engine", "<LONG-NAME TI=\"oN\">Engine</LONG-NAME>\r\n", 2, 3, 4));
            string content = File.ReadAllText(path);
            string renamed = Path.Combine(dir, "ENGINE.2.3.4.ddx");

            Assert.True(api.backupDDXFile(path));
            string[] result = api.adaptDDXFileName(path);
            // The new name is the project's short name in capitals followed by VAR.VER.REV.
            // Afterwards the renamed file and the original path both hold the old content, and the
            // backup is gone. Only the first three result elements are checked.
            Assert.Equal(new[] { "ENGINE.2.3.4", "1", renamed }, result.Take(3));
            Assert.Equal(content, File.ReadAllText(renamed));
            Assert.Equal(content, File.ReadAllText(path));
            Assert.False(File.Exists(Path.Combine(dir, "vitBackupFile_work.ddx")));

            // A file with no MO_PROJECT gives an empty name and path, and "0".
            Assert.Equal(new[] { "", "0", "", "" }, api.adaptDDXFileName(Created()));
        }
    }
}
