/*
 * Exposes session details held in an attribute map. Each getter reads one fixed key through the
 * base class's doGetStringAttribute, passing null as the fallback.
 */
using System;
namespace com.obrotro.wing.facadesupport
{
	public sealed class SessionInfoImpl : AbstractResourceInfoImpl, com.obrotro.wing.webpn.SessionInfo
	{
		public SessionInfoImpl(java.util.Map attributes) : base(attributes)
		{
		}
		
		public com.obrotro.wing.webpn.ApplicationInfo getInitialAppInfo()
		{
			// Application info is built only when the display size key is present, and it wraps
			// this same attribute map; otherwise null is returned.
			if (attributes.get("Obrotro.MPS.AppDisplaySize") != null)
			{
				return new ApplicationInfoImpl(attributes);
			}
			return null;
		}
		
		public System.String getInternalAppName()
		{
			return doGetStringAttribute("Obrotro.IdAtSource", null);
		}
		
		public override System.String getServerType()
		{
			return base.getServerType();
		}
		
		public System.String getHostId()
		{
			return doGetStringAttribute("Obrotro.MPS.HostId", null);
		}
		
		public System.String getHostIdType()
		{
			return doGetStringAttribute("Obrotro.MPS.HostId.Type", null);
		}
		
		public System.String getSessionId()
		{
			return doGetStringAttribute("Obrotro.MPS.SessionId", null);
		}
	}
}
