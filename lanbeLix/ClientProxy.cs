namespace lanbeLix
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComVisible(true)]
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    public class ClientProxy : IClientProxy
    {
        public int RegisteredHandlerCount => _clientHandlers.Count;

        /// <summary>
        /// Adds the specified handler to the registered handlers.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void RegisterHandler(IClientHandler handler) => _clientHandlers[handler.GetName()] = handler;

        /// <summary>
        /// Uses MEF to registers the handlers found in this assembly or the current folder.
        /// </summary>
        public void RegisterHandlersFromAssemblies()
        {
            var codebase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? ".";
            var catalog = new AggregateCatalog(
                    new AssemblyCatalog(Assembly.GetExecutingAssembly()),
                    new DirectoryCatalog(codebase)
                );

            var container = new CompositionContainer(catalog);
            container.ComposeParts(this);

            foreach (var handler in _handlers)
            {
                RegisterHandler(handler);
            }
        }

        [ImportMany(typeof(IClientHandler))] private IEnumerable<IClientHandler> _handlers { get; set; }

        #region Implementation of IClientProxy

        /// <summary>
        /// Checks if the item specified is handled by this proxy.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>True if the item is handled by this proxy, otherwise false.</returns>
        public bool Handles(string item) => GetHandler(item) != null;

        /// <summary>
        /// Handles requests to the client bridge from the Jscript context.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>The result of the item in the method call.</returns>
        public object Handle(string item) => Handle(item, string.Empty);

        /// <summary>
        /// Same as the above function with the only difference is that a second parameter is specified.
        /// </summary>
        public object Handle(string item, string args)
        {
            var handler = GetHandler(item);

            return handler != null ? handler.Handle(args) : false;
        }

        /// <summary>
        /// Returns the value that is known by the specified item.
        /// </summary>
        public string GetValue(string item)
        {
            var handler = GetHandler(item);

            return handler != null ? handler.GetValue() : string.Empty;
        }

        /// <summary>
        /// Gets the version of a page.
        /// This method retrieves and reports on the version of the specified page, or (if not set) 0.
        /// </summary>
        public int GetPageVersion(int pageID)
        {
            int result = 0;

            LaunchpadSettings settings = PageSettings;

            settings?.TryGetPageVersion(pageID, out result);

            return result;
        }

        /// <summary>
        /// Sets the version of a page.
        /// This method sets the version of a specified page, or adds it if previously unknown.
        /// </summary>
        public void SetPageVersion(int pageID, int version)
        {
            var settings = PageSettings;
            if (settings != null && GetPageVersion(pageID) != version)
            {
                settings.SetPageVersion(pageID, version);

                // Since we are setting a version, we kind of need to reset the DoNotShowAgain state.
                settings.SetSetting(pageID, "DoNotShowAgain", false.ToString());

                settings.Save();
            }
        }

        /// <summary>
        /// Method to set the snoozeuntil date (format: DD-MM-YYYY)
        /// </summary>
        public void SetSnoozeDate(int pageId, int day, int month, int year)
        {
            var settings = PageSettings;
            if (settings != null)
            {
                var setting = $"{day.ToString("D2")}-{month.ToString("D2")}-{year.ToString("D4")}";
                settings.SetSetting(pageId, "SnoozeUntil", setting);
                settings.Save();
            }
        }

        /// <summary>
        /// Method to retrieve the snoozeuntil date (format: DD-MM-YYYY)
        /// </summary>
        public string GetSnoozeDate(int pageId) => GetSetting(pageId, "SnoozeUntil");

        /// <summary>
        /// Return the setting for a given page ID and name, such as 'SnoozeUntil'.<br/>
        /// </summary>
        public string GetSetting(int pageID, string name)
        {
            var setting = string.Empty;

            var settings = PageSettings;
            if (settings != null)
            {
                setting = settings.GetSetting(pageID, name);
            }

            return setting;
        }

        /// <summary>
        /// Set a value for the given page ID and setting, such as a setting an 'SnoozeUntil' string
        /// </summary>
        public void SetSetting(int pageID, string name, string value)
        {
            var settings = PageSettings;
            if (settings != null)
            {
                settings.SetSetting(pageID, name, value);
                settings.Save();
            }
        }

        /// <summary>
        /// Method that returns a ClientLaunchpadSettings file, only if sane.
        /// </summary>
        private ClientLaunchpadSettings PageSettings
        {
            get
            {
                ClientLaunchpadSettings settings = null;
                if (!string.IsNullOrEmpty(LaunchpadSettingsFile))
                {
                    settings = new ClientLaunchpadSettings(LaunchpadSettingsFile);
                    settings.Load();
                }

                return settings;
            }
        }

        /// <summary>
        /// Method returns a client handler by name.
        /// 
        /// Method to retrieve a value from a Dictionary checking the key exists first.
        /// If the key exists then return the value from the Dictionary.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IClientHandler GetHandler(string item)
        {
            IClientHandler result;
            _clientHandlers.TryGetValue(item, out result);
            return result;
        }

        /// <summary>
        /// Attempts to read the specified location for the Launchpad settings.
        /// Since we are a client, we store the locations directly on the client in our XML settings file.
        /// </summary>
        private string LaunchpadSettingsFile
        {
            get
            {
                var value = string.Empty;

                if (Handles("LaunchpadSettingsFile"))
                {
                    value = GetValue("LaunchpadSettingsFile");
                }

                return value;
            }
        }

        #endregion

        // Instance variables
        private readonly Dictionary<string, IClientHandler> _clientHandlers = new Dictionary<string, IClientHandler>();
    }
}
