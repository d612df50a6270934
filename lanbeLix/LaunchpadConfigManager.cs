namespace lanbeLix
{
    /// <summary>
    /// The purpose of this class is to handle the lifetime of the client side LaunchpadConfiguration
    /// This will simplify the selection of different launchpad configurations, allowing test or live
    /// configurations to be used in different situations.
    /// </summary>
    public class LaunchpadConfigManager : ILaunchpadConfigManager
    {
        /// <summary>
        /// Return the client side Launchpad configuration for this session, looking for the test
        /// configuration first.
        /// </summary>
        /// <returns></returns>
        public ILaunchpadConfig Load()
        {
            // A test configuration, when one exists, always takes precedence. Otherwise a new
            // LiveLaunchpadConfig is built on every call.
            if (TestLaunchpadConfigManager.Exists())
            {
                return TestLaunchpadConfigManager.Load();
            }
            else
            {
                return new LiveLaunchpadConfig();
            }
        }
    }
}
