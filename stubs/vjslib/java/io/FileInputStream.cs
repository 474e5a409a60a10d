// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.io
{
    public class FileInputStream : InputStream
    {
        private readonly byte[] data;
        private int position = 0;

        public FileInputStream(System.String path)
        {
            try
            {
                data = System.IO.File.ReadAllBytes(path);
            }
            catch (System.IO.IOException e)
            {
                throw new IOException(path + ": " + e.Message);
            }
            catch (System.UnauthorizedAccessException e)
            {
                throw new IOException(path + ": " + e.Message);
            }
        }

        public override int read()
        {
            return position < data.Length ? data[position++] : -1;
        }
    }
}
