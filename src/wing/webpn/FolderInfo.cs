namespace com.obrotro.wing.webpn
{
    /// <summary>A folder of published resources.</summary>
    public interface FolderInfo : ResourceInfo
    {
        bool getFolderHasDesktop();
    }
}
