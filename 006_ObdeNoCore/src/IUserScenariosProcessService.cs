/*
 * Provides a machine's user scenarios asynchronously or the held list synchronously, the
 * activities of one scenario, and a path for a downloaded tracking file.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ObdeNo.Core.Classes.Services.Backend;

namespace ObdeNo.Core
{
    public interface IUserScenariosProcessService
    {
        Task<IList<UserScenario>> GetAllUserScenariosAsync(string machineLiUID);
        IList<UserScenario> GetAllUserScenarios();
        Task<IList<UserScenarioActivity>> GetUserScenarioActivitiesAsync(string machineLiUID, string userScenarioIri);
        /// <summary>
        /// Downloads the tracking file at trackingFileUrl and returns a path as a string;
        /// pathPrefix is supplied by the caller.
        /// </summary>
        Task<string> GetTrackingFilePathAfterDownloading(string trackingFileUrl, string pathPrefix);
    }
}
