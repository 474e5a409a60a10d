// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public sealed class StringBuffer
    {
        private readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

        public StringBuffer append(System.String s)
        {
            text.Append(s == null ? "null" : s);
            return this;
        }

        public StringBuffer append(System.Object o)
        {
            text.Append(o == null ? "null" : o.ToString());
            return this;
        }

        public override System.String ToString()
        {
            return text.ToString();
        }
    }
}
