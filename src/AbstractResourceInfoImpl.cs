/*
 * Exposes a resource's properties by reading one attribute map, given once to the constructor and
 * held read-only, in which each value is an array. Every typed getter goes through doGetAttribute,
 * which takes the first array element, or doGetAttributeValues, which returns the whole array. The
 * string and boolean helpers put a default in place of an absent attribute.
 * getAvailableAccessMethods works out the access methods from the resource-type and access-client
 * attributes, and getDefaultAccessMethod and isAccessMethodAvailable rebuild that list on every
 * call. Nothing in this class writes to the map after construction.
 */
using System;
using System.Collections;

namespace com.obrotro.wing.facadesupport
{
	/// <summary> <tt>ResourceInfo</tt> base implementation.
	/// </summary>
    [com.ms.vjsharp.cor.JavaFlags(1056)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/obrotro/wing/webpn/ResourceInfo;")]
    public abstract class AbstractResourceInfoImpl:com.obrotro.wing.webpn.ResourceInfo
	{
		/// <summary> The attribute-name/attribute-value Map for all attributes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public java.util.Map attributes;
		
		/// <summary> Constructor.  Subclasses are expected to pass an attribute-name/attribute-value Map to the
		/// constructor to be used for populating the <tt>attributes</tt> Map.
		/// </summary>
		/// <param name="attributes">attribute-name/attribute-value Map for this instance's attributes
		/// </param>
		
		public AbstractResourceInfoImpl(java.util.Map attributes):base()
		{
			// Collections.unmodifiableMap makes any put or remove through this field throw
			// UnsupportedOperationException. A null map makes it throw NullPointerException, so
			// subclasses must always pass a map.
			this.attributes = java.util.Collections.unmodifiableMap(attributes);
		}
		
		/// <summary> Gets the attribute object for the specified attribute name.</summary>
		/// <returns> resource attribute object
		/// </returns>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual System.Object doGetAttribute(System.String name)
		{
			// Every stored value must be an Object[]: any other type throws InvalidCastException
			// here, and a name with no entry gives null from Map.get.
			System.Object[] attrValArray = (Object[])this.attributes.get(name);
			System.Object attrVal = null;
			// An empty array counts as a missing attribute and yields null. When several values
			// exist, only element 0 is used.
			if (attrValArray != null && attrValArray.Length > 0)
			{
				attrVal = attrValArray[0];
			}
			return attrVal;
		}
		
		/// <summary>
		/// The default is returned only when doGetAttribute gives null, meaning the attribute is
		/// missing, its array is empty or its first element is null. Otherwise the first element's
		/// ToString() is returned.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual System.String doGetStringAttribute(System.String name, System.String def)
		{
			System.Object attrVal = doGetAttribute(name);
			if (attrVal == null)
				return def;
			else
				return attrVal.ToString();
		}
		
		/// <summary>
		/// Boolean.valueOf is true only for the text "true" in any letter case. For example "TRUE"
		/// gives true, while "yes" or "1" give false rather than the default, which applies only
		/// when the attribute is absent.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual bool doGetBooleanAttribute(System.String name, bool def)
		{
			System.Object attrVal = doGetAttribute(name);
			if (attrVal == null)
				return def;
			else
				return java.lang.Boolean.valueOf(attrVal.ToString()).booleanValue();
		}
		
		/// <summary> 
		/// Get the multiple attribute values associated with an attribute name.
		/// </summary>
		/// <param name="name">The attribute name to get the value for.
		/// </param>
		/// <returns> An array of attribute values for this attribute name
		/// or null if no such attribute is present.
		/// </returns>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual System.Object[] doGetAttributeValues(System.String name)
		{
			// Returns the stored array itself, or null when the name is absent, so writes to its
			// elements would show up in later reads.
			return (Object[])this.attributes.get(name);
		}		
		
		public virtual System.String getId()
		{
			return doGetStringAttribute("Obrotro.Id", null);
		}
		
		public virtual System.String getDisplayPath()
		{
			return doGetStringAttribute("Obrotro.DisplayPath", null);
		}
		
		public virtual System.String getDisplayName()
		{			
			return doGetStringAttribute("Obrotro.DisplayName", null);
		}
		
		/// <summary>
		/// Unlike the other string getters here, a missing description gives an empty string rather
		/// than null.
		/// </summary>
		public virtual System.String getDescription()
		{			
			return doGetStringAttribute("Obrotro.Description", "");
		}
		
		public virtual com.obrotro.wing.facadesupport.Icon getIcon()
		{
			// The first value must be an Icon or null; any other type throws InvalidCastException.
			return(Icon)doGetAttribute("Obrotro.DisplayIcon");
		}
		
		/// <summary>
		/// Casts each stored value into a typed array of the same length. The result is null when
		/// the attribute is absent and empty when its array is empty.
		/// </summary>
		public virtual com.obrotro.wing.facadesupport.Icon[] getMultiImageIcon()
		{
			Icon[] icons = null;
			Object[] os = doGetAttributeValues("Obrotro.MultiImageIcon");
			if (os != null)
			{
				int i;
				icons = new Icon[os.Length];
				for (i = 0; i < os.Length; i++)
				{
					icons[i] = (Icon) os[i];
				}
			}
			return icons;
        }
		
		/// <summary>
		/// Works the same way as getMultiImageIcon, with each element cast to IconType.
		/// </summary>
		public virtual com.obrotro.wing.types.IconType[] getMultiImageIconInfo()
		{
			com.obrotro.wing.types.IconType[] icons = null;
			Object[] os = doGetAttributeValues("Obrotro.MultiImageIconInfo");
			if (os != null)
			{
				int i;
				icons = new com.obrotro.wing.types.IconType[os.Length];
				for (i = 0; i < os.Length; i++)
				{
					icons[i] = (com.obrotro.wing.types.IconType) os[i];
				}
			}
			return icons;
		}
		
		public virtual System.String getFullIconHash()
		{
			return doGetStringAttribute("Obrotro.FullIconHash", null);
		}
		
		public virtual bool getHasClientHostedApps()
		{
			// A missing attribute counts as false.
			return doGetBooleanAttribute("Obrotro.MPS.HasClientHostedApps", false);
		}
		
		public virtual com.obrotro.wing.facadesupport.IcoData getFullIconData()
		{
			return(IcoData)doGetAttribute("Obrotro.FullIconData");
		}
		
		public virtual com.obrotro.wing.webpn.AccessMethod getDefaultAccessMethod()
		{
			com.obrotro.wing.webpn.AccessMethod[] ams = getAvailableAccessMethods();
			// Takes the first entry of the list, which is in the order DISPLAY, STREAM, LOCATION,
			// so DISPLAY wins whenever present. Returns null when no method is available.
			return ams.Length <= 0?null:ams[0];
		}

		/// <summary> Gets the list of available access methods that can be used to access this resource.
		///
		/// <p>The returned list is formed from the resource types and the access methods of the
		/// resource's access client types.
		///
		/// </summary>
        public virtual com.obrotro.wing.webpn.AccessMethod[] getAvailableAccessMethods()
		{
			// The two enable flags come from the resource types; the other two come from the
			// access clients.
			System.Boolean enableLocation = false, enableRemote = false, enableStream = false, remoteAccessAllowed = false;

            System.Collections.IList methodList = new System.Collections.ArrayList();


            object[] resTypes = doGetAttributeValues("Obrotro.ResourceType");
			if (resTypes != null)
			{
				for (int i = 0; i < resTypes.Length; i++)
				{
					// Application and Desktop types make the resource a candidate for remote
					// access; Document enables LOCATION. Elements that are not matching strings
					// are ignored.
					if ("Obrotro.MPS.Application".Equals(resTypes[i]) || "Obrotro.MPS.Desktop".Equals(resTypes[i]))
					{
						enableRemote = true;
					}
					
					else if ("Obrotro.MPS.Document".Equals(resTypes[i]))
					{
						enableLocation = true;
					}
				}
			}
			
			// Access-client types are read only for remote-capable resources, so a Document-only
			// resource never gets DISPLAY or STREAM. Each element must be a ClientType or the cast
			// throws.
			if (enableRemote)
			{
				object[] clientTypes = doGetAttributeValues("Obrotro.MPS.AccessClient");
				if (clientTypes != null)
				{
					for (int i = 0; i < clientTypes.Length; i++)
					{
						com.obrotro.wing.types.AppAccessMethod clientAppAccessMethod = ((com.obrotro.wing.types.ClientType) clientTypes[i]).getAppAccessMethod();
						// Both checks compare by reference, so one client can set both flags only
						// if the same value could match both, and several clients can together
						// enable both.
						if (com.obrotro.wing.types.AppAccessMethod.REMOTE == clientAppAccessMethod)
						{
							remoteAccessAllowed = true;
						}
						
						if (com.obrotro.wing.types.AppAccessMethod.STREAMING == clientAppAccessMethod)
						{
							enableStream = true;
						}
					}
				}
			}

			// The order of these three adds fixes the order of the result and so the default. For
			// example, an Application with clients whose methods are REMOTE and STREAMING gives
			// [DISPLAY, STREAM]; a resource of type Document only gives [LOCATION].
			if (remoteAccessAllowed)
			{
				methodList.Add(com.obrotro.wing.webpn.AccessMethod.DISPLAY);
			}

			if (enableStream)
			{
				methodList.Add(com.obrotro.wing.webpn.AccessMethod.STREAM);
			}
			
			if (enableLocation)
			{
				methodList.Add(com.obrotro.wing.webpn.AccessMethod.LOCATION);
			}

			// Always returns an array, empty when nothing applies, never null.
			com.obrotro.wing.webpn.AccessMethod[] accessMethods = new com.obrotro.wing.webpn.AccessMethod[methodList.Count];
			methodList.CopyTo(accessMethods, 0);
			return accessMethods;
		}
		
		public virtual bool isAccessMethodAvailable(com.obrotro.wing.webpn.AccessMethod method)
		{
			// Rebuilds the list from the attributes on each call and matches by reference.
			com.obrotro.wing.webpn.AccessMethod[] accessMethods = getAvailableAccessMethods();
			for (int i = 0; i < accessMethods.Length; i++)
			{
				if (accessMethods[i] == method)
				{
					return true;
				}
			}
			
			return false;
		}
		
		public virtual bool isEnabled()
		{
			// Unlike the other flags, a resource with no Enabled attribute counts as enabled.
			return doGetBooleanAttribute("Obrotro.Enabled", true);
		}
		
		public virtual System.String getAttribute(System.String name)
		{
			return doGetStringAttribute(name, null);
		}
		
		public virtual System.String[] getAttributeValues(System.String name)
		{
			// Null elements stay null instead of becoming text, and an absent attribute gives null
			// rather than an empty array.
			System.Object[] objValues = doGetAttributeValues(name);
			System.String[] strValues = null;
			if (objValues != null)
			{
				int i;
				strValues = new System.String[objValues.Length];
				for (i = 0; i < objValues.Length; i++)
				{
					if (objValues[i] == null)
					{
						strValues[i] = null;
					}
					else
					{
						strValues[i] = objValues[i].ToString();
					}
				}
			}
			return strValues;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual com.obrotro.wing.types.ClientCookie[] getClientCookies()
		{
			// The first element of this attribute must itself be a whole ClientCookie[]; it is not
			// a list of single cookies.
			com.obrotro.wing.types.ClientCookie[] cookies = 
				(com.obrotro.wing.types.ClientCookie[]) doGetAttribute("Obrotro.MPS.Cookies");
			if (cookies == null)
			{
				// Gives an empty array in place of null so that callers can loop without a null
				// check.
				cookies = new com.obrotro.wing.types.ClientCookie[0];
			}
			return cookies;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual bool getShowOnDesktop()
		{
			return doGetBooleanAttribute("Obrotro.MPS.ShowOnDesktop", false);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual bool getShowOnStartMenu()
		{
			return doGetBooleanAttribute("Obrotro.MPS.StartMenu.Show", false);
		}
		
		public virtual System.String getStartMenuRoot()
		{
			return doGetStringAttribute("Obrotro.MPS.StartMenu.Root", null);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual System.String getStartMenuPath()
		{
			return doGetStringAttribute("Obrotro.MPS.StartMenu.Path", null);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual bool getRemoteAccessEnabled()
		{
			return doGetBooleanAttribute("Obrotro.MPS.RemoteAccessEnabled", false);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual int getSequenceNumber()
		{
            // Only a java.lang.Integer counts; a missing value or any other type, such as the
            // string "5", gives 0.
            System.Object attr = doGetAttribute("Obrotro.MPS.SequenceNumber");

			int sequenceNumber = 0;
			if (attr is java.lang.Integer)
			{
				sequenceNumber = ((java.lang.Integer) attr).intValue();
			}
			
			return sequenceNumber;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual System.String getServerType()
		{
			return doGetStringAttribute("Obrotro.MPS.ServerType", null);
		}
		
		public virtual System.String getNameOfSource()
		{
			return doGetStringAttribute("Obrotro.NameOfSource", null);
		}
    }
}
