namespace com.obrotro.xml.PNAgentProtocol
{
    /// <summary>Width and height in pixels, as text.</summary>
    public class Dimension
    {
        public System.String Width;

        public System.String Height;
    }
}
