namespace QuasaDex.Security.Core.SecureStorage
{
    /// <summary>
    /// Service for writing secure information to the user device.
    /// </summary>
	public interface INMSecureUserPreferencesService
	{
		void PutString(string key, string value);
        string GetString(string key);

		void PutBool(string key, bool value);
		bool GetBool(string key, bool defaultValue);

		void PutInt(string key, int value);
		int GetInt(string key, int defaultValue);

		void Remove(string key);
	}
}
