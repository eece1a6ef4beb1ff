/*
 * Runs a guided scenario for the selected machine as a series of steps. Init stores the scenario
 * id, and Initialize later uses it, so Init has to be called before Start. Start calls Initialize,
 * which loads the activities, wraps them in a UserScenarioManager and builds the first step
 * through InitializeCurrentStep. A code-scan step is checked in OnQrCodeScanned. Any other step is
 * treated as AR: its tracking files are downloaded and combined into an ArActivityConfiguration,
 * and OnTargetDetected confirms it. The next-step command moves the manager forward and rebuilds
 * the step, while the notifying properties switch the bound view between scanner, AR, info panel
 * and completion.
 */
namespace ObdeNo.Core
{
    using IdentityModel;
    using MvvmCross;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using QuasaDex.Misc.Core;
    using QuasaDex.Misc.Core.Alerts;
    using QuasaDex.Misc.Core.Device;
    using QuasaDex.Network.Core;
    using QuasaDex.Resources.Core;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// UserScenariosArViewModel.
    /// </summary>
    public class UserScenariosArViewModel : CyleDorViewModel
    {
        /// <summary>
        /// TryLoadArActivityConfiguration compares this name exactly, and case-sensitively, with the
        /// last path segment of each downloaded tracking file. The matching file supplies the
        /// project JSON, and its folder becomes the activity folder.
        /// </summary>
        private const string ProjectJsonFilename = "project.json";

        private readonly IUserScenariosProcessService _userScenariosProcessService;
        private readonly INMAlertService _alertService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IBackendUrlProviderService _backendUrlProviderService;
        private readonly IMachinesProcessService _machinesProcessService;
        /// <summary>
        /// OpenActivityLinkCommand sends internal deep-link URLs to this service instead of showing
        /// ArScannerIconInfoViewModel.
        /// </summary>
        private readonly IUserScenarioHelperService _internalLinkHandlerService;
        private readonly INMDeviceInfoService _deviceInfoService;

        /// <summary>
        /// Set only by Init. Initialize passes it to the scenario service together with the
        /// selected machine's LiUID.
        /// </summary>
        private string _scenarioIri;
        private IList<UserScenarioActivity> _scenarioActivities;
        /// <summary>
        /// Created in Initialize. OnQrCodeScanned, OnTargetDetected and the next-step command all
        /// read it, so they depend on Initialize having finished.
        /// </summary>
        private UserScenarioManager _userScenarioManager;

        private CurrentView _view;
        private bool _isLoading;

        private string _title;
        private string _description;
        private string _processCompletedTitle;

        private UserFlowState _flowState;
        private bool _nextStepAvailable;

        private ArActivityConfiguration _arActivityConfiguration;

        private bool _isComplete;

        /// <summary>
        /// Holds the current activity's help links for the completion view. It is replaced only
        /// when an activity has links, so otherwise the earlier list stays.
        /// </summary>
        private IList<ActivityViewItem> _activityLinksViewItems;
        private Machine _selectedMachine;

        private bool _shouldShowActivityInfo;
        private bool _shouldShowPrimaryActivityButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserScenariosArViewModel"/> class.
        /// </summary>
        /// <param name="userScenariosProcessService">Instance of <see cref="IUserScenariosProcessService"></see></param>
        /// <param name="alertService">Instance of <see cref="INMAlertService"></see></param>
        /// <param name="exceptionReportingService">Instance of <see cref="IExceptionReportingService"></see></param>
        /// <param name="authorizationProcessService">Instance of <see cref="IAuthorizationProcessService"/></param>
        /// <param name="backendUrlProviderService">Instance of <see cref="IBackendUrlProviderService"/>/param>
        /// <param name="machinesProcessService">Instance of <see cref="IMachinesProcessService"/>/param>
        /// <param name="deviceInfoService">Instance of <see cref="INMDeviceInfoService"/>/param>
        /// <param name="internalLinkHandlerService">Instance of <see cref="IUserScenarioHelperService"/>/param>
        public UserScenariosArViewModel(
            IUserScenariosProcessService userScenariosProcessService,
            INMAlertService alertService,
            IExceptionReportingService exceptionReportingService,
            IAuthorizationProcessService authorizationProcessService,
            IBackendUrlProviderService backendUrlProviderService,
            IMachinesProcessService machinesProcessService,
            INMDeviceInfoService deviceInfoService,
            IUserScenarioHelperService internalLinkHandlerService)
        {
            _userScenariosProcessService = userScenariosProcessService;
            _alertService = alertService;
            _exceptionReportingService = exceptionReportingService;
            _authorizationProcessService = authorizationProcessService;
            _backendUrlProviderService = backendUrlProviderService;
            _machinesProcessService = machinesProcessService;
            _deviceInfoService = deviceInfoService;
            _internalLinkHandlerService = internalLinkHandlerService;
        }

        /// <summary>
        /// Gets or sets a value as instance of <see cref="CurrentView"/>
        /// </summary>
        public CurrentView View
        {
            get => _view;
            set
            {
                _view = value;
                RaisePropertyChanged(nameof(View));
            }
        }

        /// <summary>
        /// Gets or sets a value whether data is loading.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        /// Gets or sets a value as instance of <see cref="UserFlowState"/>
        /// </summary>
        public UserFlowState FlowState
        {
            get => _flowState;

            set
            {
                _flowState = value;
                // ActivityInfoShown shows the info panel without the primary button, and
                // ActivityInfoWithButtonShown shows both. Any other state hides the panel but
                // leaves the button flag at its last value.
                if (_flowState == UserFlowState.ActivityInfoShown)
                {
                    ShouldShowActivityInfo = true;
                    ShouldShowPrimaryActivityButton = false;
                }
                else if (_flowState == UserFlowState.ActivityInfoWithButtonShown)
                {
                    ShouldShowActivityInfo = true;
                    ShouldShowPrimaryActivityButton = true;
                }
                else
                {
                    ShouldShowActivityInfo = false;
                }

                RaisePropertyChanged(nameof(FlowState));
            }
        }

        /// <summary>
        /// Gets or sets a value whether view should show activity info
        /// </summary>
        public bool ShouldShowActivityInfo
        {
            get => _shouldShowActivityInfo;
            set
            {
                _shouldShowActivityInfo = value;
                RaisePropertyChanged(nameof(ShouldShowActivityInfo));
                // Title and Description are raised again even though their values did not change,
                // so bound text refreshes each time the panel is shown or hidden.
                RaisePropertyChanged(() => Title);
                RaisePropertyChanged(() => Description);
            }
        }

        /// <summary>
        /// Gets or sets a title
        /// </summary>
        public string Title
        {
            get => _title;

            set
            {
                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Gets or sets a description
        /// </summary>
        public string Description
        {
            get => _description;

            set
            {
                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Gets a next step title.
        /// </summary>
        public string NextStepTitle => NMResources.GetString("CommonNext");

        /// <summary>
        /// Gets or sets a process completed title.
        /// </summary>
        public string ProcessCompletedTitle
        {
            get => _processCompletedTitle;
            set
            {
                _processCompletedTitle = value;
                RaisePropertyChanged(nameof(ProcessCompletedTitle));
            }
        }

        /// <summary>
        /// Gets a process completion button title.
        /// </summary>
        public string ProcessCompletedButtonTitle => NMResources.GetString("CommonFinish");

        /// <summary>
        /// Gets or sets whether next step is available.
        /// </summary>
        public bool NextStepAvailable
        {
            get => _nextStepAvailable;

            set
            {
                _nextStepAvailable = value;
                RaisePropertyChanged(nameof(NextStepAvailable));
            }
        }

        /// <summary>
        /// Gets or sets a value whether view should show primary activiy button.
        /// </summary>
        public bool ShouldShowPrimaryActivityButton
        {
            get => _shouldShowPrimaryActivityButton;
            set
            {
                _shouldShowPrimaryActivityButton = value;
                RaisePropertyChanged(nameof(ShouldShowPrimaryActivityButton));
            }
        }

        /// <summary>
        /// Gets or sets the instance of <see cref="ArActivityConfiguration"/>.
        /// </summary>
        public ArActivityConfiguration ArActivityConfiguration
        {
            get => _arActivityConfiguration;

            set
            {
                _arActivityConfiguration = value;
                RaisePropertyChanged(nameof(ArActivityConfiguration));
            }
        }

        /// <summary>
        /// Gets or sets whether flow is completed
        /// </summary>
        public bool IsComplete
        {
            get => _isComplete;

            set
            {
                _isComplete = value;
                // Completion hides the info panel here. Setting IsComplete back to false does not
                // show it again; only a later FlowState assignment does.
                if (_isComplete) ShouldShowActivityInfo = false;
                RaisePropertyChanged(nameof(IsComplete));
            }
        }

        /// <summary>
        /// Gets or sets <see cref="ActivityViewItem"/>
        /// </summary>
        public IList<ActivityViewItem> ActivityLinksViewItems
        {
            get => _activityLinksViewItems;

            set
            {
                _activityLinksViewItems = value;
                RaisePropertyChanged(nameof(ActivityLinksViewItems));
            }
        }

        /// <inheritdoc/>

        public override void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();
        }

        /// <summary>
        /// Gets an insufficient permissions command.
        /// </summary>
        public IMvxCommand HandleInsufficientPermissionsCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // The OK callback closes this view model, so acknowledging the
                    // missing-permission alert ends the scenario.
                    _alertService.ShowInfoAlert(NMResources.GetString("ArJoystickPedalsMissingPermissionsTitle"), NMResources.GetString("ArJoystickPedalsMissingPermissionsMessage"), NMResources.GetString("CommonOk"), () =>
                    {
                        Close(this);
                    }, null);
                });
            }
        }

        /// <summary>
        /// Gets a close command.
        /// </summary>
        public IMvxCommand CloseCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // The platform comes from a resolved INMDeviceInfoService. On iOS the command
                    // navigates to RootViewModel, and on every other platform it closes this view
                    // model.
                    if (Mvx.Resolve<INMDeviceInfoService>().Platform == NMPlatform.iOS)
                    {
                        ShowViewModel<RootViewModel>();
                    }
                    else
                    {
                        Close(this);
                    }
                });
            }
        }

        /// <summary>
        /// Gets a next step command.
        /// </summary>
        public IMvxCommand OnNextStepCommand
        {
            get
            {
                // Each read of the property builds a new async command that awaits LoadNextStep.
                return new MvxAsyncCommand(LoadNextStep);
            }
        }

        /// <summary>
        /// Gets an open activity link command.
        /// </summary>
        public IMvxCommand OpenActivityLinkCommand
        {
            get
            {
                return new MvxAsyncCommand<ActivityViewItem>(async (activityViewItem) =>
                {
                    // Internal deep links go to the link handler. Any other URL gets an
                    // authorization header from the authorization service and opens in
                    // ArScannerIconInfoViewModel under the link's title.
                    if (activityViewItem.Url.IsInternalDeepLinkUrl())
                    {
                        await _internalLinkHandlerService.OpenInternalLink(activityViewItem.Url);
                    }
                    else
                    {
                        var authHeader = activityViewItem.Url.GetAuthorizationHeader(_authorizationProcessService);
                        ShowViewModel<ArScannerIconInfoViewModel>(new ArScannerIconInfoViewModel.Input(activityViewItem.Url, authHeader, activityViewItem.Title));
                    }
                });
            }
        }

        /// <summary>
        /// Initialize with user scenario.
        /// </summary>
        /// <param name="scenarioIri">User scenario identifier that needs to be loaded.</param>
        public void Init(string scenarioIri)
        {
            // Only stores the id; the actual loading happens later in Start through Initialize.
            _scenarioIri = scenarioIri;
        }

        /// <inheritdoc/>
        public override async void Start()
        {
            base.Start();
            // Start is async void, so nothing can observe a failure from this await. Initialize
            // catches and reports its own exceptions instead.
            await Initialize();
        }

        /// <summary>
        /// Handles a scanned QR code.
        /// </summary>
        public void OnQrCodeScanned(string qrCode)
        {
            // Scans only count while the current step is a code-scan step; for example, a scan
            // that arrives during an AR step has no effect.
            if (_userScenarioManager.Type == UserScenarioActivityType.QrCode)
            {
                var activity = _userScenarioManager.CurrentActivity;
                // This is an exact string comparison. On a match the success message replaces the
                // instruction and the primary button appears, but Next is offered only while the
                // manager does not report completion.
                if (activity.QrCode == qrCode)
                {
                    Description = activity.GetSuccessMessage();
                    FlowState = UserFlowState.ActivityInfoWithButtonShown;
                    NextStepAvailable = !_userScenarioManager.IsCompleted;
                }
                else
                {
                    // The alert shows the activity's error message. Its retry callback returns to
                    // the scanner if the step is still a code step, and otherwise to the scanner
                    // instructions. The info panel then drops back to the state without the
                    // button.
                    _alertService.ShowInfoAlert(NMResources.GetString("ArJoystickIncorrectCodeMessageTitle"), activity.GetErrorMessage(), NMResources.GetString("CommonTryAgain"), () =>
                    {
                        View = _userScenarioManager.Type == UserScenarioActivityType.QrCode ? CurrentView.QrScanner : CurrentView.QrScannerInstructions;
                    }, null);

                    FlowState = UserFlowState.ActivityInfoShown;
                }
            }
        }

        /// <summary>
        /// Handles a detected AR target.
        /// </summary>
        public void OnTargetDetected()
        {
            // Called once the AR target is found. The success message replaces the description and
            // Next is enabled unless the manager reports completion. FlowState is not touched, so
            // the primary button keeps whatever visibility it had.
            var activity = _userScenarioManager.CurrentActivity;
            Description = activity.GetSuccessMessage();

            if (!_userScenarioManager.IsCompleted)
            {
                NextStepAvailable = true;
            }
            else
            {
                NextStepAvailable = false;
            }
        }

        /// <summary>
        /// Loads the user scenario activities and initializes the current step.
        /// </summary>
        private async Task Initialize()
        {
            try
            {
                // IsLoading is cleared only inside InitializeCurrentStep. If anything before that
                // throws, the exception is reported and IsLoading keeps its value.
                IsLoading = true;
                // A null selected machine is allowed; LiUID is then passed on as null.
                _selectedMachine = _machinesProcessService.GetSelectedMachine();

                // Because of ConfigureAwait(false), the code after this await, including the
                // property changes raised by InitializeCurrentStep, may run on a thread-pool
                // thread.
                _scenarioActivities = await _userScenariosProcessService.GetUserScenarioActivitiesAsync(_selectedMachine?.LiUID, _scenarioIri).ConfigureAwait(false);
                _userScenarioManager = new UserScenarioManager(_scenarioActivities);
                // The completion title is the last activity's success message; it is null when the
                // list is empty.
                ProcessCompletedTitle = _scenarioActivities.LastOrDefault()?.GetSuccessMessage();
                await InitializeCurrentStep();
            }
            catch (Exception ex)
            {
                _exceptionReportingService.ReportException(ex, true);
            }
        }

        /// <summary>
        /// Extracts title and description from current user scenario.
        /// </summary>
        private void ExtractTitleAndDescription()
		{
            // Without a current activity nothing is set, so the previous title and description
            // remain.
            var activity = _userScenarioManager.CurrentActivity;
            if (activity != null)
            {
                Title = activity.GetCaption();
                Description = activity.GetInstruction();
            }
        }

        /// <summary>
        /// Gets next step action.
        /// </summary>
        private async Task LoadNextStep()
        {
            // The manager moves first, so InitializeCurrentStep always builds the new step.
            // Exceptions thrown inside the try are reported rather than rethrown to the command.
            _userScenarioManager.MoveToNextStep();

            try
            {
                await InitializeCurrentStep();
            }
            catch (Exception ex)
            {
                _exceptionReportingService.ReportException(ex, true);
            }
        }

        /// <summary>
        /// Initialize current user scenario step.
        /// </summary>
        private async Task InitializeCurrentStep()
		{
            // Next is disabled at the start of every step. Only a matching scan or a detected
            // target enables it again.
            NextStepAvailable = false;
            IsLoading = true;

            // Runs for every step, not only at completion: whenever the current activity has
            // links, the link list is replaced.
            GenerateLinkItemsIfCompleted();
            if (_userScenarioManager.IsCompleted)
            {
                NextStepAvailable = false;
                // IsComplete hides the info panel through its setter. Title and Description are
                // not updated on this path.
                IsComplete = true;
                View = CurrentView.Finished;
                IsLoading = false;
            }
            else if (_userScenarioManager.Type == UserScenarioActivityType.QrCode)
            {
                View = CurrentView.QrScanner;
                ExtractTitleAndDescription();
                FlowState = UserFlowState.ActivityInfoShown;
                IsLoading = false;
            }
            else
            {
                View = CurrentView.Wikitude;
                // The AR view is selected before the downloads start. The configuration is
                // assigned only after every tracking file has been processed, including any retry
                // prompts. The info panel appears only after loading has been switched off.
                ArActivityConfiguration = await TryLoadArActivityConfiguration();
                ExtractTitleAndDescription();
                IsLoading = false;
                FlowState = UserFlowState.ActivityInfoShown;
            }
        }

        /// <summary>
        /// Load project.json file and all tracking files from active user scenario step
        /// </summary>
        private async Task<ArActivityConfiguration> TryLoadArActivityConfiguration()
        {
            // When TrackingFiles is null or empty, the loop is skipped and the configuration gets
            // an empty folder and empty JSON.
            var filesForDataset = _userScenarioManager.CurrentActivity.TrackingFiles;
            var fileNames = new List<string>();
            string projectJson = "";
            string projectFilePath = "";
            string pathToActivityFolder = "";

            if (filesForDataset != null && filesForDataset.Count > 0)
            {
                foreach (var trackingFile in filesForDataset)
                {
                    // Files are downloaded one after another; each waits for its own retry dialog
                    // before the next starts.
                    var filePath = await TryLoadingTrackingFile(trackingFile);
                    // Null when the user declined a retry and the view closes.
                    if (filePath == null)
                        return null;
                    // Takes the text after the last '/'. For example, '/data/act1/project.json'
                    // gives 'project.json'. A path without '/' is kept whole, because LastIndexOf
                    // returns -1 and the substring starts at 0.
                    var fileName = filePath.Substring(filePath.LastIndexOf('/') + 1);

                    if (string.Equals(fileName, ProjectJsonFilename) && File.Exists(filePath))
                    {
                        projectJson = File.ReadAllText(filePath);
                        // Line feeds are stripped from the JSON text, so '{\n"a":1\n}' becomes
                        // '{"a":1}'. Carriage returns are left in place.
                        projectJson = projectJson.Replace("\n", "");
                        // If several tracking files are named project.json, the last one processed
                        // wins.
                        projectFilePath = filePath;
                    }

                    // Every file name is collected here, whether or not it is the project file.
                    fileNames.Add(fileName);
                }

            }

            // For '/data/act1/project.json' the last '/' is at index 10, so this value is 11 and
            // the folder becomes '/data/act1/', keeping its trailing slash. With no project file
            // the path is empty, the index is 0, and the folder stays empty.
            var folderEndingIndex = projectFilePath.LastIndexOf('/') + 1;

            // The path must be longer than the index, so a path that ends in '/' also leaves the
            // folder empty.
            if (projectFilePath.Length > folderEndingIndex)
                pathToActivityFolder = projectFilePath.Substring(0, folderEndingIndex);

            return new ArActivityConfiguration(pathToActivityFolder, projectJson);
        }

        /// <summary>
        /// Load tracking file from backend and save it into local storage.
        /// If method is not successful it will ask user whether it will try again or not
        /// </summary>
        /// <param name="trackingFile">Url of tracking file</param>
        /// <returns>Path to local tracking file</returns>
        private async Task<string> TryLoadingTrackingFile(string trackingFile)
        {
            try
            {
                // The local folder key is the last segment of the activity Iri with spaces and '#'
                // removed, lower-cased. For example, '.../steps/Step #2' becomes 'step2'.
                var activityIriIndex = _userScenarioManager.CurrentActivity.Iri.LastIndexOf('/');

                var activityIri = _userScenarioManager.CurrentActivity.Iri.Substring(activityIriIndex + 1).Replace(" ", "").Replace("#", "").ToLower();

                return await _userScenariosProcessService.GetTrackingFilePathAfterDownloading(trackingFile, activityIri);
            }
            catch (Exception ex)
            {
                // The failure is reported before the user is asked whether to try again.
                _exceptionReportingService.ReportException(ex, false);

                var alertResult = await _alertService.ShowConfirmationAlertAsync(NMResources.GetString("UserScenariosArViewModelLoadingTrackingFileFailedAlertTitle"), NMResources.GetString("UserScenariosArViewModelLoadingTrackingFileFailedAlertMessage"), NMResources.GetString("UserScenariosArViewModelLoadingTrackingFileFailedAlertConfirmOption"), NMResources.GetString("UserScenariosArViewModelLoadingTrackingFileFailedAlertDeclineOption"));
                if (alertResult == NMConfirmationAlertResult.Confirmed)
                {
                    // Confirming retries the same URL recursively, with no limit on the number of
                    // attempts. Declining closes the view model, and the method then returns null.
                    return await TryLoadingTrackingFile(trackingFile);
                }
                else
                {
                    Close(this);
                }
            }

            return null;
        }

        /// <summary>
        /// If user scenario is completed, will generate <see cref="ActivityViewItem"/> items if there are any activity links
        /// </summary>
        private void GenerateLinkItemsIfCompleted()
        {
            // Nothing changes when there is no current activity or its link list is null or empty.
            if (_userScenarioManager.CurrentActivity != null)
            {
                if (_userScenarioManager.CurrentActivity.Links != null && _userScenarioManager.CurrentActivity.Links.Count > 0)
                {
                    var linkItems = new List<ActivityViewItem>();
                    foreach (ActivityLink link in _userScenarioManager.CurrentActivity.Links)
                    {
                        // Only Title and Url are copied from each link into the view item.
                        linkItems.Add(new ActivityViewItem { Title = link.Title, Url = link.Url });
                    }

                    ActivityLinksViewItems = linkItems;
                }
            }
        }
    }
}
