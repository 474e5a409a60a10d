namespace com.obrotro.wing.config
{
    /// <summary>
    /// Settings shared by every provider of an engine. It holds nothing here; the chain builder
    /// only passes it on to the factories.
    /// </summary>
    public class GlobalConfiguration
    {
    }
}
