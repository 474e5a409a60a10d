// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.util
{
    public interface Iterator
    {
        bool hasNext();

        System.Object next();
    }
}
