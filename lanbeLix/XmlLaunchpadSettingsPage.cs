namespace lanbeLix
{
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Wrapper class for holding page information.
    /// </summary>
    public class XmlLaunchpadSettingsPage
    {
        /// <summary>
        /// Constant holds the default version number for xml setting pages.
        /// </summary>
        public const int UnknownVersion = 0;

        /// <summary>
        /// The default constructor initialises the Setting field to an empty list and Version to a constant.
        /// </summary>
        public XmlLaunchpadSettingsPage()
        {
            // Initialised so that lookups on page.Setting in LaunchpadSettings never meet a null
            // list on pages created in code.
            Setting = new List<XmlLaunchpadSettingsPageSetting>();
            // Pages created in code, or read without a Version attribute, report 0, which callers
            // cannot distinguish from a stored 0.
            Version = UnknownVersion;
        }

        /// <summary>
        /// As the name suggests, this serialises to a list of unqualified XmlElements called 'Setting'.
        /// </summary>
        [XmlElement("Setting", Form = XmlSchemaForm.Unqualified)]
        public List<XmlLaunchpadSettingsPageSetting> Setting { get; set; }

        /// <summary>
        /// Serialises to an Xml attribute called 'Name'.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Serialises to an Xml attribute called 'Id'.
        /// </summary>
        [XmlAttribute]
        public int Id { get; set; }

        /// <summary>
        /// Serialises to an Xml attribute called 'Version'.
        /// </summary>
        [XmlAttribute]
        public int Version { get; set; }
    }
}
