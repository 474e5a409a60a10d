namespace com.obrotro.wing.types
{
    /// <summary>
    /// The network proxy a launch is told to use. Plain instances serve the types that need no
    /// further data (CLIENT, AUTO, WPAD_AUTO, NONE).
    /// </summary>
    public class ProxySpecification
    {
        private readonly ProxyType type;

        public ProxySpecification(ProxyType type)
        {
            this.type = type;
        }

        public ProxyType getType()
        {
            return type;
        }
    }
}
