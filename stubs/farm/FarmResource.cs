// Stand-in for a presentation-server farm: one published resource, built by the caller.
namespace stubs.farm
{
    /// <summary>
    /// A resource made of named attributes, each with an array of values. Names are listed in the
    /// order they were first set.
    /// </summary>
    public class FarmResource : com.obrotro.wing.core.Resource
    {
        private readonly java.util.ArrayList names = new java.util.ArrayList();
        private readonly System.Collections.Generic.Dictionary<System.String, System.Object[]> values =
            new System.Collections.Generic.Dictionary<System.String, System.Object[]>();

        public FarmResource()
        {
        }

        /// <summary>
        /// Sets the attribute's values (a copy of them), replacing earlier ones; a name set again
        /// keeps its place. Gives this resource back, so calls can be chained.
        /// </summary>
        public FarmResource set(System.String name, params System.Object[] values)
        {
            System.Object[] copy = new System.Object[values == null ? 0 : values.Length];
            if (values != null)
            {
                System.Array.Copy(values, copy, values.Length);
            }
            if (!this.values.ContainsKey(name))
            {
                this.names.add(name);
            }
            this.values[name] = copy;
            return this;
        }

        public java.util.Iterator getAttributeNames()
        {
            return this.names.iterator();
        }

        public System.Object[] getAttributeValues(System.String name)
        {
            System.Object[] found;
            return this.values.TryGetValue(name, out found) ? found : null;
        }

        public System.String[] getAttributeStringValues(System.String name)
        {
            System.Object[] found = getAttributeValues(name);
            if (found == null)
            {
                return null;
            }
            System.String[] result = new System.String[found.Length];
            for (int i = 0; i < found.Length; i++)
            {
                result[i] = found[i] == null ? null : found[i].ToString();
            }
            return result;
        }

        /// <summary>
        /// The first value read as Java reads a boolean ("true" in any case is true), or def when
        /// the attribute is absent, has no values or its first value is null.
        /// </summary>
        public bool getBooleanAttribute(System.String name, bool def)
        {
            System.Object[] found = getAttributeValues(name);
            if (found == null || found.Length == 0 || found[0] == null)
            {
                return def;
            }
            return java.lang.Boolean.valueOf(found[0].ToString()).booleanValue();
        }
    }
}
