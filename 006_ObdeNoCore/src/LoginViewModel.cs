/*
 * Runs either a sign-in or a sign-out when this view model starts, based on a flag passed in its
 * navigation bundle. Sign-in waits for the authorization service, then refreshes machines and
 * symbols. It then publishes a LoginMessage with Success, Canceled or Failed for other parts of
 * the app to react to. Sign-out purges the stored login data and refreshes the same data, but
 * publishes no LoginMessage. In every outcome the flow ends by navigating away. On Android it
 * shows RootViewModel; on other platforms it closes this view and switches to the dashboard tab.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;

namespace ObdeNo.Core
{
    public class LoginViewModel : AbstractWebViewViewModel
    {
        private const string MvxTraceTag = "App";

        private readonly IConfigurationService _configurationService;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly IMvxMessenger _messenger;
        private readonly INMDeviceInfoService _deviceInfoService;
        private readonly IMachinesProcessService _machinesProcessService;
        private readonly ISymbolProcessService _symbolProcessService;

        private CancellationTokenSource _loginProcessCancellationTokenSource;
        private bool _logout;

        private bool _shouldPurgeNavigationHistory;

        public LoginViewModel(
            IConfigurationService configurationService,
            IAuthorizationProcessService authorizationProcessService,
            IExceptionReportingService exceptionReportingService,
            IMvxMessenger messenger,
            INMDeviceInfoService deviceInfoService,
            ISymbolProcessService symbolProcessService,
            IMachinesProcessService machinesProcessService)
        {
            _configurationService = configurationService;
            _authorizationProcessService = authorizationProcessService;
            _exceptionReportingService = exceptionReportingService;
            _messenger = messenger;
            _deviceInfoService = deviceInfoService;
            _machinesProcessService = machinesProcessService;
            _symbolProcessService = symbolProcessService;
        }

        /// <summary>
        /// Only the exact string "true" under the "logout" key selects sign-out. A missing key,
        /// "True" or any other value starts the sign-in flow.
        /// </summary>
        protected override void InitFromBundle(IMvxBundle parameters)
        {
            if (parameters.Data.ContainsKey("logout") && parameters.Data["logout"] == "true")
            {
                _logout = true;
            }

            base.InitFromBundle(parameters);
        }

        /// <summary>
        /// InitFromBundle has already run by this point, so _logout decides which flow runs. The
        /// two flows are mutually exclusive.
        /// </summary>
        public override async void Start()
        {
            base.Start();
            if (_logout)
            {
                await StartLogoutProcess().ConfigureAwait(false);
                return;
            }

            await StartLoginProcess().ConfigureAwait(false);
        }

        public override async void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();
        }

        public bool ShouldPurgeNavigationHistory
        {
            get => _shouldPurgeNavigationHistory;
            set
            {
                _shouldPurgeNavigationHistory = value;
                RaisePropertyChanged(() => ShouldPurgeNavigationHistory);
            }
        }

        /// <summary>
        /// A new command is built on each read. It cancels a running sign-in and tells listeners
        /// that sign-in was canceled before closing, so anyone waiting for a result is not left
        /// without one.
        /// </summary>
        public override IMvxCommand CloseCommand => new MvxCommand(() =>
        {
            _loginProcessCancellationTokenSource?.Cancel();
            _messenger.Publish(new LoginMessage(this, new LoginResult(LoginState.Canceled, null)));
            Close(this);
        });

        /// <summary>
        /// A fresh token source is created for each attempt, and its token reaches only
        /// AttemptLogin. Success is published only after the machine and symbol refreshes. These
        /// refreshes swallow their own errors, so a failed refresh does not turn a successful
        /// sign-in into a failure.
        /// </summary>
        private async Task StartLoginProcess()
        {
            try
            {
                _loginProcessCancellationTokenSource = new CancellationTokenSource();
                var cancellationToken = _loginProcessCancellationTokenSource.Token;

                await _authorizationProcessService.AttemptLogin(cancellationToken);
                await SyncMachines();
                await UpdateSymbols();

                _messenger.Publish(new LoginMessage(this, new LoginResult(LoginState.Success, null)));
            }
            catch (OperationCanceledException)
            {
                _messenger.Publish(new LoginMessage(this, new LoginResult(LoginState.Canceled, null)));
            }
            catch (WelvaliaLoginErrorException e)
            {
                _exceptionReportingService.ReportException(e);
                _messenger.Publish(new LoginMessage(this, new LoginResult(LoginState.Failed, e.Message)));
            }
            catch (Exception e)
            {
                _exceptionReportingService.ReportException(e);
                _messenger.Publish(new LoginMessage(this, new LoginResult(LoginState.Failed, e.Message)));
            }
            finally
            {
                if (_deviceInfoService.Platform == NMPlatform.Android)
                {
                    ShowViewModel<RootViewModel>();
                }
                else
                {
                    ChangePresentation(new CloseAndChangeTabPresentationHint(this, Tab.Dashboard));
                }
            }
        }

        /// <summary>
        /// Machines and symbols are refreshed after the login data is purged, so they are fetched
        /// without the removed login. Any failure is only reported, and navigation still happens in
        /// finally.
        /// </summary>
        private async Task StartLogoutProcess()
        {
            try
            {
                await _authorizationProcessService.PurgeLoginData();
                await SyncMachines();
                await UpdateSymbols();
            }
            catch (Exception e)
            {
                _exceptionReportingService.ReportException(e);
            }
            finally
            {
                if (_deviceInfoService.Platform == NMPlatform.Android)
                {
                    ShowViewModel<RootViewModel>();
                }
                else
                {
                    ChangePresentation(new CloseAndChangeTabPresentationHint(this, Tab.Dashboard));
                }
            }
        }

        /// <summary>
        /// Errors are logged under the "App" tag and not rethrown, so callers always continue to
        /// the next step.
        /// </summary>
        private async Task SyncMachines()
        {
            try
            {
                await _machinesProcessService.UpdateMachines();
            }
            catch (Exception e)
            {
                Mvx.TaggedError(MvxTraceTag, $"Unexpectedly failed to initialize {nameof(IMachinesProcessService)}: " + e.Message);
            }
        }

        /// <summary>
        /// Like SyncMachines, this logs a failed symbol refresh and lets the caller carry on.
        /// </summary>
        private async Task UpdateSymbols()
        {
            try
            {
                await _symbolProcessService.UpdateSymbols();
            }
            catch (Exception e)
            {
                Mvx.TaggedError(MvxTraceTag, $"Unexpectedly failed to initialize {nameof(ISymbolProcessService)}: " + e.Message);
            }
        }
    }
}
