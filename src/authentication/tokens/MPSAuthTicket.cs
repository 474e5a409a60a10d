/*
 * Holds a farm-issued logon ticket together with the account identity it belongs to. The
 * constructor hands the identity to AccessToken and stores the four ticket strings unchanged, and
 * the getters return them exactly as given, nulls included. Nothing here checks or derives a
 * value, so code that reads a ticket must test the fields itself.
 */
namespace com.obrotro.authentication.tokens
{
    /// <summary>
    /// A logon ticket issued by a farm, used in place of the user's password at launch.
    /// </summary>
    public class MPSAuthTicket : AccessToken
    {
        private System.String ticketDomain;
        private System.String ticketPassword;
        private System.String ticketValue;
        private System.String ticketType;

        /// <summary>
        /// The identity goes to the base class, so getAccountIdentity is the only way to reach it.
        /// </summary>
        public MPSAuthTicket(com.obrotro.authentication.AccountIdentity accountIdentity, System.String ticketDomain,
            System.String ticketPassword, System.String ticketValue, System.String ticketType) : base(accountIdentity)
        {
            this.ticketDomain = ticketDomain;
            this.ticketPassword = ticketPassword;
            this.ticketValue = ticketValue;
            this.ticketType = ticketType;
        }

        public System.String getTicketDomain()
        {
            return ticketDomain;
        }

        public System.String getTicketPassword()
        {
            return ticketPassword;
        }

        public System.String getTicketValue()
        {
            return ticketValue;
        }

        public System.String getTicketType()
        {
            return ticketType;
        }
    }
}
