/*
 * Holds a test configuration that XmlSerializer reads and writes, which is why every property has
 * a public setter. The constructor's values remain for any element missing from the file.
 */
using System.Xml.Serialization;

namespace lanbeLix
{
    [XmlRoot]
    public class TestLaunchpadConfig : ILaunchpadConfig
    {
        public TestLaunchpadConfig()
        {
            BaseUri = "http://test-server.example/";
            TestInLive = false;
            TestHarnessUrl = "launchpadtest/test/test.htm";            
        }

        #region ILaunchpadConfig Members

        public string BaseUri
        {
            get;
            set;
        }

        public bool TestInLive
        {
            get;
            set;
        }

        public string TestHarnessUrl
        {
            get;
            set;
        }

        #endregion
    }
}
