/*
 * Data for a dashboard card. Title, image, enabled flag and command are plain properties, while
 * RefreshStatus notifies bound views whenever it is set.
 */
using MvvmCross.Core.ViewModels;

namespace ObdeNo.Core
{
    public class DashboardViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        private RefreshStatus _refreshStatus;

        public string Title { get; set; }

        public bool IsEnabled { get; set; }

        public EncodedImage EncodedImage { get; set; }

        public IMvxCommand Command { get; set; }

        public RefreshStatus RefreshStatus
        {
            get { return _refreshStatus; }
            // The change is raised on every assignment, even when the same status is set again.
            set
            {
                _refreshStatus = value;
                RaisePropertyChanged(() => RefreshStatus);
            }
        }
    }
}
