namespace com.obrotro.wing.config
{
    /// <summary>
    /// Thrown when a provider chain cannot be built from the configuration.
    /// </summary>
    public class ConfigurationException : java.lang.Exception
    {
        public ConfigurationException(System.String message) : base(message)
        {
        }
    }
}
