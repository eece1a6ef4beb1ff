/*
 * JSON model of the help information of a symbol: the links that the scanner offers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class SymbolInfo
    {
        [JsonProperty(PropertyName = "links")]
        public IList<ActivityLink> Links { get; set; }
    }
}
