/*
 * Shows the privacy guidelines from the app info in the device's language. A default app info is
 * set at once and then replaced by the fetched one, and each assignment refreshes every binding,
 * including the derived guideline text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuasaDex.Resources.Core.I18n;

namespace ObdeNo.Core
{
    public class DataProtectionViewModel : CyleDorViewModel
    {
        private const string DATA_PROTECTION_GUIDELINES_ID = "d677f5d3-590a-44e6-b6aa-5a32b033e099";

        private readonly IAppInfoProcessService _externalAppInfoService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly INMLocaleService _localeService;
        private AppInfo _externalAppInfo;

        public DataProtectionViewModel(
            IAppInfoProcessService externalAppInfoService, 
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

        private async Task LoadExternalAppInfo()
        {
            ContentState = ContentState.HasContent;
            // The default is set first so the screen has text if the fetch fails. A failure is
            // reported and the default stays.
            AppInfo = _externalAppInfoService.GetDefaultAppInfo();

            try
            {
                AppInfo = await _externalAppInfoService.GetAppInfo();
            }
            catch (AppInfoProcessException e)
            {
                _exceptionReportingService.ReportException(e);
            }
        }

        public AppInfo AppInfo
        {
            get => _externalAppInfo;
            private set
            {
                _externalAppInfo = value;
                // All properties are raised so that the computed `DataProtectionGuidelines`
                // refreshes too.
                RaiseAllPropertiesChanged();
            }
        }

        public string DataProtectionGuidelines
        {
            // Takes the first text with the guidelines id, then the first body whose key matches
            // the language code case-insensitively (for example, "DE" matches key "de"). A missing
            // text or language gives null; only a null `AppInfo` gives an empty string.
            get => AppInfo == null ? string.Empty : AppInfo.Texts
                .Where(text => DATA_PROTECTION_GUIDELINES_ID.Equals(text.Id))
                .Select(text => text.Body
                               .Where(body => body.Key.ToLowerInvariant()
                               .Equals(_localeService.LanguageCode.ToLowerInvariant()))
                               .Select(body => body.Value).FirstOrDefault()).FirstOrDefault();
        }
    }
}
