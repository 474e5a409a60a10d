// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.net
{
    public sealed class InetAddress
    {
        private readonly System.Net.IPAddress address;

        private InetAddress(System.Net.IPAddress address)
        {
            this.address = address;
        }

        /// <summary>This host's address, found from its host name.</summary>
        public static InetAddress getLocalHost()
        {
            try
            {
                System.Net.IPAddress[] addresses = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                foreach (System.Net.IPAddress a in addresses)
                {
                    if (a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return new InetAddress(a);
                    }
                }
                if (addresses.Length > 0)
                {
                    return new InetAddress(addresses[0]);
                }
            }
            catch (System.Net.Sockets.SocketException e)
            {
                throw new UnknownHostException(e.Message);
            }
            throw new UnknownHostException(System.Net.Dns.GetHostName());
        }

        public System.String getHostAddress()
        {
            // An IPv6 address comes out shortened here, as ::1, unlike Java, which writes all
            // eight groups: 0:0:0:0:0:0:0:1.
            return address.ToString();
        }
    }
}
