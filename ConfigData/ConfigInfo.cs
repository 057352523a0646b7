/*
 * Holds two strings that XmlSerializer writes as attributes of a ConfigInfo root element.
 */
using System.Xml.Serialization;
namespace ConfigData
{
    /// <summary>
    ///     定义序列化对象
    /// </summary>
    [XmlRoot("ConfigInfo", IsNullable = true)]
    public class ConfigInfo
    {
        /// <summary>
        /// Written as an attribute, not a child element; a null value leaves it out.
        /// </summary>
        [XmlAttribute]
        public string KeyInfo { get; set; }

        [XmlAttribute]
        public string SSIDName { get; set; }
    }
}
