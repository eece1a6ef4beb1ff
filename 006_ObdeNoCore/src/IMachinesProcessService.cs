/*
 * Refreshes the machine list, returns all machines asynchronously or one by id synchronously, and
 * tracks the selected machine as an object or id, resettable through ResetMachineSelection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IMachinesProcessService
    {
        Task UpdateMachines();
        Task<IList<Machine>> GetAllMachines();
        Machine GetMachineById(string id);
        Machine GetSelectedMachine();
        string GetSelectedMachineId();
        void ResetMachineSelection();
    }
}
