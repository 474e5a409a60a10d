// Stand-in for a presentation-server farm: the registry of the farms' published resources.
namespace stubs.farm
{
    /// <summary>
    /// The resources published into each named farm, kept in publish order. Safe to use from
    /// several threads.
    /// </summary>
    public static class Farms
    {
        private static readonly System.Object sync = new System.Object();
        private static readonly System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<FarmResource>> farms =
            new System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<FarmResource>>();

        /// <summary>Adds the resource to the named farm, creating the farm on first use.</summary>
        public static void publish(System.String farmName, FarmResource resource)
        {
            lock (sync)
            {
                System.Collections.Generic.List<FarmResource> resources;
                if (!farms.TryGetValue(farmName, out resources))
                {
                    resources = new System.Collections.Generic.List<FarmResource>();
                    farms[farmName] = resources;
                }
                resources.Add(resource);
            }
        }

        /// <summary>A snapshot of the farm's resources in publish order; empty for an unknown farm.</summary>
        internal static FarmResource[] getResources(System.String farmName)
        {
            lock (sync)
            {
                System.Collections.Generic.List<FarmResource> resources;
                return farms.TryGetValue(farmName, out resources) ? resources.ToArray() : new FarmResource[0];
            }
        }
    }
}
