// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    public interface List
    {
        bool add(System.Object o);

        bool addAll(List other);

        int size();

        Iterator iterator();

        System.Object[] toArray(System.Object[] a);
    }
}
