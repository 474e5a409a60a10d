namespace com.obrotro.wing
{
    /// <summary>
    /// A part of the program that describes itself and the parts it holds.
    /// </summary>
    public interface Component
    {
        System.String getComponentDescription();
        int getComponentVersionMajor();
        int getComponentVersionMinor();
        long getComponentRevision();
        System.String getComponentVendor();
        Component[] getChildComponents();
    }
}
