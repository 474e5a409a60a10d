namespace com.obrotro.wing.types
{
    /// <summary>
    /// The group of SSL cipher suites a client may use.
    /// </summary>
    public sealed class CipherSuite
    {
        public static readonly CipherSuite ALL = new CipherSuite("All", "all");
        public static readonly CipherSuite COMMERCIAL = new CipherSuite("Commercial", "COM");
        public static readonly CipherSuite GOVERNMENT = new CipherSuite("Government", "GOV");

        private readonly System.String text;
        private readonly System.String icaString;

        private CipherSuite(System.String text, System.String icaString)
        {
            this.text = text;
            this.icaString = icaString;
        }

        /// <summary>
        /// The ICA SSLCiphers value.
        /// </summary>
        public System.String toICAString()
        {
            return icaString;
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
