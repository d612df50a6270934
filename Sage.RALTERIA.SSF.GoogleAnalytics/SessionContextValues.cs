/*
 * Gathers the per-session fields. On construction it fills an AnalyticsSystem with the OS version
 * and bitness, the virtual screen size and a user agent built from the OS version; each step
 * ignores its own failures and leaves "notSet" behind. GetValues merges the system fields with
 * those of AnalyticsApplication, which DataFormatter assigns later and which must be set before
 * GetValues runs.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class SessionContextValues
    {
        public const string _NOT_SET = "notSet";

        public SessionContextValues()
        {
            AnalyticsSystem = new AnalyticsSystem();

            // The OS info must come first, because RetrieveUserAgent parses the OSVersion it sets.
            RetrieveOSInfo();
            RetrieveResolution();
            RetrieveUserAgent();
        }

        public IAnalyticsSystem AnalyticsSystem { get; set; }
        public IAnalyticsApplication AnalyticsApplication { get; set; }

        private void RetrieveUserAgent()
        {
            try
            {
                // Takes the first dotted triple: "Microsoft Windows NT 6.1.7601 Service Pack 1"
                // yields "6.1.7601", which becomes "6.1" in the user agent.
                string expPattern = "([0-9]*\\.[0-9]*\\.[0-9]*)";
                Regex re = new Regex(expPattern);
                Match m = re.Match(AnalyticsSystem.OSVersion);
                string strVersion = m.ToString();
                if (!String.IsNullOrEmpty(strVersion))
                {
                    Version osVer = new Version(strVersion);
                    string osVersion = string.Format("{0}.{1}", osVer.Major, osVer.Minor);
                    if (!String.IsNullOrEmpty(osVersion))
                    {
                        string UserAgent = string.Format("Opera/9.80 (Windows NT {0}) Presto/2.12.388 Version/12.14", osVersion);
                        AnalyticsSystem.UserAgent = UserAgent;
                    }
                }
            }
            catch
            {
                //try to continue
            }
        }

        private void RetrieveOSInfo()
        {
            try
            {
                AnalyticsSystem.OSVersion = Environment.OSVersion.ToString();
                AnalyticsSystem.OSVariant = Environment.Is64BitOperatingSystem ? "x64" : "x86";
            }
            catch
            {
                //try to continue
            }
        }

        private void RetrieveResolution()
        {
            try
            {
                // The virtual screen spans all monitors, so two 1920x1080 displays side by side
                // give "3840x1080".
                AnalyticsSystem.ScreenResolution = SystemInformation.VirtualScreen.Width + "x" + SystemInformation.VirtualScreen.Height;
            }
            catch
            {
                //try to continue
            }
        }

        public NameValueCollection GetValues()
        {
            NameValueCollection nvc = AnalyticsSystem.GetValues();
            // This throws if AnalyticsApplication is still null.
            nvc.Add(AnalyticsApplication.GetValues());

            return nvc;
        }
    }
}
