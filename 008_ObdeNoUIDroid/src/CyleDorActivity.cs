using MvvmCross.Droid.Support.V7.AppCompat;
using ObdeNo.Core;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Base of the app's screens: it tells the view model when the screen appears and disappears.
    /// </summary>
    public abstract class CyleDorActivity<TViewModel> : MvxAppCompatActivity<TViewModel> where TViewModel : CyleDorViewModel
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
