namespace com.obrotro.wing.types
{
    /// <summary>
    /// Where Windows key combinations go: the local desktop, the remote session, or the session only when it is full screen.
    /// </summary>
    public sealed class KeyPassthroughOption
    {
        public static readonly KeyPassthroughOption LOCAL = new KeyPassthroughOption("Local", "Local");
        public static readonly KeyPassthroughOption REMOTE = new KeyPassthroughOption("Remote", "Remote");
        public static readonly KeyPassthroughOption FULL_SCREEN_ONLY = new KeyPassthroughOption("FullScreenOnly", "FullScreenOnly");

        private static readonly KeyPassthroughOption[] values = new KeyPassthroughOption[] { LOCAL, REMOTE, FULL_SCREEN_ONLY };

        private readonly System.String text;
        private readonly System.String icaString;

        private KeyPassthroughOption(System.String text, System.String icaString)
        {
            this.text = text;
            this.icaString = icaString;
        }

        /// <summary>
        /// The ICA TransparentKeyPassthrough value.
        /// </summary>
        public System.String toICAString()
        {
            return icaString;
        }

        /// <summary>
        /// The instance whose text matches, ignoring case; null for null or unknown text.
        /// </summary>
        public static KeyPassthroughOption fromString(System.String text)
        {
            return (KeyPassthroughOption) TypesafeEnums.find(values, text);
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
