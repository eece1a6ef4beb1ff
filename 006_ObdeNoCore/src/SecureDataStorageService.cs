/*
 * Keeps the authentication tokens and the access-token expiry in secure preferences, with an
 * in-memory cache in front. Reads go through GetFromCache, which falls back to secure storage on a
 * miss. Writes go through SaveToCacheAndStorage, which updates both. One lock object guards the
 * cache and the storage calls, so each key change is seen as one step by concurrent readers and
 * writers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using QuasaDex.Security.Core.SecureStorage;

namespace ObdeNo.Core
{
    public class SecureDataStorageService : ISecureDataStorageService
    {
        private const string AccessTokenKey = "AccessToken";
        private const string RefreshTokenKey = "RefreshToken";
        private const string IdentityTokenKey = "IdentityToken";
        private const string AccessTokenExpirationKey = "AccessTokenExpiration";

        private INMSecureUserPreferencesService _secureUserPreferencesService;

        /// <summary>
        /// Guards both _cachedValues and the storage calls made while the cache is consulted.
        /// </summary>
        private object _cacheLockObject = new object();

        /// <summary>
        /// Only non-empty strings are cached, so absent keys are read from storage again on every
        /// get.
        /// </summary>
        private IDictionary<string, string> _cachedValues = new Dictionary<string, string>();

        public SecureDataStorageService(INMSecureUserPreferencesService secureUserPreferencesService)
        {
            _secureUserPreferencesService = secureUserPreferencesService;
        }

        public string AccessToken 
        {
            get { return GetFromCache(AccessTokenKey); }
            set { SaveToCacheAndStorage(AccessTokenKey, value); }
        }

        public string RefreshToken
        {
            get { return GetFromCache(RefreshTokenKey); }
            set { SaveToCacheAndStorage(RefreshTokenKey, value); }
        }

        public string IdentityToken
        {
            get { return GetFromCache(IdentityTokenKey); }
            set { SaveToCacheAndStorage(IdentityTokenKey, value); }
        }

        /// <summary>
        /// The expiry is stored as round-trip text and read back with DateTime.Parse, both in the
        /// invariant culture, so a change of the device culture does not alter it.
        /// </summary>
        public DateTime AccessTokenExpiration
		{
			get
            {
                var dateString = GetFromCache(AccessTokenExpirationKey);
                if (dateString != null)
                {
                    try
                    {
                        return DateTime.Parse(dateString, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException) { }
                }
                // A missing or unparseable value yields DateTime.MinValue, which compares as
                // earlier than any real time.
                return DateTime.MinValue;
            }
            set { SaveToCacheAndStorage(AccessTokenExpirationKey, value.ToString("o", CultureInfo.InvariantCulture)); }
		}

        private string GetFromCache(string key)
        {
            lock (_cacheLockObject)
            {
                if (_cachedValues.ContainsKey(key))
                {
                    return _cachedValues[key];
                }
                else
                {
                    var value = _secureUserPreferencesService.GetString(key);
                    // Null or empty results are returned but not cached, so a value that appears
                    // in storage later is still picked up.
                    if (!string.IsNullOrEmpty(value))
                    {
                        _cachedValues[key] = value;
                    }
                    return value;
                }
            }
        }

        private void SaveToCacheAndStorage(string key, string value)
        {
            lock (_cacheLockObject)
            {
                // Assigning null clears the key from both cache and storage instead of storing it.
                if (value == null)
                {
                    _cachedValues.Remove(key);
                    _secureUserPreferencesService.Remove(key);
                }
                else
                {
                    // Storage is written before the cache, so if PutString throws, the cache keeps
                    // the previous value.
                    _secureUserPreferencesService.PutString(key, value);
                    _cachedValues[key] = value;
                }
            }
        }
    }
}
