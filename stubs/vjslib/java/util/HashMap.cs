// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    /// <summary>Hash map that, like Java's, takes a null key.</summary>
    public class HashMap : Map
    {
        private static readonly System.Object NULL_KEY = new System.Object();

        private readonly System.Collections.Generic.Dictionary<System.Object, System.Object> entries;

        public HashMap() : this(16)
        {
        }

        public HashMap(int initialCapacity)
        {
            // A negative capacity throws ArgumentOutOfRangeException in this stub, unlike Java,
            // which throws IllegalArgumentException.
            entries = new System.Collections.Generic.Dictionary<System.Object, System.Object>(initialCapacity);
        }

        public System.Object get(System.Object key)
        {
            System.Object value;
            return entries.TryGetValue(key ?? NULL_KEY, out value) ? value : null;
        }

        public System.Object put(System.Object key, System.Object value)
        {
            System.Object previous = get(key);
            entries[key ?? NULL_KEY] = value;
            return previous;
        }

        public void putAll(Map other)
        {
            foreach (System.Collections.DictionaryEntry e in other)
            {
                put(e.Key, e.Value);
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (System.Collections.Generic.KeyValuePair<System.Object, System.Object> e in entries)
            {
                yield return new System.Collections.DictionaryEntry(e.Key == NULL_KEY ? null : e.Key, e.Value);
            }
        }
    }
}
