/*
 * Splits the login state between two stores: the login name lives in user preferences, while the
 * access, refresh and identity tokens and the access token expiry live in secure storage. AuthInfo
 * rebuilds an AuthorizationInfo from those stored parts on each read, and writes or clears all
 * four parts together.
 */
using System;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementing class of <see cref="IAuthorizationDataService"/>.
    /// </summary>
    public class AuthorizationDataService : IAuthorizationDataService
    {
        private readonly ISecureDataStorageService _secureDataStorageService;
        private readonly IUserPreferencesService _userPreferencesService;

        public AuthorizationDataService(ISecureDataStorageService secureDataStorageService,
                IUserPreferencesService userPreferencesService)
        {
            _secureDataStorageService = secureDataStorageService;
            _userPreferencesService = userPreferencesService;
        }

        /// <inheritdoc/>
        public string LoggedInName
        {
            get => _userPreferencesService.LoggedInName;
            set => _userPreferencesService.LoggedInName = value;
        }

        /// <inheritdoc/>
        public AuthorizationInfo AuthInfo
        {
            get
            {
                // Presence depends on the access token alone: with an empty access token null is
                // returned even if a refresh token is stored.
                if (!String.IsNullOrEmpty(_secureDataStorageService.AccessToken))
                {
                    // A new instance is built on every read, so changing it does not alter storage
                    // until it is assigned back.
                    return new AuthorizationInfo(
                        _secureDataStorageService.AccessToken, _secureDataStorageService.RefreshToken,
                        _secureDataStorageService.IdentityToken, _secureDataStorageService.AccessTokenExpiration);
                }

                return null;
            }
            set
            {
                if (value != null)
                {
                    _secureDataStorageService.AccessToken = value.AccessToken;
                    _secureDataStorageService.RefreshToken = value.RefreshToken;
                    _secureDataStorageService.IdentityToken = value.IdentityToken;
                    _secureDataStorageService.AccessTokenExpiration = value.AccessTokenExpiration;
                }
                else
                {
                    // Assigning null clears all three tokens and sets the expiry to
                    // DateTime.MinValue.
                    _secureDataStorageService.AccessToken = null;
                    _secureDataStorageService.RefreshToken = null;
                    _secureDataStorageService.IdentityToken = null;
                    _secureDataStorageService.AccessTokenExpiration = DateTime.MinValue;
                }
            }
        }
    }
}
