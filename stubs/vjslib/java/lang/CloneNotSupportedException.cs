// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class CloneNotSupportedException : Exception
    {
        public CloneNotSupportedException()
        {
        }

        public CloneNotSupportedException(System.String message) : base(message)
        {
        }

        public CloneNotSupportedException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
