/*
 * Header item of the machine list that names the product model of the machines below it.
 */
using MvvmCross.Core.ViewModels;

namespace ObdeNo.Core
{
    public class MachineGroupViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        public MachineGroupViewItem(string title)
        {
            Title = title;
        }

        public string Title { get; }
    }
}
