/*
 * Exposes read-only settings: the build configuration, a flag for debug text in exception alerts,
 * an API key, anonymous and global user credentials, and the OpenID Connect client settings.
 */
using ObdeNo.Core;
using IdentityModel.OidcClient;

namespace ObdeNo.Core
{
    public interface IConfigurationService
    {
        AppBuildConfig BuildConfig { get; }
        bool UseDebugMessagesInExceptionAlerts { get; }

        string WikitudeAPIKey { get; }

        string SelvirenAnonymousUser { get; }
        string SelvirenAnonymousPasword { get; }
        string SelvirenGlobalUser { get; }

        string WelvaliaAuthority { get; }
        string WelvaliaClientId { get; }
        string WelvaliaClientSecret { get; }
        string WelvaliaScope { get; }
        string WelvaliaRedirectUri { get; }
        /// <summary>
        /// Uses the OidcClient enum that sets how the authorize response reaches the redirect URI.
        /// </summary>
        OidcClientOptions.AuthorizeResponseMode WelvaliaResponseMode { get; }
    }
}
