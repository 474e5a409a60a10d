// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    /// <summary>Key to value map; enumerating it gives DictionaryEntry items, which is how
    /// putAll reads another map.</summary>
    public interface Map : System.Collections.IEnumerable
    {
        System.Object get(System.Object key);

        System.Object put(System.Object key, System.Object value);

        void putAll(Map other);
    }
}
