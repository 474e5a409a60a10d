namespace com.obrotro.wing
{
    /// <summary>
    /// No enabled resource was found for the given identifier.
    /// </summary>
    public class NoSuchResourceException : java.lang.Exception
    {
        private System.String resource;

        public NoSuchResourceException(System.String message, System.String resource) : base(message)
        {
            this.resource = resource;
        }

        /// <summary>
        /// The identifier that was looked up.
        /// </summary>
        public System.String getResource()
        {
            return resource;
        }
    }
}
