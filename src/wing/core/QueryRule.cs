namespace com.obrotro.wing.core
{
    /// <summary>
    /// One condition of a query: the named attribute compared, with an operator, against one or
    /// more values. A resource without the attribute never matches.
    /// </summary>
    public class QueryRule
    {
        private readonly System.String name;
        private readonly QueryOperator op;
        private readonly System.String[] values;

        public QueryRule(System.String name, QueryOperator op, System.String value)
            : this(name, op, new System.String[] { value })
        {
        }

        /// <summary>
        /// An empty value array matches no resource.
        /// </summary>
        public QueryRule(System.String name, QueryOperator op, System.String[] values)
        {
            this.name = name;
            this.op = op;
            this.values = values;
        }

        /// <summary>
        /// Compares text ordinally: HAS_VALUE needs one of the attribute's values to equal one of
        /// the rule's, HAS_VALUE_STARTING needs one of them to start with one of the rule's.
        /// </summary>
        public bool matches(Resource resource)
        {
            System.String[] attrValues = resource.getAttributeStringValues(this.name);
            if (attrValues == null)
            {
                return false;
            }
            foreach (System.String attrValue in attrValues)
            {
                foreach (System.String value in this.values)
                {
                    if (this.op == QueryOperator.HAS_VALUE)
                    {
                        if (System.String.Equals(attrValue, value, System.StringComparison.Ordinal))
                        {
                            return true;
                        }
                    }
                    else if (this.op == QueryOperator.HAS_VALUE_STARTING)
                    {
                        if (attrValue != null && value != null && attrValue.StartsWith(value, System.StringComparison.Ordinal))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
