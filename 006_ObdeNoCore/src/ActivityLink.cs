/*
 * JSON shape of a link on an activity. Url is read from the "link" key, and the other properties
 * from keys that match their names.
 */
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class ActivityLink
    {
		[JsonProperty(PropertyName = "title")]
		public string Title { get; set; }
		
		[JsonProperty(PropertyName = "link")]
		public string Url { get; set; }

		[JsonProperty(PropertyName = "type")]
		public string Type { get; set; }

    }
}
