// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class InstantiationException : Exception
    {
        public InstantiationException()
        {
        }

        public InstantiationException(System.String message) : base(message)
        {
        }

        public InstantiationException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
