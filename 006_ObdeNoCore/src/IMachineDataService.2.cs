/*
 * Persists the machine list and reads it back, both asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IMachineDataService
    {
        Task SaveMachines(IList<Machine> machines);
        Task<IList<Machine>> ReadMachines();
    }
}
