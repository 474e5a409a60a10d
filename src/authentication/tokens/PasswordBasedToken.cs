/*
 * Pairs an account identity, kept by the AccessToken base class, with a password that is stored
 * and returned exactly as given, null included.
 */
namespace com.obrotro.authentication.tokens
{
    /// <summary>
    /// An account identity with its password.
    /// </summary>
    public class PasswordBasedToken : AccessToken
    {
        private System.String password;

        public PasswordBasedToken(com.obrotro.authentication.AccountIdentity accountIdentity, System.String password) : base(accountIdentity)
        {
            this.password = password;
        }

        public System.String getPassword()
        {
            return password;
        }
    }
}
