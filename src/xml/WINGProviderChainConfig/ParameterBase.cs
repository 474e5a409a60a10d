namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// Holds a Parameter element's text. C# forbids a member named like its own class, so the
    /// field named Parameter is declared here and inherited by Parameter.
    /// </summary>
    public abstract class ParameterBase
    {
        /// <summary>The element text.</summary>
        public System.String Parameter;
    }
}
