/*
 * Sends one damage report to the backend; the caller's cancellation source can stop the save.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IDamageReportBackendService
    {
        Task SaveDamageReport(DamageReport damageReport, CancellationTokenSource cancellationTokenSource);
    }
}
