using System;
namespace com.obrotro.wing.facadesupport
{
	/// <summary>
	/// Folder tree of resources built from backslash-separated display paths. Each node holds
	/// subfolders and leaf resources, both sorted case-insensitively by display name on demand.
	/// </summary>
	public class SortedResourceInfoNode : com.obrotro.wing.webpn.Displayable
	{
		// For Sorting by Alpha Display name...
		//===========================================
		// Begin Class SortAlphaByDisplayName
		//===========================================
		
		private class SortAlphaByDisplayName : java.util.Comparator
		{
			public SortAlphaByDisplayName() : base()
			{
			}
			
			public int compare(System.Object left, System.Object right)
			{
				// Nulls, whether elements or display names, sort after everything else. Two null
				// names compare equal through the reference check.
				if (left == null)
				{
					return 1;
				}
				if (right == null)
				{
					return -1;
				}
				
				System.String ldn = ((com.obrotro.wing.webpn.Displayable)left).getDisplayName();
				System.String rdn = ((com.obrotro.wing.webpn.Displayable)right).getDisplayName();
				
				// Reference equality only: equal but distinct strings fall through to the ordinal
				// compare.
				if (ldn == rdn)
				{
					return 0;
				}
				if (ldn == null)
				{
					return 1;
				}
				if (rdn == null)
				{
					return -1;
				}
				// Upper-casing before an ordinal compare makes "apple" and "Banana" sort as APPLE
				// before BANANA. Case-only differences compare equal, so the stable sort keeps
				// their insertion order.
				return System.String.CompareOrdinal(ldn.ToUpper(), rdn.ToUpper());
			}
		}
		//===========================================
		// End Class SortAlphaByDisplayName
		//===========================================
		
		//============================================================================
		// Begin Constants
		//============================================================================
		// displayPath is always sent without the root/lead backslash
		// to keep compatibility with R4 & R1x we are leaving it this
		private const System.String DISPLAY_PATH_SEPARATOR = "\\";
		/// <summary>
		/// The root has the same value as the separator, so tokenizing the root path yields no
		/// folders. The resource then lands in this node's leaves.
		/// </summary>
		private const System.String DISPLAY_PATH_ROOT = "\\";
		
		// Sorting Constant
		private static readonly java.util.Comparator SORT_ALPHA_BY_DISPLAYNAME = new SortAlphaByDisplayName(); // The Display Name
		
		//============================================================================
		// End Constants
		//============================================================================
		
		//============================================================================
		// Begin Class/Object Vars
		//============================================================================
		private System.String displayName = "";
		private System.String displayPath = DISPLAY_PATH_ROOT;
		// start LeafResources (display properties)
		private bool leafsRequireSort = false;
		private java.util.ArrayList leafResources = new java.util.ArrayList(); // ResourceInfo
		// end LeafResources
		// start SubFolders (display properties)
		private java.util.ArrayList subFolders = new java.util.ArrayList(); // ResourceInfo
		private bool subFoldersRequireSort = false;
		// end SubFolders
		//============================================================================
		// End Class/Object Vars
		//============================================================================
		
		//============================================================================
		// Begin Constructors
		//============================================================================
		
		public SortedResourceInfoNode() : this("")
		{
		}
		
		private SortedResourceInfoNode(System.String displayName) : this(displayName, DISPLAY_PATH_ROOT)
		{
		}
		
		// @param displayName
		// @param displayPath
		private SortedResourceInfoNode(System.String displayName, System.String displayPath) : base()
		{
			this.displayName = displayName;
			this.displayPath = displayPath;
		}
		
		//============================================================================
		// End Constructors
		//============================================================================
		
		//============================================================================
		// Begin WpnConversionUtils Public Methods
		//============================================================================
		
		// build the SubFolders & Leaf Resource Lists.
		public virtual void  addResourceInfo(com.obrotro.wing.webpn.ResourceInfo[] resourceInfos)
		{
			if (resourceInfos != null)
			{
				for (int i = 0; i < resourceInfos.Length; i++)
				{
					addResourceInfo(resourceInfos[i]);
				}
			}
		}
		
		// build the SubFolders & Leaf Resource Lists.
		public virtual void  addResourceInfo(com.obrotro.wing.webpn.ResourceInfo resourceInfo)
		{
			if (resourceInfo != null)
			{
				// NOTE: Some resources by default do not have DisplayPath specified, ensure here
				System.String displayPath = resourceInfo.getDisplayPath();
				// IF displayPath == null THEN THEY SHOULD BECOME ROOTED.
				if (displayPath == null)
				{
					displayPath = DISPLAY_PATH_ROOT;
				}
				
				java.util.Vector tokensVector = new java.util.Vector();
				// The tokenizer skips empty tokens, so "\\A\\\\B" and "A\\B" both become
				// ["A","B"].
				java.util.StringTokenizer st = new java.util.StringTokenizer(displayPath, DISPLAY_PATH_SEPARATOR);
				while (st.hasMoreTokens())
				{
					System.String nextTok = (System.String) st.nextElement();
					tokensVector.addElement(nextTok);
				}
				
				// Update the tree...
				System.String[] folders = new System.String[tokensVector.size()];
				tokensVector.copyInto(folders);
				
				// Depth 0 means this node itself. Each folder token moves one level deeper.
				addResourceInfo(folders, resourceInfo, 0);
			}
		}
		
		/// <summary>
		/// Subfolder contents come first, depth-first in sorted folder order, followed by this
		/// node's own sorted leaves. The list is newly built, so adding to it does not touch the
		/// tree.
		/// </summary>
		public virtual java.util.ArrayList getAllResources()
		{
			// Take all the sub folders resources (First!)
			java.util.ArrayList resourceList = this.getSubFolderResources();
			
			// There is no need to travel all sub folders because getAllResources() on sub folders does that
			java.util.ArrayList leafList = this.getLeafResources();
			
			resourceList.addAll(leafList);
			
			return resourceList;
		}
		
		public virtual com.obrotro.wing.webpn.ResourceInfo[] getAllResourcesAsArray()
		{
			java.util.ArrayList arryList = this.getAllResources();
			com.obrotro.wing.webpn.ResourceInfo[] result = new com.obrotro.wing.webpn.ResourceInfo[arryList.size()];
			arryList.toArray(result);
			return result;
		}
		
		public virtual System.String getDisplayName()
		{
			return displayName;
		}
		
		public virtual System.String getDisplayPath()
		{
			return displayPath;
		}
		
		// return sorted list of leaf resources (may not have been sorted yet, ok to call anytime)
		public virtual java.util.ArrayList getLeafResources()
		{
			// Sorting is deferred until read, so many adds cost only one sort. The live internal
			// list is returned, and changing it changes the node.
			if (leafsRequireSort)
			{
				java.util.Collections.sort(leafResources, SORT_ALPHA_BY_DISPLAYNAME);
				leafsRequireSort = false;
			}
			return leafResources;
		}
		
		public virtual com.obrotro.wing.webpn.ResourceInfo[] getLeafResourcesAsArray()
		{
			java.util.ArrayList arryList = this.getLeafResources();
			com.obrotro.wing.webpn.ResourceInfo[] result = new com.obrotro.wing.webpn.ResourceInfo[arryList.size()];
			arryList.toArray(result);
			return result;
		}
		
		//============================================================================
		// End Methods
		//============================================================================
		
		//============================================================================
		// Begin Instance Methods
		//============================================================================
		
		// version 2, use a display array cause sending Vectors back to comms script
		//			 gets converted to a Map rather than a list, by the webpn_comms script
		
		// recurse tree to find appropriate sub folder for adding a resource
		private void  addSubFolder(System.String[] folders, com.obrotro.wing.webpn.ResourceInfo resourceInfo, int folderDepth)
		{
			java.util.Iterator subFoldersItr = subFolders.iterator();
			SortedResourceInfoNode subFolder = null;
			// Matching is an exact, case-sensitive name compare. "Docs" and "docs" become separate
			// folders even though they sort next to each other.
			while (subFoldersItr.hasNext() && subFolder == null)
			{
				SortedResourceInfoNode next = (SortedResourceInfoNode) subFoldersItr.next();
				// folderDepth is already one past this level, so the token for this level sits at
				// folderDepth - 1.
				if (next.getDisplayName().Equals(folders[folderDepth - 1]))
				{
					subFolder = next;
				}
			}
			if (subFolder == null)
			{
				// A new subfolder keeps the root display path, not its full path.
				subFolder = new SortedResourceInfoNode(folders[folderDepth - 1]);
				subFolders.add(subFolder);
			}
			subFolder.addResourceInfo(folders, resourceInfo, folderDepth);
		}
		
		// recurse tree to add leaf resource at proper level
		private void  addResourceInfo(System.String[] folders, com.obrotro.wing.webpn.ResourceInfo resourceInfo, int startFolderDepth)
		{
			// reached target folder, add resource
			if (folders.Length == startFolderDepth)
			{
				leafResources.add(resourceInfo);
				leafsRequireSort = true;
			}
			// recurse deeper to subfolder
			else
			{
				addSubFolder(folders, resourceInfo, startFolderDepth + 1);
				// Flagged on every descent, even when the folder already existed, so the next read
				// sorts again.
				subFoldersRequireSort = true;
			}
		}
		
		// recurse tree down through all sub folders and return list of all resources inside
		// (may not yet have been sorted, but this method performs that)
		private java.util.ArrayList getSubFolderResources()
		{
			// Ensure we have our SORTED Results...
			if (subFoldersRequireSort)
			{
				java.util.Collections.sort(subFolders, SORT_ALPHA_BY_DISPLAYNAME);
				subFoldersRequireSort = false;
			}
			
			// Take all the sub folders resources & combine them
			java.util.ArrayList resourceList = new java.util.ArrayList();
			
			java.util.Iterator subFoldersItr = subFolders.iterator();
			while (subFoldersItr.hasNext())
			{
				SortedResourceInfoNode nextSubFolder = (SortedResourceInfoNode) subFoldersItr.next();
				// Recurse, get nextSubFolder.getAllResources() = All resources in subFolders of nextSubFolder
				//          plus the nextSubFolder.getLeafResources() = All non-foldered resources
				//          these will have been alphabetically sorted presently
				java.util.ArrayList subFolderResourceList = nextSubFolder.getAllResources();
				resourceList.addAll(subFolderResourceList);
			}
			return resourceList;
		}
	}
}
