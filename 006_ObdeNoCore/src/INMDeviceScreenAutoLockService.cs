/*
 * Turns the device screen's automatic lock on and off.
 */
namespace ObdeNo.Core
{
    public interface INMDeviceScreenAutoLockService
    {
        void EnableAutoLock();
        void DisableAutoLock();
    }
}
