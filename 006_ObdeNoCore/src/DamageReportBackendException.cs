/*
 * Marks failures in the damage-report backend layer. It keeps every NMException default, so the
 * alert is shown with the generic localized title and message.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class DamageReportBackendException : NMException
    {
		public DamageReportBackendException()
		{
			// Intentionally left blank unless centrally handled
		}
		public DamageReportBackendException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public DamageReportBackendException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
