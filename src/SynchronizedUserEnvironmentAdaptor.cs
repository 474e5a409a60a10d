/*
 * Wraps another UserEnvironmentAdaptor so its state maps can be shared between threads. Each state
 * map getter returns the wrapped adaptor's map behind java.util.Collections.synchronizedMap, built
 * on first request and reused afterwards. Creating those wrappers, commitState and destroy all
 * lock this instance, while isCommitted and the component metadata calls pass through without
 * locking. The wrapped adaptor is fixed at construction and is reported as the only child
 * component.
 */
namespace com.obrotro.wing.facadesupport
{
	using System;
	using System.Runtime.CompilerServices;

	using com.obrotro.wing;
	
	public class SynchronizedUserEnvironmentAdaptor : UserEnvironmentAdaptor
	{
		const string DESCRIPTION = "Obrotro Synchronized UserEnvironmentAdaptor";
		UserEnvironmentAdaptor wrapped;

		/// <summary>
		/// Each stays null until its getter first runs, then holds one cached wrapper, so every
		/// caller gets the same synchronized view and the same lock.
		/// </summary>
		java.util.Map syncedSessionCache;
		java.util.Map syncedSessionState;
		java.util.Map syncedClientSessionState;
		java.util.Map syncedUserState;
		java.util.Map syncedDeviceState;

		public SynchronizedUserEnvironmentAdaptor(UserEnvironmentAdaptor wrapped)
		{
			syncedSessionCache = null;
			syncedSessionState = null;
			syncedClientSessionState = null;
			syncedUserState = null;
			syncedDeviceState = null;
			// Null is rejected up front because every state and lifecycle method delegates to the
			// wrapped adaptor.
			if (wrapped == null)
			{
				throw new java.lang.IllegalArgumentException("Wrapped environment adaptor must be non-null");
			}
			this.wrapped = wrapped;
		}

		public virtual System.String getComponentDescription()
		{
			return DESCRIPTION;
		}

		public virtual int getComponentVersionMajor()
		{
			return 3;
		}

		public virtual int getComponentVersionMinor()
		{
			return 4;
		}

		public virtual long getComponentRevision()
		{
			return 0L;
		}
      
		public virtual System.String getComponentVendor()
		{
			return "Obrotro Systems Inc.";
		}
      
		public virtual Component[] getChildComponents()
		{
			Component[] children = new Component[1];
			children[0] = wrapped;
			return children;
		}

		/// <summary>
		/// The method lock stops two first callers from each building a wrapper, which would lock
		/// separately over one map.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.util.Map getSessionCache()
		{
			if (syncedSessionCache == null)
			{
				syncedSessionCache = java.util.Collections.synchronizedMap(wrapped.getSessionCache());
			}
			return syncedSessionCache;
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.util.Map getSessionState()
		{
			if (syncedSessionState == null)
			{
				syncedSessionState = java.util.Collections.synchronizedMap(wrapped.getSessionState());
			}
			return syncedSessionState;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.util.Map getClientSessionState()
		{
			if (syncedClientSessionState == null)
			{
				syncedClientSessionState = java.util.Collections.synchronizedMap(wrapped.getClientSessionState());
			}
			return syncedClientSessionState;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.util.Map getUserState()
		{
			if (syncedUserState == null)
			{
				syncedUserState = java.util.Collections.synchronizedMap(wrapped.getUserState());
			}
			return syncedUserState;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.util.Map getDeviceState()
		{
			if (syncedDeviceState == null)
			{
				syncedDeviceState = java.util.Collections.synchronizedMap(wrapped.getDeviceState());
			}
			return syncedDeviceState;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  commitState()
		{
			wrapped.commitState();
		}

		public virtual bool isCommitted()
		{
			return wrapped.isCommitted();
		}

		/// <summary>
		/// It shares this lock with commitState and the getters, so it cannot overlap a wrapper
		/// being created.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  destroy()
		{
			wrapped.destroy();
		}
	}
}
