/*
 * JSON model of a machine of the user, identified by its liUID.
 */
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class Machine
    {
        /// <summary>
        /// The JSON names are mapped explicitly, so renaming a C# property keeps the wire format as
        /// long as its PropertyName stays the same.
        /// </summary>
        [JsonProperty(PropertyName = "liUID")]
        public string LiUID { get; set; }
        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }
        [JsonProperty(PropertyName = "serialNumber")]
        public string SerialNumber { get; set; }
        [JsonProperty(PropertyName = "productModelName")]
        public string ProductModelName { get; set; }
        [JsonProperty(PropertyName = "productShortTitle")]
        public string ProductShortTitle { get; set; }
    }
}
