namespace lanbeLix
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class HostWindowManager : IHostWindowManager
    {
        private static Dictionary<int, IHostWindow> _s_OpenWindows = new Dictionary<int, IHostWindow>();

        public void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager)
        {
            ShowHostWindow(pageId, parent, clientProxy, serverManager, string.Empty, false);
        }

        public void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash)
        {
            ShowHostWindow(pageId, parent, clientProxy, serverManager, hash, false);
        }

        /// <summary>
        /// Displays the launchpad page, or brings an already open window for the page forward.
        /// </summary>
        /// <param name="pageId">The page id of the page to display.</param>
        /// <param name="parent">The parent window pointer.</param>
        /// <param name="clientProxy"></param>
        /// <param name="serverManager"></param>
        /// <param name="hash"></param>
        /// <param name="hidden"></param>
        public void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash, bool hidden)
        {
            IHostWindow existing_window = GetHostWindow(pageId);
            if (existing_window != null)
            {
                if (!hidden)
                {
                    existing_window.ForceShow(parent);
                }

                existing_window.Focus();

                return;
            }

            var uriAddress = serverManager.GetUri(pageId);
            if (uriAddress != null)
            {
                // Create a host window and get it ready for display:
                existing_window = CreateHostWindow(clientProxy, serverManager, pageId);

                if (!string.IsNullOrWhiteSpace(hash) && Uri.TryCreate(uriAddress, "#" + hash, out uriAddress))
                {
                    existing_window.Show(parent, uriAddress, hidden);
                }
                else
                {
                    existing_window.Show(parent, uriAddress, hidden);
                }
            }
        }

        /// <summary>
        /// This method returns a new object that implements IHostWindow.
        /// </summary>
        public IHostWindow CreateHostWindow(IClientProxy clientProxy, IServerManager serverManager, int pageID)
        {
            // Create a new host window:
            var hostWindow = new LaunchpadWindow(clientProxy);
            clientProxy.RegisterHandler(new CloseHostWindowHandler(hostWindow));

            this.ConfigureHostWindow(hostWindow, serverManager, pageID);

            lock (_s_OpenWindows)
            {
                if (!_s_OpenWindows.ContainsKey(pageID))
                {
                    _s_OpenWindows.Add(pageID, hostWindow);
                    hostWindow.FormClosed += hostWindow_FormClosed;
                    hostWindow.Disposed += hostWindow_Disposed;
                }
            }

            return hostWindow;
        }

        /// <summary>
        /// Sizes the host window from the server settings of the page<br/>
        /// Settings Width, Height, CanResize(System.Boolean)<br/>
        /// </summary>
        /// <param name="hostWindow"></param>
        public void ConfigureHostWindow(IHostWindow hostWindow, IServerManager serverManager, int pageID)
        {
            if (serverManager != null)
            {
                int width = 0;
                int.TryParse(serverManager.GetSetting(pageID, "Width"), out width);
                int height = 0;
                int.TryParse(serverManager.GetSetting(pageID, "Height"), out height);
                bool canResize = false;
                bool.TryParse(serverManager.GetSetting(pageID, "CanResize"), out canResize);
                if (width > 0 && height > 0)
                {
                    hostWindow.SetSize(width, height, canResize);
                }
            }
        }

        public IHostWindow GetHostWindow(int pageID)
        {
            IHostWindow result = null;
            lock (_s_OpenWindows)
            {
                if (_s_OpenWindows.ContainsKey(pageID))
                {
                    result = _s_OpenWindows[pageID];
                }
            }

            return result;
        }

        /// <summary>
        /// Handles the Disposed event of the HostWindow control.
        /// </summary>
        private void hostWindow_Disposed(object sender, EventArgs e)
        {
            // Remove this host window from the collection:
            var host = sender as IHostWindow;

            RemoveHost(host);
        }


        private void hostWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            //this method removes the host from the open windows collection.
            var host = sender as IHostWindow;

            RemoveHost(host);
        }

        private void RemoveHost(IHostWindow host)
        {
            //remove this host window from the collection
            lock (_s_OpenWindows)
            {
                int index = -1;
                foreach (var pair in _s_OpenWindows)
                {
                    if (pair.Value == host)
                    {
                        index = pair.Key;
                    }
                }
                if (index != -1)
                {
                    _s_OpenWindows.Remove(index);
                }
            }
        }
    }
}
