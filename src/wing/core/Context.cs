namespace com.obrotro.wing.core
{
    /// <summary>
    /// The caller's context for one query. It carries nothing here; providers only pass it on.
    /// </summary>
    public interface Context
    {
    }
}
