/*
 * MvvmCross messenger notice that a damage report was saved; it carries only its sender.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
	public class DamageReportSavedMessage : MvxMessage
    {
        public DamageReportSavedMessage(object sender) : base(sender)
        {
        }
    }
}
