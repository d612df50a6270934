/*
 * Supplies the live configuration. The base URI comes from a new LaunchpadConfiguration on every
 * read, TestInLive is always false, and the harness URL is empty, so ServerManager never
 * substitutes the harness page.
 */
using lanbeLix.Model.Configuration;

namespace lanbeLix
{
    public class LiveLaunchpadConfig : ILaunchpadConfig
    {
        #region ILaunchpadConfig Members

        public string BaseUri
        {
            get { return GetBaseUri(); }
        }

        public bool TestInLive
        {
            get { return false; }
        }

        public string TestHarnessUrl
        {
            get { return string.Empty; }
        }

        #endregion

        private string GetBaseUri()
        {
            LaunchpadConfiguration launchpadConfiguration = new LaunchpadConfiguration();
            return launchpadConfiguration.BaseUri;
        }
    }
}
