/*
 * Tests how Support turns farm resources into typed info objects, and how those objects are
 * grouped. Resources are stub FarmResource objects that map attribute names to value arrays.
 * makeInfoObject picks the info class from the resource-type attribute and reads the other
 * attributes, falling back to defaults. Later tests cover access methods derived from type and
 * client, result sets with a search status, and a folder tree built from display paths.
 */
using com.obrotro.wing.facadesupport;
using com.obrotro.wing.types;
using com.obrotro.wing.webpn;
using Xunit;

namespace FacadeSupport.Tests
{
    public class ResourceInfoTests
    {
        /// <summary>
        /// Attribute that lists a resource's types; it can hold several values.
        /// </summary>
        private const System.String T = "Obrotro.ResourceType";

        /// <summary>
        /// Builds a resource from alternating name and value arguments. A value that is already an
        /// Object[] is stored as the full value list; any other value is wrapped in a one-element
        /// list. So new Object[]{ cookies } stores the cookie array as one value.
        /// </summary>
        private static ResourceInfo Info(params System.Object[] nameValues)
        {
            stubs.farm.FarmResource r = new stubs.farm.FarmResource();
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                System.Object v = nameValues[i + 1];
                r.set((System.String) nameValues[i], v as System.Object[] ?? new System.Object[] { v });
            }
            return Support.makeInfoObject(r);
        }

        /// <summary>
        /// The first type value the factory recognises decides the class. In the fifth resource
        /// "Other" is skipped, and Session wins over the later Application. Unknown types only, or
        /// no type attribute, give GenericResourceInfo.
        /// </summary>
        [Fact]
        public void InfoClassIsTheFirstKnownResourceType()
        {
            ResourceInfo[] infos = Support.makeInfoObjects(new com.obrotro.wing.core.Resource[] {
                new stubs.farm.FarmResource().set(T, "Obrotro.MPS.Application"),
                new stubs.farm.FarmResource().set(T, "Obrotro.MPS.Desktop"),
                new stubs.farm.FarmResource().set(T, "Obrotro.MPS.Document"),
                new stubs.farm.FarmResource().set(T, "Obrotro.Folder"),
                new stubs.farm.FarmResource().set(T, "Other", "Obrotro.MPS.Session", "Obrotro.MPS.Application"),
                new stubs.farm.FarmResource().set(T, "Other"),
                new stubs.farm.FarmResource() });
            Assert.IsType<ApplicationInfoImpl>(infos[0]);
            Assert.IsType<DesktopInfoImpl>(infos[1]);
            Assert.IsType<DocumentInfoImpl>(infos[2]);
            Assert.IsType<FolderInfoImpl>(infos[3]);
            Assert.IsType<SessionInfoImpl>(infos[4]);
            Assert.IsType<GenericResourceInfo>(infos[5]);
            Assert.IsType<GenericResourceInfo>(infos[6]);
        }

        /// <summary>
        /// When attributes are absent: display name is null, description is empty, enabled is true,
        /// sequence number is 0, the array getters return empty arrays, and there is no default
        /// access method.
        /// </summary>
        [Fact]
        public void AttributesHaveTheirDefaultsWhenAbsent()
        {
            ApplicationInfo bare = (ApplicationInfo) Info(T, "Obrotro.MPS.Application");
            Assert.Null(bare.getDisplayName());
            Assert.Equal("", bare.getDescription());
            Assert.True(bare.isEnabled());
            Assert.Equal(0, bare.getSequenceNumber());
            Assert.Empty(bare.getClientCookies());
            Assert.Empty(bare.getFileTypes());
            Assert.Empty(bare.getClientTypes());
            Assert.Empty(bare.getAvailableAccessMethods());
            Assert.Null(bare.getDefaultAccessMethod());

            ClientCookie[] cookies = { new ClientCookie() };
            ApplicationInfo set = (ApplicationInfo) Info(T, "Obrotro.MPS.Application",
                "Obrotro.DisplayName", "Mail", "Obrotro.DisplayPath", "Office\\Tools",
                "Obrotro.Description", "d", "Obrotro.Enabled", "FALSE",
                "Obrotro.MPS.SequenceNumber", new java.lang.Integer(7),
                "Obrotro.MPS.Cookies", new System.Object[] { cookies });
            Assert.Equal("Mail", set.getDisplayName());
            Assert.Equal("Office\\Tools", set.getDisplayPath());
            Assert.Equal("d", set.getDescription());
            // Enabled is parsed from the text FALSE.
            Assert.False(set.isEnabled());
            Assert.Equal(7, set.getSequenceNumber());
            // Cookies come back as the stored array instance, not a copy.
            Assert.Same(cookies, set.getClientCookies());
            // The sequence number is read only from an Integer; the string "7" gives the default
            // 0.
            Assert.Equal(0, ((ApplicationInfo) Info(T, "Obrotro.MPS.Application",
                "Obrotro.MPS.SequenceNumber", "7")).getSequenceNumber());
        }

        [Fact]
        public void AccessMethodsComeFromTypesAndClientsWithDisplayFirst()
        {
            // An ICA client adds DISPLAY and a streaming client adds STREAM. DISPLAY is listed
            // first whatever the client order, and it is the default when present; otherwise
            // STREAM is.
            ResourceInfo app = Info(T, "Obrotro.MPS.Desktop",
                "Obrotro.MPS.AccessClient", new System.Object[] { ClientType.STREAMING, ClientType.ICA_30 });
            Assert.Equal(new[] { AccessMethod.DISPLAY, AccessMethod.STREAM }, app.getAvailableAccessMethods());
            Assert.Same(AccessMethod.DISPLAY, app.getDefaultAccessMethod());
            Assert.Same(AccessMethod.STREAM, Info(T, "Obrotro.MPS.Application",
                "Obrotro.MPS.AccessClient", ClientType.STREAMING).getDefaultAccessMethod());

            // A document with only an ICA client gets LOCATION alone, with no DISPLAY and no
            // launching app.
            DocumentInfo doc = (DocumentInfo) Info(T, "Obrotro.MPS.Document",
                "Obrotro.MPS.AccessClient", ClientType.ICA_30);
            Assert.Equal(new[] { AccessMethod.LOCATION }, doc.getAvailableAccessMethods());
            Assert.Null(doc.getLaunchingAppInfo());

            // When the document also has the application type and a streaming client, it gains
            // STREAM ahead of LOCATION and gets a launching app info.
            DocumentInfo launched = (DocumentInfo) Info(T, new System.Object[] { "Obrotro.MPS.Document", "Obrotro.MPS.Application" },
                "Obrotro.MPS.AccessClient", ClientType.STREAMING);
            Assert.Equal(new[] { AccessMethod.STREAM, AccessMethod.LOCATION }, launched.getAvailableAccessMethods());
            Assert.NotNull(launched.getLaunchingAppInfo());
        }

        /// <summary>
        /// A session has initial app info only when an AppDisplaySize attribute is present, and
        /// that info carries the size. FolderHasDesktop is true only for the exact lowercase
        /// "true"; "TRUE" and absence both give false.
        /// </summary>
        [Fact]
        public void SessionInitialAppNeedsDisplaySizeAndFolderDesktopNeedsExactTrue()
        {
            AppDisplaySize size = AppDisplaySize.fromPixels(800, 600);
            Assert.Null(((SessionInfo) Info(T, "Obrotro.MPS.Session")).getInitialAppInfo());
            Assert.Equal(size, ((SessionInfo) Info(T, "Obrotro.MPS.Session",
                "Obrotro.MPS.AppDisplaySize", size)).getInitialAppInfo().getDisplaySize());

            Assert.True(((FolderInfo) Info(T, "Obrotro.Folder", "Obrotro.MPS.FolderHasDesktop", "true")).getFolderHasDesktop());
            Assert.False(((FolderInfo) Info(T, "Obrotro.Folder", "Obrotro.MPS.FolderHasDesktop", "TRUE")).getFolderHasDesktop());
            Assert.False(((FolderInfo) Info(T, "Obrotro.Folder")).getFolderHasDesktop());
        }

        /// <summary>
        /// The one-argument constructor reports OK. A null array or a null status throws. Getters
        /// return the stored array instances for their kind.
        /// </summary>
        [Fact]
        public void InfoSetHoldsResourcesAndMappedStatus()
        {
            ApplicationInfo[] apps = { (ApplicationInfo) Info(T, "Obrotro.MPS.Application") };
            GenericResourceInfoSet ok = new GenericResourceInfoSet(apps);
            Assert.Same(SearchStatus.OK, ok.getStatus());
            Assert.Same(apps, ok.getApps());
            SessionInfo[] sessions = { (SessionInfo) Info(T, "Obrotro.MPS.Session") };
            GenericResourceInfoSet partial = new GenericResourceInfoSet(sessions,
                Support.queryStatusToSearchStatus(com.obrotro.wing.core.QueryStatus.PARTIAL_TEMPORARY));
            // PARTIAL_TEMPORARY maps to PARTIAL_TEMP.
            Assert.Same(SearchStatus.PARTIAL_TEMP, partial.getStatus());
            Assert.Same(sessions, partial.getSessions());
            Assert.Throws<java.lang.IllegalArgumentException>(() => new GenericResourceInfoSet(null));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new GenericResourceInfoSet(null, SearchStatus.OK));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new GenericResourceInfoSet(apps, null));
        }

        [Fact]
        public void QueryStatusMapsToSearchStatus()
        {
            // FULL and NOT_APPLICABLE both map to OK, PARTIAL_PERSISTENT keeps its name, and null
            // maps to null.
            Assert.Same(SearchStatus.OK, Support.queryStatusToSearchStatus(com.obrotro.wing.core.QueryStatus.FULL));
            Assert.Same(SearchStatus.OK, Support.queryStatusToSearchStatus(com.obrotro.wing.core.QueryStatus.NOT_APPLICABLE));
            Assert.Same(SearchStatus.PARTIAL_PERSISTENT, Support.queryStatusToSearchStatus(com.obrotro.wing.core.QueryStatus.PARTIAL_PERSISTENT));
            Assert.Null(Support.queryStatusToSearchStatus(null));
        }

        /// <summary>
        /// Outer backslashes are dropped, so "\\beta\\" is folder beta and "\\" is the root. docs
        /// and Docs are listed as separate folders, in the order they were added, with Docs's Sub
        /// folder (x1) before its leaf x2. Every folder's content comes before the root's leaves.
        /// Those leaves are ordered ignoring case, so apple comes before Zeta even though Zeta was
        /// added first.
        /// </summary>
        [Fact]
        public void TreeListsSubfoldersSortedThenLeavesStably()
        {
            SortedResourceInfoNode root = new SortedResourceInfoNode();
            root.addResourceInfo(new[] {
                Info("Obrotro.DisplayName", "Zeta"),
                Info("Obrotro.DisplayName", "y", "Obrotro.DisplayPath", "docs"),
                Info("Obrotro.DisplayName", "x1", "Obrotro.DisplayPath", "Docs\\Sub"),
                Info("Obrotro.DisplayName", "b", "Obrotro.DisplayPath", "\\beta\\"),
                Info("Obrotro.DisplayName", "apple", "Obrotro.DisplayPath", "\\"),
                Info("Obrotro.DisplayName", "x2", "Obrotro.DisplayPath", "Docs") });
            System.Collections.Generic.List<System.String> names = new System.Collections.Generic.List<System.String>();
            foreach (ResourceInfo r in root.getAllResourcesAsArray())
            {
                names.Add(r.getDisplayName());
            }
            Assert.Equal(new[] { "b", "y", "x1", "x2", "apple", "Zeta" }, names);
        }
    }
}
