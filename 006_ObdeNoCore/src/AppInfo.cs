/*
 * Top-level app-info JSON: app details, a list of texts, and a map from string keys to news
 * counts.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ObdeNo.Core
{
	public class AppInfo
	{
        [JsonProperty(PropertyName = "app")]
		public Infos App { get; set; }

        [JsonProperty(PropertyName = "texts")]
        public IList<Text> Texts { get; set; }

        [JsonProperty(PropertyName = "newsCount")]
        public IDictionary<string, int> NewsCount { get; set;}
	}
}
