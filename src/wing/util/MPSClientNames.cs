namespace com.obrotro.wing.util
{
    /// <summary>Rules for client names and device ids sent to the farm.</summary>
    public sealed class MPSClientNames
    {
        private const int MAX_LENGTH = 20;

        private MPSClientNames()
        {
        }

        /// <summary>
        /// True for 1 to 20 characters, each an ASCII letter, an ASCII digit, '-', '_' or '.'.
        /// </summary>
        public static bool isValid(System.String name)
        {
            if (name == null || name.Length == 0 || name.Length > MAX_LENGTH)
            {
                return false;
            }
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (!(System.Char.IsAsciiLetterOrDigit(c) || c == '-' || c == '_' || c == '.'))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
