namespace com.obrotro.wing.types
{
    /// <summary>
    /// A cookie a published resource asks the client to hold. Only held and cast to here; it has no members.
    /// </summary>
    public class ClientCookie
    {
    }
}
