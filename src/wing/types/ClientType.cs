/*
 * Pairs each of the two fixed client kinds with the access method it uses, so a client type also
 * tells whether a resource runs remotely or is streamed; the constructor is private, so these are
 * the only instances.
 */
namespace com.obrotro.wing.types
{
    /// <summary>
    /// The client that can open a published resource, with the access method it uses.
    /// </summary>
    public sealed class ClientType
    {
        public static readonly ClientType ICA_30 = new ClientType("ICA30", AppAccessMethod.REMOTE);
        public static readonly ClientType STREAMING = new ClientType("Streaming", AppAccessMethod.STREAMING);

        private readonly System.String text;
        private readonly AppAccessMethod appAccessMethod;

        private ClientType(System.String text, AppAccessMethod appAccessMethod)
        {
            this.text = text;
            this.appAccessMethod = appAccessMethod;
        }

        /// <summary>
        /// Returns the access method fixed at construction: REMOTE for ICA_30 and STREAMING for
        /// STREAMING.
        /// </summary>
        public AppAccessMethod getAppAccessMethod()
        {
            return appAccessMethod;
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
