namespace com.obrotro.wing.types
{
    /// <summary>
    /// The window size of a launched session: a pixel size ("1024x768"), a percentage of the
    /// client screen ("80%"), full screen ("fullscreen") or seamless windows ("seamless").
    /// Immutable; two sizes are equal when they have the same mode and values.
    /// </summary>
    public sealed class AppDisplaySize
    {
        private const int PIXELS = 0;
        private const int PERCENTAGE = 1;
        private const int FULLSCREEN = 2;
        private const int SEAMLESS = 3;

        private const System.String FULLSCREEN_TEXT = "fullscreen";
        private const System.String SEAMLESS_TEXT = "seamless";

        /// <summary>
        /// A seamless session still runs on a server desktop of some size; seamless sizes hold
        /// this one (the same default a device starts with).
        /// </summary>
        private const long SEAMLESS_WIDTH = 1024L;
        private const long SEAMLESS_HEIGHT = 768L;

        private readonly int mode;
        private readonly long width;
        private readonly long height;
        private readonly int percentage;

        private AppDisplaySize(int mode, long width, long height, int percentage)
        {
            this.mode = mode;
            this.width = width;
            this.height = height;
            this.percentage = percentage;
        }

        public static AppDisplaySize fromPixels(long width, long height)
        {
            return new AppDisplaySize(PIXELS, width, height, 0);
        }

        /// <summary>
        /// A seamless size, holding 1024 x 768 as its width and height.
        /// </summary>
        public static AppDisplaySize fromSeamless()
        {
            return new AppDisplaySize(SEAMLESS, SEAMLESS_WIDTH, SEAMLESS_HEIGHT, 0);
        }

        /// <summary>
        /// Reads "WIDTHxHEIGHT" (whole numbers), "N%" (N from 1 to 100), "fullscreen" or
        /// "seamless", ignoring case. Null or any other text gives null.
        /// </summary>
        public static AppDisplaySize fromString(System.String text)
        {
            if (text == null)
            {
                return null;
            }
            if (System.String.Equals(text, SEAMLESS_TEXT, System.StringComparison.OrdinalIgnoreCase))
            {
                return fromSeamless();
            }
            if (System.String.Equals(text, FULLSCREEN_TEXT, System.StringComparison.OrdinalIgnoreCase))
            {
                return new AppDisplaySize(FULLSCREEN, 0L, 0L, 0);
            }
            if (text.EndsWith("%", System.StringComparison.Ordinal))
            {
                int percent;
                if (System.Int32.TryParse(text.Substring(0, text.Length - 1), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out percent)
                    && percent >= 1 && percent <= 100)
                {
                    return new AppDisplaySize(PERCENTAGE, 0L, 0L, percent);
                }
                return null;
            }
            int x = text.IndexOfAny(new char[] { 'x', 'X' });
            if (x >= 0)
            {
                long w, h;
                // A leading minus sign is read so that any size made by fromPixels reads back.
                if (System.Int64.TryParse(text.Substring(0, x), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out w)
                    && System.Int64.TryParse(text.Substring(x + 1), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out h))
                {
                    return fromPixels(w, h);
                }
            }
            return null;
        }

        public bool isPixels()
        {
            return mode == PIXELS;
        }

        public bool isPercentage()
        {
            return mode == PERCENTAGE;
        }

        public bool isFullScreen()
        {
            return mode == FULLSCREEN;
        }

        public bool isSeamless()
        {
            return mode == SEAMLESS;
        }

        /// <summary>
        /// The width in pixels for pixel and seamless sizes; 0 otherwise.
        /// </summary>
        public long getWidth()
        {
            return width;
        }

        /// <summary>
        /// The height in pixels for pixel and seamless sizes; 0 otherwise.
        /// </summary>
        public long getHeight()
        {
            return height;
        }

        /// <summary>
        /// The percentage for percentage sizes; 0 otherwise.
        /// </summary>
        public int getPercentage()
        {
            return percentage;
        }

        public override System.String ToString()
        {
            switch (mode)
            {
                case PIXELS:
                    return System.Convert.ToString(width, System.Globalization.CultureInfo.InvariantCulture) + "x"
                        + System.Convert.ToString(height, System.Globalization.CultureInfo.InvariantCulture);
                case PERCENTAGE:
                    return System.Convert.ToString(percentage, System.Globalization.CultureInfo.InvariantCulture) + "%";
                case FULLSCREEN:
                    return FULLSCREEN_TEXT;
                default:
                    return SEAMLESS_TEXT;
            }
        }

        public override bool Equals(System.Object o)
        {
            AppDisplaySize other = o as AppDisplaySize;
            return other != null && mode == other.mode && width == other.width
                && height == other.height && percentage == other.percentage;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(mode, width, height, percentage);
        }
    }
}
