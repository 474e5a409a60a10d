namespace com.obrotro.wing.core
{
    /// <summary>
    /// Makes a SequentialAggregator over the given sources. Named by class in the chain
    /// configuration's Aggregator element; it reads no parameters.
    /// </summary>
    public class SequentialAggregatorFactory : AggregatorFactory
    {
        public SequentialAggregatorFactory()
        {
        }

        public Provider createAggregator(com.obrotro.wing.StaticEnvironmentAdaptor env, Source[] sources, com.obrotro.wing.config.GlobalConfiguration globalConfig, java.util.Map @params)
        {
            return new SequentialAggregator(sources);
        }
    }
}
