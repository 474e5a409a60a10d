namespace com.obrotro.wing
{
    /// <summary>
    /// A failure while talking to a resource source.
    /// </summary>
    public class SourceIOException : java.io.IOException
    {
        public SourceIOException(System.String message) : base(message)
        {
        }

        public SourceIOException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
