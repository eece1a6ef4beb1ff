/*
 * Messenger notice that a damage report was sent. It has no payload besides the sender.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class DamageReportSendedMessage : MvxMessage
    {
        public DamageReportSendedMessage(object sender) : base(sender)
        {
        }
    }
}
