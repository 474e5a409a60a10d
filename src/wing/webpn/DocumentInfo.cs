namespace com.obrotro.wing.webpn
{
    /// <summary>A published document, opened at its URL or through a launching application.</summary>
    public interface DocumentInfo : ResourceInfo
    {
        System.String getDocumentURL();

        bool getShowOnDesktop();

        bool getShowOnStartMenu();

        System.String getStartMenuPath();

        bool getRemoteAccessEnabled();

        int getSequenceNumber();

        System.String getServerType();

        System.String getInternalDocName();

        ApplicationInfo getLaunchingAppInfo();
    }
}
