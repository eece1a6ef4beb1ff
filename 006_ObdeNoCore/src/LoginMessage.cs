/*
 * Messenger message that delivers a LoginResult to subscribers. The result is fixed at
 * construction.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class LoginMessage : MvxMessage
    {
        public LoginMessage(object sender, LoginResult result) : base(sender)
        {
            LoginResult = result;
        }

        public LoginResult LoginResult { get; private set; }
    }
}
