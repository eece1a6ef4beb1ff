using MvvmCross.Droid.Support.V7.AppCompat;
using ObdeNo.Core;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Base of the AR screens, which add and remove their camera scene by hand. It tells the view
    /// model when the screen appears and disappears.
    /// </summary>
    public abstract class CyleDorArManualActivity<TViewModel> : MvxAppCompatActivity<TViewModel> where TViewModel : CyleDorViewModel
    {
        protected override void OnResume()
        {
            base.OnResume();
            ViewModel.OnViewModelWillAppear();
        }

        protected override void OnPause()
        {
            ViewModel.OnViewModelWillDisappear();
            base.OnPause();
        }
    }
}
