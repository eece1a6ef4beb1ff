/*
 * Messenger notice that the machine list changed. It has no payload besides the sender.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
	public class MachineListUpdatedMessage : MvxMessage
    {
        public MachineListUpdatedMessage(object sender) : base(sender)
        {
        }
    }
}
