/*
 * Loads and saves the whole stored machine list, one call each.
 * Persists the machine list and reads it back, both asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IMachineDataService
    {
        Task<IList<Machine>> ReadMachines();
        Task SaveMachines(IList<Machine> machines);
    }
}
