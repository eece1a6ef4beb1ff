/*
 * Contract for marking the start and end of a data transfer.
 */
namespace QuasaDex.Network.Core.DataTransferMonitor
{
    public interface INMDataTransferMonitorService
    {
        void StartDataTransfer();

        void StopDataTransfer();
    }
}
