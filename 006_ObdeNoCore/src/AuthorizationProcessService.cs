/*
 * Runs OpenID Connect sign-in, token refresh and sign-out, and builds the authorization header
 * values used by the backend services. Every flow creates a fresh OidcClient from the
 * configuration service and writes its outcome into the shared IAuthorizationDataService, which
 * IsAuthorized, CurrentAuthorizationInfo and CurrentLoggedInName read from. Login and refresh
 * store new tokens on success and clear the stored session on failure, except for a user cancel
 * during login. Logout clears the stored session first and then starts the server-side logout. The
 * header helpers read the current access token from the same store.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementation of <see cref="IAuthorizationProcessService"/>.
    /// </summary>
    public class AuthorizationProcessService : IAuthorizationProcessService
    {
        private readonly IConfigurationService _configurationService;
        private readonly IAuthorizationDataService _authorizationDataService;
        private readonly IOidcBrowserService _oidcBrowserService;

        public AuthorizationProcessService(IConfigurationService configurationService, IAuthorizationDataService authorizationDataService, IOidcBrowserService oidcBrowserService)
        {
            _configurationService = configurationService;
            _authorizationDataService = authorizationDataService;
            _oidcBrowserService = oidcBrowserService;
        }

        /// <summary>
        /// True only when a stored access token exists; its expiration is not checked here.
        /// </summary>
        public bool IsAuthorized => CurrentAuthorizationInfo?.AccessToken != null;

        public AuthorizationInfo CurrentAuthorizationInfo => _authorizationDataService.AuthInfo;

        public string CurrentLoggedInName => _authorizationDataService.LoggedInName;

        public async Task<AuthorizationInfo> AttemptLogin(CancellationToken cancellationToken = default)
        {
            // Cancelling the token asks the browser service to abort the running browser login.
            cancellationToken.Register(() =>
            {
                _oidcBrowserService.CancelCurrentLoginAttempt();
            });

            var oidcClient = new OidcClient(new OidcClientOptions
            {
                Authority = _configurationService.WelvaliaAuthority,
                ClientId = _configurationService.WelvaliaClientId,
                ClientSecret = _configurationService.WelvaliaClientSecret,
                Scope = _configurationService.WelvaliaScope,
                RedirectUri = _configurationService.WelvaliaRedirectUri,
                ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect,
                Browser = _oidcBrowserService.GetBrowser(),
            });

            var loginResult = await oidcClient.LoginAsync(new LoginRequest()).ConfigureAwait(false);
            if (!loginResult.IsError)
            {
                var authorizationInfo = new AuthorizationInfo(loginResult.AccessToken, loginResult.RefreshToken, loginResult.IdentityToken, loginResult.AccessTokenExpiration);
                _authorizationDataService.AuthInfo = authorizationInfo;
                // The name may be null when the login result carries no user identity.
                _authorizationDataService.LoggedInName = loginResult.User?.Identity?.Name;

                return authorizationInfo;
            }

            // A user cancel leaves any previously stored authorization data untouched, unlike the
            // other errors below.
            if (string.Equals(loginResult.Error, "UserCancel"))
            {
                throw new OperationCanceledException(cancellationToken);
            }

            _authorizationDataService.AuthInfo = null;
            _authorizationDataService.LoggedInName = null;
            throw new WelvaliaLoginErrorException(loginResult.Error);
        }

        public async Task<AuthorizationInfo> RefreshAccessToken()
        {
            var refreshToken = _authorizationDataService.AuthInfo?.RefreshToken;
            if (string.IsNullOrEmpty(refreshToken))
            {
                throw new WelvaliaSessionExpiredException("No RefreshToken available for retrieving new AccessToken");
            }

            // No Browser is set, because a refresh is a direct token request that needs no user
            // interaction.
            var oidcClient = new OidcClient(new OidcClientOptions
            {
                Authority = _configurationService.WelvaliaAuthority,
                ClientId = _configurationService.WelvaliaClientId,
                ClientSecret = _configurationService.WelvaliaClientSecret,
                Scope = _configurationService.WelvaliaScope,
                RedirectUri = _configurationService.WelvaliaRedirectUri,
                ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect,
            });

            var refreshTokenResult = await oidcClient.RefreshTokenAsync(refreshToken).ConfigureAwait(false);
            if (!refreshTokenResult.IsError)
            {
                var authorizationInfo = new AuthorizationInfo(refreshTokenResult.AccessToken, refreshTokenResult.RefreshToken, refreshTokenResult.IdentityToken, refreshTokenResult.AccessTokenExpiration);
                // LoggedInName is kept; only the tokens are replaced.
                _authorizationDataService.AuthInfo = authorizationInfo;

                return authorizationInfo;
            }

            // A failed refresh ends the session: both stored values are cleared before the
            // WelvaliaSessionExpiredException is thrown.
            _authorizationDataService.AuthInfo = null;
            _authorizationDataService.LoggedInName = null;
            throw new WelvaliaSessionExpiredException(refreshTokenResult.Error);
        }

        public async Task PurgeLoginData()
        {
            // The identity token hint is read before the stored data is cleared below; reversing
            // this order would send the logout without a hint.
            LogoutRequest logoutRequest = new LogoutRequest
            {
                IdTokenHint = _authorizationDataService.AuthInfo?.IdentityToken,
                BrowserDisplayMode = DisplayMode.Hidden,
            };

            _authorizationDataService.AuthInfo = null;
            _authorizationDataService.LoggedInName = null;

            var oidcClient = new OidcClient(new OidcClientOptions
            {
                Authority = _configurationService.WelvaliaAuthority,
                ClientId = _configurationService.WelvaliaClientId,
                ClientSecret = _configurationService.WelvaliaClientSecret,
                Scope = _configurationService.WelvaliaScope,
                ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect,
                Browser = _oidcBrowserService.GetBrowser(),
            });

            // The logout is started but not awaited. The method therefore completes at once, and
            // local data is already cleared whatever the outcome of the server-side logout.
            _ = oidcClient.LogoutAsync(logoutRequest);

            await Task.CompletedTask;
        }

        public string CreateAuthorizationBasicAnonymousValue()
        {
            // This uses the same layout as HTTP Basic credentials: "user:password" in UTF-8, then
            // Base64. For example, user u and password p give "u:p", which encodes to "dTpw".
            var authorizationPayload = _configurationService.SelvirenAnonymousUser + ":" + _configurationService.SelvirenAnonymousPassword;
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(authorizationPayload));
        }

        public string CreateAuthorizationBearerValue()
        {
            // Returns null when there is no access token, so callers get no value instead of an
            // empty credential.
            if (!CurrentAuthorizationInfo.HasAccessToken())
            {
                return null;
            }

            // Unlike CreateDefaultAuthorizationBearerValue, this value is not the raw token. It is
            // Base64 of "SelvirenGlobalUser:accessToken" in UTF-8, the same layout as the anonymous
            // Basic value.
            var authorizationPayload = _configurationService.SelvirenGlobalUser + ":" + CurrentAuthorizationInfo.AccessToken;
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(authorizationPayload));
        }

        public string CreateDefaultAuthorizationBearerValue()
        {
            if (!CurrentAuthorizationInfo.HasAccessToken())
            {
                return null;
            }

            // This is the raw access token, as a standard OAuth bearer value expects.
            return CurrentAuthorizationInfo.AccessToken;
        }
    }
}
