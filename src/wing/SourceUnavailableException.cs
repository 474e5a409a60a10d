namespace com.obrotro.wing
{
    /// <summary>
    /// The resource source could not be reached at all.
    /// </summary>
    public class SourceUnavailableException : SourceIOException
    {
        public SourceUnavailableException(System.String message) : base(message)
        {
        }

        public SourceUnavailableException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
