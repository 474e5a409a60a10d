namespace com.obrotro.wing.types
{
    /// <summary>
    /// The font smoothing a session uses.
    /// </summary>
    public sealed class ClearTypeRemoting
    {
        public static readonly ClearTypeRemoting FONT_SMOOTHING_CLIENT_DEFAULT = new ClearTypeRemoting("ClientDefault", "0");
        public static readonly ClearTypeRemoting FONT_SMOOTHING_NONE = new ClearTypeRemoting("None", "1");
        public static readonly ClearTypeRemoting FONT_SMOOTHING_STANDARD = new ClearTypeRemoting("Standard", "2");
        public static readonly ClearTypeRemoting FONT_SMOOTHING_CLEARTYPE = new ClearTypeRemoting("ClearType", "3");

        private static readonly ClearTypeRemoting[] values = new ClearTypeRemoting[] { FONT_SMOOTHING_CLIENT_DEFAULT, FONT_SMOOTHING_NONE, FONT_SMOOTHING_STANDARD, FONT_SMOOTHING_CLEARTYPE };

        private readonly System.String text;
        private readonly System.String icaString;

        private ClearTypeRemoting(System.String text, System.String icaString)
        {
            this.text = text;
            this.icaString = icaString;
        }

        /// <summary>
        /// The ICA FontSmoothingType number: 0 leaves the choice to the client.
        /// </summary>
        public System.String toICAString()
        {
            return icaString;
        }

        /// <summary>
        /// The instance whose text matches, ignoring case; null for null or unknown text.
        /// </summary>
        public static ClearTypeRemoting fromString(System.String text)
        {
            return (ClearTypeRemoting) TypesafeEnums.find(values, text);
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
