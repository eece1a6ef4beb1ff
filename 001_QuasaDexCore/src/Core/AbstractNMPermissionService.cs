/*
 * Defines the permission service contract and a base class whose one concrete method requests a
 * permission and then runs a callback; platform subclasses supply the status lookup, the request
 * itself and access to system settings.
 */
using System;
using System.Threading.Tasks;

namespace QuasaDex.Core.Core
{
	public interface INMPermissionService
	{
		Task<NMPermissionStatus> GetPermissionStatus(NMPermission permission);

		Task<NMPermissionStatus> RequestPermission(NMPermission permission);

		Task EnsureInvokedWithPermissionGranted(NMPermission permission, Func<Task> callback);

		bool CanOpenSystemSettings();

		void OpenSystemSettings();
	}

	public abstract class AbstractNMPermissionService : INMPermissionService
	{
		public async Task EnsureInvokedWithPermissionGranted(
			NMPermission permission,
			Func<Task> callback
		)
		{
			// Calls RequestPermission rather than GetPermissionStatus, so the subclass may prompt
			// the user; Requestable, NotRequestable and Denied all lead to the throw.
			if (await RequestPermission(permission) == NMPermissionStatus.Granted)
			{
				if (callback != null)
				{
					await callback().ConfigureAwait(false);
				}
            }
			else
			{
				throw new NMPermissionException(permission);
			}
		}

		public abstract Task<NMPermissionStatus> GetPermissionStatus(NMPermission permission);

		public abstract Task<NMPermissionStatus> RequestPermission(NMPermission permission);

		public abstract bool CanOpenSystemSettings();

		public abstract void OpenSystemSettings();
	}
}
