/*
 * Loads name/value pairs from the Setting elements under the first Settings element of an XML
 * config file in a given folder, and serves them by name. A blank folder or a missing file gives
 * an empty collection. A read or parse failure keeps whatever pairs were added before it.
 */
namespace lanbeLix.Model.Configuration
{
    using System.Collections.Specialized;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Reads settings from LaunchpadConfiguration.config given the path to the config file location.
    /// </summary>
    public class ConfigSettingsReader
    {
        private const string configfileName = "LaunchpadConfiguration.config";
        private NameValueCollection settings;

        public ConfigSettingsReader(string configFilePath)
        {
            settings = new NameValueCollection();
            if(!string.IsNullOrWhiteSpace(configFilePath))
            {
                //read the config settings here
                string configFile = Path.Combine(configFilePath, configfileName);

                if(File.Exists(configFile))
                {
                    try
                    {
                       //read in the settings from xml
                        XmlDocument config = new XmlDocument();
                        // A null resolver stops the document from fetching external DTDs or
                        // entities while loading.
                        config.XmlResolver = null;
                        config.Load(configFile);
                        // If no Settings element exists, settingsNode is null and the next line
                        // throws, which the catch turns into an empty collection.
                        XmlNode settingsNode = config.SelectSingleNode("descendant::Settings");
                        XmlNodeList settingsNodeList = settingsNode.SelectNodes("Setting");

                        string settingName;
                        string settingValue;
                        foreach(XmlNode singleSettingNode in settingsNodeList)
                        {
                            settingName = string.Empty;
                            settingValue = string.Empty;

                            if(singleSettingNode.SelectSingleNode("child::Name") != null)
                            {
                                settingName = singleSettingNode.SelectSingleNode("child::Name").InnerText;
                            }
                            if(singleSettingNode.SelectSingleNode("child::Value") != null)
                            {
                                settingValue = singleSettingNode.SelectSingleNode("child::Value").InnerText;
                            }
                            // Missing Name or Value children become empty strings, and Add appends
                            // to an existing key, so two BaseUri settings "a" and "b" read back as
                            // "a,b".
                            settings.Add(settingName, settingValue);
                        }
                    }
                    catch
                    {
                        //unable to read from config - keep the settings read so far
                        return;
                    }
                }
            }
        }

        public string GetSetting(string configKey)
        {
            string settingValue = null;
            // Missing, empty and whitespace-only values all yield null, letting callers keep their
            // defaults.
            if(!string.IsNullOrWhiteSpace(this.settings.Get(configKey)))
            {
                settingValue = this.settings.Get(configKey);
            }

            return settingValue;
        }
    }
}
