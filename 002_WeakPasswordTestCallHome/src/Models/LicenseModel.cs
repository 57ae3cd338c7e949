/*
 * Carries the license key, read from XML element key and written to JSON as license_key.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WeakPasswordTest.CallHome.Models
{
    [XmlType("license")]
    public class LicenseModel
    {
        [JsonProperty(PropertyName = "license_key")]
        [XmlElement("key")]
        public string Key { get; set; }
    }
}
