namespace com.obrotro.wing.core
{
    /// <summary>
    /// One published resource: named attributes, each with an array of values.
    /// </summary>
    public interface Resource
    {
        /// <summary>The attribute names, as System.String items.</summary>
        java.util.Iterator getAttributeNames();

        /// <summary>The attribute's values, or null when the resource has no such attribute.</summary>
        System.Object[] getAttributeValues(System.String name);

        /// <summary>The text of each of the attribute's values, or null when it is absent.</summary>
        System.String[] getAttributeStringValues(System.String name);

        /// <summary>The attribute's first value read as a boolean, or def when it has none.</summary>
        bool getBooleanAttribute(System.String name, bool def);
    }
}
