/*
 * Marks failures in the symbols backend layer. It overrides nothing, so an alert with the generic
 * localized error title and message is shown.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class SymbolsBackendException : NMException
    {
		public SymbolsBackendException()
		{
			// Intentionally left blank unless centrally handled
		}
		public SymbolsBackendException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public SymbolsBackendException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
