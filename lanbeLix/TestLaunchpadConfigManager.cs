/*
 * Reads and writes a test configuration file on the current user's desktop. Load deserializes the
 * file and remembers the result in a static field. Save writes that remembered config back, or a
 * default TestLaunchpadConfig when nothing was loaded, so calling Save with no file present
 * creates one holding the defaults.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace lanbeLix
{
    public class TestLaunchpadConfigManager
    {
        public static readonly string Filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), @"LaunchpadTestConfiguration.xml");

        private static ILaunchpadConfig _config = null;

        public static bool Exists()
        {
            return File.Exists(Filename);
        }

        public static ILaunchpadConfig Load()
        {
            // Returns null when the file is absent or fails to parse, leaving any earlier cached
            // config in place. An error opening the file is not caught.
            if (Exists())
            {
                using (FileStream fileStream = File.OpenRead(Filename))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(TestLaunchpadConfig));
                    using (TextReader tr = new StreamReader(fileStream))
                    {
                        try
                        {
                            _config = xs.Deserialize(tr) as TestLaunchpadConfig;
                            return _config;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return null;
        }

        public static bool Save()
        {
            if (!string.IsNullOrEmpty(Filename))
            {
                try
                {
                    if (_config == null)
                    {
                        _config = new TestLaunchpadConfig();
                    }
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(TestLaunchpadConfig));
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    // The empty namespace mapping omits xsi and xsd declarations. FileMode.Create
                    // replaces any existing file, and any exception makes Save return false.
                    namespaces.Add("", "");
                    using (FileStream fileStream = new FileStream(Filename, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (XmlTextWriter xmlTextWriter = new XmlTextWriter(fileStream, Encoding.UTF8))
                        {
                            xmlSerializer.Serialize(xmlTextWriter, _config, namespaces);
                        }
                    }
                    return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
    }
}
