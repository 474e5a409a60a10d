namespace com.obrotro.wing.core
{
    /// <summary>
    /// How complete a query's answer is.
    /// </summary>
    public sealed class QueryStatus
    {
        /// <summary>Every provider asked gave its whole answer.</summary>
        public static readonly QueryStatus FULL = new QueryStatus("FULL");

        /// <summary>The query does not apply to the provider.</summary>
        public static readonly QueryStatus NOT_APPLICABLE = new QueryStatus("NOT_APPLICABLE");

        /// <summary>Part of the answer is missing, and asking again will not help.</summary>
        public static readonly QueryStatus PARTIAL_PERSISTENT = new QueryStatus("PARTIAL_PERSISTENT");

        /// <summary>Part of the answer is missing for now.</summary>
        public static readonly QueryStatus PARTIAL_TEMPORARY = new QueryStatus("PARTIAL_TEMPORARY");

        private readonly System.String name;

        private QueryStatus(System.String name)
        {
            this.name = name;
        }

        public override System.String ToString()
        {
            return this.name;
        }
    }
}
