/*
 * Turns an event into form fields: hit type "event", an encoded category and action, and
 * optionally a label and value. DataFormatter builds one of these itself for the OS report it
 * sends first.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class AnalyticsEvent : AnalyticsBase, IAnalyticsEvent
    {
        #region IAnalyticsEvent Members

        public AnalyticsEvent()
        {
            Category = Action = Label = "notSet";
            Value = 0;
        }
        [XmlAttribute]
        public string Category { get; set; }
        [XmlAttribute]
        public string Action { get; set; }
        [XmlAttribute]
        public string Label { get; set; }
        [XmlAttribute]
        public long Value { get; set; }

        public override NameValueCollection GetValues()
        {
            NameValueCollection values = new NameValueCollection();

            values.Add("t", "event");
            values.Add("ec", Helpers.Encode(Category));
            values.Add("ea", Helpers.Encode(Action));

            // The value is sent only with a usable label: with Label "notSet" and Value 5, only t,
            // ec and ea are sent.
            if (!string.IsNullOrWhiteSpace(Label) && !Label.Equals("notSet"))
            {
                values.Add("el", Helpers.Encode(Label));
                values.Add("ev", Value.ToString());
            }
            return values;
        }

        #endregion
    }
}
