namespace com.obrotro.wing.types
{
    /// <summary>
    /// A service address that stands for a ticket to be redeemed rather than a direct server
    /// address; launches to it turn on CGP ticketing and turn session reliability off.
    /// </summary>
    public class ServiceAddressTicket : ServiceAddress
    {
        public ServiceAddressTicket(System.String host, int port) : base(host, port)
        {
        }
    }
}
