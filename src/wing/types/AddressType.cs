namespace com.obrotro.wing.types
{
    /// <summary>
    /// The form of a network address: an IPv4 literal, an IPv6 literal, or a DNS host name.
    /// </summary>
    public sealed class AddressType
    {
        public static readonly AddressType IPV4 = new AddressType("IPv4");
        public static readonly AddressType IPV6 = new AddressType("IPv6");
        public static readonly AddressType DNS = new AddressType("DNS");

        private static readonly AddressType[] values = new AddressType[] { IPV4, IPV6, DNS };

        private readonly System.String text;

        private AddressType(System.String text)
        {
            this.text = text;
        }

        /// <summary>
        /// The instance whose text matches, ignoring case; null for null or unknown text.
        /// </summary>
        public static AddressType fromString(System.String text)
        {
            return (AddressType) TypesafeEnums.find(values, text);
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
