/*
 * Holds one set of access preferences as nullable fields, where null means no choice has been
 * made, and turns them into a string map and back. persist writes all fourteen fields under fixed
 * keys, with null written as an empty string. recover reads the same keys, parses each one into a
 * local variable and assigns the fields only after every key has passed, so a failed recover
 * leaves the instance unchanged. Equals compares through the AccessPrefs getters, so it can match
 * any implementation of that interface, including the read-only wrapper.
 */
using System;

namespace com.obrotro.wing.facadesupport
{
	/// <summary> This class represents a generic set of access preferences for a resource.
	/// 
	/// <p>The access preferences are as follows:<br>
	/// 
	/// app display size - remote application display size<br>
	/// bandwidth - Bandwidth Profile<br>
	/// color - color depth<br>
	/// sounds - audio quality<br>
	/// device mappings, key passthrough, authentication options, locale and font smoothing
	/// 
	/// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/obrotro/wing/AccessPrefs;")]
    public sealed class AccessPrefsImpl : com.obrotro.wing.AccessPrefs
	{
		/// <summary>
		/// Persisted and recovered under the FontSmoothingType key, not under a name of its own.
		/// </summary>
		private com.obrotro.wing.types.ClearTypeRemoting allowClearTypeRemoting;
		private com.obrotro.wing.types.AppDisplaySize appDisplaySize;
		private com.obrotro.wing.types.BandwidthProfile bandwidthProfile;
		private com.obrotro.wing.types.ColorDepth colorDepth;
		private com.obrotro.wing.types.AudioQuality audioQuality;
		/// <summary>
		/// Boolean objects rather than bool so that null, meaning unset, stays distinct from false;
		/// persist writes null as "".
		/// </summary>
		private java.lang.Boolean printerEnabled;
		private java.lang.Boolean specialFolderRedirectionEnabled;
		private java.lang.Boolean comPortEnabled;
		private java.lang.Boolean virtualCOMPortEnabled;
		private com.obrotro.wing.types.KeyPassthroughOption keyPassthroughOption;
		private java.lang.Boolean smartCardAuth;
		private java.lang.Boolean passthroughAuth;
		private java.lang.Boolean sspiAuth;
		private java.util.Locale locale;
		
		/// <summary>
		/// These keys are shared by persist and recover. Changing one means maps written before the
		/// change can no longer be recovered.
		/// </summary>
		private const System.String DISPLAYSIZE_NAME = "AppDispSize";
		private const System.String PRINTERMAPPING_NAME = "PrinterMapping";
		private const System.String SPECIALFOLDERREDIRECTION_NAME = "SpecialFolderRedirection";
		private const System.String COMPORTMAPPING_NAME = "COMPortMapping";
		private const System.String VIRTUALCOMPORT_NAME = "VirtualCOMPortEmulation";
		private const System.String KEYPASSTHROUGH_NAME = "KeyPassthrough";
		private const System.String BANDWIDTH_NAME = "Bandwidth";
		private const System.String COLORDEPTH_NAME = "ColorDepth";
		private const System.String AUDIOQUALITY_NAME = "AudioQuality";
		private const System.String SMARTCARDAUTH_NAME = "SmartCardAuth";
		private const System.String PASSTHROUGHAUTH_NAME = "PassthroughAuth";
		private const System.String SSPIAUTH_NAME = "SSPIAuth";
		private const System.String LOCALE_NAME = "Locale";
		/// <summary>
		/// This key holds the allowClearTypeRemoting field.
		/// </summary>
		private const System.String FONTSMOOTHINGTYPE_NAME = "FontSmoothingType";
		
		/// <summary>
		/// Every field starts unset, so persisting a new instance writes an empty string under all
		/// fourteen keys.
		/// </summary>
		public AccessPrefsImpl() : base()
		{
			allowClearTypeRemoting = null;
			appDisplaySize = null;
			bandwidthProfile = null;
			colorDepth = null;
			audioQuality = null;
			printerEnabled = null;
			specialFolderRedirectionEnabled = null;
			comPortEnabled = null;
			virtualCOMPortEnabled = null;
			keyPassthroughOption = null;
			smartCardAuth = null;
			passthroughAuth = null;
			sspiAuth = null;
			locale = null;
		}
		public com.obrotro.wing.types.AppDisplaySize getAppDisplaySize()
		{
			return appDisplaySize;
		}
		public void setAppDisplaySize(com.obrotro.wing.types.AppDisplaySize value)
		{
			appDisplaySize = value;
		}
		public com.obrotro.wing.types.BandwidthProfile getBandwidthProfile()
		{
			return bandwidthProfile;
		}
		public void  setBandwidthProfile(com.obrotro.wing.types.BandwidthProfile value)
		{
			bandwidthProfile = value;
		}
		public com.obrotro.wing.types.ColorDepth getColorDepth()
		{
			return colorDepth;
		}
		public void setColorDepth(com.obrotro.wing.types.ColorDepth value)
		{
			colorDepth = value;
		}
		public com.obrotro.wing.types.AudioQuality getAudioQuality()
		{
			return audioQuality;
		}
		public void  setAudioQuality(com.obrotro.wing.types.AudioQuality value)
		{
			audioQuality = value;
		}
		public java.lang.Boolean getPrinterEnabled()
		{
			return printerEnabled;
		}
		public void setPrinterEnabled(java.lang.Boolean value)
		{
			printerEnabled = value;
		}
		public java.lang.Boolean getSpecialFolderRedirectionEnabled()
		{
			return specialFolderRedirectionEnabled;
		}
		public void setSpecialFolderRedirectionEnabled(java.lang.Boolean value)
		{
			specialFolderRedirectionEnabled = value;
		}
		public com.obrotro.wing.types.ClearTypeRemoting getAllowClearTypeRemoting()
		{
			return allowClearTypeRemoting;
		}
        public void setAllowClearTypeRemoting(com.obrotro.wing.types.ClearTypeRemoting value)
        {
            allowClearTypeRemoting = value;
        }
		public java.lang.Boolean getCOMPortEnabled()
		{
			return comPortEnabled;
		}
		public void setCOMPortEnabled(java.lang.Boolean value)
		{
			comPortEnabled = value;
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
		public java.lang.Boolean getSmartCardAuth()
		{
			return smartCardAuth;
		}
		public void setSmartCardAuth(java.lang.Boolean value)
		{
			smartCardAuth = value;
        }
        public java.lang.Boolean getPassthroughAuth()
        {
            return passthroughAuth;
        }
        public void setPassthroughAuth(java.lang.Boolean value)
        {
            passthroughAuth = value;
        }
        public java.lang.Boolean getSSPIAuth()
        {
            return sspiAuth;
        }
        public void setSSPIAuth(java.lang.Boolean value)
        {
            sspiAuth = value;
        }
        public java.util.Locale getLocale()
        {
            return locale;
        }
        public void setLocale(java.util.Locale value)
        {
            locale = value;
        }

		public  override bool Equals(System.Object o)
		{
			// Any AccessPrefs implementation can be equal to this one; null and other types are
			// not. Every field is compared, and the first difference returns false.
			if (o == null || !(o is com.obrotro.wing.AccessPrefs))
			{
				return false;
			}
			
			com.obrotro.wing.AccessPrefs other = (com.obrotro.wing.AccessPrefs) o;
			
			if (!com.obrotro.wing.util.Objects.equals(appDisplaySize, other.getAppDisplaySize()))
			{
				return false;
			}
			
			if (!com.obrotro.wing.util.Objects.equals(printerEnabled, other.getPrinterEnabled()))
			{
				return false;
			}
			
			if (!com.obrotro.wing.util.Objects.equals(specialFolderRedirectionEnabled, other.getSpecialFolderRedirectionEnabled()))
			{
				return false;
			}
			
			if (!com.obrotro.wing.util.Objects.equals(comPortEnabled, other.getCOMPortEnabled()))
			{
				return false;
			}
			
			if (!com.obrotro.wing.util.Objects.equals(virtualCOMPortEnabled, other.getVirtualCOMPortEnabled()))
			{
				return false;
			}
			
			if (!com.obrotro.wing.util.Objects.equals(smartCardAuth, other.getSmartCardAuth()))
			{
				return false;
			}

			if (!com.obrotro.wing.util.Objects.equals(passthroughAuth, other.getPassthroughAuth()))
			{
				return false;
			}

			if (!com.obrotro.wing.util.Objects.equals(sspiAuth, other.getSSPIAuth()))
			{
				return false;
			}

			if (!com.obrotro.wing.util.Objects.equals(locale, other.getLocale()))
			{
				return false;
			}

			// These five are compared by reference, which relies on each type using one shared
			// instance per value.
			return bandwidthProfile == other.getBandwidthProfile()
				&& keyPassthroughOption == other.getKeyPassthroughOption()
				&& colorDepth == other.getColorDepth() && audioQuality == other.getAudioQuality()
				&& allowClearTypeRemoting == other.getAllowClearTypeRemoting();
		}
		
		public  override System.String ToString()
		{
            // One "Label: value" line per field, in persist order; unset fields append as "null"
            // through StringBuffer.append. allowClearTypeRemoting is not part of this text, and
            // the locale uses the same '-' form as persist.
            return (new java.lang.StringBuffer()).append("App Display Size: ").append(appDisplaySize).append("\n")
				.append("Printer: ").append(printerEnabled).append("\n")
				.append("Special Folder Redirection: ").append(specialFolderRedirectionEnabled).append("\n")
				.append("COM Port: ").append(comPortEnabled).append("\n")
				.append("Virtual COM Port: ").append(virtualCOMPortEnabled).append("\n")
				.append("Key Passthrough: ").append(keyPassthroughOption).append("\n")
				.append("Bandwidth Profile: ").append(bandwidthProfile).append("\n")
				.append("Color Depth: ").append(colorDepth).append("\n")
				.append("Audio Quality: ").append(audioQuality).append("\n")
				.append("SmartCard Auth: ").append(smartCardAuth).append("\n")
                .append("Passthrough Auth: ").append(passthroughAuth).append("\n")
                .append("SSPI Auth: ").append(sspiAuth).append("\n")
				.append("Locale: ").append(com.obrotro.wing.util.Locales.toString(locale, '-')).append("\n").ToString();
		}
		
		/// <summary>
		/// Overwrites these fourteen keys in dest and leaves any other keys as they were. Unset
		/// fields are written as "" so that recover can tell an unset value (empty text) from a
		/// missing key (null).
		/// </summary>
		public void persist(java.util.Map dest)
		{
			dest.put(DISPLAYSIZE_NAME, (appDisplaySize != null?appDisplaySize.ToString():""));
			dest.put(PRINTERMAPPING_NAME, (printerEnabled != null?printerEnabled.ToString():""));
			dest.put(SPECIALFOLDERREDIRECTION_NAME, (specialFolderRedirectionEnabled != null?specialFolderRedirectionEnabled.ToString():""));
			dest.put(COMPORTMAPPING_NAME, (comPortEnabled != null?comPortEnabled.ToString():""));
			dest.put(VIRTUALCOMPORT_NAME, (virtualCOMPortEnabled != null?virtualCOMPortEnabled.ToString():""));
			dest.put(KEYPASSTHROUGH_NAME, (keyPassthroughOption != null?keyPassthroughOption.ToString():""));
			dest.put(BANDWIDTH_NAME, (bandwidthProfile != null?bandwidthProfile.ToString():""));
			dest.put(COLORDEPTH_NAME, (colorDepth != null?colorDepth.ToString():""));
			dest.put(AUDIOQUALITY_NAME, (audioQuality != null?audioQuality.ToString():""));
			dest.put(SMARTCARDAUTH_NAME, (smartCardAuth != null?smartCardAuth.ToString():""));
			dest.put(PASSTHROUGHAUTH_NAME, (passthroughAuth != null?passthroughAuth.ToString():""));
			dest.put(SSPIAUTH_NAME, (sspiAuth != null?sspiAuth.ToString():""));
			// Writes the locale with '-' as the separator, the same one recover passes to
			// Locales.fromString.
			dest.put(LOCALE_NAME, (locale != null?com.obrotro.wing.util.Locales.toString(locale, '-'):""));
			dest.put(FONTSMOOTHINGTYPE_NAME, (allowClearTypeRemoting != null?allowClearTypeRemoting.ToString():""));
		}
		
		/// <summary>
		/// Returns false at the first key that fails. Because values go into locals until the end,
		/// no field changes unless every key passes.
		/// </summary>
		public bool recover(java.util.Map src)
		{
			System.String str = null;
			
			str = com.obrotro.wing.util.Maps.getString(src, DISPLAYSIZE_NAME, null);
			com.obrotro.wing.types.AppDisplaySize displaySize = com.obrotro.wing.types.AppDisplaySize.fromString(str);
			// The rule for each enum-like key: a missing key fails; an empty string is accepted
			// and stored as null; non-empty text that fromString cannot turn into a value fails.
			// For example, "" under AppDispSize is accepted and leaves the display size unset.
			if (str == null || displaySize == null && com.ms.vjsharp.lang.StringImpl.length(str) > 0)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, PRINTERMAPPING_NAME, null);
			// Boolean keys fail only when missing. Any non-empty text is accepted: "true" gives
			// TRUE, "abc" gives FALSE, and "" gives null.
			java.lang.Boolean printerEnabled = booleanValue(str);
			if (str == null)
			{
				return false;
			}
			
			str = com.obrotro.wing.util.Maps.getString(src, SPECIALFOLDERREDIRECTION_NAME, null);
			java.lang.Boolean specialFolderRedirectionEnabled = booleanValue(str);
			if (str == null)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, COMPORTMAPPING_NAME, null);
			java.lang.Boolean comPortMapping = booleanValue(str);
			if (str == null)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, VIRTUALCOMPORT_NAME, null);
			java.lang.Boolean virtualCOMPortEmulation = booleanValue(str);
			if (str == null)
			{
				return false;
			}
			
			str = com.obrotro.wing.util.Maps.getString(src, KEYPASSTHROUGH_NAME, null);
			com.obrotro.wing.types.KeyPassthroughOption keyPassthrough = com.obrotro.wing.types.KeyPassthroughOption.fromString(str);
			if (str == null || keyPassthrough == null && com.ms.vjsharp.lang.StringImpl.length(str) > 0)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, BANDWIDTH_NAME, null);
			com.obrotro.wing.types.BandwidthProfile bandwidthProfile = com.obrotro.wing.types.BandwidthProfile.fromString(str);
			if (str == null || bandwidthProfile == null && com.ms.vjsharp.lang.StringImpl.length(str) > 0)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, COLORDEPTH_NAME, null);
			com.obrotro.wing.types.ColorDepth colorDepth = com.obrotro.wing.types.ColorDepth.fromString(str);
			if (str == null || colorDepth == null && com.ms.vjsharp.lang.StringImpl.length(str) > 0)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, AUDIOQUALITY_NAME, null);
			com.obrotro.wing.types.AudioQuality audioQuality = com.obrotro.wing.types.AudioQuality.fromString(str);
			if (str == null || audioQuality == null && com.ms.vjsharp.lang.StringImpl.length(str) > 0)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, SMARTCARDAUTH_NAME, null);
			java.lang.Boolean smartCardAuth = booleanValue(str);
			if (str == null)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, PASSTHROUGHAUTH_NAME, null);
			java.lang.Boolean passthroughAuth = booleanValue(str);
			if (str == null)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, SSPIAUTH_NAME, null);
			java.lang.Boolean sspiAuth = booleanValue(str);
			if (str == null)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, LOCALE_NAME, null);
			// Uses the same '-' separator as persist, so a locale written there reads back with
			// this call.
			java.util.Locale locale = com.obrotro.wing.util.Locales.fromString(str, '-');
			if (str == null || locale == null && com.ms.vjsharp.lang.StringImpl.length(str) > 0)
			{
				return false;
			}

			str = com.obrotro.wing.util.Maps.getString(src, FONTSMOOTHINGTYPE_NAME, null);
			// The FontSmoothingType key fills allowClearTypeRemoting and follows the same
			// empty-versus-unparsable rule as the other enum-like keys.
			com.obrotro.wing.types.ClearTypeRemoting fontSmoothingType = com.obrotro.wing.types.ClearTypeRemoting.fromString(str);
			if (str == null || fontSmoothingType == null && com.ms.vjsharp.lang.StringImpl.length(str) > 0)
			{
				return false;
			}
			
			// Reached only after all fourteen keys pass, so the fields are replaced all together
			// or not at all.
			this.appDisplaySize = displaySize;
			this.printerEnabled = printerEnabled;
			this.specialFolderRedirectionEnabled = specialFolderRedirectionEnabled;
			this.comPortEnabled = comPortMapping;
			this.virtualCOMPortEnabled = virtualCOMPortEmulation;
			this.keyPassthroughOption = keyPassthrough;
			this.bandwidthProfile = bandwidthProfile;
			this.colorDepth = colorDepth;
			this.audioQuality = audioQuality;
			this.smartCardAuth = smartCardAuth;
			this.passthroughAuth = passthroughAuth;
			this.sspiAuth = sspiAuth;
			this.locale = locale;
			this.allowClearTypeRemoting = fontSmoothingType;
			return true;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static java.lang.Boolean booleanValue(System.String str)
		{
			// Null or empty text means unset. Any other text goes to Boolean.valueOf, which is
			// TRUE only for "true" in any letter case; for example "True" gives TRUE and "no"
			// gives FALSE.
			if (str == null || com.ms.vjsharp.lang.StringImpl.length(str) == 0)
			{
				return null;
			}
			
			return java.lang.Boolean.valueOf(str);
		}
    }
}
