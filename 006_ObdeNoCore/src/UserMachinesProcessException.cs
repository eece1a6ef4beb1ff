/*
 * Marks failures in user-machines processing. It overrides nothing, so the central handler shows
 * the generic localized error title and message.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class UserMachinesProcessException : NMException
    {
		public UserMachinesProcessException()
		{
			// Intentionally left blank unless centrally handled
		}
		public UserMachinesProcessException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public UserMachinesProcessException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
