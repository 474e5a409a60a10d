// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException()
        {
        }

        public UnsupportedOperationException(System.String message) : base(message)
        {
        }

        public UnsupportedOperationException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
