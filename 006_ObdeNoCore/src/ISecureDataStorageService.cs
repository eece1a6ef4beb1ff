/*
 * Token and expiry properties for the signed-in session, kept in secure storage.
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
