namespace com.obrotro.wing.util
{
    /// <summary>Helpers for reading java.util.Map values.</summary>
    public sealed class Maps
    {
        private Maps()
        {
        }

        /// <summary>The text of the value stored under key, or def when there is no value.</summary>
        public static System.String getString(java.util.Map map, System.Object key, System.String def)
        {
            System.Object value = map.get(key);
            return value == null ? def : value.ToString();
        }
    }
}
