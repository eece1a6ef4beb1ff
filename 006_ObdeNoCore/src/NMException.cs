/*
 * Base exception for the app. Its virtual members give a central handler a debug text, a flag for
 * whether to alert the user, and a localized alert title and message. Subclasses override only
 * what differs.
 */
using System;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class NMException : Exception
    {
		public NMException()
		{
		}

		public NMException(string message) : base(message)
		{
		}

		public NMException(string message, Exception e) : base(message, e)
		{
		}

		public virtual string DebugMessage => Message;

		public virtual bool ShouldShowAlertMessage => true;

		public virtual string AlertTitle => NMResources.GetString("CommonError");

		public virtual string AlertMessage => NMResources.GetString("CommonUnexpectedException");
    }
}
