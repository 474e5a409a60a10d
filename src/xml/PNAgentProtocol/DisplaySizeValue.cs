namespace com.obrotro.xml.PNAgentProtocol
{
    /// <summary>A display size given as a percentage, as pixel dimensions or as a mode name.</summary>
    public class DisplaySizeValue
    {
        public System.String Percent;

        public System.String Mode;

        public Dimension Dimension;
    }
}
