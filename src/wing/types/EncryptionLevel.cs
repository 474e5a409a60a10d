namespace com.obrotro.wing.types
{
    /// <summary>
    /// The encryption of a session's traffic, from the basic level up to 128-bit RC5.
    /// </summary>
    public sealed class EncryptionLevel
    {
        public static readonly EncryptionLevel BASIC = new EncryptionLevel("Basic", "Encrypt");
        public static readonly EncryptionLevel RC5_128_LOGON = new EncryptionLevel("RC5-128-LogonOnly", "EncRC5-0");
        public static readonly EncryptionLevel RC5_40 = new EncryptionLevel("RC5-40", "EncRC5-40");
        public static readonly EncryptionLevel RC5_56 = new EncryptionLevel("RC5-56", "EncRC5-56");
        public static readonly EncryptionLevel RC5_128 = new EncryptionLevel("RC5-128", "EncRC5-128");

        private readonly System.String text;
        private readonly System.String icaString;

        private EncryptionLevel(System.String text, System.String icaString)
        {
            this.text = text;
            this.icaString = icaString;
        }

        /// <summary>
        /// The ICA EncryptionLevelSession value (the name of the encryption section the client reads).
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
