// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(System.String message) : base(message)
        {
        }

        public Exception(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
