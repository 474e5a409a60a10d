namespace com.obrotro.wing
{
    /// <summary>
    /// The text of a streamed-launch file: "key=value" lines in the order the keys were first set.
    /// </summary>
    public class RADFile
    {
        private const System.String LINE_END = "\r\n";

        private System.Collections.Generic.OrderedDictionary<System.String, System.String> values;

        public RADFile()
        {
            values = new System.Collections.Generic.OrderedDictionary<System.String, System.String>();
        }

        /// <summary>
        /// Sets the key; a null value is skipped (any earlier value of the key stays).
        /// </summary>
        public void setValue(System.String key, System.String value)
        {
            if (value != null)
            {
                values[key] = value;
            }
        }

        /// <summary>
        /// The value, or null when the key is absent.
        /// </summary>
        public System.String getValue(System.String key)
        {
            System.String value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// One "key=value" line per key, each ended by CRLF.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (System.Collections.Generic.KeyValuePair<System.String, System.String> entry in values)
            {
                text.Append(entry.Key).Append('=').Append(entry.Value).Append(LINE_END);
            }
            return text.ToString();
        }
    }
}
