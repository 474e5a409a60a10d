/*
 * These tests check the static Support converters that turn PNAgent and NFuse protocol values into
 * facade types, and the splitter that parses a farm-qualified app name. The Size helper builds a
 * PNAgent DisplaySize whose Value carries percent and mode, adds a Dimension only when asked, and
 * converts the result. Unknown or absent input gives null or false rather than a default value.
 */
using com.obrotro.wing.facadesupport;
using com.obrotro.wing.types;
using Pna = com.obrotro.xml.PNAgentProtocol;
using Xunit;

namespace FacadeSupport.Tests
{
    public class ConversionTests
    {
        private static AppDisplaySize Size(System.String percent, System.String mode, System.String w, System.String h, bool dim)
        {
            Pna.DisplaySize d = new Pna.DisplaySize();
            d.Value = new Pna.DisplaySizeValue();
            d.Value.Percent = percent;
            d.Value.Mode = mode;
            if (dim)
            {
                d.Value.Dimension = new Pna.Dimension();
                d.Value.Dimension.Width = w;
                d.Value.Dimension.Height = h;
            }
            return Support.pnaDisplaySizeToAppDisplaySize(d);
        }

        [Fact]
        public void ClientRequestValuesConvert()
        {
            // A Dimension alone, with no percent or mode, converts to a pixel size.
            Assert.Equal(AppDisplaySize.fromPixels(1024, 768), Size(null, null, "1024", "768", true));
            Assert.Same(AudioQuality.MEDIUM, Support.pnaAudioToAudioQuality(new Pna.Audio { Value = "Medium" }));
            Assert.Same(ColorDepth.COLOR_HIGH, Support.pnaColorDepthToColorDepth(new Pna.ColorDepth { Value = "4" }));
            Assert.Same(KeyPassthroughOption.FULL_SCREEN_ONLY,
                Support.pnaKeyPassthroughToKeyPassthroughOption(new Pna.TransparentKeyPassthrough { Value = "fullScreenOnly" }));
            Assert.Equal("10.0.0.5", Support.nfuseClientAddressToAddress(
                new com.obrotro.xml.NFuseProtocol.ClientAddress { ClientAddress = "10.0.0.5" }).ToString());
            // An upper-case "ACTIVE" among the session types is enough to give true, and the other
            // entry is ignored.
            Assert.True(Support.nfuseSessionTypeToIncludeActive(new[] { "disconnected", "ACTIVE" }));
        }

        [Fact]
        public void DisplaySizePrecedenceAndSeamlessFallbacks()
        {
            // A percent wins over both mode and dimension, a full dimension wins over fullscreen
            // mode, and fullscreen mode applies only when no Dimension is present.
            Assert.True(Size("80", "fullscreen", "1024", "768", true).isPercentage());
            Assert.True(Size(null, "fullscreen", "1024", "768", true).isPixels());
            Assert.True(Size(null, "fullscreen", null, null, false).isFullScreen());
            // A Dimension that lacks its height falls back to seamless, not to fullscreen, and so
            // do an empty DisplaySize and null.
            Assert.True(Size(null, "fullscreen", "1024", null, true).isSeamless());
            Assert.True(Support.pnaDisplaySizeToAppDisplaySize(new Pna.DisplaySize()).isSeamless());
            Assert.True(Support.pnaDisplaySizeToAppDisplaySize(null).isSeamless());
        }

        [Fact]
        public void UnknownOrMissingValuesGiveNull()
        {
            Assert.Null(Support.pnaAudioToAudioQuality(new Pna.Audio { Value = "loud" }));
            // "3" is not a known colour depth value, so null comes back.
            Assert.Null(Support.pnaColorDepthToColorDepth(new Pna.ColorDepth { Value = "3" }));
            Assert.Null(Support.pnaKeyPassthroughToKeyPassthroughOption(new Pna.TransparentKeyPassthrough { Value = "none" }));
            Assert.Null(Support.pnaKeyPassthroughToKeyPassthroughOption(null));
            Assert.Null(Support.nfuseClientAddressToAddress(null));
            Assert.Null(Support.nfuseClientAddressToAddress(new com.obrotro.xml.NFuseProtocol.ClientAddress()));
            Assert.False(Support.nfuseSessionTypeToIncludeActive(new[] { "disconnected" }));
        }

        [Fact]
        public void AppAndFarmSplitAtFirstColon()
        {
            Support.AppAndFarm af = Support.extractAppAndFarm("farm1:app:x");
            Assert.Equal("farm1", af.farmName);
            Assert.Equal("app:x", af.appName);
        }

        [Fact]
        public void AppAndFarmWithoutColonHasNoFarmAndNullIsRefused()
        {
            Support.AppAndFarm af = Support.extractAppAndFarm("app");
            Assert.Null(af.farmName);
            Assert.Equal("app", af.appName);
            Assert.Throws<java.lang.IllegalArgumentException>(() => Support.extractAppAndFarm(null));
        }
    }
}
