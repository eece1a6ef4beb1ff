/*
 * Describes the app's configuration: the build variant, whether exception alerts show developer
 * text, an API key, account names, and the OpenID Connect client settings used for sign-in.
 * Exposes read-only settings: the build configuration, a flag for debug text in exception alerts,
 * an API key, anonymous and global user credentials, and the OpenID Connect client settings.
 */
using IdentityModel.OidcClient;
using ObdeNo.Core;

namespace ObdeNo.Core
{
    public interface IConfigurationService
    {
        AppBuildConfig BuildConfig { get; }
        /// <summary>
        /// Drives ExceptionReportingService's choice between developer and user messages in alerts.
        /// </summary>
        bool UseDebugMessagesInExceptionAlerts { get; }

        string WikitudeAPIKey { get; }

        string SelvirenAnonymousUser { get; }
        string SelvirenAnonymousPassword { get; }

        string SelvirenGlobalUser { get; }

        // Keycloak configuration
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
