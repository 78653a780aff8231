using System;
using System.Drawing;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Sets the window in which a linked Flash file opens: its size and background colour. For a
    /// hotspot (ProBase.CurHotspotButton 0) it works on MainForm.ProHotspot1[ProBase.CurHotspot],
    /// for a button (1) on MainForm.ProButton1[ProBase.CurButton]. The Flash file cannot be played
    /// here, so only its file is shown.
    /// </summary>
    public partial class frmFlash : Form
    {
        /// <summary>
        /// 链接的Flash文件
        /// </summary>
        private string fileFlash = "";

        public frmFlash()
        {
            this.InitializeComponent();
        }

        private void frmFlash_Load(object sender, EventArgs e)
        {
            int width;
            int height;
            Color color;
            if (ProBase.CurHotspotButton == 0)
            {
                fileFlash = MainForm.ProHotspot[ProBase.CurHotspot].设置Flash文件;
                width = MainForm.ProHotspot1[ProBase.CurHotspot].Backwidth;
                height = MainForm.ProHotspot1[ProBase.CurHotspot].BackHeight;
                color = MainForm.ProHotspot1[ProBase.CurHotspot].BackColor;
            }
            else
            {
                fileFlash = MainForm.ProButton[ProBase.CurButton].设置Flash文件;
                width = MainForm.ProButton1[ProBase.CurButton].Backwidth;
                height = MainForm.ProButton1[ProBase.CurButton].BackHeight;
                color = MainForm.ProButton1[ProBase.CurButton].BackColor;
            }
            txtFile.Text = fileFlash;

            // Type 0: the file has just been chosen, so the window starts at a 320×240 stage
            // plus the 25-pixel title bar. Type 1 keeps what was set before.
            if (ProBase.frmLinkFlashType == 0 || width == 0)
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

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (ProBase.CurHotspotButton == 0)
            {
                MainForm.ProHotspot1[ProBase.CurHotspot].Backwidth = (int)numWidth.Value;
                MainForm.ProHotspot1[ProBase.CurHotspot].BackHeight = (int)numHeight.Value;
                MainForm.ProHotspot1[ProBase.CurHotspot].BackColor = pnlColor.BackColor;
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
