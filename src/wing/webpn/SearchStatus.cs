namespace com.obrotro.wing.webpn
{
    /// <summary>
    /// Completeness of a resource search: all sources answered, or some failed for good or for
    /// now. Typesafe enum: compare instances with ==.
    /// </summary>
    public sealed class SearchStatus
    {
        public static readonly SearchStatus OK = new SearchStatus("OK");
        public static readonly SearchStatus PARTIAL_PERSISTENT = new SearchStatus("PartialPersistent");
        public static readonly SearchStatus PARTIAL_TEMP = new SearchStatus("PartialTemp");

        private readonly System.String name;

        private SearchStatus(System.String name)
        {
            this.name = name;
        }

        public override System.String ToString()
        {
            return name;
        }
    }
}
