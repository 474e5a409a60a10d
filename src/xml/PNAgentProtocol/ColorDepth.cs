namespace com.obrotro.xml.PNAgentProtocol
{
    /// <summary>Protocol element with the requested colour depth code as text.</summary>
    public class ColorDepth
    {
        public System.String Value;
    }
}
