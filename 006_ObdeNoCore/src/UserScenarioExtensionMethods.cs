/*
 * Returns the first caption value of a scenario, or null when the caption dictionary is null or
 * empty.
 */
using System.Linq;

namespace ObdeNo.Core
{
    public static class UserScenarioExtensionMethods
    {
        public static string GetCaption(this UserScenario userScenario)
        {
            var dictionary = userScenario.Caption;
            return dictionary?.Values.FirstOrDefault();
        }
    }
}
