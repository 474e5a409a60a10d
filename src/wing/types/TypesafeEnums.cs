namespace com.obrotro.wing.types
{
    /// <summary>
    /// Shared lookup for the fromString methods of the typesafe enums in this namespace.
    /// </summary>
    internal static class TypesafeEnums
    {
        /// <summary>
        /// Returns the element whose ToString() equals the text, ignoring case; null for null text
        /// or text that matches no element.
        /// </summary>
        internal static System.Object find(System.Object[] values, System.String text)
        {
            if (text == null)
            {
                return null;
            }
            for (int i = 0; i < values.Length; i++)
            {
                if (System.String.Equals(values[i].ToString(), text, System.StringComparison.OrdinalIgnoreCase))
                {
                    return values[i];
                }
            }
            return null;
        }
    }
}
