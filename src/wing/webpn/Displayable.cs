namespace com.obrotro.wing.webpn
{
    /// <summary>Anything shown in a folder tree: a name and a backslash-separated folder path.</summary>
    public interface Displayable
    {
        System.String getDisplayName();

        System.String getDisplayPath();
    }
}
