/*
 * Sends a trigger for a machine identifier, returning a boolean outcome.
 */
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface ITriggerBackendService
    {
        Task<bool> SendTriggerForLiUid(string machineLiUid);
    }
}
