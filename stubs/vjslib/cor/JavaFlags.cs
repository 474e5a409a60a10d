// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace com.ms.vjsharp.cor
{
    /// <summary>Marker left by the J# converter: the Java access flags of a member.</summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class JavaFlags : System.Attribute
    {
        public JavaFlags(int flags)
        {
        }
    }
}
