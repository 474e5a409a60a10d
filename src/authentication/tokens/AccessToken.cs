namespace com.obrotro.authentication.tokens
{
    /// <summary>
    /// Proof of a user's identity, as handed to the farms.
    /// </summary>
    public class AccessToken
    {
        private com.obrotro.authentication.AccountIdentity accountIdentity;

        public AccessToken(com.obrotro.authentication.AccountIdentity accountIdentity)
        {
            this.accountIdentity = accountIdentity;
        }

        public com.obrotro.authentication.AccountIdentity getAccountIdentity()
        {
            return accountIdentity;
        }
    }
}
