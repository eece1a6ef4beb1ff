/*
 * Loads the symbol list from a local JSON file and the backend, keeps it in memory, and lets
 * callers await a running update. Authorized users get symbols for the selected machine and others
 * for the selected product group, and the local filename follows the same choice. Backend requests
 * pass LastSymbolsUpdateCheckDate from user preferences as their date. That date is reset to
 * DateTime.MinValue when the stored file is missing or the machine or product group changed.
 * UpdateSymbols drives three fields: _updatingSymbolsTCS marks a running update, _symbols holds
 * its result, and _preservedExceptionOfLastUpdate keeps its failure for later readers.
 */
using MvvmCross;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementing class of <see cref="ISymbolProcessService"/>.
    /// </summary>
    public class SymbolsProcessService : ISymbolProcessService
    {
        private const string MvxTraceTag = "SymbolsProcessService";
        private readonly IMvxFileStore _fileStore;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IUserPreferencesService _userPreferencesService;
        private readonly ISymbolsBackendService _symbolsBackendService;
        private readonly IMachinesProcessService _machinesProcessService;
        private readonly IProductGroupsProcessService _productGroupsProcessService;

        /// <summary>
        /// Non-null exactly while UpdateSymbols runs; readers await its task, which completes with
        /// true or faults with the update's exception.
        /// </summary>
        private TaskCompletionSource<Boolean> _updatingSymbolsTCS;

        /// <summary>
        /// Result of the last successful update; an earlier result stays when a later update fails.
        /// </summary>
        private IList<Symbol> _symbols;
        /// <summary>
        /// Set when an update fails; WaitForUpdateIfNecessary reports it on every call,
        /// GetAllSymbolsAsync reports it once and clears it.
        /// </summary>
        private SymbolsProcessException _preservedExceptionOfLastUpdate;

        public SymbolsProcessService(IMvxFileStore fileStore, IAuthorizationProcessService authorizationProcessService,
                IUserPreferencesService userPreferencesService, ISymbolsBackendService symbolsBackendService,
                IMachinesProcessService machinesProcessService, IProductGroupsProcessService productGroupsProcessService)
        {
            _fileStore = fileStore;
            _authorizationProcessService = authorizationProcessService;
            _userPreferencesService = userPreferencesService;
            _symbolsBackendService = symbolsBackendService;
            _machinesProcessService = machinesProcessService;
            _productGroupsProcessService = productGroupsProcessService;
        }

        /// <inheritdoc/>
        public Boolean IsUpdatingSymbols => _updatingSymbolsTCS != null;

        /// <inheritdoc/>
        public async Task UpdateSymbols()
        {
            // A call during a running update returns at once without waiting for it;
            // WaitForUpdateIfNecessary is the way to wait.
            if (_updatingSymbolsTCS != null) { return; }

            _updatingSymbolsTCS = new TaskCompletionSource<bool>();
            // Each new update starts without the failure of the previous one.
            _preservedExceptionOfLastUpdate = null;

            // Check whether symbol json has been stored in a file before:
            IList<Symbol> symbols = null;
            try
            {
                // Null means no stored file; an unreadable or unparsable file throws and is
                // deleted below.
                symbols = LoadStoredSymbols();
            }
            catch(Exception)
            {
                //  A json file might exist containing symbol data stored by a previous version of the app:
                try
                {
                    DiscardStoredSymbols();
                }
                catch (SymbolsProcessException e)
                {
                    // A file that can be neither read nor deleted fails this update, which ends it.
                    SetTcsException(e);
                    return;
                }
            }
            if (symbols == null) {
                // Without stored symbols the next request must start from DateTime.MinValue, so
                // the check date and both remembered ids are reset.
                ResetLastSymbolsUpdateCheckDate();
            }

            // Get data from backend - only if authorized, else use local storage
            IList<Symbol> updatedSymbols = null;

            try
            {
                // Null here means nothing new to apply, because no identifier is selected or the
                // backend sent no data; that is not an error.
                updatedSymbols = await GetAndStoreUpdatedSymbolsFromBackend().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                if (symbols != null)
                {
                    // The backend failed but a stored list exists, so the error is only logged and
                    // the stored symbols become current.
                    Mvx.TaggedError(MvxTraceTag, $"Failed to update symbols from backend, but have stored symbols as fallback: {e.Message}");

                    SetTcsResultAndSaveSymbolsInMemory(symbols);
                    return;
                }
                else
                {
                    // The backend failed and nothing is stored, so the update fails with this
                    // exception.
                    var error = new SymbolsProcessException($"Failed to update symbols from backend and no stored symbols are available: {e.Message}");
                    SetTcsException(error);
                    return;
                }
            }

            // Order of preference: fresh backend data, then the stored file, then failure.
            if (updatedSymbols != null)
            {
                SetTcsResultAndSaveSymbolsInMemory(updatedSymbols);
                return;
            }
            if (symbols != null)
            {
                SetTcsResultAndSaveSymbolsInMemory(symbols);
                return;
            }

            var exception = new SymbolsProcessException($"Symbols could neither be loaded from the local store, nor retrieved from the backend");
            SetTcsException(exception);
        }

        /// <inheritdoc/>
        public async Task<Boolean> WaitForUpdateIfNecessary()
        {
            // Read once, as a finishing update clears the field on another thread.
            var updatingSymbolsTCS = _updatingSymbolsTCS;
            if (updatingSymbolsTCS != null)
            {
                // Returns true on success or throws the running update's exception.
                return await updatingSymbolsTCS.Task.ConfigureAwait(false);
            }
            
            // Short-circuit: without a preserved failure this is true at once; with one, awaiting
            // the faulted task throws it, so false is never returned.
            return _preservedExceptionOfLastUpdate == null || await CreateTaskWithPreservedException();
        }

        /// <inheritdoc/>
        public async Task<IList<Symbol>> GetAllSymbolsAsync()
        {
            var updatingSymbolsTCS = _updatingSymbolsTCS;
            if (updatingSymbolsTCS != null)
            {
                // A failed running update throws here; a successful one falls through to return
                // the new _symbols.
                await updatingSymbolsTCS.Task.ConfigureAwait(false);
            }
            else
            {
                if (_preservedExceptionOfLastUpdate != null)
                {
                    var exception = _preservedExceptionOfLastUpdate;

                    // Cleared before throwing, so only the first caller after a failure sees it
                    // and later calls get _symbols or an empty list.
                    _preservedExceptionOfLastUpdate = null;

                    throw exception;
                }

                if (_symbols == null)
                {
                    // No update has produced symbols yet.
                    return new List<Symbol>();
                }
            }

            return _symbols;
        }

        /// <inheritdoc/>
        public IList<Symbol> GetAllSymbols()
        {
            // Synchronous variant: throws instead of returning an empty list when nothing is
            // loaded, and does not wait for a running update.
            return _symbols ?? throw new SymbolsProcessException("No symbols available!");
        }

        private IList<Symbol> LoadStoredSymbols()
        {
            // Check whether the download folder contains a json file
            var filenameForStoringSymbols = GetSymbolsFilename();

            // A missing file is not an error and yields null.
            if (!_fileStore.Exists(filenameForStoringSymbols)) {
                return null;
            }

            if (!_fileStore.TryReadTextFile(filenameForStoringSymbols, out var symbolsJson)) {
                throw new SymbolsProcessException($"Failed to read symbols json from file '{filenameForStoringSymbols}'");
            }

            return DeserializeSymbolsJson(symbolsJson);
        }

        private IList<Symbol> DeserializeSymbolsJson(String symbolsJson)
        {
            try {
                // Expects an object with a Symbols array; any parse error, including a JSON null,
                // becomes SymbolsProcessException.
                return JsonConvert.DeserializeObject<SymbolsResponse>(symbolsJson).Symbols;
            }
            catch (Exception e) {
                throw new SymbolsProcessException("Failed to deserialize symbols json", e);
            }
        }

        private void DiscardStoredSymbols()
        {
            var filenameForStoringSymbols = GetSymbolsFilename();

            try
            {
                _fileStore.DeleteFile(filenameForStoringSymbols);
            }
            catch (Exception e)
            {
                throw new SymbolsProcessException($"Failed to delete stored symbols json file '{filenameForStoringSymbols}'", e);
            }
        }

        private void ResetLastSymbolsUpdateCheckDate()
        {
            _userPreferencesService.LastSymbolsUpdateCheckDate = DateTime.MinValue;
            _userPreferencesService.LastSymbolsUpdateCheckMachineId = null;
            _userPreferencesService.LastSymbolsUpdateCheckProductGroupId = null;
        }

        private string GetSymbolsFilename()
        {
            // Uses the same test as GetAndStoreUpdatedSymbolsFromBackend, so the file read at
            // startup is the one written after a fetch.
            if(_authorizationProcessService.IsAuthorized)
                return GetSymbolsFilenameForMachine();
            else
                return GetSymbolsFilenameForProductGroup();
        }

        private string GetSymbolsFilenameForMachine()
        {
            // Retrieve the selected machine from the
            var selectedMachine = _machinesProcessService.GetSelectedMachine();

            String symbolsFilename;

            if (selectedMachine != null)
            {
                // Prefers the selected machine's own filename and otherwise builds one from the
                // stored id, which may name a machine not in the loaded list; the fixed name
                // symbols.json is the last fallback.
                symbolsFilename = selectedMachine.GetSymbolFilename();
            }
            else
            {
                var selectedMachineId = _machinesProcessService.GetSelectedMachineId();

                // When no machine is currently selected, but there is a known machine ID available
                // for the selection, use that ID to compose the filename for storing symbols
                if (selectedMachineId != null)
                {
                    symbolsFilename = MachineExtensionMethods.GetSymbolFilename(selectedMachineId);
                }
                else
                {
                    // This call is kept for backward compatibility checks.
                    symbolsFilename = MachineExtensionMethods.DefaultSymbolsFilename;
                }
            }

            return symbolsFilename;
        }

        private string GetSymbolsFilenameForProductGroup()
        {
            // Retrieve the selected product group from the
            var selectedProductGroup = _productGroupsProcessService.GetSelectedProductGroup();

            String symbolsFilename;

            if (selectedProductGroup != null)
            {
                // Same fallback chain as for machines, keyed by the selected product group.
                symbolsFilename = selectedProductGroup.GetSymbolFilename();
            }
            else
            {
                var selectedProductGroupId = _productGroupsProcessService.GetSelectedProductGroupId();

                // When no product group is currently selected, but there is a known product group ID available
                // for the selection, use that ID to compose the filename for storing symbols
                if (selectedProductGroupId != null)
                {
                    symbolsFilename = ProductGroupExtensionMethods.GetSymbolFilename(selectedProductGroupId);
                }
                else
                {
                    // This call is kept for backward compatibility checks.
                    symbolsFilename = ProductGroupExtensionMethods.DefaultSymbolsFilename;
                }
            }

            return symbolsFilename;
        }

        private async Task<IList<Symbol>> GetAndStoreUpdatedSymbolsFromBackend()
        {
            // IF AUTHORIZED, load machine symbols - OTHERWISE, load product symbols...
            if (_authorizationProcessService.IsAuthorized)
                return await GetAndStoreUpdatedSymbolsForMachineFromBackend();
            else
                return await GetAndStoreUpdatedSymbolsForProductGroupFromBackend();
        }

        private async Task<IList<Symbol>> GetAndStoreUpdatedSymbolsForProductGroupFromBackend()
        {
            // Load machine or product group symbols
            var productGroupIdentifier = "";

            // Check, if product group is defined:
            var selectedProductGroup = _productGroupsProcessService.GetSelectedProductGroup();

            if (selectedProductGroup != null) {
                // The identifier stays empty when no product group is selected, and then no
                // request is made and null is returned.
                productGroupIdentifier = selectedProductGroup.Id;
            }
            else {
                var productGroupIdentifierOfSelectedProductGroup = _productGroupsProcessService.GetSelectedProductGroupId();

                if (productGroupIdentifierOfSelectedProductGroup != null) {
                    productGroupIdentifier = productGroupIdentifierOfSelectedProductGroup;
                }
            }

            var lastSymbolsUpdateCheckDate = _userPreferencesService.LastSymbolsUpdateCheckDate;
            var lastSymbolsUpdateCheckProductGroupId = _userPreferencesService.LastSymbolsUpdateCheckProductGroupId;

            // If product group has changed, or symbols update check machine hasn't been initialized yet do a comple refresh instead of an incremental one
            if(!(String.IsNullOrEmpty(lastSymbolsUpdateCheckProductGroupId) && String.IsNullOrEmpty(productGroupIdentifier)) &&
                (lastSymbolsUpdateCheckProductGroupId == null || productGroupIdentifier == null || !productGroupIdentifier.Equals(lastSymbolsUpdateCheckProductGroupId)))
            {
                // Reached unless both ids are empty or they are equal. Example: last "A" and now
                // "A" keeps the date for an incremental request; last "A" and now "B", or last
                // empty and now "B", both reset it.
                lastSymbolsUpdateCheckDate = DateTime.MinValue;
            }

            // Stored before the request, so the next call compares against this id even if the
            // request fails.
            _userPreferencesService.LastSymbolsUpdateCheckProductGroupId = productGroupIdentifier;

            // Captured before the request is sent, but saved only after the file has been written.
            var newSymbolsUpdateCheckDate = DateTime.UtcNow;

            String symbolsData = null;

            if (!String.IsNullOrEmpty(productGroupIdentifier))
            {

                symbolsData = await _symbolsBackendService.GetSymbolsDataForProductGroup(productGroupIdentifier, lastSymbolsUpdateCheckDate).ConfigureAwait(false);
            }

            // No backend data, or no request at all, means nothing to store, and the caller keeps
            // the stored list.
            if (symbolsData == null)
                return null;

            // If symbol data changed deserialize it
            var symbols = DeserializeSymbolsJson(symbolsData);

            // Recomputed from the current selection and authorization state.
            var filenameForStoringSymbols = GetSymbolsFilename();

            // Store the updated symbols in json format:
            try
            {
                _fileStore.WriteFile(filenameForStoringSymbols, symbolsData);

                // The new check date is saved only after a successful write, so a failed write
                // leaves the old date and the next update requests the same range again.
                _userPreferencesService.LastSymbolsUpdateCheckDate = newSymbolsUpdateCheckDate;
            }
            catch (Exception e)
            {
                // A write failure is only logged; the deserialized symbols are still returned and
                // become current.
                Mvx.TaggedError(MvxTraceTag, $"Successfully deserialized symbols json, but failed to save symbols json to file '{filenameForStoringSymbols}': {e.Message}");
            }

            return symbols;
        }

        /// <summary>
        /// Same steps as the product group variant, keyed by the selected machine's LiUID and
        /// LastSymbolsUpdateCheckMachineId.
        /// </summary>
        private async Task<IList<Symbol>> GetAndStoreUpdatedSymbolsForMachineFromBackend()
        {
            // Load machine or product group symbols
            var machineIdentifier = "";

            // Check, if machine is defined:
            var selectedMachine = _machinesProcessService.GetSelectedMachine();

            if (selectedMachine != null) {
                machineIdentifier = selectedMachine.LiUID;
            }
            else {
                var machineIdentifierOfSelectedMachine = _machinesProcessService.GetSelectedMachineId();

                if (machineIdentifierOfSelectedMachine != null) {
                    machineIdentifier = machineIdentifierOfSelectedMachine;
                }
            }

            var lastSymbolsUpdateCheckDate = _userPreferencesService.LastSymbolsUpdateCheckDate;
            var lastSymbolsUpdateCheckMachineId = _userPreferencesService.LastSymbolsUpdateCheckMachineId;

            // If machine has changed, or symbols update check machine hasn't been initialized yet do a comple refresh instead of an incremental one
            if(!(String.IsNullOrEmpty(lastSymbolsUpdateCheckMachineId) && String.IsNullOrEmpty(machineIdentifier)) &&
                (lastSymbolsUpdateCheckMachineId == null || machineIdentifier == null || !machineIdentifier.Equals(lastSymbolsUpdateCheckMachineId)))
            {
                // Same rule as for product groups: a changed or newly set machine id makes the
                // request start from DateTime.MinValue.
                lastSymbolsUpdateCheckDate = DateTime.MinValue;
            }

            _userPreferencesService.LastSymbolsUpdateCheckMachineId = machineIdentifier;

            var newSymbolsUpdateCheckDate = DateTime.UtcNow;

            String symbolsData = null;

            if (!String.IsNullOrEmpty(machineIdentifier))
            {

                symbolsData = await _symbolsBackendService.GetSymbolsDataForMachine(machineIdentifier, lastSymbolsUpdateCheckDate).ConfigureAwait(false);
            }

            if (symbolsData == null)
                return null;

            // If symbol data changed deserialize it
            var symbols = DeserializeSymbolsJson(symbolsData);

            var filenameForStoringSymbols = GetSymbolsFilename();

            // Store the updated symbols in json format:
            try
            {
                _fileStore.WriteFile(filenameForStoringSymbols, symbolsData);

                // Saved only after the write succeeds, as in the product group variant.
                _userPreferencesService.LastSymbolsUpdateCheckDate = newSymbolsUpdateCheckDate;
            }
            catch (Exception e)
            {
                Mvx.TaggedError(MvxTraceTag, $"Successfully deserialized symbols json, but failed to save symbols json to file '{filenameForStoringSymbols}': {e.Message}");
            }

            return symbols;
        }

        private void SetTcsResultAndSaveSymbolsInMemory(IList<Symbol> symbols)
        {
            // _symbols is set before SetResult so code resumed by the completed task reads the new
            // list.
            _symbols = symbols;
            _updatingSymbolsTCS.SetResult(true);
            // Clearing the source ends the update, and IsUpdatingSymbols turns false.
            _updatingSymbolsTCS = null;
        }

        private void SetTcsException(SymbolsProcessException exception)
        {
            // Preserved before the task faults so that readers arriving after the update still see
            // the failure.
            _preservedExceptionOfLastUpdate = exception;
            _updatingSymbolsTCS.SetException(exception);
            _updatingSymbolsTCS = null;
        }

        private Task<Boolean> CreateTaskWithPreservedException()
        {
            var tcs = new TaskCompletionSource<bool>();
            // A faulted task lets await in WaitForUpdateIfNecessary throw the failure; the
            // preserved exception is not cleared here.
            tcs.SetException(_preservedExceptionOfLastUpdate);
            return tcs.Task;
        }
    }
}
