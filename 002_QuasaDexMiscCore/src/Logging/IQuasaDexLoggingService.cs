/*
 * Logs tagged messages with format-style arguments, behind an on/off flag that can be read and
 * set.
 */
namespace QuasaDex.Misc.Core.Logging
{
	public interface IQuasaDexLoggingService
	{
		void Log(string tag, string message, params object[] args);
		bool LoggingEnabled { get; set; }
	}
}
