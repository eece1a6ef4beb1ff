/*
 * Builds HTTP Basic authorization headers and moves credentials written into a request URL into
 * such a header.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;

namespace QuasaDex.Network.Core.BasicAuth
{
    public class NMBasicAuthService : INMBasicAuthService
    {
        private static string BasicAuthenticationRegex = "(?<=[(http)(https)]://)(.*):(.*)(?=@)";

        public AuthenticationHeaderValue GetBasicAuthHeader(string username, string password)
        {
            // Encodes the UTF-8 bytes of "username:password" as Base64, so "a" and "b" give
            // "YTpi".
            return new AuthenticationHeaderValue("Basic", 
                Convert.ToBase64String(
                    Encoding.UTF8.GetBytes(string.Format("{0}:{1}", username, password))));
        }

        public void PrepareHttpRequestMessageWithInlineBasicAuth(HttpRequestMessage httpRequestMessage)
        {
            var requestUri = httpRequestMessage.RequestUri;
            var basicAuthenticationRegex = new Regex(BasicAuthenticationRegex);
            // The lookbehind and lookahead are zero-width, so group 0 is only "user:pass", group 1
            // is the part before the colon and group 2 is the part after it.
            var match = basicAuthenticationRegex.Match(requestUri.AbsoluteUri);
            if (match.Success && match.Groups.Count == 3)
            {
                // Extract username and password
                var inlineCredentials = match.Groups[0].Value;
                var username = match.Groups[1].Value;
                var password = match.Groups[2].Value;

                // Strip credentials from request uri
                httpRequestMessage.RequestUri = new Uri(requestUri.AbsoluteUri.Replace(inlineCredentials + "@", ""));

                // Set Basic auth header
                httpRequestMessage.Headers.Authorization = GetBasicAuthHeader(username, password);
            }
        }
    }
    public interface INMBasicAuthService
    {
        AuthenticationHeaderValue GetBasicAuthHeader(string username, string password);

        void PrepareHttpRequestMessageWithInlineBasicAuth(HttpRequestMessage httpRequestMessage);
    }
}
