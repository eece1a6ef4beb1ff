/*
 * Triggers a machine identifier after that machine has been selected.
 */
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface ITriggerProcessService
    {
        Task TriggerMachineLiUidAfterSelectingMachine(string machineLiUID);
    }
}
