/*
 * Fetches a machine's user scenarios, the activities of one scenario identified by its iri, and a
 * tracking file from a URL.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IUserScenariosBackendService
    {
        Task<IList<UserScenario>> GetAllUserScenariosAsync(string machineLiUID);
        Task<IList<UserScenarioActivity>> GetUserScenarioActivitiesAsync(string machineLiUID, string userScenarioIri);
        Task<TrackingFile> GetTrackingFile(string url);
    }
}
