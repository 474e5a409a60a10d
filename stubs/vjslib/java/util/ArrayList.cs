// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    public class ArrayList : List
    {
        internal readonly System.Collections.Generic.List<System.Object> items;

        public ArrayList()
        {
            items = new System.Collections.Generic.List<System.Object>();
        }

        public ArrayList(int initialCapacity)
        {
            items = new System.Collections.Generic.List<System.Object>(initialCapacity);
        }

        public bool add(System.Object o)
        {
            items.Add(o);
            return true;
        }

        public bool addAll(List other)
        {
            Iterator it = other.iterator();
            while (it.hasNext())
            {
                items.Add(it.next());
            }
            return other.size() > 0;
        }

        public int size()
        {
            return items.Count;
        }

        public Iterator iterator()
        {
            return new ListIterator(items);
        }

        /// <summary>Fills the given array when it is big enough (a null follows the last element
        /// when there is room), else returns a new array of the same element type.</summary>
        public System.Object[] toArray(System.Object[] a)
        {
            if (a.Length < items.Count)
            {
                a = (System.Object[]) System.Array.CreateInstance(a.GetType().GetElementType(), items.Count);
            }
            items.CopyTo(a, 0);
            if (a.Length > items.Count)
            {
                a[items.Count] = null;
            }
            return a;
        }

        private sealed class ListIterator : Iterator
        {
            private readonly System.Collections.Generic.List<System.Object> items;
            private int position = 0;

            public ListIterator(System.Collections.Generic.List<System.Object> items)
            {
                this.items = items;
            }

            public bool hasNext()
            {
                return position < items.Count;
            }

            public System.Object next()
            {
                if (position >= items.Count)
                {
                    throw new System.InvalidOperationException("No more elements");
                }
                return items[position++];
            }
        }
    }
}
