// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    public sealed class Collections
    {
        private Collections()
        {
        }

        /// <summary>A live read-only view: reads see later changes to the map, writes throw.</summary>
        public static Map unmodifiableMap(Map map)
        {
            return new UnmodifiableMap(map);
        }

        /// <summary>A view whose every call holds the view's lock.</summary>
        public static Map synchronizedMap(Map map)
        {
            return new SynchronizedMap(map);
        }

        /// <summary>Stable sort, as Java's: elements that compare equal keep their order.</summary>
        public static void sort(List list, Comparator c)
        {
            System.Collections.Generic.List<System.Object> items = ((ArrayList) list).items;
            System.Object[] sorted = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OrderBy(items, x => x,
                System.Collections.Generic.Comparer<System.Object>.Create((a, b) => c.compare(a, b))));
            items.Clear();
            items.AddRange(sorted);
        }

        private sealed class UnmodifiableMap : Map
        {
            private readonly Map map;

            public UnmodifiableMap(Map map)
            {
                this.map = map;
            }

            public System.Object get(System.Object key)
            {
                return map.get(key);
            }

            public System.Object put(System.Object key, System.Object value)
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public void putAll(Map other)
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return map.GetEnumerator();
            }
        }

        private sealed class SynchronizedMap : Map
        {
            private readonly Map map;

            public SynchronizedMap(Map map)
            {
                this.map = map;
            }

            public System.Object get(System.Object key)
            {
                lock (this)
                {
                    return map.get(key);
                }
            }

            public System.Object put(System.Object key, System.Object value)
            {
                lock (this)
                {
                    return map.put(key, value);
                }
            }

            public void putAll(Map other)
            {
                lock (this)
                {
                    map.putAll(other);
                }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                // As in Java, the caller holds the lock while it walks the map.
                return map.GetEnumerator();
            }
        }
    }
}
