namespace com.obrotro.wing.types
{
    /// <summary>
    /// One image of a resource's multi-image icon. Only held and cast to here; it has no members.
    /// </summary>
    public class IconType
    {
    }
}
