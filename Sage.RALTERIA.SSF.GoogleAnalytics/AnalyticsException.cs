/*
 * Reports an exception hit with a screen name, description and fatal flag, passing the text
 * through Helpers.Encode. ScreenName is absent from IAnalyticsException, so callers holding only
 * the interface cannot set it.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class AnalyticsException : AnalyticsBase, IAnalyticsException
    {
        public AnalyticsException()
        {
            ScreenName = Description= "notSet";
        }

        #region IAnalyticsException Members

        [XmlAttribute]
        public string ScreenName { get; set; }
        [XmlAttribute]
        public string Description { get; set; }
        [XmlAttribute]
        public bool IsFatal { get; set; }

        public override NameValueCollection GetValues()
        {
            NameValueCollection values = new NameValueCollection();


            values.Add("t", "exception");
            // The screen name goes under "cd", the same key AnalyticsScreen uses.
            values.Add("cd", Helpers.Encode(ScreenName));
            values.Add("exd", Helpers.Encode(Description));
            values.Add("exf", IsFatal ? "1" : "0");


            return values;
        }

        #endregion
    }
}
