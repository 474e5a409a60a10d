namespace com.obrotro.wing.webpn
{
    /// <summary>A presentation-server farm, only passed around by this layer.</summary>
    public interface MPSFarm
    {
    }
}
