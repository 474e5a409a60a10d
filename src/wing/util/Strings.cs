namespace com.obrotro.wing.util
{
    /// <summary>String helpers.</summary>
    public sealed class Strings
    {
        private Strings()
        {
        }

        /// <summary>SHA-256 of the UTF-8 text as lower-case hex; null for null.</summary>
        public static System.String getCryptoHash(System.String text)
        {
            if (text == null)
            {
                return null;
            }
            byte[] hash = System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(text));
            return System.Convert.ToHexStringLower(hash);
        }
    }
}
