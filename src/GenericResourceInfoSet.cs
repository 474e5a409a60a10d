namespace com.obrotro.wing.facadesupport
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>This class represents a set of ResourceInfo objects and status
    /// The resource type will generally be one of ApplicationInfo or SessionInfo
    /// Ideally, ApplicationInfo and SessionInfo would be full interfaces, rather
    /// than abstract classes. This decision was taken to administer the
    /// high level type of the generic Resource and then check the values of
    /// all of the atributes present in the CMA resource thus deciding specific
    /// resource type.
    /// </summary>
    [JavaInterfaces("3;com/obrotro/wing/webpn/ApplicationInfoSet;com/obrotro/wing/webpn/ResourceInfoSet;com/obrotro/wing/webpn/SessionInfoSet;")]
    public sealed class GenericResourceInfoSet : com.obrotro.wing.webpn.ApplicationInfoSet, com.obrotro.wing.webpn.ResourceInfoSet, com.obrotro.wing.webpn.SessionInfoSet
    {
        /// <summary>
        /// Both fields are non-null after either constructor.
        /// </summary>
        private com.obrotro.wing.webpn.SearchStatus status = null;
        private com.obrotro.wing.webpn.ResourceInfo[] resources = null;
        
        /// <summary>Constructs a ResourceInfoSet given a list of resources
        /// The assumption is made that the status is OK, the most common case
        /// </summary>
        public GenericResourceInfoSet(com.obrotro.wing.webpn.ResourceInfo[] resources)
        {
            if (resources == null)
            {
                throw new java.lang.IllegalArgumentException("resources array must be non-null");
            }
            
            // The one-argument form always reports an OK status.
            this.status = com.obrotro.wing.webpn.SearchStatus.OK;
            this.resources = resources;
        }
        
        /// <summary>Constructs a ResourceInfoSet given a list of resources
        /// This constructor allows the status to be specified explicitly
        /// </summary>
        public GenericResourceInfoSet(com.obrotro.wing.webpn.ResourceInfo[] resources, com.obrotro.wing.webpn.SearchStatus status)
        {
            if (resources == null)
            {
                throw new java.lang.IllegalArgumentException("resources array must be non-null");
            }
            if (status == null)
            {
                throw new java.lang.IllegalArgumentException("status must be non-null");
            }
            
            this.status = status;
            this.resources = resources;
        }
        
        /// <returns> the array of ApplicationInfo objects contained in this set
        /// </returns>
        public com.obrotro.wing.webpn.ApplicationInfo[] getApps()
        {
            // The array is reinterpreted, not copied; reading it as ApplicationInfo only works if
            // the array was created with a compatible element type.
            return (com.obrotro.wing.webpn.ApplicationInfo[]) resources;
        }
        
        /// <returns> the array of ResourceInfo objects contained in this set
        /// </returns>
        public com.obrotro.wing.webpn.ResourceInfo[] getResources()
        {
            // The internal array itself is returned, so changes by the caller are seen by this
            // set.
            return resources;
        }
        
        /// <returns> the array of SessionInfo objects contained in this set
        /// </returns>
        public com.obrotro.wing.webpn.SessionInfo[] getSessions()
        {
            // Same reinterpretation as getApps, for sessions.
            return (com.obrotro.wing.webpn.SessionInfo[]) resources;
        }
        
        /// <summary>Accessor for the status field
        /// </summary>
        /// <returns> the status associated with this resource set
        /// </returns>
        public com.obrotro.wing.webpn.SearchStatus getStatus()
        {
            return status;
        }
        
        /// <summary>methods required by ObjectImpl
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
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
