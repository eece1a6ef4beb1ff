/*
 * Keeps damage reports in user preferences and sends them to the backend. Reads go through
 * DamageReports once a machine is selected. Saves and removals rebuild the whole
 * DamageReportsOfAllMachines list and assign it back in one step. Saving and sending each publish
 * a messenger message so subscribed views can refresh. The document helpers change a report in
 * place and return the same instance, and their changes are stored only when the report is passed
 * to SaveDamageReport.
 */
using MvvmCross;
using MvvmCross.Plugins.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementing class of <see cref="IDamageReportProcessService"/>.
    /// </summary>
    public class DamageReportProcessService : IDamageReportProcessService
    {
        private readonly IDamageReportBackendService _damageReportBackendService;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IUserPreferencesService _userPreferencesService;
        private readonly IFilePickerService _filePickerService;
        private readonly IMvxMessenger _messenger;

        public DamageReportProcessService(IDamageReportBackendService damageReportBackendService,
                IAuthorizationProcessService authorizationProcessService,
                IUserPreferencesService userPreferencesService, IFilePickerService filePickerService, IMvxMessenger messenger)
        {
            _damageReportBackendService = damageReportBackendService;
            _authorizationProcessService = authorizationProcessService;
            _userPreferencesService = userPreferencesService;
            _filePickerService = filePickerService;
            _messenger = messenger;
        }

        /// <inheritdoc/>
        public async Task<IList<DamageReport>> GetDamageReports()
        {
            // Without a selected machine no reports are returned, even if reports are stored, so
            // HasDamageReports then yields false too.
            if (string.IsNullOrEmpty(_userPreferencesService.SelectedMachineId)) {
                return new List<DamageReport>();
            }

            // Sorted oldest first by CreationDate; since every save restamps that date, a re-saved
            // report moves to the end of the list.
            return _userPreferencesService.DamageReports.OrderBy(d => d.CreationDate).ToList();
        }

        /// <inheritdoc/>
        public async Task<DamageReport> GetDamageReport(string damageReportId)
        {
            // Searches only the DamageReports set, not the all-machines list, and returns the
            // first report whose Id matches by ordinal, case-sensitive comparison; null when
            // nothing matches.
            var allDamageReports = _userPreferencesService.DamageReports;

            foreach (var damageReport in allDamageReports)
            {
                if (damageReport.Id == damageReportId) {
                    return damageReport;
                }
            }
            
            // No damage report with the specified ID could be found.
            return null;
        }

        /// <inheritdoc/>
        public async Task SaveDamageReport(DamageReport damageReport)
        {
            // Overwritten on every save, so the date records the latest save rather than the first
            // creation.
            damageReport.CreationDate = DateTime.Now;

            if (string.IsNullOrEmpty(damageReport.Id)) {
                // New reports get a 32-character hex id; existing ids are kept so the loop below
                // can find the stored copy.
                damageReport.Id = GeneratedDamageReportId;
            }
            // Check, if current machine is selected:
            if (string.IsNullOrEmpty(damageReport.LiUID)) {
                // A report without a machine id is attached to the currently selected machine; if
                // none is selected the id stays null.
                var selectedMachineId = _userPreferencesService.SelectedMachineId;

                damageReport.LiUID = selectedMachineId;
            }

            var allDamageReports = _userPreferencesService.DamageReportsOfAllMachines;
            var hasAddedDamageReport = false;
            IList<DamageReport> updatedDamageReports = new List<DamageReport>();

            // Rebuilds the list in stored order, swapping in the passed instance wherever the Id
            // matches; the loop does not stop at a match, so every entry with that Id is replaced.
            foreach (var currentDamageReport in allDamageReports) {
                if (currentDamageReport.Id == damageReport.Id) {
                    updatedDamageReports.Add(damageReport);
                    hasAddedDamageReport = true;
                } else {
                    updatedDamageReports.Add(currentDamageReport);
                }
            }

            // Without a match the report is treated as new and appended at the end.
            if (!hasAddedDamageReport) {
                // Damage report is new
                updatedDamageReports.Add(damageReport);
            }

            _userPreferencesService.DamageReportsOfAllMachines = updatedDamageReports;

            // Publish to notify subscribers e.g. damage report overview view (to update the list):
            _messenger.Publish(new DamageReportSavedMessage(this));
        }

        /// <inheritdoc/>
        public DamageReport AddDocument(DamageReport damageReport, DamageReportDocument document)
        {
            // A null report is returned unchanged; otherwise the document list is created on first
            // use and the document appended without a duplicate check.
            if (damageReport != null) {
                if (damageReport.Documents == null) {
                    damageReport.Documents = new List<DamageReportDocument>();
                }
                damageReport.Documents.Add(document);
            }
            return damageReport;
        }

        /// <inheritdoc/>
        public DamageReport RemoveDocument(DamageReport damageReport, string documentToRemoveId)
        {
            // Removes only the first document with the given Id; break leaves the loop right after
            // Remove so enumeration does not continue over the changed collection, which a List<T>
            // would reject with InvalidOperationException.
            if (damageReport != null && damageReport.Documents != null) {
                foreach (var document in damageReport.Documents) {
                    if (document.Id == documentToRemoveId) {
                        damageReport.Documents.Remove(document);
                        break;
                    }
                }
            }
            return damageReport;
        }

        /// <inheritdoc/>
        public long CalculateDamageReportSize(DamageReport damageReport)
        {
            // Sums the Length of all documents, e.g. lengths 1200 and 3400 give 4600; a report
            // without documents gives 0, while a null report throws NullReferenceException.
            long damageReportSize = 0;

            if (damageReport.Documents != null) {
                foreach (var document in damageReport.Documents) {
                    damageReportSize += document.Length;
                }
            }

            return damageReportSize;
        }

        /// <inheritdoc/>
        public async Task SendDamageReport(DamageReport damageReport, CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                // When not authorized nothing is sent, no message is published and the method
                // completes without error.
                if (_authorizationProcessService.IsAuthorized)
                {
                    // Send damage report to the backend
                    await _damageReportBackendService.SaveDamageReport(damageReport, cancellationTokenSource).ConfigureAwait(false);
                    // After the send damage report was saved immediately
                    // notify subscribers, in order to e.g. update the number of damage reports in the menu.
                    _messenger.Publish(new DamageReportSendedMessage(this));
                }
            }
            catch (Exception e)
            {
                // Any exception from the backend call or the publish, whatever its type, is
                // rethrown as DamageReportBackendException carrying the user name, the original
                // message and the original as inner exception.
                var logMessage = $"Failed to send damage report of user '{_authorizationProcessService.CurrentLoggedInName}': {e.Message}";

                throw new DamageReportBackendException(logMessage, e);
            }
        }

        /// <inheritdoc/>
        public void RemoveDamageReport(string damageReportId)
        {
            var allDamageReports = _userPreferencesService.DamageReportsOfAllMachines;
            // Works on a copy so the original list can be enumerated while the entry is removed
            // from the copy.
            var updatedDamageReports = new List<DamageReport>(allDamageReports);

            foreach (var damageReport in allDamageReports) {
                if (damageReport.Id == damageReportId) {
                    updatedDamageReports.Remove(damageReport);
                    break;
                }
            }

            // Comparing counts tells whether a match was removed, so storage is rewritten only
            // when something changed.
            var hasDamageReportBeenRemoved = allDamageReports.Count != updatedDamageReports.Count;

            if (hasDamageReportBeenRemoved) {
                _userPreferencesService.DamageReportsOfAllMachines = updatedDamageReports;
            }
        }

        /// <inheritdoc/>
        public void CancelSendDamageReport(CancellationTokenSource cancellationTokenSource)
        {
            // A null source is ignored.
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }
        }

        /// <inheritdoc/>
        public async Task<bool> HasDamageReports()
        {
            return (await GetDamageReports()).Count > 0;
        }

        /// <inheritdoc/>
        public IList<DamageReportDocument> GetDocumentsWithNotExistingFiles(
            IList<DamageReportDocument> documents)
        {
            // Check, if there are any documents:
            if (documents == null || documents.Count == 0) {
                // Null or empty input gives a new empty list, never null.
                return new List<DamageReportDocument>();
            }

            // Prepare return value:
            IList<DamageReportDocument> documentsWithNotExistingFiles = new List<DamageReportDocument>();

            // Check, if a damage report file is still existing:
            foreach (var document in documents) {
                // The document Id is the identifier passed to the file picker service; documents
                // whose file is missing are collected in input order.
                if (!_filePickerService.ExistsFile(document.Id)) {
                    documentsWithNotExistingFiles.Add(document);
                }
            }

            return documentsWithNotExistingFiles;
        }

        /// <inheritdoc/>
        public string GeneratedDamageReportId => Guid.NewGuid().ToString("N");
    }
}
