/*
 * Exposes a folder resource over the base class's attribute map and adds one flag telling whether
 * the folder has a desktop.
 */
namespace com.obrotro.wing.facadesupport
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>This class implements the <c>com.obrotro.wing.webpn.FolderInfo</c>
    /// interface.
    /// </summary>
    /// <seealso cref="com.obrotro.wing.webpn.FolderInfo">
    /// </seealso>
    [JavaInterfaces("1;com/obrotro/wing/webpn/FolderInfo;")]
    public sealed class FolderInfoImpl : AbstractResourceInfoImpl, com.obrotro.wing.webpn.FolderInfo
    {
        public bool getFolderHasDesktop()
        {
            System.String stringValue = getAttribute("Obrotro.MPS.FolderHasDesktop");
            // The flag is true only when the value exactly matches, case included, the string form
            // of Boolean.TRUE. A missing value or any other text gives false.
            return ((stringValue == null) ? false : String.Equals(java.lang.Boolean.TRUE.ToString(), stringValue));
        }
        
        public FolderInfoImpl(java.util.Map attributes):base(attributes)
        {
        }
    }
}
