/*
 * Drives the screen that creates, edits, saves and sends one damage report for the selected
 * machine. Start picks the report source: serialized JSON from Input first, then a stored id
 * loaded through the process service, otherwise a fresh report tied to the selected machine's
 * LiUID. Edits go through the DamageReport setter so bound views refresh. When a stored report is
 * loaded, a second fetch is kept as a snapshot that HasOnSavedChanges compares against. Adding
 * files runs through a chosen IInputProvider and AddFileAsync. Sending first validates and
 * confirms the size, then subscribes to UpdateProgressMessage for the progress bar.
 */
namespace ObdeNo.Core
{
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using MvvmCross.Plugins.File;
    using MvvmCross.Plugins.Messenger;
    using Newtonsoft.Json;
    using QuasaDex.Misc.Core;
    using QuasaDex.Misc.Core.Device;
    using QuasaDex.Misc.Core.Alerts;
    using QuasaDex.Resources.Core;
    using QuasaDex.Security.Core;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public class DamageReportDetailsViewModel : CyleDorViewModel, IHasCarousel
    {
        /// <summary>
        /// Upper bound on description length, checked in ValidateDamageReport and inserted into its
        /// error text.
        /// </summary>
        private const int MAX_STRING_LENGTH_LONG = 4000;
        private readonly IDamageReportProcessService _damageReportProcessService;
        private readonly IMachinesProcessService _machinesProcessService;
        private readonly IUserPreferencesService _userPreferencesService;

        private readonly INMAlertService _dialogAlertService;
        private readonly IExceptionReportingService _exceptionReportingService;

        private readonly IMvxMessenger _messenger;

        /// <summary>
        /// Fixed in the constructor to camera photo, camera video and gallery image providers, in
        /// that order.
        /// </summary>
        private IList<IInputProvider> _inputProviders;
        private IInputProvider _selectedInputProvider;
        private bool _isSelectingInputProvider;

        private string _damageReportId;
        private string _damageReportJson;
        private string _error;

        private Machine _selectedMachine;
        /// <summary>
        /// Snapshot of the stored report, set only by LoadDamageReport; stays null for new or
        /// JSON-supplied reports, which changes how HasOnSavedChanges decides.
        /// </summary>
        private DamageReport _originalDamageReport;
        private DamageReport _damageReport;

        private bool _isSendingDamageReport;
        private int _sendingProgressInPercentage;
        private bool _isInProgress;

        /// <summary>
        /// Set to the most recently constructed instance, so it refers to the last screen created,
        /// not necessarily the one visible.
        /// </summary>
        public static DamageReportDetailsViewModel Instance;

        public DamageReportDetailsViewModel(
            IDamageReportProcessService damageReportProcessService,
            IUserPreferencesService userPreferencesService,
            IMachinesProcessService machinesProcessService,
            IFilePickerService filePickerService,
            INMAlertService dialogAlertService,
            IExceptionReportingService exceptionReportingService,
            IMvxMessenger messenger)
        {
            _damageReportProcessService = damageReportProcessService;
            _userPreferencesService = userPreferencesService;
            _machinesProcessService = machinesProcessService;

            _dialogAlertService = dialogAlertService;
            _exceptionReportingService = exceptionReportingService;

            _messenger = messenger;

            _inputProviders = new List<IInputProvider>()
            {
                new RecordImageInputProvider(filePickerService),
                new RecordVideoInputProvider(filePickerService),
                new ImageInputProvider(filePickerService)
            };
            Instance = this;
        }


        /// <summary>
        /// Init runs before Start, so both Input values are in place when Start chooses the report
        /// source.
        /// </summary>
        public void Init(Input input)
        {
            _damageReportId = input.DamageReportId;
            _damageReportJson = input.DamageReportJson;
        }

        public override async void Start()
        {
            base.Start();

            // Read before the report is chosen because the new-report branch copies the machine's
            // LiUID.
            _selectedMachine = _machinesProcessService.GetSelectedMachine();

            // JSON wins over the id when both are set; EditImage builds this form when it hands
            // the report to DrawViewModel.
            if (!string.IsNullOrEmpty(_damageReportJson))
            {
                _damageReport = JsonConvert.DeserializeObject<DamageReport>(_damageReportJson);
            }
            else if (!string.IsNullOrEmpty(_damageReportId))
            {
                // Start is async void, so ContentState is only set after loading finishes, and a
                // failure here is not observed by the caller.
                await LoadDamageReport();
            }
            else
            {
                // With no machine selected, LiUID stays null, and ValidateDamageReport will later
                // show the machine-unselected alert.
                _damageReport = new DamageReport { Id = _damageReportProcessService.GeneratedDamageReportId, CreationDate = DateTime.Now, LiUID = _selectedMachine?.LiUID };
            }
            ContentState = ContentState.HasContent;
        }

        public string Title
        {
            get { return NMResources.GetString("DamageReportViewHeader"); }
        }

        public DamageReport DamageReport
        {
            get { return _damageReport; }
            set
            {
                _damageReport = value;
                // Raising every property refreshes derived values such as Documents, IsHavingFiles
                // and IsDamageReportValid after any report replacement.
                RaiseAllPropertiesChanged();
            }
        }

        /// <summary>
        /// Getter reads _damageReport directly, so it must not be bound before Start has assigned a
        /// report.
        /// </summary>
        public string DamageReportDescription
        {
            get { return _damageReport.Description; }
            private set
            {
                _damageReport.Description = value;
                RaisePropertyChanged(() => DamageReportDescription);
                RaisePropertyChanged(() => DamageReport);
                RaisePropertyChanged(() => IsDamageReportValid);
            }
        }

        public int DamageReportOperationHours
        {
            get { return _damageReport.OperationHours; }
            private set
            {
                _damageReport.OperationHours = value;
                RaisePropertyChanged(() => DamageReportOperationHours);
                RaisePropertyChanged(() => DamageReport);
                RaisePropertyChanged(() => IsDamageReportValid);
            }
        }

        public bool IsDamageReportValid
        {
            // Calls ValidateDamageReport without setting Error or showing the missing-machine
            // alert, so bindings can read it at any time.
            get { return ValidateDamageReport(false); }
        }

        /// <summary>
        /// Builds a new CarouselViewItem list on every read, passing this view model as the
        /// carousel host; changing the returned list does not change the report.
        /// </summary>
        public IList<CarouselViewItem> Documents
        {
            get
            {
                IList<CarouselViewItem> carouselViewItems = new List<CarouselViewItem>();
                if (_damageReport.Documents != null)
                {
                    foreach (DamageReportDocument damageReportDocument in _damageReport.Documents)
                    {
                        carouselViewItems.Add(new CarouselViewItem(damageReportDocument.Id, damageReportDocument.Name, damageReportDocument.Type, damageReportDocument.Length, this));
                    }
                }
                return carouselViewItems;
            }

            // Replaces the whole document list with one mapped from the carousel items, then
            // reassigns DamageReport so every binding refreshes.
            set
            {
                IList<DamageReportDocument> damageReportDocuments = new List<DamageReportDocument>();
                foreach (CarouselViewItem carouselViewItem in value)
                {
                    damageReportDocuments.Add(new DamageReportDocument { Id = carouselViewItem.FileId, Name = carouselViewItem.FileName, Type = carouselViewItem.FileType, Length = carouselViewItem.FileLength });
                }
                _damageReport.Documents = damageReportDocuments;
                DamageReport = _damageReport;
                RaisePropertyChanged("Documents");
            }
        }

        public bool IsHavingFiles
        {
            get { return DamageReport != null && DamageReport.Documents != null && DamageReport.Documents.Count > 0; }
        }

        /// <summary>
        /// While selecting, exactly one of this and IsSelectingFurtherInputProvider is true, split
        /// by whether the report already has documents.
        /// </summary>
        public bool IsSelectingFirstInputProvider
        {
            get { return _isSelectingInputProvider && (DamageReport == null || DamageReport.Documents == null || !(DamageReport.Documents.Count > 0)); }
        }

        public bool IsSelectingFurtherInputProvider
        {
            get { return _isSelectingInputProvider && (DamageReport != null && DamageReport.Documents != null && DamageReport.Documents.Count > 0); }
        }

        public IList<IInputProvider> InputProviders
        {
            get { return _inputProviders; }
        }

        public bool IsSelectingInputProvider
        {
            get { return _isSelectingInputProvider; }
            private set
            {
                _isSelectingInputProvider = value;
                RaisePropertyChanged(() => IsSelectingInputProvider);
                RaisePropertyChanged(() => IsSelectingFirstInputProvider);
                RaisePropertyChanged(() => IsSelectingFurtherInputProvider);
            }
        }

        public IInputProvider SelectedInputProvider
        {
            get { return _selectedInputProvider; }
            private set
            {
                _selectedInputProvider = value;
                RaisePropertyChanged("SelectedInputProvider");
                // AddFileAsync's CanExecute depends on this provider, so the command must be told
                // when it changes.
                AddFileAsync.RaiseCanExecuteChanged();
            }
        }

        public string Error
        {
            get { return _error; }
            private set
            {
                _error = value;
                RaisePropertyChanged("Error");
            }
        }

        public bool IsSendingDamageReport
        {
            get { return _isSendingDamageReport; }
            private set
            {
                _isSendingDamageReport = value;
                RaisePropertyChanged("IsSendingDamageReport");
            }
        }

        public int SendingProgressInPercentage
        {
            get { return _sendingProgressInPercentage; }
            private set
            {
                _sendingProgressInPercentage = value;
                RaisePropertyChanged("SendingProgressInPercentage");
            }
        }

        public bool IsInProgress
        {
            get { return _isInProgress; }
            set
            {
                _isInProgress = value;
                RaisePropertyChanged("IsInProgress");
            }
        }

        /// <summary>
        /// Always true; it is raised after a document is added so a view can react to that event
        /// rather than to a value.
        /// </summary>
        public bool OnAddedDocument
        {
            get { return true; }
        }

        public IMvxCommand CloseCommand
        {
            get
            {
                // A new command is built on each read. With unsaved changes the user chooses
                // between saving, which runs SaveCommand and then closes, and closing directly.
                return new MvxCommand<DamageReportDetailsViewModel>(item =>
                {
                    if (HasOnSavedChanges())
                    {
                        _dialogAlertService.ShowConfirmationAlert(NMResources.GetString("DamageReportViewConfirmUnsavedChangedTitle"), NMResources.GetString("DamageReportViewConfirmUnsavedChangedMessage"),
                            NMResources.GetString("CommonSave"), NMResources.GetString("DamageReportViewCloseWithoutSaving"), () => { SaveCommand.Execute(); }, () => { CloseView(); });
                    }
                    else
                    {
                        CloseView();
                    }
                });
            }
        }

        public IMvxCommand SaveCommand
        {
            get
            {
                // Saves only when a report exists, but closes in both cases.
                return new MvxAsyncCommand<DamageReportDetailsViewModel>(async item =>
                {
                    if (_damageReport != null)
                    {
                        await _damageReportProcessService.SaveDamageReport(_damageReport);
                    }
                    CloseView();
                });
            }
        }

        /// <summary>
        /// On iOS, closing navigates forward instead: to the report list if any reports are stored,
        /// otherwise to the root screen. Other platforms close this view model.
        /// </summary>
        private async void CloseView()
        {
            if (Mvx.Resolve<INMDeviceInfoService>().Platform == NMPlatform.iOS)
            {
                if (await _damageReportProcessService.HasDamageReports())
                {
                    ShowViewModel<DamageReportsViewModel>();
                }
                else
                {
                    ShowViewModel<RootViewModel>();
                }
            }
            else
            {
                Close(this);
            }
        }

        public IMvxCommand OnSendCommand
        {
            get
            {
                // Validates with errors shown, then asks the user to confirm the size from ToSize;
                // Send runs SendCommand, which validates again, and Cancel does nothing.
                return new MvxCommand<DamageReportDetailsViewModel>(item =>
                {
                    if (ValidateDamageReport(true))
                    {
                        long totalSize = _damageReportProcessService.CalculateDamageReportSize(_damageReport);
                        _dialogAlertService.ShowConfirmationAlert(NMResources.GetString("DamageReportViewConfirmSendTitle"),
                            string.Format(NMResources.GetString("DamageReportViewConfirmSendMessage"), ToSize(totalSize)), NMResources.GetString("CommonSend"), NMResources.GetString("CommonCancel"),
                            () => { SendCommand.Execute(); }, () => { });
                    }
                });
            }
        }

        public IMvxCommand SendCommand
        {
            get
            {
                // After a successful send the local copy is removed and the screen closes. Any
                // exception, including one from a cancelled send, is passed to the exception
                // reporting service instead of being rethrown.
                return new MvxAsyncCommand<DamageReportDetailsViewModel>(async item =>
                {
                    try
                    {
                        if (ValidateDamageReport(true))
                        {
                            // Subscribed before the send starts so UpdateProgress sees its first
                            // message; the finally block removes the subscription on both success
                            // and failure.
                            _updateProgressToken = _messenger.Subscribe<UpdateProgressMessage>(UpdateProgress);
                            // Kept in a field so CancelSendDamageReport can pass the same source
                            // to the service.
                            _cancellationTokenSource = new CancellationTokenSource();
                            await _damageReportProcessService.SendDamageReport(_damageReport, _cancellationTokenSource);
                            _damageReportProcessService.RemoveDamageReport(_damageReport.Id);
                            Close(this);
                        }
                    }
                    catch (Exception e)
                    {
                        // Hides the progress view that earlier progress messages may have shown.
                        IsSendingDamageReport = false;
                        _exceptionReportingService.ReportException(e);
                    }
                    finally
                    {
                        _messenger.Unsubscribe<UpdateProgressMessage>(_updateProgressToken);
                    }
                });
            }
        }

        public IMvxCommand CancelSendDamageReport
        {
            get
            {
                return new MvxCommand<DamageReportDetailsViewModel>(item =>
                {
                    _damageReportProcessService.CancelSendDamageReport(_cancellationTokenSource);
                    // Hides the progress view at once rather than waiting for another progress
                    // message.
                    IsSendingDamageReport = false;
                });
            }
        }

        public IMvxCommand SelectInputProvider
        {
            get
            {
                return new MvxCommand<IInputProvider>(item =>
                {
                    // The provider is set before executing so AddFileAsync's CanExecute is already
                    // true, and the picker is closed before the file dialog opens.
                    SelectedInputProvider = item;
                    IsSelectingInputProvider = false;
                    AddFileAsync.Execute();
                });
            }
        }

        public IMvxCommand ToggleInputProviders
        {
            get
            {
                return new MvxCommand<IInputProvider>(item =>
                {
                    IsSelectingInputProvider = !IsSelectingInputProvider;
                });
            }
        }


        /// <summary>
        /// Navigation parameters: an id loads a stored report, JSON supplies a report directly, and
        /// neither creates a new one.
        /// </summary>
        public class Input
        {
            public string DamageReportId { get; private set; }
            public string DamageReportJson { get; private set; }

            public Input()
            {

            }

            public Input(string damageReportId, string damageReportJson)
            {
                DamageReportId = damageReportId;
                DamageReportJson = damageReportJson;
            }
        }

        private MvxSubscriptionToken _updateProgressToken;
        private CancellationTokenSource _cancellationTokenSource;
        private IMvxCommand _addFileAsyncCommand;

        public IMvxCommand AddFileAsync
        {
            get
            {
                // Created once and cached, unlike the other commands, so RaiseCanExecuteChanged
                // reaches the same instance the view is bound to.
                return _addFileAsyncCommand
                    ?? (_addFileAsyncCommand = new MvxAsyncCommand(async () =>
                    {
                        PickedFile pickedFile = await _selectedInputProvider.GetFile();
                        // A null result from the provider adds nothing and leaves the report
                        // unchanged.
                        if (pickedFile != null)
                        {
                            // The service returns the updated report, which is assigned through
                            // the setter so every binding refreshes.
                            DamageReport = _damageReportProcessService.AddDocument(_damageReport, new DamageReportDocument { Id = pickedFile.FileId, Name = pickedFile.FileName, Type = pickedFile.FileType, Length = pickedFile.FileLength });
                            RaisePropertyChanged(() => OnAddedDocument);
                        }
                    },
                    () =>
                    {
                        return SelectedInputProvider != null;
                    }));
            }
        }


        public void RemoveCarouselViewItem(CarouselViewItem item)
        {
            DamageReport = _damageReportProcessService.RemoveDocument(_damageReport, item.FileId);
        }

        public void EditImage(CarouselViewItem item)
        {
            IsInProgress = true;
            // Navigates with a serialized copy of the current report plus the id of the file to
            // edit; the progress flag is cleared right after ShowViewModel returns.
            ShowViewModel<DrawViewModel>(new DrawViewModel.Input(JsonConvert.SerializeObject(_damageReport), item.FileId));
            IsInProgress = false;
        }

        private async Task LoadDamageReport()
        {
            // Fetched twice: the first result is the report being edited, the second is the
            // snapshot used to detect unsaved changes.
            DamageReport = await _damageReportProcessService.GetDamageReport(_damageReportId);
            _originalDamageReport = await _damageReportProcessService.GetDamageReport(_damageReportId);
            // Shows an alert and removes from the edited report any documents whose files the
            // service reports as missing.
            ValidateDocumentFilesExists(true, true);
        }


        /// <summary>
        /// Without a snapshot, any description, hours above zero or at least one document counts as
        /// unsaved. With a snapshot it compares description, hours and document ids.
        /// </summary>
        private bool HasOnSavedChanges()
        {
            if (_originalDamageReport == null)
            {
                return _damageReport != null && (!string.IsNullOrEmpty(_damageReport.Description) || _damageReport.OperationHours > 0 || (_damageReport.Documents != null && _damageReport.Documents.Count > 0));
            }
            return _damageReport != null && (_damageReport.Description != _originalDamageReport.Description || _damageReport.OperationHours != _originalDamageReport.OperationHours || HasDocumentsChanged());
        }

        /// <summary>
        /// Compares document ids as a multiset: both null means no change and only one null means a
        /// change. For example, current [a, b] and original [b, a] both remove cleanly, so the
        /// result is false. Current [a, a] against original [a, b] fails to remove b, so the result
        /// is true.
        /// </summary>
        private bool HasDocumentsChanged()
        {
            if (_damageReport.Documents == null)
            {
                return _originalDamageReport.Documents != null;
            }
            if (_originalDamageReport.Documents == null)
            {
                return _damageReport.Documents != null;
            }
            if (_damageReport.Documents.Count != _originalDamageReport.Documents.Count)
            {
                return true;
            }

            IList<string> damageReportDocumentIds = new List<string>();
            foreach (DamageReportDocument damageReportDocument in _damageReport.Documents)
            {
                damageReportDocumentIds.Add(damageReportDocument.Id);
            }

            foreach (DamageReportDocument originalDamageReportDocument in _originalDamageReport.Documents)
            {
                if (!damageReportDocumentIds.Remove(originalDamageReportDocument.Id))
                {
                    return true;
                }
            }

            // Reduces to whether any current ids were left unmatched.
            return damageReportDocumentIds.Count > 0;
        }

        private bool ValidateDamageReport(bool showError)
        {
            // Description must be non-empty and at most 4000 characters; a null report fails all
            // checks.
            bool isDescriptionValid = _damageReport != null && !string.IsNullOrEmpty(_damageReport.Description) && _damageReport.Description.Length <= MAX_STRING_LENGTH_LONG;
            if (showError && !isDescriptionValid)
            {
                // One combined message covering both the required and the length rule, set
                // whichever rule failed.
                Error = string.Format(NMResources.GetString("Required"), NMResources.GetString("CommonDescription")) + ". " + string.Format(NMResources.GetString("MaxStringLengthReached"), NMResources.GetString("CommonDescription"), MAX_STRING_LENGTH_LONG);
            }

            bool isMachineValid = _damageReport != null && !string.IsNullOrEmpty(_damageReport.LiUID);
            if (showError && !isMachineValid)
            {
                // Shown with the other errors when LiUID is empty.
                _dialogAlertService.ShowInfoAlert(NMResources.GetString("DashboardViewTitle"), NMResources.GetString("DashboardMachineUnselectedMessage"), "OK", null);
            }

            // A report needs at least one document, and every document's file must still exist.
            bool isFilesPresent = DamageReport.Documents != null && DamageReport.Documents.Count > 0;
            bool isFileExisting = ValidateDocumentFilesExists(false, false);

            return isDescriptionValid && isMachineValid && isFilesPresent && isFileExisting;
        }

        /// <summary>
        /// showMessage raises an info alert when files are missing; removeInvalids strips those
        /// documents one by one through the service, reassigning DamageReport each time.
        /// </summary>
        private bool ValidateDocumentFilesExists(bool showMessage, bool removeInvalids)
        {
            IList<DamageReportDocument> notExistingFiles = _damageReportProcessService.GetDocumentsWithNotExistingFiles(_damageReport.Documents);
            bool isFilesExisting = notExistingFiles.Count == 0;
            if (showMessage && !isFilesExisting)
            {
                _dialogAlertService.ShowInfoAlert(NMResources.GetString("DamageReportViewConfirmInvalidDocumentTitle"), NMResources.GetString("DamageReportViewConfirmInvalidDocumentMessage"),
                    "OK", null);
            }
            if (removeInvalids && !isFilesExisting)
            {
                foreach (DamageReportDocument damageReportDocument in notExistingFiles)
                {
                    DamageReport = _damageReportProcessService.RemoveDocument(_damageReport, damageReportDocument.Id);
                }
            }
            return isFilesExisting;
        }

        /// <summary>
        /// Divides once by 1024 and rounds, for example 1536 becomes 1.5 and 1000 becomes 0.98.
        /// </summary>
        private double ToSize(double number, int precision = 2)
        {
            return Math.Round(number / 1024, precision);
        }

        private void UpdateProgress(UpdateProgressMessage updateProgressMessage)
        {
            // Rounds to the nearest percent, for example current 3 of total 8 gives 37.5 plus 0.5,
            // truncated to 38.
            SendingProgressInPercentage = (int)(((updateProgressMessage.CurrentProgress * 100) / (double)updateProgressMessage.TotalProgress) + 0.5);
            // The progress view is shown only while some progress exists and the transfer has not
            // reached its total.
            IsSendingDamageReport = updateProgressMessage.CurrentProgress > 0 & updateProgressMessage.TotalProgress != updateProgressMessage.CurrentProgress;
        }
    }
}
