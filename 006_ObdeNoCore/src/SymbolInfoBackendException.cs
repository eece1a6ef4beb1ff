/*
 * Marks failures in the symbol-info backend layer. It inherits every NMException default,
 * including the generic localized alert title and message.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class SymbolInfoBackendException : NMException
    {
		public SymbolInfoBackendException()
		{
			// Intentionally left blank unless centrally handled
		}
		public SymbolInfoBackendException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public SymbolInfoBackendException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
