/*
 * Supplies app configuration shared across build variants. A derived class decides BuildConfig,
 * and every other value here is fixed text or a StringConstants value. The sign-in settings feed
 * an OpenID Connect client, and UseDebugMessagesInExceptionAlerts tells the exception reporter
 * whether to show developer messages.
 */
using IdentityModel.OidcClient;

namespace ObdeNo.Core
{
    public abstract class AbstractConfigurationService : IConfigurationService
    {
        public abstract AppBuildConfig BuildConfig { get; }
        /// <summary>
        /// True only for the Develop build, so every other build shows the user-facing alert text.
        /// </summary>
        public bool UseDebugMessagesInExceptionAlerts => BuildConfig == AppBuildConfig.Develop;

        #region Wikitude
        public string WikitudeAPIKey => StringConstants.WikitudeAPIKey;
        #endregion

        public string SelvirenAnonymousUser => "arsguide_anonymous";

        public string SelvirenAnonymousPassword => "YOUR_ANONYMOUS_PASSWORD";

        public string SelvirenGlobalUser => "arsguide";

        #region Keycloak
        public string WelvaliaAuthority => StringConstants.WelvaliaAuthority;

        public string WelvaliaClientId => StringConstants.WelvaliaClientId;

        public string WelvaliaClientSecret => StringConstants.WelvaliaClientSecret;

        /// <summary>
        /// Under OpenID Connect, offline_access in the scope requests a refresh token along with
        /// the access token.
        /// </summary>
        public string WelvaliaScope => "openid profile products mywelvalia:productdocs mywelvalia:productdocs:search offline_access";

        public string WelvaliaRedirectUri => "com.welvalia.arsguide://callback";

        /// <summary>
        /// The authorize response comes back through a redirect to the redirect URI above.
        /// </summary>
        public OidcClientOptions.AuthorizeResponseMode WelvaliaResponseMode => OidcClientOptions.AuthorizeResponseMode.Redirect;
        #endregion

        protected AbstractConfigurationService() { }
    }
}
