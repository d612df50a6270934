/*
 * Runs LaunchpadManager with its real config, server and window managers against a content folder
 * that each test writes and serves on port 18767. The folder describes page 1 at version 2, 640 by
 * 480, and holds that page and a text file. Manager() makes a fresh ClientProxy each time and
 * registers the settings-file query, so page settings persist through one file across managers.
 * Windows are checked through Application.OpenForms, counting visible ones; Dispose closes any
 * still open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using lanbeLix;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// LaunchpadManager with its real parts: the live config beside lanbeLix.dll names the content server that
    /// each test starts on a folder of its own; the wininet stand-in answers the connection checks.
    /// </summary>
    public class LaunchpadTests : IDisposable
    {
        /// <summary>
        /// Must equal the base address in the live config;
        /// TheDesktopTestConfigIsChosenOverTheLiveOne asserts it.
        /// </summary>
        const string Base = "http://127.0.0.1:18767/";

        /// <summary>The host's query for the client settings file.</summary>
        class LaunchpadSettingsFile : Query
        {
            readonly string _file;

            public LaunchpadSettingsFile(string file)
            {
                _file = file;
            }

            /// <summary>
            /// The query's value is the path the manager keeps client settings in.
            /// </summary>
            public override string GetValue() => _file;
        }

        class WinHelpHandler : IClientHandler
        {
            public readonly List<string> Topics = new List<string>();

            /// <summary>
            /// Named as the help handler, so the manager routes help topics here; each is recorded
            /// and answered true.
            /// </summary>
            public string GetName() => HandlerNames.WinHelpHandler;

            public string GetValue() => string.Empty;

            public object Handle(string value)
            {
                Topics.Add(value);
                return true;
            }
        }

        readonly string _content = Path.Combine(Path.GetTempPath(), "LaunchpadTests-" + Guid.NewGuid().ToString("N"));
        readonly string _settingsFile;
        StandInServer _server;
        ClientProxy _proxy;

        public LaunchpadTests()
        {
            Directory.CreateDirectory(_content);
            _settingsFile = Path.Combine(_content, "client-settings.xml");
            // Page 1 at version 2 with width 640; the launch test expects that client width.
            File.WriteAllText(Path.Combine(_content, "ServerConfig.xml"),
                "<XmlLaunchpadSettings><Page Id=\"1\" Name=\"advice-centre.htm\" Version=\"2\"><Setting Name=\"Width\">640</Setting>"
                + "<Setting Name=\"Height\">480</Setting></Page></XmlLaunchpadSettings>");
            File.WriteAllText(Path.Combine(_content, "advice-centre.htm"), "<html><body>Advice</body></html>");
            File.WriteAllText(Path.Combine(_content, "guide.txt"), "Payroll guide");
            // Serves _content; the second argument is left null.
            _server = new StandInServer(18767, null, _content);
        }

        public void Dispose()
        {
            // Copied with ToList because closing a form changes OpenForms while it is enumerated.
            foreach (LaunchpadWindow window in Application.OpenForms.OfType<LaunchpadWindow>().ToList())
            {
                window.Close();
            }
            _server?.Dispose();
            Directory.Delete(_content, true);
        }

        LaunchpadManager Manager()
        {
            // Replaced on every call, so tests always reach the proxy of the newest manager.
            _proxy = new ClientProxy();
            var manager = new LaunchpadManager(_proxy, new LaunchpadConfigManager(), new ServerManager(), new HostWindowManager());
            manager.RegisterHandler(new LaunchpadSettingsFile(_settingsFile));
            return manager;
        }

        static List<string> ShownWindows()
        {
            // Hidden windows are left out, which lets a test tell a window kept hidden from one
            // shown.
            return Application.OpenForms.OfType<LaunchpadWindow>().Where(window => window.Visible).Select(window => window.Text).ToList();
        }

        [DllImport("libc", SetLastError = true)]
        static extern int unshare(int flags);

        /// <summary>Runs the action on a thread of its own in a new network namespace, where only loopback exists.</summary>
        static void RunWithoutNetwork(Action action)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    const int CLONE_NEWNET = 0x40000000;
                    // 0x40000000 is CLONE_NEWNET; unshare affects only the calling thread, hence
                    // the separate thread. A non-zero result fails the test instead of running
                    // with the network.
                    Assert.Equal(0, unshare(CLONE_NEWNET));
                    action();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                // The failure from the other thread is rethrown here so xUnit reports it.
                throw failure;
            }
        }

        [Fact]
        public void LaunchShowsANewPageVersionAndSavesItResettingDoNotShowAgain()
        {
            LaunchpadManager manager = Manager();
            // Set before the launch; a page version newer than the stored one shows the page
            // anyway, stores version 2 and resets the flag to "False".
            _proxy.SetSetting(1, HandlerNames.DontShowAgain, "True");

            manager.Launch(IntPtr.Zero, 1);

            Assert.Equal(new[] { Base + "advice-centre.htm" }, ShownWindows());
            Assert.Equal(640, Application.OpenForms.OfType<LaunchpadWindow>().Single().ClientSize.Width);
            Assert.Equal(2, _proxy.GetPageVersion(1));
            Assert.Equal("False", _proxy.GetSetting(1, HandlerNames.DontShowAgain));
        }

        [Fact]
        public void ASnoozedPageStaysClosedAndAnExpiredSnoozeIsCleared()
        {
            LaunchpadManager manager = Manager();
            // Storing the current version removes the new-version reason to show the page.
            _proxy.SetPageVersion(1, 2);
            _proxy.SetSnoozeDate(1, 1, 1, DateTime.Now.Year + 1);
            manager.Launch(IntPtr.Zero, 1);
            Assert.Empty(ShownWindows());

            // A past snooze no longer holds: the page is shown and the snooze date is cleared.
            _proxy.SetSnoozeDate(1, 1, 1, 2020);
            manager.Launch(IntPtr.Zero, 1);
            Assert.Single(ShownWindows());
            Assert.True(string.IsNullOrEmpty(_proxy.GetSnoozeDate(1)));
        }

        [Fact]
        public void DoNotShowAgainKeepsThePageClosedUnlessForced()
        {
            LaunchpadManager manager = Manager();
            _proxy.SetPageVersion(1, 2);
            _proxy.SetSetting(1, HandlerNames.DontShowAgain, "True");
            manager.Launch(IntPtr.Zero, 1);
            Assert.Empty(ShownWindows());

            // The third argument forces the page open despite the flag.
            manager.Launch(IntPtr.Zero, 1, true);
            Assert.Single(ShownWindows());
        }

        [Fact]
        public void AnOpenWindowForThePageIsShownAgainNotOpenedTwice()
        {
            LaunchpadManager manager = Manager();
            // The fifth argument opens the page's window without showing it, so nothing visible
            // counts yet.
            manager.Launch(IntPtr.Zero, 1, true, string.Empty, true);
            Assert.Empty(ShownWindows());

            manager.Launch(IntPtr.Zero, 1, true);
            // The second launch shows the existing window: still one form in all.
            Assert.Single(ShownWindows());
            Assert.Single(Application.OpenForms.OfType<LaunchpadWindow>());
        }

        [Fact]
        public void WithoutANetworkTheNoInternetPageIsShown()
        {
            LaunchpadManager manager = Manager();
            List<string> shown = null;
            RunWithoutNetwork(() =>
            {
                manager.Launch(IntPtr.Zero, 1, true);
                shown = ShownWindows();
                // Closed here, on the thread that created it.
                Application.OpenForms.OfType<LaunchpadWindow>().Single().Close();
            });
            Assert.EndsWith("/launchpad/no-internet.htm", Assert.Single(shown));
        }

        [Fact]
        public void WithoutTheServerTheSiteUnavailablePageIsShown()
        {
            LaunchpadManager manager = Manager();
            _server.Dispose();
            _server = null;

            manager.Launch(IntPtr.Zero, 1, true);
            // With the content server gone, the fallback page is shown instead.
            Assert.EndsWith("/launchpad/site-unavailable.htm", Assert.Single(ShownWindows()));
        }

        [Fact]
        public void AnAddressIsShownWhenItsHostAnswers()
        {
            LaunchpadManager manager = Manager();
            manager.Launch(Base + "guide.txt");
            Assert.Equal(new[] { Base + "guide.txt" }, ShownWindows());

            manager.Launch(Base + "missing.htm");
            // Last() because the guide window from the first launch is still open.
            Assert.EndsWith("/launchpad/site-unavailable.htm", ShownWindows().Last());
        }

        [Fact]
        public void TheHandlersFromTheAssembliesAnswerAPagesCalls()
        {
            Manager();
            // The download handler answers with JSON naming the local file holding the downloaded
            // text.
            var downloaded = JsonConvert.DeserializeObject<DownloadedFileDto>((string)_proxy.Handle(HandlerNames.DownloadFile, "{\"Url\":\"" + Base + "guide.txt\"}"));
            Assert.Null(downloaded.Error);
            Assert.Equal("Payroll guide", File.ReadAllText(downloaded.LocalFilePath));
            var unreadable = JsonConvert.DeserializeObject<DownloadedFileDto>((string)_proxy.Handle(HandlerNames.DownloadFile, string.Empty));
            // Empty input returns an error in the same JSON shape, not an exception.
            Assert.Equal("Can't deserialize JSON input.", unreadable.Error);

            Assert.Equal(false, _proxy.Handle(HandlerNames.IsOutlookRunning));
            Assert.Equal(false, _proxy.Handle(HandlerNames.CreateOutlookReminders, "{\"Elements\":[{\"Date\":\"2027-01-05\",\"Subject\":\"Pension\"}]}"));
            // A handler name nobody registered is answered false.
            Assert.Equal(false, _proxy.Handle("NoSuchHandler"));
        }

        [Fact]
        public void InvokeAndCloseHostWindowAnswerForThePage()
        {
            LaunchpadManager manager = Manager();
            manager.RegisterHandler(new Invoke());
            Assert.Equal(true, _proxy.Handle("Invoke", "12"));
            Assert.Equal(false, _proxy.Handle("Invoke", "menu"));

            manager.Launch(IntPtr.Zero, 1, true);
            // Closing the host window hides the page; a later forced launch shows it again.
            Assert.Equal(true, _proxy.Handle(HandlerNames.CloseHostWindow));
            Assert.Empty(ShownWindows());
            manager.Launch(IntPtr.Zero, 1, true);
            Assert.Single(ShownWindows());
        }

        [Fact]
        public void WebHelpGoesToTheHostsHelpHandler()
        {
            LaunchpadManager manager = Manager();
            // Without a registered help handler, web help reports false.
            Assert.False(manager.LaunchWebHelp(IntPtr.Zero, 42));

            var help = new WinHelpHandler();
            manager.RegisterHandler(help);
            Assert.True(manager.LaunchWebHelp(IntPtr.Zero, 42));
            // The topic number reaches the handler as the string "42".
            Assert.Equal(new[] { "42" }, help.Topics);
        }

        [Fact]
        public void TheClientSettingsFileKeepsWhatIsSet()
        {
            Manager();
            _proxy.SetSnoozeDate(3, 5, 4, 2030);
            _proxy.SetSetting(3, "Seen", "yes");

            Manager();
            // A second manager reads what the first wrote; the three numbers after the page id
            // come back as "05-04-2030".
            Assert.Equal("05-04-2030", _proxy.GetSnoozeDate(3));
            Assert.Equal("yes", _proxy.GetSetting(3, "Seen"));
        }

        [Fact]
        public void TheDesktopTestConfigIsChosenOverTheLiveOne()
        {
            Assert.Equal(Base, new LaunchpadConfigManager().Load().BaseUri);

            Directory.CreateDirectory(Path.GetDirectoryName(TestLaunchpadConfigManager.Filename));
            // A test config at that path takes precedence over the live one, including its
            // TestInLive flag.
            File.WriteAllText(TestLaunchpadConfigManager.Filename, "<TestLaunchpadConfig><BaseUri>file:///launchpad-test/</BaseUri><TestInLive>true</TestInLive></TestLaunchpadConfig>");
            try
            {
                ILaunchpadConfig config = new LaunchpadConfigManager().Load();
                Assert.Equal("file:///launchpad-test/", config.BaseUri);
                Assert.True(config.TestInLive);
            }
            finally
            {
                // Deleted in finally so later tests load the live config again.
                File.Delete(TestLaunchpadConfigManager.Filename);
            }
        }
    }
}
