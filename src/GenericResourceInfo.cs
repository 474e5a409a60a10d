namespace com.obrotro.wing.facadesupport
{
    using com.ms.vjsharp.cor;

    /// <summary>This class extends AbstractResourceInfoImpl to allow creation and
    /// initialization of the appropriate ResourceInfo object for any resource
    /// type
    /// </summary>
    [JavaFlags(48)]
    public sealed class GenericResourceInfo : AbstractResourceInfoImpl
    {
        /// <summary>
        /// Used where a resource needs the common attribute accessors but no type-specific ones.
        /// </summary>
        public GenericResourceInfo(java.util.Map attributes):base(attributes)
        {
        }
    }
}
