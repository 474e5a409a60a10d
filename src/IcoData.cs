namespace com.obrotro.wing.facadesupport
{
    /// <summary>A resource's full icon data, held as an attribute value and only cast to here.</summary>
    public class IcoData
    {
    }
}
