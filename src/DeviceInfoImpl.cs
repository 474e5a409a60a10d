/*
 * Holds a client device's identity strings, its detected and supplied network addresses, and a
 * cached display size, with defaults set by the constructor. The identity setters check values
 * with MPSClientNames.isValid and throw on rejection. Address setters accept either a string or an
 * Address object. persist writes the state into a Map under fixed key names, and recover reads the
 * same keys back. recover checks every required value before it assigns any field, so a failed
 * recover leaves the object as it was.
 */
namespace com.obrotro.wing.facadesupport
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <systemver> 3.0
    /// </systemver>
    [JavaInterfaces("1;com/obrotro/wing/DeviceInfo;")]
    public sealed class DeviceInfoImpl:DeviceInfo
    {
        /// <summary>
        /// The setters validate this field and clientName; recover validates both before it assigns
        /// them.
        /// </summary>
        private System.String deviceId;
        private long displayWidth;
        private long displayHeight;
        private System.String clientName;
        /// <summary>
        /// The address seen for the connection. It can be null when it is unset or cleared.
        /// </summary>
        private com.obrotro.wing.types.Address detectedAddress;
        /// <summary>
        /// The address the client reports for itself. getAddress returns it only when the caller
        /// trusts the client.
        /// </summary>
        private com.obrotro.wing.types.Address suppliedAddress;
        
        //Name literals
        
        private const System.String DETECTEDADDR_NAME = "DetectedAddr";
        /// <summary>
        /// These keys are shared by persist and recover, so renaming one stops recover from reading
        /// maps that were written before the change.
        /// </summary>
        private const System.String DETECTEDADDRTYPE_NAME = "DetectedAddrType";
        private const System.String SUPPLIEDADDR_NAME = "SuppliedAddr";
        private const System.String SUPPLIEDADDRTYPE_NAME = "SuppliedAddrType";
        private const System.String CLIENTNAME_NAME = "ClientName";
        private const System.String DEVICEID_NAME = "DeviceId";
        private const System.String DISPLAYSIZE_NAME = "DispSize";
        
        /// <summary> Constructor requires no arguments</summary>
        public DeviceInfoImpl()
        {
            // Both addresses start as null, so persist writes no address keys until an address is
            // set.
            detectedAddress = null;
            suppliedAddress = null;
            // The placeholder identity holds until a setter or a successful recover replaces it.
            deviceId = "WING_unknown";
            clientName = "WING_unknown";
            // The default display size is 1024 wide by 768 high.
            displayWidth = 1024L;
            displayHeight = 768L;
        }
        
        /// <summary> Accessors</summary>
        public System.String getDeviceId()
        {
            return deviceId;
        }
        public void setDeviceId(System.String value)
        {
            // The exception is thrown before the assignment, so a rejected value leaves the old
            // identity in place.
            if (!com.obrotro.wing.util.MPSClientNames.isValid(value))
            {
                throw new java.lang.IllegalArgumentException("DeviceId is null, over-length or contains invalid characters");
            }
            deviceId = value;
        }
        public System.String getClientName()
        {
            return clientName;
        }
        public void setClientName(System.String value)
        {
            if (!com.obrotro.wing.util.MPSClientNames.isValid(value))
            {
                throw new java.lang.IllegalArgumentException("ClientName is null, over-length or contains invalid characters");
            }
            clientName = value;
        }
        public com.obrotro.wing.types.Address getDetectedAddress()
        {
            return detectedAddress;
        }
        [JavaThrownExceptions("1;java/net/UnknownHostException;")]
        public void setDetectedAddress(System.String value)
        {
            if (value != null)
            {
                // These three exact strings are loopback in IPv4, compressed IPv6 and full IPv6
                // forms. They are replaced by the local host's address, and that lookup can throw
                // the declared UnknownHostException. Any other spelling of loopback is kept as
                // given.
                if (String.Equals(value, "127.0.0.1") || String.Equals(value, "::1") || String.Equals(value, "0:0:0:0:0:0:0:1")){
                    value = java.net.InetAddress.getLocalHost().getHostAddress();
                }
                detectedAddress = new com.obrotro.wing.types.Address(value);
            }
            else
            {
                // Passing null clears the detected address instead of throwing.
                detectedAddress = null;
            }
        }
        /// <summary>
        /// Unlike the string overload, this overload stores the object as given, with no loopback
        /// substitution.
        /// </summary>
        public void setDetectedAddress(com.obrotro.wing.types.Address value)
        {
            detectedAddress = value;
        }
        public com.obrotro.wing.types.Address getSuppliedAddress()
        {
            return suppliedAddress;
        }
        public void setSuppliedAddress(System.String value)
        {
            if (value != null)
            {
                // The supplied address gets no loopback substitution.
                suppliedAddress = new com.obrotro.wing.types.Address(value);
            }
            else
            {
                suppliedAddress = null;
            }
        }
        public void setSuppliedAddress(com.obrotro.wing.types.Address value)
        {
            suppliedAddress = value;
        }
        public com.obrotro.wing.types.Address getAddress(bool trustClient)
        {
            // The supplied address is used only when the caller trusts the client and an address
            // was supplied. Otherwise the detected address is returned, and that may be null. For
            // example, with trustClient true and no supplied address, the detected address comes
            // back.
            if (trustClient && suppliedAddress != null)
            {
                return suppliedAddress;
            }
            else
            {
                return detectedAddress;
            }
        }
        /// <summary> Accessors for cached disply size</summary>
        public long getDisplayWidth()
        {
            return displayWidth;
        }
        public void setDisplayWidth(long value)
        {
            // No range check is made here; persist later converts the width and height together
            // through AppDisplaySize.fromPixels.
            displayWidth = value;
        }
        public long getDisplayHeight()
        {
            return displayHeight;
        }
        public void setDisplayHeight(long value)
        {
            displayHeight = value;
        }
        /// <summary> Persist to a <c>Map</c> object</summary>
        public void  persist(java.util.Map dest)
        {
            // Identity values are always written, while each address and its type are written only
            // when that address is set. A missing address key therefore reads back as null in
            // recover.
            dest.put(CLIENTNAME_NAME, clientName);
            dest.put(DEVICEID_NAME, deviceId);
            
            if (detectedAddress != null)
            {
                dest.put(DETECTEDADDR_NAME, detectedAddress.ToString());
                // The address type is stored under a separate key so that recover can rebuild the
                // address with AddressType.fromString.
                dest.put(DETECTEDADDRTYPE_NAME, detectedAddress.getType().ToString());
            }
            
            if (suppliedAddress != null)
            {
                dest.put(SUPPLIEDADDR_NAME, suppliedAddress.ToString());
                dest.put(SUPPLIEDADDRTYPE_NAME, suppliedAddress.getType().ToString());
            }
            
            // The size is stored as the string form of a pixel-based AppDisplaySize. For example,
            // the defaults become the string for 1024 by 768 pixels.
            dest.put(DISPLAYSIZE_NAME, com.obrotro.wing.types.AppDisplaySize.fromPixels(displayWidth, displayHeight).ToString());
        }
        
        /// <summary> Recover from a <c>Map</c> object</summary>
        public bool recover(java.util.Map src)
        {
            //Check & store clientname & deviceId
            System.String clientNameValue = com.obrotro.wing.util.Maps.getString(src, CLIENTNAME_NAME, null);
            // Each failed check returns false at once, before any field is assigned.
            if (!com.obrotro.wing.util.MPSClientNames.isValid(clientNameValue))
            {
                return false;
            }
            
            System.String deviceIdValue = com.obrotro.wing.util.Maps.getString(src, DEVICEID_NAME, null);
            if (!com.obrotro.wing.util.MPSClientNames.isValid(deviceIdValue))
            {
                return false;
            }
            
            //Recover detected address
            com.obrotro.wing.types.Address dAddr = null;
            System.String addressStr = com.obrotro.wing.util.Maps.getString(src, DETECTEDADDR_NAME, null);
            // An absent address key leaves the address null. If the type key is absent, null is
            // what reaches AddressType.fromString.
            if (addressStr != null)
            {
                System.String addrTypeStr = com.obrotro.wing.util.Maps.getString(src, DETECTEDADDRTYPE_NAME, null);
                dAddr = new com.obrotro.wing.types.Address(addressStr, com.obrotro.wing.types.AddressType.fromString(addrTypeStr));
            }
            
            //Recover supplied address
            com.obrotro.wing.types.Address sAddr = null;
            addressStr = com.obrotro.wing.util.Maps.getString(src, SUPPLIEDADDR_NAME, null);
            if (addressStr != null)
            {
                System.String addrTypeStr = com.obrotro.wing.util.Maps.getString(src, SUPPLIEDADDRTYPE_NAME, null);
                sAddr = new com.obrotro.wing.types.Address(addressStr, com.obrotro.wing.types.AddressType.fromString(addrTypeStr));
            }
            
            //Regenerate size from display size object string rep'n
            com.obrotro.wing.types.AppDisplaySize disp = com.obrotro.wing.types.AppDisplaySize.fromString(com.obrotro.wing.util.Maps.getString(src, DISPLAYSIZE_NAME, null));
            // they are all pixel
            if ( disp == null || !disp.isPixels())
            {
                // A missing size, or one not expressed in pixels, fails the whole recover because
                // width and height cannot be taken from it.
                return false;
            }

            //Success: store results
            clientName = clientNameValue;
            // Every field is assigned only after all checks pass, so the object never holds a
            // partly recovered state.
            deviceId = deviceIdValue;
            detectedAddress = dAddr;
            suppliedAddress = sAddr;
            displayWidth = disp.getWidth();
            displayHeight = disp.getHeight();
            
            return true;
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
