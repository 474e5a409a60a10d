// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class ClassNotFoundException : Exception
    {
        public ClassNotFoundException()
        {
        }

        public ClassNotFoundException(System.String message) : base(message)
        {
        }

        public ClassNotFoundException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
