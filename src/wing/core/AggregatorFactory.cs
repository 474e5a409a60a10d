namespace com.obrotro.wing.core
{
    /// <summary>
    /// Named by class in the chain configuration; makes one provider that answers for all the
    /// given sources.
    /// </summary>
    public interface AggregatorFactory
    {
        Provider createAggregator(com.obrotro.wing.StaticEnvironmentAdaptor env, Source[] sources, com.obrotro.wing.config.GlobalConfiguration globalConfig, java.util.Map @params);
    }
}
