namespace com.obrotro.wing.types
{
    /// <summary>
    /// How a published desktop is assigned to users. Only held and cast to here; it has no members.
    /// </summary>
    public class DesktopAssignmentType
    {
    }
}
