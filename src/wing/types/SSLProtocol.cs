/*
 * A typesafe enum of three fixed instances. Each pairs a display text with the string written as
 * the ICA SecureChannelProtocol value; for every instance here the two strings are identical.
 */
namespace com.obrotro.wing.types
{
    /// <summary>
    /// The secure channel protocol a client uses.
    /// </summary>
    public sealed class SSLProtocol
    {
        public static readonly SSLProtocol DETECT = new SSLProtocol("Detect", "Detect");
        public static readonly SSLProtocol SSL = new SSLProtocol("SSL", "SSL");
        public static readonly SSLProtocol TLS = new SSLProtocol("TLS", "TLS");

        private readonly System.String text;
        /// <summary>
        /// It is kept apart from text so the ICA value may differ from the display name, as
        /// CipherSuite's do ("Commercial" against "COM").
        /// </summary>
        private readonly System.String icaString;

        private SSLProtocol(System.String text, System.String icaString)
        {
            this.text = text;
            this.icaString = icaString;
        }

        /// <summary>
        /// The ICA SecureChannelProtocol value.
        /// </summary>
        public System.String toICAString()
        {
            // An SSLConnectionMode may hold a null protocol, so callers must test for null before
            // calling this.
            return icaString;
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
