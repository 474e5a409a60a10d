// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    public sealed class Integer
    {
        private readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        public int intValue()
        {
            return value;
        }

        public static System.String toString(int i)
        {
            return i.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public override bool Equals(System.Object o)
        {
            return o is Integer && ((Integer) o).value == value;
        }

        public override int GetHashCode()
        {
            return value;
        }

        public override System.String ToString()
        {
            return toString(value);
        }
    }
}
