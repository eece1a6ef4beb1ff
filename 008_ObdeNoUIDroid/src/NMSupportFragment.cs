using MvvmCross.Droid.Support.V4;
using QuasaDex.Core.Core;

namespace QuasaDex.Core.Droid
{
    /// <summary>
    /// Support fragment for an NMViewModel: tells the view model when the fragment appears and
    /// disappears.
    /// </summary>
    public class NMSupportFragment : MvxFragment
    {
        public new NMViewModel ViewModel
        {
            get { return (NMViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel?.OnViewModelWillAppear();
        }

        public override void OnPause()
        {
            ViewModel?.OnViewModelWillDisappear();
            base.OnPause();
        }
    }
}
