/*
 * A getter-only contract that adds launch settings to ResourceInfo. DesktopInfo extends it, so
 * every desktop is also an application.
 */
namespace com.obrotro.wing.webpn
{
    /// <summary>A published application with its launch settings.</summary>
    public interface ApplicationInfo : ResourceInfo
    {
        System.String getInternalAppName();

        com.obrotro.wing.types.ColorDepth getColorDepth();

        com.obrotro.wing.types.AppDisplaySize getDisplaySize();

        /// <summary>
        /// For AudioQuality.OFF, toICAString returns null, so code that writes launch settings from
        /// this value must handle null.
        /// </summary>
        com.obrotro.wing.types.AudioQuality getAudioQuality();

        com.obrotro.wing.types.EncryptionLevel getEncryptionLevel();

        bool getSSLEnabled();

        com.obrotro.wing.types.ClientCookie[] getClientCookies();

        bool getShowOnDesktop();

        bool getShowOnStartMenu();

        System.String getStartMenuPath();

        com.obrotro.wing.types.FileType[] getFileTypes();

        com.obrotro.wing.types.ClientType[] getClientTypes();

        bool getAppIsDesktop();

        bool getRemoteAccessEnabled();

        int getSequenceNumber();

        /// <summary>
        /// DocumentInfo and SessionInfo also declare this, but they do not derive from
        /// ApplicationInfo.
        /// </summary>
        System.String getServerType();
    }
}
