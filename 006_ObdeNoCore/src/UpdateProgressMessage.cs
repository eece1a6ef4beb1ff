/*
 * Internal messenger message carrying progress as two counts, such as 3 done out of 10. Unlike the
 * other messages, its values can still be set after construction.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    class UpdateProgressMessage : MvxMessage
    {
        public UpdateProgressMessage(object sender, long currentProgress, long totalProgress) : base(sender)
        {
            CurrentProgress = currentProgress;
            TotalProgress = totalProgress;
        }

        public long CurrentProgress
        {
            get; set;
        }

        public long TotalProgress
        {
            get; set;
        }
    }
}
