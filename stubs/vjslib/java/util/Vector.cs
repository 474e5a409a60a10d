// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    public class Vector
    {
        private readonly System.Collections.Generic.List<System.Object> items = new System.Collections.Generic.List<System.Object>();

        public void addElement(System.Object o)
        {
            items.Add(o);
        }

        public int size()
        {
            return items.Count;
        }

        public void copyInto(System.Object[] array)
        {
            items.CopyTo(array, 0);
        }
    }
}
