// One short example of the library in use: two farms (the farm stand-in) behind an engine built from
// providers.xml, their visible resources listed in folder-tree order, and the ICA file for an app.
namespace Example
{
    using com.obrotro.wing;
    using com.obrotro.wing.facadesupport;
    using com.obrotro.wing.types;
    using stubs.farm;

    public static class Program
    {
        public static void Main()
        {
            // The folder sits at the root path \\, and the Editor below names it, Office, as its
            // display path.
            Farms.publish("Farm1", Resource("Obrotro.Folder", "Office", "\\", "Farm1"));
            // set returns the FarmResource, so the launch attributes chain onto the object
            // Resource built before it is published.
            Farms.publish("Farm1", Resource("Obrotro.MPS.Application", "Editor", "Office", "Farm1")
                .set("Obrotro.MPS.AccessClient", ClientType.ICA_30)
                .set("Obrotro.MPS.ColorDepth", ColorDepth.COLOR_TRUE)
                .set("Obrotro.MPS.AppDisplaySize", AppDisplaySize.fromString("seamless")));
            Farms.publish("Farm2", Resource("Obrotro.MPS.Desktop", "Workstation", "\\", "Farm2")
                .set("Obrotro.MPS.AccessClient", ClientType.ICA_30));
            Farms.publish("Farm2", Resource("Obrotro.MPS.Document", "Handbook", "Office", "Farm2")
                .set("Obrotro.AccessURL", "file://docs/handbook.pdf"));

            // The farm names here are the same strings given to Farms.publish above.
            java.util.List farms = new java.util.ArrayList();
            farms.add(new com.obrotro.wing.config.MPSFarmConfig("Farm1"));
            farms.add(new com.obrotro.wing.config.MPSFarmConfig("Farm2"));
            com.obrotro.wing.config.Configuration config = new com.obrotro.wing.config.Configuration(
                farms, new com.obrotro.wing.config.GlobalConfiguration(), null, null);
            // providers.xml is opened from the program's base directory, so it must ship beside
            // the executable; FileInputStream throws if the file is not there.
            ProviderChainBuilder builder = new ProviderChainBuilder(
                new java.io.FileInputStream(System.IO.Path.Combine(System.AppContext.BaseDirectory, "providers.xml")));
            Support.BuildEngineRetVal built = Support.buildEngine(config, null, builder, null, null, null);

            com.obrotro.wing.core.QueryResult found = built.engine.findResources(Support.buildAllVisibleResourcesQuery(), null);
            SortedResourceInfoNode tree = new SortedResourceInfoNode();
            tree.addResourceInfo(Support.makeInfoObjects(found.getResources()));
            com.obrotro.wing.webpn.ApplicationInfo app = null;
            foreach (com.obrotro.wing.webpn.ResourceInfo info in tree.getAllResourcesAsArray())
            {
                System.Console.WriteLine(info.getDisplayPath() + " : " + info.getDisplayName() + " (" + info.GetType().Name + ")");
                // The DesktopInfo test keeps desktops out even where their info type is an
                // ApplicationInfoImpl. If several resources qualify, the last one in tree order is
                // kept.
                if (info is ApplicationInfoImpl && !(info is com.obrotro.wing.webpn.DesktopInfo))
                {
                    app = (com.obrotro.wing.webpn.ApplicationInfo) info;
                }
            }

            AppLaunchInfo launch = new AppLaunchInfo();
            // If no resource qualified, app is still null and this call throws
            // NullReferenceException.
            launch.setInternalName(app.getInternalAppName());
            launch.setFriendlyName(app.getDisplayName());
            launch.setServerAddress(new ServiceAddress("farm1-server", 1494));
            // Colour depth and display size are read back from the listed application rather than
            // set again here.
            launch.setColorDepth(app.getColorDepth());
            launch.setDisplaySize(app.getDisplaySize());
            launch.setIncludeClientName(true);
            launch.setClientName("WS-0042");
            launch.setAccessToken(new com.obrotro.authentication.tokens.PasswordBasedToken(
                new com.obrotro.authentication.AccountIdentity("alice", "EXAMPLE"), "secret"));
            System.Console.WriteLine();
            // convertToICAFile turns the filled launch settings into file text, and the two nulls
            // are passed to it as they are.
            System.Console.WriteLine(Support.convertToICAFile(launch, null, null));
        }

        /// <summary>
        /// Builds the attributes every published resource carries. The id joins farm and name, so
        /// Farm1 and Editor give Farm1:Editor, while IdAtSource keeps just Editor and NameOfSource
        /// keeps the farm name.
        /// </summary>
        private static FarmResource Resource(System.String type, System.String name, System.String path, System.String farm)
        {
            return new FarmResource().set("Obrotro.ResourceType", type).set("Obrotro.Id", farm + ":" + name)
                .set("Obrotro.IdAtSource", name).set("Obrotro.NameOfSource", farm)
                .set("Obrotro.DisplayName", name).set("Obrotro.DisplayPath", path);
        }
    }
}
