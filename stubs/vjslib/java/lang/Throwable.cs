// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public class Throwable : System.Exception
    {
        public Throwable()
        {
        }

        public Throwable(System.String message) : base(message)
        {
        }

        public Throwable(System.String message, Throwable cause) : base(message, cause)
        {
        }
    }
}
