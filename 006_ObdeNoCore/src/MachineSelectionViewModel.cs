/*
 * Drives a machine picker that lists all known machines grouped under model-name headers, with
 * favourites sorted to the top. Each appearance reads the current connectivity, subscribes to
 * connectivity changes and rebuilds the list. Each disappearance unsubscribes, so only one handler
 * stays attached per visible period. Choosing a machine stores it as the selected machine and
 * clears the selection on the other items. It also starts a trigger and symbol refresh for that
 * machine and leaves the screen. Toggling a favourite writes the updated id list back to user
 * preferences. Losing the connection closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Network.Core.Reachability;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class MachineSelectionViewModel : CyleDorViewModel
    {
        private const string MvxTraceTag = "MachineSelectionViewModel";

        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly IDataContainerService _dataContainerService;
        private readonly IMachinesProcessService _machinesProcessService;
        private readonly ITriggerProcessService _triggerProcessService;
        private readonly IUserPreferencesService _userPreferencesService;
        private readonly IUserScenarioHelperService _userScenarioHelperService;
        private readonly ISymbolProcessService _symbolProcessService;
        private readonly INMAlertService _alertService;
        private readonly INMReachabilityService _reachabilityService;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IMvxMessenger _messenger;

        private IList<IViewItem> _machineViewItems;
        private bool _isInternetConnectionAvailable = true;

        public MachineSelectionViewModel(IExceptionReportingService exceptionReportingService, IDataContainerService dataContainerService, IMachinesProcessService machinesProcessService,
            ITriggerProcessService triggerProcessService, IUserPreferencesService userPreferencesService, IUserScenarioHelperService userScenarioHelperService,
            INMReachabilityService reachabilityService, IAuthorizationProcessService authorizationProcessService, ISymbolProcessService symbolProcessService, INMAlertService alertService,
            IMvxMessenger messenger)
        {
            _exceptionReportingService = exceptionReportingService;
            _dataContainerService = dataContainerService;
            _machinesProcessService = machinesProcessService;
            _triggerProcessService = triggerProcessService;
            _userPreferencesService = userPreferencesService;
            _userScenarioHelperService = userScenarioHelperService;
            _reachabilityService = reachabilityService;
            _authorizationProcessService = authorizationProcessService;
            _symbolProcessService = symbolProcessService;
            _alertService = alertService;
            _messenger = messenger;
        }

        /// <summary>
        /// The list rebuild is started without being awaited, so this method returns while machines
        /// are still loading.
        /// </summary>
        public override async void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();

            _reachabilityService.InternetConnectionAvailabilityChanged += OnConnectionChangeListener;
            _isInternetConnectionAvailable = await _reachabilityService.IsInternetConnectionAvailableAsync();

            UpdateViewItems();
        }

        /// <summary>
        /// Removing the handler here balances the subscription made on every appearance. Without
        /// it, each visit would add another handler.
        /// </summary>
        public override void OnViewModelWillDisappear()
        {
            _reachabilityService.InternetConnectionAvailabilityChanged -= OnConnectionChangeListener;
            base.OnViewModelWillDisappear();
        }

        public string Title => NMResources.GetString("machine_list_view_title");

        public string CloseButtonTitle => NMResources.GetString("CommonClose");

        public override string NoContentTitle => NMResources.GetString("MachineSelectionViewNoContentTitle");

        /// <summary>
        /// The empty-state text differs for signed-in users who have no machines and for users who
        /// are not signed in.
        /// </summary>
        public override string NoContentDescription => (_authorizationProcessService.IsAuthorized) ? NMResources.GetString("MachineSelectionViewLoggedInNoMachineDescription") : NMResources.GetString("MachineSelectionViewNoLoginDescription");

        public IList<IViewItem> Machines
        {
            get => _machineViewItems;
            private set
            {
                _machineViewItems = value;
                RaisePropertyChanged(() => Machines);
            }
        }

        #region Commands

        /// <summary>
        /// Like the other commands, this is created anew on each read, so each MachineViewItem gets
        /// its own command instance.
        /// </summary>
        public IMvxCommand CloseCommand => new MvxCommand(() => CloseView());

        /// <summary>
        /// The order matters. The selection is stored and announced, then other rows are cleared.
        /// The data preparation is started without being awaited, and the screen closes while it
        /// continues.
        /// </summary>
        public IMvxCommand ItemSelectionChangedCommand => new MvxAsyncCommand<MachineViewItem>(async (selectedMachineViewItem) =>
        {
            UpdateSelectedMachine(selectedMachineViewItem);
            DeselectAllOtherMachines(selectedMachineViewItem);
            PrepareDataForNewlySelectedMachine(selectedMachineViewItem);
            CloseView();
            await Task.CompletedTask;
        });

        /// <summary>
        /// The item's IsFavorite already holds the new state when this runs. The handler only syncs
        /// preferences to it.
        /// </summary>
        public IMvxCommand IsFavoriteChangedCommand => new MvxAsyncCommand<MachineViewItem>(async (machineViewItem) =>
        {
            UpdateMachineIsFavorite(machineViewItem);
            await Task.CompletedTask;
        });

        #endregion Commands

        #region Helpers

        /// <summary>
        /// On Android the picker is left by showing RootViewModel; on other platforms this view is
        /// closed.
        /// </summary>
        private void CloseView()
        {
            INMDeviceInfoService deviceInfoService = Mvx.Resolve<INMDeviceInfoService>();
            if (deviceInfoService.Platform == NMPlatform.Android)
            {
                ShowViewModel<RootViewModel>();
            }
            else
            {
                Close(this);
            }
        }

        /// <summary>
        /// The list is cleared and marked empty first, so a failed or empty load leaves an
        /// empty-state screen. Exceptions are reported and not rethrown.
        /// </summary>
        private async Task UpdateViewItems()
        {
            Machines = new List<IViewItem>();
            ContentState = ContentState.NoContent;

            try
            {
                var machines = await _machinesProcessService.GetAllMachines();

                if (machines == null || machines.Count == 0)
                {
                    ContentState = ContentState.NoContent;
                    return;
                }

                // Sorting on the negated favourite test puts favourites first, because false
                // orders before true. Within each part, machines are sorted by model name, then
                // short title.
                var favoriteMachineIds = _userPreferencesService.FavoriteMachineIds;
                var sortedMachines = machines.OrderBy(m => !favoriteMachineIds.Contains(m.LiUID)).
                                              ThenBy(m => m.ProductModelName).
                                              ThenBy(m => m.ProductShortTitle);
                var selectedId = _userPreferencesService.SelectedMachineId;
                var viewItems = new List<IViewItem>();

                // A header is added whenever the model name differs from the previous machine's.
                // The first machine gets one unless its model name is null. Because favourites are
                // sorted separately, a model can get two headers. For example, favourite A (model
                // Y) followed by B (model X) and C (model Y) gives: header Y, A, header X, B,
                // header Y, C.
                string machinesProductModelName = null;

                foreach (var machine in sortedMachines)
                {
                    if (!string.Equals(machinesProductModelName, machine.ProductModelName))
                    {
                        viewItems.Add(new MachineGroupViewItem(machine.ProductModelName));
                    }

                    machinesProductModelName = machine.ProductModelName;

                    var isSelected = string.Equals(machine.LiUID, selectedId);
                    var isFavorite = favoriteMachineIds.Contains(machine.LiUID);

                    viewItems.Add(new MachineViewItem(machine, isFavorite, IsFavoriteChangedCommand, isSelected, ItemSelectionChangedCommand));
                }

                Machines = viewItems;
                ContentState = ContentState.HasContent;
            }
            catch (Exception e)
            {
                _exceptionReportingService.ReportException(e);
            }
        }

        /// <summary>
        /// The contains checks keep ids unique and make repeated calls harmless. The list is always
        /// assigned back to the preference, even when it did not change.
        /// </summary>
        private void UpdateMachineIsFavorite(MachineViewItem machine)
        {
            var favoriteMachineIds = _userPreferencesService.FavoriteMachineIds;
            if (machine.IsFavorite && !favoriteMachineIds.Contains(machine.Id))
            {
                favoriteMachineIds.Add(machine.Id);
            }
            else if (!machine.IsFavorite && favoriteMachineIds.Contains(machine.Id))
            {
                favoriteMachineIds.Remove(machine.Id);
            }

            _userPreferencesService.FavoriteMachineIds = favoriteMachineIds;
        }

        /// <summary>
        /// Re-selecting the current machine does nothing. Otherwise the message is published before
        /// the new id is stored.
        /// </summary>
        private void UpdateSelectedMachine(MachineViewItem selectedMachineViewItem)
        {
            if (!selectedMachineViewItem.Id.Equals(_userPreferencesService.SelectedMachineId))
            {
                _messenger.Publish(new MachineSelectedMessage(this, selectedMachineViewItem.Id));
                _userPreferencesService.SelectedMachineId = selectedMachineViewItem.Id;
            }
        }

        /// <summary>
        /// Only items of exactly type MachineViewItem are checked, so headers are skipped. Other
        /// rows are cleared with SetIsSelectedOmittingCommandExecution instead of a property
        /// setter.
        /// </summary>
        private void DeselectAllOtherMachines(MachineViewItem selectedMachineViewItem)
        {
            foreach (var item in Machines)
            {
                if (item.GetType() == typeof(MachineViewItem))
                {
                    var machine = item as MachineViewItem;
                    if (machine.IsSelected && !string.Equals(machine.Id, selectedMachineViewItem.Id))
                    {
                        machine.SetIsSelectedOmittingCommandExecution(false);
                    }
                }
            }
        }

        /// <summary>
        /// The trigger is sent before the symbols are refreshed. Both steps log their failures as
        /// warnings, so this task never faults.
        /// </summary>
        private async Task PrepareDataForNewlySelectedMachine(MachineViewItem selectedMachineViewItem)
        {
            await SendTriggerForMachine(selectedMachineViewItem.MachineLiUID);

            try
            {
                await _symbolProcessService.UpdateSymbols();
            }
            catch (Exception e)
            {
                Mvx.TaggedWarning(MvxTraceTag, $"Failed to update symbols after selection of machine with LMID '{selectedMachineViewItem.MachineLiUID}': {e}");
            }
        }

        /// <summary>
        /// Errors are logged as warnings with the machine id and are not rethrown.
        /// </summary>
        private async Task SendTriggerForMachine(string machineLiUID)
        {
            try
            {
                await _triggerProcessService.TriggerMachineLiUidAfterSelectingMachine(machineLiUID);
            }
            catch (Exception error)
            {
                Mvx.TaggedWarning(MvxTraceTag, "Failed to trigger machine LMID '" + machineLiUID + "': " + error.Message);
            }
        }

        /// <summary>
        /// Every change updates the stored flag. A loss of connection closes this view directly
        /// through the base Close, without the Android-specific path in CloseView().
        /// </summary>
        private async void OnConnectionChangeListener(object sender, bool reachable)
        {
            _isInternetConnectionAvailable = reachable;
            if (!reachable)
            {
                base.Close(this);
            }

            await Task.CompletedTask;
        }
        #endregion Helpers
    }
}
