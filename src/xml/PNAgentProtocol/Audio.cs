namespace com.obrotro.xml.PNAgentProtocol
{
    /// <summary>Protocol element with the requested audio quality as text.</summary>
    public class Audio
    {
        public System.String Value;
    }
}
