/*
 * Lists all product groups sorted by name, marks the one stored in user preferences as selected,
 * and opens the symbol scanner when the user picks one. Each item is built with
 * ItemSelectionChangedCommand along with its selected state. Choosing a different group publishes
 * a ProductGroupSelectedMessage, stores the new Id in preferences, clears the other items'
 * selection and refreshes symbols before the scanner opens. The view closes when the connection
 * drops, and the close button shows the root view on Android instead of closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Network.Core.Reachability;

namespace ObdeNo.Core
{
    public class ProductGroupSelectionViewModel : CyleDorViewModel
    {
        #region Constants

        /// <summary>
        /// Tag for the warning that is logged when the symbol update fails.
        /// </summary>
        private const string MvxTraceTag = nameof(ProductGroupSelectionViewModel);

        #endregion Constants

        #region Fields

        private readonly IProductGroupsProcessService _productGroupsProcessService;
        private readonly IUserPreferencesService _userPreferencesService;
        private readonly ISymbolProcessService _symbolProcessService;
        private readonly IUserScenarioHelperService _userScenarioHelperService;
        private readonly INMReachabilityService _reachabilityService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly IMvxMessenger _messenger;

        private IList<ProductGroupViewItem> _productGroupViewItems;
        private bool _isLoading;

        #endregion Fields

        #region ctors

        public ProductGroupSelectionViewModel(
            IProductGroupsProcessService productGroupsProcessService,
            IUserPreferencesService userPreferencesService,
            ISymbolProcessService symbolProcessService,
            IUserScenarioHelperService userScenarioHelperService,
            INMReachabilityService reachabilityService,
            IExceptionReportingService exceptionReportingService,
            IMvxMessenger messenger)
        {
            _productGroupsProcessService = productGroupsProcessService;
            _userPreferencesService = userPreferencesService;
            _symbolProcessService = symbolProcessService;
            _userScenarioHelperService = userScenarioHelperService;
            _reachabilityService = reachabilityService;
            _messenger = messenger;
            _exceptionReportingService = exceptionReportingService;
        }

        #endregion ctors

        #region Life Cycle Methods

        public override async void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();

            // Subscribed on each appearance and removed in OnViewModelWillDisappear, which keeps a
            // single subscription while the view is visible. The list load runs without awaiting
            // and reports its own exceptions.
            _reachabilityService.InternetConnectionAvailabilityChanged += OnConnectionChangeListener;

            UpdateViewItems();
        }

        public override void OnViewModelWillDisappear()
        {
            _reachabilityService.InternetConnectionAvailabilityChanged -= OnConnectionChangeListener;

            base.OnViewModelWillDisappear();
        }

        #endregion Life Cycle Methods

        #region Properties

        public IList<ProductGroupViewItem> ProductGroups
        {
            get { return _productGroupViewItems; }
            private set
            {
                _productGroupViewItems = value;

                RaisePropertyChanged(nameof(ProductGroups));
            }
        }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Clears the list and marks the view empty before loading, so old groups are not shown
        /// during a reload. A null or empty result leaves NoContent. An exception is reported,
        /// ends the loading state and also leaves NoContent, because HasContent is set only after
        /// the new list is assigned.
        /// </summary>
        private async Task UpdateViewItems()
        {
            ProductGroups = new List<ProductGroupViewItem>();
            ContentState = ContentState.NoContent;

            try
            {
                IsLoading = true;
                var productGroups = await _productGroupsProcessService.GetAllProductGroups();
                IsLoading = false;

                if (productGroups == null || productGroups.Count == 0)
                {
                    ContentState = ContentState.NoContent;
                    return;
                }

                var sortedProductGroups = productGroups.OrderBy(m => m.Name);

                // Read once for the whole loop. An item is marked selected only when its Id equals
                // this value exactly, using an ordinal, case-sensitive comparison.
                var currentProductGroupId = _userPreferencesService.SelectedProductGroupId;
                var productGroupViewItems = new List<ProductGroupViewItem>();
                foreach (var productGroup in sortedProductGroups)
                {
                    var isSelected = string.Equals(productGroup.Id, currentProductGroupId);

                    // Every item gets the same selection command instance together with its
                    // initial selected state.
                    productGroupViewItems.Add(new ProductGroupViewItem(productGroup, isSelected, ItemSelectionChangedCommand));
                }

                ProductGroups = productGroupViewItems;

                ContentState = ContentState.HasContent;
            }
            catch (Exception ex)
            {
                IsLoading = false;
                _exceptionReportingService.ReportException(ex);
            }
        }

        #endregion Private Methods

        #region Commands

        public IMvxCommand CloseCommand
        {
            get { return new MvxCommand(() => { CloseView(); }); }
        }

        /// <summary>
        /// On Android this shows RootViewModel instead of closing this view model; on other
        /// platforms it closes. The device info service is resolved from the IoC container at call
        /// time rather than injected.
        /// </summary>
        private void CloseView()
        {
            var deviceInfoService = Mvx.Resolve<INMDeviceInfoService>();
            if (deviceInfoService.Platform == NMPlatform.Android)
            {
                ShowViewModel<RootViewModel>();
                return;
            }

            Close(this);
        }

        public IMvxCommand ItemSelectionChangedCommand
        {
            get
            {
                // Picking the group that is already stored in preferences skips the update and
                // goes straight to the scanner. For example, with "A" stored, tapping "A" only
                // opens the scanner. Tapping "B" publishes the message, stores "B", deselects "A",
                // refreshes symbols while IsLoading is shown, and then opens the scanner.
                return new MvxAsyncCommand<ProductGroupViewItem>(async (selectedProductGroupViewItem) =>
                {
                    if (!selectedProductGroupViewItem.Id.Equals(_userPreferencesService.SelectedProductGroupId))
                    {
                        UpdateSelectedProductGroup(selectedProductGroupViewItem);
                        DeselectAllOtherProductGroups(selectedProductGroupViewItem);
                        IsLoading = true;
                        await PrepareDataForNewlySelectedProductGroup(selectedProductGroupViewItem);
                        IsLoading = false;
                    }

                    await _userScenarioHelperService.ShowSymbolScanner();
                });
            }
        }

        private void UpdateSelectedProductGroup(ProductGroupViewItem selectedProductGroupViewItem)
        {
            _messenger.Publish(new ProductGroupSelectedMessage(this, selectedProductGroupViewItem.Id));
            _userPreferencesService.SelectedProductGroupId = selectedProductGroupViewItem.Id;
        }

        /// <summary>
        /// Changes only items that are selected and carry a different Id; the newly chosen item is
        /// left as it is.
        /// </summary>
        private void DeselectAllOtherProductGroups(ProductGroupViewItem selectedProductGroupViewItem)
        {
            foreach (var productGroupViewItem in ProductGroups)
            {
                if (productGroupViewItem.IsSelected && !string.Equals(productGroupViewItem.Id, selectedProductGroupViewItem.Id))
                {
                    productGroupViewItem.SetIsSelectedOmittingCommandExecution(false);
                }
            }
        }

        /// <summary>
        /// A failed symbol update is logged as a tagged warning with the group Id and then
        /// swallowed, so the scanner still opens afterwards.
        /// </summary>
        private async Task PrepareDataForNewlySelectedProductGroup(ProductGroupViewItem selectedProductGroupViewItem)
        {
            try
            {
                await _symbolProcessService.UpdateSymbols();
            }
            catch (System.Exception ex)
            {
                Mvx.TaggedWarning(MvxTraceTag, "Failed to update symbols after selection of product group with ID '{0}': {1}", selectedProductGroupViewItem.Id, ex);
            }
        }

        private async void OnConnectionChangeListener(object sender, bool reachable)
        {
            if(!reachable)
            {
                Close(this);
            }

            await System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// Bound loading flag, set around the product group fetch and around the symbol update.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
                RaisePropertyChanged(() => IsLoading);
            }
        }

        #endregion Commands
    }
}
