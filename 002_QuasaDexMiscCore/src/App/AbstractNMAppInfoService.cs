/*
 * Builds a display version string from the version name and code that subclasses supply. It hands
 * version comparison to VersionUtils, passing only the current version name.
 */
using System;

namespace QuasaDex.Misc.Core.App
{
    public abstract class AbstractNMAppInfoService : INMAppInfoService
    {
        public abstract string AppId { get; }
        public abstract string CurrentVersionName { get; }
        public abstract string CurrentVersionCode { get; }

        public string CurrentVersionString
        {
            get
            {
                // For example, name "1.2" with code "15" or "015" gives "1.2 (15)". A code of "0",
                // an empty or null code, or a non-numeric code falls through to plain "1.2".
                if (!string.IsNullOrEmpty(CurrentVersionCode))
                {
                    try
                    {
                        int curVersionCode = Int32.Parse(CurrentVersionCode);
                        if (curVersionCode != 0)
                        {
                            return string.Format("{0} ({1})", CurrentVersionName, curVersionCode);
                        }
                    }
                    catch (FormatException)
                    {
                        // just continue
                    }
                }

                return CurrentVersionName;
            }
        }

        public bool IsVersionNewerComparedToCurrentVersion(string versionToCompare)
        {
            // Only CurrentVersionName takes part in the comparison; CurrentVersionCode is ignored.
            return VersionUtils.IsVersionNewerComparedToCurrentVersion(CurrentVersionName, versionToCompare);
        }
    }
}
