/*
 * Carries no state or behavior; only its type tells it apart from the other IViewItem entries in a
 * list.
 */
using System.Net.Http;
using IdentityModel.OidcClient;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using QuasaDex.Resources.Core;
using QuasaDex.Security.Core;
using QuasaDex.Data.Core;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Misc.Core;

namespace ObdeNo.Core
{
    public class DashboardViewPlaceholderViewItem : MvxNotifyPropertyChanged, IViewItem
    {

        public DashboardViewPlaceholderViewItem()
        {
        }
    }
}
