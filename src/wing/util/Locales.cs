namespace com.obrotro.wing.util
{
    /// <summary>Text form of a java.util.Locale: language, country and variant joined by a separator.</summary>
    public sealed class Locales
    {
        private Locales()
        {
        }

        /// <summary>
        /// "en", "en-GB" or "en-GB-variant" (with sep '-'); the country is left out when empty
        /// unless a variant follows ("en--variant"). Null for null.
        /// </summary>
        public static System.String toString(java.util.Locale locale, char sep)
        {
            if (locale == null)
            {
                return null;
            }
            System.String country = locale.getCountry();
            System.String variant = locale.getVariant();
            System.String result = locale.getLanguage();
            if (country.Length > 0 || variant.Length > 0)
            {
                result = result + sep + country;
            }
            if (variant.Length > 0)
            {
                result = result + sep + variant;
            }
            return result;
        }

        /// <summary>
        /// Reads the form toString writes. Null for null, empty or malformed text: the language
        /// must be ASCII letters, the country ASCII letters or digits (empty only before a
        /// variant), and a variant, when its separator is present, must not be empty.
        /// </summary>
        public static java.util.Locale fromString(System.String text, char sep)
        {
            if (text == null || text.Length == 0)
            {
                return null;
            }
            System.String[] parts = text.Split(sep, 3);
            System.String language = parts[0];
            System.String country = parts.Length > 1 ? parts[1] : "";
            System.String variant = parts.Length > 2 ? parts[2] : "";
            if (language.Length == 0 || !allChars(language, false))
            {
                return null;
            }
            if (parts.Length > 1 && !allChars(country, true))
            {
                return null;
            }
            if (parts.Length == 2 && country.Length == 0)
            {
                return null;
            }
            if (parts.Length == 3 && variant.Length == 0)
            {
                return null;
            }
            return new java.util.Locale(language, country, variant);
        }

        private static bool allChars(System.String s, bool digitsToo)
        {
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (!(System.Char.IsAsciiLetter(c) || (digitsToo && System.Char.IsAsciiDigit(c))))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
