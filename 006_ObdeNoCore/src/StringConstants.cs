/*
 * Holds central string settings: scenario-type IRIs, the deep-link scheme, and the addresses and
 * client credentials for the backend, the identity authority, app info and news.
 */
namespace ObdeNo.Core
{
    /// <summary>
    /// All members are static fields rather than const or readonly, so they can be reassigned at
    /// run time, and every reader sees the new value.
    /// </summary>
    public static class StringConstants
    {
		public static string SymbolsScenarioTypeIri = "http://www.vendor.example/semantic_model#User_Scenario_Type_01_Symbol_Detection";
		public static string VideoListScenarioTypeIri = "http://www.vendor.example/semantic_model#User_Scenario_Type_03_Videolist";
		public static string OperatingManualScenarioTypeIri = "http://www.vendor.example/semantic_model#User_Scenario_Type_04_OperatingManualList";
		public static string ARLocalizationTypeIri = "http://www.vendor.example/semantic_model#User_Scenario_Type_02_AR_Localisation";
		public static string WeblinksScenarioTypeIri = "http://www.vendor.example/semantic_model#User_Scenario_Type_05_Weblinks";
		public static string DamageReportScenarioTypeIri = "http://www.vendor.example/semantic_model#User_Scenario_Type_05_DamageReport";

		public static string InternalDeepLinkUrlScheme = "arsguide";
        /// <summary>
        /// Unlike the full addresses below, this value has a leading dot and no scheme.
        /// </summary>
        public static string WelvaliaURL = ".vendor.example";
        
        public static string WikitudeAPIKey = "YOUR_WIKITUDE_API_KEY";
        public static string BackendBaseURL = "https://dev-arsguide.backend.example/";
        public static string WelvaliaAuthority = "https://logintst.vendor.example";
        public static string WelvaliaClientId = "YOUR_CLIENT_ID";
        public static string WelvaliaClientSecret ="YOUR_CLIENT_SECRET";

        public static string AppInfoUrl = "https://mobile-app-cms.azure-api.net/public/appInfo/YOUR_APP_ID";
        public static string AppNewsBaseUrl = "https://mobile-app-cms.azure-api.net/public/appNews/YOUR_APP_ID";
    }
}
