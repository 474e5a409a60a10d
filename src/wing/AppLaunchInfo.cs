/*
 * Carries the settings of one launch as plain fields with a getter and setter each, and no setter
 * checks or converts its value. Flags are bool, but optional device switches are
 * java.lang.Boolean, so not set stays apart from off. generateSessionSharingKey builds a key from
 * a fixed subset of the fields; it never reads or writes the stored sessionSharingKey. Related
 * fields such as sslEnabled and sslAddress, or includeClientName and clientName, are independent,
 * and no setter keeps them consistent.
 */
namespace com.obrotro.wing
{
    /// <summary>
    /// The settings of one remote launch, read by Support.convertToICAFile. Flags start false and
    /// every other value starts null (not set).
    /// </summary>
    public class AppLaunchInfo
    {
        /// <summary>
        /// Typed as the AccessToken base class, so either a PasswordBasedToken or an MPSAuthTicket
        /// fits. Readers must test the runtime type to reach the password or the ticket fields.
        /// </summary>
        private com.obrotro.authentication.tokens.AccessToken accessToken;
        /// <summary>
        /// These three auth flags are separate fields, and nothing here stops more than one from
        /// being true at the same time.
        /// </summary>
        private bool usePassthroughAuth;
        private bool useSSPIAuth;
        private bool useSmartCardAuth;
        private bool overlayCredentialsWithTicket;
        private System.String internalName;
        private System.String friendlyName;
        private com.obrotro.wing.types.ServiceAddress serverAddress;
        /// <summary>
        /// Kept apart from clientName: setting one leaves the other untouched, which is why the
        /// example sets both.
        /// </summary>
        private bool includeClientName;
        private System.String clientName;
        private System.String launchReference;
        private com.obrotro.wing.types.ColorDepth colorDepth;
        private com.obrotro.wing.types.AppDisplaySize displaySize;
        private com.obrotro.wing.types.AudioQuality audioQuality;
        private System.String commandLine;
        private com.obrotro.wing.types.EncryptionLevel encryptionLevel;
        /// <summary>
        /// The SSL flag, address and mode are stored independently. The sharing key includes the
        /// SSL address and the mode's cipher and protocol even while sslEnabled is false.
        /// </summary>
        private bool sslEnabled;
        private com.obrotro.wing.types.ServiceAddress sslAddress;
        private com.obrotro.wing.types.SSLConnectionMode sslConnectionMode;
        private com.obrotro.wing.types.ProxySpecification networkProxy;
        /// <summary>
        /// The CGP flag and CGP address are a pair that no setter links, just like the SSL fields.
        /// </summary>
        private bool cgpEnabled;
        private com.obrotro.wing.types.ServiceAddress cgpAddress;
        /// <summary>
        /// The java.lang.Boolean fields use null to mean not set, which is different from false.
        /// This lets a writer keep a default for null, as booleanToIcaConstant(value, def) does.
        /// </summary>
        private java.lang.Boolean virtualCOMPortEnabled;
        private com.obrotro.wing.types.KeyPassthroughOption keyPassthroughOption;
        private java.lang.Boolean comPortMappingEnabled;
        private java.lang.Boolean clientPrinterPortMapping;
        private java.lang.Boolean clientPrinterSpooling;
        private java.lang.Boolean specialFolderRedirectionEnabled;
        /// <summary>
        /// The same ClearTypeRemoting type that AccessPrefs exposes through
        /// getAllowClearTypeRemoting, stored here under a different name.
        /// </summary>
        private com.obrotro.wing.types.ClearTypeRemoting allowFontSmoothing;
        private bool isDesktop;
        private bool showDesktopViewer;
        private bool desktopRestartAllowed;
        private bool hasClientHostedApps;
        /// <summary>
        /// Changes only through setSessionSharingKey. generateSessionSharingKey computes a key but
        /// does not store it here.
        /// </summary>
        private System.String sessionSharingKey;

        public AppLaunchInfo()
        {
        }

        public com.obrotro.authentication.tokens.AccessToken getAccessToken()
        {
            return accessToken;
        }

        /// <summary>
        /// Keeps the caller's token object itself rather than a copy, so later changes to that
        /// object show here too.
        /// </summary>
        public void setAccessToken(com.obrotro.authentication.tokens.AccessToken value)
        {
            accessToken = value;
        }

        public bool getUsePassthroughAuth()
        {
            return usePassthroughAuth;
        }

        public void setUsePassthroughAuth(bool value)
        {
            usePassthroughAuth = value;
        }

        public bool getUseSSPIAuth()
        {
            return useSSPIAuth;
        }

        public void setUseSSPIAuth(bool value)
        {
            useSSPIAuth = value;
        }

        public bool getUseSmartCardAuth()
        {
            return useSmartCardAuth;
        }

        public void setUseSmartCardAuth(bool value)
        {
            useSmartCardAuth = value;
        }

        public bool getOverlayCredentialsWithTicket()
        {
            return overlayCredentialsWithTicket;
        }

        public void setOverlayCredentialsWithTicket(bool value)
        {
            overlayCredentialsWithTicket = value;
        }

        public System.String getInternalName()
        {
            return internalName;
        }

        public void setInternalName(System.String value)
        {
            internalName = value;
        }

        public System.String getFriendlyName()
        {
            return friendlyName;
        }

        public void setFriendlyName(System.String value)
        {
            friendlyName = value;
        }

        public com.obrotro.wing.types.ServiceAddress getServerAddress()
        {
            return serverAddress;
        }

        public void setServerAddress(com.obrotro.wing.types.ServiceAddress value)
        {
            serverAddress = value;
        }

        public bool getIncludeClientName()
        {
            return includeClientName;
        }

        public void setIncludeClientName(bool value)
        {
            includeClientName = value;
        }

        public System.String getClientName()
        {
            return clientName;
        }

        public void setClientName(System.String value)
        {
            clientName = value;
        }

        public System.String getLaunchReference()
        {
            return launchReference;
        }

        public void setLaunchReference(System.String value)
        {
            launchReference = value;
        }

        public com.obrotro.wing.types.ColorDepth getColorDepth()
        {
            return colorDepth;
        }

        public void setColorDepth(com.obrotro.wing.types.ColorDepth value)
        {
            colorDepth = value;
        }

        public com.obrotro.wing.types.AppDisplaySize getDisplaySize()
        {
            return displaySize;
        }

        public void setDisplaySize(com.obrotro.wing.types.AppDisplaySize value)
        {
            displaySize = value;
        }

        public com.obrotro.wing.types.AudioQuality getAudioQuality()
        {
            return audioQuality;
        }

        public void setAudioQuality(com.obrotro.wing.types.AudioQuality value)
        {
            audioQuality = value;
        }

        public System.String getCommandLine()
        {
            return commandLine;
        }

        public void setCommandLine(System.String value)
        {
            commandLine = value;
        }

        public com.obrotro.wing.types.EncryptionLevel getEncryptionLevel()
        {
            return encryptionLevel;
        }

        public void setEncryptionLevel(com.obrotro.wing.types.EncryptionLevel value)
        {
            encryptionLevel = value;
        }

        public bool getSSLEnabled()
        {
            return sslEnabled;
        }

        public void setSSLEnabled(bool value)
        {
            sslEnabled = value;
        }

        public com.obrotro.wing.types.ServiceAddress getSSLAddress()
        {
            return sslAddress;
        }

        public void setSSLAddress(com.obrotro.wing.types.ServiceAddress value)
        {
            sslAddress = value;
        }

        public com.obrotro.wing.types.SSLConnectionMode getSSLConnectionMode()
        {
            return sslConnectionMode;
        }

        /// <summary>
        /// A null mode leaves both the cipher part and the protocol part of the sharing key empty.
        /// </summary>
        public void setSSLConnectionMode(com.obrotro.wing.types.SSLConnectionMode value)
        {
            sslConnectionMode = value;
        }

        public com.obrotro.wing.types.ProxySpecification getNetworkProxy()
        {
            return networkProxy;
        }

        public void setNetworkProxy(com.obrotro.wing.types.ProxySpecification value)
        {
            networkProxy = value;
        }

        public bool getCGPEnabled()
        {
            return cgpEnabled;
        }

        public void setCGPEnabled(bool value)
        {
            cgpEnabled = value;
        }

        public com.obrotro.wing.types.ServiceAddress getCGPAddress()
        {
            return cgpAddress;
        }

        public void setCGPAddress(com.obrotro.wing.types.ServiceAddress value)
        {
            cgpAddress = value;
        }

        public java.lang.Boolean getVirtualCOMPortEnabled()
        {
            return virtualCOMPortEnabled;
        }

        public void setVirtualCOMPortEnabled(java.lang.Boolean value)
        {
            virtualCOMPortEnabled = value;
        }

        public com.obrotro.wing.types.KeyPassthroughOption getKeyPassthroughOption()
        {
            return keyPassthroughOption;
        }

        public void setKeyPassthroughOption(com.obrotro.wing.types.KeyPassthroughOption value)
        {
            keyPassthroughOption = value;
        }

        public java.lang.Boolean getCOMPortMappingEnabled()
        {
            return comPortMappingEnabled;
        }

        public void setCOMPortMappingEnabled(java.lang.Boolean value)
        {
            comPortMappingEnabled = value;
        }

        public java.lang.Boolean getClientPrinterPortMapping()
        {
            return clientPrinterPortMapping;
        }

        public void setClientPrinterPortMapping(java.lang.Boolean value)
        {
            clientPrinterPortMapping = value;
        }

        public java.lang.Boolean getClientPrinterSpooling()
        {
            return clientPrinterSpooling;
        }

        public void setClientPrinterSpooling(java.lang.Boolean value)
        {
            clientPrinterSpooling = value;
        }

        public java.lang.Boolean getSpecialFolderRedirectionEnabled()
        {
            return specialFolderRedirectionEnabled;
        }

        public void setSpecialFolderRedirectionEnabled(java.lang.Boolean value)
        {
            specialFolderRedirectionEnabled = value;
        }

        public com.obrotro.wing.types.ClearTypeRemoting getAllowFontSmoothing()
        {
            return allowFontSmoothing;
        }

        public void setAllowFontSmoothing(com.obrotro.wing.types.ClearTypeRemoting value)
        {
            allowFontSmoothing = value;
        }

        public bool getIsDesktop()
        {
            return isDesktop;
        }

        public void setIsDesktop(bool value)
        {
            isDesktop = value;
        }

        public bool getShowDesktopViewer()
        {
            return showDesktopViewer;
        }

        public void setShowDesktopViewer(bool value)
        {
            showDesktopViewer = value;
        }

        public bool isDesktopRestartAllowed()
        {
            return desktopRestartAllowed;
        }

        public void setDesktopRestartAllowed(bool value)
        {
            desktopRestartAllowed = value;
        }

        public bool getHasClientHostedApps()
        {
            return hasClientHostedApps;
        }

        public void setHasClientHostedApps(bool value)
        {
            hasClientHostedApps = value;
        }

        public System.String getSessionSharingKey()
        {
            return sessionSharingKey;
        }

        /// <summary>
        /// Stores any text as given; nothing checks that it matches generateSessionSharingKey's
        /// result.
        /// </summary>
        public void setSessionSharingKey(System.String value)
        {
            sessionSharingKey = value;
        }

        /// <summary>
        /// The launch settings two launches must share to share a session, joined with '|' in this
        /// order: server address (ICA form), colour depth, encryption level, audio quality, SSL
        /// enabled ("true"/"false"), SSL address (ICA form), SSL cipher, SSL protocol. A null part
        /// is written as empty text.
        /// </summary>
        public System.String generateSessionSharingKey()
        {
            // Without these guards a null sslConnectionMode would throw here. With them, both
            // parts simply become null.
            com.obrotro.wing.types.CipherSuite cipher = sslConnectionMode == null ? null : sslConnectionMode.getCipher();
            com.obrotro.wing.types.SSLProtocol protocol = sslConnectionMode == null ? null : sslConnectionMode.getProtocol();
            // String.Join writes null elements as empty text. With every field at its default the
            // result is "||||false|||": eight parts and seven separators. Display size, names and
            // the token are not included, so launches that differ only in those get the same key.
            return System.String.Join("|", new System.String[]
            {
                serverAddress == null ? null : serverAddress.toICAAddress(),
                textOf(colorDepth),
                textOf(encryptionLevel),
                textOf(audioQuality),
                sslEnabled ? "true" : "false",
                sslAddress == null ? null : sslAddress.toICAAddress(),
                textOf(cipher),
                textOf(protocol)
            });
        }

        /// <summary>
        /// Each part's text is whatever that type's ToString returns. Null stays null so that
        /// String.Join writes an empty part.
        /// </summary>
        private static System.String textOf(System.Object value)
        {
            return value == null ? null : value.ToString();
        }
    }
}
