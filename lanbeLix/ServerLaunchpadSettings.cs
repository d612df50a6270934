/*
 * Loads launchpad settings from ServerConfig.xml on the server. The file is downloaded relative to
 * the base URI with the current user's default credentials and deserialized into the inherited
 * _settings. Save writes nothing and reports success.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace lanbeLix
{
    public class ServerLaunchpadSettings : LaunchpadSettings 
    {
        private Uri _baseUri;

        public ServerLaunchpadSettings(Uri baseUri)
            :base(@"ServerConfig.xml")
        {
            _baseUri = baseUri;
        }

        public override bool Save()
        {
            return true;
        }

        public override void Load()
        {
            Uri uri;
            // Standard relative resolution applies: a base path ending /app/ yields
            // /app/ServerConfig.xml, while /app without the slash yields /ServerConfig.xml. If
            // resolution fails, _settings keeps its prior value.
            if (Uri.TryCreate(_baseUri, _filename, out uri))
            {
                using (WebClient client = new WebClient())
                {
                    client.UseDefaultCredentials = true;
                    // Download and parse errors are not caught here; callers must handle them.
                    byte[] data = client.DownloadData(uri);

                    XmlSerializer serializer = new XmlSerializer(typeof(XmlLaunchpadSettings));
                    using (MemoryStream ms = new MemoryStream(data))
                    {
                        using (TextReader tr = new StreamReader(ms))
                        {
                            _settings = serializer.Deserialize(tr) as XmlLaunchpadSettings;
                            if (_settings == null) { _settings = new XmlLaunchpadSettings(); }
                        }
                    }
                }
            }
        }
    }
}
