/*
 * Immutable login outcome: a LoginState plus optional extra text, which is null when not supplied.
 */
namespace ObdeNo.Core
{
    public class LoginResult
    {
        public LoginResult(LoginState state, string info = null)
        {
            State = state;
            Info = info;
        }

        public LoginState State { get; private set; }

        public string Info { get; private set; }
    }
}
