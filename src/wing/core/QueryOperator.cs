namespace com.obrotro.wing.core
{
    /// <summary>
    /// How a query rule compares an attribute's values with its own.
    /// </summary>
    public sealed class QueryOperator
    {
        /// <summary>One of the attribute's values equals one of the rule's values.</summary>
        public static readonly QueryOperator HAS_VALUE = new QueryOperator("HAS_VALUE");

        /// <summary>One of the attribute's values starts with one of the rule's values.</summary>
        public static readonly QueryOperator HAS_VALUE_STARTING = new QueryOperator("HAS_VALUE_STARTING");

        private readonly System.String name;

        private QueryOperator(System.String name)
        {
            this.name = name;
        }

        public override System.String ToString()
        {
            return this.name;
        }
    }
}
