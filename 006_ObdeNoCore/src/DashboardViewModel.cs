/*
 * Builds the dashboard's cards from the user scenarios of the currently selected machine, or falls
 * back to a single symbols card when there are none or the device is offline. Each appearance
 * reads connectivity, subscribes to connectivity changes and machine-list messages, and reloads
 * scenarios; disappearing removes both subscriptions. A load first shows five placeholder cards,
 * fetches scenarios, then rebuilds the list, adding a login card in front when the user is online
 * but not authorized. Whichever card opens the symbol scanner is kept in `_symbolsViewItem`, and
 * its `RefreshStatus` is driven by waits on the symbol service and decides what a tap does. Load
 * failures report the exception, clear the machine and reset the selection, except that on iOS the
 * first backend failure is passed over.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Network.Core.Reachability;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class DashboardViewModel : CyleDorViewModel
    {
        private readonly ISymbolProcessService _symbolProcessService;
        private readonly IMachinesProcessService _machinesProcessService;
        private readonly INMDeviceInfoService _deviceInfoService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly IUserScenariosProcessService _userScenariosProcessService;
        private readonly INMReachabilityService _reachabilityService;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IUserScenarioHelperService _userScenarioHelperService;
        private readonly IMvxMessenger _messenger;

        private IList<IViewItem> _dashboardViewItems;
        /// <summary>
        /// The card that opens the symbol scanner: either a scenario of the symbols type or the
        /// fallback card. Its `RefreshStatus` is set around symbol update waits and decides what
        /// `ItemClickCommand` does on tap.
        /// </summary>
        private DashboardViewItem _symbolsViewItem;
        /// <summary>
        /// Starts true. `OnViewModelWillAppear` overwrites it with the measured state before the
        /// first scenario load.
        /// </summary>
        private bool _isInternetConnectionAvailable = true;
        private IList<UserScenario> _userScenarios;
        private Machine _selectedMachine;
        private bool _isLoadingScenarios;
        private string _loginNameOnLastUserScenarioUpdate;
        private int _numberOfViewModelAppearances;
        /// <summary>
        /// Only ever 0 or 1. The first iOS backend failure sets it to 1, and it is not reset
        /// anywhere in this class, so every later iOS backend failure is rethrown.
        /// </summary>
        private int _numberOfSuppressedExceptions;
        /// <summary>
        /// Non-null exactly while subscribed to machine-list messages. This lets repeated
        /// appearances avoid subscribing twice.
        /// </summary>
        private MvxSubscriptionToken _machineListUpdatedToken;

        public DashboardViewModel(ISymbolProcessService symbolProcessService, IMachinesProcessService machineProcessService,
                INMDeviceInfoService deviceInfoService, IExceptionReportingService exceptionReportingService, IUserScenariosProcessService userScenariosProcessService,
                INMReachabilityService reachabilityService, IAuthorizationProcessService authorizationProcessService, IUserScenarioHelperService userScenarioHelperService,
                IMvxMessenger messenger)
        {
            _symbolProcessService = symbolProcessService;
            _machinesProcessService = machineProcessService;
            _deviceInfoService = deviceInfoService;
            _exceptionReportingService = exceptionReportingService;
            _userScenariosProcessService = userScenariosProcessService;
            _reachabilityService = reachabilityService;
            _authorizationProcessService = authorizationProcessService;
            _userScenarioHelperService = userScenarioHelperService;
            _messenger = messenger;
        }

        /// <summary>
        /// Shows five placeholder cards until the first real load replaces them.
        /// </summary>
        public override async void Start()
        {
            base.Start();
            GenerateDummyItems();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Connectivity is read before the reload so that `LoadUserScenarios` sees the current
        /// value. The event handler added here is removed again in `OnViewModelWillDisappear`, so
        /// the two calls must stay paired.
        /// </summary>
        public override async void OnViewModelWillAppear()
        {
            // Subscribed before the check is awaited, so a disappearance meanwhile removes both.
            _reachabilityService.InternetConnectionAvailabilityChanged += OnConnectionChangeListener;

            if (_machineListUpdatedToken == null)
            {
                _machineListUpdatedToken = _messenger.Subscribe<MachineListUpdatedMessage>(HandleMachineListUpdatedMessage);
            }

            IsInternetConnectionAvailable = await _reachabilityService.IsInternetConnectionAvailableAsync();
            _numberOfViewModelAppearances++;

            await SetMachineAndReloadUserScenarios();

            // Skipped while a symbols wait is already running, which is when the card's status is
            // Refreshing.
            if (ShouldEnsureSymbolsAreAvailable) {
                await EnsureSymbolsAreAvailable();
            }
        }

        public override void OnViewModelWillDisappear()
        {
            _reachabilityService.InternetConnectionAvailabilityChanged -= OnConnectionChangeListener;

            if (_machineListUpdatedToken != null)
            {
                _messenger.Unsubscribe<MachineListUpdatedMessage>(_machineListUpdatedToken);
                _machineListUpdatedToken = null;
            }
        }

        /// <summary>
        /// The task from `UpdateSelectedMachine` is not awaited, so the reload continues after this
        /// handler returns.
        /// </summary>
        private void HandleMachineListUpdatedMessage(MachineListUpdatedMessage message)
        {
            UpdateSelectedMachine();
        }

        public string Title
        {
            // Shows the machine's display name, or the localized default title while no machine is
            // selected.
            get => _selectedMachine == null ? NMResources.GetString("DashboardViewTitle") : _selectedMachine.DisplayName;
        }

        public string InternetUnavailableTitle
        {
            get => NMResources.GetString("DashboardNoInternetConnection");
        }

        public IList<IViewItem> DashboardViewItems
        {
            get { return _dashboardViewItems; }
            private set
            {
                _dashboardViewItems = value;
                RaisePropertyChanged("DashboardViewItems");
            }
        }

        public bool IsLoadingScenarios
        {
            get { return _isLoadingScenarios; }
            set
            {
                _isLoadingScenarios = value;
                RaisePropertyChanged("IsLoadingScenarios");
            }
        }

        public bool IsInternetConnectionAvailable
        {
            get { return _isInternetConnectionAvailable; }
            set
            {
                _isInternetConnectionAvailable = value;
                RaisePropertyChanged("IsInternetConnectionAvailable");
            }
        }

        /// <summary>
        /// True while the symbol service reports an update and the symbols card is not already
        /// Refreshing. With no card yet, the null status differs from Refreshing, so this is true,
        /// but `EnsureSymbolsAreAvailable` then does nothing.
        /// </summary>
        private bool ShouldEnsureSymbolsAreAvailable => _symbolProcessService.IsUpdatingSymbols && _symbolsViewItem?.RefreshStatus != RefreshStatus.Refreshing;

        public IMvxCommand ChangeSelectedMachineCommand
        {
            get => new MvxCommand(() =>
            {
                // Taps are ignored while offline. A new command object is created on every get.
                if (IsInternetConnectionAvailable) ShowViewModel<MachineSelectionViewModel>();
            });
        }

        public IMvxCommand ItemClickCommand
        {
            get => new MvxAsyncCommand<IViewItem>(async item =>
            {
                // Dispatch compares exact runtime types, so placeholder cards and any subclasses
                // fall through and do nothing.
                if (item.GetType() == typeof(LoginViewItem))
                {
                    (item as LoginViewItem).LoginCommand.Execute();
                }
                else if (item.GetType() == typeof(DashboardViewItem))
                {
                    var dashboardViewItem = item as DashboardViewItem;

                    switch (dashboardViewItem.RefreshStatus)
                    {
                        // A Refreshed card runs its command. NeedsRefreshing retries only for the
                        // symbols card, first updating symbols and then running the command.
                        // Refreshing ignores the tap.
                        case RefreshStatus.Refreshed:
                            dashboardViewItem.Command?.Execute();
                            break;
                        case RefreshStatus.NeedsRefreshing:
                            if (dashboardViewItem == _symbolsViewItem)
                            {
                                await TryRefreshingSymbolsBeforeExecutingCommand();
                            }
                            break;
                        case RefreshStatus.Refreshing:
                        default:
                            break;
                    }
                }
            });
        }

        private async Task SetMachineAndReloadUserScenarios()
        {
            _selectedMachine = _machinesProcessService.GetSelectedMachine();
            RaisePropertyChanged(() => Title);
            await LoadUserScenarios();
        }

        /// <summary>
        /// When online, shows placeholders and resets the list to empty before fetching. When
        /// offline, the old list is left in place, but `GenerateItems` ignores it and builds only
        /// the symbols card.
        /// </summary>
        private async Task LoadUserScenarios()
        {
            if (_isInternetConnectionAvailable)
            {
                GenerateDummyItems();
                _userScenarios = new List<UserScenario>();
            }
            ContentState = ContentState.HasContent;

            if (_isInternetConnectionAvailable)
            {
                try
                {
                    IsLoadingScenarios = true;
                    _loginNameOnLastUserScenarioUpdate = _authorizationProcessService.CurrentLoggedInName;

                    if (_selectedMachine != null)
                    {
                        try
                        {
                            // Fetches the scenarios for the selected machine by its `LiUID`.
                            _userScenarios = await _userScenariosProcessService.GetAllUserScenariosAsync(_selectedMachine.LiUID);
                        }
                        catch (UserScenariosBackendException e)
                        {
                            // On iOS the first backend failure is swallowed. The list stays empty
                            // rather than null, so neither scenario cards nor the fallback symbols
                            // card are built.
                            if (_deviceInfoService.Platform == NMPlatform.iOS)
                            {
                                // On the second and later iOS failures, rethrowing hands the
                                // exception to the outer catch, which reports it and resets the
                                // machine selection.
                                if (_numberOfSuppressedExceptions > 0)
                                    throw e;

                                _numberOfSuppressedExceptions = 1;
                            }
                            else
                            {
                                // On other platforms, a null list makes `GenerateItems` fall back
                                // to the symbols card, and the selection is reset in the machine
                                // service.
                                _exceptionReportingService.ReportException(e, true);
                                _userScenarios = null;
                                _selectedMachine = null;
                                RaisePropertyChanged(() => Title);
                                _machinesProcessService.ResetMachineSelection();
                            }
                        }
                    }
                    else
                    {
                        // With no machine selected, null scenarios lead to the fallback symbols
                        // card.
                        _userScenarios = null;
                    }
                }
                catch (Exception e)
                {
                    // Authorization failures and cancelled logins are not reported, but they still
                    // clear the machine and reset the selection.
                    if (!(e is WelvaliaAuthorizationException) && !(e is WelvaliaLoginCanceledException))
                    {
                        _exceptionReportingService.ReportException(e, true);
                    }
                    _userScenarios = null;
                    _selectedMachine = null;
                    RaisePropertyChanged(() => Title);
                    _machinesProcessService.ResetMachineSelection();
                }
                finally 
                {
                    // The outer catch takes every exception, so the loading flag is always
                    // cleared.
                    IsLoadingScenarios = false;
                }
            }
            // Runs both online and offline, so the card list is always rebuilt.
            GenerateItems();

            if (ShouldEnsureSymbolsAreAvailable) {
                await EnsureSymbolsAreAvailable();
            }
        }

        private void GenerateDummyItems()
        {
            var items = new List<IViewItem>();
            var count = 5;

            for (var i = 0; i < count; i++) 
            {
                var viewItem = new DashboardViewPlaceholderViewItem();
                items.Add(viewItem);
            }

            DashboardViewItems = items;
        }

        /// <summary>
        /// Order of cards: the login card first, shown only when the user is unauthorized and
        /// online. Then either the scenario cards, when the list is non-null and the device is
        /// online, or one symbols card. While offline, only the symbols card appears.
        /// </summary>
        private void GenerateItems()
        {
            var items = new List<IViewItem>();

            if (!_authorizationProcessService.IsAuthorized && IsInternetConnectionAvailable)
            {
                var loginViewItem = new LoginViewItem();
                loginViewItem.Title = NMResources.GetString("DashboardLoginViewItemTitle");
				loginViewItem.LoginCommand = new MvxAsyncCommand(async () =>
				{
                    ShowViewModel<LoginViewModel>();
                    await Task.CompletedTask;
				});
                items.Add(loginViewItem);
            }

            if (_userScenarios != null && IsInternetConnectionAvailable)
            {
                // Adds to the list that was passed in and returns that same list, so the login
                // card stays first.
                items = CreateViewItemsBasedOnUserScenarios(items);
            }
            else
            {
                DashboardViewItem symbolsViewItem = new DashboardViewItem();
                symbolsViewItem.Title = NMResources.GetString("DashboardSymbolsCardTitle");
                symbolsViewItem.EncodedImage = null;
                symbolsViewItem.IsEnabled = true;
                symbolsViewItem.Command = new MvxAsyncCommand(async () => {
                    await OpenSymbolScanner();
                });
                _symbolsViewItem = symbolsViewItem;
                items.Add(symbolsViewItem);
            }

            DashboardViewItems = items;
        }

        /// <summary>
        /// Builds one card per scenario. Symbols-type cards are always enabled, open the scanner
        /// and become `_symbolsViewItem`; if several exist, the last one wins. Other cards are
        /// enabled only if the device was online when they were built, and their command checks
        /// `IsEnabled` again on tap.
        /// </summary>
        private List<IViewItem> CreateViewItemsBasedOnUserScenarios(List<IViewItem> list)
        {
            foreach (var userScenario in _userScenarios)
            {
                var viewItem = new DashboardViewItem();
                viewItem.Title = userScenario.GetCaption();
                viewItem.EncodedImage = userScenario.EncodedImage;

                // `string.Equals` here is an ordinal, case-sensitive match on the scenario type.
                if (string.Equals(userScenario.Type, StringConstants.SymbolsScenarioTypeIri))
                {
                    viewItem.IsEnabled = true;
                    viewItem.Command = new MvxAsyncCommand(async () =>
                    {
                        await OpenSymbolScanner();
                    });
                    _symbolsViewItem = viewItem;
                }
                else
                {
                    viewItem.IsEnabled = IsInternetConnectionAvailable;
                    viewItem.Command = new MvxAsyncCommand(async () => {
                        if (viewItem.IsEnabled)
                        {
                            await _userScenarioHelperService.ShowUserScenario(userScenario);
                        }
                    });
                }
                list.Add(viewItem);
            }
            return list;
        }

        /// <summary>
        /// Authorized users go straight to the scanner; everyone else goes to product group
        /// selection first.
        /// </summary>
        private async Task OpenSymbolScanner()
        {
            if (_authorizationProcessService.IsAuthorized)
            {
                await _userScenarioHelperService.ShowSymbolScanner();
            }
            else
			{
                await _userScenarioHelperService.ShowProductGroupSelection();
			}
        }

        /// <summary>
        /// Marks the card Refreshing for the length of the wait. On failure it sets
        /// NeedsRefreshing, so the next tap goes through
        /// `TryRefreshingSymbolsBeforeExecutingCommand`. The exception is reported, not rethrown.
        /// </summary>
        private async Task EnsureSymbolsAreAvailable()
        {
            if (_symbolsViewItem != null) 
            {
                _symbolsViewItem.RefreshStatus = RefreshStatus.Refreshing;

                try
                {
                    await _symbolProcessService.WaitForUpdateIfNecessary();
                    _symbolsViewItem.RefreshStatus = RefreshStatus.Refreshed;
                }
                catch(Exception e)
                {
                    _symbolsViewItem.RefreshStatus = RefreshStatus.NeedsRefreshing;
                    _exceptionReportingService.ReportException(e);
                }
            }
        }

        private async Task UpdateSelectedMachine ()
        {
            var oldSelectedMachine = _selectedMachine;
            var newSelectedMachine = _machinesProcessService.GetSelectedMachine();

            // Reloads only when a machine becomes selected or its `LiUID` changes. For example, A
            // to B reloads and null to A reloads, but A to null or A to A does not.
            if ((oldSelectedMachine == null && newSelectedMachine != null) ||
                (newSelectedMachine != null && oldSelectedMachine != null && !newSelectedMachine.LiUID.Equals(oldSelectedMachine.LiUID)))
            {
                await SetMachineAndReloadUserScenarios();
            }
        }

        /// <summary>
        /// Only reached when the tapped item is `_symbolsViewItem`, so the field is non-null here.
        /// It forces an update, waits for it to finish, then opens the scanner through the card's
        /// command. Any failure returns the card to NeedsRefreshing.
        /// </summary>
        private async Task TryRefreshingSymbolsBeforeExecutingCommand()
        {
			try
			{
				_symbolsViewItem.RefreshStatus = RefreshStatus.Refreshing;
                await _symbolProcessService.UpdateSymbols();
				await _symbolProcessService.WaitForUpdateIfNecessary();
				_symbolsViewItem.RefreshStatus = RefreshStatus.Refreshed;
				_symbolsViewItem.Command?.Execute();
			}
			catch (Exception e)
			{
				_symbolsViewItem.RefreshStatus = RefreshStatus.NeedsRefreshing;
				_exceptionReportingService.ReportException(e);
			}
        }

		/// <summary>
		/// Records the new state and rebuilds the cards: a fresh fetch when reachable, only the
		/// symbols card when not.
		/// </summary>
		private async void OnConnectionChangeListener(object sender, bool reachable)
        {
            IsInternetConnectionAvailable = reachable;
            await LoadUserScenarios();
        }
    }
}
