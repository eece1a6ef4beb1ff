namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Base of the AR screens, which add and remove their camera scene by hand. It tells the view
    /// model when the screen appears and disappears.
    /// </summary>
    public abstract class CyleDorArManualActivity<TViewModel> : CyleDorActivity<TViewModel> where TViewModel : ObdeNo.Core.CyleDorViewModel
    {
    }
}
