// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public sealed class Boolean
    {
        public static readonly Boolean TRUE = new Boolean(true);
        public static readonly Boolean FALSE = new Boolean(false);

        private readonly bool value;

        private Boolean(bool value)
        {
            this.value = value;
        }

        /// <summary>TRUE only for the text "true" in any case; anything else, null too, is FALSE.</summary>
        public static Boolean valueOf(System.String s)
        {
            return System.String.Equals(s, "true", System.StringComparison.OrdinalIgnoreCase) ? TRUE : FALSE;
        }

        public bool booleanValue()
        {
            return value;
        }

        public override bool Equals(System.Object o)
        {
            return o is Boolean && ((Boolean) o).value == value;
        }

        public override int GetHashCode()
        {
            return value ? 1231 : 1237;
        }

        public override System.String ToString()
        {
            return value ? "true" : "false";
        }
    }
}
