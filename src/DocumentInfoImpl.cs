/*
 * Exposes a document resource from the attribute map held by the base class. Most getters forward
 * to the base class or read one attribute. getLaunchingAppInfo returns an application view over
 * the same map when the document can be displayed or streamed.
 */
namespace com.obrotro.wing.facadesupport
{
    using com.ms.vjsharp.cor;

    /// <summary>This class implements the <c>com.obrotro.wing.webpn.DocumentInfo</c>
    /// interface.
    /// </summary>
    /// <seealso cref="com.obrotro.wing.webpn.DocumentInfo">
    /// </seealso>
    [JavaInterfaces("1;com/obrotro/wing/webpn/DocumentInfo;")]
    public sealed class DocumentInfoImpl : AbstractResourceInfoImpl, com.obrotro.wing.webpn.DocumentInfo
    {
        public System.String getDocumentURL()
        {
            return doGetStringAttribute("Obrotro.AccessURL", null);
        }

        /// <summary>
        /// This override and those below only call the base implementation.
        /// </summary>
        public override bool getShowOnDesktop()
        {
            return base.getShowOnDesktop();
        }

        public override bool getShowOnStartMenu()
        {
            return base.getShowOnStartMenu();
        }

        public override System.String getStartMenuRoot()
        {
            return base.getStartMenuRoot();
        }

        public override System.String getStartMenuPath()
        {
            return base.getStartMenuPath();
        }

        public override bool getRemoteAccessEnabled()
        {
            return base.getRemoteAccessEnabled();
        }

        public override int getSequenceNumber()
        {
            return base.getSequenceNumber();
        }

        public override System.String getServerType()
        {
            return base.getServerType();
        }
        
        public System.String getInternalDocName()
        {
            // This is the same key ApplicationInfoImpl.getInternalAppName reads.
            return doGetStringAttribute("Obrotro.IdAtSource", null);
        }

        public com.obrotro.wing.webpn.ApplicationInfo getLaunchingAppInfo()
        {
            // A DISPLAY or STREAM access method is enough to return an application view. With
            // neither available the method returns null, so callers must check the result.
            if (isAccessMethodAvailable(com.obrotro.wing.webpn.AccessMethod.DISPLAY) || isAccessMethodAvailable(com.obrotro.wing.webpn.AccessMethod.STREAM))
            {
                // The new object shares this document's attributes map, so its getters read the
                // document's attributes.
                return new ApplicationInfoImpl(attributes);
            }
            return null;
        }

        public DocumentInfoImpl(java.util.Map attributes):base(attributes)
        {
        }
    }
}
