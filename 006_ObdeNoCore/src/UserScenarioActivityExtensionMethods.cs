/*
 * Reads the four text dictionaries of a scenario activity. Each getter returns the first value in
 * enumeration order without checking the key. It returns null when the dictionary is null or
 * empty.
 */
using System.Linq;

namespace ObdeNo.Core
{
    public static class UserScenarioActivityExtensionMethods
    {
		public static string GetCaption(this UserScenarioActivity userScenarioActivity)
		{
			var dictionary = userScenarioActivity.Caption;
            return dictionary?.Values.FirstOrDefault();
		}

		public static string GetInstruction(this UserScenarioActivity userScenarioActivity)
		{
			var dictionary = userScenarioActivity.Instruction;
			return dictionary?.Values.FirstOrDefault();
		}

		public static string GetSuccessMessage(this UserScenarioActivity userScenarioActivity)
		{
			var dictionary = userScenarioActivity.SuccessMessage;
            return dictionary?.Values.FirstOrDefault();
		}

		public static string GetErrorMessage(this UserScenarioActivity userScenarioActivity)
		{
			var dictionary = userScenarioActivity.ErrorMessage;
            return dictionary?.Values.FirstOrDefault();
		}
    }
}
