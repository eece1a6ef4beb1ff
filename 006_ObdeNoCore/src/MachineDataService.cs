/*
 * Loads and stores the machine list as a single JSON file through the injected file service. That
 * service's null-on-failure read and logged-only write failures pass straight through to callers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public class MachineDataService : IMachineDataService
    {
        /// <summary>
        /// Every read and write uses this one file name, so a save replaces the whole stored list.
        /// </summary>
        private const string _machinesDataFileName = "machines.json";

        private readonly IFileService _fileService;

        public MachineDataService(IFileService fileService)
        {
            _fileService = fileService;
        }

        public async Task<IList<Machine>> ReadMachines()
        {
            // ConfigureAwait(false) lets this continuation run off the captured context; callers
            // still resume on their own context after their own await.
            return await _fileService.ReadList<Machine>(_machinesDataFileName).ConfigureAwait(false);
        }

        public async Task SaveMachines(IList<Machine> machines)
        {
            await _fileService.SaveList<Machine>(machines, _machinesDataFileName).ConfigureAwait(false);
        }
    }
}
