namespace com.obrotro.wing
{
    /// <summary>
    /// The application-wide environment handed in by the web host; only passed on here.
    /// </summary>
    public interface StaticEnvironmentAdaptor
    {
    }
}
