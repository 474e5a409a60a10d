namespace com.obrotro.wing.types
{
    /// <summary>
    /// How a published application reaches the user: run remotely on a server, or streamed to the client.
    /// </summary>
    public sealed class AppAccessMethod
    {
        public static readonly AppAccessMethod REMOTE = new AppAccessMethod("Remote");
        public static readonly AppAccessMethod STREAMING = new AppAccessMethod("Streaming");

        private readonly System.String text;

        private AppAccessMethod(System.String text)
        {
            this.text = text;
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
