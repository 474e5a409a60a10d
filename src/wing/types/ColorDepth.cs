namespace com.obrotro.wing.types
{
    /// <summary>
    /// The colour depth of a session window.
    /// </summary>
    public sealed class ColorDepth
    {
        public static readonly ColorDepth COLOR_16 = new ColorDepth("Color16", 1);
        public static readonly ColorDepth COLOR_256 = new ColorDepth("Color256", 2);
        public static readonly ColorDepth COLOR_HIGH = new ColorDepth("HighColor", 4);
        public static readonly ColorDepth COLOR_TRUE = new ColorDepth("TrueColor", 8);

        private static readonly ColorDepth[] values = new ColorDepth[] { COLOR_16, COLOR_256, COLOR_HIGH, COLOR_TRUE };

        private readonly System.String text;
        private readonly int icaValue;

        private ColorDepth(System.String text, int icaValue)
        {
            this.text = text;
            this.icaValue = icaValue;
        }

        /// <summary>
        /// The ICA DesiredColor code: 1, 2, 4 or 8.
        /// </summary>
        public int toICAValue()
        {
            return icaValue;
        }

        /// <summary>
        /// The instance whose text matches, ignoring case; null for null or unknown text.
        /// </summary>
        public static ColorDepth fromString(System.String text)
        {
            return (ColorDepth) TypesafeEnums.find(values, text);
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
