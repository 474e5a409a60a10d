namespace com.obrotro.wing.types
{
    /// <summary>
    /// The sound quality of a session, or no sound at all.
    /// </summary>
    public sealed class AudioQuality
    {
        public static readonly AudioQuality HIGH = new AudioQuality("High", "0");
        public static readonly AudioQuality MEDIUM = new AudioQuality("Medium", "1");
        public static readonly AudioQuality LOW = new AudioQuality("Low", "2");
        public static readonly AudioQuality OFF = new AudioQuality("Off", null);

        private static readonly AudioQuality[] values = new AudioQuality[] { HIGH, MEDIUM, LOW, OFF };

        private readonly System.String text;
        private readonly System.String icaString;

        private AudioQuality(System.String text, System.String icaString)
        {
            this.text = text;
            this.icaString = icaString;
        }

        /// <summary>
        /// The ICA AudioBandwidthLimit value; null for OFF, which means client audio is turned off.
        /// </summary>
        public System.String toICAString()
        {
            return icaString;
        }

        /// <summary>
        /// The instance whose text matches, ignoring case; null for null or unknown text.
        /// </summary>
        public static AudioQuality fromString(System.String text)
        {
            return (AudioQuality) TypesafeEnums.find(values, text);
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
