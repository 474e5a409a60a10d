namespace com.obrotro.xml.NFuseProtocol
{
    /// <summary>Protocol element with the client's address text (field ClientAddress, from the base).</summary>
    public class ClientAddress : ClientAddressBase
    {
    }
}
