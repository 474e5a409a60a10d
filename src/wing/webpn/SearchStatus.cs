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

        private static readonly SearchStatus[] ALL = { OK, PARTIAL_PERSISTENT, PARTIAL_TEMP };

        private readonly System.String name;

        private SearchStatus(System.String name)
        {
            this.name = name;
        }

        public override System.String ToString()
        {
            return name;
        }

        /// <summary>The instance whose text matches, ignoring case; null for null or unknown text.</summary>
        public static SearchStatus fromString(System.String s)
        {
            return (SearchStatus) com.obrotro.wing.types.TypesafeEnums.find(ALL, s);
        }
    }
}
