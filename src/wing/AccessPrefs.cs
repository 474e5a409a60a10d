/*
 * Declares a get and set pair for every access preference, fourteen in all. On/off preferences use
 * java.lang.Boolean rather than bool, so they have three states, and null means the preference was
 * never chosen. The other preferences are object types, so they can also stay null. AppLaunchInfo
 * holds the same ClearTypeRemoting type under the name allowFontSmoothing.
 */
namespace com.obrotro.wing
{
    /// <summary>
    /// A set of access preferences for a resource; every value may be null (not set).
    /// </summary>
    public interface AccessPrefs
    {
        com.obrotro.wing.types.AppDisplaySize getAppDisplaySize();
        void setAppDisplaySize(com.obrotro.wing.types.AppDisplaySize value);
        com.obrotro.wing.types.ClearTypeRemoting getAllowClearTypeRemoting();
        void setAllowClearTypeRemoting(com.obrotro.wing.types.ClearTypeRemoting value);
        com.obrotro.wing.types.BandwidthProfile getBandwidthProfile();
        void setBandwidthProfile(com.obrotro.wing.types.BandwidthProfile value);
        com.obrotro.wing.types.ColorDepth getColorDepth();
        void setColorDepth(com.obrotro.wing.types.ColorDepth value);
        com.obrotro.wing.types.AudioQuality getAudioQuality();
        void setAudioQuality(com.obrotro.wing.types.AudioQuality value);
        /// <summary>
        /// A null Boolean cannot be told apart from false by a bare booleanValue call, so it has to
        /// be tested first. ICAConstants.booleanToIcaConstant(value, def) does this test and
        /// returns def for null.
        /// </summary>
        java.lang.Boolean getPrinterEnabled();
        void setPrinterEnabled(java.lang.Boolean value);
        java.lang.Boolean getSpecialFolderRedirectionEnabled();
        void setSpecialFolderRedirectionEnabled(java.lang.Boolean value);
        java.lang.Boolean getCOMPortEnabled();
        void setCOMPortEnabled(java.lang.Boolean value);
        java.lang.Boolean getVirtualCOMPortEnabled();
        void setVirtualCOMPortEnabled(java.lang.Boolean value);
        com.obrotro.wing.types.KeyPassthroughOption getKeyPassthroughOption();
        void setKeyPassthroughOption(com.obrotro.wing.types.KeyPassthroughOption value);
        java.lang.Boolean getSmartCardAuth();
        void setSmartCardAuth(java.lang.Boolean value);
        java.lang.Boolean getPassthroughAuth();
        void setPassthroughAuth(java.lang.Boolean value);
        java.lang.Boolean getSSPIAuth();
        void setSSPIAuth(java.lang.Boolean value);
        java.util.Locale getLocale();
        void setLocale(java.util.Locale value);
    }
}
