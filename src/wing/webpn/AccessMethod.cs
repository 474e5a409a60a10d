namespace com.obrotro.wing.webpn
{
    /// <summary>
    /// How a resource is reached: shown from a server, streamed to the client, or opened at its
    /// location. Typesafe enum: compare instances with ==.
    /// </summary>
    public sealed class AccessMethod
    {
        public static readonly AccessMethod DISPLAY = new AccessMethod("Display");
        public static readonly AccessMethod STREAM = new AccessMethod("Stream");
        public static readonly AccessMethod LOCATION = new AccessMethod("Location");

        private readonly System.String name;

        private AccessMethod(System.String name)
        {
            this.name = name;
        }

        public override System.String ToString()
        {
            return name;
        }
    }
}
