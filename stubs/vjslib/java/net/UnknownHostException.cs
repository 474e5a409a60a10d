// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.net
{
    public class UnknownHostException : java.io.IOException
    {
        public UnknownHostException()
        {
        }

        public UnknownHostException(System.String message) : base(message)
        {
        }

        public UnknownHostException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
