/*
 * Contract for building backend addresses; the implementation appends service paths to BaseUrl and
 * adds the current language where content is localized.
 * Supplies backend addresses: fixed endpoints as read-only properties, and URLs built by methods
 * from a machine, product group, scenario or damage report identifier. GetSymbolsUrl takes no
 * argument, while its two siblings narrow it to one machine or product group.
 */
using ObdeNo.Core;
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
        string GetUserScenariosUrl(string machineLiUid);
        string GetUserScenarioActivitiesUrl(string id, string iri);
        string GetPreferredLanguage();
        string GetSymbolsUrl();
        /// <summary>
        /// The machine and product-group variants each narrow the symbols query by one filter.
        /// </summary>
        string GetSymbolsUrlForMachine(string machineId);
        string GetSymbolsUrlForProductGroup(string productGroupId);
        /// <summary>
        /// Despite the Get prefix, these two are properties, not methods.
        /// </summary>
        string GetAppInfoUrl { get; }
        string GetAppNewsBaseUrl { get; }
        string GetSaveDamageReportUrl(string machineLiUid);
    }
}
