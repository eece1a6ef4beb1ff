/*
 * JSON model of a product group with its icon.
 */
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class ProductGroup
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "base64Icon")]
        public EncodedImage Base64Icon { get; set; }
    }
}
