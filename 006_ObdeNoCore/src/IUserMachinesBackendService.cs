/*
 * Fetches all of the user's machines from the backend asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IUserMachinesBackendService
    {
        Task<IList<Machine>> GetAllUserMachines();
    }
}
