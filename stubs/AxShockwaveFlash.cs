// Stand-in for the Shockwave Flash player ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash),
// which has no build for Mono: a plain control that shows nothing.
namespace AxShockwaveFlashObjects
{
    using System.Windows.Forms;

    public class AxShockwaveFlash : Control
    {
    }
}
