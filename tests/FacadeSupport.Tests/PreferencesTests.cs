/*
 * Tests how access preferences and device info are saved and restored. Each type writes its fields
 * into a java.util.Map with persist and reads them back with recover. recover returns false and
 * leaves the object at its defaults when a key is absent or malformed. The With helper makes such
 * broken maps from a good one, and the read-only wrappers are checked to read the wrapped object
 * live and to refuse every setter.
 */
using com.obrotro.wing.facadesupport;
using com.obrotro.wing.types;
using Xunit;

namespace FacadeSupport.Tests
{
    public class PreferencesTests
    {
        /// <summary>
        /// Gives each preference a non-default value, so round trips and Equals checks cover every
        /// field.
        /// </summary>
        private static AccessPrefsImpl FullPrefs()
        {
            AccessPrefsImpl p = new AccessPrefsImpl();
            p.setAppDisplaySize(AppDisplaySize.fromPixels(800, 600));
            p.setBandwidthProfile(BandwidthProfile.MEDIUM);
            p.setColorDepth(ColorDepth.COLOR_TRUE);
            p.setAudioQuality(AudioQuality.LOW);
            p.setPrinterEnabled(java.lang.Boolean.TRUE);
            p.setSpecialFolderRedirectionEnabled(java.lang.Boolean.FALSE);
            p.setCOMPortEnabled(java.lang.Boolean.TRUE);
            p.setVirtualCOMPortEnabled(java.lang.Boolean.FALSE);
            p.setKeyPassthroughOption(KeyPassthroughOption.REMOTE);
            p.setSmartCardAuth(java.lang.Boolean.TRUE);
            p.setPassthroughAuth(java.lang.Boolean.FALSE);
            p.setSSPIAuth(java.lang.Boolean.TRUE);
            p.setLocale(new java.util.Locale("en", "GB"));
            p.setAllowClearTypeRemoting(ClearTypeRemoting.FONT_SMOOTHING_CLEARTYPE);
            return p;
        }

        /// <summary>
        /// Runs a persist method, passed as a method group, into a fresh HashMap and returns that
        /// map.
        /// </summary>
        private static java.util.Map Saved(System.Action<java.util.Map> persist)
        {
            java.util.HashMap m = new java.util.HashMap();
            persist(m);
            return m;
        }

        /// <summary>
        /// Returns a copy of src with key replaced by value, or with key removed when value is
        /// null; src is not changed. For example, With(good, "Locale", null) gives the good map
        /// without its Locale entry.
        /// </summary>
        private static java.util.Map With(java.util.Map src, string key, string value)
        {
            java.util.HashMap m = new java.util.HashMap();
            foreach (System.Collections.DictionaryEntry e in src)
            {
                if (!key.Equals(e.Key)) m.put(e.Key, e.Value);
            }
            if (value != null) m.put(key, value);
            return m;
        }

        /// <summary>
        /// Recovering from a full map gives an object equal to the original. Recovering from a
        /// default object's map then resets r to defaults, including null font smoothing, so
        /// recover overwrites earlier values instead of merging with them.
        /// </summary>
        [Fact]
        public void AccessPrefsPersistAndRecoverGiveAnEqualObject()
        {
            AccessPrefsImpl p = FullPrefs();
            AccessPrefsImpl r = new AccessPrefsImpl();
            Assert.True(r.recover(Saved(p.persist)));
            Assert.True(r.Equals(p));
            // The recovered font smoothing is the shared constant itself, not an equal copy.
            Assert.Same(ClearTypeRemoting.FONT_SMOOTHING_CLEARTYPE, r.getAllowClearTypeRemoting());

            Assert.True(r.recover(Saved(new AccessPrefsImpl().persist)));
            Assert.True(r.Equals(new AccessPrefsImpl()));
            Assert.Null(r.getAllowClearTypeRemoting());
        }

        /// <summary>
        /// Each case breaks one key of an otherwise good map: a null removes the key, any other
        /// value is unparsable. recover must return false, and r must still equal a new instance,
        /// so none of the valid keys are applied.
        /// </summary>
        [Fact]
        public void AccessPrefsRecoverRefusesMissingOrBadValuesWithoutChange()
        {
            java.util.Map good = Saved(FullPrefs().persist);
            string[][] bad =
            {
                new[] { "PrinterMapping", null }, new[] { "Locale", null }, new[] { "AppDispSize", "big" },
                new[] { "KeyPassthrough", "Sideways" }, new[] { "Bandwidth", "Huge" }, new[] { "ColorDepth", "Color17" },
                new[] { "AudioQuality", "Loud" }, new[] { "Locale", "e1" }, new[] { "FontSmoothingType", "Blurry" },
            };
            foreach (string[] kv in bad)
            {
                AccessPrefsImpl r = new AccessPrefsImpl();
                Assert.False(r.recover(With(good, kv[0], kv[1])), kv[0]);
                Assert.True(r.Equals(new AccessPrefsImpl()), kv[0]);
            }
        }

        /// <summary>
        /// Equals compares the fields one by one, including font smoothing, locale and color depth.
        /// It returns false for null and for objects of other types.
        /// </summary>
        [Fact]
        public void AccessPrefsEqualsComparesEveryPrefAndToStringListsPrefs()
        {
            AccessPrefsImpl a = FullPrefs();
            AccessPrefsImpl b = FullPrefs();
            Assert.True(a.Equals(b));
            b.setAllowClearTypeRemoting(ClearTypeRemoting.FONT_SMOOTHING_NONE);
            Assert.False(a.Equals(b));
            b = FullPrefs();
            b.setLocale(new java.util.Locale("en", "US"));
            Assert.False(a.Equals(b));
            b = FullPrefs();
            b.setColorDepth(ColorDepth.COLOR_256);
            Assert.False(a.Equals(b));
            Assert.False(a.Equals(null));
            Assert.False(a.Equals("prefs"));

            // ToString prints one "Label: value" line per preference, ending in \n. For example, a
            // pixel size prints as 800x600 and a locale as en-GB.
            string s = a.ToString();
            Assert.Contains("App Display Size: 800x600\n", s);
            Assert.Contains("Color Depth: TrueColor\n", s);
            Assert.Contains("Locale: en-GB\n", s);
        }

        /// <summary>
        /// The wrapper is built before p is filled in, yet it equals the full preferences
        /// afterwards. So it reads p live instead of copying it.
        /// </summary>
        [Fact]
        public void AccessPrefsReadOnlyWrapperReadsLiveAndRefusesChanges()
        {
            AccessPrefsImpl p = new AccessPrefsImpl();
            AccessPrefsReadOnlyWrapper w = new AccessPrefsReadOnlyWrapper(p);
            Assert.True(p.recover(Saved(FullPrefs().persist)));
            Assert.True(FullPrefs().Equals(w));
            Assert.Same(ClearTypeRemoting.FONT_SMOOTHING_CLEARTYPE, w.getAllowClearTypeRemoting());
            System.Action[] setters =
            {
                () => w.setAppDisplaySize(null), () => w.setAllowClearTypeRemoting(null), () => w.setBandwidthProfile(null),
                () => w.setColorDepth(null), () => w.setAudioQuality(null), () => w.setPrinterEnabled(null),
                () => w.setSpecialFolderRedirectionEnabled(null), () => w.setCOMPortEnabled(null),
                () => w.setVirtualCOMPortEnabled(null), () => w.setKeyPassthroughOption(null), () => w.setSmartCardAuth(null),
                () => w.setPassthroughAuth(null), () => w.setSSPIAuth(null), () => w.setLocale(null),
            };
            // Every setter throws UnsupportedOperationException, even when passed null.
            foreach (System.Action set in setters)
            {
                Assert.Throws<java.lang.UnsupportedOperationException>(set);
            }
            Assert.Throws<java.lang.IllegalArgumentException>(() => new AccessPrefsReadOnlyWrapper(null));
        }

        /// <summary>
        /// A round trip keeps name, id, both addresses and the display size. Width and height come
        /// back as long values.
        /// </summary>
        [Fact]
        public void DeviceInfoPersistAndRecoverRoundTrip()
        {
            DeviceInfoImpl d = new DeviceInfoImpl();
            d.setClientName("Client-1.a");
            d.setDeviceId("dev_2");
            d.setDetectedAddress("pc.example");
            d.setSuppliedAddress(new Address("client.example", AddressType.DNS));
            d.setDisplayWidth(1280);
            d.setDisplayHeight(1024);
            DeviceInfoImpl r = new DeviceInfoImpl();
            Assert.True(r.recover(Saved(d.persist)));
            Assert.Equal("Client-1.a", r.getClientName());
            Assert.Equal("dev_2", r.getDeviceId());
            Assert.Equal(d.getDetectedAddress(), r.getDetectedAddress());
            Assert.Equal(d.getSuppliedAddress(), r.getSuppliedAddress());
            Assert.Equal(1280L, r.getDisplayWidth());
            Assert.Equal(1024L, r.getDisplayHeight());
        }

        [Fact]
        public void DeviceInfoAddressRules()
        {
            // The expected value comes from the machine's own host lookup at run time.
            string host = java.net.InetAddress.getLocalHost().getHostAddress();
            DeviceInfoImpl d = new DeviceInfoImpl();
            // Loopback in IPv4 form, short IPv6 form and full IPv6 form is each replaced by the
            // local host's address.
            foreach (string loopback in new[] { "127.0.0.1", "::1", "0:0:0:0:0:0:0:1" })
            {
                d.setDetectedAddress(loopback);
                Assert.Equal(host, d.getDetectedAddress().ToString());
            }
            d.setDetectedAddress("pc.example");
            Assert.Equal("pc.example", d.getDetectedAddress().ToString());
            // With no supplied address, getAddress(true) returns the detected address object
            // itself.
            Assert.Same(d.getDetectedAddress(), d.getAddress(true));
            d.setSuppliedAddress("client.example");
            // Once a supplied address exists, getAddress(true) returns it. getAddress(false) still
            // returns the detected address.
            Assert.Equal("client.example", d.getAddress(true).ToString());
            Assert.Same(d.getDetectedAddress(), d.getAddress(false));
        }

        /// <summary>
        /// Names and ids are refused when they are null, contain a space, or are 21 characters
        /// long. Each refusal throws and leaves the default WING_unknown in place.
        /// </summary>
        [Fact]
        public void DeviceInfoRefusesBadNamesAndBadRecoverWithoutChange()
        {
            DeviceInfoImpl d = new DeviceInfoImpl();
            foreach (string bad in new[] { null, "a b", new string('n', 21) })
            {
                Assert.Throws<java.lang.IllegalArgumentException>(() => d.setClientName(bad));
                Assert.Throws<java.lang.IllegalArgumentException>(() => d.setDeviceId(bad));
            }
            Assert.Equal("WING_unknown", d.getClientName());

            d.setClientName("Other");
            d.setDeviceId("Other");
            java.util.Map good = Saved(d.persist);
            // A percentage, seamless or absent DispSize makes recover fail, as do a bad name and
            // an absent id. After each failure, both name and id are still WING_unknown.
            string[][] cases =
            {
                new[] { "ClientName", "bad name" }, new[] { "DeviceId", null }, new[] { "DispSize", "80%" },
                new[] { "DispSize", "seamless" }, new[] { "DispSize", null },
            };
            foreach (string[] kv in cases)
            {
                DeviceInfoImpl r = new DeviceInfoImpl();
                Assert.False(r.recover(With(good, kv[0], kv[1])), kv[0]);
                Assert.Equal("WING_unknown", r.getClientName());
                Assert.Equal("WING_unknown", r.getDeviceId());
            }
        }

        /// <summary>
        /// The values are set only after the wrapper exists, so the getters below show it reads the
        /// device info live. Both overloads of each address setter are checked as well.
        /// </summary>
        [Fact]
        public void DeviceInfoReadOnlyWrapperReadsLiveAndRefusesChanges()
        {
            DeviceInfoImpl d = new DeviceInfoImpl();
            DeviceInfoReadOnlyWrapper w = new DeviceInfoReadOnlyWrapper(d);
            d.setClientName("Live");
            d.setDeviceId("LiveId");
            d.setDetectedAddress("pc.example");
            d.setSuppliedAddress("client.example");
            d.setDisplayWidth(640);
            d.setDisplayHeight(480);
            Assert.Equal("Live", w.getClientName());
            Assert.Equal("LiveId", w.getDeviceId());
            Assert.Same(d.getDetectedAddress(), w.getDetectedAddress());
            Assert.Same(d.getSuppliedAddress(), w.getAddress(true));
            Assert.Equal(640L * 480L, w.getDisplayWidth() * w.getDisplayHeight());
            System.Action[] setters =
            {
                () => w.setClientName("x"), () => w.setDeviceId("x"), () => w.setDetectedAddress("x"),
                () => w.setDetectedAddress((Address) null), () => w.setSuppliedAddress("x"),
                () => w.setSuppliedAddress((Address) null), () => w.setDisplayWidth(1), () => w.setDisplayHeight(1),
            };
            foreach (System.Action set in setters)
            {
                Assert.Throws<java.lang.UnsupportedOperationException>(set);
            }
            // Wrapping null is refused at construction rather than on first use.
            Assert.Throws<java.lang.IllegalArgumentException>(() => new DeviceInfoReadOnlyWrapper(null));
        }
    }
}
