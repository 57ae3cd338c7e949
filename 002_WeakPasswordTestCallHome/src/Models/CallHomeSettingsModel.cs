/*
 * Holds the service base URL and license, read from XML url and license elements.
 */
using System.Xml.Serialization;

namespace WeakPasswordTest.CallHome.Models
{
    [XmlType("settings")]
    public class CallHomeSettingsModel
    {
        [XmlElement("url")]
        public string Url { get; set; }
        
        [XmlElement("license")]
        public LicenseModel License { get; set; }
    }
}
