/*
 * Checks that DDXRoot.WriteToFile produces exact bytes in three encodings, the same for a file and
 * a stream, and that a hand-written DDX survives load, write and load with equal object trees and
 * identical bytes. Further tests check that a surrogate pair, an empty ASAM_SDGS wrapper and a
 * base type with both sizes load back equal, and that a failure to open the output throws with the
 * path in its message. MakeDdx and Body are a fixed model and its expected text. Each test works
 * under a random temporary name that its finally block deletes, and AssertSame compares loaded
 * trees by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using MELRELOR;
using Xunit;
using XEncoding = XmlHelper.Encoding;

namespace Tests
{
    // Saving through DDXRoot. Under Mono the writer's kernel32 calls go to stubs/kernel32.
    public class DDXSaveTests
    {
        /// <summary>
        /// Builds a new model on each call, so a test can change it, as the surrogate test does
        /// with LONG_NAME[0], without touching other tests. The text holds characters that need
        /// escaping (&lt;, &gt;, &amp;, ") and non-ASCII ones (ö, ß, €). DDID 12345678901 is above
        /// the 32-bit limit of 4294967295, so it checks that 64-bit values are written.
        /// </summary>
        static DDX MakeDdx() => new DDX
        {
            Version = "2.30",
            SHORT_NAME = new SHORT_NAME { Value = "Demo" },
            LONG_NAME = new List<LONG_NAME>
            {
                new LONG_NAME { TI = "en", Value = "Demo <system> & \"quotes\"" },
                new LONG_NAME { TI = "de", Value = "Größe €" },
            },
            SYSTEM = new SYSTEM_T
            {
                ID = "SYS_1",
                SHORT_NAME = new SHORT_NAME { Value = "Sys" },
                MODEL = new MODEL { MO_UNIT = new List<MO_UNIT_T> { new MO_UNIT_T { ID = "MOU_1", SHORT_NAME = "rpm", DDID = 12345678901UL, DDIDSpecified = true } } },
            },
        };

        /// <summary>
        /// Expected writer output after the XML declaration: CRLF line ends, no indentation, DDID
        /// before ID on MO_UNIT, and quotes and angle brackets in text written as entities, while
        /// non-ASCII characters stay literal.
        /// </summary>
        const string Body =
            "<DDX xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"DDX2.30.xsd\" Version=\"2.30\">\r\n" +
            "<SHORT-NAME>Demo</SHORT-NAME>\r\n" +
            "<LONG-NAME TI=\"en\">Demo &lt;system&gt; &amp; &quot;quotes&quot;</LONG-NAME>\r\n" +
            "<LONG-NAME TI=\"de\">Größe €</LONG-NAME>\r\n" +
            "<SYSTEM ID=\"SYS_1\">\r\n" +
            "<SHORT-NAME>Sys</SHORT-NAME>\r\n" +
            "<MODEL>\r\n" +
            "<MO_UNIT DDID=\"12345678901\" ID=\"MOU_1\">\r\n" +
            "<SHORT-NAME>rpm</SHORT-NAME>\r\n" +
            "</MO_UNIT>\r\n" +
            "</MODEL>\r\n" +
            "</SYSTEM>\r\n" +
            "</DDX>\r\n";

        /// <summary>
        /// Each row gives the name the declaration must carry and the code page used to decode the
        /// written bytes back to a string.
        /// </summary>
        [Theory]
        [InlineData(XEncoding.Latin1, "ISO-8859-1", 28591)]
        [InlineData(XEncoding.Utf8, "UTF-8", 65001)]
        [InlineData(XEncoding.Unicode, "ISO-10646-UCS-2", 1200)]
        public void WriteToFileWritesEachEncodingToAFileAndToAStream(XEncoding encoding, string name, int codePage)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ddx");
            try
            {
                DDXRoot.WriteToFile(MakeDdx(), path, encoding);
                byte[] file = File.ReadAllBytes(path);

                // € (U+20AC) has no Latin-1 byte, so the Latin-1 file must carry it as a character
                // reference; ö and ß fit in Latin-1 and stay as they are.
                string body = encoding == XEncoding.Latin1 ? Body.Replace("€", "&#x20ac;") : Body;
                // Encoding.GetString does not strip a byte order mark, so the mark shows up as
                // U+FEFF in the decoded text. Expecting it only for Unicode means the UTF-8 and
                // Latin-1 files must start with no mark.
                string expected = (encoding == XEncoding.Unicode ? "\uFEFF" : "")
                    + "<?xml version=\"1.0\" encoding=\"" + name + "\"?>\r\n" + body;
                Assert.Equal(expected, System.Text.Encoding.GetEncoding(codePage).GetString(file));

                var stream = new MemoryStream();
                // The stream overload must give exactly the bytes of the file overload.
                DDXRoot.WriteToFile(MakeDdx(), stream, encoding);
                Assert.Equal(file, stream.ToArray());
            }
            finally
            {
                File.Delete(path);
            }
        }

        // Written by hand: indented, LF line ends, attributes in another order than the writer's.
        const string HandMade =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
            "<DDX Version=\"2.30\" xsi:noNamespaceSchemaLocation=\"DDX2.30.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\n" +
            "  <SHORT-NAME>Engine</SHORT-NAME>\n" +
            "  <LONG-NAME TI=\"en\">Engine &lt;demo&gt; &amp; more</LONG-NAME>\n" +
            "  <LONG-NAME TI=\"de\">Motorgröße €</LONG-NAME>\n" +
            "  <DESC>made by hand</DESC>\n" +
            "  <SYSTEM ID=\"SYS_1\">\n" +
            "    <SHORT-NAME>EngSys</SHORT-NAME>\n" +
            "    <MODEL>\n" +
            "      <MO_VARIABLE ID=\"MOV_1\">\n" +
            "        <STA ID-REF=\"STA_OK\"/>\n" +
            "        <VER>2</VER>\n" +
            "        <REV>7</REV>\n" +
            "        <CTM>2024-01-02T03:04:05</CTM>\n" +
            "        <SW-DATATYPE>\n" +
            "          <CONVERSION ID-REF=\"MOC_1\"/>\n" +
            "          <BASE-TYPE ID-REF=\"UWORD\"/>\n" +
            "          <UNIT ID-REF=\"MOU_1\" />\n" +
            "        </SW-DATATYPE>\n" +
            "        <BIT-POSITION>3</BIT-POSITION>\n" +
            "        <TRIPLE-SECURED>true</TRIPLE-SECURED>\n" +
            "        <INVALID-VALUE>-1.5</INVALID-VALUE>\n" +
            "        <PROVIDING-INFO>a</PROVIDING-INFO>\n" +
            "        <PROVIDING-INFO>b</PROVIDING-INFO>\n" +
            "      </MO_VARIABLE>\n" +
            "      <MO_UNIT ID=\"MOU_1\" DDID=\"12345678901\">\n" +
            "        <SHORT-NAME>rpm</SHORT-NAME>\n" +
            "        <CTM>2024-01-02T03:04:05</CTM>\n" +
            "      </MO_UNIT>\n" +
            "    </MODEL>\n" +
            "    <SW>\n" +
            "      <SW_VARIABLE ID=\"SWV_1\">\n" +
            "        <SHORT-NAME>nEng</SHORT-NAME>\n" +
            "        <LONG-NAME>engine speed</LONG-NAME>\n" +
            "        <MC-NAME>nEng_mc</MC-NAME>\n" +
            "        <DEF-FILE>eng.c</DEF-FILE>\n" +
            "        <DATATYPE-REF ID-REF=\"SWT_1\"/>\n" +
            "      </SW_VARIABLE>\n" +
            "    </SW>\n" +
            "    <DATA-DICTIONARY>\n" +
            "      <PHYSICAL-DIMENSION ID=\"PD_1\">\n" +
            "        <SHORT-NAME>speed</SHORT-NAME>\n" +
            "        <LENGTH-EXP>1</LENGTH-EXP>\n" +
            "        <TIME-EXP>-1</TIME-EXP>\n" +
            "      </PHYSICAL-DIMENSION>\n" +
            "    </DATA-DICTIONARY>\n" +
            "  </SYSTEM>\n" +
            "</DDX>\n";

        [Theory]
        [InlineData(XEncoding.Latin1)]
        [InlineData(XEncoding.Utf8)]
        [InlineData(XEncoding.Unicode)]
        public void AHandMadeDdxLoadedAndWrittenBackLoadsAgainToTheSameObjectsAndText(XEncoding encoding)
        {
            // One directory holds all three files, so the recursive delete in finally removes them
            // together.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string made = Path.Combine(dir, "made.ddx"), saved = Path.Combine(dir, "saved.ddx"), again = Path.Combine(dir, "again.ddx");
                File.WriteAllText(made, HandMade); // UTF-8 without BOM
                // The loader must accept LF line ends, indentation, a different attribute order
                // and elements Body lacks, such as DESC, SW and DATA-DICTIONARY.
                DDX first = DDXRoot.LoadFromFile(made);
                Assert.Equal("Motorgröße €", first.LONG_NAME[1].Value);
                // The DDID must come back as the full 64-bit value, not cut to 32 bits.
                Assert.Equal(12345678901UL, first.SYSTEM.MODEL.MO_UNIT[0].DDID);

                // Writing in each encoding and loading again must give the same tree. For Latin-1
                // this means € must come back from its character reference.
                DDXRoot.WriteToFile(first, saved, encoding);
                DDX second = DDXRoot.LoadFromFile(saved);
                AssertSame(first, second, "DDX");

                // The hand-made layout differs from the writer's, but once a tree has been
                // written, writing its reloaded copy must give the same bytes.
                DDXRoot.WriteToFile(second, again, encoding);
                Assert.Equal(File.ReadAllBytes(saved), File.ReadAllBytes(again));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // A character outside the 16-bit range is held as a surrogate pair. The second one sits
        // where EncodeAppend cuts text longer than 65535 characters into pieces.
        [Theory]
        [InlineData(XEncoding.Latin1)]
        [InlineData(XEncoding.Utf8)]
        [InlineData(XEncoding.Unicode)]
        public void ASurrogatePairIsWrittenSoThatItLoadsBackEqual(XEncoding encoding)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ddx");
            try
            {
                // The length is 2 + 1 + 65531 + 2 = 65536 UTF-16 units. The first emoji fills
                // indices 0–1 and the last fills 65534–65535, so a cut after 65535 units would
                // part the last pair's high surrogate (65534) from its low one (65535).
                string text = "\U0001F600 " + new string('x', 65531) + "\U0001F600";
                DDX ddx = MakeDdx();
                ddx.LONG_NAME[0].Value = text;
                DDXRoot.WriteToFile(ddx, path, encoding);
                // The whole string must load back equal, so no surrogate may be lost or replaced
                // at the cut, in any encoding.
                Assert.Equal(text, DDXRoot.LoadFromFile(path).LONG_NAME[0].Value);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // An optional list wrapper whose list is empty is written so that it loads back.
        [Fact]
        public void AnEmptyAsamSdgsListIsSavedSoThatItLoadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ddx");
            try
            {
                DDX ddx = MakeDdx();
                // The wrapper is set but holds no items, which tests how the writer handles an
                // optional list that is present and empty.
                ddx.SYSTEM.ASAM_SDGS = new ASAM_SDGS { ASAM_SDG = new List<ASAM_SDG>() };
                DDXRoot.WriteToFile(ddx, path, XEncoding.Utf8);
                DDX loaded = DDXRoot.LoadFromFile(path);
                // The wrapper must still exist after loading, and the MO_UNIT check below shows
                // that the elements around it still parse.
                Assert.NotNull(loaded.SYSTEM.ASAM_SDGS);
                Assert.Equal("rpm", loaded.SYSTEM.MODEL.MO_UNIT[0].SHORT_NAME);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // A base type may give both its size and its maximum size; the writer writes both.
        [Fact]
        public void ABaseTypeWithBothSizesIsSavedSoThatItLoadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ddx");
            try
            {
                DDX ddx = MakeDdx();
                // Choice is set to the definition variant with both BASE_TYPE_SIZE and
                // MAX_BASE_TYPE_SIZE, plus an encoding name.
                ddx.SYSTEM.DATA_DICTIONARY = new DATA_DICTIONARY { ASAM_MCD_BASE_TYPE = new List<ASAM_MCD_BASE_TYPE> { new ASAM_MCD_BASE_TYPE {
                    ID = "BT_1", SHORT_NAME = new SHORT_NAME { Value = "text" }, CATEGORY = "FixedLength",
                    Choice = new ASAM_MCD_BASE_TYPE_DEF { BASE_TYPE_SIZE = 8, MAX_BASE_TYPE_SIZE = 64, BASE_TYPE_ENCODING = "UTF-8" } } } };
                DDXRoot.WriteToFile(ddx, path, XEncoding.Utf8);
                var def = (ASAM_MCD_BASE_TYPE_DEF)DDXRoot.LoadFromFile(path).SYSTEM.DATA_DICTIONARY.ASAM_MCD_BASE_TYPE[0].Choice;
                // Both sizes are compared in one assert, so a lost or swapped value shows in a
                // single message.
                Assert.Equal(new ulong[] { 8, 64 }, new[] { def.BASE_TYPE_SIZE, def.MAX_BASE_TYPE_SIZE });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AFailureToOpenTheOutputFileIsAnException()
        {
            // An existing directory given as the output path cannot be opened as a file, which
            // gives the first failure case.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                // Each encoding is tried because the failure must be reported in every one of
                // them.
                foreach (XEncoding encoding in new[] { XEncoding.Latin1, XEncoding.Utf8, XEncoding.Unicode })
                {
                    // The exception may be of any type, but its message must name the path that
                    // failed.
                    var e = Assert.ThrowsAny<Exception>(() => DDXRoot.WriteToFile(MakeDdx(), dir, encoding));
                    Assert.Contains(dir, e.Message);
                    // The second failure case is a parent directory that does not exist; the
                    // message must contain the file name.
                    e = Assert.ThrowsAny<Exception>(() => DDXRoot.WriteToFile(MakeDdx(), Path.Combine(dir, "no", "such.ddx"), encoding));
                    Assert.Contains("such.ddx", e.Message);
                }
                // The failed writers are finalised here; a finalizer that threw would end the test process.
                GC.Collect();
                // Waiting for finalizers makes any exception from a failed writer's finalizer
                // happen during this test.
                GC.WaitForPendingFinalizers();
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // Compares two object trees field by field: model objects recursively, lists item by item,
        // everything else with Equals.
        static void AssertSame(object a, object b, string where)
        {
            // Two nulls match; if only one is null the assert fails and names the spot with both
            // values.
            if (a == null || b == null)
            {
                Assert.True(a == b, where + ": " + (a ?? "null") + " vs " + (b ?? "null"));
                return;
            }
            Type t = a.GetType();
            // The runtime types must match exactly, so a Choice property holding a different
            // variant fails here.
            Assert.Equal(t, b.GetType());
            // Lists are compared by count and then item by item, adding the index to the path for
            // the failure message.
            if (a is IList la)
            {
                var lb = (IList)b;
                Assert.True(la.Count == lb.Count, where + ": count " + la.Count + " vs " + lb.Count);
                for (int i = 0; i < la.Count; i++)
                    AssertSame(la[i], lb[i], where + "[" + i + "]");
            }
            else if (t.Namespace == "MELRELOR")
            {
                // GetFields does not return private fields declared on base types, so the loop
                // climbs the base chain and reads each level with DeclaredOnly, reading each field
                // once. Private fields, including auto-property backing fields, are compared as
                // well.
                for (Type k = t; k != typeof(object); k = k.BaseType)
                    foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        AssertSame(f.GetValue(a), f.GetValue(b), where + "." + f.Name);
            }
            else
            {
                // Strings, numbers, enums and other types outside the model namespace are compared
                // by their own Equals.
                Assert.True(a.Equals(b), where + ": " + a + " vs " + b);
            }
        }
    }
}
