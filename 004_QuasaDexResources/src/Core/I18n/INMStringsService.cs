/*
 * Declares keyed text lookup alongside a readable and writable preferred language setting.
 */
namespace QuasaDex.Resources.Core.I18n
{
    public interface INMStringsService
    {
        string PreferredLanguage { get; set; }

        string GetString(string key);
    }
}
