using System.Collections.Generic;

namespace QuasaDex.Data.Core.UserPreferences
{
    /// <summary>
    /// Plain (not secure) key-value preferences that last across launches; the platform stores them.
    /// </summary>
    public interface INMUserPreferencesService
    {
        string GetString(string key);
        void PutString(string key, string value);

        bool GetBool(string key, bool defaultValue);
        void PutBool(string key, bool value);

        IList<T> GetList<T>(string key, IList<T> defaultValue);
        void PutList<T>(string key, IList<T> value);
    }
}
