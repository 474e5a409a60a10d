namespace com.obrotro.wing.core
{
    /// <summary>
    /// A provider at the bottom of a chain, which holds the resources of one place (a farm).
    /// </summary>
    public interface Source : Provider
    {
    }
}
