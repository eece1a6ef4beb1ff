/*
 * JSON model of a user scenario: its IRI, its type IRI (see StringConstants), caption per
 * language, image, and whether it needs a selected machine. UserScenariosResponse is the object
 * that the backend answers with.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class UserScenario
    {
        [JsonProperty(PropertyName = "iri")]
        public string Iri { get; set; }
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "caption")]
        public IDictionary<string, string> Caption { get; set; }
        [JsonProperty(PropertyName = "encodedImage")]
        public EncodedImage EncodedImage { get; set; }
        [JsonProperty(PropertyName = "machineSpecific")]
        public bool MachineSpecific { get; set; }
    }

    public class UserScenariosResponse
    {
        [JsonProperty(PropertyName = "userScenarios")]
        public IList<UserScenario> UserScenarios { get; set; }
    }
}
