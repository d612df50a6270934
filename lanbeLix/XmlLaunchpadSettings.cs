namespace lanbeLix
{
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Wrapper class for a list of paged settings, this serialises to a collection of xml elements.
    /// </summary>
    public class XmlLaunchpadSettings
    {
        /// <summary>
        /// The default constructor initialises the Items list to empty.
        /// </summary>
        public XmlLaunchpadSettings() => Items = new List<XmlLaunchpadSettingsPage>();

        /// <summary>
        /// List of XmlLaunchpadSettingsPage, an unqualified 'Page'.
        /// </summary>
        [XmlElement("Page", Form = XmlSchemaForm.Unqualified)]
        public List<XmlLaunchpadSettingsPage> Items { get; set; }
    }
}
