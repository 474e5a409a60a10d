namespace com.obrotro.xml.PNAgentProtocol
{
    /// <summary>Protocol element with the requested key passthrough option as text.</summary>
    public class TransparentKeyPassthrough
    {
        public System.String Value;
    }
}
