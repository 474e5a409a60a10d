namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// The aggregator over all sources: its factory class name, parameters and the ids of the
    /// transformer chains that wrap it.
    /// </summary>
    public class Aggregator
    {
        /// <summary>Attribute.</summary>
        public System.String factory;
        public Parameter[] Parameter;
        public System.String[] TransformerChainRef;
    }
}
