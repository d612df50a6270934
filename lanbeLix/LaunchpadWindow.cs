namespace lanbeLix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The host window of a launchpad page: a browser filling the form, whose pages reach the client
    /// through the client proxy (window.external).
    /// </summary>
    public class LaunchpadWindow : Form, IHostWindow
    {
        private readonly WebBrowser _browser;

        public LaunchpadWindow(IClientProxy clientProxy)
        {
            _browser = new WebBrowser { Dock = DockStyle.Fill, ObjectForScripting = clientProxy };
            Controls.Add(_browser);
            StartPosition = FormStartPosition.CenterScreen;
        }

        public void SetSize(int width, int height, bool canResize)
        {
            ClientSize = new Size(width, height);
            FormBorderStyle = canResize ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            MaximizeBox = canResize;
        }

        public void Show(IntPtr owner, Uri uri)
        {
            Show(owner, uri, false);
        }

        /// <summary>
        /// Navigates to the page, titled with its address, and shows the window unless hidden.
        /// </summary>
        public void Show(IntPtr owner, Uri uri, bool hidden)
        {
            Text = uri.ToString();
            _browser.Navigate(uri);
            if (!hidden)
            {
                ForceShow(owner);
            }
        }

        /// <summary>
        /// Shows the window owned by the given window (when that is a managed one), restored and in front.
        /// </summary>
        public void ForceShow(IntPtr owner)
        {
            if (!Visible)
            {
                Show(owner == IntPtr.Zero ? null : Control.FromHandle(owner));
            }
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }
    }
}
