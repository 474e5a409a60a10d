namespace com.obrotro.wing.webpn
{
    /// <summary>A running or disconnected session on a server.</summary>
    public interface SessionInfo : ResourceInfo
    {
        ApplicationInfo getInitialAppInfo();

        System.String getInternalAppName();

        System.String getServerType();

        System.String getHostId();

        System.String getHostIdType();

        System.String getSessionId();
    }
}
