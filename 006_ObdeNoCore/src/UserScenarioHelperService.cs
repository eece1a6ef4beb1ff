/*
 * Opens the screen that matches a usage scenario, routing by the scenario's type string and
 * guarding camera screens behind a runtime permission request. OpenInternalLink handles
 * app-internal deep links. It closes modal screens, decodes the scenario IRI, loads the scenarios
 * for the selected machine and shows the first match. ShowUserScenario checks that a
 * machine-specific scenario has a selected machine before handing off to
 * ShowViewModelBasedOnUserScenario. Navigation calls come from MvxNavigatingObject. A denied
 * permission, a missing machine or an unknown type shows an alert instead of throwing.
 */
using System.Threading.Tasks;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using QuasaDex.Core.Core;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class UserScenarioHelperService : MvxNavigatingObject, IUserScenarioHelperService
    {
        private readonly IUserScenariosProcessService _userScenariosProcessService;
        private readonly IMachinesProcessService _machinesProcessService;
        private readonly IDamageReportProcessService _damageReportProcessService;
        private readonly IUserPreferencesService _userPreferences;
        private readonly INMPermissionService _permissionService;
        private readonly INMAlertService _alertService;
        private readonly INMDeviceInfoService _deviceInfoService;

        public UserScenarioHelperService(IUserScenariosProcessService userScenariosProcessService, IMachinesProcessService machinesProcessService, IDamageReportProcessService damageReportProcessService, 
                                         IUserPreferencesService userPreferences, INMPermissionService permissionService, INMAlertService alertService, INMDeviceInfoService deviceInfoService)
        {
            _userScenariosProcessService = userScenariosProcessService;
            _machinesProcessService = machinesProcessService;
            _damageReportProcessService = damageReportProcessService;
            _userPreferences = userPreferences;
            _permissionService = permissionService;
            _alertService = alertService;
            _deviceInfoService = deviceInfoService;
        }

		public async Task OpenInternalLink(string linkToOpen)
		{
            // Modals are closed back to the root first, and the 500 ms pause lets that
            // presentation change run before new navigation starts.
            ChangePresentation(new NMCloseModalToRootPresentationHint());
            await Task.Delay(500);

			var deepLinkBase = $"{StringConstants.InternalDeepLinkUrlScheme}://";
            // Only the prefix's length is used, so linkToOpen is expected to begin with the
            // internal scheme followed by ://; the rest is Base64 text holding the scenario IRI.
            var scenarioIri = linkToOpen.Substring(deepLinkBase.Length).Base64Decode();
            var machine = _machinesProcessService.GetSelectedMachine();
            // Falls back to the stored selected id when the machine object is null.
            var machineId = machine?.LiUID ?? _machinesProcessService.GetSelectedMachineId();
            var scenarios = await _userScenariosProcessService.GetAllUserScenariosAsync(machineId);

            // The first scenario whose Iri matches exactly wins; when nothing matches, nothing is
            // shown.
            foreach (var scenario in scenarios)
            {
                if (string.Equals(scenario.Iri, scenarioIri))
                {
                    // Symbol scenarios bypass ShowUserScenario, so its selected-machine check does
                    // not apply to them.
                    if (string.Equals(scenario.Type, StringConstants.SymbolsScenarioTypeIri))
                    {
                        await TryInvokeWithCameraPermission(() => ShowViewModel<SymbolScannerArViewModel>());
                    }
                    else 
                    {
                        await ShowUserScenario(scenario);
                    }
                    break;
				}
            }
        }

        /// <summary>
        /// Only Authorized runs the callback; any other status shows the missing-camera-permission
        /// alert instead.
        /// </summary>
        private async Task TryInvokeWithCameraPermission(System.Action callback)
        {
            var permissionStatus = await _permissionService.RequestPermission(NMPermission.Camera);
            if (permissionStatus == NMPermissionStatus.Granted)
            {
                callback.Invoke();
            }
            else
            {
                _alertService.ShowInfoAlert(NMResources.GetString("MissingPermissionExceptionAlertTitle"), NMResources.GetString("MissingCameraPermissionExceptionAlertMessage"), "OK", null, null);
            }
        }

        public async Task ShowUserScenario(UserScenario userScenario)
        {
            // Machine-specific scenarios need a selected machine with a non-empty LiUID; otherwise
            // an error alert is shown and nothing opens.
            if (userScenario.MachineSpecific)
            {
                var selectedMachine = _machinesProcessService.GetSelectedMachine();
                if (selectedMachine != null && !string.IsNullOrEmpty(selectedMachine.LiUID))
                {
                    await ShowViewModelBasedOnUserScenario(userScenario);
                }
                else
                {
                    _alertService.ShowInfoAlert(NMResources.GetString("CommonError"), NMResources.GetString("DashboardMachineUnselectedMessage"), "OK", null, null);
                }
            }
            else
            {
                await ShowViewModelBasedOnUserScenario(userScenario);
            }
        }

		private async Task ShowViewModelBasedOnUserScenario(UserScenario userScenario)
        {
            // These three types share the web links screen, which receives the scenario's caption
            // and IRI.
            if (string.Equals(userScenario.Type, StringConstants.OperatingManualScenarioTypeIri) || 
                string.Equals(userScenario.Type, StringConstants.VideoListScenarioTypeIri) ||
                string.Equals(userScenario.Type, StringConstants.WeblinksScenarioTypeIri))
            {
                ShowViewModel<WebLinksViewModel>(new WebLinksViewModel.Input(userScenario.GetCaption(), userScenario.Iri));

            }
            else if (string.Equals(userScenario.Type, StringConstants.ARLocalizationTypeIri))
            {
                // The AR screen receives scenarioIri as a named navigation parameter taken from
                // the anonymous object.
                await TryInvokeWithCameraPermission(() => ShowViewModel<UserScenariosArViewModel>(new { scenarioIri = userScenario.Iri }));
            }
            else if (string.Equals(userScenario.Type, StringConstants.DamageReportScenarioTypeIri))
			{
                // When reports exist, the list screen opens; when there are none, the details
                // screen opens directly.
                var hasDamageReports = await _damageReportProcessService.HasDamageReports();
				if (hasDamageReports)
				{
                    ShowViewModel<DamageReportsViewModel>(new DamageReportsViewModel.Input(userScenario.Iri));
				}
				else
				{
					ShowViewModel<DamageReportDetailsViewModel>();
				}
			}
            else {
                // Any type not matched above falls through to the generic error alert.
                _alertService.ShowInfoAlert(NMResources.GetString("DefaultExceptionTitle"), NMResources.GetString("DefaultExceptionMessage"), "OK", null, null);
            }
        }

        public async Task ShowMachineSelection()
        {
            // ShowViewModel is invoked inside Task.Run, so the navigation request is issued from a
            // thread-pool thread.
            await Task.Run(() => ShowViewModel<MachineSelectionViewModel>());
        }

        public async Task ShowProductGroupSelection()
        {
            await Task.Run(() => ShowViewModel<ProductGroupSelectionViewModel>());
        }

        public async Task ShowSymbolScanner()
        {
            await TryInvokeWithCameraPermission(() => ShowViewModel<SymbolScannerArViewModel>());
        }
    }
}
