namespace com.obrotro.wing.types
{
    /// <summary>
    /// The connection speed profile a user picks for launch settings.
    /// </summary>
    public sealed class BandwidthProfile
    {
        public static readonly BandwidthProfile HIGH = new BandwidthProfile("High");
        public static readonly BandwidthProfile MEDIUM_HIGH = new BandwidthProfile("MediumHigh");
        public static readonly BandwidthProfile MEDIUM = new BandwidthProfile("Medium");
        public static readonly BandwidthProfile LOW = new BandwidthProfile("Low");

        private static readonly BandwidthProfile[] values = new BandwidthProfile[] { HIGH, MEDIUM_HIGH, MEDIUM, LOW };

        private readonly System.String text;

        private BandwidthProfile(System.String text)
        {
            this.text = text;
        }

        /// <summary>
        /// The instance whose text matches, ignoring case; null for null or unknown text.
        /// </summary>
        public static BandwidthProfile fromString(System.String text)
        {
            return (BandwidthProfile) TypesafeEnums.find(values, text);
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
