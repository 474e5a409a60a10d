namespace com.obrotro.wing.webpn
{
    /// <summary>A search result read as applications.</summary>
    public interface ApplicationInfoSet
    {
        ApplicationInfo[] getApps();
    }
}
