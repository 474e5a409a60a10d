namespace com.obrotro.wing.types
{
    /// <summary>
    /// A proxy found by an auto-configuration script; its type is always SCRIPT.
    /// </summary>
    public class AutoConfigProxySpecification : ProxySpecification
    {
        private readonly System.String configURL;

        public AutoConfigProxySpecification(System.String configURL) : base(ProxyType.SCRIPT)
        {
            this.configURL = configURL;
        }

        public System.String getConfigURL()
        {
            return configURL;
        }
    }
}
