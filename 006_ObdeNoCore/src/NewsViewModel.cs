/*
 * Shows one page of localized app news at a time and lets the user open a single item from it.
 * Each appearance checks reachability, subscribes to connection changes and loads the page at the
 * current offset. The paging commands move that offset by the page size and reload.
 * UpdateNewsItems fetches news for the locale's language code, orders it by creation time and
 * publishes it through News, whose setter refreshes every binding, including HasNewsInCurrentPage.
 * Losing the connection closes the view, and the handler is removed again when the view
 * disappears.
 */
using MvvmCross.Core.ViewModels;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Network.Core.Reachability;
using QuasaDex.Resources.Core;
using QuasaDex.Resources.Core.I18n;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObdeNo.Core
{
    public class NewsViewModel : CyleDorViewModel
    {
        #region Constants

        /// <summary>
        /// Number of items requested per page, and the step that both paging commands move the
        /// offset by.
        /// </summary>
        private const int PAGE_SIZE = 10;

        #endregion Constants

        #region Fields

        private readonly IAppInfoProcessService _externalAppInfoService;
        private readonly INMLocaleService _localeService;
        private readonly INMAlertService _alertService;
        private readonly IExceptionReportingService _exceptionReportingService;

        private readonly INMReachabilityService _reachabilityService;

        private bool _isLoadingNews;
        private bool _isNewsSelected;
        private NewsViewItem _selectedNews;

        private IList<IViewItem> _newsViewItems;
        private bool _isInternetConnectionAvailable = true;

        /// <summary>
        /// Offset passed to GetAppNews. Starting from 1, NextPageCommand gives 11, 21 and so on.
        /// PreviousPageCommand subtracts 10 but never goes below 0, so from 11 it returns to 1 and
        /// from 1 it goes to 0.
        /// </summary>
        private int _currentOffset = 1;

        #endregion Fields

        #region ctors

        public NewsViewModel(
            IAppInfoProcessService externalAppInfoService,
            INMAlertService alertService,
            IExceptionReportingService exceptionReportingService,
            INMLocaleService localeService,
            INMReachabilityService reachabilityService)
        {
            _externalAppInfoService = externalAppInfoService;
            _alertService = alertService;
            _exceptionReportingService = exceptionReportingService;

            _localeService = localeService;
            _reachabilityService = reachabilityService;

            _newsViewItems = new List<IViewItem>();
        }

        #endregion ctors

        #region Life Cycle Methods

        /// <summary>
        /// This is async void because the base hook returns nothing. The handler is subscribed
        /// before the connectivity check is awaited, so a disappearance meanwhile removes it; the
        /// page loads after the check. UpdateNewsItems is started without awaiting and catches its
        /// own exceptions.
        /// </summary>
        public override async void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();

            _reachabilityService.InternetConnectionAvailabilityChanged += OnConnectionChangeListener;
            _isInternetConnectionAvailable = await _reachabilityService.IsInternetConnectionAvailableAsync();

            UpdateNewsItems();
        }

        public override void OnViewModelWillDisappear()
        {
            // Removes the handler added on appear, so repeated appearances keep only one
            // subscription attached.
            _reachabilityService.InternetConnectionAvailabilityChanged -= OnConnectionChangeListener;

            base.OnViewModelWillDisappear();
        }

        #endregion Life Cycle Methods

        #region Properties

        public string Title => NMResources.GetString("news_list_view_title");

        public string CloseButtonTitle => NMResources.GetString("CommonClose");

        public override string NoContentTitle => NMResources.GetString("NewsViewNoContentTitle");

        public IList<IViewItem> News
        {
            get { return _newsViewItems; }
            private set
            {
                _newsViewItems = value;

                // Raises change for every property, not just News, so HasNewsInCurrentPage and the
                // other content-dependent bindings refresh as well.
                RaiseAllPropertiesChanged();
            }
        }

        public bool HasNewsInCurrentPage
        {
            get
            {
                if (_newsViewItems == null)
                {
                    return false;
                }

                return _newsViewItems.Count > 0;
            }
        }

        public bool IsLoadingNews
        {
            get { return _isLoadingNews; }
            set
            {
                _isLoadingNews = value;

                RaisePropertyChanged(nameof(IsLoadingNews));
            }
        }

        public bool IsNewsSelected
        {
            get { return _isNewsSelected; }
            set
            {
                _isNewsSelected = value;

                RaisePropertyChanged(nameof(IsNewsSelected));
            }
        }

        public NewsViewItem SelectedNews
        {
            get { return _selectedNews; }
            set
            {
                _selectedNews = value;

                RaisePropertyChanged(nameof(SelectedNews));
            }
        }

        #endregion Properties

        #region Commands

        public IMvxCommand ItemClickCommand
        {
            get
            {
                // Each read of the property builds a new command. It opens the tapped item by
                // flagging a selection and storing the item, and CloseNewsCommand reverses both
                // steps.
                return new MvxCommand<NewsViewItem>(item =>
                {
                    IsNewsSelected = true;
                    SelectedNews = item;
                });
            }
        }

        public IMvxCommand CloseNewsCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    IsNewsSelected = false;
                    SelectedNews = null;
                });
            }
        }

        public IMvxCommand CloseCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Close(this);
                });
            }
        }

        public IMvxCommand NextPageCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    _currentOffset += PAGE_SIZE;
                    UpdateNewsItems();
                });
            }
        }

        public IMvxCommand PreviousPageCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    _currentOffset = Math.Max(0, _currentOffset - PAGE_SIZE);
                    UpdateNewsItems();
                });
            }
        }

        #endregion Commands

        #region Private methods

        /// <summary>
        /// Resets the list through News, so the bindings drop the previous page, marks the view
        /// empty and loading, then fetches the page at _currentOffset. A null, missing or empty
        /// response leaves NoContent. An exception is reported and also leaves NoContent, because
        /// HasContent is set only after News is assigned. The finally block clears IsLoadingNews on
        /// every path, including the early return.
        /// </summary>
        private async System.Threading.Tasks.Task UpdateNewsItems()
        {
            News = new List<IViewItem>();
            ContentState = ContentState.NoContent;
            IsLoadingNews = true;

            try
            {
                var news = await _externalAppInfoService.GetAppNews(_localeService.LanguageCode, _currentOffset, PAGE_SIZE);

                if (news == null || news.Response == null || news.Response.Count == 0)
                {
                    ContentState = ContentState.NoContent;
                    return;
                }

                // Items are shown oldest first by CreatedOn, whatever order the service returns
                // them in.
                var sortedNews = news.Response.OrderBy(n => n.CreatedOn);

                var viewItems = new List<IViewItem>();
                foreach (var item in sortedNews)
                {
                    viewItems.Add(new NewsViewItem(item));
                }

                News = viewItems;

                ContentState = ContentState.HasContent;
            }
            catch (Exception ex)
            {
                _exceptionReportingService.ReportException(ex);
            }
            finally
            {
                IsLoadingNews = false;
            }
        }

        /// <summary>
        /// Closes the news view as soon as the connection drops. Regaining the connection only
        /// updates the stored flag.
        /// </summary>
        private async void OnConnectionChangeListener(object sender, bool reachable)
        {
            _isInternetConnectionAvailable = reachable;
            if (!reachable)
            {
                Close(this);
            }

            await System.Threading.Tasks.Task.CompletedTask;
        }

        #endregion
    }
}
