// Stand-in for a presentation-server farm: the source that answers queries for one farm.
namespace stubs.farm
{
    /// <summary>
    /// Answers a query with the farm's published resources that the query matches, in publish
    /// order, always with status FULL.
    /// </summary>
    public class FarmSource : com.obrotro.wing.core.Source
    {
        private readonly System.String farmName;

        public FarmSource(System.String farmName)
        {
            this.farmName = farmName;
        }

        public com.obrotro.wing.core.QueryResult findResources(com.obrotro.wing.core.Query query, com.obrotro.wing.core.Context context)
        {
            System.Collections.Generic.List<com.obrotro.wing.core.Resource> found = new System.Collections.Generic.List<com.obrotro.wing.core.Resource>();
            foreach (FarmResource resource in Farms.getResources(this.farmName))
            {
                if (query.matches(resource))
                {
                    found.Add(resource);
                }
            }
            return new com.obrotro.wing.core.QueryResult(found.ToArray(), com.obrotro.wing.core.QueryStatus.FULL);
        }
    }
}
