/*
 * Loads hand-written DDX text through DDXRoot.LoadFromFile and checks the object tree it builds,
 * then feeds it broken variants and checks the XmlScanException each one raises. Load writes the
 * bytes to a temporary file and deletes it afterwards. AssertLoaded holds the checks for the good
 * file and is shared by the plain load, the load without conversion and each encoding. The error
 * theories change one piece of the Ddx text and expect an error code plus the line number the
 * message ends with.
 */
using System;
using System.IO;
using MELRELOR;
using XmlHelper;
using Encoding = System.Text.Encoding;
using Xunit;

namespace Tests
{
    // Loading through DDXRoot, which reads with XmlHelper.XmlScanner. Under Mono its kernel32
    // calls go to stubs/kernel32.
    public class DDXLoadTests
    {
        // Hand-written, at the library's version 2.30 so that LoadFromFile(path) migrates nothing.
        // Line numbers matter to the error tests: MO_VARIABLE is line 17, MO_CALAXIS line 25.
        const string Ddx =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
            "<!-- hand-written DDX for the loader tests -->\n" +
            "<DDX xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" Version=\"2.30\">\n" +
            "  <SHORT-NAME TI='t1'>Demo &amp; &lt;test&gt;</SHORT-NAME>\n" +
            "  <META><KEY>tool</KEY><VAL>Größe &#x20AC;&#8364; <![CDATA[<raw & text>]]></VAL></META>\n" +
            "  <META>\n" +
            "    <KEY>empty</KEY>\n" +
            "    <VAL></VAL>\n" +
            "  </META>\n" +
            "  <SYSTEM ID=\"SYS\">\n" +
            "    <SHORT-NAME>System</SHORT-NAME>\n" +
            "    <MODEL>\n" +
            "      <MO_PREDEFS>\n" +
            "        <MO_STATUS ID=\"ST1\"><VT>released</VT></MO_STATUS>\n" +
            "        <MO_STATUS xsi:type=\"MO_PREDEF-BASE-USER_T\" ID=\"ST2\"><VT>draft</VT></MO_STATUS>\n" +
            "      </MO_PREDEFS>\n" +
            "      <MO_VARIABLE ID=\"V1\" DDID=\"42\">\n" +
            "        <!-- a comment between children -->\n" +
            "        <STA ID-REF=\"ST1\"/>\n" +
            "        <VER>1</VER>\n" +
            "        <REV> 2 </REV>\n" +
            "        <UNKNOWN-ELEMENT kind=\"x\"><NESTED a='1'/>text<NESTED></NESTED></UNKNOWN-ELEMENT>\n" +
            "      </MO_VARIABLE>\n" +
            "      <MO_CALPRM ID=\"P1\"><STA ID-REF=\"ST1\"/><VER>3</VER><REV>4</REV></MO_CALPRM>\n" +
            "      <MO_CALAXIS ID=\"A1\"><STA ID-REF=\"ST1\"/><VER>5</VER><REV>6</REV></MO_CALAXIS>\n" +
            "      <MO_CONTAINER ID=\"C1\">\n" +
            "        <SHORT-NAME>Cont</SHORT-NAME>\n" +
            "        <STA ID-REF=\"ST2\"/>\n" +
            "        <VER>7</VER>\n" +
            "        <REV>8</REV>\n" +
            "      </MO_CONTAINER>\n" +
            "    </MODEL>\n" +
            "  </SYSTEM>\n" +
            "</DDX>\n";

        /// <summary>
        /// Writes the bytes to a new temporary .ddx and deletes it in finally, so the file goes
        /// even when loading throws. The default true takes the two-argument LoadFromFile overload.
        /// </summary>
        static DDX Load(byte[] bytes, bool bNoFileConversion = true)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ddx");
            try
            {
                File.WriteAllBytes(path, bytes);
                return bNoFileConversion ? DDXRoot.LoadFromFile(path, true) : DDXRoot.LoadFromFile(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Checks that entity and character references are resolved, CDATA is taken as raw text,
        /// the comment and the unknown element are skipped, and xsi:type picks the object type.
        /// </summary>
        static void AssertLoaded(DDX ddx)
        {
            Assert.Equal("2.30", ddx.Version);
            Assert.Equal("t1", ddx.SHORT_NAME.TI);
            Assert.Equal("Demo & <test>", ddx.SHORT_NAME.Value);
            Assert.Equal(2, ddx.META.Count);
            Assert.Equal("tool", ddx.META[0].KEY);
            // Both &#x20AC; and &#8364; give the same euro sign, and the CDATA section keeps its <
            // and & as written.
            Assert.Equal("Größe €€ <raw & text>", ddx.META[0].VAL);
            // An element with no text gives an empty string.
            Assert.Equal("", ddx.META[1].VAL);
            Assert.Equal("SYS", ddx.SYSTEM.ID);

            MODEL model = ddx.SYSTEM.MODEL;
            Assert.Equal(2, model.MO_PREDEFS.MO_STATUS.Count);
            Assert.Equal("released", model.MO_PREDEFS.MO_STATUS[0].VT);
            Assert.Equal("draft", Assert.IsType<MO_PREDEF_BASE_USER_T>(model.MO_PREDEFS.MO_STATUS[1]).VT);

            MO_VARIABLE_T variable = Assert.Single(model.MO_VARIABLE);
            // REV is written with spaces around 2 and still reads as 2. DDID comes back as a
            // ulong, 42UL.
            Assert.Equal(("V1", 42UL, "ST1", 1, 2), (variable.ID, variable.DDID, variable.STA.ID_REF, variable.VER, variable.REV));
            MO_CALPRM_T calprm = Assert.Single(model.MO_CALPRM);
            Assert.Equal(("P1", "ST1", 3, 4), (calprm.ID, calprm.STA.ID_REF, calprm.VER, calprm.REV));
            MO_CALAXIS_T axis = Assert.Single(model.MO_CALAXIS);
            Assert.Equal(("A1", "ST1", 5, 6), (axis.ID, axis.STA.ID_REF, axis.VER, axis.REV));
            MO_CONTAINER_T container = Assert.Single(model.MO_CONTAINER);
            Assert.Equal(("C1", "Cont", "ST2", 7, 8), (container.ID, container.SHORT_NAME.Value, container.STA.ID_REF, container.VER, container.REV));
        }

        [Fact]
        public void LoadFromFileReadsAHandWrittenDdx()
        {
            AssertLoaded(Load(Encoding.UTF8.GetBytes(Ddx), bNoFileConversion: false));
        }

        [Fact]
        public void LoadFromFileWithoutConversionReadsAHandWrittenDdx()
        {
            AssertLoaded(Load(Encoding.UTF8.GetBytes(Ddx)));
        }

        // The encodings XmlStreamWriter writes, with their declarations and byte-order marks,
        // and UTF-16 big-endian.
        [Theory]
        [InlineData("ISO-8859-1", 28591, "")]
        [InlineData("UTF-8", 65001, "\uFEFF")]
        [InlineData("ISO-10646-UCS-2", 1200, "\uFEFF")]
        [InlineData("UTF-16", 1201, "\uFEFF")]
        [InlineData("UTF-16", 1201, "")]
        public void LoadFromFileReadsEachEncoding(string name, int codePage, string bom)
        {
            // Only the declaration names UTF-8 in Ddx, so the replace changes just the encoding
            // name. Code page 1200 is UTF-16 little-endian and 1201 is big-endian, and the last
            // row sends big-endian UTF-16 with no byte-order mark.
            string text = bom + Ddx.Replace("UTF-8", name);
            AssertLoaded(Load(Encoding.GetEncoding(codePage).GetBytes(text)));
        }

        static XmlScanException LoadFails(byte[] bytes)
        {
            // Fails the test unless loading throws XmlScanException, and returns the exception so
            // callers can check its code and message.
            return Assert.Throws<XmlScanException>(() => Load(bytes));
        }

        // Markup errors, each with the line it is on.
        [Theory]
        [InlineData("</MO_CALAXIS>", "</MO_CALAXES>", Error.EndTagMismatch, 25)]
        [InlineData("<VER>1</VER>", "<VER>1</VERX>", Error.InvalidETagFormat, 20)]
        [InlineData("<VER>1</VER>", "<VER/>", Error.InvalidStartTagFormat, 20)]
        [InlineData("ID=\"P1\"", "ID=P1", Error.HochkommaExpected, 24)]
        [InlineData("kind=\"x\"", "kind \"x\"", Error.EqualOpExpected, 22)]
        [InlineData("a comment between", "a -- comment", Error.InvalidCommentEnd, 18)]
        [InlineData("<!-- a comment between children -->", "<!DOCTYPE x>", Error.InvalidCommentStart, 18)]
        [InlineData("MO_PREDEF-BASE-USER_T", "NO-SUCH_T", Error.TypeNotFound, 15)]
        [InlineData("<DDX ", "<DDY ", Error.InvalidInputFile, 3)]
        [InlineData("      <MO_CALPRM", "", Error.UnexpectedEndOfFile, 24)]
        public void LoadFromFileRejectsMalformedMarkup(string good, string bad, Error error, int line)
        {
            // Each good text occurs once in Ddx, so the replace breaks exactly one spot.
            string text = Ddx.Replace(good, bad);
            if (bad == "")
            {
                // cut the file at the start of the element
                text = Ddx.Substring(0, Ddx.IndexOf(good));
            }
            XmlScanException e = LoadFails(Encoding.UTF8.GetBytes(text));
            Assert.Equal(error, e.ErrorCode);
            // The message ends with the line of the fault, for example 25 for the misspelt
            // MO_CALAXIS end tag.
            Assert.EndsWith($"(Line: {line})", e.Message);
        }

        // Errors in references and values.
        [Theory]
        [InlineData("Demo &amp;", "Demo &nbsp;", Error.UnsupportedReference, 4)]
        [InlineData("Demo &amp;", "Demo &amp ", Error.InvalidReference, 4)]
        [InlineData("&#x20AC;", "&#xZZ;", Error.HexExpected, 5)]
        [InlineData("&#x20AC;", "&#x110000;", Error.InvalidHexCharRef, 5)]
        [InlineData("&#8364;", "&#;", Error.DecimalExpected, 5)]
        [InlineData("<VER>3</VER>", "<VER>three</VER>", Error.DecimalExpected, 24)]
        [InlineData("<VER>3</VER>", "<VER>2147483648</VER>", Error.Overflow, 24)]
        [InlineData("DDID=\"42\"", "DDID=\"-1\"", Error.Overflow, 17)]
        public void LoadFromFileRejectsBadReferencesAndValues(string good, string bad, Error error, int line)
        {
            // 2147483648 is one past the largest int, so VER overflows, and -1 is out of range for
            // the unsigned DDID. &#x110000; lies past the highest Unicode code point, 0x10FFFF.
            XmlScanException e = LoadFails(Encoding.UTF8.GetBytes(Ddx.Replace(good, bad)));
            Assert.Equal(error, e.ErrorCode);
            Assert.EndsWith($"(Line: {line})", e.Message);
        }

        // Encoding errors: the declaration against the byte-order mark, and bad UTF-8.
        [Fact]
        public void LoadFromFileRejectsBadEncodings()
        {
            byte[] utf8Bom = { 0xEF, 0xBB, 0xBF };
            // EBCDIC is named in the declaration and refused as an unsupported encoding.
            Assert.Equal(Error.UnsupportedCharacterEncoding, LoadFails(Encoding.ASCII.GetBytes(Ddx.Replace("UTF-8", "EBCDIC"))).ErrorCode);
            // A UTF-8 byte-order mark in front of a declaration naming ISO-8859-1 is a mismatch.
            // So is a UTF-16 little-endian mark in front of a declaration naming UTF-8.
            Assert.Equal(Error.BomEncodingMismatch, LoadFails(Concat(utf8Bom, Encoding.ASCII.GetBytes(Ddx.Replace("UTF-8", "ISO-8859-1")))).ErrorCode);
            Assert.Equal(Error.BomEncodingMismatch, LoadFails(Encoding.Unicode.GetBytes("\uFEFF" + Ddx)).ErrorCode);

            XmlScanException e = LoadFails(Encoding.UTF8.GetBytes(Ddx.Replace("System<", "Sys\uD83D\uDE00tem<")));
            Assert.Equal(Error.UnsupportedUtf8Character, e.ErrorCode);
            Assert.EndsWith("(Line: 11)", e.Message);
            byte[] bytes = Encoding.UTF8.GetBytes(Ddx.Replace("System<", "Sys~tem<"));
            // 0xFF never occurs in UTF-8, so putting it in place of the tilde makes a byte
            // sequence that is invalid rather than unsupported.
            bytes[Array.IndexOf(bytes, (byte)'~')] = 0xFF;
            Assert.Equal(Error.InvalidUtf8Character, LoadFails(bytes).ErrorCode);
            // A file with no bytes at all fails as invalid input.
            Assert.Equal(Error.InvalidInputFile, LoadFails(new byte[0]).ErrorCode);
        }

        /// <summary>
        /// Joins two byte arrays, a first and then b, into a new array.
        /// </summary>
        static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }
    }
}
