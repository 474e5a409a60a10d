namespace com.obrotro.wing.webpn
{
    /// <summary>A published desktop: an application with a host machine.</summary>
    public interface DesktopInfo : ApplicationInfo
    {
        bool canPowerOff();

        com.obrotro.wing.types.DesktopAssignmentType getAssignmentType();

        System.String getHostName();
    }
}
