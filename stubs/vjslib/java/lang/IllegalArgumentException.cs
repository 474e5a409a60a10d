// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException()
        {
        }

        public IllegalArgumentException(System.String message) : base(message)
        {
        }

        public IllegalArgumentException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
