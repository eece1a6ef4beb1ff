/*
 * Matches a hostname against a certificate or against one or several patterns. The certificate is
 * typed as object, so its concrete type is left to the implementation.
 */
using System.Collections.Generic;

namespace QuasaDex.Misc.Core.Certificates
{
	public interface INMHostNameVerifier
	{
		bool MatchHostnameToCertificate(string hostname, object certificate);
		bool MatchHostnameToPattern(string hostname, IList<string> patterns);
		bool MatchHostnameToPattern(string hostname, string pattern);
	}
}
