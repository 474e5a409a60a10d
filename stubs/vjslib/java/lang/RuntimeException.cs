// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class RuntimeException : Exception
    {
        public RuntimeException()
        {
        }

        public RuntimeException(System.String message) : base(message)
        {
        }

        public RuntimeException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
