/*
 * Lists the permissions, the statuses a request can return, and the exception raised when a
 * request is not granted.
 */
namespace QuasaDex.Core.Core
{
    public enum NMPermission
	{
		Camera,
		Microphone,
		Notification,
		NotificationProvisional,
		LocationWhenInUse,
		LocationAlways,
		ReadWriteExternalStorage,
		Bluetooth
	}

	public class NMPermissionException : NMException
	{
		public NMPermissionException(NMPermission permission) : base($"'{permission}' permission denied")
		{
		}
	}

	public enum NMPermissionStatus
	{
		Requestable,
		NotRequestable,
		Granted,
		Denied
	}
}
