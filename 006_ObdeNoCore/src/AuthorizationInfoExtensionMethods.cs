/*
 * Classifies an AuthorizationInfo by how close its access token is to expiry, using a 45-minute
 * margin (0 hours plus 45 minutes) measured from local DateTime.Now. For a non-empty token the two
 * checks never both hold. With now at 10:00, an expiry of 11:00 counts as a valid token, 10:30 or
 * exactly 10:45 counts as expiring, and 10:00 or earlier counts as neither. A null info or an
 * empty token is always neither.
 */
using System;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public static class AuthorizationInfoExtensionMethods
    {
        const double ExpiryBufferInHours = 0;
        const double ExpiryBufferInMinutes = 45;

        public static bool HasAccessToken(this AuthorizationInfo authorizationInfo)
        {
            return (authorizationInfo != null && !string.IsNullOrEmpty(authorizationInfo.AccessToken))
                    && DateTime.Compare(authorizationInfo.AccessTokenExpiration, DateTime.Now.AddHours(ExpiryBufferInHours).AddMinutes(ExpiryBufferInMinutes)) > 0;
        }

        public static bool HasExpiringAccessToken(this AuthorizationInfo authorizationInfo)
        {
            return (authorizationInfo != null && !string.IsNullOrEmpty(authorizationInfo.AccessToken))
                    && DateTime.Compare(authorizationInfo.AccessTokenExpiration, DateTime.Now.AddHours(ExpiryBufferInHours).AddMinutes(ExpiryBufferInMinutes)) <= 0
                   && DateTime.Compare(authorizationInfo.AccessTokenExpiration, DateTime.Now) > 0;
        }
    }
}
