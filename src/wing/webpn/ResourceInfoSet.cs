namespace com.obrotro.wing.webpn
{
    /// <summary>The resources a search found, with how complete the search was.</summary>
    public interface ResourceInfoSet
    {
        ResourceInfo[] getResources();

        SearchStatus getStatus();
    }
}
