/*
 * Asks the presenter to close a view model and switch to a tab.
 */
using MvvmCross.Core.ViewModels;

namespace ObdeNo.Core
{
    public class CloseAndChangeTabPresentationHint : MvxClosePresentationHint
    {
        public CloseAndChangeTabPresentationHint(IMvxViewModel viewModelToClose, Tab tab) : base(viewModelToClose)
        {
            Tab = tab;
        }

        public Tab Tab { get; }
    }
}
