/*
 * Nested app-info models. They carry no JSON attributes, so Json.NET maps keys to property names
 * and matches them case-insensitively when deserializing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
	public class Infos
	{
        public string Division { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public IList<string> Languages { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string Webpage { get; set; }
        public string ResponsibilityInformation { get; set; }
        public string HrbInformation { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
	}

	/// <summary>
	/// One app text. Title and Body are string-to-string maps, not plain strings.
	/// </summary>
	public class Text
	{
        public string Id { get; set; }
        public string AppId { get; set; }
        public IDictionary<string, string> Title { get; set; }
		public IDictionary<string, string> Body { get; set; }
		public DateTime CreatedOn { get; set; }
		public DateTime ModifiedOn { get; set; }
	}
}
