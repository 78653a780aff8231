/*
 * Handles a mouse press on the front face of the panorama editing surface. It records the press
 * point, and when a placement tool is armed it builds a new hotspot, label, video wall or wall
 * picture at that point. Each placement creates a PictureBox in MainForm.PPanel[4], hooks it to
 * this document's mouse and key handlers, and stores a matching property object under the current
 * id counter. It then derives placement coordinates from the click and the panel size, disarms the
 * tool and advances the counter. The toolbox sets ProBase.intCursor before the press, and the name
 * prefix of the clicked control decides what the property window shows.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using System.Media;
namespace DockSample
{
    public partial class DummyDoc : DockContent
    {
        /// <summary>
        /// e.X and e.Y are relative to the sender, and each placement branch uses them unchanged as
        /// the new control's Location inside PPanel[4] and as the stored X轴/Y轴.
        /// </summary>
        public void MouseDownFront(object sender, MouseEventArgs e)
        {
            this.Activate();
            // The press point is stored in the fields p and p1 before any branch, so they hold
            // this press even when no tool is armed.
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;
            Control ctrl = sender as Control;
            // The sender becomes the selected control; a placement branch below replaces it with
            // the control it creates.
            m_seletedCtrl = ctrl;
            // intCursor selects the armed tool. Any value other than 7, 8, 13 or 14 skips
            // placement, and only the selection and property-window steps run.
            if (ProBase.intCursor == 7)     //添加热点
            {
                //新建热点
                MainForm.PHotspot[MainForm.HotID] = new PictureBox();
                // The hotspot box is 24x24 with its image stretched to fit, while its property
                // record below stores 16x16.
                MainForm.PHotspot[MainForm.HotID].Location = new Point(e.X, e.Y);
                MainForm.PHotspot[MainForm.HotID].Size = new Size(24,24);
                MainForm.PHotspot[MainForm.HotID].BackColor = System.Drawing.Color.Transparent;
                MainForm.PHotspot[MainForm.HotID].Name = "PHotspot" + MainForm.HotID.ToString();
                MainForm.PHotspot[MainForm.HotID].Image = global::DockSample.Properties.Resources.hotspot4_21;
                MainForm.PHotspot[MainForm.HotID].SizeMode = PictureBoxSizeMode.StretchImage;
                // PPanel[4] is the surface every new item is added to; BringToFront then puts it
                // above the panel's existing children.
                MainForm.PPanel[4].Controls.Add(MainForm.PHotspot[MainForm.HotID]);
                m_seletedCtrl = MainForm.PHotspot[MainForm.HotID];
                MainForm.PHotspot[MainForm.HotID].BringToFront();
                // The id is also registered as a string in ProBase.HotspotImages, alongside the
                // MainForm arrays indexed by the same number.
                ProBase.HotspotImages.Add(MainForm.HotID.ToString());
                //  //图片控件鼠标按下事件
                MainForm.PHotspot[MainForm.HotID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                //  //图片控件鼠标移除事件
                MainForm.PHotspot[MainForm.HotID].MouseLeave += new EventHandler(this.MyMouseLeave);
                //  //图片控件鼠标移动事件
                MainForm.PHotspot[MainForm.HotID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                // Routing KeyDown to DummyDoc_KeyDown, and the mouse events to MyMouseDown,
                // MyMouseLeave and MyMouseMove, puts the new item under the same handlers as this
                // document's other items.
                MainForm.PHotspot[MainForm.HotID].KeyDown +=new KeyEventHandler(DummyDoc_KeyDown);
                MainForm.PHotspot[MainForm.HotID].BorderStyle = BorderStyle.FixedSingle;
                //在结构浏览器中添加树节点
                TreeNode tn = new TreeNode();
                tn.ImageIndex = 10;
                tn.SelectedImageIndex = 10;
                // The tree node's Name equals the control's Name, so both share the "PHotspot" +
                // id key.
                tn.Name = "PHotspot" + MainForm.HotID.ToString();
                tn.Text = "热点" + MainForm.HotID.ToString();
                MainForm.m_solutionExplorer.treeNode4.Nodes.Add(tn);
                MainForm.m_solutionExplorer.treeNode4.ExpandAll();
                //添加属性
                MainForm.ProHotspot[MainForm.HotID] = new ProHotspot();
                MainForm.ProHotspot1[MainForm.HotID] = new ProHotspot1();
                MainForm.ProHotspot[MainForm.HotID].名称 = "热点" + MainForm.HotID.ToString();
                MainForm.ProHotspot[MainForm.HotID].X轴 = e.X;
                MainForm.ProHotspot[MainForm.HotID].Y轴 = e.Y;
                MainForm.ProHotspot[MainForm.HotID].宽 = 16;
                MainForm.ProHotspot[MainForm.HotID].高 = 16;
                MainForm.ProHotspot[MainForm.HotID].所在全景图 = ProBase.CurPano;
                MainForm.ProHotspot1[MainForm.HotID].PanoIndex = ProBase.CurPanoIndex;
                MainForm.ProHotspot1[MainForm.HotID].PanoDirect = "Front";
                // a and b map the hotspot centre onto a range of -45 to +45 across the panel, with
                // zero at the panel centre. Example: width 800, e.X 592 and 宽 16 give a centre of
                // 600, above the half-width 400, so a = (600 - 400) * 45 / 400 = 22.5.
                double a = 0;
                double b = 0;
                // The centre is taken from 宽/2, the stored 16-pixel width, not from the 24-pixel
                // box.
                if (((double)e.X + MainForm.ProHotspot[MainForm.HotID].宽 / 2) < MainForm.PPanel[4].Width / 2)      //热点相对于虚拟世界原点的水平偏移量
                {
                    a = 0 - (MainForm.PPanel[4].Width / 2 - ((double)e.X + MainForm.ProHotspot[MainForm.HotID].宽 / 2)) * 45 / (MainForm.PPanel[4].Width / 2);
                }
                else if (((double)e.X + MainForm.ProHotspot[MainForm.HotID].宽 / 2) > MainForm.PPanel[4].Width / 2)
                {
                    a = (((double)e.X + MainForm.ProHotspot[MainForm.HotID].宽 / 2) - MainForm.PPanel[4].Width / 2) * 45 / (MainForm.PPanel[4].Width / 2);
                }
                else
                {
                    // Exactly at the centre the offset is 0, the value either formula would also
                    // give.
                    a = 0;
                }
                // The vertical offset follows the same rule with the height. Example: height 600,
                // e.Y 92 and 高 16 give a centre of 100, below 300, so b = -(300 - 100) * 45 / 300
                // = -30; presses near the top approach -45.
                if (((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2) < MainForm.PPanel[4].Height / 2)        //热点相对于虚拟世界原点的垂直偏移量
                {
                    b = 0 - (MainForm.PPanel[4].Height / 2 - ((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2)) * 45 / (MainForm.PPanel[4].Height / 2);
                }
                else if (((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2) > MainForm.PPanel[4].Height / 2)
                {
                    b = (((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2) - MainForm.PPanel[4].Height / 2) * 45 / (MainForm.PPanel[4].Height / 2);
                }
                else
                {
                    b = 0;
                }
                MainForm.ProHotspot1[MainForm.HotID].X = a;
                MainForm.ProHotspot1[MainForm.HotID].Y = b;
                //恢复鼠标指针
                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.bthot.BackColor = Color.Black;
                ProBase.intCursor = 0;
                ProBase.CurCtrl = "PHotspot" + MainForm.HotID.ToString();
                // CtrlProperty receives the new control after CurCtrl has been set to its name.
                CtrlProperty(MainForm.PHotspot[MainForm.HotID]);
                // HotID is advanced only after every array slot, name and tree node has used it,
                // so they all share one number and the next hotspot gets a fresh one.
                MainForm.HotID = MainForm.HotID + 1;
            }
            else if (ProBase.intCursor == 8)  //添加标签
            {
                //新建标签图片框
                MainForm.Ulabel[MainForm.LabID] = new PictureBox();
                MainForm.Ulabel[MainForm.LabID].Location = new Point(e.X, e.Y);
                MainForm.Ulabel[MainForm.LabID].Image = global::DockSample.Properties.Resources._37;
                MainForm.Ulabel[MainForm.LabID].Size = new Size(28, 28);
                MainForm.Ulabel[MainForm.LabID].BackColor = Color.Transparent;
                MainForm.Ulabel[MainForm.LabID].Name = "Ulabel" + MainForm.LabID.ToString();
                MainForm.Ulabel[MainForm.LabID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
                ProBase.Ulabels.Add(MainForm.LabID.ToString());
                MainForm.PPanel[4].Controls.Add(MainForm.Ulabel[MainForm.LabID]);
                m_seletedCtrl = MainForm.Ulabel[MainForm.LabID];
                //图片控件鼠标按下事件
                MainForm.Ulabel[MainForm.LabID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                //图片控件鼠标移除事件
                MainForm.Ulabel[MainForm.LabID].MouseLeave += new EventHandler(this.MyMouseLeave);
                //图片控件鼠标移动事件
                MainForm.Ulabel[MainForm.LabID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                MainForm.Ulabel[MainForm.LabID].BorderStyle = BorderStyle.FixedSingle;
                MainForm.Ulabel[MainForm.LabID].BringToFront();
                //在结构浏览器中添加树节点
                TreeNode tn = new TreeNode();
                tn.ImageIndex = 16;
                tn.SelectedImageIndex = 16;
                tn.Name = "Ulabel" + MainForm.LabID.ToString();
                tn.Text = "标签" + MainForm.LabID.ToString();
                MainForm.m_solutionExplorer.treeNode6.Nodes.Add(tn);
                MainForm.m_solutionExplorer.treeNode6.ExpandAll();
                //添加标签属性
                MainForm.ProLabel[MainForm.LabID] = new ProLabel();
                MainForm.ProLabel[MainForm.LabID].名称 = "标签" + MainForm.LabID.ToString();
                MainForm.ProLabel[MainForm.LabID].X轴 = e.X;
                MainForm.ProLabel[MainForm.LabID].Y轴 = e.Y;
                // Unlike the other kinds, the label's panorama text carries a "Front - " prefix,
                // and its panorama index goes to 全景图顺序.
                MainForm.ProLabel[MainForm.LabID].所在全景图 ="Front - " + ProBase.CurPano;
                MainForm.ProLabel[MainForm.LabID].PanoDirect = "Front";
                MainForm.ProLabel[MainForm.LabID].全景图顺序 = ProBase.CurPanoIndex;
                // Horizontally a label is stored as a fraction of dummyDoc1.panel2's width,
                // measured at its centre, since 14 is half the 28-pixel box. Example: e.X 386 on a
                // panel 800 wide gives (386 + 14) / 800 = 0.5. The double cast keeps the division
                // fractional.
                double a = ((double)e.X + 14) / MainForm.dummyDoc1.panel2.Width;
                double b = 0;
                // Vertically the label uses the hotspot's ±45 mapping, with the centre at e.Y +
                // 14.
                if (((double)e.Y + 14) < MainForm.PPanel[4].Height / 2)        //标签相对于虚拟世界原点的垂直偏移量
                {
                    b = 0 - (MainForm.PPanel[4].Height / 2 - ((double)e.Y + 14)) * 45 / (MainForm.PPanel[4].Height / 2);
                }
                else if (((double)e.Y + 14) > MainForm.PPanel[4].Height / 2)
                {
                    b = ((double)e.Y + 14 - MainForm.PPanel[4].Height / 2) * 45 / (MainForm.PPanel[4].Height / 2);
                }
                else
                {
                    b = 0;
                }
                MainForm.ProLabel[MainForm.LabID].X = a;
                MainForm.ProLabel[MainForm.LabID].Y = b;
                //恢复鼠标指针
                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btLabel.BackColor = Color.Black;
                // Clearing intCursor and bumping LabID last follow the same one-shot and
                // shared-number rules as the hotspot branch.
                ProBase.intCursor = 0;
                ProBase.CurCtrl = "Ulabel" + MainForm.LabID.ToString();
                CtrlProperty(MainForm.Ulabel[MainForm.LabID]);
                MainForm.LabID = MainForm.LabID + 1;
            }
            else if (ProBase.intCursor == 13)
            {
                //新建视频墙
                MainForm.ShiPingQiang[MainForm.QiangID] = new PictureBox();
                MainForm.ShiPingQiang[MainForm.QiangID].Location = new Point(e.X, e.Y);
                // CenterImage (set below) leaves the picture unscaled inside this 124-pixel box,
                // unlike the stretched hotspot icon.
                MainForm.ShiPingQiang[MainForm.QiangID].Size = new Size(124, 124);
                MainForm.ShiPingQiang[MainForm.QiangID].BackColor = System.Drawing.Color.Transparent;
                MainForm.ShiPingQiang[MainForm.QiangID].Name = "ShiPingQiang" + MainForm.QiangID.ToString();
                MainForm.ShiPingQiang[MainForm.QiangID].Image = global::DockSample.Properties.Resources._360;
                MainForm.ShiPingQiang[MainForm.QiangID].SizeMode = PictureBoxSizeMode.CenterImage;
                MainForm.ShiPingQiang[MainForm.QiangID].BorderStyle = BorderStyle.FixedSingle;
                MainForm.PPanel[4].Controls.Add(MainForm.ShiPingQiang[MainForm.QiangID]);
                m_seletedCtrl = MainForm.ShiPingQiang[MainForm.QiangID];
                MainForm.ShiPingQiang[MainForm.QiangID].BringToFront();
                ProBase.ShiPingQiangImages.Add(MainForm.QiangID.ToString());
                //  //图片控件鼠标按下事件
                MainForm.ShiPingQiang[MainForm.QiangID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                //  //图片控件鼠标移除事件
                MainForm.ShiPingQiang[MainForm.QiangID].MouseLeave += new EventHandler(this.MyMouseLeave);
                //  //图片控件鼠标移动事件
                MainForm.ShiPingQiang[MainForm.QiangID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                MainForm.ShiPingQiang[MainForm.QiangID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
                //添加属性
                MainForm.ProShiPingQiang[MainForm.QiangID] = new ProShiPingQiang();
                MainForm.ProShiPingQiang[MainForm.QiangID].名称 = "视频墙" + MainForm.QiangID.ToString();
                MainForm.ProShiPingQiang[MainForm.QiangID].X轴 = e.X;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y轴 = e.Y;
                MainForm.ProShiPingQiang[MainForm.QiangID].宽 = 124;
                MainForm.ProShiPingQiang[MainForm.QiangID].高 = 124;
                MainForm.ProShiPingQiang[MainForm.QiangID].所在全景图 = ProBase.CurPano;
                MainForm.ProShiPingQiang[MainForm.QiangID].所属全景图 = ProBase.CurPanoIndex;
                MainForm.ProShiPingQiang[MainForm.QiangID].全景图方向 = "Front";
                // X and Y hold the 124-pixel size as fractions of the panel, and the 124d literal
                // forces floating division. Example: on an 800x600 panel X = 0.155 and Y is about
                // 0.2067.
                MainForm.ProShiPingQiang[MainForm.QiangID].X = 124d / MainForm.PPanel[4].Width;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y = 124d / MainForm.PPanel[4].Height;
                // X1 and Y1 hold the top-left click point as fractions of the panel, so X轴 200 on
                // a width of 800 gives X1 = 0.25.
                MainForm.ProShiPingQiang[MainForm.QiangID].X1 = (double)MainForm.ProShiPingQiang[MainForm.QiangID].X轴 / MainForm.PPanel[4].Width;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y1 = (double)MainForm.ProShiPingQiang[MainForm.QiangID].Y轴 / MainForm.PPanel[4].Height;
                //恢复鼠标指针
                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btShiPingQiang.BackColor = Color.Black;
                ProBase.intCursor = 0;
                ProBase.CurCtrl = "ShiPingQiang" + MainForm.QiangID.ToString();
                CtrlProperty(MainForm.ShiPingQiang[MainForm.QiangID]);
                MainForm.QiangID = MainForm.QiangID + 1;
            }
            else if (ProBase.intCursor == 14)
            {
                //新建墙壁画
                MainForm.PicWall[MainForm.PicWallID] = new PictureBox();
                MainForm.PicWall[MainForm.PicWallID].Location = new Point(e.X, e.Y);
                MainForm.PicWall[MainForm.PicWallID].Size = new Size(124, 124);
                MainForm.PicWall[MainForm.PicWallID].BackColor = System.Drawing.Color.Transparent;
                MainForm.PicWall[MainForm.PicWallID].Name = "PicWall" + MainForm.PicWallID.ToString();
                MainForm.PicWall[MainForm.PicWallID].Image = global::DockSample.Properties.Resources.mlh750120a_0912186;
                MainForm.PicWall[MainForm.PicWallID].SizeMode = PictureBoxSizeMode.CenterImage;
                MainForm.PicWall[MainForm.PicWallID].BorderStyle = BorderStyle.FixedSingle;
                MainForm.PPanel[4].Controls.Add(MainForm.PicWall[MainForm.PicWallID]);
                m_seletedCtrl = MainForm.PicWall[MainForm.PicWallID];
                MainForm.PicWall[MainForm.PicWallID].BringToFront();
                ProBase.PicWallImages.Add(MainForm.PicWallID.ToString());
                //  //图片控件鼠标按下事件
                MainForm.PicWall[MainForm.PicWallID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                //  //图片控件鼠标移除事件
                MainForm.PicWall[MainForm.PicWallID].MouseLeave += new EventHandler(this.MyMouseLeave);
                //  //图片控件鼠标移动事件
                MainForm.PicWall[MainForm.PicWallID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                MainForm.PicWall[MainForm.PicWallID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
                //添加属性
                MainForm.ProPicWall[MainForm.PicWallID] = new ProPicWall();
                MainForm.ProPicWall[MainForm.PicWallID].名称 = "墙壁画" + MainForm.PicWallID.ToString();
                MainForm.ProPicWall[MainForm.PicWallID].X轴 = e.X;
                MainForm.ProPicWall[MainForm.PicWallID].Y轴 = e.Y;
                MainForm.ProPicWall[MainForm.PicWallID].宽 = 124;
                MainForm.ProPicWall[MainForm.PicWallID].高 = 124;
                MainForm.ProPicWall[MainForm.PicWallID].所在全景图 = ProBase.CurPano;
                MainForm.ProPicWall[MainForm.PicWallID].所属全景图 = ProBase.CurPanoIndex;
                MainForm.ProPicWall[MainForm.PicWallID].全景图方向 = "Front";
                // Size and position are stored as panel fractions exactly as for the video wall.
                MainForm.ProPicWall[MainForm.PicWallID].X = 124d / MainForm.PPanel[4].Width;
                MainForm.ProPicWall[MainForm.PicWallID].Y = 124d / MainForm.PPanel[4].Height;
                MainForm.ProPicWall[MainForm.PicWallID].X1 = (double)MainForm.ProPicWall[MainForm.PicWallID].X轴 / MainForm.PPanel[4].Width;
                MainForm.ProPicWall[MainForm.PicWallID].Y1 = (double)MainForm.ProPicWall[MainForm.PicWallID].Y轴 / MainForm.PPanel[4].Height;
                //恢复鼠标指针
                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btPicWall.BackColor = Color.Black;
                ProBase.intCursor = 0;
                ProBase.CurCtrl = "PicWall" + MainForm.PicWallID.ToString();
                CtrlProperty(MainForm.PicWall[MainForm.PicWallID]);
                // PicWallID advances last, as HotID does, so the next wall picture gets a new slot
                // and name.
                MainForm.PicWallID = MainForm.PicWallID + 1;
            }
            // This block uses ctrl, which is still the original sender and not a control just
            // created. It shows the property object that matches the clicked item's name prefix,
            // and IndexOf == 0 means the name starts with that prefix. Names with none of the
            // three prefixes change nothing here. If sender is not a Control, ctrl is null and
            // this Name access throws.
            if (ctrl.Name.IndexOf("PHotspot") == 0)
            {
                // The id is the name with the prefix removed, so "PHotspot3" gives 3, which
                // indexes ProHotspot. A non-numeric remainder makes int.Parse throw.
                int i = int.Parse(ctrl.Name.Replace("PHotspot", ""));
                ProBase.CurCtrl = ctrl.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[i]);
            }
            else if (ctrl.Name.IndexOf("Ulabel") == 0)
            {
                int i = int.Parse(ctrl.Name.Replace("Ulabel", ""));
                ProBase.CurCtrl = ctrl.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[i]);
            }
            else if (ctrl.Name.IndexOf("ShiPingQiang") == 0)
            {
                int i = int.Parse(ctrl.Name.Replace("ShiPingQiang", ""));
                ProBase.CurCtrl = ctrl.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[i]);
            }
        }
    }
}
