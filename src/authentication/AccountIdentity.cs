namespace com.obrotro.authentication
{
    /// <summary>
    /// A user account and the authority (domain) that holds it; either part may be null.
    /// </summary>
    public class AccountIdentity
    {
        private System.String account;
        private System.String authority;

        public AccountIdentity(System.String account, System.String authority)
        {
            this.account = account;
            this.authority = authority;
        }

        /// <summary>
        /// The account name, or def when it is null.
        /// </summary>
        public System.String getAccount(System.String def)
        {
            return account == null ? def : account;
        }

        /// <summary>
        /// The authority, or def when it is null.
        /// </summary>
        public System.String getAuthority(System.String def)
        {
            return authority == null ? def : authority;
        }
    }
}
