namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// Root element of a provider chain configuration. Repeatable child elements are arrays, and
    /// an absent child is null.
    /// </summary>
    public class ProviderChainGroup : com.obrotro.xml.rt.XmlMessage
    {
        public TransformerChain[] TransformerChain;
        public Source[] Source;
        public Aggregator Aggregator;
        public GlobalTransformers GlobalTransformers;
    }
}
