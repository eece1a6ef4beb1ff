/*
 * Declares the older version contract and marks it Obsolete. INMAppInfoService repeats all four of
 * its members and adds AppId.
 */
using System;

namespace QuasaDex.Misc.Core.Version
{
    [Obsolete("This service has been superseded by the INMAppInfoService")]
    public interface INMVersionService
    {
        string CurrentVersionName { get; }
        string CurrentVersionCode { get; }
        string CurrentVersionString { get; }

        bool IsVersionNewerComparedToCurrentVersion(string versionToCompare);
    }
}
