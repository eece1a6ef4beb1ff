/*
 * Root menu that opens the app's sections and tracks connectivity for the bindings and for machine
 * selection. On a first start it shows only the dashboard on Android, and the dashboard, news,
 * info and profile view models on other platforms. When restored from saved state it shows none of
 * them. Connectivity is read on each appearance and then followed through the reachability event
 * until the view disappears.
 */
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Network.Core.Reachability;

namespace ObdeNo.Core
{
    public class RootViewModel : CyleDorViewModel
    {
        private readonly INMDeviceInfoService _deviceInfoService;
        private readonly INMReachabilityService _reachabilityService;
        private readonly IAuthorizationProcessService _authorizationProcessService;

        /// <summary>
        /// Set by ReloadFromBundle, which MvvmCross runs before Start when the view model is
        /// rebuilt from saved state. This keeps a restore from pushing the initial views a second
        /// time.
        /// </summary>
        private bool _isReloaded;
        private bool _isInternetConnectionAvailable = true;

        public RootViewModel(INMDeviceInfoService deviceInfoService,
            INMReachabilityService reachabilityService,
            IAuthorizationProcessService authorizationProcessService)
        {
            _deviceInfoService = deviceInfoService;
            _reachabilityService = reachabilityService;
            _authorizationProcessService = authorizationProcessService;
            }

        public override void Start()
        {
            base.Start();

            if (!_isReloaded)
            {
                if (_deviceInfoService.Platform == QuasaDex.Misc.Core.NMPlatform.Android)
                {
                    ShowViewModel<DashboardViewModel>();
                }
                else
                {
                    ShowViewModel<DashboardViewModel>();
                    ShowViewModel<NewsViewModel>();
                    ShowViewModel<InfoViewModel>();
                    ShowViewModel<ProfileViewModel>();
                }
            }
        }

        /// <summary>
        /// Async void lifecycle hook. The handler is subscribed before the check is awaited, so a
        /// disappearance meanwhile removes it; the property is then set from the awaited check.
        /// </summary>
        public override async void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();

            _reachabilityService.InternetConnectionAvailabilityChanged += OnConnectionChangeListener;
            IsInternetConnectionAvailable = await _reachabilityService.IsInternetConnectionAvailableAsync();
        }

        public override void OnViewModelWillDisappear()
        {
            _reachabilityService.InternetConnectionAvailabilityChanged -= OnConnectionChangeListener;

            base.OnViewModelWillDisappear();
        }

        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            _isReloaded = true;
        }

        /// <summary>
        /// Read live from the authorization service; this view model raises no change notification
        /// for it.
        /// </summary>
        public string CurrentLoggedInName
        {
            get { return _authorizationProcessService.CurrentLoggedInName; }
        }

        public bool IsInternetConnectionAvailable
        {
            get => _isInternetConnectionAvailable;
            set
            {
                _isInternetConnectionAvailable = value;
                RaisePropertyChanged(() => IsInternetConnectionAvailable);
            }
        }

        /// <summary>
        /// Each command property returns a new MvxCommand on every read, and each command only
        /// shows its view model.
        /// </summary>
        public IMvxCommand ShowDashboardViewModel
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<DashboardViewModel>();
                });
            }
        }

        public IMvxCommand ShowInfoViewModel
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<InfoViewModel>();
                });
            }
        }

        public IMvxCommand ShowTermsOfUseViewModel
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<TermsOfUseViewModel>();
                });
            }
        }

        public IMvxCommand ShowDataProtectionViewModel
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<DataProtectionViewModel>();
                });
            }
        }

        public IMvxCommand ShowProfileViewModel
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<ProfileViewModel>();
                });
            }
        }

        public IMvxCommand ShowNewsViewModel
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<NewsViewModel>();
                });
            }
        }

        /// <summary>
        /// Does nothing while offline, so machine selection opens only when a connection is
        /// available.
        /// </summary>
        public IMvxCommand ShowMachineSelectionViewModel
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (IsInternetConnectionAvailable)
                    {
                        ShowViewModel<MachineSelectionViewModel>();
                    }
                });
            }
        }

        /// <summary>
        /// Keeps IsInternetConnectionAvailable in step with the reachability event, which updates
        /// the bindings and the check on machine selection.
        /// </summary>
        private async void OnConnectionChangeListener(object sender, bool reachable)
        {
            IsInternetConnectionAvailable = reachable;
            if (reachable)
            {
                await Task.Delay(2500);
            }
        }
    }
}
