namespace com.obrotro.wing.types
{
    /// <summary>
    /// A network address as text, with its form (IPv4, IPv6 or DNS host name). Two addresses are
    /// equal when their text and type are the same.
    /// </summary>
    public sealed class Address
    {
        private readonly System.String address;
        private readonly AddressType type;

        /// <summary>
        /// The type is inferred from the text: an IP literal gives IPV4 or IPV6, anything else DNS.
        /// </summary>
        public Address(System.String address) : this(address, null)
        {
        }

        /// <summary>
        /// Keeps the given type, or infers it from the text when the type is null.
        /// </summary>
        public Address(System.String address, AddressType type)
        {
            this.address = address;
            this.type = (type != null) ? type : inferType(address);
        }

        public AddressType getType()
        {
            return type;
        }

        /// <summary>
        /// The address text as given.
        /// </summary>
        public override System.String ToString()
        {
            return address;
        }

        public override bool Equals(System.Object o)
        {
            Address other = o as Address;
            return other != null && System.String.Equals(address, other.address) && type == other.type;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(address, type);
        }

        private static AddressType inferType(System.String text)
        {
            System.Net.IPAddress ip;
            if (text != null && System.Net.IPAddress.TryParse(text, out ip))
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                {
                    return AddressType.IPV6;
                }
                // TryParse also reads short forms such as "10" or "1.2"; only the dotted
                // four-part form counts as an IPv4 literal.
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && text.Split('.').Length == 4)
                {
                    return AddressType.IPV4;
                }
            }
            return AddressType.DNS;
        }
    }
}
