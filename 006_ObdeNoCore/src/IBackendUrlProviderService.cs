/*
 * Contract for building backend addresses; the implementation appends service paths to BaseUrl and
 * adds the current language where content is localized.
 */
namespace ObdeNo.Core
{
    public interface IBackendUrlProviderService
    {
        string BaseUrl { get; }
        string SymbolsInfoBaseUrl { get; }
        string TriggerLiUidBaseUrl { get; }
        string UserMachinesUrl { get; }
        string ProductGroupsUrl { get; }
        string DamageReportUrl { get; }
        string GetUserScenariosUrl(string machineLiuid);
        string GetUserScenarioActivitiesUrl(string id, string iri);
        string GetPreferredLanguage();
        string GetSymbolsUrl();
        /// <summary>
        /// The machine and product-group variants each narrow the symbols query by one filter.
        /// </summary>
        string GetSymbolsUrlForMachine(string machineId);
        string GetSymbolsUrlForProductGroup(string productGroupId);
        string GetAppInfoUrl { get; }
        string GetAppNewsBaseUrl { get; }
        string GetSaveDamageReportUrl(string machineLiuid);
    }
}
