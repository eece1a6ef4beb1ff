/*
 * Manages damage reports: reading them or checking whether any exist, saving, adding or removing
 * documents, totalling their size, sending, cancelling a send, and deleting. AddDocument and
 * RemoveDocument return a DamageReport, so callers should keep the returned instance instead of
 * relying on the argument being changed.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ObdeNo.Core.Classes.Services.Backend;

namespace ObdeNo.Core
{
    public interface IDamageReportProcessService
    {
        string GeneratedDamageReportId { get; }
        
        Task<IList<DamageReport>> GetDamageReports();
        Task<DamageReport> GetDamageReport(string damageReportId);
        Task<bool> HasDamageReports();
        IList<DamageReportDocument> GetDocumentsWithNotExistingFiles(IList<DamageReportDocument> documents);
        Task SaveDamageReport(DamageReport damageReport);
        DamageReport AddDocument(DamageReport damageReport, DamageReportDocument document);
        DamageReport RemoveDocument(DamageReport damageReport, string documentToRemoveId);
        /// <summary>
        /// Returns a long, so totals of many photos and videos can exceed the int range.
        /// </summary>
        long CalculateDamageReportSize(DamageReport damageReport);
        /// <summary>
        /// Takes the CancellationTokenSource itself, so the same source can be passed to
        /// CancelSendDamageReport to stop this send.
        /// </summary>
        Task SendDamageReport(DamageReport damageReport, CancellationTokenSource cancellationTokenSource);
        void RemoveDamageReport(string damageReportId);
        void CancelSendDamageReport(CancellationTokenSource cancellationTokenSource);
    }
}
