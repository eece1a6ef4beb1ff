/*
 * JSON model of one step of a user scenario: a code to scan or an AR target given by its tracking
 * files, the texts per language and the links. UserScenarioActivityResponse is the object that the
 * backend answers with.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public enum UserScenarioActivityType
    {
        Ar,
        QrCode
    }

    public class UserScenarioActivity
    {
        [JsonProperty(PropertyName = "iri")]
        public string Iri { get; set; }
        [JsonProperty(PropertyName = "type")]
        public UserScenarioActivityType Type { get; set; }
        [JsonProperty(PropertyName = "qrCode")]
        public string QrCode { get; set; }
        [JsonProperty(PropertyName = "trackingFiles")]
        public IList<string> TrackingFiles { get; set; }
        [JsonProperty(PropertyName = "links")]
        public IList<ActivityLink> Links { get; set; }
        [JsonProperty(PropertyName = "caption")]
        public IDictionary<string, string> Caption { get; set; }
        [JsonProperty(PropertyName = "instruction")]
        public IDictionary<string, string> Instruction { get; set; }
        [JsonProperty(PropertyName = "successMessage")]
        public IDictionary<string, string> SuccessMessage { get; set; }
        [JsonProperty(PropertyName = "errorMessage")]
        public IDictionary<string, string> ErrorMessage { get; set; }
    }

    public class UserScenarioActivityResponse
    {
        [JsonProperty(PropertyName = "activities")]
        public IList<UserScenarioActivity> Activities { get; set; }
    }
}
