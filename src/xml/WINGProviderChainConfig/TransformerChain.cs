namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// A named chain of transformers, applied in element order.
    /// </summary>
    public class TransformerChain
    {
        /// <summary>Attribute.</summary>
        public System.String id;
        public Transformer[] Transformer;
    }
}
