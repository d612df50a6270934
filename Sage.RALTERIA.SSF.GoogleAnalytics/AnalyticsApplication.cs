/*
 * Supplies the per-application form fields: tracking id, domain, client id, name and version, each
 * passed through Helpers.Encode, followed by any numbered extras. SessionContextValues.GetValues
 * appends these after the system fields, so they go with every hit DataFormatter posts.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class AnalyticsApplication : AnalyticsBase, IAnalyticsApplication
    {
        public AnalyticsApplication()
        {
            // Every string starts as "notSet", so GetValues never hands Encode a null unless a
            // caller assigns one.
            Name= Version= TrackingDomain= TrackingId=ClientId= "notSet";
            Additional = new Dictionary<int, string>();
        }

        #region IAnalyticsApplication Members

        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Version { get; set; }
        [XmlAttribute]
        public string TrackingId { get; set; }
        [XmlAttribute]
        public string TrackingDomain { get; set; }
        [XmlAttribute]
        public string ClientId { get; set; }
        [XmlIgnore]
        public Dictionary<int, string> Additional { get; set; }

        public override NameValueCollection GetValues()
        {
            NameValueCollection values = new NameValueCollection();

            values.Add("tid", Helpers.Encode(TrackingId));
            values.Add("dh", Helpers.Encode(TrackingDomain));
            values.Add("cid", Helpers.Encode(ClientId));
            values.Add("an", Helpers.Encode(Name));
            values.Add("av", Helpers.Encode(Version));

            string keypreCode = "cd";

            foreach (var item in Additional)
            {
                // Extras are keyed "cd" plus the number, so key 3 gives "cd3". Their values skip
                // Encode, and XmlIgnore keeps them out of serialized XML.
                values.Add(keypreCode + item.Key, item.Value);
            }

            return values;
        }

        #endregion
    }
}
