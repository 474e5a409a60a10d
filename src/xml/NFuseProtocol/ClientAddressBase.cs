namespace com.obrotro.xml.NFuseProtocol
{
    /// <summary>
    /// Holds the ClientAddress field of <see cref="ClientAddress"/>; C# does not allow a member
    /// named like its own class, so the field is declared here.
    /// </summary>
    public class ClientAddressBase
    {
        public System.String ClientAddress;
    }
}
