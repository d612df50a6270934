/*
 * Keeps launchpad settings as XML in a local file, using the _filename and _settings state it
 * inherits from LaunchpadSettings. Save serializes the whole settings object over the file. Load
 * replaces the in-memory settings with the file's contents.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace lanbeLix
{
    public class ClientLaunchpadSettings : LaunchpadSettings
    {
        public ClientLaunchpadSettings(string filename)
            : base(filename)
        {
        }

        public override bool Save()
        {
            // A null or empty file name returns false without touching the disk. Any exception
            // while writing is swallowed and also reported as false.
            if (!string.IsNullOrEmpty(_filename))
            {
                try
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(XmlLaunchpadSettings));
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    // Mapping an empty prefix to an empty namespace stops the serializer from
                    // writing xsi and xsd declarations on the root element.
                    namespaces.Add("", "");
                    using (FileStream fileStream = new FileStream(_filename, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (XmlTextWriter xmlTextWriter = new XmlTextWriter(fileStream, Encoding.UTF8))
                        {
                            xmlSerializer.Serialize(xmlTextWriter, _settings, namespaces);
                        }
                    }
                    return true;
                }
                catch (Exception) { }
            }
            return false;
        }

        public override void Load()
        {
            if (File.Exists(_filename))
            {
                using (FileStream fileStream = File.OpenRead(_filename))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(XmlLaunchpadSettings));
                    using (TextReader tr = new StreamReader(fileStream))
                    {
                        // Only deserialization is guarded. A missing file or a document that fails
                        // to parse leaves the previous _settings as they were. An error opening
                        // the file throws to the caller.
                        try
                        {
                            _settings = xs.Deserialize(tr) as XmlLaunchpadSettings;
                            if (_settings == null) { _settings = new XmlLaunchpadSettings(); }
                        }
                        catch (Exception) { }
                    }
                }
            }
        }
    }
}
