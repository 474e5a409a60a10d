namespace com.obrotro.wing.facadesupport
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary> This class provides an abstract generic functor to perform an
    /// authentication operation against multiple farms for
    /// federated authentication.
    /// 
    /// </summary>
    /// <systemver> 3.0
    /// </systemver>
    public abstract class MultiAuthFunctor
    {
        /// <summary>
        /// Exactly one of source or farm is set, depending on which constructor was used; the other
        /// stays null.
        /// </summary>
        public com.obrotro.wing.core.Source source = null;
        public com.obrotro.wing.webpn.MPSFarm farm = null;
        
        /// <summary>Constructor requires a source object.</summary>
        public MultiAuthFunctor(com.obrotro.wing.core.Source source)
        {
            // The message names farm even though the source is checked.
            if (source == null)
            {
                throw new java.lang.IllegalArgumentException("farm cannot be null");
            }
            this.source = source;
        }
        
        /// <summary>Constructor requires a farm object.</summary>
        public MultiAuthFunctor(com.obrotro.wing.webpn.MPSFarm farm)
        {
            if (farm == null)
            {
                throw new java.lang.IllegalArgumentException("farm cannot be null");
            }
            this.farm = farm;
        }
        
        /// <summary>Abstract method.</summary>
        [JavaThrownExceptions("1;com/obrotro/wing/SourceIOException;")]
        public abstract AccessTokenValidity Invoke(com.obrotro.authentication.tokens.AccessToken token);
        
        /// <summary>ObjectImpl class methods.</summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        virtual public System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
