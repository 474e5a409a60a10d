/*
 * Gives a read-only view of another DeviceInfo. Every getter forwards to the wrapped object, and
 * every setter throws UnsupportedOperationException without touching it. The wrapper holds only a
 * reference, so later changes made through the wrapped object show up through the wrapper.
 */
namespace com.obrotro.wing.facadesupport
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>This class wraps a <c>com.obrotro.wing.DeviceInfo</c> object and
    /// renders it read-only by causing the various setter methods to throw an
    /// indication that they are unsupported.
    /// </summary>
    [JavaInterfaces("1;com/obrotro/wing/DeviceInfo;")]
    public sealed class DeviceInfoReadOnlyWrapper : DeviceInfo
    {
        /// <summary>
        /// This field is set once in the constructor and is non-null afterwards, so the getters
        /// never check it.
        /// </summary>
        private DeviceInfo wrapped = null;
        
        /// <summary>Constructor requires a non-null <c>DeviceInfo</c> object </summary>
        public DeviceInfoReadOnlyWrapper(DeviceInfo wrapped)
        {
            // Rejecting null here means a bad wrapper fails at construction instead of on the
            // first getter call.
            if (wrapped == null)
            {
                throw new java.lang.IllegalArgumentException("Wrapped DeviceInfo must be non-null");
            }
            this.wrapped = wrapped;
        }
        
        /// <summary> Accessors</summary>
        public System.String getClientName()
        {
            return wrapped.getClientName();
        }
        public void setClientName(System.String value)
        {
            // This setter throws for any argument, including null, and every setter below behaves
            // the same way.
            throw new java.lang.UnsupportedOperationException("Read-only DeviceInfo");
        }
        public System.String getDeviceId()
        {
            return wrapped.getDeviceId();
        }
        public void setDeviceId(System.String value)
        {
            throw new java.lang.UnsupportedOperationException("Read-only DeviceInfo");
        }
        public com.obrotro.wing.types.Address getDetectedAddress()
        {
            return wrapped.getDetectedAddress();
        }
        public void setDetectedAddress(System.String value)
        {
            throw new java.lang.UnsupportedOperationException("Read-only DeviceInfo");
        }
        public void setDetectedAddress(com.obrotro.wing.types.Address value)
        {
            throw new java.lang.UnsupportedOperationException("Read-only DeviceInfo");
        }
        public com.obrotro.wing.types.Address getSuppliedAddress()
        {
            return wrapped.getSuppliedAddress();
        }
        public void setSuppliedAddress(System.String value)
        {
            throw new java.lang.UnsupportedOperationException("Read-only DeviceInfo");
        }
        public void setSuppliedAddress(com.obrotro.wing.types.Address value)
        {
            throw new java.lang.UnsupportedOperationException("Read-only DeviceInfo");
        }
        public com.obrotro.wing.types.Address getAddress(bool trustClient)
        {
            // The wrapped object makes the choice between the supplied and detected address, so
            // the wrapper keeps that object's rule.
            return wrapped.getAddress(trustClient);
        }
        /// <summary> Display size accessors operate on cached values (we do not force
        /// calculation from AppDisplaySize object)
        /// </summary>
        public long getDisplayWidth()
        {
            // This returns the wrapped object's cached width as it is.
            return wrapped.getDisplayWidth();
        }
        public void setDisplayWidth(long value)
        {
            throw new java.lang.UnsupportedOperationException("Read-only DeviceInfo");
        }
        public long getDisplayHeight()
        {
            return wrapped.getDisplayHeight();
        }
        public void setDisplayHeight(long value)
        {
            throw new java.lang.UnsupportedOperationException("Read-only DeviceInfo");
        }
        /// <summary> ObjectImpl class methods</summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public object MemberwiseClone()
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
