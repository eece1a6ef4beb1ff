/*
 * The stored sign-in session: the tokens and the name of the signed-in user.
 */
namespace ObdeNo.Core
{
    public interface IAuthorizationDataService
    {
        string LoggedInName { get; set; }
        AuthorizationInfo AuthInfo { get; set; }
    }
}
