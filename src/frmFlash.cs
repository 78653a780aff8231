using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Sets the window in which a linked Flash file opens: its size and background colour, as
    /// frmVideo does for a video. For a hotspot (ProBase.CurHotspotButton 0) it works on
    /// MainForm.ProHotspot1[ProBase.CurHotspot], for a button (1) on
    /// MainForm.ProButton1[ProBase.CurButton]. The Flash file cannot be played here, so only its
    /// file is shown.
    /// </summary>
    public class frmFlash : frmVideo
    {
        public frmFlash()
        {
            this.label1.Text = "Flash文件";
            this.Name = "frmFlash";
            this.Text = "链接Flash";
        }

        /// <summary>
        /// A hotspot's or a button's 设置Flash文件.
        /// </summary>
        protected override string LinkedFile()
        {
            return ProBase.CurHotspotButton == 0 ? MainForm.ProHotspot[ProBase.CurHotspot].设置Flash文件 : MainForm.ProButton[ProBase.CurButton].设置Flash文件;
        }

        protected override int LinkWindowType
        {
            get { return ProBase.frmLinkFlashType; }
        }

        /// <summary>
        /// frmUrlLink shows no Flash link, so only the window is stored.
        /// </summary>
        protected override void StoreHotspotLink()
        {
        }
    }
}
