using MvvmCross.Droid.Support.V7.RecyclerView;

namespace ObdeNo.UI.Droid
{
    /// <summary>Lists a scenario's activity links; its items bind against the screen's binding context.</summary>
    public class ActivityLinkAdapter : MvxRecyclerAdapter
    {
    }
}
