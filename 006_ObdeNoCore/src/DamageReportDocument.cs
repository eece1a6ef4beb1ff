/*
 * JSON model of a file attached to a damage report: the picked file's id, name, type and length.
 */
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class DamageReportDocument
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "length")]
        public long Length { get; set; }
    }
}
