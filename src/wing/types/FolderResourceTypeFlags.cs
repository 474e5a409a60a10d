/*
 * An immutable set of four resource-kind switches, fixed at construction and read back one getter
 * each; nothing here requires any flag to be set, so a listing may ask for nothing.
 */
namespace com.obrotro.wing.types
{
    /// <summary>
    /// Which kinds of resource a folder listing asks for.
    /// </summary>
    public class FolderResourceTypeFlags
    {
        private readonly bool folders;
        private readonly bool desktops;
        private readonly bool apps;
        private readonly bool content;

        /// <summary>
        /// The arguments go in field order (folders, desktops, apps, content). All four are bool,
        /// so swapping two of them still compiles.
        /// </summary>
        public FolderResourceTypeFlags(bool folders, bool desktops, bool apps, bool content)
        {
            this.folders = folders;
            this.desktops = desktops;
            this.apps = apps;
            this.content = content;
        }

        public bool getFolders()
        {
            return folders;
        }

        public bool getDesktops()
        {
            return desktops;
        }

        public bool getApps()
        {
            return apps;
        }

        public bool getContent()
        {
            return content;
        }
    }
}
