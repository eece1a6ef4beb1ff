/*
 * Backs an imprint and legal-information screen that shows server-supplied texts where available
 * and localized resource strings otherwise. Each time the view is about to appear, a default
 * AppInfo is published first and then replaced by the one fetched from the app-info service.
 * Setting AppInfo raises change notifications for every property, so all bound texts are re-read
 * from the current AppInfo. The data-protection and terms-of-use texts are looked up by a fixed
 * text id and the current language code. They stay empty until an AppInfo is present.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.App;
using QuasaDex.Resources.Core;
using QuasaDex.Resources.Core.I18n;

namespace ObdeNo.Core
{
    public class InfoViewModel : CyleDorViewModel
    {
        private const string DATA_PROTECTION_GUIDELINES_ID = "d677f5d3-590a-44e6-b6aa-5a32b033e099";
        private const string TERMS_OF_USE_ID = "4c590fca-7e6f-4a59-91f2-94cd653d94f0";

        private readonly INMAppInfoService _appInfoService;
        private readonly IAppInfoProcessService _externalAppInfoService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly INMLocaleService _localeService;
        private AppInfo _externalAppInfo;

        public InfoViewModel(INMAppInfoService appInfoService, IAppInfoProcessService externalAppInfoService, IExceptionReportingService exceptionReportingService, INMLocaleService localeService)
        {
            _appInfoService = appInfoService;
            _externalAppInfoService = externalAppInfoService;
            _exceptionReportingService = exceptionReportingService;
            _localeService = localeService;
        }

        /// <summary>
        /// The load is awaited before the base call, so the base appearance handling runs only
        /// after the fetch has finished or failed.
        /// </summary>
        public override async void OnViewModelWillAppear()
        {
            await LoadExternalAppInfo();
            base.OnViewModelWillAppear();
        }

        /// <summary>
        /// Content is marked available before any request, so the screen never shows an empty
        /// state. The default AppInfo stays in place if the fetch throws AppInfoProcessException,
        /// which is reported. Other exception types are not caught in this method.
        /// </summary>
        private async Task LoadExternalAppInfo()
        {
            ContentState = ContentState.HasContent;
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

        /// <summary>
        /// Every text property below derives from this value, so the setter raises change
        /// notifications for all properties instead of listing each one.
        /// </summary>
        public AppInfo AppInfo
        {
            get => _externalAppInfo;
            private set
            {
                _externalAppInfo = value;
                RaiseAllPropertiesChanged();
            }
        }

        public string ImprintTitle => NMResources.GetString("info_imprint_title_text");
        public string ImprintSubTitle => NMResources.GetString("info_imprint_subtitle_text");
        public string AnschriftTitle => NMResources.GetString("info_anschrift_title_text");
        /// <summary>
        /// Each property with a null check uses the local resource string while no AppInfo is set,
        /// and the server value once one is.
        /// </summary>
        public string AnschriftSubTitle => _externalAppInfo == null ? NMResources.GetString("info_anschrift_detail_text") : _externalAppInfo.App.ResponsibilityInformation;
        public string TelephoneTitle => NMResources.GetString("info_tel_title");
        public string TelephoneNumber => _externalAppInfo == null ? NMResources.GetString("info_tel_number") : _externalAppInfo.App.Phone;
        public string FaxTitle => NMResources.GetString("info_fax_title");
        public string EmailAddressTitle => NMResources.GetString("info_email_address_title");
        public string EmailAddress => _externalAppInfo == null ? NMResources.GetString("info_email_address") : _externalAppInfo.App.EMail;
        public string WebpageTitle => NMResources.GetString("info_webpage_title");
        public string BusinessAddressTitle => NMResources.GetString("info_business_title");
        public string BusinessAddress => NMResources.GetString("info_business_address");
        public string IdentTitle => NMResources.GetString("info_ident_title");
        public string IdentNumber => NMResources.GetString("info_ident_number");
        public string RegisterTitle => NMResources.GetString("info_register_title");
        public string RegisterNumber => _externalAppInfo == null ? NMResources.GetString("info_register_number") : _externalAppInfo.App.HrbInformation;
        /// <summary>
        /// Only the product name part changes with AppInfo. For a server name "X" and current
        /// version "2.1", this yields "X Version 2.1".
        /// </summary>
        public string AppVersion => _externalAppInfo == null ? "MyAssistant for Earthmoving Version " + _appInfoService.CurrentVersionString : _externalAppInfo.App.Name + " Version " + _appInfoService.CurrentVersionString;

        /// <summary>
        /// Picks the first text whose Id equals the constant, then the first Title entry whose key
        /// matches the language code ignoring case. For example, code "DE" matches key "de". The
        /// result is null when no text has that id or no entry matches the language, and empty when
        /// no AppInfo is set.
        /// </summary>
        public string DataProtectionGuidelinesTitle => _externalAppInfo == null ? string.Empty : _externalAppInfo.Texts
            .Where(text => DATA_PROTECTION_GUIDELINES_ID.Equals(text.Id))
            .Select(text => text.Title.Where(body => body.Key.ToLowerInvariant().Equals(_localeService.LanguageCode.ToLowerInvariant())).Select(body => body.Value).FirstOrDefault())
            .FirstOrDefault();

        /// <summary>
        /// Same lookup as the title above, but it reads the Body entries of the data-protection
        /// text.
        /// </summary>
        public string DataProtectionGuidelines => _externalAppInfo == null ? string.Empty : _externalAppInfo.Texts
            .Where(text => DATA_PROTECTION_GUIDELINES_ID.Equals(text.Id))
            .Select(text => text.Body.Where(body => body.Key.ToLowerInvariant().Equals(_localeService.LanguageCode.ToLowerInvariant())).Select(body => body.Value).FirstOrDefault())
            .FirstOrDefault();

        /// <summary>
        /// Same lookup pattern, applied to the Title entries of the terms-of-use text.
        /// </summary>
        public string TermsOfUseTitle => _externalAppInfo == null ? string.Empty : _externalAppInfo.Texts
            .Where(text => TERMS_OF_USE_ID.Equals(text.Id))
            .Select(text => text.Title.Where(body => body.Key.ToLowerInvariant().Equals(_localeService.LanguageCode.ToLowerInvariant())).Select(body => body.Value).FirstOrDefault())
            .FirstOrDefault();

        /// <summary>
        /// Same lookup pattern, applied to the Body entries of the terms-of-use text.
        /// </summary>
        public string TermsOfUse => _externalAppInfo == null ? string.Empty : _externalAppInfo.Texts
            .Where(text => TERMS_OF_USE_ID.Equals(text.Id))
            .Select(text => text.Body.Where(body => body.Key.ToLowerInvariant().Equals(_localeService.LanguageCode.ToLowerInvariant())).Select(body => body.Value).FirstOrDefault())
            .FirstOrDefault();
    }
}
