/*
 * Places marker controls on a panorama panel when the mouse is pressed in this docking document,
 * choosing what to create from the toolbox mode held in ProBase.intCursor. Mode 7 makes a hotspot,
 * 8 a label, 13 a video wall and 14 a picture wall. Each branch creates a PictureBox in a MainForm
 * array slot indexed by a running ID, adds it to MainForm.PPanel[0] and wires the shared mouse and
 * key handlers. It also fills a property object at the same index, resets the mode to 0 and then
 * increments the ID. After any placement, the clicked control's property object is shown by
 * parsing the number at the end of its name. SetLittleRectangle separately computes eight 4x4
 * handle squares around a control.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using AxShockwaveFlashObjects;
using System.Management;

namespace DockSample
{
    public partial class DummyDoc : DockContent
    {
        private const int Band = 5;
        private const int MinWidth = 10;
        private const int MinHeight = 10;
        /// <summary>
        /// Eight 4x4 squares at the corners and edge midpoints of a control, all recomputed
        /// together by SetLittleRectangle.
        /// </summary>
        private Rectangle leftTopRectangle;
        private Rectangle leftMiddleRectangle;
        private Rectangle leftBottomRectangle;
        private Rectangle rightTopRectangle;
        private Rectangle rightMiddleRectangle;
        private Rectangle rightBottomRectangle;
        private Rectangle topMiddleRectangle;
        private Rectangle bottomMiddleRectangle;
        private EnumMousePointPosition m_MousePointPosition;
        private ToolTip toolTip;
        /// <summary>
        /// Both this point and p1 hold the press position set in MouseDownLeft, in the sender's own
        /// coordinates.
        /// </summary>
        private Point p;
        private Point p1;

        public MenuItem menuItemUndo1;
        public MenuItem menuItemRedo1;
        public MenuItem menuItemCut1;
        public MenuItem menuItem11;
        public MenuItem menuItemCopy1;
        public MenuItem menuItemPaste1;
        public MenuItem menuItemDelete1;
        private ContextMenu contextMenu;
        public Panel panel1;
        public Panel panel2;
        private PictureBox pictureBox1;


        /// <summary>
        /// Each square's top-left is offset by -2 so the 4x4 square is centred on the control's
        /// corner or edge midpoint. This form's Left and Top are added, plus 68 vertically.
        /// Example: ctrl at Left 100, Top 50, 40x20, form at 0,0 gives leftTop (98,116), topMiddle
        /// (118,116) and rightBottom (138,136). Halves use integer division, so a width of 41 still
        /// gives an offset of 20.
        /// </summary>
        public void SetLittleRectangle(Control ctrl)
        {
            leftTopRectangle = new Rectangle(ctrl.Left - 2 + Left, ctrl.Top - 2 + Top + 68, 4, 4);
            leftMiddleRectangle = new Rectangle(ctrl.Left - 2 + Left, ctrl.Top - 2 + ctrl.Height / 2 + Top + 68, 4, 4);
            leftBottomRectangle = new Rectangle(ctrl.Left - 2 + Left, ctrl.Top - 2 + ctrl.Height + Top + 68, 4, 4);
            rightTopRectangle = new Rectangle(ctrl.Left - 2 + Left + ctrl.Width, ctrl.Top - 2 + Top + 68, 4, 4);
            rightMiddleRectangle = new Rectangle(ctrl.Left - 2 + Left + ctrl.Width, ctrl.Top - 2 + ctrl.Height /
             2 + Top+68, 4, 4);
            rightBottomRectangle = new Rectangle(ctrl.Left - 2 + Left + ctrl.Width, ctrl.Top - 2 + ctrl.Height + Top + 68,
            4, 4);
            topMiddleRectangle = new Rectangle(ctrl.Left - 2 + Left + ctrl.Width / 2, ctrl.Top - 2 + Top + 68, 4, 4);
            bottomMiddleRectangle = new Rectangle(ctrl.Left - 2 + Left + ctrl.Width / 2, ctrl.Top - 2 + ctrl.Height + Top + 68, 4, 4);
        }

        public void MouseDownLeft(object sender, MouseEventArgs e)
        {
            // Activates this document first, so the placement and selection below happen in the
            // active window.
            this.Activate();
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;

            // The sender must be a Control, because ct.Name is read unconditionally at the end of
            // this method.
            Control ct = sender as Control;
            // The clicked control is the default selection; each placement branch overwrites it
            // with the control it creates.
            this.m_seletedCtrl = ct;

            // Hotspot mode. The new picture is placed at the press point, taken relative to the
            // sender, but it is added to PPanel[0].
            if (ProBase.intCursor == 7)
            {
                MainForm.PHotspot[MainForm.HotID] = new PictureBox();
                MainForm.PHotspot[MainForm.HotID].Location = new Point(e.X, e.Y);
                MainForm.PHotspot[MainForm.HotID].Size = new Size(24, 24);
                MainForm.PHotspot[MainForm.HotID].BackColor = Color.Transparent;
                MainForm.PHotspot[MainForm.HotID].Name = "PHotspot" + MainForm.HotID;
                MainForm.PHotspot[MainForm.HotID].Image = Properties.Resources.hotspot4_21;

                MainForm.PHotspot[MainForm.HotID].SizeMode = PictureBoxSizeMode.StretchImage;
                MainForm.PHotspot[MainForm.HotID].BorderStyle = BorderStyle.FixedSingle;
                MainForm.PPanel[0].Controls.Add(MainForm.PHotspot[MainForm.HotID]);
                this.m_seletedCtrl = MainForm.PHotspot[MainForm.HotID];
                MainForm.PHotspot[MainForm.HotID].BringToFront();
                // The ID is recorded as a string, so the list and the arrays share the same index.
                ProBase.HotspotImages.Add(MainForm.HotID.ToString());

                // These are the same handlers every placed marker gets, so a new hotspot can be
                // pressed, moved and keyed like the others.
                MainForm.PHotspot[MainForm.HotID].MouseDown += new MouseEventHandler(MyMouseDown);
                MainForm.PHotspot[MainForm.HotID].MouseLeave += new EventHandler(MyMouseLeave);
                MainForm.PHotspot[MainForm.HotID].MouseMove += new MouseEventHandler(MyMouseMove);
                MainForm.PHotspot[MainForm.HotID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
                // The tree node's Name equals the control's Name, which keeps the tree entry and
                // the control matched by that string.
                TreeNode node = new TreeNode();
                node.ImageIndex = 10;
                node.SelectedImageIndex = 10;
                node.Name = "PHotspot" + MainForm.HotID;
                node.Text = "热点" + MainForm.HotID;
                MainForm.m_solutionExplorer.treeNode4.Nodes.Add(node);
                MainForm.m_solutionExplorer.treeNode4.ExpandAll();

                // A hotspot owns two property objects at the same index: ProHotspot for the
                // editable fields and ProHotspot1 for the panorama index, direction and angles.
                MainForm.ProHotspot[MainForm.HotID] = new ProHotspot();
                MainForm.ProHotspot1[MainForm.HotID] = new ProHotspot1();
                MainForm.ProHotspot[MainForm.HotID].名称 = "热点" + MainForm.HotID;
                MainForm.ProHotspot[MainForm.HotID].X轴 = e.X;
                MainForm.ProHotspot[MainForm.HotID].Y轴 = e.Y;
                // The stored size is 16, not the 24x24 picture size, and the angle math below uses
                // half of it as the centre offset.
                MainForm.ProHotspot[MainForm.HotID].宽 = 16;
                MainForm.ProHotspot[MainForm.HotID].高 = 16;
                MainForm.ProHotspot[MainForm.HotID].所在全景图 = ProBase.CurPano;
                MainForm.ProHotspot1[MainForm.HotID].PanoIndex = ProBase.CurPanoIndex;
                MainForm.ProHotspot1[MainForm.HotID].PanoDirect = "Left";

                double X;
                // The centre x maps to a horizontal angle from 225 across PPanel[1]'s width over
                // 90 degrees. Example: e.X 92 and width 400 give (92+8)*90/400 = 22.5, so X is
                // 247.5.
                X = 225 + (((double)e.X + MainForm.ProHotspot[MainForm.HotID].宽 / 2) * 90) / (MainForm.PPanel[1].Width);
                double Y;
                // The centre y maps to -45 at the top, 0 at the middle and +45 at the bottom of
                // PPanel[0]. The half height is integer division, so a height of 401 uses 200.
                if (((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2) < (MainForm.PPanel[0].Height / 2))
                {
                    // Example: height 400 and e.Y 42 give a centre of 50, so Y = -(200-50)*45/200
                    // = -33.75.
                    Y = 0 - (MainForm.PPanel[0].Height / 2 - ((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2)) * 45 / (MainForm.PPanel[0].Height / 2);

                }
                else if (((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2) > (MainForm.PPanel[0].Height / 2))
                {
                    Y = (((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2 - MainForm.PPanel[0].Height / 2) * 45) / (MainForm.PPanel[0].Height / 2);
                }
                else
                {
                    // At exactly the middle both formulas would give 0 anyway, so this case only
                    // makes that value explicit.
                    Y = 0;
                }
                MainForm.ProHotspot1[MainForm.HotID].X = X;
                MainForm.ProHotspot1[MainForm.HotID].Y = Y;
                // The cursor is restored, the toolbox button is un-highlighted and the mode is set
                // to 0. The next press then selects instead of placing another hotspot.
                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.bthot.BackColor = Color.Black;
                ProBase.intCursor = 0;

                ProBase.CurCtrl = "PHotspot" + MainForm.HotID;
                CtrlProperty(MainForm.PHotspot[MainForm.HotID]);

                // The ID is incremented only after every array slot at the current index is
                // filled, so the next hotspot uses the following slot.
                MainForm.HotID++;
            }
            else if (ProBase.intCursor == 8)
            {
                // Label mode works like hotspot mode with a 28x28 picture and ProLabel as its only
                // property object.
                MainForm.Ulabel[MainForm.LabID] = new PictureBox();
                MainForm.Ulabel[MainForm.LabID].Location = new Point(e.X, e.Y);
                MainForm.Ulabel[MainForm.LabID].Image = Properties.Resources._37;

                MainForm.Ulabel[MainForm.LabID].Size = new Size(28, 28);
                MainForm.Ulabel[MainForm.LabID].BackColor = Color.Transparent;

                MainForm.Ulabel[MainForm.LabID].Name = "Ulabel" + MainForm.LabID;
                MainForm.Ulabel[MainForm.LabID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
                ProBase.Ulabels.Add(MainForm.LabID.ToString());
                
                MainForm.PPanel[0].Controls.Add(MainForm.Ulabel[MainForm.LabID]);
                this.m_seletedCtrl = MainForm.Ulabel[MainForm.LabID];
                MainForm.Ulabel[MainForm.LabID].MouseDown += new MouseEventHandler(MyMouseDown);
                MainForm.Ulabel[MainForm.LabID].MouseLeave += new EventHandler(MyMouseLeave);
                MainForm.Ulabel[MainForm.LabID].MouseMove += new MouseEventHandler(MyMouseMove);
                MainForm.Ulabel[MainForm.LabID].BorderStyle = BorderStyle.FixedSingle;
                MainForm.Ulabel[MainForm.LabID].BringToFront();

                TreeNode node = new TreeNode();
                node.ImageIndex = 16;
                node.SelectedImageIndex = 16;
                node.Name = "Ulabel" + MainForm.LabID;
                node.Text = "标签" + MainForm.LabID;
                MainForm.m_solutionExplorer.treeNode6.Nodes.Add(node);
                MainForm.m_solutionExplorer.treeNode6.ExpandAll();

                MainForm.ProLabel[MainForm.LabID] = new ProLabel();
                MainForm.ProLabel[MainForm.LabID].名称 = "标签" + MainForm.LabID;
                MainForm.ProLabel[MainForm.LabID].X轴 = e.X;
                MainForm.ProLabel[MainForm.LabID].Y轴 = e.Y;
                // The panorama name is stored with a "Left - " prefix here, while the other
                // branches store ProBase.CurPano unchanged.
                MainForm.ProLabel[MainForm.LabID].所在全景图 = "Left - " + ProBase.CurPano;
                MainForm.ProLabel[MainForm.LabID].PanoDirect = "Left";
                MainForm.ProLabel[MainForm.LabID].全景图顺序 = ProBase.CurPanoIndex;

                double X;
                // The constant 14 is half of the 28-pixel label, used as the centre offset.
                // Example: e.X 186 and width 400 give 200*90/400 = 45, so X is 270.
                X = 225 + (((double)e.X + 14) * 90) / (MainForm.PPanel[1].Width);
                double Y;
                if (((double)e.Y + 14) < (MainForm.PPanel[0].Height / 2))
                {
                    Y = 0 - (((MainForm.PPanel[0].Height / 2) - ((double)e.Y + 14)) * 45) / ((MainForm.PPanel[0].Height / 2));
                }
                else if (((double)e.Y + 14) > (MainForm.PPanel[0].Height / 2))
                {
                    Y = (((double)e.Y + 14 - (MainForm.PPanel[0].Height / 2)) * 45) / ((MainForm.PPanel[0].Height / 2));
                }
                else
                {
                    Y = 0;
                }
                MainForm.ProLabel[MainForm.LabID].X = X;
                MainForm.ProLabel[MainForm.LabID].Y = Y;
                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btLabel.BackColor = Color.Black;
                ProBase.intCursor = 0;
                ProBase.CurCtrl = "Ulabel" + MainForm.LabID;
                CtrlProperty(MainForm.Ulabel[MainForm.LabID]);
                MainForm.LabID++;
            }
            else if (ProBase.intCursor == 13)
            {
                // Video wall mode: a 124x124 centred image. Unlike the hotspot and label branches,
                // this branch adds no tree node.
                MainForm.ShiPingQiang[MainForm.QiangID] = new PictureBox();
                MainForm.ShiPingQiang[MainForm.QiangID].Location = new Point(e.X, e.Y);
                MainForm.ShiPingQiang[MainForm.QiangID].Size = new Size(124, 124);
                MainForm.ShiPingQiang[MainForm.QiangID].BackColor = Color.Transparent;
                MainForm.ShiPingQiang[MainForm.QiangID].Name = "ShiPingQiang" + MainForm.QiangID;
                MainForm.ShiPingQiang[MainForm.QiangID].Image = Properties.Resources._360; 
                MainForm.ShiPingQiang[MainForm.QiangID].SizeMode = PictureBoxSizeMode.CenterImage;
                MainForm.ShiPingQiang[MainForm.QiangID].BorderStyle = BorderStyle.FixedSingle;
                MainForm.PPanel[0].Controls.Add(MainForm.ShiPingQiang[MainForm.QiangID]);
                this.m_seletedCtrl = MainForm.ShiPingQiang[MainForm.QiangID];
                MainForm.ShiPingQiang[MainForm.QiangID].BringToFront();
                ProBase.ShiPingQiangImages.Add(MainForm.QiangID.ToString());

                MainForm.ShiPingQiang[MainForm.QiangID].MouseDown += new MouseEventHandler(MyMouseDown);
                MainForm.ShiPingQiang[MainForm.QiangID].MouseLeave += new EventHandler(MyMouseLeave);
                MainForm.ShiPingQiang[MainForm.QiangID].MouseMove += new MouseEventHandler(MyMouseMove);
                MainForm.ShiPingQiang[MainForm.QiangID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);

                MainForm.ProShiPingQiang[MainForm.QiangID] = new ProShiPingQiang();
                MainForm.ProShiPingQiang[MainForm.QiangID].名称 = "视频墙" + MainForm.QiangID;
                MainForm.ProShiPingQiang[MainForm.QiangID].X轴 = e.X;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y轴 = e.Y;
                MainForm.ProShiPingQiang[MainForm.QiangID].宽 = 124;
                MainForm.ProShiPingQiang[MainForm.QiangID].高 = 124;
                MainForm.ProShiPingQiang[MainForm.QiangID].所在全景图 = ProBase.CurPano;
                MainForm.ProShiPingQiang[MainForm.QiangID].所属全景图 = ProBase.CurPanoIndex;
                MainForm.ProShiPingQiang[MainForm.QiangID].全景图方向 = "Left";

                // X and Y store the wall's size as fractions of PPanel[0], and X1 and Y1 store its
                // position the same way. Example: on a 620x310 panel, X is 0.2 and Y is 0.4, and
                // X轴 155 gives X1 0.25.
                MainForm.ProShiPingQiang[MainForm.QiangID].X = 124d / MainForm.PPanel[0].Width;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y = 124d / MainForm.PPanel[0].Height;
                MainForm.ProShiPingQiang[MainForm.QiangID].X1 = (double)MainForm.ProShiPingQiang[MainForm.QiangID].X轴 / MainForm.PPanel[0].Width;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y1 = (double)MainForm.ProShiPingQiang[MainForm.QiangID].Y轴 / MainForm.PPanel[0].Height;

  
                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btShiPingQiang.BackColor = Color.Black;
                ProBase.intCursor = 0;

                ProBase.CurCtrl = "ShiPingQiang" + MainForm.QiangID;
                CtrlProperty(MainForm.ShiPingQiang[MainForm.QiangID]);

                MainForm.QiangID++;
            }
            else if (ProBase.intCursor ==14)
            {
                // Picture wall mode mirrors video wall mode with its own image, arrays, ID counter
                // and toolbox button.
                MainForm.PicWall[MainForm.PicWallID] = new PictureBox();
                MainForm.PicWall[MainForm.PicWallID].Location = new Point(e.X, e.Y);
                MainForm.PicWall[MainForm.PicWallID].Size = new Size(124, 124);
                MainForm.PicWall[MainForm.PicWallID].BackColor = Color.Transparent;
                MainForm.PicWall[MainForm.PicWallID].Name = "PicWall" + MainForm.PicWallID;
                MainForm.PicWall[MainForm.PicWallID].Image = Properties.Resources.mlh750120a_0912186;
                MainForm.PicWall[MainForm.PicWallID].SizeMode = PictureBoxSizeMode.CenterImage;
                MainForm.PicWall[MainForm.PicWallID].BorderStyle = BorderStyle.FixedSingle;
                MainForm.PPanel[0].Controls.Add(MainForm.PicWall[MainForm.PicWallID]);
                this.m_seletedCtrl = MainForm.PicWall[MainForm.PicWallID];
                MainForm.PicWall[MainForm.PicWallID].BringToFront();
                ProBase.PicWallImages.Add(MainForm.PicWallID.ToString());

                MainForm.PicWall[MainForm.PicWallID].MouseDown += new MouseEventHandler(MyMouseDown);
                MainForm.PicWall[MainForm.PicWallID].MouseLeave += new EventHandler(MyMouseLeave);
                MainForm.PicWall[MainForm.PicWallID].MouseMove += new MouseEventHandler(MyMouseMove);
                MainForm.PicWall[MainForm.PicWallID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);

                MainForm.ProPicWall[MainForm.PicWallID] = new ProPicWall();
                MainForm.ProPicWall[MainForm.PicWallID].名称 = "墙壁画" + MainForm.PicWallID;
                MainForm.ProPicWall[MainForm.PicWallID].X轴 = e.X;
                MainForm.ProPicWall[MainForm.PicWallID].Y轴 = e.Y;
                MainForm.ProPicWall[MainForm.PicWallID].宽 = 124;
                MainForm.ProPicWall[MainForm.PicWallID].高 = 124;
                MainForm.ProPicWall[MainForm.PicWallID].所在全景图 = ProBase.CurPano;
                MainForm.ProPicWall[MainForm.PicWallID].所属全景图 = ProBase.CurPanoIndex;
                MainForm.ProPicWall[MainForm.PicWallID].全景图方向 = "Left";

                MainForm.ProPicWall[MainForm.PicWallID].X = 124d / MainForm.PPanel[0].Width;
                MainForm.ProPicWall[MainForm.PicWallID].Y = 124d / MainForm.PPanel[0].Height;
                MainForm.ProPicWall[MainForm.PicWallID].X1 = (double)MainForm.ProPicWall[MainForm.PicWallID].X轴 / MainForm.PPanel[0].Width;
                MainForm.ProPicWall[MainForm.PicWallID].Y1 = (double)MainForm.ProPicWall[MainForm.PicWallID].Y轴 / MainForm.PPanel[0].Height;


                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btPicWall.BackColor = Color.Black;
                ProBase.intCursor = 0;
                ProBase.CurCtrl = "PicWall" + MainForm.PicWallID;
                CtrlProperty(MainForm.PicWall[MainForm.PicWallID]);

                MainForm.PicWallID++;
            }

            // ct is still the original sender, not any control just created. This block therefore
            // selects a clicked existing marker. If the sender's name matches no prefix, the
            // selection made by a placement branch stands.
            int i;
            // IndexOf equal to 0 means the name starts with the prefix. The rest must parse as an
            // integer, for example "PHotspot12" gives 12, or int.Parse throws.
            if (ct.Name.IndexOf("PHotspot") == 0)
            {
                i = int.Parse(ct.Name.Replace("PHotspot", ""));
                ProBase.CurCtrl = ct.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[i]);
            }
            else if (ct.Name.IndexOf("Ulabel") == 0)
            {
                i = int.Parse(ct.Name.Replace("Ulabel", ""));
                ProBase.CurCtrl = ct.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[i]);
            }
            else if (ct.Name.IndexOf("ShiPingQiang") == 0)
            {
                // There is no PicWall case, so pressing a picture wall changes neither CurCtrl nor
                // the property window here.
                i = int.Parse(ct.Name.Replace("ShiPingQiang", ""));
                ProBase.CurCtrl = ct.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[i]);
            }

        }




    }
}
