namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// The ids of the transformer chains that wrap the whole engine.
    /// </summary>
    public class GlobalTransformers
    {
        public System.String[] TransformerChainRef;
    }
}
