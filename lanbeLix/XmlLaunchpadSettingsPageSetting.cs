namespace lanbeLix
{
    using System.Xml.Serialization;

    /// <summary>
    /// Wrapper class for holding information about a settings page setting.
    /// </summary>
    public class XmlLaunchpadSettingsPageSetting
    {
        /// <summary>
        /// Serialises to an Xml attribute called 'Name'.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Serialises to the text content of the Xml element.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
}
