/*
 * Lists the links of a web-links, video-list or operating-manual scenario: the links of all its
 * activities for the selected machine. Choosing a link opens an internal deep link through the
 * link handler and any other address in the info web view, like the links of the AR scenario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Core.ViewModels;

namespace ObdeNo.Core
{
    /// <summary>
    /// Loads the links once in Start and reports progress through the inherited ContentState:
    /// Loading while fetching, then HasContent or NoContent, and NoContent after a failure.
    /// </summary>
    public class WebLinksViewModel : CyleDorViewModel
    {
        private readonly IUserScenariosProcessService _userScenariosProcessService;
        private readonly IMachinesProcessService _machinesProcessService;
        /// <summary>
        /// Only OpenInternalLink is called on this service, and only for URLs that
        /// IsInternalDeepLinkUrl accepts.
        /// </summary>
        private readonly IUserScenarioHelperService _internalLinkHandlerService;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IExceptionReportingService _exceptionReportingService;

        private string _scenarioIri;
        /// <summary>
        /// Written only through the WebLinks setter, so every new list raises a change
        /// notification; it stays null until a load succeeds.
        /// </summary>
        private IList<WebLinkViewItem> _webLinks;

        public WebLinksViewModel(IUserScenariosProcessService userScenariosProcessService, IMachinesProcessService machinesProcessService,
            IUserScenarioHelperService internalLinkHandlerService, IAuthorizationProcessService authorizationProcessService,
            IExceptionReportingService exceptionReportingService)
        {
            _userScenariosProcessService = userScenariosProcessService;
            _machinesProcessService = machinesProcessService;
            _internalLinkHandlerService = internalLinkHandlerService;
            _authorizationProcessService = authorizationProcessService;
            _exceptionReportingService = exceptionReportingService;
        }

        public string Title { get; private set; }

        public IList<WebLinkViewItem> WebLinks
        {
            get { return _webLinks; }
            private set
            {
                _webLinks = value;
                RaisePropertyChanged(() => WebLinks);
            }
        }

        /// <summary>
        /// Must run before Start, because Start reads _scenarioIri; Title raises no change
        /// notification.
        /// </summary>
        public void Init(Input input)
        {
            Title = input.Title;
            _scenarioIri = input.UserScenarioIri;
        }

        public override async void Start()
        {
            base.Start();
            ContentState = ContentState.Loading;
            try
            {
                // The machine id is read at this moment, so the links belong to whichever machine
                // is selected when the screen starts.
                var activities = await _userScenariosProcessService.GetUserScenarioActivitiesAsync(_machinesProcessService.GetSelectedMachineId(), _scenarioIri);
                // Activities with null Links are skipped and the rest are flattened in order: for
                // activities holding 2, null and 1 links the list gets 3 items, each wired to
                // OpenLinkCommand.
                WebLinks = activities.Where(activity => activity.Links != null).SelectMany(activity => activity.Links)
                    .Select(link => new WebLinkViewItem { Title = link.Title, Url = link.Url, Command = OpenLinkCommand }).ToList();
                // An empty result, including a scenario with no activities, shows NoContent rather
                // than an empty list.
                ContentState = WebLinks.Count > 0 ? ContentState.HasContent : ContentState.NoContent;
            }
            catch (Exception ex)
            {
                // WebLinks is not touched here, so it keeps any earlier list, or null on a first
                // load.
                ContentState = ContentState.NoContent;
                _exceptionReportingService.ReportException(ex, true);
            }
        }

        /// <summary>
        /// Expression-bodied, so each read builds a new command; every WebLinkViewItem created in
        /// Start holds its own instance.
        /// </summary>
        public IMvxCommand OpenLinkCommand => new MvxAsyncCommand<WebLinkViewItem>(async (webLinkViewItem) =>
        {
            if (webLinkViewItem.Url.IsInternalDeepLinkUrl())
            {
                await _internalLinkHandlerService.OpenInternalLink(webLinkViewItem.Url);
            }
            else
            {
                // Any other URL opens in ArScannerIconInfoViewModel, together with the link title
                // and the authorization header that GetAuthorizationHeader derives for that URL.
                var authHeader = webLinkViewItem.Url.GetAuthorizationHeader(_authorizationProcessService);
                ShowViewModel<ArScannerIconInfoViewModel>(new ArScannerIconInfoViewModel.Input(webLinkViewItem.Url, authHeader, webLinkViewItem.Title));
            }
        });

        /// <summary>
        /// Navigation parameters for Init; the parameterless constructor allows creation without
        /// arguments and leaves both values null.
        /// </summary>
        public class Input
        {
            public string Title { get; private set; }
            public string UserScenarioIri { get; private set; }

            public Input()
            {
            }

            public Input(string title, string userScenarioIri)
            {
                Title = title;
                UserScenarioIri = userScenarioIri;
            }
        }
    }
}
