/*
 * The shared read-only base for application, desktop, document, folder and session views. It adds
 * an id, icons, access methods and named attributes to the name and path from Displayable.
 */
namespace com.obrotro.wing.webpn
{
    /// <summary>A published resource as the front end sees it (read-only attribute view).</summary>
    public interface ResourceInfo : Displayable
    {
        System.String getId();

        System.String getDescription();

        com.obrotro.wing.facadesupport.Icon getIcon();

        com.obrotro.wing.facadesupport.Icon[] getMultiImageIcon();

        com.obrotro.wing.types.IconType[] getMultiImageIconInfo();

        System.String getFullIconHash();

        bool getHasClientHostedApps();

        com.obrotro.wing.facadesupport.IcoData getFullIconData();

        AccessMethod getDefaultAccessMethod();

        /// <summary>
        /// Access methods come back as AccessMethod instances, so membership and defaults are
        /// compared by reference, not by their text.
        /// </summary>
        AccessMethod[] getAvailableAccessMethods();

        bool isAccessMethodAvailable(AccessMethod method);

        bool isEnabled();

        /// <summary>
        /// Attributes are looked up by a plain name string, so a misspelt name still compiles.
        /// </summary>
        System.String getAttribute(System.String name);

        System.String[] getAttributeValues(System.String name);

        System.String getStartMenuRoot();

        System.String getNameOfSource();
    }
}
