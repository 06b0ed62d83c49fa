using System;
using System.Text;
using System.IO;
using XmlHelper;

using ValreRex.DDX.DDXUpdate;

namespace MELRELOR
{
    /// <summary>
    /// Entry points for loading and saving a whole DDX file.
    /// </summary>
    public static class DDXRoot
    {
        public static event Action<string> MessageOccurred;

		/// <summary>
		/// Load the DDX from an XML file. 
		/// </summary>
		/// <param name="sPathName">path to an existing XML file</param>
		/// <returns>The loaded DDX run time object.</returns>
        public static DDX LoadFromFile(string sPathName)
        {
            string ddxLowLevelVersion = typeof(MELRELOR.DDXRoot).Assembly.GetName().Version.ToString(2);

            // The file is updated on disk before it is scanned, so an update failure propagates
            // and nothing is loaded.
            try
            {
                //Translate DDX Update Message handler
                if (MessageOccurred != null)
                   DDXUpdate.InformationMessageOccurred += MessageOccurred;

                //Update DDX if necessary
                DDXUpdate ddxUpdate = new DDXUpdate(ddxLowLevelVersion);
                ddxUpdate.UpdateDDXFile(sPathName);
            }
            finally
            {
                // The handler is detached in finally, so failed or repeated loads do not leave
                // subscriptions on the static DDXUpdate event.
                if (MessageOccurred != null)
                    DDXUpdate.InformationMessageOccurred -= MessageOccurred;
            }

            //Load (maybe) updated DDX file
            using (XmlScanner s = new XmlScanner(sPathName, "DDX"))
            {
                bool bScanEndTagMain;
                DDX _ddx = DDX.FromXml(s, out bScanEndTagMain);
                // The DDX end tag is read only when DDX.FromXml leaves it unread.
                if (bScanEndTagMain)
                    s._CloseTag("DDX");

                return _ddx;
            }
        }

		/// <summary>
		/// Load the DDX from an XML file. 
		/// </summary>
		/// <param name="sPathName">path to an existing XML file</param>
		/// <returns>The loaded DDX run time object.</returns>
        public static DDX LoadFromFile(string sPathName, bool bNoFileConversion)
		{
            // If bNoFileConversion is true, the update step is skipped and the file is read
            // exactly as it is.
            if (!bNoFileConversion)
                return LoadFromFile(sPathName);
            using (XmlScanner s = new XmlScanner(sPathName, "DDX"))
			{
				bool bScanEndTagMain;
				DDX _ddx = DDX.FromXml(s, out bScanEndTagMain);
				if (bScanEndTagMain)
					s._CloseTag("DDX");

				return _ddx;
			}
		}

		/// <summary>
		/// Store the DDX to an XML file. 
		/// </summary>
		/// <param name="ddx">the DDX run time object</param>
		/// <param name="sPathName">the file path to store into</param>
		/// <param name="encoding">define the file encoding to use</param>
		public static void WriteToFile(DDX ddx, string sPathName, XmlHelper.Encoding encoding)
		{
			// Disposing the writer ends the write to the file.
			using (XmlStreamWriter sbXml = XmlStreamWriter.CreateXmlWriter(sPathName, encoding))
			{
				ddx.ToXml(sbXml, "DDX");
			}
		}

		/// <summary>
		/// Store the DDX to an XML file. 
		/// </summary>
		/// <param name="ddx">the DDX run time object</param>
		/// <param name="stream">the stream to write into</param>
		/// <param name="encoding">define the file encoding to use</param>
		public static void WriteToFile(DDX ddx, Stream stream, XmlHelper.Encoding encoding)
		{
			using (XmlStreamWriter sbXml = XmlStreamWriter.CreateXmlWriter(stream, encoding))
			{
				ddx.ToXml(sbXml, "DDX");
			}
		}
	}
}
