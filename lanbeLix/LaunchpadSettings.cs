namespace lanbeLix
{
    using System.Linq;

    /// <summary>
    /// Abstract class to handle loading, amending and saving system settings.<br/>
    /// Wraps around both server and client settings.
    /// </summary>
    public abstract class LaunchpadSettings : ILaunchpadSettings
    {

        /// <summary>
        /// String instance variable that holds the name of the file.<br/>
        /// Loaded on constructor initialisation.
        /// </summary>
        protected string _filename;

        /// <summary>
        /// XmlLaunchpadSettings instance variable that holds a list of settings. Default gets initialised to an empty list.<br/>
        /// </summary>
        protected XmlLaunchpadSettings _settings;

        /// <summary>
        /// Abstract method inheriting has to implement saving the file in its own way.
        /// </summary>
        public abstract bool Save();

        /// <summary>
        /// Abstract method inheriting class has to implement the loading of the file in its own way.
        /// </summary>
        public abstract void Load();

        /// <summary>
        /// Abstract class constructor stores the filename into the instance variable, initialises an empty _settings object.
        /// </summary>
        public LaunchpadSettings(string filename)
        {
            _filename = filename;
            // Starts with an empty page list so Get and Set work before Load runs. The null checks
            // below still cover subclasses that reset _settings.
            _settings = new XmlLaunchpadSettings();
        }

        /// <summary>
        /// Method returns a specific setting from the _settings instance variable (if there are any, else returns an empty string).<br/>
        /// Inner LINQ queries select the first setting per identifier.<br/>
        /// Method returns the setting value if found or an empty string if none.<br/>
        /// </summary>
        /// <param name="pageID">System.Int32 Page identifier.</param>
        /// <param name="name">System.String Name identifier.</param>
        /// <returns>System.String Setting identified by pageID and name or an empty string if none.</returns>
        public string GetSetting(int pageID, string name)
        {
            string value = string.Empty;
            if (this._settings != null)
            {
                // FirstOrDefault means that with duplicate page ids the first page wins here,
                // whereas GetSettingsForPage throws on duplicates.
                XmlLaunchpadSettingsPage page = _settings.Items.FirstOrDefault((XmlLaunchpadSettingsPage item) => item.Id == pageID);
                if (page != null)
                {
                    XmlLaunchpadSettingsPageSetting setting = page.Setting.FirstOrDefault((XmlLaunchpadSettingsPageSetting pageSetting) => pageSetting.Name == name);
                    if (setting != null)
                    {
                        value = setting.Value;
                    }
                }
            }
            // Empty string is returned both for a missing setting and for one stored as empty, so
            // callers cannot tell them apart.
            return value;
        }

        /// <summary>
        /// Method sets a specific setting and updating an existing setting or creates a new one.<br/>
        /// Method checks there is some data contained in the _settings instance variable.<br/>
        /// Inner LINQ queries select the first entry per identifier and create new entries where none are found.
        /// Finally assign incoming value to setting.
        /// </summary>
        /// <param name="pageID">System.Int32 Page identifier.</param>
        /// <param name="name">System.String Name identifier.</param>
        public void SetSetting(int pageID, string name, string value)
        {
            // Skips the write when the stored value already matches. For example, setting "" on a
            // missing key creates no empty page or setting entry, because GetSetting already
            // returns "".
            if (this._settings != null && this.GetSetting(pageID, name) != value)
            {
                XmlLaunchpadSettingsPage page = _settings.Items.FirstOrDefault((XmlLaunchpadSettingsPage item) => item.Id == pageID);
                if (page == null)
                {
                    // New pages get only an Id. Name stays null and Version stays UnknownVersion
                    // (0).
                    page = new XmlLaunchpadSettingsPage { Id = pageID };
                    _settings.Items.Add(page);
                }

                XmlLaunchpadSettingsPageSetting setting = page.Setting.FirstOrDefault((XmlLaunchpadSettingsPageSetting pageSetting) => pageSetting.Name == name);
                if (setting == null)
                {
                    setting = new XmlLaunchpadSettingsPageSetting { Name = name };
                    page.Setting.Add(setting);
                }

                // Existing entries found above are updated in place rather than duplicated.
                setting.Value = value;
            }
        }

        /// <summary>
        /// Method takes a page id and attempts to retrieve its name.
        /// </summary>
        /// <param name="id">The page id to test against</param>
        /// <param name="page">Returned parameter that holds the page name</param>
        /// <returns>Returns true if the page could be located in _settings</returns>
        public bool TryGetPageName(int id, out string page)
        {
            page = string.Empty;
            if (_settings != null)
            {
                XmlLaunchpadSettingsPage set = GetSettingsForPage(id);
                if (set != null)
                {
                    // Name is null for pages created by SetSetting or SetPageVersion, yet true is
                    // still returned.
                    page = set.Name;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Method takes a page id and attempts to retrieve its version number.
        /// </summary>
        /// <param name="id">The page id to test against</param>
        /// <param name="version">Returned parameter that holds the page version</param>
        /// <returns>Returns true if the page and version could be located in _settings</returns>
        public bool TryGetPageVersion(int id, out int version)
        {
            version = 0;
            if (_settings != null)
            {
                XmlLaunchpadSettingsPage set = GetSettingsForPage(id);
                if (set != null)
                {
                    // A result of true with 0 means the page exists at UnknownVersion. A result of
                    // false with 0 means there is no page.
                    version = set.Version;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Method used to set/change the version number of a page, or create a new page entry if none exists.
        /// </summary>
        /// <param name="id">Int as the id of the page</param>
        /// <param name="version">Int to hold the version number</param>
        public void SetPageVersion(int id, int version)
        {
            if (_settings != null)
            {
                XmlLaunchpadSettingsPage page = GetSettingsForPage(id);
                if (page == null)
                {
                    // The new page has no Name or settings. Returning here skips the update path
                    // below.
                    page = new XmlLaunchpadSettingsPage { Id = id, Version = version };
                    _settings.Items.Add(page);
                    return;
                }

                XmlLaunchpadSettingsPage pg = _settings.Items.FirstOrDefault((XmlLaunchpadSettingsPage item) => item.Id == id);
                pg.Version = version;
            }
        }

        /// <summary>
        /// Method to simplify code duplication, simple LINQ to select either null, or the XmlLaunchpadSettingsPage object.
        /// </summary>
        /// <param name="id">Int32 as Identifier of the page.</param>
        /// <returns>Returns XmlLaunchpadSettingsPage based upon the identifier passed in, may also return null.</returns>
        private XmlLaunchpadSettingsPage GetSettingsForPage(int id)
        {
            // SingleOrDefault throws InvalidOperationException when several pages share the id,
            // unlike the FirstOrDefault lookups in GetSetting and SetSetting.
            return _settings.Items.Where((XmlLaunchpadSettingsPage i) => i.Id == id).SingleOrDefault();
        }
    }
}
