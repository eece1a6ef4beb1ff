using System;
using System.Linq;

namespace QuasaDex.Misc.Core.App
{
    public static class VersionUtils
    {
        /// <summary>
        /// Compares dotted version names part by part as numbers ("1.10" is newer than "1.9"); missing
        /// parts count as 0, and the leading digits of a part are its number ("2b" is 2).
        /// </summary>
        public static bool IsVersionNewerComparedToCurrentVersion(string currentVersion, string versionToCompare)
        {
            var current = Parts(currentVersion);
            var other = Parts(versionToCompare);
            for (int i = 0; i < Math.Max(current.Length, other.Length); i++)
            {
                long a = i < current.Length ? current[i] : 0;
                long b = i < other.Length ? other[i] : 0;
                if (a != b) return b > a;
            }
            return false;
        }

        private static long[] Parts(string version) => (version ?? string.Empty).Trim().Split('.')
            .Select(p => new string(p.Trim().TakeWhile(char.IsDigit).ToArray()))
            .Select(d => d.Length == 0 ? 0L : long.Parse(d)).ToArray();
    }
}
