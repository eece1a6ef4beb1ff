/*
 * Shows whether the user is logged in and offers login or logout, both through the login view
 * model. The login-dependent properties read the authorization service each time they are
 * accessed. OnViewModelWillAppear therefore re-raises them, so changes made while the view was
 * hidden, such as returning from the login screen, appear.
 */
using MvvmCross.Core.ViewModels;
using System.Collections.Generic;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class ProfileViewModel : CyleDorViewModel
    {
        private const string MvxTraceTag = "App";

        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IMachinesProcessService _machinesProcessService;

        public ProfileViewModel(
            IAuthorizationProcessService authorizationProcessService,
            IMachinesProcessService machinesProcessService)
        {
            _authorizationProcessService = authorizationProcessService;
            _machinesProcessService = machinesProcessService;
        }

        public override void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();
            // The profile screen always counts as having content, whether or not anyone is logged
            // in.
            ContentState = ContentState.HasContent;

            UpdatePropertiesAndSyncDataOnLoginChange();
        }

        public bool IsAuthorized => _authorizationProcessService.IsAuthorized;

        public string LoginButtonTitle => NMResources.GetString("ProfileViewLoginButtonTitle");
        public string LogoutButtonTitle => NMResources.GetString("ProfileViewLogoutButtonTitle");

        /// <summary>
        /// Returns an empty string, not null, when nobody is logged in; LoggedInDescription follows
        /// the same rule.
        /// </summary>
        public string LoggedInName
        {
            get
            {
                if(_authorizationProcessService.IsAuthorized)
                {
                    return _authorizationProcessService.CurrentLoggedInName;
                }

                return "";
            }
        }

        public string LoggedInDescription
        {
            get
            {
                if (_authorizationProcessService.IsAuthorized)
                {
                    return NMResources.GetString("ProfileViewLoggedIndescriptionPrefix");
                }

                return "";
            }
        }

        public IMvxCommand LoginCommand
        {
            get { return new MvxCommand(() => { ShowViewModel<LoginViewModel>(); }); }
        }

        /// <summary>
        /// Logout reuses the login screen and passes logout=true as a navigation parameter;
        /// authorization is not cleared here.
        /// </summary>
        public IMvxCommand ResetAuthorizationCommand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    var parameter = new Dictionary<string, string> {{"logout", "true"}};
                    ShowViewModel<LoginViewModel>(parameter);

                    await System.Threading.Tasks.Task.CompletedTask;
                });
            }
        }

        /// <summary>
        /// Raises only the three login-dependent properties, because the button titles do not
        /// depend on login state.
        /// </summary>
        private void UpdatePropertiesAndSyncDataOnLoginChange()
        {
            RaisePropertyChanged(() => IsAuthorized);
            RaisePropertyChanged(() => LoggedInName);
            RaisePropertyChanged(() => LoggedInDescription);
        }
    }
}
