namespace com.obrotro.wing.core
{
    /// <summary>
    /// Named by class in the chain configuration; makes one source from the given parameters.
    /// </summary>
    public interface SourceFactory
    {
        Source createSource(com.obrotro.wing.StaticEnvironmentAdaptor env, com.obrotro.wing.config.GlobalConfiguration globalConfig, java.util.Map @params);
    }
}
