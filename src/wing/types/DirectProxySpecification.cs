namespace com.obrotro.wing.types
{
    /// <summary>
    /// A proxy reached at a given address (HTTPS or SOCKS).
    /// </summary>
    public class DirectProxySpecification : ProxySpecification
    {
        private readonly ServiceAddress address;

        public DirectProxySpecification(ProxyType type, ServiceAddress address) : base(type)
        {
            this.address = address;
        }

        public ServiceAddress getAddress()
        {
            return address;
        }
    }
}
