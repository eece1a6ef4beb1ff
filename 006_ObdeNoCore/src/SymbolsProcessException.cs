/*
 * Marks failures in symbol processing. It can wrap an inner exception, and it keeps all
 * NMException alert defaults, so the generic localized texts are shown.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class SymbolsProcessException : NMException
    {
		public SymbolsProcessException()
		{
			// Intentionally left blank unless centrally handled
		}
		public SymbolsProcessException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
        public SymbolsProcessException(string message, System.Exception innerException) : base(message, innerException)
        {
            // Intentionally left blank unless centrally handled
        }
    }
}
