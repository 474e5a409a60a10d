namespace com.obrotro.wing.platform
{
    /// <summary>
    /// Access to the runtime for code written against the Java class library.
    /// </summary>
    public sealed class Platform
    {
        private Platform()
        {
        }

        /// <summary>
        /// Finds a type by its full name, Java style ('$' before a nested class name), in the
        /// assemblies already loaded and in the assemblies they reference, so that a class named
        /// in a configuration file is found even before anything has used its assembly.
        /// </summary>
        /// <exception cref="java.lang.ClassNotFoundException">when no such type exists.</exception>
        public static java.lang.Class loadClass(System.String javaStyleName)
        {
            System.String typeName = javaStyleName.Replace('$', '+');
            System.Reflection.Assembly[] loaded = System.AppDomain.CurrentDomain.GetAssemblies();
            foreach (System.Reflection.Assembly assembly in loaded)
            {
                System.Type type = assembly.GetType(typeName, false);
                if (type != null)
                {
                    return new java.lang.Class(type);
                }
            }
            foreach (System.Reflection.Assembly assembly in loaded)
            {
                foreach (System.Reflection.AssemblyName reference in assembly.GetReferencedAssemblies())
                {
                    System.Reflection.Assembly referenced;
                    try
                    {
                        referenced = System.Reflection.Assembly.Load(reference);
                    }
                    catch (System.IO.IOException)
                    {
                        // A referenced assembly that cannot be found or loaded holds no type.
                        continue;
                    }
                    catch (System.BadImageFormatException)
                    {
                        continue;
                    }
                    System.Type type = referenced.GetType(typeName, false);
                    if (type != null)
                    {
                        return new java.lang.Class(type);
                    }
                }
            }
            throw new java.lang.ClassNotFoundException(javaStyleName);
        }
    }
}
