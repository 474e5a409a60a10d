// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    /// <summary>Marks a class whose instances Object.clone may copy.</summary>
    public interface Cloneable
    {
    }
}
