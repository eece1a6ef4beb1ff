/*
 * String helpers of the view models: Base64 text, shortened display text, internal deep links and
 * the authorization header that a link to the identity provider's domain is opened with.
 */
using System;
using System.Text;

namespace ObdeNo.Core
{
    public static class StringExtensionMethods
    {
        public static string Base64Decode(this string base64EncodedText)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedText));
        }

        /// <summary>
        /// Cuts the text to maxLength characters and marks the cut with an ellipsis.
        /// </summary>
        public static string Ellipsize(this string text, int maxLength)
        {
            if (text == null || text.Length <= maxLength)
            {
                return text;
            }

            return text.Substring(0, maxLength) + "…";
        }

        public static bool IsInternalDeepLinkUrl(this string url)
        {
            return url != null && url.StartsWith($"{StringConstants.InternalDeepLinkUrlScheme}://", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The bearer header value with the user's access token for an address in the
        /// <see cref="StringConstants.WelvaliaURL"/> domain; null for other addresses or when not signed in.
        /// </summary>
        public static string GetAuthorizationHeader(this string url, IAuthorizationProcessService authorizationProcessService)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || !uri.Host.EndsWith(StringConstants.WelvaliaURL, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var bearerValue = authorizationProcessService.CreateDefaultAuthorizationBearerValue();
            return bearerValue == null ? null : "Bearer " + bearerValue;
        }
    }
}
