// Stand-in for the J# runtime (vjslib): only what the project's code calls, on the .NET base library.
namespace java.lang
{
    /// <summary>A loaded class, made from a .NET type.</summary>
    public sealed class Class
    {
        private readonly System.Type type;

        public Class(System.Type type)
        {
            this.type = type;
        }

        /// <summary>A new instance through the public no-argument constructor.</summary>
        public System.Object newInstance()
        {
            if (type.IsAbstract || type.IsInterface)
            {
                throw new InstantiationException(type.FullName);
            }
            if (type.IsClass && type.GetConstructor(System.Type.EmptyTypes) == null)
            {
                // A hidden no-argument constructor is an access failure; none at all cannot be called.
                bool hidden = type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null) != null;
                throw hidden ? (Exception) new IllegalAccessException(type.FullName) : new InstantiationException(type.FullName);
            }
            try
            {
                return System.Activator.CreateInstance(type);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // The constructor's own exception goes on, as in Java.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
