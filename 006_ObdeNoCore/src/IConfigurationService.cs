/*
 * Describes the app's configuration: the build variant, whether exception alerts show developer
 * text, an API key, account names, and the OpenID Connect client settings used for sign-in.
 */
using IdentityModel.OidcClient;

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
        string SelvirenAnonymousPasword { get; }

        string SelvirenGlobalUser { get; }

        // Keycloak configuration
        string WelvaliaAuthority { get; }
        string WelvaliaClientId { get; }
        string WelvaliaClientSecret { get; }
        string WelvaliaScope { get; }
        string WelvaliaRedirectUri { get; }
        OidcClientOptions.AuthorizeResponseMode WelvaliaResponseMode { get; }
    }
}
