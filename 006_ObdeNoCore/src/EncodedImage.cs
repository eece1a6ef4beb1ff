/*
 * JSON model of an image sent as base64 text together with its file name.
 */
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class EncodedImage
    {
        [JsonProperty(PropertyName = "filename")]
        public string Filename { get; set; }
        [JsonProperty(PropertyName = "encodedContent")]
        public string EncodedContent { get; set; }
    }
}
