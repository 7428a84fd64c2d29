/*
 * String constants whose values equal their own names: Login, Logout, Close.
 */
namespace SeltaVex
{
    public class LoginMessage
    {
        public const string Login = nameof(Login);
        public const string Logout = nameof(Logout);
        public const string Close = nameof(Close);
    }
}
