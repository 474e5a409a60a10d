namespace com.obrotro.wing.types
{
    /// <summary>
    /// How a published application reaches the user: run remotely on a server, or streamed to the client.
    /// </summary>
    public sealed class AppAccessMethod
    {
        public static readonly AppAccessMethod REMOTE = new AppAccessMethod("Remote");
        public static readonly AppAccessMethod STREAMING = new AppAccessMethod("Streaming");

        private static readonly AppAccessMethod[] values = new AppAccessMethod[] { REMOTE, STREAMING };

        private readonly System.String text;

        private AppAccessMethod(System.String text)
        {
            this.text = text;
        }

        /// <summary>
        /// The instance whose text matches, ignoring case; null for null or unknown text.
        /// </summary>
        public static AppAccessMethod fromString(System.String text)
        {
            return (AppAccessMethod) TypesafeEnums.find(values, text);
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
