/*
 * Immutable snapshot of a login's tokens and the access token's expiry time.
 * AuthorizationInfoExtensionMethods reads AccessToken and AccessTokenExpiration to decide whether
 * the token is valid, expiring or expired.
 */
using System;

namespace ObdeNo.Core
{
    public class AuthorizationInfo
    {
        public AuthorizationInfo(string accessToken, string refreshToken, string identityToken, DateTime accessTokenExpiration)
        {
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            IdentityToken = identityToken;
            AccessTokenExpiration = accessTokenExpiration;
        }

        public string AccessToken { get; private set; }

        public string RefreshToken { get; private set; }

        public string IdentityToken { get; private set; }

        public DateTime AccessTokenExpiration { get; private set; }
    }
}
