namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// One named parameter; its value is the element text, in the inherited field Parameter.
    /// </summary>
    public class Parameter : ParameterBase
    {
        /// <summary>Attribute.</summary>
        public System.String name;
    }
}
