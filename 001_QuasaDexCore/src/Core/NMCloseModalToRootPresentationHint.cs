using MvvmCross.Core.ViewModels;

namespace QuasaDex.Core.Core
{
    /// <summary>
    /// Asks the presenter to close every modal view down to the root view.
    /// </summary>
    public class NMCloseModalToRootPresentationHint : MvxPresentationHint
    {
    }
}
