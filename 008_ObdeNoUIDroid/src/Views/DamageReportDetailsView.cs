/*
 * Screen for DamageReportDetailsViewModel; CyleDorActivity reports its appearing and disappearing.
 */
using Android.App;
using ObdeNo.Core;

namespace ObdeNo.UI.Droid
{
    [Activity]
    public class DamageReportDetailsView : CyleDorActivity<DamageReportDetailsViewModel>
    {
    }
}
