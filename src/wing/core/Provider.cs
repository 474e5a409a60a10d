namespace com.obrotro.wing.core
{
    /// <summary>
    /// Anything that answers a query with resources: a source, a transformer or an aggregator.
    /// </summary>
    public interface Provider
    {
        QueryResult findResources(Query query, Context context);
    }
}
