// Stand-in for a presentation-server farm: the factory the chain configuration names for farm sources.
namespace stubs.farm
{
    /// <summary>
    /// Makes a FarmSource for the farm named by the MPSFarmConfig under the key "MPSFarmConfig".
    /// </summary>
    public class FarmSourceFactory : com.obrotro.wing.core.SourceFactory
    {
        public FarmSourceFactory()
        {
        }

        public com.obrotro.wing.core.Source createSource(com.obrotro.wing.StaticEnvironmentAdaptor env, com.obrotro.wing.config.GlobalConfiguration globalConfig, java.util.Map @params)
        {
            com.obrotro.wing.config.MPSFarmConfig farmConfig = (com.obrotro.wing.config.MPSFarmConfig) @params.get("MPSFarmConfig");
            return new FarmSource(farmConfig.getFarmName());
        }
    }
}
