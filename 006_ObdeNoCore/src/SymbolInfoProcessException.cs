/*
 * Symbol-info processing failure that always needs a message. It replaces the generic alert title
 * and text with its own localized strings, and ShouldShowAlertMessage stays true.
 */
using System;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    [Serializable()]
    public class SymbolInfoProcessException : NMException
    {
        public SymbolInfoProcessException(string message) : base(message)
        {
            // Intentionally left blank unless centrally handled
        }

        public SymbolInfoProcessException(string message, Exception e) : base(message, e)
        {
            // Intentionally left blank unless centrally handled
        }

		/// <summary>
		/// Both texts are looked up on every read rather than stored.
		/// </summary>
		public override string AlertTitle => NMResources.GetString("SymbolInfoProcessExceptionAlertTitle");

		public override string AlertMessage => NMResources.GetString("SymbolInfoProcessExceptionAlertMessage");
    }
}
