namespace com.obrotro.wing.types
{
    /// <summary>
    /// The cipher suite group and protocol of an SSL launch. Either may be null, meaning the
    /// client's own choice.
    /// </summary>
    public class SSLConnectionMode
    {
        private readonly CipherSuite cipher;
        private readonly SSLProtocol protocol;

        public SSLConnectionMode(CipherSuite cipher, SSLProtocol protocol)
        {
            this.cipher = cipher;
            this.protocol = protocol;
        }

        public CipherSuite getCipher()
        {
            return cipher;
        }

        public SSLProtocol getProtocol()
        {
            return protocol;
        }
    }
}
