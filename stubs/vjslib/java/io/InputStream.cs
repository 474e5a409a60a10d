// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.io
{
    public abstract class InputStream
    {
        /// <summary>The next byte (0 to 255), or -1 at the end of the stream.</summary>
        public abstract int read();
    }
}
