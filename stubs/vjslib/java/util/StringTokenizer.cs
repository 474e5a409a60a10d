// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    /// <summary>Splits text at any of the delimiter characters; empty tokens are skipped.</summary>
    public class StringTokenizer
    {
        private readonly System.String[] tokens;
        private int position = 0;

        public StringTokenizer(System.String str, System.String delim)
        {
            tokens = str.Split(delim.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
        }

        public bool hasMoreTokens()
        {
            return position < tokens.Length;
        }

        public System.Object nextElement()
        {
            if (position >= tokens.Length)
            {
                throw new System.InvalidOperationException("No more tokens");
            }
            return tokens[position++];
        }
    }
}
