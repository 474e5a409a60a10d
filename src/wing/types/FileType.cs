namespace com.obrotro.wing.types
{
    /// <summary>
    /// A file type a published application can open. Only held and cast to here; it has no members.
    /// </summary>
    public class FileType
    {
    }
}
