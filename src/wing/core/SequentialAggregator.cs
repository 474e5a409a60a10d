namespace com.obrotro.wing.core
{
    /// <summary>
    /// Asks each source in turn and joins their resources in source order. The status is FULL only
    /// when every source answered FULL; otherwise it is the first other status a source gave.
    /// </summary>
    public class SequentialAggregator : Provider
    {
        private readonly Source[] sources;

        public SequentialAggregator(Source[] sources)
        {
            this.sources = sources;
        }

        public QueryResult findResources(Query query, Context context)
        {
            java.util.ArrayList found = new java.util.ArrayList();
            QueryStatus status = QueryStatus.FULL;
            bool allFull = true;
            foreach (Source source in this.sources)
            {
                QueryResult result = source.findResources(query, context);
                foreach (Resource resource in result.getResources())
                {
                    found.add(resource);
                }
                if (allFull && result.getStatus() != QueryStatus.FULL)
                {
                    allFull = false;
                    status = result.getStatus();
                }
            }
            return new QueryResult((Resource[]) found.toArray(new Resource[0]), status);
        }
    }
}
