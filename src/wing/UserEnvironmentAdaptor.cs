namespace com.obrotro.wing
{
    /// <summary>
    /// The per-user state stores handed in by the web host.
    /// </summary>
    public interface UserEnvironmentAdaptor : Component
    {
        java.util.Map getSessionCache();
        java.util.Map getSessionState();
        java.util.Map getClientSessionState();
        java.util.Map getUserState();
        java.util.Map getDeviceState();
        void commitState();
        bool isCommitted();
        void destroy();
    }
}
