namespace DockSample
{
    /// <summary>
    /// The link settings of a hotspot, kept beside its ProHotspot: position as fractions, the
    /// link target, and the background of the window a linked picture, video or Flash opens in.
    /// Same members as ProButton1.
    /// </summary>
    public class ProHotspot1 : ProButton1
    {
    }
}
