// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.io
{
    public class IOException : java.lang.Exception
    {
        public IOException()
        {
        }

        public IOException(System.String message) : base(message)
        {
        }

        public IOException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
