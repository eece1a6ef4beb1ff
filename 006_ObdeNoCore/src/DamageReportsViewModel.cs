/*
 * Lists the damage reports returned by the process service, with an image header first on Android.
 * Start reads the selected machine, and each time the view is about to appear the list is rebuilt
 * from storage and the selected machine. Each item can delete its report through a callback that
 * rebuilds the list. Choosing an item opens the details screen by id, while creating opens it with
 * no input, so a new report is built there.
 */
namespace ObdeNo.Core
{
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using Newtonsoft.Json;
    using QuasaDex.Network.Core;
    using QuasaDex.Misc.Core;
    using QuasaDex.Misc.Core.Alerts;
    using QuasaDex.Misc.Core.Device;
    using QuasaDex.Resources.Core;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class DamageReportsViewModel : CyleDorViewModel
    {
        private readonly INMDeviceInfoService _deviceInfoService;
        private readonly IMachinesProcessService _machinesProcessService;
        private readonly IDamageReportProcessService _damageReportProcessService;
        private readonly INMAlertService _dialogAlertService;

        /// <summary>
        /// Filled from Input in Init.
        /// </summary>
        private string _userScenarioIri;

        private Machine _selectedMachine;

        private IList<IViewItem> _damageReportsViewItems;

        public DamageReportsViewModel(
            IDamageReportProcessService damageReportProcessService,
            INMDeviceInfoService deviceInfoService,
            IExceptionReportingService exceptionReportingService,
            IMachinesProcessService machinesProcessService,
            INMAlertService dialogAlertService)
        {
            _damageReportProcessService = damageReportProcessService;
            _deviceInfoService = deviceInfoService;
            _machinesProcessService = machinesProcessService;
            _dialogAlertService = dialogAlertService;
        }

        public void Init(Input input)
        {
            _userScenarioIri = input.UserScenarioIri;
        }

        public override async void Start()
        {
            base.Start();
            _selectedMachine = _machinesProcessService.GetSelectedMachine();
        }

        public override async void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();
            // Awaited rather than waited for, so the UI thread stays free; this runs on every
            // appearance, picking up reports saved or sent on the details screen.
            await LoadDamageReports();
        }

        public string Title
        {
            get { return NMResources.GetString("DamageReportsTitle"); }
        }

        public IList<IViewItem> DamageReports
        {
            get { return _damageReportsViewItems; }
            private set
            {
                _damageReportsViewItems = value;
                RaiseAllPropertiesChanged();
            }
        }


        public override string NoContentTitle
        {
            get
            {
                return NMResources.GetString("DamageReportsViewNoContentTitle");
            }
        }

        public override string NoContentDescription
        {
            get
            {
                return NMResources.GetString("DamageReportsViewNoDamageReportsForMachineDescription");
            }
        }

        public IMvxCommand CloseCommand
        {
            get
            {
                return new MvxCommand<DamageReportsViewModel>(item =>
                {
                    CloseView();
                });
            }
        }

        public IMvxCommand CreateDamageReportCommand
        {
            get
            {
                return new MvxCommand<DamageReportsViewModel>(item =>
                {
                    // No Input, so the details screen takes its new-report path.
                    ShowViewModel<DamageReportDetailsViewModel>();
                });
            }
        }

        public IMvxCommand ItemClickCommand
        {
            get
            {
                return new MvxCommand<IViewItem>(item =>
                {
                    // Only report items open details; the Android header item is ignored.
                    if(item is DamageReportViewItem)
                    {
                        // Passes the id with null JSON so the details screen loads the stored
                        // report and keeps a snapshot for change detection.
                        ShowViewModel<DamageReportDetailsViewModel>(new DamageReportDetailsViewModel.Input(((DamageReportViewItem)item).Id, null));
                    }
                });
            }
        }

        private void CloseView()
        {
            // On iOS this navigates to the root screen instead of closing, matching how the
            // details screen leaves.
            if(Mvx.Resolve<INMDeviceInfoService>().Platform == NMPlatform.iOS)
            {
                ShowViewModel<RootViewModel>();
            }
            else
            {
                Close(this);
            }
        }

        private async Task LoadDamageReports()
        {
            // Reset without notification; bindings only refresh when DamageReports is assigned
            // later, so an early return leaves the old list on screen apart from the NoContent
            // state.
            _damageReportsViewItems = new List<IViewItem>();
            ContentState = ContentState.NoContent;
            if (_selectedMachine == null)
            {
                // Without a selected machine the screen stays in NoContent.
                return;
            }
            IList<IViewItem> viewItems = new List<IViewItem>();
            if(_deviceInfoService.Platform == NMPlatform.Android)
            {
                viewItems.Add(new ImageHeaderViewItem { Title = this.Title });
            }

            foreach (DamageReport item in await _damageReportProcessService.GetDamageReports())
            {
               // The delete callback removes the report and rebuilds the whole list, so indices
               // and the header are recreated.
               viewItems.Add(new DamageReportViewItem(item, _dialogAlertService, async (damageReportId) =>
                {
                    _damageReportProcessService.RemoveDamageReport(damageReportId);
                    await LoadDamageReports();
                }));
            }

            DamageReports = viewItems;

            // Set after the list is built; a list with only the header item has no content.
            ContentState = viewItems.OfType<DamageReportViewItem>().Any() ? ContentState.HasContent : ContentState.NoContent;
        }

        public class Input
        {
            public string UserScenarioIri { get; private set; }

            public Input()
            {

            }

            public Input(string userScenarioIri)
            {
                UserScenarioIri = userScenarioIri;
            }
        }

    }
}
