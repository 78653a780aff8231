using System;
using System.Drawing;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Sets the window in which a linked picture opens: its size and background colour. For a
    /// hotspot (ProBase.CurHotspotButton 0) it works on MainForm.ProHotspot1[ProBase.CurHotspot],
    /// for a button (1) on MainForm.ProButton1[ProBase.CurButton]. The export scales the picture to
    /// Backwidth × (BackHeight - 25), the 25 pixels being the window's title bar.
    /// </summary>
    public partial class frmLinkImage : Form
    {
        /// <summary>
        /// 链接的图片文件
        /// </summary>
        private string fileImage = "";

        public frmLinkImage()
        {
            this.InitializeComponent();
        }

        private void frmLinkImage_Load(object sender, EventArgs e)
        {
            int width;
            int height;
            Color color;
            if (ProBase.CurHotspotButton == 0)
            {
                fileImage = MainForm.ProHotspot[ProBase.CurHotspot].链接图片文件;
                width = MainForm.ProHotspot1[ProBase.CurHotspot].Backwidth;
                height = MainForm.ProHotspot1[ProBase.CurHotspot].BackHeight;
                color = MainForm.ProHotspot1[ProBase.CurHotspot].BackColor;
            }
            else
            {
                fileImage = MainForm.ProButton[ProBase.CurButton].选择图片文件;
                width = MainForm.ProButton1[ProBase.CurButton].Backwidth;
                height = MainForm.ProButton1[ProBase.CurButton].BackHeight;
                color = MainForm.ProButton1[ProBase.CurButton].BackColor;
            }
            // frmUrlLink hands a newly picked file over in CurHotspotImage.
            if (fileImage == null || fileImage == "")
            {
                fileImage = ProBase.CurHotspotImage;
            }
            txtFile.Text = fileImage;
            try
            {
                picImage.Image = Image.FromFile(fileImage);
            }
            catch
            {
                MessageBox.Show("图片格式有误！");
            }

            // Type 0: the file has just been chosen, so the window starts at the picture's own
            // size plus the title bar. Type 1 keeps what was set before.
            if ((ProBase.frmLinkImageType == 0 || width == 0) && picImage.Image != null)
            {
                width = picImage.Image.Width;
                height = picImage.Image.Height + 25;
            }
            if (color == Color.Empty)
            {
                color = Color.White;
            }
            numWidth.Value = width;
            numHeight.Value = height;
            pnlColor.BackColor = color;
            picImage.BackColor = color;
        }

        private void cmdColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pnlColor.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                pnlColor.BackColor = colorDialog1.Color;
                picImage.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// LinkType and Image are what frmUrlLink shows for a hotspot's picture link.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (ProBase.CurHotspotButton == 0)
            {
                MainForm.ProHotspot1[ProBase.CurHotspot].Backwidth = (int)numWidth.Value;
                MainForm.ProHotspot1[ProBase.CurHotspot].BackHeight = (int)numHeight.Value;
                MainForm.ProHotspot1[ProBase.CurHotspot].BackColor = pnlColor.BackColor;
                MainForm.ProHotspot1[ProBase.CurHotspot].LinkType = "链接图片";
                MainForm.ProHotspot1[ProBase.CurHotspot].Image = fileImage;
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
