/*
 * JSON model of a damage report: id, free text, creation time, operating hours as a whole number,
 * attached documents, and liUID. Each property is mapped to the camelCase key named in its
 * attribute.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class DamageReport
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "creationDate")]
        public DateTime CreationDate { get; set; }

		[JsonProperty(PropertyName = "operationHours")]
		public int OperationHours { get; set; }

        [JsonProperty(PropertyName = "documents")]
        public IList<DamageReportDocument> Documents { get; set; }

		[JsonProperty(PropertyName = "liUID")]
		public string LiUID { get; set; }

    }
}
