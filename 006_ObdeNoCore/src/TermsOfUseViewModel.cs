/*
 * Shows the terms of use text in the app's current language. On each appearance it first shows the
 * default app info and then replaces it with the fetched one. Setting AppInfo refreshes every
 * binding, which recomputes TermsOfUse.
 */
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Platform;
using QuasaDex.Resources.Core.I18n;

namespace ObdeNo.Core
{
    public class TermsOfUseViewModel : CyleDorViewModel
    {
        private const string TERMS_OF_USE_ID = "4c590fca-7e6f-4a59-91f2-94cd653d94f0";

        private readonly IAppInfoProcessService _externalAppInfoService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly INMLocaleService _localeService;

        private AppInfo _externalAppInfo;

        public TermsOfUseViewModel(IAppInfoProcessService externalAppInfoService,
            IExceptionReportingService exceptionReportingService,
            INMLocaleService localeService)
        {
            _externalAppInfoService = externalAppInfoService;
            _exceptionReportingService = exceptionReportingService;
            _localeService = localeService;
        }

        public override async void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();

            await LoadExternalAppInfo();
        }

        /// <summary>
        /// The default is assigned before the request, so the view has content even if the fetch
        /// fails. An AppInfoProcessException is reported and the default stays in place; other
        /// exception types are not caught here.
        /// </summary>
        private async Task LoadExternalAppInfo()
        {
            ContentState = ContentState.HasContent;
            AppInfo = _externalAppInfoService.GetDefaultAppInfo();

            try
            {
                AppInfo = await _externalAppInfoService.GetAppInfo();
            }
            catch (AppInfoProcessException ex)
            {
                _exceptionReportingService.ReportException(ex);
            }
        }

        public AppInfo AppInfo
        {
            get { return _externalAppInfo; }
            private set
            {
                _externalAppInfo = value;

                RaiseAllPropertiesChanged();
            }
        }

        /// <summary>
        /// Picks the text whose Id equals TERMS_OF_USE_ID, then that text's body entry whose key
        /// matches the language code regardless of case, for example key "EN" for code "en".
        /// Returns empty when AppInfo is null, and null when the text or that language's entry is
        /// missing.
        /// </summary>
        public string TermsOfUse
        {
            get
            {
                if(AppInfo == null)
                {
                    return string.Empty;
                }

                return AppInfo.Texts
                .Where(text => TERMS_OF_USE_ID.Equals(text.Id))
                .Select(text => text.Body
                .Where(body => body.Key.ToLowerInvariant().Equals(_localeService.LanguageCode.ToLowerInvariant()))
                .Select(body => body.Value)
                .FirstOrDefault())
                .FirstOrDefault();
            }
        }
    }
}
