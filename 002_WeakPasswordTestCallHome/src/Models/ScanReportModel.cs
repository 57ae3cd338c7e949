/*
 * Scan summary sent as JSON, with the account count under scanned and the time under time.
 */
using Newtonsoft.Json;

namespace WeakPasswordTest.CallHome.Models
{
    public class ScanReportModel
    {
        [JsonProperty(PropertyName = "scanned")]
        public int AccountsCount { get; set; }
        
        [JsonProperty(PropertyName = "time")]
        public string Time { get; set; }
    }
}
