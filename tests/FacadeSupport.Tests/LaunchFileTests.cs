/*
 * Checks how Support.convertToICAFile turns an AppLaunchInfo into an ICA launch file, and how
 * convertToRADFile writes a streaming file. Most tests start from Info(), a small launch
 * description, change it through the Ica helper, and read single keys back with getValue under the
 * client section W or the application section A. The converter takes optional defaults, which are
 * copied and left unchanged, and optional overrides, which are applied over the launch values. A
 * null from getValue means the key was not written.
 */
using com.obrotro.authentication;
using com.obrotro.authentication.tokens;
using com.obrotro.wing;
using com.obrotro.wing.facadesupport;
using com.obrotro.wing.types;
using Xunit;

namespace FacadeSupport.Tests
{
    public class LaunchFileTests
    {
        /// <summary>
        /// Section key the tests use to seed and read per-application values. The printed file in
        /// the first test shows that section under the internal name instead.
        /// </summary>
        private const string A = "_$_APPNAME_$_";
        /// <summary>
        /// Client-wide section. In the printed file it comes before the application section.
        /// </summary>
        private const string W = "WFClient";

        /// <summary>
        /// Base description for every test: internal name, a plain TCP server address, true color
        /// and an 800x600 window. Later asserts depend on these values; for example, 800 and 600
        /// come back as DesiredHRES and DesiredVRES.
        /// </summary>
        private static AppLaunchInfo Info()
        {
            AppLaunchInfo i = new AppLaunchInfo();
            i.setInternalName("Notes");
            i.setServerAddress(new ServiceAddress("10.0.0.5", 1494));
            i.setColorDepth(ColorDepth.COLOR_TRUE);
            i.setDisplaySize(AppDisplaySize.fromPixels(800, 600));
            return i;
        }

        /// <summary>
        /// Builds the base description, lets the caller change it, then converts with no defaults
        /// and no overrides. Every key read back therefore comes from the launch info alone.
        /// </summary>
        private static ICAFile Ica(System.Action<AppLaunchInfo> set)
        {
            AppLaunchInfo i = Info();
            set(i);
            return Support.convertToICAFile(i, null, null);
        }

        /// <summary>
        /// Pins the exact key order of a full conversion. The defaults' Version=2 stays first and
        /// their ClientName is replaced by pc-1. True color is written as DesiredColor=8, and HIGH
        /// audio as ClientAudio=On with AudioBandwidthLimit=0. StartsWith stops at the sharing-key
        /// prefix, so the hash after the dash is not pinned.
        /// </summary>
        [Fact]
        public void IcaFileHoldsLaunchOverCopiedDefaults()
        {
            ICAFile d = new ICAFile();
            d.setValue(W, "Version", "2");
            d.setValue(W, "ClientName", "old");
            AppLaunchInfo i = Info();
            i.setFriendlyName("Notes App");
            i.setIncludeClientName(true);
            i.setClientName("pc-1");
            i.setLaunchReference("ref-1");
            i.setAudioQuality(AudioQuality.HIGH);
            i.setCommandLine("/open a.txt");
            i.setEncryptionLevel(EncryptionLevel.RC5_128);
            ICAFile f = Support.convertToICAFile(i, d, null);
            // The defaults object still holds ClientName=old, so conversion writes into a copy and
            // never into the defaults passed in.
            Assert.Equal("old", d.getValue(W, "ClientName"));
            Assert.StartsWith("[WFClient]\r\nVersion=2\r\nClientName=pc-1\r\nTransportReconnectEnabled=On\r\n[Notes]\r\n"
                + "Title=Notes App\r\nTransportDriver=TCP/IP\r\nAddress=10.0.0.5:1494\r\nInitialProgram=#Notes\r\n"
                + "LaunchReference=ref-1\r\nDesiredColor=8\r\nDesiredHRES=800\r\nDesiredVRES=600\r\nTWIMode=Off\r\n"
                + "ClientAudio=On\r\nAudioBandwidthLimit=0\r\nLongCommandLine=/open a.txt\r\nEncryptionLevelSession=EncRC5-128\r\n"
                + "SSLEnable=Off\r\nFontSmoothingType=0\r\nSessionsharingKey=-", f.ToString());
        }

        /// <summary>
        /// Shows which launch values count as unset and fall back to the defaults.
        /// Include-client-name is never set here, so even the defaults' ClientName line vanishes
        /// from the whole output.
        /// </summary>
        [Fact]
        public void UnsetValuesKeepDefaultsAndExcludedClientNameIsRemoved()
        {
            ICAFile d = new ICAFile();
            d.setValue(W, "ClientName", "old");
            d.setValue(A, "LaunchReference", "dref");
            d.setValue(A, "EncryptionLevelSession", "EncRC5-56");
            AppLaunchInfo i = Info();
            // An empty launch reference and BASIC encryption both count as unset, so the defaults'
            // dref and EncRC5-56 survive.
            i.setLaunchReference("");
            i.setEncryptionLevel(EncryptionLevel.BASIC);
            i.setAudioQuality(AudioQuality.OFF);
            ICAFile f = Support.convertToICAFile(i, d, null);
            Assert.DoesNotContain("ClientName", f.ToString());
            Assert.Equal("dref", f.getValue(A, "LaunchReference"));
            Assert.Equal("EncRC5-56", f.getValue(A, "EncryptionLevelSession"));
            // Audio OFF writes ClientAudio=Off and drops the bandwidth key. With no command line
            // set, LongCommandLine is not written either.
            Assert.Equal("Off", f.getValue(A, "ClientAudio"));
            Assert.Null(f.getValue(A, "AudioBandwidthLimit"));
            Assert.Null(f.getValue(A, "LongCommandLine"));
            // When no audio quality is set at all, ClientAudio is still written as On.
            Assert.Equal("On", Ica(x => { }).getValue(A, "ClientAudio"));
        }

        /// <summary>
        /// Each auth flag is set on its own with a token. Passthrough writes
        /// UseLocalUserAndPassword=On and no user name. SSPI writes UseSSPIOnly in the client
        /// section and no password. Smart card with a ticket writes DisableCtrlAltDel=Off and no
        /// ticket. With no flag, the token's own fields are written.
        /// </summary>
        [Fact]
        public void CredentialsFollowAuthMode()
        {
            AccountIdentity ann = new AccountIdentity("ann", "CORP");
            PasswordBasedToken pw = new PasswordBasedToken(ann, "secret");
            // The assertions below show how the ticket's arguments are used: its own domain TDOM,
            // clear password tpw, ticket TKT1 and ticket type 2.
            MPSAuthTicket t = new MPSAuthTicket(ann, "TDOM", "tpw", "TKT1", "2");
            ICAFile f = Ica(x => { x.setAccessToken(pw); x.setUsePassthroughAuth(true); });
            Assert.Equal("On", f.getValue(A, "UseLocalUserAndPassword"));
            Assert.Null(f.getValue(A, "Username"));
            f = Ica(x => { x.setAccessToken(pw); x.setUseSSPIAuth(true); });
            Assert.Equal("On", f.getValue(W, "UseSSPIOnly"));
            Assert.Null(f.getValue(A, "Password"));
            f = Ica(x => { x.setAccessToken(t); x.setUseSmartCardAuth(true); });
            Assert.Equal("Off", f.getValue(A, "DisableCtrlAltDel"));
            Assert.Null(f.getValue(A, "LogonTicket"));
            // For a plain ticket, the domain comes from the account (CORP) and not from the
            // ticket's TDOM, and no clear password is written.
            f = Ica(x => x.setAccessToken(t));
            Assert.Equal("CORP", f.getValue(A, "Domain"));
            Assert.Equal("TKT1", f.getValue(A, "LogonTicket"));
            Assert.Equal("2", f.getValue(A, "LogonTicketType"));
            Assert.Null(f.getValue(A, "ClearPassword"));
            // Overlay swaps in the ticket's own domain and clear password, and still keeps
            // LogonTicket.
            f = Ica(x => { x.setAccessToken(t); x.setOverlayCredentialsWithTicket(true); });
            Assert.Equal("TDOM", f.getValue(A, "Domain"));
            Assert.Equal("tpw", f.getValue(A, "ClearPassword"));
            Assert.Equal("TKT1", f.getValue(A, "LogonTicket"));
            f = Ica(x => x.setAccessToken(pw));
            Assert.Equal("ann", f.getValue(A, "Username"));
            Assert.Equal("CORP", f.getValue(A, "Domain"));
            // The password is only stored scrambled. ICAFile.scramblePassword must give exactly
            // the same text for the same input.
            string p = f.getValue(A, "Password");
            Assert.DoesNotContain("secret", p);
            Assert.Equal(ICAFile.scramblePassword("secret"), p);
        }

        /// <summary>
        /// A percentage size writes ScreenPercent and no pixel size. A pixel size writes
        /// DesiredHRES and DesiredVRES, and keeps a requested Remote key passthrough. TWIMode stays
        /// Off except in seamless mode.
        /// </summary>
        [Fact]
        public void WindowSizeAndKeyPassthroughFollowDisplayMode()
        {
            ICAFile f = Ica(x => x.setDisplaySize(AppDisplaySize.fromString("80%")));
            Assert.Equal("80", f.getValue(A, "ScreenPercent"));
            Assert.Null(f.getValue(A, "DesiredHRES"));
            Assert.Equal("Off", f.getValue(A, "TWIMode"));
            f = Ica(x => x.setKeyPassthroughOption(KeyPassthroughOption.REMOTE));
            Assert.Equal("800", f.getValue(A, "DesiredHRES"));
            Assert.Equal("600", f.getValue(A, "DesiredVRES"));
            Assert.Equal("Off", f.getValue(A, "TWIMode"));
            Assert.Equal("Remote", f.getValue(W, "TransparentKeyPassthrough"));
            f = Ica(x => x.setDisplaySize(AppDisplaySize.fromString("fullscreen")));
            // Fullscreen writes this fixed DesiredHRES value. With no passthrough option set, no
            // TransparentKeyPassthrough is written.
            Assert.Equal("4294967295", f.getValue(A, "DesiredHRES"));
            Assert.Null(f.getValue(W, "TransparentKeyPassthrough"));
            // In seamless mode, width is written as 1024 and TWIMode turns On. A requested Remote
            // passthrough is written as Local instead.
            f = Ica(x => { x.setDisplaySize(AppDisplaySize.fromSeamless()); x.setKeyPassthroughOption(KeyPassthroughOption.REMOTE); });
            Assert.Equal("1024", f.getValue(A, "DesiredHRES"));
            Assert.Equal("On", f.getValue(A, "TWIMode"));
            Assert.Equal("Local", f.getValue(W, "TransparentKeyPassthrough"));
        }

        /// <summary>
        /// SSL writes the relay as host:port, along with BrowserProtocol HTTPonTCP and
        /// HTTPBrowserAddress "!".
        /// </summary>
        [Fact]
        public void SslNeedsRelayAndDefaultsCipherAndProtocol()
        {
            System.Func<SSLConnectionMode, ICAFile> ssl = m => Ica(x =>
            {
                x.setSSLEnabled(true);
                x.setSSLAddress(new ServiceAddress("relay", 443));
                x.setSSLConnectionMode(m);
            });
            // A connection mode with null cipher and null protocol falls back to SSLCiphers=all
            // and SecureChannelProtocol=Detect. Explicit values map to GOV and TLS.
            ICAFile f = ssl(new SSLConnectionMode(null, null));
            Assert.Equal("On", f.getValue(A, "SSLEnable"));
            Assert.Equal("relay:443", f.getValue(A, "SSLProxyHost"));
            Assert.Equal("HTTPonTCP", f.getValue(A, "BrowserProtocol"));
            Assert.Equal("!", f.getValue(A, "HTTPBrowserAddress"));
            Assert.Equal("all", f.getValue(A, "SSLCiphers"));
            Assert.Equal("Detect", f.getValue(A, "SecureChannelProtocol"));
            f = ssl(new SSLConnectionMode(CipherSuite.GOVERNMENT, SSLProtocol.TLS));
            Assert.Equal("GOV", f.getValue(A, "SSLCiphers"));
            Assert.Equal("TLS", f.getValue(A, "SecureChannelProtocol"));
            // If SSL is enabled with no SSL address, conversion throws instead of returning a
            // file.
            Assert.Throws<java.lang.RuntimeException>(() => Ica(x => x.setSSLEnabled(true)));
        }

        /// <summary>
        /// Wraps a fixed-address proxy of the given type, for the proxy cases below.
        /// </summary>
        private static ProxySpecification Direct(ProxyType t, string host, int port)
        {
            return new DirectProxySpecification(t, new ServiceAddress(host, port));
        }

        /// <summary>
        /// Proxy keys are written the same way into both sections, so the loop runs every check
        /// once for W and once for A.
        /// </summary>
        [Fact]
        public void ProxySettingsGoToBothSectionsForEveryType()
        {
            foreach (string s in new[] { W, A })
            {
                System.Func<ProxySpecification, string, string> v = (p, k) => Ica(x => x.setNetworkProxy(p)).getValue(s, k);
                // No proxy at all, and the CLIENT type, both leave ProxyType out.
                Assert.Null(v(null, "ProxyType"));
                Assert.Null(v(new ProxySpecification(ProxyType.CLIENT), "ProxyType"));
                Assert.Equal("Auto", v(new ProxySpecification(ProxyType.AUTO), "ProxyType"));
                Assert.Equal("Wpad", v(new ProxySpecification(ProxyType.WPAD_AUTO), "ProxyType"));
                Assert.Equal("None", v(new ProxySpecification(ProxyType.NONE), "ProxyType"));
                ProxySpecification https = Direct(ProxyType.HTTPS, "px", 8080);
                Assert.Equal("Secure", v(https, "ProxyType"));
                Assert.Equal("px:8080", v(https, "ProxyHost"));
                // For SOCKS with port 0, ProxyHost is the bare host, the protocol version is 0,
                // and the port key falls back to 1080. With port 1081, both ProxyHost and the port
                // key carry 1081.
                ProxySpecification socks = Direct(ProxyType.SOCKS, "sx", 0);
                Assert.Equal("Socks", v(socks, "ProxyType"));
                Assert.Equal("sx", v(socks, "ProxyHost"));
                Assert.Equal("0", v(socks, "ICASOCKSProtocolVersion"));
                Assert.Equal("sx", v(socks, "ICASOCKSProxyHost"));
                Assert.Equal("1080", v(socks, "ICASOCKSProxyPortNumber"));
                socks = Direct(ProxyType.SOCKS, "sx", 1081);
                Assert.Equal("sx:1081", v(socks, "ProxyHost"));
                Assert.Equal("1081", v(socks, "ICASOCKSProxyPortNumber"));
                ProxySpecification script = new AutoConfigProxySpecification("http://c/p");
                Assert.Equal("Script", v(script, "ProxyType"));
                Assert.Equal("http://c/p", v(script, "ProxyAutoConfigURL"));
            }
        }

        /// <summary>
        /// CGP keys need both CGP enabled and a ServiceAddressTicket as server address.
        /// TransportReconnectEnabled is Off for any ticket address, with or without CGP. It is On
        /// for a plain address even when CGP is enabled.
        /// </summary>
        [Fact]
        public void CgpAndSessionReliabilityFollowTicketAddress()
        {
            ServiceAddressTicket ticket = new ServiceAddressTicket("sta", 0);
            ICAFile f = Ica(x => { x.setServerAddress(ticket); x.setCGPEnabled(true); x.setCGPAddress(new ServiceAddress("gw", 2598)); });
            Assert.Equal("On", f.getValue(A, "CGPSecurityTicket"));
            Assert.Equal("gw:2598", f.getValue(A, "CGPAddress"));
            Assert.Equal("Off", f.getValue(W, "TransportReconnectEnabled"));
            f = Ica(x => x.setCGPEnabled(true));
            Assert.Null(f.getValue(A, "CGPSecurityTicket"));
            Assert.Null(f.getValue(A, "CGPAddress"));
            Assert.Equal("On", f.getValue(W, "TransportReconnectEnabled"));
            f = Ica(x => x.setServerAddress(ticket));
            Assert.Null(f.getValue(A, "CGPSecurityTicket"));
            Assert.Equal("Off", f.getValue(W, "TransportReconnectEnabled"));
        }

        /// <summary>
        /// Optional Boolean options are written only when set. Setting ShowDesktopViewer alone
        /// leaves all nine keys absent.
        /// </summary>
        [Fact]
        public void ClientOptionsAreWrittenOnlyWhenSet()
        {
            java.lang.Boolean T = java.lang.Boolean.TRUE, F = java.lang.Boolean.FALSE;
            string[] w = { "VirtualCOMPortEmulation", "COMAllowed", "CPMAllowed", "VSLAllowed" };
            string[] a = { "SFRAllowed", "ConnectionBar", "DesktopRestartAllowed", "ClientHostedApps", "RTWIMode" };
            ICAFile f = Ica(x => x.setShowDesktopViewer(true));
            // new string[4] is four nulls, so every client-section key must be absent.
            Assert.Equal(new string[4], System.Array.ConvertAll(w, k => f.getValue(W, k)));
            Assert.Equal(new string[5], System.Array.ConvertAll(a, k => f.getValue(A, k)));
            // Traced mapping: TRUE gives On and FALSE gives Off for COM port, printer port mapping
            // and spooling. Folder redirection gives SFRAllowed=On. With the desktop flags set,
            // ConnectionBar and DesktopRestartAllowed are written as 1, and ClientHostedApps and
            // RTWIMode as On.
            f = Ica(x =>
            {
                x.setVirtualCOMPortEnabled(T);
                x.setCOMPortMappingEnabled(F);
                x.setClientPrinterPortMapping(T);
                x.setClientPrinterSpooling(F);
                x.setSpecialFolderRedirectionEnabled(T);
                x.setAllowFontSmoothing(ClearTypeRemoting.FONT_SMOOTHING_CLEARTYPE);
                x.setIsDesktop(true);
                x.setShowDesktopViewer(true);
                x.setDesktopRestartAllowed(true);
                x.setHasClientHostedApps(true);
            });
            Assert.Equal(new[] { "On", "Off", "On", "Off" }, System.Array.ConvertAll(w, k => f.getValue(W, k)));
            Assert.Equal(new[] { "On", "1", "1", "On", "On" }, System.Array.ConvertAll(a, k => f.getValue(A, k)));
            // ClearType font smoothing is written as type 3.
            Assert.Equal("3", f.getValue(A, "FontSmoothingType"));
        }

        /// <summary>
        /// An override Title wins over the launch's friendly name, but the override's
        /// SessionsharingKey "x" does not.
        /// </summary>
        [Fact]
        public void OverridesWinAndSharingKeyIsMadeOnceAndReused()
        {
            ICAFile o = new ICAFile();
            o.setValue(A, "Title", "Forced");
            o.setValue(A, "SessionsharingKey", "x");
            AppLaunchInfo i = Info();
            i.setFriendlyName("Notes App");
            ICAFile f = Support.convertToICAFile(i, null, o);
            Assert.Equal("Forced", f.getValue(A, "Title"));
            string key = f.getValue(A, "SessionsharingKey");
            // The key is "-" followed by the crypto hash of the sharing key that a fresh base
            // description generates. The conversion also stores that key back on the launch info.
            Assert.Equal("-" + com.obrotro.wing.util.Strings.getCryptoHash(Info().generateSessionSharingKey()), key);
            Assert.Equal(key, i.getSessionSharingKey());
            // The color depth changes, yet the next conversion reuses the stored key instead of
            // making a new one.
            i.setColorDepth(ColorDepth.COLOR_256);
            Assert.Equal(key, Support.convertToICAFile(i, null, null).getValue(A, "SessionsharingKey"));
        }

        /// <summary>
        /// The RAD file prints one key=value line per streaming field, each ending in CRLF, in a
        /// fixed order. InternalName is written as BrowserName and PublisherName as FarmID.
        /// LicenseType is written only once it is set.
        /// </summary>
        [Fact]
        public void RadFileHoldsStreamingKeysAndLicenseTypeOnlyWhenPresent()
        {
            StreamedAppLaunchInfo s = new StreamedAppLaunchInfo();
            s.setInternalName("Paint");
            s.setFriendlyName("PA");
            s.setCommandLine("p.exe");
            s.setExtraCmdLine("-x");
            s.setRunSaferLevel("1");
            s.setPublisherName("FarmA");
            s.setRouting("r1");
            s.setInitialApp("Paint");
            s.setLaunchTicket("LT9");
            s.setPackageLocation("pkg");
            s.setUserName("ann");
            s.setDomain("CORP");
            s.setDomainType("NT");
            RADFile r = Support.convertToRADFile(s);
            Assert.Equal("BrowserName=Paint\r\nFriendlyName=PA\r\nCommandLine=p.exe\r\nExtraCmdLine=-x\r\n"
                + "RunSaferLevel=1\r\nFarmID=FarmA\r\nRouting=r1\r\nInitialApp=Paint\r\nLaunchTicket=LT9\r\n"
                + "PackageLocation=pkg\r\nUserName=ann\r\nDomain=CORP\r\nDomainType=NT\r\n", r.ToString());
            Assert.Null(r.getValue("LicenseType"));
            s.setLicenseType("Concurrent");
            Assert.Equal("Concurrent", Support.convertToRADFile(s).getValue("LicenseType"));
        }
    }
}
