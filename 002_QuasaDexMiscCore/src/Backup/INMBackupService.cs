/*
 * Lets callers mark a named file as excluded from backups, or include it again.
 */
namespace QuasaDex.Misc.Core.Backup
{
	public interface INMBackupService
	{
		void SetSkipBackupAttribute (string filename, bool skipBackup);
	}
}
