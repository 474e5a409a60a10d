namespace com.obrotro.wing.facadesupport
{
    using com.ms.vjsharp.cor;

    /// <summary>This class implements the <c>com.obrotro.wing.webpn.DesktopInfo</c>
    /// interface.
    /// </summary>
    /// <seealso cref="com.obrotro.wing.webpn.DesktopInfo">
    /// </seealso>
    [JavaInterfaces("1;com/obrotro/wing/webpn/DesktopInfo;")]
    public class DesktopInfoImpl : ApplicationInfoImpl
        , com.obrotro.wing.webpn.DesktopInfo
    
    {
        /// <summary>Determine whether it's permitted to power-off the machine hosting the
        /// Virtual Desktop
        /// </summary>
        /// <returns> true if it's permitted to power-off, false otherwise
        /// </returns>
        public virtual bool canPowerOff()
        {
            // Power-off is refused unless the attribute is present and true.
            return doGetBooleanAttribute("Obrotro.MPS.DesktopCanPowerOff", false);
        }

        /// <summary>Gets the assignment type for this desktop
        /// </summary>
        public virtual com.obrotro.wing.types.DesktopAssignmentType getAssignmentType()
        {
            // The value is cast directly and is null when the attribute is absent.
            return (com.obrotro.wing.types.DesktopAssignmentType) doGetAttribute("Obrotro.MPS.DesktopAssignmentType");
        }

        /// <summary>Gets the host name for this desktop
        /// </summary>
        public virtual System.String getHostName()
        {
            return doGetStringAttribute("Obrotro.MPS.DesktopHostName", null);
        }

        /// <summary>
        /// Desktop attributes are read from the same map as the application settings inherited from
        /// ApplicationInfoImpl.
        /// </summary>
        public DesktopInfoImpl(java.util.Map attributes):base(attributes)
        {
        }
    }
}
