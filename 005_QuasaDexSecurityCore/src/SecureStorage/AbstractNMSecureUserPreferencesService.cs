/*
 * Builds boolean and integer preferences on top of the string get and put that subclasses supply.
 * Each value is stored as its ToString text and parsed back when read.
 */
namespace QuasaDex.Security.Core.SecureStorage
{
    /// <summary>
    /// Abstract base class for secure preferences service. Provides generic helpers
    /// for boolean and integer helper functions..
    /// </summary>
    public abstract class AbstractNMSecureUserPreferencesService
        : INMSecureUserPreferencesService
    {
        public bool GetBool(string key, bool defaultValue)
        {
            var stringVal = GetString(key);
            // A missing key (null) and text that fails to parse both return the default, so a
            // stored "yes" yields defaultValue.
            if (stringVal != null && bool.TryParse(stringVal, out bool parsedVal))
            {
                return parsedVal;
            }
            else
            {
                return defaultValue;
            }
        }

        public int GetInt(string key, int defaultValue = 0)
        {
            var stringVal = GetString(key);
            // Text that overflows an int, such as "99999999999", fails TryParse and falls back to
            // defaultValue.
            if (stringVal != null && int.TryParse(stringVal, out int parsedVal))
            {
                return parsedVal;
            }
            else
            {
                return defaultValue;
            }
        }

        public void PutInt(string key, int value)
        {
            PutString(key, value.ToString());
        }

        public void PutBool(string key, bool value)
        {
            // bool.ToString writes "True" or "False", and bool.TryParse reads these back.
            PutString(key, value.ToString());
        }

        public abstract string GetString(string key);

        public abstract void PutString(string key, string value);

        public abstract void Remove(string key);
    }
}
