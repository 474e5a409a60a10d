namespace com.obrotro.xml.PNAgentProtocol
{
    /// <summary>Protocol element with the requested display size.</summary>
    public class DisplaySize
    {
        public DisplaySizeValue Value;
    }
}
