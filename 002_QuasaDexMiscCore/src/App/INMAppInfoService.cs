/*
 * Exposes the app's identifier, version name and code, a combined version string, and a check
 * against a given version.
 */
namespace QuasaDex.Misc.Core.App
{
    public interface INMAppInfoService
    {
        string AppId { get; }
        string CurrentVersionName { get; }
        string CurrentVersionCode { get; }
        string CurrentVersionString { get; }

        bool IsVersionNewerComparedToCurrentVersion(string versionToCompare);
    }
}
