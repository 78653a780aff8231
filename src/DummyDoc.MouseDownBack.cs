/*
 * Handles a mouse press on a view of the current panorama, which the code fixes to the direction
 * "Back" and to panel MainForm.PPanel[5]. If a placement tool is armed in ProBase.intCursor (7, 8,
 * 13 or 14), it builds a new PictureBox at the click point, wires the shared mouse and key
 * handlers, adds a tree node under the matching solution explorer branch, fills a property object
 * with pixel and derived coordinates, disarms the tool and advances that kind's ID counter.
 * Whether or not anything was placed, it then sends the property object of the pressed control to
 * the property window, found by parsing the number at the end of the control's name. Names, arrays
 * and counters on MainForm and ProBase are shared static state that links a control to its
 * property object.
 */
using System;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DockSample
{
    public partial class DummyDoc : DockContent
    {
        /// <summary>
        /// Works with MyMouseDown, MyMouseMove and MyMouseLeave, which it attaches to each new
        /// control, so it must keep the "Prefix" + ID naming that the final lookup parses.
        /// </summary>
        public void MouseDownBack(object sender, MouseEventArgs e)
        {
            // Activates this document before any placement so it becomes the active document.
            Activate();
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;
            // The pressed control is remembered as selected; a placement branch below overwrites
            // this with the new control, but ctrl keeps the sender for the name dispatch at the
            // end.
            Control ctrl = sender as Control;  
            m_seletedCtrl = ctrl;
            
            



            #region 寻找小热点
            // Each tool code gets its own branch in this else-if chain, so at most one object is
            // placed per press.
            if (ProBase.intCursor == 7)  //点击寻找小热点
            {
                // The slot at the current HotID is overwritten, and the same index is used in
                // PHotspot, ProHotspot and ProHotspot1 until HotID is incremented at the end of
                // this branch.
                MainForm.PHotspot[MainForm.HotID] = new PictureBox();
                MainForm.PHotspot[MainForm.HotID].Location = new Point(e.X, e.Y);
                MainForm.PHotspot[MainForm.HotID].Size = new System.Drawing.Size(24, 24);
                MainForm.PHotspot[MainForm.HotID].BackColor = System.Drawing.Color.Transparent;
                MainForm.PHotspot[MainForm.HotID].Name = "PHotspot" + MainForm.HotID.ToString();
                MainForm.PHotspot[MainForm.HotID].Image = global::DockSample.Properties.Resources.hotspot4_21;
                MainForm.PHotspot[MainForm.HotID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                MainForm.PHotspot[MainForm.HotID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // The new control's Location is in the client coordinates of PPanel[5], the same
                // coordinates e carries for the click.
                MainForm.PPanel[5].Controls.Add(MainForm.PHotspot[MainForm.HotID]);
                m_seletedCtrl = MainForm.PHotspot[MainForm.HotID];
                MainForm.PHotspot[MainForm.HotID].BringToFront();

                // The ID is stored as a string so other code can enumerate the hotspots that
                // exist.
                ProBase.HotspotImages.Add(MainForm.HotID.ToString());
                
                //鼠标事件
                MainForm.PHotspot[MainForm.HotID].MouseDown += new MouseEventHandler(MyMouseDown);
                MainForm.PHotspot[MainForm.HotID].MouseLeave += new EventHandler(MyMouseLeave);
                MainForm.PHotspot[MainForm.HotID].MouseMove += new MouseEventHandler(MyMouseMove);
                // The same handlers serve every placed control, which is why they rely on the
                // control's name to tell its kind and index apart.
                MainForm.PHotspot[MainForm.HotID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);




                //树型菜单加入资源
                TreeNode t5 = new TreeNode();
                t5.ImageIndex = 10;
                t5.SelectedImageIndex = 10;
                t5.Name = "PHotspot" + MainForm.HotID.ToString();
                t5.Text = "热点" + MainForm.HotID.ToString(); ;
                // The node Name equals the control Name, so a tree node and its control share one
                // key.
                MainForm.m_solutionExplorer.treeNode4.Nodes.Add(t5);
                MainForm.m_solutionExplorer.treeNode4.ExpandAll();


                // Two property objects are kept per hotspot: ProHotspot holds the values shown in
                // the property window, and ProHotspot1 holds the panorama index, direction and
                // angle-like X and Y worked out below.
                MainForm.ProHotspot[MainForm.HotID] = new ProHotspot();


                MainForm.ProHotspot1[MainForm.HotID] = new ProHotspot1();


                MainForm.ProHotspot[MainForm.HotID].名称 = "热点" + MainForm.HotID.ToString();
                MainForm.ProHotspot[MainForm.HotID].X轴 = e.X;
                MainForm.ProHotspot[MainForm.HotID].Y轴 = e.Y;
                // 宽 and 高 are 16 here while the picture box is 24 by 24, and the coordinate maths
                // below uses these 16-pixel values.
                MainForm.ProHotspot[MainForm.HotID].宽 = 16;
                MainForm.ProHotspot[MainForm.HotID].高 = 16;
                MainForm.ProHotspot[MainForm.HotID].所在全景图 = ProBase.CurPano;



                MainForm.ProHotspot1[MainForm.HotID].PanoIndex = ProBase.CurPanoIndex;
                MainForm.ProHotspot1[MainForm.HotID].PanoDirect = "Back";
                double x = 0;
                double y = 0;
                // Maps the horizontal centre (e.X + 宽/2) across the panel width onto 135 to 225;
                // with width 900 and e.X 442, (442 + 8) * 90 / 900 = 45, so x = 180.
                x = 135 + (((double)e.X + (double)(MainForm.ProHotspot[MainForm.HotID].宽) / 2)) * 90 / MainForm.PPanel[5].Width;


                // Height / 2 is integer division, so with an odd height of 601 the midline is 300;
                // the vertical centre is compared with that midline.
                if (((double)e.Y + (double)(MainForm.ProHotspot[MainForm.HotID].高) / 2) < MainForm.PPanel[5].Height / 2)
                {
                    // Above the midline y is negative, from -45 at the top edge to 0; with height
                    // 600 and e.Y 142, the centre 150 gives -(300 - 150) * 45 / 300 = -22.5.
                    y = 0 - ((MainForm.PPanel[5].Height / 2) - ((double)e.Y + (double)(MainForm.ProHotspot[MainForm.HotID].高) / 2)) * 45 / (MainForm.PPanel[5].Height / 2);

                }
                else if (((double)e.Y + (double)(MainForm.ProHotspot[MainForm.HotID].高) / 2) > MainForm.PPanel[5].Height / 2)
                {
                    // Below the midline y grows positive toward +45 at the bottom edge; with
                    // height 600 and a centre of 450, y = 150 * 45 / 300 = 22.5.
                    y = ((double)e.Y + (double)(MainForm.ProHotspot[MainForm.HotID].高) / 2 - MainForm.PPanel[5].Height / 2) * 45 / (MainForm.PPanel[5].Height / 2);
                }
                else
                {
                    // A centre exactly on the integer midline gives 0.
                    y = 0;
                }


                MainForm.ProHotspot1[MainForm.HotID].X = x;
                MainForm.ProHotspot1[MainForm.HotID].Y = y;

                // Restoring the default cursors and the black toolbox button shows the tool is no
                // longer armed.
                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.bthot.BackColor = Color.Black;

                // Resetting to 0 disarms the tool, so the next press selects instead of placing
                // again.
                ProBase.intCursor = 0;
                ProBase.CurCtrl = "PHotspot" + MainForm.HotID.ToString();
                // CtrlProperty runs before HotID++ so it still sees the new control under the
                // current ID.
                CtrlProperty(MainForm.PHotspot[MainForm.HotID]);

                // Incremented last so every array write above uses one index; nothing here checks
                // the index against the arrays' lengths.
                MainForm.HotID++;
            }
            #endregion



            #region 标签

            else if (ProBase.intCursor == 8)  //点击添加标签
            {
                // Uses LabID and the Ulabel and ProLabel arrays, advanced only at the end of this
                // branch.
                MainForm.Ulabel[MainForm.LabID] = new PictureBox();
                MainForm.Ulabel[MainForm.LabID].Location = new Point(e.X, e.Y);
                MainForm.Ulabel[MainForm.LabID].Image = global::DockSample.Properties.Resources._37;
                MainForm.Ulabel[MainForm.LabID].Size = new System.Drawing.Size(28, 28);
                MainForm.Ulabel[MainForm.LabID].BackColor = System.Drawing.Color.Transparent;
                MainForm.Ulabel[MainForm.LabID].Name = "Ulabel" + MainForm.LabID.ToString();
                MainForm.Ulabel[MainForm.LabID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
                MainForm.Ulabel[MainForm.LabID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

                // Records the label ID string before the control is added to the panel.
                ProBase.Ulabels.Add(MainForm.LabID.ToString());
                MainForm.PPanel[5].Controls.Add(MainForm.Ulabel[MainForm.LabID]);
                m_seletedCtrl = MainForm.Ulabel[MainForm.LabID];
                
                //鼠标事件
                MainForm.Ulabel[MainForm.LabID].MouseDown += new MouseEventHandler(MyMouseDown);
                MainForm.Ulabel[MainForm.LabID].MouseLeave += new EventHandler(MyMouseLeave);
                MainForm.Ulabel[MainForm.LabID].MouseMove += new MouseEventHandler(MyMouseMove);      
                MainForm.Ulabel[MainForm.LabID].BringToFront();

                //-------创建ULabel的树形菜单
                TreeNode t5 = new TreeNode();
                t5.ImageIndex = 16;
                t5.SelectedImageIndex = 16;
                t5.Name = "Ulabel" + MainForm.LabID.ToString();
                t5.Text = "标签" + MainForm.LabID.ToString(); ;
                // Label nodes go under treeNode6, separate from the hotspot branch.
                MainForm.m_solutionExplorer.treeNode6.Nodes.Add(t5);                
                MainForm.m_solutionExplorer.treeNode6.ExpandAll();


                #region 属性设置
                //初始化对象
                MainForm.ProLabel[MainForm.LabID] = new ProLabel();
                MainForm.ProLabel[MainForm.LabID].名称 = "标签" + MainForm.LabID.ToString();
                MainForm.ProLabel[MainForm.LabID].X轴 = e.X;
                MainForm.ProLabel[MainForm.LabID].Y轴 = e.Y;
                // Unlike the hotspot, the label stores the panorama name with a "Back - " prefix
                // and keeps the direction and panorama index on the same ProLabel object.
                MainForm.ProLabel[MainForm.LabID].所在全景图 = "Back - " + ProBase.CurPano;
                MainForm.ProLabel[MainForm.LabID].PanoDirect = "Back";
                MainForm.ProLabel[MainForm.LabID].全景图顺序 = ProBase.CurPanoIndex; 
                double x = 0;
                double y = 0;
                // 14 is half of the 28-pixel label size, so this maps the label centre; with width
                // 900 and e.X 436, (436 + 14) * 90 / 900 = 45, so x = 180.
                x = 135 + (((double)e.X + 14)) * 90 / MainForm.PPanel[5].Width;
                 

                // The same midline rule as for hotspots, using the 14-pixel half-height: the top
                // edge gives -45 and the bottom edge approaches +45.
                if (((double)e.Y + 14) < MainForm.PPanel[5].Height / 2)
                {
                    y = 0 - ((MainForm.PPanel[5].Height / 2) - ((double)e.Y + 14)) * 45 / (MainForm.PPanel[5].Height / 2);

                }
                else if (((double)e.Y + 14) > MainForm.PPanel[5].Height / 2)
                {
                    y = ((double)e.Y + 14 - MainForm.PPanel[5].Height / 2) * 45 / (MainForm.PPanel[5].Height / 2);
                }
                else
                {
                    y = 0;
                }            
               
                MainForm.ProLabel[MainForm.LabID].X = x;
                MainForm.ProLabel[MainForm.LabID].Y = y;

                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btLabel.BackColor = Color.Black;

                ProBase.intCursor = 0;
                ProBase.CurCtrl = "Ulabel" + MainForm.LabID.ToString();

                // The new label is shown in the property window before LabID advances.
                CtrlProperty(MainForm.Ulabel[MainForm.LabID]);
                #endregion

                MainForm.LabID++;


               
            }
            #endregion



            #region 视频墙

            else if (ProBase.intCursor == 13)  //视频墙
            {
                // Video walls use QiangID, ShiPingQiang and ProShiPingQiang, with a fixed 124 by
                // 124 box.
                MainForm.ShiPingQiang[MainForm.QiangID] = new PictureBox();
                MainForm.ShiPingQiang[MainForm.QiangID].Location = new Point(e.X, e.Y);
                MainForm.ShiPingQiang[MainForm.QiangID].Size = new System.Drawing.Size(124, 124);
                MainForm.ShiPingQiang[MainForm.QiangID].BackColor = System.Drawing.Color.Transparent;
                MainForm.ShiPingQiang[MainForm.QiangID].Name = "ShiPingQiang" + MainForm.QiangID.ToString();
                MainForm.ShiPingQiang[MainForm.QiangID].Image = global::DockSample.Properties.Resources._360;
                MainForm.ShiPingQiang[MainForm.QiangID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                MainForm.ShiPingQiang[MainForm.QiangID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                MainForm.PPanel[5].Controls.Add(MainForm.ShiPingQiang[MainForm.QiangID]);
                m_seletedCtrl = MainForm.ShiPingQiang[MainForm.QiangID];
                MainForm.ShiPingQiang[MainForm.QiangID].BringToFront();
                // The ID string records that this video wall exists.
                ProBase.ShiPingQiangImages.Add(MainForm.QiangID.ToString());


                MainForm.ShiPingQiang[MainForm.QiangID].MouseDown += new MouseEventHandler(MyMouseDown);
                MainForm.ShiPingQiang[MainForm.QiangID].MouseLeave += new EventHandler(MyMouseLeave);
                MainForm.ShiPingQiang[MainForm.QiangID].MouseMove += new MouseEventHandler(MyMouseMove);
                MainForm.ShiPingQiang[MainForm.QiangID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
                                                    
              
                MainForm.ProShiPingQiang[MainForm.QiangID] = new ProShiPingQiang();
                MainForm.ProShiPingQiang[MainForm.QiangID].名称 = "视频墙" + MainForm.QiangID.ToString();
                MainForm.ProShiPingQiang[MainForm.QiangID].X轴 = e.X;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y轴 = e.Y;
                MainForm.ProShiPingQiang[MainForm.QiangID].宽 = 124;
                MainForm.ProShiPingQiang[MainForm.QiangID].高 = 124;
                MainForm.ProShiPingQiang[MainForm.QiangID].所在全景图 = ProBase.CurPano;
                MainForm.ProShiPingQiang[MainForm.QiangID].所属全景图 = ProBase.CurPanoIndex;
                MainForm.ProShiPingQiang[MainForm.QiangID].全景图方向 = "Back";
                // Stores the size as fractions of the panel instead of angles; with width 800, X =
                // 124 / 800 = 0.155.
                MainForm.ProShiPingQiang[MainForm.QiangID].X = 124d / MainForm.PPanel[5].Width;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y = 124d / MainForm.PPanel[5].Height;
                // The top-left corner is also stored as panel fractions; with width 800 and X轴
                // 200, X1 = 0.25.
                MainForm.ProShiPingQiang[MainForm.QiangID].X1 = (double)MainForm.ProShiPingQiang[MainForm.QiangID].X轴 / MainForm.PPanel[5].Width;
                MainForm.ProShiPingQiang[MainForm.QiangID].Y1 = (double)MainForm.ProShiPingQiang[MainForm.QiangID].Y轴 / MainForm.PPanel[5].Height;

                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btShiPingQiang.BackColor = Color.Black;

                // Disarms the video wall tool; the next line makes the new wall the current
                // control.
                ProBase.intCursor = 0;
                ProBase.CurCtrl = "ShiPingQiang" + MainForm.QiangID.ToString();
                CtrlProperty(MainForm.ShiPingQiang[MainForm.QiangID]);
                // Advanced after all writes so each array entry for this wall shares one index.
                MainForm.QiangID++;
            }
            #endregion
           
            #region 壁画墙

            else if (ProBase.intCursor == 14)  //壁画墙
            {
                // Wall paintings use PicWallID, PicWall and ProPicWall, with the same 124 by 124
                // size and fraction fields as the video wall.
                MainForm.PicWall[MainForm.PicWallID] = new PictureBox();
                MainForm.PicWall[MainForm.PicWallID].Location = new Point(e.X, e.Y);
                MainForm.PicWall[MainForm.PicWallID].Size = new System.Drawing.Size(124, 124);
                MainForm.PicWall[MainForm.PicWallID].BackColor = System.Drawing.Color.Transparent;
                MainForm.PicWall[MainForm.PicWallID].Name = "PicWall" + MainForm.PicWallID.ToString();
                MainForm.PicWall[MainForm.PicWallID].Image = global::DockSample.Properties.Resources.mlh750120a_0912186;
                MainForm.PicWall[MainForm.PicWallID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                MainForm.PicWall[MainForm.PicWallID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                MainForm.PPanel[5].Controls.Add(MainForm.PicWall[MainForm.PicWallID]);
                m_seletedCtrl = MainForm.PicWall[MainForm.PicWallID];
                MainForm.PicWall[MainForm.PicWallID].BringToFront();
                ProBase.PicWallImages.Add(MainForm.PicWallID.ToString());


                MainForm.PicWall[MainForm.PicWallID].MouseDown += new MouseEventHandler(MyMouseDown);
                MainForm.PicWall[MainForm.PicWallID].MouseLeave += new EventHandler(MyMouseLeave);
                MainForm.PicWall[MainForm.PicWallID].MouseMove += new MouseEventHandler(MyMouseMove);
                MainForm.PicWall[MainForm.PicWallID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);


                MainForm.ProPicWall[MainForm.PicWallID] = new ProPicWall();
                MainForm.ProPicWall[MainForm.PicWallID].名称 = "墙壁画" + MainForm.PicWallID.ToString();
                MainForm.ProPicWall[MainForm.PicWallID].X轴 = e.X;
                MainForm.ProPicWall[MainForm.PicWallID].Y轴 = e.Y;
                MainForm.ProPicWall[MainForm.PicWallID].宽 = 124;
                MainForm.ProPicWall[MainForm.PicWallID].高 = 124;
                MainForm.ProPicWall[MainForm.PicWallID].所在全景图 = ProBase.CurPano;
                MainForm.ProPicWall[MainForm.PicWallID].所属全景图 = ProBase.CurPanoIndex;
                MainForm.ProPicWall[MainForm.PicWallID].全景图方向 = "Back";
                // As for the video wall, size and position are stored as fractions of the panel's
                // width and height.
                MainForm.ProPicWall[MainForm.PicWallID].X = 124d / MainForm.PPanel[5].Width;
                MainForm.ProPicWall[MainForm.PicWallID].Y = 124d / MainForm.PPanel[5].Height;
                MainForm.ProPicWall[MainForm.PicWallID].X1 = (double)MainForm.ProPicWall[MainForm.PicWallID].X轴 / MainForm.PPanel[5].Width;
                MainForm.ProPicWall[MainForm.PicWallID].Y1 = (double)MainForm.ProPicWall[MainForm.PicWallID].Y轴 / MainForm.PPanel[5].Height;

                this.Cursor = Cursors.Default;
                MainForm.m_toolbox.Cursor = Cursors.Default;
                MainForm.m_toolbox.btPicWall.BackColor = Color.Black;

                ProBase.intCursor = 0;
                ProBase.CurCtrl = "PicWall" + MainForm.PicWallID.ToString();
                CtrlProperty(MainForm.PicWall[MainForm.PicWallID]);
                // Advanced last, after CtrlProperty has seen the new control under the current ID.
                MainForm.PicWallID++;
            }
            #endregion

            // Checks the prefix of the sender's name, not the placed control's, so this selects
            // whatever was pressed; a sender name with none of these prefixes sends nothing to the
            // property window.
            if (ctrl.Name.IndexOf("PHotspot") == 0)//单击热点响应
            {
               
                // The rest of the name must parse as an int, so "PHotspot12" gives 12.
                int n1 = int.Parse(ctrl.Name.Replace("PHotspot", ""));
                ProBase.CurCtrl = ctrl.Name;              
                // The parsed number indexes ProHotspot, the same slot filled when the hotspot was
                // placed.
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[n1]);                 

            }
            else if (ctrl.Name.IndexOf("Ulabel") == 0)
            {
                // "Ulabel" is removed wherever it occurs, so the rest must be only digits for
                // int.Parse to succeed.
                int n1 = int.Parse(ctrl.Name.Replace("Ulabel", ""));
                ProBase.CurCtrl = ctrl.Name;              
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[n1]);  
            }
            else if (ctrl.Name.IndexOf("ShiPingQiang") == 0)
            {
                // ShiPingQiang names map back to ProShiPingQiang by their numeric suffix in the
                // same way.
                int n1 = int.Parse(ctrl.Name.Replace("ShiPingQiang", ""));
                ProBase.CurCtrl = ctrl.Name;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[n1]);
            }
        }
       
       
    }
}
