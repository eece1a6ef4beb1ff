/*
 * Login error that can only be built with a message. Its alert defaults come from NMException.
 */
namespace ObdeNo.Core
{
    public class WelvaliaLoginErrorException : NMException
    {
		public WelvaliaLoginErrorException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
