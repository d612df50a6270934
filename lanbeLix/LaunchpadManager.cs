/*
 * Decides whether to open a launchpad page and opens it through the host window manager. The
 * constructor registers handlers, loads the config and initialises the server manager. Each page
 * Launch then checks connectivity and reads the page's do-not-show-again and snooze settings from
 * the client proxy. It also compares client and server page versions, and shows the window when
 * forced, when the user has not opted out, or when the server version changed. Network problems
 * open local HTML pages beside the assembly through the URL overload.
 */
using System;
using System.IO;
using System.Reflection;

namespace lanbeLix
{
    public class LaunchpadManager : ILaunchpadManager, ILaunchpadManager2
    {
        /// <summary>
        /// The path is relative to the executing assembly's folder. The combined absolute path
        /// becomes a file URI, which Launch(IntPtr, string) opens without network checks, so these
        /// error pages can show while offline.
        /// </summary>
        private const string _noConnectionHtmlPath = @"launchpad\no-internet.htm";
        private const string _hostUnavailableHtmlPath = @"launchpad\site-unavailable.htm";

        private readonly IClientProxy _clientProxy;
        private readonly IServerManager _serverManager;
        private readonly ILaunchpadConfig _launchpadConfig;
        private readonly IHostWindowManager _hostWindowManager;

        public LaunchpadManager()
            : this(new ClientProxy(), new LaunchpadConfigManager(), new ServerManager(), new HostWindowManager(), false, false)
        {
        }

        public LaunchpadManager(bool skipAssemblyLoad, bool hidden)
            :this(new ClientProxy(), new LaunchpadConfigManager(), new ServerManager(), new HostWindowManager(), skipAssemblyLoad, hidden)
        {
        }

        public LaunchpadManager(IClientProxy clientProxy, ILaunchpadConfigManager launchpadConfigManager, IServerManager serverManager, IHostWindowManager hostWindowManager)
            :this(clientProxy, launchpadConfigManager, serverManager, hostWindowManager, false, false)
        {
        }

        /// <summary>
        /// The fields are assigned before Initialise is tried because the catch opens the
        /// host-unavailable page, which needs _hostWindowManager. A failed Initialise does not stop
        /// construction; hidden only suppresses the error page.
        /// </summary>
        public LaunchpadManager(IClientProxy clientProxy, ILaunchpadConfigManager launchpadConfigManager, IServerManager serverManager, IHostWindowManager hostWindowManager, bool skipAssemblyLoad, bool hidden)
        {
            _clientProxy = clientProxy;
            if (!skipAssemblyLoad) { _clientProxy.RegisterHandlersFromAssemblies(); }

            _serverManager = serverManager;
            _hostWindowManager = hostWindowManager;
            _launchpadConfig = launchpadConfigManager.Load();

            try
            {
                _serverManager.Initialise(_launchpadConfig);
            }
            catch
            {
                if (!hidden)
                {
                    LaunchHostUnavailable();
                }
            }
        }

        public void Launch(string url)
        {
            Launch(IntPtr.Zero, url);
        }

        public void Launch(IntPtr parent, string url)
        {
            Uri uri;
            // A string that is not an absolute URI is ignored without any message. File URIs skip
            // both availability checks.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                if (!uri.IsFile)
                {
                    if (!_serverManager.IsConnectionAvailable())
                    { 
                        LaunchConnectionUnavailable(); 
                        return; 
                    }
                    if (!_serverManager.IsHostAvailable(uri.ToString()))
                    { 
                        LaunchHostUnavailable(); 
                        return;
                    }
                }

                // No server manager or page id is passed, so the window is configured with the
                // client proxy alone.
                IHostWindow hostWindow = _hostWindowManager.CreateHostWindow(_clientProxy);
                hostWindow.Show(parent, uri);
            }
        }

        public void Launch(IntPtr parent, int pageId)
        {
            Launch(parent, pageId, false, string.Empty);
        }

        public void Launch(IntPtr parent, int pageId, bool forceShow)
        {
            Launch(parent, pageId, forceShow, string.Empty);
        }

        public void Launch(IntPtr parent, int pageId, bool forceShow, string hash)
        {
            Launch(parent, pageId, forceShow, hash, false);
        }

        public void Launch(IntPtr parent, int pageId, bool forceShow, string hash, bool hidden)
        {
            bool connectionAvailable = _serverManager.IsConnectionAvailable();
            bool hostAvailable = _serverManager.IsHostAvailable();
            bool doNotShowAgain = GetDoNotShowAgainSetting(pageId);
            bool isSnoozing = ShouldBeSnoozing(pageId);

            // && binds tighter than ||, so forceShow wins outright; otherwise both opt-out flags
            // must be false. Example: forceShow false, doNotShowAgain false and snoozing true
            // gives false.
            bool shouldShowHostWindow = (forceShow || !doNotShowAgain && !isSnoozing);
            // When hidden, a network problem ends the launch with nothing shown. Otherwise an
            // error page opens only if the window would have been shown.
            if (!connectionAvailable || !hostAvailable)
            {
                if (!hidden)
                {
                    HandleNetworkProblem(shouldShowHostWindow, connectionAvailable, hostAvailable);
                }
                return;
            }
            
            int clientPageVersion = _clientProxy.GetPageVersion(pageId);
            int serverPageVersion = _serverManager.GetPageVersion(pageId);

            // The client's stored version is updated before showing, and the local variables still
            // hold the old values, so a changed page appears once even when the user opted out or
            // is snoozing. Example: client 2 and server 3 stores 3 and shows the page; the next
            // launch sees 3 and 3 and falls back to the flags.
            if (serverPageVersion != clientPageVersion)
            {
                UpdateClientPageVersion(pageId, serverPageVersion);
            }

            if (shouldShowHostWindow || serverPageVersion != clientPageVersion)
            {
                _hostWindowManager.ShowHostWindow(pageId, parent, _clientProxy, _serverManager, hash, hidden);
            }
        }

        /// <summary>
        /// A missing value, or anything bool.TryParse rejects, counts as false, so pages show by
        /// default.
        /// </summary>
        private bool GetDoNotShowAgainSetting(int pageId)
        {
            string doNotShowAgain = _clientProxy.GetSetting(pageId, HandlerNames.DontShowAgain);
            bool doNotShowAgainValue;
            bool.TryParse(doNotShowAgain, out doNotShowAgainValue);
            return doNotShowAgainValue;
        }

        private void UpdateClientPageVersion(int pageId, int serverPageVersion)
        {
            _clientProxy.SetPageVersion(pageId, serverPageVersion);
        }

        /// <summary>
        /// The first parameter receives the computed show decision, not the caller's forceShow. A
        /// missing connection is reported in preference to an unavailable host.
        /// </summary>
        private void HandleNetworkProblem(bool forceShow, bool connectionAvailable, bool hostAvailable)
        {
            if (forceShow)
            {
                if (!connectionAvailable)
                {
                    LaunchConnectionUnavailable();
                }
                else if (!hostAvailable)
                {
                    LaunchHostUnavailable();
                }
            }
        }

        /// <summary>
        /// The date must be exactly dd-MM-yyyy and is read as midnight starting that day, then
        /// compared with DateTime.Now. A date that has passed, or one that fails to parse and
        /// leaves MinValue, is cleared by writing an empty SnoozeUntil setting, and the page is not
        /// snoozed.
        /// </summary>
        private bool ShouldBeSnoozing(int pageId)
        {
            string snoozeDate = _clientProxy.GetSnoozeDate(pageId);
            if (!string.IsNullOrEmpty(snoozeDate))
            {
                DateTime snoozeUntil = DateTime.MinValue;
                DateTime.TryParseExact(snoozeDate, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out snoozeUntil);
                if (snoozeUntil > DateTime.Now)
                {
                    return true;
                }
                else
                {
                    _clientProxy.SetSetting(pageId, HandlerNames.SnoozeUntil, string.Empty);
                }
            }
            return false;
        }

        private void LaunchConnectionUnavailable()
        {
            string assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Launch(Path.Combine(assemblyLocation, _noConnectionHtmlPath));
        }

        private void LaunchHostUnavailable()
        {
            string assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Launch(Path.Combine(assemblyLocation, _hostUnavailableHtmlPath));
        }

        public void RegisterHandler(IClientHandler handler)
        {
            _clientProxy.RegisterHandler(handler);
        }

        /// <summary>
        /// Returns false without calling when no help handler is registered. The handler's result
        /// is unboxed, so it must return a boxed bool.
        /// </summary>
        public bool LaunchWebHelp(IntPtr parent, int id)
        {
            return _clientProxy.Handles(HandlerNames.WinHelpHandler) &&
                (bool)this._clientProxy.Handle(HandlerNames.WinHelpHandler, id.ToString());
        }
    }
}
