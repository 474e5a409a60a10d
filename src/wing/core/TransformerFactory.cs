namespace com.obrotro.wing.core
{
    /// <summary>
    /// Named by class in the chain configuration; makes one transformer around the given provider.
    /// </summary>
    public interface TransformerFactory
    {
        Transformer createTransformer(com.obrotro.wing.StaticEnvironmentAdaptor env, Provider toWrap, com.obrotro.wing.config.GlobalConfiguration globalConfig, java.util.Map @params);
    }
}
