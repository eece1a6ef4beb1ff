/*
 * News response: a total count plus the returned entries. Only Title has a JSON name override,
 * read from "newstitle"; the other properties match by property name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
	public class AppNews
	{
		public int TotalRecordCount { get; set; }
        public IList<AppNewsEntry> Response { get; set; }
	}

    public class AppNewsEntry
    { 
		public string Id { get; set; }
		public string AppId { get; set; }
		public string Language { get; set; }

        [JsonProperty(PropertyName = "newstitle")]
		public string Title { get; set; }
		public string Body { get; set; }
		public DateTime CreatedOn { get; set; }
		public DateTime ModifiedOn { get; set; }
    }
}
