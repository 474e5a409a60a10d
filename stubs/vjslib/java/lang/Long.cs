// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public sealed class Long
    {
        private Long()
        {
        }

        public static System.String toString(long l)
        {
            return l.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
