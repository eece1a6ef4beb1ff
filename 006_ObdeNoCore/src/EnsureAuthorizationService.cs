/*
 * Runs a caller-supplied backend call with an access token and picks the path by token state. A
 * valid token is used directly, and an expiring one is refreshed first. A rejected refresh leads
 * to the login view. Stored credentials and the login name are cleared whenever a path gives up on
 * the current session. The login view is opened through navigation, and its outcome arrives as a
 * LoginMessage that completes the shared _loginTcs awaited by FallbackToLoginAndEnsureSuccess.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using System;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementing class of <see cref="IEnsureAuthorizationService"/>.
    /// </summary>
    public class EnsureAuthorizationService : MvxNavigatingObject, IEnsureAuthorizationService
    {
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IAuthorizationDataService _authorizationDataService;

        /// <summary>
        /// Non-null only while a login view is pending; concurrent callers then share its task
        /// instead of opening a second view.
        /// </summary>
        private TaskCompletionSource<LoginResult> _loginTcs;
        /// <summary>
        /// Held in a field because MvvmCross messenger subscriptions are weakly referenced by
        /// default and end once the token is collected.
        /// </summary>
        private readonly MvxSubscriptionToken _loginMessageToken;


        public EnsureAuthorizationService(IAuthorizationProcessService authorizationProcessService, IAuthorizationDataService authorizationDataService)
                : base()
        {
            _authorizationProcessService = authorizationProcessService;
            _authorizationDataService = authorizationDataService;

            _loginMessageToken = Mvx.Resolve<IMvxMessenger>().Subscribe<LoginMessage>(HandleLoginMessage);
        }


        /// <inheritdoc/>
        public async Task<TResult> TryCallRequiringAuthorization<TResult>(Func<string, Task<TResult>> callRequiringAccessToken)
        {
            var authorizationInfo = _authorizationProcessService.CurrentAuthorizationInfo;

            if (authorizationInfo.HasAccessToken()) {
                try {
                    return await callRequiringAccessToken(authorizationInfo.AccessToken);
                }
                catch (WelvaliaAuthorizationException) {
                    // The backend rejected the token, so the session is lost as on the refresh route.
                    _authorizationDataService.AuthInfo = null;
                    _authorizationDataService.LoggedInName = null;
                    throw new WelvaliaAuthorizationException();
                }
            }
            else if (authorizationInfo.HasExpiringAccessToken()) {
                try {
                    return await RetryCallRequiringAuthorizationAfterRefresh(callRequiringAccessToken);
                }
                catch (WelvaliaAuthorizationException) {
                    // On failure of the refresh route the session is treated as lost: stored
                    // tokens and name are cleared before rethrowing.
                    _authorizationDataService.AuthInfo = null;
                    _authorizationDataService.LoggedInName = null;
                    throw new WelvaliaAuthorizationException();
                }
            }
            else {
                // With neither a usable nor a refreshable token, credentials are cleared and the
                // caller sees a login cancellation without any login view being shown.
                _authorizationDataService.AuthInfo = null;
                _authorizationDataService.LoggedInName = null;
                throw new WelvaliaLoginCanceledException();
            }
        }

        private async Task<TResult> RetryCallRequiringAuthorizationAfterRefresh<TResult>(Func<string, Task<TResult>> callRequiringAccessToken)
        {
            try {
                var refreshedAuthorizationInfo = await _authorizationProcessService.RefreshAccessToken();

                // A refresh result without an access token falls through to the authorization
                // exception at the end.
                if (refreshedAuthorizationInfo.HasAccessToken()) {
                    return await callRequiringAccessToken(refreshedAuthorizationInfo.AccessToken);
                }
            }
            catch (WelvaliaSessionExpiredException) {
                // The refresh was rejected, so credentials are cleared and a login must succeed; a
                // failed or canceled login propagates its exception from here.
                _authorizationDataService.AuthInfo = null;
                _authorizationDataService.LoggedInName = null;

                await FallbackToLoginAndEnsureSuccess();

                // The new token is read back from the authorization service after the login
                // completed.
                var recentlyAuthorizedInfo = _authorizationProcessService.CurrentAuthorizationInfo;

                if (recentlyAuthorizedInfo.HasAccessToken()) {
                    return await callRequiringAccessToken(recentlyAuthorizedInfo.AccessToken);
                }
            }

            throw new WelvaliaAuthorizationException();
        }

        private async Task FallbackToLoginAndEnsureSuccess()
        {
            LoginResult loginResult = await ShowLogin();

            // Success returns normally; Failed carries the login info as message, Canceled maps to
            // a cancellation, and any other state to a generic login error.
            if (loginResult.State != LoginState.Success)
            {
                if (loginResult.State == LoginState.Failed)
                {
                    throw new WelvaliaLoginErrorException(loginResult.Info);
                }
                else if (loginResult.State == LoginState.Canceled)
                {
                    throw new WelvaliaLoginCanceledException();
                }
                else
                {
                    throw new WelvaliaLoginErrorException($"An unrecognized login state has been received: {loginResult.State}");
                }
            }
        }

        private Task<LoginResult> ShowLogin()
        {
            // A pending login request is reused, so only one login view is opened at a time.
            if (_loginTcs != null)
            {
                return _loginTcs.Task;
            }

            _loginTcs = new TaskCompletionSource<LoginResult>();

            ShowViewModel<LoginViewModel>();

            return _loginTcs.Task;
        }

        private void HandleLoginMessage(LoginMessage message)
        {
            // Messages arriving while no login is pending are ignored.
            if (_loginTcs == null)
            {
                return;
            }

            _loginTcs.SetResult(message.LoginResult);
            // Cleared so the next ShowLogin opens a fresh view.
            _loginTcs = null;
        }
    }
}
