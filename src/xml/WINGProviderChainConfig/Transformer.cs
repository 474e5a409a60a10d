namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// One transformer of a chain: its factory class name and parameters.
    /// </summary>
    public class Transformer
    {
        /// <summary>Attribute.</summary>
        public System.String factory;
        public Parameter[] Parameter;
    }
}
