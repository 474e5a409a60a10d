namespace com.obrotro.wing.config
{
    /// <summary>
    /// The settings an engine is built from: the farms to ask, the global configuration, and the
    /// client proxy and DMZ routing policies, which are held as given and passed on to factories.
    /// </summary>
    public class Configuration
    {
        private readonly java.util.List mpsFarmConfigs;
        private readonly GlobalConfiguration globalConfig;
        private readonly System.Object clientProxyPolicy;
        private readonly System.Object dmzRoutingPolicy;

        /// <param name="mpsFarmConfigs">A list of MPSFarmConfig, one for each farm.</param>
        public Configuration(java.util.List mpsFarmConfigs, GlobalConfiguration globalConfig, System.Object clientProxyPolicy, System.Object dmzRoutingPolicy)
        {
            this.mpsFarmConfigs = mpsFarmConfigs;
            this.globalConfig = globalConfig;
            this.clientProxyPolicy = clientProxyPolicy;
            this.dmzRoutingPolicy = dmzRoutingPolicy;
        }

        public java.util.List getMPSFarmConfigs()
        {
            return this.mpsFarmConfigs;
        }

        public GlobalConfiguration getGlobalConfig()
        {
            return this.globalConfig;
        }

        public System.Object getClientProxyPolicy()
        {
            return this.clientProxyPolicy;
        }

        public System.Object getDMZRoutingPolicy()
        {
            return this.dmzRoutingPolicy;
        }
    }
}
