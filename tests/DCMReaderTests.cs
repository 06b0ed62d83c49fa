using System.IO;
using Xunit;

namespace Tests
{
    public class DCMReaderTests
    {
        [Fact]
        public void ReadsFestwert()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "KONSERVIERUNG_FORMAT 2.0\nFESTWERT P\n   WERT 1\nEND\n");
            var reader = new DCMReader.DCMReader();
            using (var log = new StreamWriter(Path.GetTempFileName()))
            {
                reader.LogStreamer = log;
                Assert.True(reader.Read(path));
            }
            Assert.Equal("P", reader.DataObjectCollection[0].Name);
        }
    }
}
