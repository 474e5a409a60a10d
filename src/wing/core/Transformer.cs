namespace com.obrotro.wing.core
{
    /// <summary>
    /// A provider that wraps another provider and changes its queries or results.
    /// </summary>
    public interface Transformer : Provider
    {
    }
}
