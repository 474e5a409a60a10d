namespace com.obrotro.wing.core
{
    /// <summary>
    /// The resources a provider found for a query, and how complete that answer is.
    /// </summary>
    public class QueryResult
    {
        private readonly Resource[] resources;
        private readonly QueryStatus status;

        public QueryResult(Resource[] resources, QueryStatus status)
        {
            this.resources = resources;
            this.status = status;
        }

        public Resource[] getResources()
        {
            return this.resources;
        }

        public QueryStatus getStatus()
        {
            return this.status;
        }
    }
}
