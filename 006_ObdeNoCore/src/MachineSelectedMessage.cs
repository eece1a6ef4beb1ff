/*
 * Messenger message carrying the id of the selected machine. The id is set once, at construction.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class MachineSelectedMessage : MvxMessage
    {
        public MachineSelectedMessage(object sender, string machineId) : base(sender)
        {
            MachineId = machineId;
        }

        public string MachineId { get; private set; }
    }
}
