/*
 * JSON model of a symbol that the scanner detects: its image and its short text per language.
 * SymbolsResponse is the object that the symbols backend answers with.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class Symbol
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "shortText")]
        public IDictionary<string, string> ShortText { get; set; }
        [JsonProperty(PropertyName = "encodedImage")]
        public EncodedImage EncodedImage { get; set; }
    }

    public class SymbolsResponse
    {
        [JsonProperty(PropertyName = "symbols")]
        public IList<Symbol> Symbols { get; set; }
    }
}
