/*
 * Lets the user pick one spherical panorama entry and a new image file, then swaps the file in
 * while the entry keeps its index. Load fills cbbPano and cmdFile fills txtFile. cmdOK checks both
 * and then calls the static UpdatePano, which rewrites the shared lists in ProBase and MainForm
 * and the solution explorer tree. UpdatePano reads nothing from the form, so it can be called
 * without opening this dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// 更新全景图：给已有的球形全景图换一张图片，序号不变。立方体全景图在项目树中用 frmCube 编辑。
    /// </summary>
    public partial class frmUpdatePano : Form
    {
        public frmUpdatePano()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 只列出球形全景图：它们的 PanoImages 记录是 "路径|序号"，立方体的只有序号。
        /// </summary>
        private void frmUpdatePano_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < ProBase.PanoImages.Count; i++)
            {
                if (ProBase.PanoImages[i].IndexOf("|") >= 0)
                {
                    this.cbbPano.Items.Add(ProBase.PanoImages[i]);
                }
            }
        }

        private void cmdFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";

            // Cancelling the file dialog leaves txtFile as it was, so an earlier pick survives.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtFile.Text = openFileDialog1.FileName;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (this.cbbPano.SelectedItem == null)
            {
                MessageBox.Show("请选择全景图！");
                return;
            }
            if (this.txtFile.Text == "")
            {
                MessageBox.Show("请添加图片！");
                return;
            }
            // SelectedItem is the full "path|index" entry as listed in Load, which is the form
            // UpdatePano expects for OldImage.
            UpdatePano(this.cbbPano.SelectedItem.ToString(), this.txtFile.Text);
            this.Close();
        }

        /// <summary>
        /// 把 PanoImages 中的 OldImage（"旧路径|p"）换成 "新路径|p"，ProPanoImage[p] 和树节点跟着换。热点、
        /// 按钮、视角选的全景图存的是整条记录，等于旧记录的也换成新的，链接才不断。
        /// </summary>
        public static void UpdatePano(string OldImage, string FileName)
        {
            // The index is the text after the last bar. For example, "C:\pics\hall.jpg|3" gives
            // index 3 and NewImage "C:\pics\lobby.jpg|3". If that text is not a number, int.Parse
            // throws before any list is changed.
            int bar = OldImage.LastIndexOf("|");
            int index = int.Parse(OldImage.Remove(0, bar + 1));
            string NewImage = FileName + "|" + index.ToString();
            string name = Path.GetFileName(FileName);

            // OldImage must still be in PanoImages: otherwise IndexOf gives -1 and the indexer
            // throws before ProPanoImage is touched.
            ProBase.PanoImages[ProBase.PanoImages.IndexOf(OldImage)] = NewImage;
            MainForm.ProPanoImage[index].名称 = name;
            MainForm.ProPanoImage[index].图片 = FileName;

            for (int i = 0; i < ProBase.HotspotImages.Count; i++)
            {
                // Each HotspotImages entry is an index stored as text, and it indexes both
                // ProHotspot and ProHotspot1, so those two arrays must line up.
                int n = int.Parse(ProBase.HotspotImages[i]);
                if (MainForm.ProHotspot[n].选择全景图 == OldImage)
                {
                    MainForm.ProHotspot[n].选择全景图 = NewImage;
                }
                if (MainForm.ProHotspot1[n].Image == OldImage)
                {
                    MainForm.ProHotspot1[n].Image = NewImage;
                }
            }
            for (int i = 0; i < ProBase.BButton.Count; i++)
            {
                int n = int.Parse(ProBase.BButton[i]);
                if (MainForm.ProButton[n].选择全景图 == OldImage)
                {
                    MainForm.ProButton[n].选择全景图 = NewImage;
                }
            }
            for (int i = 0; i < ProBase.RDirectImages.Count; i++)
            {
                int n = int.Parse(ProBase.RDirectImages[i]);
                if (MainForm.ProDirect[n].选择全景图 == OldImage)
                {
                    MainForm.ProDirect[n].选择全景图 = NewImage;
                }
            }

            // Find matches node keys (Name), which hold the full entry; with false it looks only
            // at treeNode1's direct children.
            TreeNode[] nodes = MainForm.m_solutionExplorer.treeNode1.Nodes.Find(OldImage, false);
            if (nodes.Length > 0)
            {
                nodes[0].Name = NewImage;
                nodes[0].Text = name;
                // 正在“设计热点”中打开的就是它：重新打开，显示新图片
                if (ProBase.CurPanoType == 0 && ProBase.CurPanoIndex == index && MainForm.ProPano.图片名称 == OldImage.Substring(0, bar))
                {
                    // ProPano.图片名称 holds the path without "|index", which is why the check above
                    // compares it with OldImage.Substring(0, bar). The node passed here already
                    // carries NewImage as its Name.
                    MainForm.m_solutionExplorer.OpenPano(nodes[0]);
                }
            }
        }
    }
}
