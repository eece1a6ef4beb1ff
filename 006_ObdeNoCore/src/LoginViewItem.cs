/*
 * A login row: Title is plain and settable, LoginCommand comes from the owner, and LoginTitle is
 * read from resources on each access.
 */
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class LoginViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        public string Title { get; set; }

        public string LoginTitle
        {
            get
            {
                return NMResources.GetString("ProfileViewLoginButtonTitle");
            }
        }

        public IMvxCommand LoginCommand { get; set; }
    }
}
