/*
 * Produces a pageview hit whose only own field is the encoded title. The system and application
 * fields are added by SessionContextValues when DataFormatter sends it.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class AnalyticsPage : AnalyticsBase, IAnalyticsPage
    {
        public AnalyticsPage()
        {
            Title = "notSet";
        }

        #region IAnalyticsPage Members

        [XmlAttribute]
        public string Title { get; set; }

        public override NameValueCollection GetValues()
        {
            NameValueCollection values = new NameValueCollection();

            values.Add("t", "pageview");
            values.Add("dt", Helpers.Encode(Title));

            return values;
        }

        #endregion
    }
}
