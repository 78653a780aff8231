using System;
using System.Drawing;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Sets the window in which a linked video opens: its size and background colour. For a
    /// hotspot (ProBase.CurHotspotButton 0) it works on MainForm.ProHotspot1[ProBase.CurHotspot],
    /// for a button (1) on MainForm.ProButton1[ProBase.CurButton]. The video cannot be played
    /// here, so only its file is shown.
    /// </summary>
    public partial class frmVideo : Form
    {
        /// <summary>
        /// 链接的视频文件
        /// </summary>
        protected string fileVideo = "";

        public frmVideo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The linked file: a hotspot's 链接视频文件 or a button's 选择视频文件; frmUrlLink hands a newly
        /// picked file over in CurVideo.
        /// </summary>
        protected virtual string LinkedFile()
        {
            string file = ProBase.CurHotspotButton == 0 ? MainForm.ProHotspot[ProBase.CurHotspot].链接视频文件 : MainForm.ProButton[ProBase.CurButton].选择视频文件;
            return file == null || file == "" ? ProBase.CurVideo : file;
        }

        /// <summary>
        /// 0 when the file has just been chosen, 1 when the window is set again.
        /// </summary>
        protected virtual int LinkWindowType
        {
            get { return ProBase.frmLinkVideoType; }
        }

        private void frmVideo_Load(object sender, EventArgs e)
        {
            int width;
            int height;
            Color color;
            fileVideo = LinkedFile();
            if (ProBase.CurHotspotButton == 0)
            {
                width = MainForm.ProHotspot1[ProBase.CurHotspot].Backwidth;
                height = MainForm.ProHotspot1[ProBase.CurHotspot].BackHeight;
                color = MainForm.ProHotspot1[ProBase.CurHotspot].BackColor;
            }
            else
            {
                width = MainForm.ProButton1[ProBase.CurButton].Backwidth;
                height = MainForm.ProButton1[ProBase.CurButton].BackHeight;
                color = MainForm.ProButton1[ProBase.CurButton].BackColor;
            }
            txtFile.Text = fileVideo;

            // Type 0: the file has just been chosen, so the window starts at a 320×240 player
            // plus the 25-pixel title bar. Type 1 keeps what was set before.
            if (LinkWindowType == 0 || width == 0)
            {
                width = 320;
                height = 240 + 25;
            }
            if (color == Color.Empty)
            {
                color = Color.White;
            }
            numWidth.Value = width;
            numHeight.Value = height;
            pnlColor.BackColor = color;
        }

        private void cmdColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pnlColor.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                pnlColor.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// LinkType and Image are what frmUrlLink shows for a hotspot's video link.
        /// </summary>
        protected virtual void StoreHotspotLink()
        {
            MainForm.ProHotspot1[ProBase.CurHotspot].LinkType = "链接视频";
            MainForm.ProHotspot1[ProBase.CurHotspot].Image = fileVideo;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (ProBase.CurHotspotButton == 0)
            {
                MainForm.ProHotspot1[ProBase.CurHotspot].Backwidth = (int)numWidth.Value;
                MainForm.ProHotspot1[ProBase.CurHotspot].BackHeight = (int)numHeight.Value;
                MainForm.ProHotspot1[ProBase.CurHotspot].BackColor = pnlColor.BackColor;
                StoreHotspotLink();
            }
            else
            {
                MainForm.ProButton1[ProBase.CurButton].Backwidth = (int)numWidth.Value;
                MainForm.ProButton1[ProBase.CurButton].BackHeight = (int)numHeight.Value;
                MainForm.ProButton1[ProBase.CurButton].BackColor = pnlColor.BackColor;
            }
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
