/*
 * Entry point for sending hits: a lazily created single instance gathers machine details through
 * SessionContextValues and reads the file settings once. SetApplicationProperties must run before
 * SendAnalytic, because each send asks the stored application for its fields. Every send posts the
 * system and application fields followed by the hit's own. The first send of the process is
 * preceded by an event reporting the OS version and bitness.
 */
using System;
using System.Collections.Specialized;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class DataFormatter
    {
        #region Properties

        public bool Enabled { get; set; }

        #endregion

        #region Variables

        private bool _centralEventsSent;
        private readonly SessionContextValues _sessionContextValues;
        private readonly AnalyticsSettings _xmlSettings;

        #endregion

        #region Singleton Class

        private static DataFormatter instance;

        private DataFormatter()
        {
            Enabled = true;
            _sessionContextValues = new SessionContextValues();
            _xmlSettings = Helpers.GetSettings();
        }

        public static DataFormatter Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DataFormatter();
                }
                return instance;
            }
        }

        #endregion

        public void SetApplicationProperties(IAnalyticsApplication aa)
        {
            if (_xmlSettings != null)
            {
                // The tracking id from the settings file replaces the caller's only when that file
                // was loaded.
                _xmlSettings.fixProperties(aa);
            }

            _sessionContextValues.AnalyticsApplication = aa;
        }

        public IAnalyticsApplication GetApplicationProperties()
        {
            return _sessionContextValues.AnalyticsApplication;
        }

        public void SendAnalytic(IAnalyticsBase ab)
        {
            if (Enabled)
            {
                if (!_centralEventsSent)
                {
                    SendCentralEvents();
                }

                // The system and application fields come first and the hit's own last, for example
                // v, ua, sr, tid, dh, cid, an, av, t, dt for a page.
                NameValueCollection nvc = _sessionContextValues.GetValues();
                nvc.Add(ab.GetValues());
                HttpPostAsync.PostData(nvc);
            }
        }

        private void SendCentralEvents()
        {
            // The flag is set before the nested SendAnalytic call, so that call skips this branch
            // instead of recursing again.
            _centralEventsSent = true;

            // Any failure building or sending the OS event is swallowed, and because the flag
            // stays set it is not retried.
            try
            {
                IAnalyticsEvent informationEvent = new AnalyticsEvent
                {
                    Category = "OSVariants",
                    Action = _sessionContextValues.AnalyticsSystem.OSVersion,
                    Label = _sessionContextValues.AnalyticsSystem.OSVariant,
                    Value = 1
                };
                SendAnalytic(informationEvent);

            }
            catch { }


        }
    }
}
