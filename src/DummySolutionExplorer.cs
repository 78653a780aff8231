using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// 项目树：全景图、地图、热点、视角、标签。右键菜单添加球形或立方体全景图、编辑立方体全景图；
    /// 点击全景图在“设计热点”中打开，点击地图转到“设计地图视角”，点击热点、视角、标签在属性栏显示其属性。
    /// 球形与立方体全景图不能混用：加了球形就不再提供立方体，加了立方体 frmCube 就隐藏 MenuAdd。
    /// </summary>
    public partial class DummySolutionExplorer : ToolWindow
    {
        /// <summary>
        /// 下一个全景图的序号。它是 PanoImages 记录（球形 "路径|NextPanoIndex"，立方体
        /// "NextPanoIndex"）、ProPanoImage[NextPanoIndex]、ProCube[NextPanoIndex] 和节点名称共用的序号，
        /// 只在添加成功后加一。
        /// </summary>
        public int NextPanoIndex { get; set; }

        /// <summary>
        /// 立方体的每个面在“设计热点”中显示的边长（像素）。四个面一行共 640 宽，与球形“自动”缩到的 643 宽相当；
        /// 面的大小固定，放在面上的控件的位置才不会因重新打开而变。
        /// </summary>
        private const int FaceSize = 160;

        public DummySolutionExplorer()
        {
            InitializeComponent();
            // 节点图标用空白占位图：10 热点、13 地图、14 视角、15 全景图、16 标签
            for (int i = 0; i < 17; i++)
            {
                this.imageList1.Images.Add(new Bitmap(16, 16));
            }
        }

        #region 添加、编辑全景图
        private void MenuAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                AddPano(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// 添加球形全景图：PanoImages 记 "路径|NextPanoIndex"，节点名称与之相同，节点文字是文件名。
        /// </summary>
        public void AddPano(string FileName)
        {
            string name = Path.GetFileName(FileName);
            ProBase.PanoImages.Add(FileName + "|" + NextPanoIndex.ToString());
            MainForm.ProPanoImage[NextPanoIndex] = new ProPanoImage();
            MainForm.ProPanoImage[NextPanoIndex].名称 = name;
            MainForm.ProPanoImage[NextPanoIndex].图片 = FileName;
            MainForm.ProPanoImage[NextPanoIndex].顺序 = NextPanoIndex;

            TreeNode node = new TreeNode();
            node.Text = name;
            node.Name = FileName + "|" + NextPanoIndex.ToString();
            node.ImageIndex = 15;
            node.SelectedImageIndex = 15;
            treeNode1.Nodes.Add(node);
            treeNode1.ExpandAll();

            NextPanoIndex++;
            ProBase.CurPanoType = 0;
            // 已有球形全景图，不能再加立方体
            this.MenuAddCube.Visible = false;
        }

        private void MenuAddCube_Click(object sender, EventArgs e)
        {
            // frmCube 自己添加 ProCube、PanoImages 和节点，并隐藏 MenuAdd
            ProBase.frmCubeStatus = 0;
            frmCube myfrmCube = new frmCube();
            myfrmCube.ShowDialog();
        }

        private void MenuEditCube_Click(object sender, EventArgs e)
        {
            TreeNode node = CubeNode(this.treeView1.SelectedNode);
            if (node != null)
            {
                ProBase.CurPanoIndex = int.Parse(node.Name);
                ProBase.frmCubeStatus = 1;
                frmCube myfrmCube = new frmCube();
                myfrmCube.ShowDialog();
                // CurPanoIndex 已指向这个全景图，打开它，“设计热点”里显示的面与 CurPanoIndex 才一致
                OpenPano(node);
            }
        }

        /// <summary>
        /// 立方体全景图的节点：名称是纯序号；点在某个面上时取它的上级。不是立方体则返回 null。
        /// </summary>
        private TreeNode CubeNode(TreeNode node)
        {
            if (node != null && node.Parent != null && node.Parent.Parent == treeNode1)
            {
                node = node.Parent;
            }
            if (node != null && node.Parent == treeNode1 && node.Name.IndexOf("|") < 0)
            {
                return node;
            }
            return null;
        }

        private void contextMenu_Popup(object sender, EventArgs e)
        {
            this.MenuEditCube.Visible = CubeNode(this.treeView1.SelectedNode) != null;
        }
        #endregion

        #region 点击节点
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // 右键先选中鼠标下的节点，右键菜单按它决定能否编辑
            if (e.Button == MouseButtons.Right)
            {
                this.treeView1.SelectedNode = this.treeView1.GetNodeAt(e.X, e.Y);
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SelectNode(e.Node);
            }
        }

        /// <summary>
        /// 全景图（或立方体的一个面）在“设计热点”中打开；地图转到“设计地图视角”；热点、视角、标签的节点名称
        /// 与控件名称相同，在属性栏显示其属性。根节点不做什么。
        /// </summary>
        public void SelectNode(TreeNode node)
        {
            if (node.Parent == null)
            {
                return;
            }
            if (node.Parent == treeNode1)
            {
                OpenPano(node);
            }
            else if (node.Parent.Parent == treeNode1)
            {
                OpenPano(node.Parent);
            }
            else if (node.Parent == treeNode3)
            {
                MainForm.dummyDoc2.Activate();
                ProBase.CurCtrl = "PicMap";
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
            }
            else if (node.Parent == treeNode4)
            {
                int i = int.Parse(node.Name.Replace("PHotspot", ""));
                ProBase.CurCtrl = node.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[i]);
            }
            else if (node.Parent == treeNode5)
            {
                int i = int.Parse(node.Name.Replace("PDirect", ""));
                ProBase.CurCtrl = node.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProDirect[i]);
            }
            else if (node.Parent == treeNode6)
            {
                int i = int.Parse(node.Name.Replace("Ulabel", ""));
                ProBase.CurCtrl = node.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[i]);
            }
        }
        #endregion

        #region 打开全景图设计热点
        /// <summary>
        /// 在 dummyDoc1 中打开一个全景图。序号取节点名称最后一个 "|" 之后的部分：球形 "路径|3" 得 3，
        /// 立方体 "3" 没有 "|" 也得 3。球形按 ProPano.显示比例 作 panel2 的背景；立方体由 ProCube 的
        /// 六个面组成 PPanel[0..5]。只显示属于这个全景图的热点、标签、视频墙、图片墙。
        /// </summary>
        public void OpenPano(TreeNode node)
        {
            Panel panel2 = MainForm.dummyDoc1.panel2;
            int bar = node.Name.LastIndexOf("|");
            ProBase.CurPanoIndex = int.Parse(node.Name.Remove(0, bar + 1));
            ProBase.CurPano = node.Text;

            if (bar >= 0)
            {
                string FileName = node.Name.Substring(0, bar);
                MainForm.ProPano.图片名称 = FileName;
                for (int i = 0; i < 6; i++)
                {
                    if (MainForm.PPanel[i] != null)
                    {
                        MainForm.PPanel[i].Visible = false;
                    }
                }
                // 与属性栏改“显示比例”时相同：自动时宽于 643 的缩到 643 宽
                Image img = Image.FromFile(FileName);
                Image show = img;
                if (MainForm.ProPano.显示比例 == "25%")
                {
                    show = CommonFunction.SmallPicWidth(FileName, img.Width / 4);
                }
                else if (MainForm.ProPano.显示比例 == "50%")
                {
                    show = CommonFunction.SmallPicWidth(FileName, img.Width / 2);
                }
                else if (MainForm.ProPano.显示比例 == "75%")
                {
                    show = CommonFunction.SmallPicWidth(FileName, img.Width * 3 / 4);
                }
                else if (MainForm.ProPano.显示比例 != "100%" && img.Width > 643)
                {
                    show = CommonFunction.SmallPicWidth(FileName, 643);
                }
                panel2.BackgroundImage = show;
                panel2.Size = new Size(show.Width, show.Height);
            }
            else
            {
                MainForm.ProPano.图片名称 = "";
                ShowCube(MainForm.ProCube[ProBase.CurPanoIndex]);
            }

            ShowPanoCtrls(bar >= 0);

            MainForm.ProPano.宽 = panel2.Width;
            MainForm.ProPano.高 = panel2.Height;
            MainForm.ProPano.名称 = "设计热点";
            ProBase.CurCtrl = "设计热点";
            MainForm.dummyDoc1.Activate();
            MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPano);
        }

        /// <summary>
        /// 立方体展开成十字：上面一行是 UP，中间一行 Left、Front、Right、Back，下面一行 Bootom。
        /// PPanel 只建一次，MouseDown 也只挂一次；以后每次打开只换六个面的图片。
        /// </summary>
        private void ShowCube(ProCube cube)
        {
            Panel panel2 = MainForm.dummyDoc1.panel2;
            if (MainForm.PPanel[0] == null)
            {
                // 0 Left、1 Right、2 UP、3 Bootom、4 Front、5 Back，名称与 PanoDirect 一致
                string[] names = { "Left", "Right", "UP", "Bootom", "Front", "Back" };
                Point[] places = { new Point(0, FaceSize), new Point(FaceSize * 2, FaceSize), new Point(FaceSize, 0),
                                   new Point(FaceSize, FaceSize * 2), new Point(FaceSize, FaceSize), new Point(FaceSize * 3, FaceSize) };
                for (int i = 0; i < 6; i++)
                {
                    MainForm.PPanel[i] = new Panel();
                    MainForm.PPanel[i].Name = names[i];
                    MainForm.PPanel[i].Location = places[i];
                    MainForm.PPanel[i].Size = new Size(FaceSize, FaceSize);
                    MainForm.PPanel[i].BackgroundImageLayout = ImageLayout.Stretch;
                    MainForm.PPanel[i].MouseHover += new EventHandler(MainForm.dummyDoc1.DummyDoc_MouseHover);
                    panel2.Controls.Add(MainForm.PPanel[i]);
                }
                MainForm.PPanel[0].MouseDown += new MouseEventHandler(MainForm.dummyDoc1.MouseDownLeft);
                MainForm.PPanel[1].MouseDown += new MouseEventHandler(MainForm.dummyDoc1.MouseDownRight);
                MainForm.PPanel[4].MouseDown += new MouseEventHandler(MainForm.dummyDoc1.MouseDownFront);
                MainForm.PPanel[5].MouseDown += new MouseEventHandler(MainForm.dummyDoc1.MouseDownBack);
            }
            string[] faces = { cube.Left, cube.Right, cube.UP, cube.Bottom, cube.Front, cube.Back };
            for (int i = 0; i < 6; i++)
            {
                // 编辑时可以留空，空的或读不出的面不显示图片
                try
                {
                    MainForm.PPanel[i].BackgroundImage = CommonFunction.SmallPicWidth(faces[i], FaceSize);
                }
                catch
                {
                    MainForm.PPanel[i].BackgroundImage = null;
                }
                MainForm.PPanel[i].Visible = true;
            }
            panel2.BackgroundImage = null;
            panel2.Size = new Size(FaceSize * 4, FaceSize * 3);
        }

        /// <summary>
        /// 显示属于当前全景图（CurPanoIndex）的热点、标签、视频墙、图片墙，隐藏其余的。球形时热点和标签
        /// 按记下的比例（中心点占图片宽高的比例）重新定位，与属性栏改“显示比例”时相同。
        /// </summary>
        private void ShowPanoCtrls(bool sphere)
        {
            Panel panel2 = MainForm.dummyDoc1.panel2;
            for (int i = 0; i < ProBase.HotspotImages.Count; i++)
            {
                int n = int.Parse(ProBase.HotspotImages[i]);
                if (MainForm.ProHotspot1[n].PanoIndex == ProBase.CurPanoIndex)
                {
                    if (sphere)
                    {
                        MainForm.PHotspot[n].Left = Convert.ToInt32(MainForm.ProHotspot1[n].X * panel2.Width) - MainForm.ProHotspot[n].宽 / 2;
                        MainForm.PHotspot[n].Top = Convert.ToInt32(MainForm.ProHotspot1[n].Y * panel2.Height) - MainForm.ProHotspot[n].高 / 2;
                    }
                    MainForm.PHotspot[n].Visible = true;
                }
                else
                {
                    MainForm.PHotspot[n].Visible = false;
                }
            }
            for (int i = 0; i < ProBase.Ulabels.Count; i++)
            {
                int n = int.Parse(ProBase.Ulabels[i]);
                if (MainForm.ProLabel[n].全景图顺序 == ProBase.CurPanoIndex)
                {
                    if (sphere)
                    {
                        MainForm.Ulabel[n].Left = Convert.ToInt32(MainForm.ProLabel[n].X * panel2.Width) - 14;
                        MainForm.Ulabel[n].Top = Convert.ToInt32(MainForm.ProLabel[n].Y * panel2.Height) - 14;
                    }
                    MainForm.Ulabel[n].Visible = true;
                }
                else
                {
                    MainForm.Ulabel[n].Visible = false;
                }
            }
            for (int i = 0; i < ProBase.ShiPingQiangImages.Count; i++)
            {
                int n = int.Parse(ProBase.ShiPingQiangImages[i]);
                MainForm.ShiPingQiang[n].Visible = MainForm.ProShiPingQiang[n].所属全景图 == ProBase.CurPanoIndex;
            }
            for (int i = 0; i < ProBase.PicWallImages.Count; i++)
            {
                int n = int.Parse(ProBase.PicWallImages[i]);
                MainForm.PicWall[n].Visible = MainForm.ProPicWall[n].所属全景图 == ProBase.CurPanoIndex;
            }
        }
        #endregion
    }
}
