// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace com.ms.vjsharp.cor
{
    /// <summary>Marker left by the J# converter: the Java interfaces a class implements.</summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class JavaInterfaces : System.Attribute
    {
        public JavaInterfaces(System.String interfaces)
        {
        }
    }
}
