namespace com.obrotro.wing.webpn
{
    /// <summary>A search result read as sessions.</summary>
    public interface SessionInfoSet
    {
        SessionInfo[] getSessions();
    }
}
