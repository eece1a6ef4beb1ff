/*
 * Builds every backend address the app calls by appending fixed service paths to BaseUrl, with no
 * separator added between them. Addresses for localized content add lang= with the language code
 * from the locale service, which is read fresh on each call. The symbols address takes optional
 * machine and product-group filters, both URL-escaped. Other ids are inserted as given, except in
 * the damage-report save address.
 */
using System;
using QuasaDex.Resources.Core.I18n;

namespace ObdeNo.Core
{
    public class BackendUrlProviderService : IBackendUrlProviderService
    {
        private readonly INMLocaleService _nmLocaleService;

        public BackendUrlProviderService(INMLocaleService nmLocaleService)
        {
            _nmLocaleService = nmLocaleService;
        }

        /// <summary>
        /// Every address built here starts with this value, so changing it moves all service paths
        /// together.
        /// </summary>
        public string BaseUrl
        {
            get
            {
                return StringConstants.BackendBaseURL;
            }
        }

        public string SymbolsInfoBaseUrl
        {
            get
            {
                return BaseUrl + "LivingSemanticPlatform/services/arsguide/app/bal";
            }
        }

        public string TriggerLiUidBaseUrl
        {
            get
            {
                return BaseUrl + "LivingSemanticPlatform/services/arsguide/app";
            }
        }

        public string UserMachinesUrl {
			get
			{
				return BaseUrl + "LivingSemanticPlatform/services/arsguide/machines";
			}
		}

        public string ProductGroupsUrl
        {
            get
            {
                // Example: with language code de, the address ends in productGroups?lang=de.
                return BaseUrl + $"LivingSemanticPlatform/services/arsguide/productGroups?lang={GetPreferredLanguage()}";
            }
        }

        public string DamageReportUrl
		{
			get
			{
                return BaseUrl + "LivingSemanticPlatform/services/arsguide/damageReports";
			}
		}

        public string GetUserScenariosUrl(string machineLiUid)
        {
            // A null, empty or whitespace id drops the id parameter. Example: id M1 and language
            // en give user_scenarios?id=M1&lang=en.
            if (!string.IsNullOrWhiteSpace(machineLiUid))
            {
                return BaseUrl + $"LivingSemanticPlatform/services/arsguide/user_scenarios?id={machineLiUid}&lang={GetPreferredLanguage()}";
            }
            return BaseUrl + $"LivingSemanticPlatform/services/arsguide/user_scenarios?lang={GetPreferredLanguage()}";
        }

        public string GetUserScenarioActivitiesUrl(string id, string iri)
        {
            // The iri goes into the middle of the path and id into the last segment, both inserted
            // as given without escaping.
            return BaseUrl + $"LivingSemanticPlatform/services/arsguide/user_scenarios/{iri}/activities/{id}?lang={GetPreferredLanguage()}";
        }

		/// <summary>
		/// Returns whatever the locale service currently reports, so a language change applies to
		/// the next address built.
		/// </summary>
		public string GetPreferredLanguage()
		{
            return _nmLocaleService.LanguageCode;
		}

        public string GetSymbolsUrl()
        {
            return GetSymbolsUrl(null, null);
        }

        public string GetSymbolsUrlForMachine(string machineId)
        {
            return GetSymbolsUrl(machineId, null);
        }

        public string GetSymbolsUrlForProductGroup(string productGroupId)
        {
            return GetSymbolsUrl(null, productGroupId);
        }

        /// <summary>
        /// Each filter is added only when non-blank. Example: machine "A 1", no product group and
        /// language en give symbols?lang=en&amp;liUID=A%201.
        /// </summary>
        private string GetSymbolsUrl(string machineId, string productGroupId)
        {
            return BaseUrl + $"LivingSemanticPlatform/services/arsguide/app/symbols?lang={GetPreferredLanguage()}" +
                (string.IsNullOrWhiteSpace(machineId) ? "" : $"&liUID={Uri.EscapeDataString(machineId)}") +
                (string.IsNullOrWhiteSpace(productGroupId) ? "" : $"&productGroupId={Uri.EscapeDataString(productGroupId)}");
        }

        public string GetAppInfoUrl
        {
            get
            {
                return StringConstants.AppInfoUrl;
            }
        }

        public string GetAppNewsBaseUrl
        {
            get
            {
                return StringConstants.AppNewsBaseUrl;
            }
        }

        public string GetSaveDamageReportUrl(string machineLiUid)
        {
            // This check uses IsNullOrEmpty, so a whitespace-only id is still appended, escaped as
            // %20. Example: M1 gives damageReports/M1.
            if (!string.IsNullOrEmpty(machineLiUid))
            {
                return DamageReportUrl +  $"/{Uri.EscapeDataString(machineLiUid)}";
            }
            return DamageReportUrl;
        }
    }
}
