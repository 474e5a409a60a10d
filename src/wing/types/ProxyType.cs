/*
 * A typesafe enum of seven fixed instances built in static initializers. The private constructor
 * stops new ones from being made, so instances can be compared by reference.
 */
namespace com.obrotro.wing.types
{
    /// <summary>
    /// The kind of network proxy a launch is told to use.
    /// </summary>
    public sealed class ProxyType
    {
        public static readonly ProxyType CLIENT = new ProxyType("Client");
        public static readonly ProxyType AUTO = new ProxyType("Auto");
        public static readonly ProxyType WPAD_AUTO = new ProxyType("WpadAuto");
        public static readonly ProxyType HTTPS = new ProxyType("Https");
        public static readonly ProxyType NONE = new ProxyType("None");
        public static readonly ProxyType SOCKS = new ProxyType("Socks");
        /// <summary>
        /// AutoConfigProxySpecification always passes SCRIPT to its base, whatever configuration
        /// URL it holds.
        /// </summary>
        public static readonly ProxyType SCRIPT = new ProxyType("Script");

        private readonly System.String text;

        private ProxyType(System.String text)
        {
            this.text = text;
        }

        /// <summary>
        /// There is no values array here, so TypesafeEnums.find cannot map this text back to a
        /// ProxyType.
        /// </summary>
        public override System.String ToString()
        {
            return text;
        }
    }
}
