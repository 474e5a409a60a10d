/*
 * Lets code hand out an AccessPrefs that cannot be changed through that reference. Each getter
 * forwards to the wrapped instance at the moment it is called, and each setter fails without
 * touching it. Changes made to the wrapped object through other references therefore show up in
 * later reads here. Because it implements AccessPrefs, AccessPrefsImpl.Equals can compare an
 * instance against it field by field.
 */
using System;

namespace com.obrotro.wing.facadesupport
{
	/// <summary> A read-only wrapper implementation of AccessPrefs.
	/// 
	/// <p>This class wraps any existing AccessPrefs implementation so that it cannot be modified.
	/// Attempts to invoke the setters on this interface will cause an UnsupportedOperationException.
	/// 
	/// <p>There are two benefits to using this class instead of the {@link AccessPrefsImpl} class:
	/// (1) this object is immutable and (2) it does not copy the entire AccessPrefs object's contents
	/// to itself.
	/// 
	/// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/obrotro/wing/AccessPrefs;")]
    public sealed class AccessPrefsReadOnlyWrapper:com.obrotro.wing.AccessPrefs
	{
		/// <summary>
		/// The only state, set once in the constructor and never null afterwards, so no getter
		/// needs a null check.
		/// </summary>
		private com.obrotro.wing.AccessPrefs wrapped = null;
		
		/// <summary> Construct a read-only AccessPrefs object that wraps another AccessPrefs
		/// object provided as a constructor parameter.
		/// 
		/// </summary>
		/// <param name="wrapped">AccessPrefs to wrap.
		/// </param>
		public AccessPrefsReadOnlyWrapper(com.obrotro.wing.AccessPrefs wrapped):base()
		{
			// Rejecting null here makes the failure happen at construction, not later in the first
			// getter call with a NullPointerException.
			if (wrapped == null)
			{
				throw new java.lang.IllegalArgumentException("Wrapped AccessPrefs must be non-null");
			}
			
			this.wrapped = wrapped;
		}
		
		public com.obrotro.wing.types.AppDisplaySize getAppDisplaySize()
		{
			// Forwards each call and stores nothing, so the result always reflects the wrapped
			// instance's current value.
			return wrapped.getAppDisplaySize();
		}
		
		public void setAppDisplaySize(com.obrotro.wing.types.AppDisplaySize value)
		{
			// Every setter throws no matter what the argument is, including null or the value
			// already held.
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public com.obrotro.wing.types.ClearTypeRemoting getAllowClearTypeRemoting()
		{
			// Forwards the font smoothing value unchanged; the wrapper has no field of its own for
			// it.
			return wrapped.getAllowClearTypeRemoting();
		}
		
		public void setAllowClearTypeRemoting(com.obrotro.wing.types.ClearTypeRemoting value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public com.obrotro.wing.types.BandwidthProfile getBandwidthProfile()
		{
			return wrapped.getBandwidthProfile();
		}
		
		public void setBandwidthProfile(com.obrotro.wing.types.BandwidthProfile value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public com.obrotro.wing.types.ColorDepth getColorDepth()
		{
			return wrapped.getColorDepth();
		}
		
		public void setColorDepth(com.obrotro.wing.types.ColorDepth value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public com.obrotro.wing.types.AudioQuality getAudioQuality()
		{
			return wrapped.getAudioQuality();
		}
		
		public void setAudioQuality(com.obrotro.wing.types.AudioQuality value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public java.lang.Boolean getPrinterEnabled()
		{
			// The Boolean getters pass through the wrapped object's null, meaning unset, without
			// turning it into false.
			return wrapped.getPrinterEnabled();
		}
		
		public void  setPrinterEnabled(java.lang.Boolean value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public java.lang.Boolean getSpecialFolderRedirectionEnabled()
		{
			return wrapped.getSpecialFolderRedirectionEnabled();
		}
		
		public void  setSpecialFolderRedirectionEnabled(java.lang.Boolean value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public java.lang.Boolean getCOMPortEnabled()
		{
			return wrapped.getCOMPortEnabled();
		}
		
		public void setCOMPortEnabled(java.lang.Boolean value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public java.lang.Boolean getVirtualCOMPortEnabled()
		{
			return wrapped.getVirtualCOMPortEnabled();
		}
		
		public void  setVirtualCOMPortEnabled(java.lang.Boolean value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public com.obrotro.wing.types.KeyPassthroughOption getKeyPassthroughOption()
		{
			return wrapped.getKeyPassthroughOption();
		}
		
		public void setKeyPassthroughOption(com.obrotro.wing.types.KeyPassthroughOption value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public java.lang.Boolean getSmartCardAuth()
		{
			return wrapped.getSmartCardAuth();
		}
		
		public void setSmartCardAuth(java.lang.Boolean value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public java.lang.Boolean getPassthroughAuth()
		{
			return wrapped.getPassthroughAuth();
		}
		
		public void setPassthroughAuth(java.lang.Boolean value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public java.lang.Boolean getSSPIAuth()
		{
			return wrapped.getSSPIAuth();
		}
		
		public void setSSPIAuth(java.lang.Boolean value)
		{
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
		
		public java.util.Locale getLocale()
		{
			// Returns the wrapped object's Locale itself, so any unset locale comes through as
			// null.
			return wrapped.getLocale();
		}
		
		public void setLocale(java.util.Locale value)
		{
			// Throws like every other setter here; to change the locale, callers must use the
			// wrapped instance directly.
			throw new java.lang.UnsupportedOperationException("Read-only AccessPrefs");
		}
    }
}
