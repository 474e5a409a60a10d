namespace com.obrotro.wing.types
{
    /// <summary>
    /// The host and port of a network service; port 0 means no port was given.
    /// </summary>
    public class ServiceAddress
    {
        private readonly System.String host;
        private readonly int port;

        public ServiceAddress(System.String host, int port)
        {
            this.host = host;
            this.port = port;
        }

        public System.String getHost()
        {
            return host;
        }

        public int getPort()
        {
            return port;
        }

        /// <summary>
        /// "host", or "host:port" when the port is not 0.
        /// </summary>
        public System.String toICAAddress()
        {
            return (port != 0) ? host + ":" + port : host;
        }
    }
}
