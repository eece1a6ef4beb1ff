/*
 * Holds the user's machine list in memory and refreshes it from the backend when authorized,
 * mirroring it to local storage through the machine data service. UpdateMachines is the refresh
 * path. It replaces _machines, adjusts the selected machine id kept in user preferences, and ends
 * by publishing MachineListUpdatedMessage on each path that returns normally. GetAllMachines loads
 * the list lazily from local storage, while the lookup methods read _machines directly and so
 * depend on a prior update or load.
 */
using MvvmCross;
using MvvmCross.Plugins.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementing class of <see cref="IMachinesProcessService"/>.
    /// </summary>
    public class MachinesProcessService : IMachinesProcessService
    {
        private readonly IMachineDataService _machinesDataService;
        private readonly IUserPreferencesService _userPreferencesService;
        private readonly IEnsureAuthorizationService _ensureAuthorizationService;
        private readonly IUserMachinesBackendService _userMachinesBackendService;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IMvxMessenger _messenger;

        /// <summary>
        /// In-memory cache: null means not loaded yet, an empty list means cleared; GetMachineById
        /// dereferences it and throws NullReferenceException while it is null.
        /// </summary>
        private IList<Machine> _machines;

        public MachinesProcessService(IMachineDataService machinesDataService,
                IUserPreferencesService userPreferencesService, IEnsureAuthorizationService ensureAuthorizationService,
                IUserMachinesBackendService userMachinesBackendService, IAuthorizationProcessService authorizationProcessService,
                IMvxMessenger messenger)
        {
            _machinesDataService = machinesDataService;
            _userPreferencesService = userPreferencesService;
            _ensureAuthorizationService = ensureAuthorizationService;
            _userMachinesBackendService = userMachinesBackendService;
            _authorizationProcessService = authorizationProcessService;
            _messenger = messenger;
        }

        /// <inheritdoc/>
        public async Task UpdateMachines()
        {
            if (_authorizationProcessService.IsAuthorized) {
                try
                {
                    // ConfigureAwait(false) lets the rest of the method, including the final
                    // publish, continue on a thread-pool thread.
                    var machines = await LoadAllUserMachinesFromBackend().ConfigureAwait(false);

                    if (machines != null) {
                        // Saved locally before becoming current, so a later failed refresh can
                        // fall back to this list.
                        await _machinesDataService.SaveMachines(machines);

                        _machines = machines;

                        // Abandon selected machine if it's not in the machines list any more
                        var selectedMachine = GetSelectedMachine();

                        if (selectedMachine != null) {
                            var updatedSelectedMachine = GetMachineById(selectedMachine.LiUID);
                            if (updatedSelectedMachine == null) {
                                // Abandon the previous selected machine, since it is no longer in the machine list
                                ClearSelectedMachine();
                            }
                        }
                        else
                        {
                            // A stored selection that is not in the new list is abandoned as well.
                            ClearSelectedMachine();
                            // If multiple machines exist, automatically select the first if no machine has been selected, yet
                            if (_machines.Count > 1) {
                                // With more than one machine and no selection the first becomes
                                // selected, e.g. of three machines the one at index 0; a single
                                // machine is not selected automatically.
                                _userPreferencesService.SelectedMachineId = _machines[0].LiUID;
                            }
                        }
                    }
                    else {
                        // A null backend result empties the list and clears the selection.
                        ClearAllMachines();
                    }
                }
                catch(UserMachinesProcessException)
                {
                    // In case the list of machines could not be updated due to errors,
                    // but the user is logged in, proceed after loading the machine
                    // data *locally* that has been retrieved before.
                    _machines = await _machinesDataService.ReadMachines();
                }
            }
            else {
                // When the authorization is gone, machine information and current selection should be cleared:
                ClearAllMachines();
            }

            // Notify subscribers:
            _messenger.Publish(new MachineListUpdatedMessage(this));
        }

        /// <inheritdoc/>
        public async Task<IList<Machine>> GetAllMachines()
        {
            // Check, if a list of machines that is buffered in memory is available:
            if (_machines == null) {
                // Load machines from local storage
                _machines = await _machinesDataService.ReadMachines();
            }
            return _machines;
        }

        private void ClearAllMachines()
        {
            // An empty list rather than null keeps GetAllMachines from reloading the stored
            // machines afterwards.
            _machines = new List<Machine>();
            ClearSelectedMachine();
        }

        private void ClearSelectedMachine()
        {
            _userPreferencesService.SelectedMachineId = null;
        }

        /// <inheritdoc/>
        public Machine GetMachineById(string id)
        {
            // Ordinal comparison of LiUID; returns null when no machine matches.
            return _machines.FirstOrDefault(machine => String.Equals(machine.LiUID, id));
        }

        /// <inheritdoc/>
        public Machine GetSelectedMachine()
        {
            // Check, if there is a tracked machines list available:
            if (_machines == null) {
                // Null until machines have been loaded or updated.
                return null;
            }

            // The stored selection id is compared with each LiUID; null if that id is null or not
            // in the list.
            return _machines.Where(m => String.Equals(m.LiUID, _userPreferencesService.SelectedMachineId))
                .FirstOrDefault();
        }

        /// <inheritdoc/>
        public string GetSelectedMachineId()
        {
            // Read straight from preferences, so it can name a machine that is not in _machines.
            return _userPreferencesService.SelectedMachineId;
        }

        private async Task<IList<Machine>> LoadAllUserMachinesFromBackend()
        {
            try {
                return await _userMachinesBackendService.GetAllUserMachines().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Every exception type is wrapped so that UpdateMachines can catch a single type.
                var logMessage = $"Failed to get machine(s) for machine user '{_authorizationProcessService.CurrentLoggedInName}': {e.Message}";
                throw new UserMachinesProcessException(logMessage, e);
            }
        }

        /// <inheritdoc/>
        public void ResetMachineSelection()
        {
            // Clears the in-memory list as well, not only the selection.
            ClearAllMachines();
        }
    }
}
