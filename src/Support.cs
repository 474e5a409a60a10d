using System;
using ms = com.ms.vjsharp.lang;
using cor = com.ms.vjsharp.cor;

namespace com.obrotro.wing.facadesupport{

	public sealed class Support {

private static String PARAM_CLIENTPROXYPOLICY;
private static String PARAM_CONNROUTINGPOLICY;

/// <summary>
/// This copies every attribute into a map and picks the first listed resource type that is
/// recognised. Unrecognised types, or no type at all, give a GenericResourceInfo. The map holds the
/// attribute value arrays as returned by the resource.
/// </summary>
public static com.obrotro.wing.webpn.ResourceInfo makeInfoObject (com.obrotro.wing.core.Resource resource)
{
com.obrotro.wing.webpn.ResourceInfo resourceInfo = null;
			java.util.Map attributeMap = new java.util.HashMap (20);
java.util.Iterator iter = resource.getAttributeNames ();
			while (iter.hasNext ()) {
				String attributeName = (String)iter.next();
				attributeMap.put (attributeName, resource.getAttributeValues (attributeName));
			}
String [] resourceType = resource.getAttributeStringValues ("Obrotro.ResourceType");
if (resourceType != null) {
                        // The loop stops at the first match, so with several types listed, the
                        // earlier one in the array decides the class.
                        for (int i = 0; i < resourceType.Length && resourceInfo == null; i++) {
                                if (ms::StringImpl.equals ("Obrotro.MPS.Application", resourceType [i])) {
					resourceInfo = new ApplicationInfoImpl (attributeMap);
                                }
                                else if (ms::StringImpl.equals ("Obrotro.MPS.Desktop", resourceType [i])) {
					resourceInfo = new DesktopInfoImpl (attributeMap);
                                }
                                else if (ms::StringImpl.equals ("Obrotro.MPS.Document", resourceType [i])) {
					resourceInfo = new DocumentInfoImpl (attributeMap);
                                }
                                else if (ms::StringImpl.equals ("Obrotro.MPS.Session", resourceType [i])) {
					resourceInfo = new SessionInfoImpl (attributeMap);
                                }
                                else if (ms::StringImpl.equals ("Obrotro.Folder", resourceType [i])) {
					resourceInfo = new FolderInfoImpl (attributeMap);
                                }
                        }
                }
                if (resourceInfo == null) {
			resourceInfo = new GenericResourceInfo (attributeMap);
                }
                return resourceInfo;
	}

/// <summary>
/// The output array has the same length and order as the input. A null array throws, and a null
/// element throws inside makeInfoObject.
/// </summary>
public static com.obrotro.wing.webpn.ResourceInfo [] makeInfoObjects (com.obrotro.wing.core.Resource [] resources)
{
com.obrotro.wing.webpn.ResourceInfo [] resourceInfoArray;
int i;
resourceInfoArray = new com.obrotro.wing.webpn.ResourceInfo [resources.Length];
		for (i = 0; i < resources.Length; i++){
                        resourceInfoArray [i] = makeInfoObject(resources [i]);
                }
                return resourceInfoArray;
	}

/// <summary>
/// FULL and NOT_APPLICABLE both count as OK, and null maps to null. Any other status throws
/// IllegalArgumentException.
/// </summary>
public static com.obrotro.wing.webpn.SearchStatus queryStatusToSearchStatus (com.obrotro.wing.core.QueryStatus queryStatus)
{
if (queryStatus == com.obrotro.wing.core.QueryStatus.FULL) {
                        return com.obrotro.wing.webpn.SearchStatus.OK;
                }
                else if (queryStatus == com.obrotro.wing.core.QueryStatus.NOT_APPLICABLE) {
                        return com.obrotro.wing.webpn.SearchStatus.OK;
                }
                else if (queryStatus == com.obrotro.wing.core.QueryStatus.PARTIAL_PERSISTENT) {
                        return com.obrotro.wing.webpn.SearchStatus.PARTIAL_PERSISTENT;
                }
                else if (queryStatus == com.obrotro.wing.core.QueryStatus.PARTIAL_TEMPORARY) {
                        return com.obrotro.wing.webpn.SearchStatus.PARTIAL_TEMP;
                }
                else if (queryStatus == null) {
                        return null;
                }
                else {
                        throw new java.lang.IllegalArgumentException ("Unrecognised query status");
                }
	}

public static com.obrotro.wing.types.Address nfuseClientAddressToAddress (com.obrotro.xml.NFuseProtocol.ClientAddress clientAddress)
{
com.obrotro.wing.types.Address address	= null;
                // A wrapper that is null, or that holds a null address, gives null rather than an
                // Address.
                if (clientAddress != null && clientAddress.ClientAddress != null) {
                        address = new com.obrotro.wing.types.Address(clientAddress.ClientAddress);
                }
                return address;
	}

/// <summary>
/// The match is case-insensitive, so "Active" or "ACTIVE" also counts. A null array throws, while
/// an empty one gives false.
/// </summary>
public static bool nfuseSessionTypeToIncludeActive (String[] sessionType)
{
bool includeActive;
int i;
includeActive = false;
                for (i = 0; i < sessionType.Length; i++) {
                        if (ms::StringImpl.equalsIgnoreCase("active",sessionType [i])) {
                                includeActive = true;
                                break;
                        }
                }
                return includeActive;
	}

[cor::JavaFlags(25)]
      static public com.obrotro.wing.types.AppDisplaySize pnaDisplaySizeToAppDisplaySize(com.obrotro.xml.PNAgentProtocol.DisplaySize displaySize)
        {
            // DisplaySize element validation made BoolOpt.NO in XML schema to allow for a null AppDisplaySize value here.
            com.obrotro.wing.types.AppDisplaySize result = com.obrotro.wing.types.AppDisplaySize.fromSeamless();
            // With no size given, the result stays seamless. Percent takes precedence over
            // dimension, and Mode is used only when neither is present. For example, Percent 80
            // becomes "80%", and width 1024 with height 768 becomes "1024x768".
            if (displaySize != null && displaySize.Value != null)
            {
                if (displaySize.Value.Percent != null)
                {
                    result = com.obrotro.wing.types.AppDisplaySize.fromString(displaySize.Value.Percent + "%");
                }
                else if (displaySize.Value.Dimension != null)
                {
                    // A dimension missing either width or height leaves the seamless default,
                    // without falling back to Mode.
                    if (displaySize.Value.Dimension.Width != null && displaySize.Value.Dimension.Height != null)
                    {
                        result = com.obrotro.wing.types.AppDisplaySize.fromString(displaySize.Value.Dimension.Width + "x" + displaySize.Value.Dimension.Height);
                    }
                }
                else
                {
                    result = com.obrotro.wing.types.AppDisplaySize.fromString(displaySize.Value.Mode);
                }
            }
            return result;
        }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.types.AudioQuality pnaAudioToAudioQuality(com.obrotro.xml.PNAgentProtocol.Audio audio)
        {
            // Audio element validation set in XML schema to be BoolOpt.NO, so could in theory be null.
            com.obrotro.wing.types.AudioQuality quality = null;
            if (audio != null)
            {
                // The match is case-insensitive. An unknown value, or a null element, returns
                // null, which convertToICAFile treats as audio on with no limit.
                if (ms::StringImpl.equalsIgnoreCase("high",audio.Value))
                {
                    quality = com.obrotro.wing.types.AudioQuality.HIGH;
                }
                else if (ms::StringImpl.equalsIgnoreCase("medium",audio.Value))
                {
                    quality = com.obrotro.wing.types.AudioQuality.MEDIUM;
                }
                else if (ms::StringImpl.equalsIgnoreCase("low",audio.Value))
                {
                    quality = com.obrotro.wing.types.AudioQuality.LOW;
                }
                else if (ms::StringImpl.equalsIgnoreCase("off",audio.Value))
                {
                    quality = com.obrotro.wing.types.AudioQuality.OFF;
                }
            }
            return quality;
        }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.types.ColorDepth pnaColorDepthToColorDepth(com.obrotro.xml.PNAgentProtocol.ColorDepth colorDepth)
        {
            // ColorDepth element validation is Required in the XML schema, so should never be null.
            com.obrotro.wing.types.ColorDepth depth = null;
            if (colorDepth != null)
            {
                // These codes are compared exactly, as strings. Any other value returns null.
                if (ms::StringImpl.equals("1",colorDepth.Value))
                {
                    depth = com.obrotro.wing.types.ColorDepth.COLOR_16;
                }
                else if (ms::StringImpl.equals("2",colorDepth.Value))
                {
                    depth = com.obrotro.wing.types.ColorDepth.COLOR_256;
                }
                else if (ms::StringImpl.equals("4",colorDepth.Value))
                {
                    depth = com.obrotro.wing.types.ColorDepth.COLOR_HIGH;
                }
                else if (ms::StringImpl.equals("8",colorDepth.Value))
                {
                    depth = com.obrotro.wing.types.ColorDepth.COLOR_TRUE;
                }
            }
            return depth;
       }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.types.KeyPassthroughOption pnaKeyPassthroughToKeyPassthroughOption(com.obrotro.xml.PNAgentProtocol.TransparentKeyPassthrough keyPassthrough)
        {
            // TransparentKeyPassthrough element validation set in XML schema to be BoolOpt.NO, so could in theory be null.
            com.obrotro.wing.types.KeyPassthroughOption option = null;
            if (keyPassthrough != null)
            {
                // The match is case-insensitive. Unknown values return null, and convertToICAFile
                // then writes no passthrough key unless the display is seamless.
                if (ms::StringImpl.equalsIgnoreCase("local",keyPassthrough.Value))
                {
                    option = com.obrotro.wing.types.KeyPassthroughOption.LOCAL;
                }
                else if (ms::StringImpl.equalsIgnoreCase("remote",keyPassthrough.Value))
                {
                    option = com.obrotro.wing.types.KeyPassthroughOption.REMOTE;
                }
                else if (ms::StringImpl.equalsIgnoreCase("fullscreenonly",keyPassthrough.Value))
                {
                    option = com.obrotro.wing.types.KeyPassthroughOption.FULL_SCREEN_ONLY;
                }
            }
            return option;
       }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.core.Query buildNameAndFarmQuery(String appName,String farmName)
        {
            com.obrotro.wing.core.Query query = new com.obrotro.wing.core.Query();
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.IdAtSource",com.obrotro.wing.core.QueryOperator.HAS_VALUE,appName));
            // A null farm name matches the app name in any farm.
            if (farmName != null)
            {
                query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.NameOfSource",com.obrotro.wing.core.QueryOperator.HAS_VALUE,farmName));
            }
            // The empty prefix matches any display path, which limits results to resources that
            // have one.
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.DisplayPath",com.obrotro.wing.core.QueryOperator.HAS_VALUE_STARTING,""));
            return query;
        }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.core.Query buildFolderQuery(String parentPath,String name)
        {
            com.obrotro.wing.core.Query query = new com.obrotro.wing.core.Query();
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.DisplayPath",com.obrotro.wing.core.QueryOperator.HAS_VALUE,parentPath));
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.DisplayName",com.obrotro.wing.core.QueryOperator.HAS_VALUE,name));
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.ResourceType",com.obrotro.wing.core.QueryOperator.HAS_VALUE,"Obrotro.Folder"));
            return query;
        }

/// <summary>
/// This matches only the direct contents of the path, because the display path must equal it
/// exactly.
/// </summary>
[cor::JavaFlags(25)]
      static public com.obrotro.wing.core.Query buildFolderContentQuery(String path)
        {
            com.obrotro.wing.core.Query query = new com.obrotro.wing.core.Query();
            // The "Obrotro.DisplayName" attribute is excluded, as it specifies an empty (i.e. root) folder path.
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.DisplayPath",com.obrotro.wing.core.QueryOperator.HAS_VALUE,path));
            return query;
        }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.core.Query buildFolderContentQuery(String path, com.obrotro.wing.types.FolderResourceTypeFlags requestflags)
        {
            com.obrotro.wing.core.Query query = buildFolderContentQuery(path);
            // Null flags add no type rule. A non-null set with every flag false adds a rule with
            // an empty value array.
            if (requestflags != null)
            {
                java.util.ArrayList list = new java.util.ArrayList();
                if (requestflags.getFolders())
                {
                    list.add("Obrotro.Folder");
                }
                if (requestflags.getDesktops())
                {
                    list.add("Obrotro.MPS.Desktop");
                }
                if (requestflags.getApps())
                {
                    list.add("Obrotro.MPS.Application");
                }
                if (requestflags.getContent())
                {
                    list.add("Obrotro.MPS.Document");
                }
                query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.ResourceType", 
			com.obrotro.wing.core.QueryOperator.HAS_VALUE, (String[])list.toArray (new String [0])));
            }
            return query;
        }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.core.Query buildResourceIdQuery(String id)
        {
            com.obrotro.wing.core.Query query = new com.obrotro.wing.core.Query();
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.Id",com.obrotro.wing.core.QueryOperator.HAS_VALUE,id));
            return query;
        }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.core.Query buildAllVisibleResourcesQuery()
        {
            com.obrotro.wing.core.Query query = new com.obrotro.wing.core.Query();
            // The empty prefix matches every resource that has a display path.
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.DisplayPath",com.obrotro.wing.core.QueryOperator.HAS_VALUE_STARTING, ""));
            return query;
        }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.core.Query buildSessionControlQuery()
        {
            com.obrotro.wing.core.Query query = new com.obrotro.wing.core.Query();
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.ResourceType",com.obrotro.wing.core.QueryOperator.HAS_VALUE,"Obrotro.MPS.CurrentSessions"));
            return query;
        }

[cor::JavaFlags(25)]
      static public com.obrotro.wing.core.Query buildReconnectableSessionsQuery(bool includeActive)
        {
            com.obrotro.wing.core.Query query = new com.obrotro.wing.core.Query();
            query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.ResourceType",com.obrotro.wing.core.QueryOperator.HAS_VALUE,"Obrotro.MPS.Session"));
            // We could filter on the disconnect time attribute, but since disconnect time may not be supported by
            // all resources at all times (e.g. 3rd party simple farm assoc resource browsing), we don't do it.
            if (!includeActive)
            {
                // Session state attribute may be "Disconnected" or "Active", or may be unsupported.
                query.addRule(new com.obrotro.wing.core.QueryRule("Obrotro.MPS.SessionState",com.obrotro.wing.core.QueryOperator.HAS_VALUE,"Disconnected"));
            }
            return query;
        }

/// <summary>
/// This writes credential keys according to the launch auth mode. Pass-through, SSPI and smart card
/// each set a client flag and write no credentials. Only when all three are off are credentials
/// taken from the access token.
/// </summary>
static private void setAuthenticationData(AppLaunchInfo launchInfo, ICAFile icaFile)
        {
            com.obrotro.authentication.tokens.AccessToken token = launchInfo.getAccessToken();
            // If we are using kerberos auth then we enable pass-through on the client. Similarly for smartcard.
            if (launchInfo.getUsePassthroughAuth()) 
            {
                icaFile.setValue("_$_APPNAME_$_","UseLocalUserAndPassword","On");
            }
            if (launchInfo.getUseSSPIAuth())
            {
                icaFile.setValue("WFClient","UseSSPIOnly","On");
            }
            if (launchInfo.getUseSmartCardAuth()) 
            {
                icaFile.setValue("_$_APPNAME_$_","DisableCtrlAltDel","Off");
            }
            // When UsePassthroughAuth is True, UseSSPIAuth is True or UseSmartCardAuth is True, we don't actually 
            // have any token. But that's ok, because the launch machinery will make one on the client
            // machine, using Kerberos through the system wingcredmgr and the user's kerberos
            // tickets from AD.
            if (!launchInfo.getUsePassthroughAuth() && !launchInfo.getUseSmartCardAuth() && !launchInfo.getUseSSPIAuth())
            {
                // Put in the "real" user credentials if we have any
                if (token is com.obrotro.authentication.tokens.MPSAuthTicket)
                {
                    com.obrotro.authentication.tokens.MPSAuthTicket ticket = (com.obrotro.authentication.tokens.MPSAuthTicket)token;

                    // When overlaying, the domain and password come from the ticket. Otherwise
                    // only the domain comes from the account identity, and a null identity writes
                    // no domain.
                    if (launchInfo.getOverlayCredentialsWithTicket())
                    {
                        icaFile.setValue("_$_APPNAME_$_","Domain",ticket.getTicketDomain());
				          icaFile.setValue("_$_APPNAME_$_","ClearPassword",ticket.getTicketPassword());
                    }
                    else 
                    {
                        com.obrotro.authentication.AccountIdentity account = token.getAccountIdentity();
                        if (account != null)
                        {
                            icaFile.setValue("_$_APPNAME_$_","Domain",account.getAuthority(""));
                            // The username is specified in the ticket itself
                        }
                    }

                    // The ticket value and type are written in both overlay cases.
                    icaFile.setValue("_$_APPNAME_$_","LogonTicket",ticket.getTicketValue());
				    icaFile.setValue("_$_APPNAME_$_","LogonTicketType",ticket.getTicketType());
                } 
                else if (token is com.obrotro.authentication.tokens.PasswordBasedToken)
                {
                    com.obrotro.authentication.tokens.PasswordBasedToken pwToken = (com.obrotro.authentication.tokens.PasswordBasedToken)token;

                    com.obrotro.authentication.AccountIdentity account = token.getAccountIdentity();
                    if (account != null)
                    {
                        icaFile.setValue("_$_APPNAME_$_","Username",account.getAccount(""));
                        icaFile.setValue("_$_APPNAME_$_","Domain",account.getAuthority(""));
                        // The password is passed through ICAFile.scramblePassword before being
                        // written. Nothing at all is written when the account identity is null.
                        icaFile.setValue("_$_APPNAME_$_","Password",ICAFile.scramblePassword(pwToken.getPassword()));
                    }
                }
            }
        }

public static ICAFile convertToICAFile (AppLaunchInfo launchInfo, ICAFile defaults, ICAFile overrides)
{
// The defaults are copied into a new ICAFile, so the caller's defaults object is not written
// through this file.
ICAFile icaFile = (defaults == null) ? new ICAFile () : new ICAFile (defaults);
String launchReference;
com.obrotro.wing.types.AudioQuality audioQuality;
com.obrotro.wing.types.EncryptionLevel encryptionLevel;

                // Check the app's launch reference property - if it's set, override LaunchReference in ICA file.
                icaFile.setAppName(launchInfo.getInternalName());
                if(launchInfo.getFriendlyName() != null)
	            {
                    icaFile.setValue("_$_APPNAME_$_","Title",launchInfo.getFriendlyName());
                }
				icaFile.setValue("_$_APPNAME_$_","TransportDriver","TCP/IP");
                // getServerAddress() is dereferenced without a check, so a null server address
                // throws here. The same holds for getDisplaySize() and getColorDepth() further
                // down.
                icaFile.setValue("_$_APPNAME_$_","Address",launchInfo.getServerAddress().toICAAddress());
                icaFile.setValue("_$_APPNAME_$_","InitialProgram","#" + launchInfo.getInternalName());
                // Set the client name, if it was passed in
                if (launchInfo.getIncludeClientName()) {
                        icaFile.setValue("WFClient","ClientName",launchInfo.getClientName());
                }
                else {
                        // An explicit removal makes sure a ClientName inherited from the defaults
                        // is not sent when the client name is excluded.
                        icaFile.removeValue("WFClient","ClientName");
                }

                // Launch Reference
                launchReference = launchInfo.getLaunchReference();
                // An empty launch reference is treated the same as null, and in both cases any
                // LaunchReference from the defaults stays.
                if ((launchReference != null) && (ms::StringImpl.length(launchReference) != 0)) {
                        icaFile.setValue("_$_APPNAME_$_","LaunchReference",launchReference);
                }

                // Must be the last thing to setup from info in the ticket - this method tries to override anything already
                // existing in the ICA file!
                setAuthenticationData(launchInfo, icaFile);

                // Different behavior from PN Agent, where Color 16 would change to 256 if Allow Cached Bitmaps were false.
                String iniValue = ms::StringImpl.valueOf(launchInfo.getColorDepth().toICAValue());
                icaFile.setValue("_$_APPNAME_$_","DesiredColor",iniValue);

                // Window resolution or size
                setAppWindowSize(icaFile,launchInfo.getDisplaySize());

                // Set the audio bit
                audioQuality = launchInfo.getAudioQuality();

				// ClientAudio starts as "On" and is switched "Off" only when the quality's ICA
				// string is null. A null audioQuality leaves audio on with no bandwidth limit
				// written.
				icaFile.setValue("_$_APPNAME_$_","ClientAudio",
                                 "On");
                if (audioQuality != null)
                {
					iniValue = audioQuality.toICAString();
                    if (iniValue != null)
                    {
						icaFile.setValue("_$_APPNAME_$_",
                                         "AudioBandwidthLimit",iniValue);
                    }
                    else
                    {
						icaFile.setValue("_$_APPNAME_$_",
                                         "ClientAudio",
                                         "Off");
                    }
                }

                icaFile.setLongCommandLine(launchInfo.getCommandLine());
 
                // Encryption level (only override default if certificate decides we can)
                encryptionLevel = launchInfo.getEncryptionLevel();
                // BASIC, or no level at all, writes nothing here, so the value from the defaults
                // file is kept.
                if (encryptionLevel != null && !com.obrotro.wing.types.EncryptionLevel.BASIC.Equals(encryptionLevel)) {
                        icaFile.setValue("_$_APPNAME_$_","EncryptionLevelSession",encryptionLevel.toICAString());
                }

                // Handle SSL
                if (launchInfo.getSSLEnabled()) {
                        icaFile.setValue("_$_APPNAME_$_","SSLEnable","On");
                        // With SSL enabled a relay address is mandatory, and a missing one aborts
                        // the whole conversion. In that case no partial file is returned.
                        if (launchInfo.getSSLAddress() != null) {
                                icaFile.setValue("_$_APPNAME_$_","SSLProxyHost",launchInfo.getSSLAddress().toICAAddress());
                        }
                        else {
                                throw new java.lang.RuntimeException("convertToICAFile had bad SSL Relay address");
                        }
                        icaFile.setValue("_$_APPNAME_$_","BrowserProtocol",
                                         "HTTPonTCP");
                        icaFile.setValue("_$_APPNAME_$_",
                                         "HTTPBrowserAddress",
                                         "!");
                        if (launchInfo.getSSLConnectionMode() != null) {
                                com.obrotro.wing.types.CipherSuite cipherSuite = launchInfo.getSSLConnectionMode().getCipher();
                                // A connection mode with no cipher writes "all", and a mode with
                                // no protocol writes "Detect". A null connection mode writes
                                // neither key.
                                String cipherString = cipherSuite == null ? "all" : cipherSuite.toICAString();
                                                icaFile.setValue("_$_APPNAME_$_","SSLCiphers",cipherString);
                                com.obrotro.wing.types.SSLProtocol protocol = launchInfo.getSSLConnectionMode().getProtocol();
                                String protocolString = protocol == null ? "Detect" : protocol.toICAString();
                                                icaFile.setValue("_$_APPNAME_$_","SecureChannelProtocol",protocolString);
                        }
                }
                else {
                        // older behavior used to remove SSLAddress here but didn't reset the SSLEnable flag to reflect the fact that
                        // no SSL was going to be attempted.  Result was client saying it was doing SSL, but BrowserServer using TcpBundle
                        // and hence showing up as Failed connections in XenApp monitoring.
                        icaFile.setValue("_$_APPNAME_$_","SSLEnable","Off");
                }

                // Handle proxy settings (both in [WFClient] and appname sections)
                setICAProxySettings(launchInfo,icaFile,"WFClient");
                setICAProxySettings(launchInfo,icaFile,"_$_APPNAME_$_");

                // Handle CGP
                if (launchInfo.getCGPEnabled()) {
                        // CGPSecurityTicket is written only for ticket-based server addresses. A
                        // null CGP address leaves CGPAddress untouched.
                        if (launchInfo.getServerAddress() is com.obrotro.wing.types.ServiceAddressTicket) {
                                icaFile.setValue("_$_APPNAME_$_","CGPSecurityTicket","On");
                        }
                        if (launchInfo.getCGPAddress() != null) {
                                icaFile.setValue("_$_APPNAME_$_","CGPAddress",launchInfo.getCGPAddress().toICAAddress());
                        }
                }
                else {
                        icaFile.setValue("WFClient","TransportReconnectEnabled","Off");
                }

    // This line always overwrites the TransportReconnectEnabled value set in the non-CGP branch
    // above, so the final value depends only on whether the server address is a
    // ServiceAddressTicket. A ticketed address turns reliability off, and any other address turns
    // it on.
    bool sessionReliabilityEnabled = !(launchInfo.getServerAddress() is com.obrotro.wing.types.ServiceAddressTicket);
	icaFile.setValue("WFClient","TransportReconnectEnabled",ICAConstants.booleanToIcaConstant(sessionReliabilityEnabled));

                // Handle virtual COM port emulation - allow it to default elsewhere unless it's been explicitly stated
                if (launchInfo.getVirtualCOMPortEnabled() != null) {
                        icaFile.setValue("WFClient","VirtualCOMPortEmulation",ICAConstants.booleanToIcaConstant (launchInfo.getVirtualCOMPortEnabled (),null));
                }

                // Handle keyboard passthrough.  If we are seamless the spec states we should make it local.  Otherwise
                // we use the setting the user asked for if at all possible.
                String keyPassthroughToSet = launchInfo.getDisplaySize().isSeamless() ? "Local" : null;
                if ((keyPassthroughToSet == null) && (launchInfo.getKeyPassthroughOption() != null)) {
                        keyPassthroughToSet = launchInfo.getKeyPassthroughOption().toICAString();
                }
                // Retrofit setting rules from Java proflist writer
                if (keyPassthroughToSet != null) {
                        icaFile.setValue("WFClient","TransparentKeyPassthrough",keyPassthroughToSet);
                }

                // Turn on any virtual channels independently of seamless
				// Each mapping is written only when set explicitly, so null keeps the defaults for
				// that key.
				if (launchInfo.getCOMPortMappingEnabled () != null) {
					icaFile.setValue("WFClient","COMAllowed",ICAConstants.booleanToIcaConstant(launchInfo.getCOMPortMappingEnabled (),null));
                }
                if (launchInfo.getClientPrinterPortMapping () != null) {
                    icaFile.setValue("WFClient","CPMAllowed",ICAConstants.booleanToIcaConstant(launchInfo.getClientPrinterPortMapping (),null));
                }
                if (launchInfo.getClientPrinterSpooling () != null) {
                    icaFile.setValue("WFClient","VSLAllowed",ICAConstants.booleanToIcaConstant(launchInfo.getClientPrinterSpooling (),null));
                }

                // Handle special folder redirection
                if (launchInfo.getSpecialFolderRedirectionEnabled() != null) {
                        icaFile.setValue("_$_APPNAME_$_","SFRAllowed",
                                        ICAConstants.booleanToIcaConstant(launchInfo.getSpecialFolderRedirectionEnabled(),null));
                }

                // A null font smoothing setting falls back to the client-default constant, so
                // FontSmoothingType is always written.
                com.obrotro.wing.types.ClearTypeRemoting fontSmoothing = launchInfo.getAllowFontSmoothing() != null ? launchInfo.getAllowFontSmoothing() : com.obrotro.wing.types.ClearTypeRemoting.FONT_SMOOTHING_CLIENT_DEFAULT;

                icaFile.setValue("_$_APPNAME_$_","FontSmoothingType",fontSmoothing.toICAString());

                // Only show desktop viewer on published desktops
                if (launchInfo.getIsDesktop() && launchInfo.getShowDesktopViewer()) {
                        icaFile.setValue("_$_APPNAME_$_","ConnectionBar","1");
                } 

                if (launchInfo.isDesktopRestartAllowed()) {
                        icaFile.setValue("_$_APPNAME_$_","DesktopRestartAllowed","1");
                }

                // If we are launching an application farm, make sure the RTWI settings are correct
                if (launchInfo.getHasClientHostedApps()) {
                        icaFile.setValue("_$_APPNAME_$_", "ClientHostedApps","On");
                        // Client-hosted apps need both keys. Otherwise the values from the
                        // defaults or overrides stay.
                        icaFile.setValue("_$_APPNAME_$_", "RTWIMode","On");
                }
	
                // Any "overrides" set here
                icaFile.overrideWith(overrides);

                // The generated key is stored back on launchInfo. Later conversions of the same
                // launch info then reuse it and produce the same sharing key.
                String key = launchInfo.getSessionSharingKey();
                if (key == null) {
                        key = generateHashedSessionSharingKey(launchInfo);
                        launchInfo.setSessionSharingKey(key);
                }
                icaFile.setValue("_$_APPNAME_$_", "SessionsharingKey", key);

                return icaFile;
	}

/// <summary>
/// This requires a non-null display size in exactly one of four modes, and any other mode throws.
/// TWIMode is "on" only for seamless mode.
/// </summary>
static private void setAppWindowSize(ICAFile icaFile, com.obrotro.wing.types.AppDisplaySize displaySize)
        {
                if (displaySize.isPercentage()) {
                        icaFile.setValue("_$_APPNAME_$_","ScreenPercent",java.lang.Integer.toString(displaySize.getPercentage()));
                }
                else if (displaySize.isPixels()) {
                        icaFile.setValue("_$_APPNAME_$_","DesiredHRES",java.lang.Long.toString(displaySize.getWidth()));
                        icaFile.setValue("_$_APPNAME_$_","DesiredVRES",java.lang.Long.toString(displaySize.getHeight()));
                }
                else if (displaySize.isFullScreen()) {
                        // Full screen writes this fixed value for both resolutions rather than a
                        // real size.
                        icaFile.setValue("_$_APPNAME_$_","DesiredHRES","4294967295");
                        icaFile.setValue("_$_APPNAME_$_","DesiredVRES","4294967295");
                }
		else if (displaySize.isSeamless()) {
                        // Seamless mode still writes the width and height held by the display
                        // size.
                        icaFile.setValue("_$_APPNAME_$_","DesiredHRES",java.lang.Long.toString(displaySize.getWidth()));
                        icaFile.setValue("_$_APPNAME_$_","DesiredVRES",java.lang.Long.toString(displaySize.getHeight()));
                }  
                else {
                        throw new java.lang.RuntimeException("convertToICAFile had an incorrect display size");
                }

                icaFile.setValue("_$_APPNAME_$_","TWIMode", ICAConstants.booleanToIcaConstant(displaySize.isSeamless()));
        }

public static RADFile convertToRADFile (StreamedAppLaunchInfo launchInfo)
{
			RADFile radFile = new RADFile ();
			radFile.setValue ("BrowserName", launchInfo.getInternalName ());
			radFile.setValue ("FriendlyName", launchInfo.getFriendlyName ());
			radFile.setValue ("CommandLine", launchInfo.getCommandLine ());
			radFile.setValue ("ExtraCmdLine", launchInfo.getExtraCmdLine ());
			radFile.setValue ("RunSaferLevel", launchInfo.getRunSaferLevel ());
			radFile.setValue ("FarmID", launchInfo.getPublisherName ());
			radFile.setValue ("Routing", launchInfo.getRouting ());
			radFile.setValue ("InitialApp", launchInfo.getInitialApp ());
			radFile.setValue ("LaunchTicket", launchInfo.getLaunchTicket ());
			radFile.setValue ("PackageLocation", launchInfo.getPackageLocation ());
			radFile.setValue ("UserName", launchInfo.getUserName ());
			radFile.setValue ("Domain", launchInfo.getDomain ());
			radFile.setValue ("DomainType", launchInfo.getDomainType ());
                        // LicenseType is written only when present. Every other value is passed as
                        // it is, including null.
                        if (launchInfo.getLicenseType() != null) {
              			radFile.setValue ("LicenseType", (launchInfo.getLicenseType()).ToString());
                        }

			return radFile;
	}

/**
 * Sets the proxy settings on the specified ICA file.  The settings are set as INI file key-value pairs, which
 * are specified to be set in a particular section of the INI file.
 * @param launchInfo the application launch information.  This will be consulted to retrieve the explicit network
 *        proxy setting (if present).
 * @param icaFile the ICA file to be updated.  This will be updated according to the network proxy settings in
 *        launchInfo.
 * @param section the name of the INI file section in which this information should be set.
 **/
static private void setICAProxySettings(AppLaunchInfo launchInfo, ICAFile icaFile, String section)
        {
                com.obrotro.wing.types.ProxySpecification prox = launchInfo.getNetworkProxy();
                com.obrotro.wing.types.ProxyType proxyType = null;

                if (prox != null) { 
                        proxyType = prox.getType();
                }

                if (proxyType == null || proxyType == com.obrotro.wing.types.ProxyType.CLIENT) {
                        return;
                }

                if (proxyType == com.obrotro.wing.types.ProxyType.AUTO) {
                        icaFile.setValue(section, "ProxyType", "Auto");
                }
                else if (proxyType == com.obrotro.wing.types.ProxyType.WPAD_AUTO) {
                        icaFile.setValue(section, "ProxyType", "Wpad");
                }
                else if (proxyType == com.obrotro.wing.types.ProxyType.HTTPS) {
                        // The cast relies on HTTPS and SOCKS specs being DirectProxySpecification
                        // instances. Any other class throws InvalidCastException.
                        com.obrotro.wing.types.ServiceAddress serviceAddress = ((com.obrotro.wing.types.DirectProxySpecification)prox).getAddress();
                        icaFile.setValue(section, "ProxyType", "Secure");
                        String hostToWrite = serviceAddress.getHost();
                        // Port 0 means no port was given, so only the host is written. For example
                        // host "px" with port 8080 becomes "px:8080", and with port 0 it stays
                        // "px".
                        if (serviceAddress.getPort() != 0) {
                                hostToWrite = hostToWrite + ":" + serviceAddress.getPort();
                        }
                        icaFile.setValue(section, "ProxyHost", hostToWrite);
                }
                else if (proxyType == com.obrotro.wing.types.ProxyType.NONE) {
                        icaFile.setValue(section, "ProxyType", "None");
                }
                else if (proxyType == com.obrotro.wing.types.ProxyType.SOCKS) {

                        com.obrotro.wing.types.ServiceAddress serviceAddress = ((com.obrotro.wing.types.DirectProxySpecification)prox).getAddress();
                        icaFile.setValue(section, "ProxyType", "Socks");
                        String hostToWrite = serviceAddress.getHost();
                        if (serviceAddress.getPort() != 0) {
                                hostToWrite = hostToWrite + ":" + serviceAddress.getPort();
                        }
                        icaFile.setValue(section, "ProxyHost", hostToWrite);
                        icaFile.setValue(section, "ICASOCKSProtocolVersion", "0");
                        icaFile.setValue(section, "ICASOCKSProxyHost", serviceAddress.getHost());
                        // When the port is 0, the SOCKS port is written as "1080", while ProxyHost
                        // above carries no port.
                        icaFile.setValue(section, "ICASOCKSProxyPortNumber", serviceAddress.getPort() != 0 ? java.lang.Integer.toString(serviceAddress.getPort()) : "1080");
                }
                else if (proxyType == com.obrotro.wing.types.ProxyType.SCRIPT) {
                        // The cast relies on SCRIPT specs being AutoConfigProxySpecification
                        // instances.
                        String configURL = ((com.obrotro.wing.types.AutoConfigProxySpecification)prox).getConfigURL();
                        icaFile.setValue(section, "ProxyType", "Script");
                        icaFile.setValue(section, "ProxyAutoConfigURL", configURL);
                }
                else {
                        // Any proxy type not listed above throws, which aborts the conversion.
                        throw new java.lang.RuntimeException("convertToICAFile had bad proxy type");
                }
        }


public static String generateHashedSessionSharingKey(AppLaunchInfo launchInfo)
        {
                String sessionSharingKey = launchInfo.generateSessionSharingKey ();
                String hashedKey = getSessionSharingKeyHash (sessionSharingKey);
                // If hashing yields null, the raw generated key is used unchanged. Otherwise the
                // result is the hash with a leading "-" (see getSessionSharingKeyHash).
                return hashedKey == null ? sessionSharingKey : hashedKey;
        }

public static String getSessionSharingKeyHash (String stringToConvert)
        {
                String hashedKey = com.obrotro.wing.util.Strings.getCryptoHash (stringToConvert);
                if (hashedKey != null) {
                    // The "-" prefix is added only to a non-null hash, so a null result stays null
                    // for the caller's fallback.
                    hashedKey = "-" + hashedKey;
                }
                return hashedKey;
        }

/**
 * Utility method that can be used by client code layers.
 * @exception ConfigurationException if an exception occurs when fetching providers from the factories.  In
 *   this implementation (since the config is directly accessible) the possibility of a ConfigurationException
 *   is minimised.
 **/
[cor::JavaThrownExceptions("1;com/obrotro/wing/config/ConfigurationException;")]
	public static Support.BuildEngineRetVal buildEngine (com.obrotro.wing.config.Configuration config, StaticEnvironmentAdaptor env,
			ProviderChainBuilder builder,
			java.util.Map aggregatorFactoryParams, java.util.Map mpsSourceFactoryParams, java.util.Map globalProvFactoryParams)
{
int numberOfSources;
java.util.List sourceList;
com.obrotro.wing.core.Provider resSource;
java.util.Iterator it;
com.obrotro.wing.config.MPSFarmConfig farmConfig;
java.util.HashMap mpsSourceParamsForFarm;
java.util.HashMap aggregatorParams;
java.util.HashMap globalCoreProvParams;

		//
		//We need to get a Provider for each source, then pass those to make a single Provider to
		// aggregate the sources.  Then we may need to (dependening on certainproperties) make another Provider
		// to perform DMZ ticket swapping.
		//

		numberOfSources = config.getMPSFarmConfigs().size();
		sourceList = new java.util.ArrayList(numberOfSources);
	
		resSource = null;
		it = config.getMPSFarmConfigs().iterator();
		while (it.hasNext())
		{
			farmConfig = (com.obrotro.wing.config.MPSFarmConfig)it.next();

			// for each source/farm, add any specific parameters into the params for the builder.  Note that the config
			// is a constructor param since it will be needed by all sources.
			//
			// These are collaborators: params, but pass in the whole lot anyway for flexibility.
			mpsSourceParamsForFarm = builderParams(mpsSourceFactoryParams, config);
			// Each farm gets a fresh parameter map, so one farm's MPSFarmConfig entry never leaks
			// into another's.
			mpsSourceParamsForFarm.put("MPSFarmConfig",farmConfig);

			// build a chain of providers for each source, all the way from source up to and including global transformers
			resSource = builder.buildSourceChain(env, config.getGlobalConfig(), "MPSFarm", mpsSourceParamsForFarm);
			sourceList.add(resSource);
		}

		com.obrotro.wing.core.Provider aggregatorProvider = null;

		// create aggregator (if we have more than one source)
		if (numberOfSources > 1)
		{
			aggregatorParams = builderParams(aggregatorFactoryParams, config);
			// The list is converted to a Source array, so every chain built above has to be a
			// Source.
			aggregatorProvider = builder.buildAggregatorChain(env, config.getGlobalConfig(), (com.obrotro.wing.core.Source [])sourceList.toArray (new com.obrotro.wing.core.Source [0]), aggregatorParams);
		}
		else
		{
			// aggregator is really just us then, the source-chain our result
			aggregatorProvider = resSource;
		}

		// now allow global provider transformer factories to add providers to the result if they need to
		globalCoreProvParams = builderParams(globalProvFactoryParams, config);
		aggregatorProvider = builder.buildGlobalTransformerChain(env, config.getGlobalConfig(), aggregatorProvider, globalCoreProvParams);
Support.BuildEngineRetVal retVal;
		retVal = new Support.BuildEngineRetVal ();
		retVal.engine = aggregatorProvider;
                retVal.sources = (com.obrotro.wing.core.Source [])sourceList.toArray (new com.obrotro.wing.core.Source [0]);
		return retVal;
	}

/**
 * Construct the parameter HashMap used to pass to a builder instance.  Adds any config-dependent parameters
 * into a copy of a HashMap stored in the Config object or a baseParams map provided (or null.)
 * Modifies and returns a new HashMap.
 **/
static private java.util.HashMap builderParams(java.util.Map baseParams, com.obrotro.wing.config.Configuration config)
{
java.util.HashMap sourceBuilderParams;
		sourceBuilderParams = new java.util.HashMap(10);
		if (baseParams != null)
		{
			sourceBuilderParams.putAll(baseParams);
		}
		sourceBuilderParams.put(PARAM_CLIENTPROXYPOLICY,config.getClientProxyPolicy());
		sourceBuilderParams.put(PARAM_CONNROUTINGPOLICY,config.getDMZRoutingPolicy());
		return sourceBuilderParams;
	}

/**
 * Splits a id at:source format into id and source.  Throws IllegalArgumentException if the string is null.
 **/
[cor::JavaFlags(25)]
      public static AppAndFarm extractAppAndFarm(String resource)
        {
            if (resource == null)
            {
                throw new java.lang.IllegalArgumentException("Null resource");
            }
            // The split happens at the first colon. For example "farm1:app:x" gives farm "farm1"
            // and app "app:x", and ":app" gives an empty farm name. Without a colon, farmName
            // stays null.
            int colon = ms::StringImpl.indexOf(resource, ':');
	    AppAndFarm component = new AppAndFarm();
            if (colon < 0)
            {
                // no farm name, just the resource name itself
                component.appName = resource;
            }
            else
            {
                component.appName = resource.Substring(colon+1);
                component.farmName = resource.Substring(0,colon);
            }
            return component;
        }

/**
 * Gets a reference to the core resource on which a resource is based.  This is a convenience method
 * for the common pattern of creating a query with a reconnect id, getting the query results from
 * the engine and checking that it's enabled.
 * @exception AccessTokenException if the client didn't have valid auth tokens
 * @exception SourceIOException if a failure occurred accessing the resources
 * @exception NoSuchResourceException if there was no resource on which "this" could be based
 * @param reconnectId receonnect id to find the resource for
 * @param engine provider engine to perform the query on
 * @param context the context to use for the query
 **/
	[cor::JavaThrownExceptions("3;com/obrotro/wing/AccessTokenException;com/obrotro/wing/SourceIOException;com/obrotro/wing/NoSuchResourceException;")]
	public static com.obrotro.wing.core.Resource getCoreResource (String reconnectId, com.obrotro.wing.core.Provider engine, com.obrotro.wing.core.Context context) {
		com.obrotro.wing.core.Query query = buildResourceIdQuery(reconnectId);
		return getCoreResource(reconnectId, query, engine, context);
	}

/**
 * Like getCoreResource that takes a reconnect id, but constructs the internal query based on an application
 * name and farm.
 **/
	[cor::JavaThrownExceptions("3;com/obrotro/wing/AccessTokenException;com/obrotro/wing/SourceIOException;com/obrotro/wing/NoSuchResourceException;")]
	public static com.obrotro.wing.core.Resource getCoreResource (String appName, String farmName, com.obrotro.wing.core.Provider engine, com.obrotro.wing.core.Context context) {
		com.obrotro.wing.core.Query query = buildNameAndFarmQuery(appName, farmName);
		return getCoreResource(appName, query, engine, context);
	}

[cor::JavaThrownExceptions("3;com/obrotro/wing/AccessTokenException;com/obrotro/wing/SourceIOException;com/obrotro/wing/NoSuchResourceException;")]
	private static com.obrotro.wing.core.Resource getCoreResource (String resource, com.obrotro.wing.core.Query query, com.obrotro.wing.core.Provider engine, com.obrotro.wing.core.Context context) {
		com.obrotro.wing.core.Resource [] resources;
com.obrotro.wing.core.QueryResult result = engine.findResources(query, context);
		resources = result.getResources();
		if (resources.Length == 0 || !resources [0].getBooleanAttribute("Obrotro.Enabled", true)) {
			// The failing identifier is passed along, which is the reconnect id or the app name
			// depending on the caller.
			throw new NoSuchResourceException ("Missing resource", resource);
		}
		return resources [0];
	}

        [cor::JavaFlags(57)]
        public sealed class BuildEngineRetVal { 

                public com.obrotro.wing.core.Source[] sources;
                public com.obrotro.wing.core.Provider engine;

                public BuildEngineRetVal() {
                }

                [cor::JavaFlags(4227077)]
                [cor::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public object MemberwiseClone ()
                {
                        ms::ObjectImpl.clone(this);
                        return base.MemberwiseClone();
                }

                [cor::JavaFlags(4227073)]
                public override String ToString ()
                {
                        return ms::ObjectImpl.jloToString(this);
                }
        }

	[cor::JavaFlags(57)]
	public sealed class AppAndFarm { 

                public String appName;
                public String farmName;

                public AppAndFarm() {
                        appName = null;
                        farmName = null;
                }

                [cor::JavaFlags(4227077)]
                [cor::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public object MemberwiseClone ()
                {
                        ms::ObjectImpl.clone(this);
                        return base.MemberwiseClone();
                }

                [cor::JavaFlags(4227073)]
                public override String ToString ()
                {
                        return ms::ObjectImpl.jloToString(this);
                }

        }

[cor::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[cor::JavaFlags(4227077)]
		public object MemberwiseClone ()
{
ms::ObjectImpl.clone(this);
                return base.MemberwiseClone();
		}


[cor::JavaFlags(4227073)]
		public override String ToString ()
		{
			return ms::ObjectImpl.jloToString(this);
		}



           /// <summary>
           /// The static constructor sets these keys before any method of the class runs, so
           /// builderParams never uses null keys.
           /// </summary>
           static Support()
        {
            PARAM_CLIENTPROXYPOLICY = "ClientProxyPolicy";
            PARAM_CONNROUTINGPOLICY = "ConnectionRoutingPolicy";
        }
}
}
