namespace com.obrotro.xml.rt
{
    /// <summary>
    /// Base of every message a marshaller parses; callers test the result's type.
    /// </summary>
    public abstract class XmlMessage
    {
    }
}
