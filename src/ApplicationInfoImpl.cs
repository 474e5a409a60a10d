/*
 * Reads application settings out of an attribute map that the constructor hands to the base class.
 * Each getter asks a base-class helper for one attribute key, then casts or converts the value to
 * the type the interface expects. The two array getters copy a multi-valued attribute into a typed
 * array and return an empty array when the attribute is missing. DocumentInfoImpl also builds
 * instances of this class over its own attribute map.
 */
namespace com.obrotro.wing.facadesupport
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>This class implements the <c>com.obrotro.wing.webpn.ApplicationInfo</c>
    /// interface.
    /// </summary>
    /// <seealso cref="com.obrotro.wing.webpn.ApplicationInfo">
    /// </seealso>
    [JavaInterfaces("1;com/obrotro/wing/webpn/ApplicationInfo;")]
    public class ApplicationInfoImpl : AbstractResourceInfoImpl
        , com.obrotro.wing.webpn.ApplicationInfo
    
    {
        virtual public System.String getInternalAppName()
        {
            // Reads the same key that DocumentInfoImpl.getInternalDocName reads, so an application
            // and a document built over one map report the same internal name.
            return doGetStringAttribute("Obrotro.IdAtSource", null);
        }

        virtual public com.obrotro.wing.types.ColorDepth getColorDepth()
        {
            // The stored value must already be a ColorDepth object, because a value of any other
            // type makes the cast throw InvalidCastException. The same holds for the casts in the
            // next three getters.
            return (com.obrotro.wing.types.ColorDepth) doGetAttribute("Obrotro.MPS.ColorDepth");
        }

        virtual public com.obrotro.wing.types.AppDisplaySize getDisplaySize()
        {
            return (com.obrotro.wing.types.AppDisplaySize) doGetAttribute("Obrotro.MPS.AppDisplaySize");
        }

        virtual public com.obrotro.wing.types.AudioQuality getAudioQuality()
        {
            return (com.obrotro.wing.types.AudioQuality) doGetAttribute("Obrotro.MPS.AudioQuality");
        }

        virtual public com.obrotro.wing.types.EncryptionLevel getEncryptionLevel()
        {
            return (com.obrotro.wing.types.EncryptionLevel) doGetAttribute("Obrotro.MPS.Encryption");
        }

        virtual public bool getSSLEnabled()
        {
            // False is passed as the fallback value for the boolean lookup.
            return doGetBooleanAttribute("Obrotro.MPS.SSLEnabled", false);
        }

        public override com.obrotro.wing.types.ClientCookie[] getClientCookies()
        {
            // This override and the ones below only call the base implementation, so they change
            // no behaviour.
            return base.getClientCookies();
        }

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

        virtual public com.obrotro.wing.types.FileType[] getFileTypes()
        {
            System.Object[] values = doGetAttributeValues("Obrotro.MPS.PlaysFileType");
            com.obrotro.wing.types.FileType[] retVal;
            int i;

            // A missing attribute gives a zero-length array instead of null, so callers can loop
            // over the result without a null check.
            if (values == null)
            {
                retVal = new com.obrotro.wing.types.FileType[0];
            }
            else
            {
                // The result keeps the length and order of the stored values; for example, two
                // stored values give a two-element array in the same order.
                retVal = new com.obrotro.wing.types.FileType[values.Length];
                for (i = 0; i < values.Length; i++)
                {
                    // Each element is cast on its own, so a single element that is not a FileType
                    // makes the whole call throw.
                    retVal[i] = (com.obrotro.wing.types.FileType)values[i];
                }
            }
            return retVal;
        }

        virtual public com.obrotro.wing.types.ClientType[] getClientTypes()
        {
            System.Object[] values = doGetAttributeValues("Obrotro.MPS.AccessClient");
            com.obrotro.wing.types.ClientType[] retVal;
            int i;

            if (values == null)
            {
                // As in getFileTypes, a missing attribute gives an empty array, never null.
                retVal = new com.obrotro.wing.types.ClientType[0];
            }
            else
            {
                retVal = new com.obrotro.wing.types.ClientType[values.Length];
                for (i = 0; i < values.Length; i++)
                {
                    retVal[i] = (com.obrotro.wing.types.ClientType)values[i];
                }
            }
            return retVal;
        }

        virtual public bool getAppIsDesktop()
        {
            return doGetBooleanAttribute("Obrotro.MPS.AppIsDesktop", false);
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

        /// <summary>
        /// DocumentInfoImpl.getLaunchingAppInfo calls this constructor with a document's own map,
        /// so that application view reads the document's attributes.
        /// </summary>
        public ApplicationInfoImpl(java.util.Map attributes):base(attributes)
        {
        }
    }
}
