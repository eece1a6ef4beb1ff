/*
 * Token and expiry properties for the signed-in session, kept in secure storage.
 * Holds the access, refresh and identity tokens and the access token's expiry time, all readable
 * and writable.
 */
using System;

namespace ObdeNo.Core
{
    public interface ISecureDataStorageService
    {
        string AccessToken { get; set; }
        string RefreshToken { get; set; }
        string IdentityToken { get; set; }
        DateTime AccessTokenExpiration { get; set; }
    }
}
