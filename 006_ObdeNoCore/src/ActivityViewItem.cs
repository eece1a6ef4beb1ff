/*
 * A bindable list item carrying a title, an address and a command.
 */
using MvvmCross.Core.ViewModels;

namespace ObdeNo.Core
{
    public class ActivityViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public IMvxCommand Command { get; set; }
    }
}
