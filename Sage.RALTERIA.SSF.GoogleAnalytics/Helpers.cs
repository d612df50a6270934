using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public static class Helpers
    {
        /// <summary>
        /// Xml Serializer used to deserialize our a settings file into a AnalyticsSettings object
        /// </summary>
        private static XmlSerializer _serializer;
        /// <summary>
        /// Built once and cached; constructing an XmlSerializer is costly.
        /// </summary>
        private static XmlSerializer Serializer
        {
            get
            {
                if (_serializer == null)
                {
                    _serializer = new XmlSerializer(typeof(AnalyticsSettings));
                }
                return _serializer;
            }
        }

        /// <summary>
        /// Null throws. Spaces, slashes, backslashes and parentheses become underscores and double
        /// underscores are halved in one pass: "a (b)" gives "a_b_"; three underscores leave two.
        /// The result is left for the form upload to URL-encode.
        /// </summary>
        public static string Encode(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);

            string myString = Encoding.UTF8.GetString(bytes);
            myString = myString.Replace(" ", "_");
            myString = myString.Replace("/", "_");
            myString = myString.Replace("\\", "_");
            myString = myString.Replace("(", "_");
            myString = myString.Replace(")", "_");
            myString = myString.Replace("__", "_");

            return myString;
        }

        /// <summary>
        /// Deserializes our settings object
        /// </summary>
        public static AnalyticsSettings GetSettings()
        {
            // Never returns null: any failure, including a missing file, gives a default object
            // with Loaded false.
            AnalyticsSettings AnalyticsSettings = new AnalyticsSettings();
            try
            {
                String path = @"C:\Sage.RALTERIA.SSF.AnalyticsSettings.xml";

                using (FileStream stream = new FileStream(path, FileMode.Open))
                using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    AnalyticsSettings = (AnalyticsSettings)Serializer.Deserialize(reader);
                    // Marks the object loaded, which also freezes TrackingId against later writes.
                    AnalyticsSettings.Loaded = true;
                }
            }
            catch
            {
                AnalyticsSettings.Loaded = false;
            }
            return AnalyticsSettings;
        }
    }
}
