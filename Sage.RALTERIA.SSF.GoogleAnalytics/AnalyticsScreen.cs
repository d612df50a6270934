/*
 * Produces a screenview hit carrying the encoded screen name under "cd". The system and
 * application fields are added by SessionContextValues when DataFormatter sends it.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class AnalyticsScreen : AnalyticsBase, IAnalyticsScreen
    {
        public AnalyticsScreen()
        {
            Name = "notSet";
        }

        #region IAnalyticsScreen Members

        [XmlAttribute]
        public string Name { get; set; }

        public override NameValueCollection GetValues()
        {
            NameValueCollection values = new NameValueCollection();

            values.Add("t", "screenview");
            values.Add("cd", Helpers.Encode(Name));
            return values;
        }

        #endregion
    }
}
