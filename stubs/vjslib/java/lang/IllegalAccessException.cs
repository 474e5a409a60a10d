// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class IllegalAccessException : Exception
    {
        public IllegalAccessException()
        {
        }

        public IllegalAccessException(System.String message) : base(message)
        {
        }

        public IllegalAccessException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
