// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace com.ms.vjsharp.cor
{
    /// <summary>Marker left by the J# converter: the checked exceptions a member declares.</summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class JavaThrownExceptions : System.Attribute
    {
        public JavaThrownExceptions(System.String exceptions)
        {
        }
    }
}
