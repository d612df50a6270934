/*
 * Holds the launchpad base URI, starting from a built-in default and replacing it with a non-blank
 * BaseUri value from the config file beside the executing assembly. The constructor does all the
 * reading, and afterwards the property reads and writes only the in-memory collection.
 */
namespace lanbeLix.Model.Configuration
{
    using System.Collections.Specialized;
    using System.IO;
    using System.Reflection;

    public class LaunchpadConfiguration
    {
        public const string BaseUriKey = "BaseUri";

        private NameValueCollection settings;

        public LaunchpadConfiguration()
        {
            settings = new NameValueCollection();

            //Default settings in case config can't be read
            settings.Set(LaunchpadConfiguration.BaseUriKey, "http://desktophelp.example/50payroll/v19/UpandRunning/");

            // This is the folder holding this assembly's file, where the reader looks for the
            // config file.
            string assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            //Retrieve settings from file LaunchpadConfiguration.config
            ConfigSettingsReader configSettings = new ConfigSettingsReader(assemblyPath);

            this.GetConfigSetting(configSettings, LaunchpadConfiguration.BaseUriKey);
        }

        /// <summary>
        /// Get or sets the BaseUri
        /// </summary>
        public string BaseUri
        {
            get
            {
                return this.settings.Get(LaunchpadConfiguration.BaseUriKey);
            }
            set
            {
                this.settings.Set(LaunchpadConfiguration.BaseUriKey, value);
            }
        }


        private void GetConfigSetting(ConfigSettingsReader settingsReader, string configKey)
        {
            // A blank or absent config value leaves the default URI in place.
            if(!string.IsNullOrWhiteSpace(settingsReader.GetSetting(configKey)))
            {
                this.settings.Set(LaunchpadConfiguration.BaseUriKey, settingsReader.GetSetting(configKey));
            }
        }
    }
}
