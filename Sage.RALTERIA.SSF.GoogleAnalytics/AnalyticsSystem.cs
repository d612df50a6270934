/*
 * Describes the machine for every hit: SessionContextValues fills its properties, and GetValues
 * emits the protocol version, user agent and encoded screen resolution first in each posted
 * collection.
 */
using System.Collections.Specialized;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class AnalyticsSystem : AnalyticsBase, IAnalyticsSystem
    {
        public AnalyticsSystem()
        {
            OSVersion = ScreenResolution = UserAgent = GatewayIPAddress = OSVariant = "notSet";
        }
        #region IAnalyticsSystem Members

        public string OSVersion { get; set; }
        public string OSVariant { get; set; }
        public string ScreenResolution { get; set; }
        public string UserAgent { get; set; }
        public string GatewayIPAddress { get; set; }

        #endregion

        public override NameValueCollection GetValues()
        {
            NameValueCollection values = new NameValueCollection();

            values.Add("v", "1");
            // The user agent is sent as built, without Encode.
            values.Add("ua", UserAgent);
            values.Add("sr", Helpers.Encode(ScreenResolution));

            // The IP override is sent only once it has been assigned; a null GatewayIPAddress
            // would throw here.
            if (!GatewayIPAddress.Equals("notSet"))
            {
                values.Add("uip", Helpers.Encode(GatewayIPAddress));
            }
            return values;
        }
    }
}
