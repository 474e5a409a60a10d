// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    /// <summary>Language, country and variant; as in Java the language is kept in lower case
    /// and the country in upper case.</summary>
    public sealed class Locale
    {
        private readonly System.String language;
        private readonly System.String country;
        private readonly System.String variant;

        public Locale(System.String language) : this(language, "", "")
        {
        }

        public Locale(System.String language, System.String country) : this(language, country, "")
        {
        }

        public Locale(System.String language, System.String country, System.String variant)
        {
            this.language = language.ToLowerInvariant();
            this.country = country.ToUpperInvariant();
            this.variant = variant;
        }

        public System.String getLanguage()
        {
            return language;
        }

        public System.String getCountry()
        {
            return country;
        }

        public System.String getVariant()
        {
            return variant;
        }

        public override bool Equals(System.Object o)
        {
            Locale other = o as Locale;
            return other != null && other.language == language && other.country == country && other.variant == variant;
        }

        public override int GetHashCode()
        {
            return (language + "_" + country + "_" + variant).GetHashCode();
        }
    }
}
