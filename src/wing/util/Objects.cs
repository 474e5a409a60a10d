namespace com.obrotro.wing.util
{
    /// <summary>Null-safe object helpers.</summary>
    public sealed class Objects
    {
        private Objects()
        {
        }

        /// <summary>True when both are null, or when a equals b.</summary>
        public static bool equals(System.Object a, System.Object b)
        {
            if (a == null)
            {
                return b == null;
            }
            return a.Equals(b);
        }
    }
}
