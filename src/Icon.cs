namespace com.obrotro.wing.facadesupport
{
    /// <summary>A resource's display icon, held as an attribute value and only cast to here.</summary>
    public class Icon
    {
    }
}
