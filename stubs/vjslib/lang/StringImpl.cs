// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace com.ms.vjsharp.lang
{
    /// <summary>java.lang.String's methods for .NET strings.</summary>
    public sealed class StringImpl
    {
        private StringImpl()
        {
        }

        public static int length(System.String s)
        {
            return s.Length;
        }

        public static bool equals(System.String s, System.Object o)
        {
            return s.Equals(o);
        }

        public static bool equalsIgnoreCase(System.String s, System.String other)
        {
            return other != null && System.String.Equals(s, other, System.StringComparison.OrdinalIgnoreCase);
        }

        public static int indexOf(System.String s, char c)
        {
            return s.IndexOf(c);
        }

        public static System.String valueOf(int i)
        {
            return i.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
