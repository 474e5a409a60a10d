// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace com.ms.vjsharp.lang
{
    /// <summary>java.lang.Object's behaviour for .NET objects.</summary>
    public sealed class ObjectImpl
    {
        private ObjectImpl()
        {
        }

        /// <summary>Object.clone's check: only a Cloneable object may be cloned.</summary>
        public static System.Object clone(System.Object o)
        {
            if (!(o is java.lang.Cloneable))
            {
                throw new java.lang.CloneNotSupportedException(o.GetType().FullName);
            }
            return o;
        }

        /// <summary>Object.toString: class name, '@', hash code in hex.</summary>
        public static System.String jloToString(System.Object o)
        {
            return o.GetType().FullName + "@" + o.GetHashCode().ToString("x");
        }
    }
}
