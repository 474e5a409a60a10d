namespace com.obrotro.wing.core
{
    /// <summary>
    /// A set of rules that a resource must all satisfy. A query with no rules matches every
    /// resource.
    /// </summary>
    public class Query
    {
        private readonly java.util.ArrayList rules = new java.util.ArrayList();

        public Query()
        {
        }

        public void addRule(QueryRule rule)
        {
            this.rules.add(rule);
        }

        /// <summary>True when every rule holds for the resource.</summary>
        public bool matches(Resource resource)
        {
            java.util.Iterator it = this.rules.iterator();
            while (it.hasNext())
            {
                if (!((QueryRule) it.next()).matches(resource))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
