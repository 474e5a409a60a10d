namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// The source used for one source type: its factory class name, parameters and the ids of
    /// the transformer chains that wrap it.
    /// </summary>
    public class Source
    {
        /// <summary>Attribute.</summary>
        public System.String sourceType;
        /// <summary>Attribute.</summary>
        public System.String factory;
        public Parameter[] Parameter;
        public System.String[] TransformerChainRef;
    }
}
