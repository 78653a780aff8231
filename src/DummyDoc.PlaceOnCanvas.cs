/*
 * Places a new design element on the canvas panel2 when the user left-clicks it while a toolbox
 * tool is armed. ProBase.intCursor holds the armed tool code, and each branch does the same work
 * for its element. It builds a control or reuses one held in a MainForm field or array slot, hooks
 * the shared mouse handlers, adds the control to panel2 and makes it m_seletedCtrl. It then fills
 * the matching property object kept on MainForm, records the element in ProBase collections (and
 * for some kinds in the solution-explorer tree), and passes the control to CtrlProperty. Every
 * placing branch resets intCursor to 0 and restores default cursors. With no tool armed, the click
 * selects a whole-canvas property object chosen by the window's Text.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;
using System.Drawing;

namespace DockSample
{
    public partial class DummyDoc : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Entry point for every left click on the canvas; the armed tool code in ProBase.intCursor
        /// decides which element, if any, is created at the click point e.X, e.Y.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            // Activates this document window before anything else, so later calls that use `this`
            // (cursor, panel2, Text) act on the window the user clicked.
            this.Activate();
            // Only the left button places or selects; other buttons fall through and leave
            // intCursor armed.
            if (e.Button ==MouseButtons.Left)
            {
                #region 声音
                // Code 10 places the single sound control kept in MainForm.Sound. It reuses that
                // existing object rather than creating a new one, so its size, image and handlers
                // are set here on each placement.
                if (ProBase.intCursor == 10)
                {
                    MainForm.Sound .Visible =true ;
                    MainForm.Sound.Location = new Point(e.X, e.Y);
                    MainForm.Sound.Name = "Sound";
                    MainForm.Sound.Size = new Size(60,30);
                    MainForm.Sound.SizeMode = PictureBoxSizeMode.StretchImage;
                    MainForm.Sound.Image = global::DockSample.Properties.Resources._3209531_49;
                    // Hooks the shared canvas handlers (MyMouseDown, MyMouseLeave, MyMouseMove,
                    // DummyDoc_MouseHover) that every placed element receives, so all elements
                    // respond to the mouse the same way.
                    MainForm.Sound.MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.Sound.MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.Sound.MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.Sound.BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Sound.MouseHover += new EventHandler(DummyDoc_MouseHover);
                    // Adding to panel2 makes the click position a panel-relative location,
                    // matching the X/Y values copied into the property object below.
                    this.panel2.Controls.Add(MainForm.Sound);
                    //把当前对象指向该复制的图片
                    m_seletedCtrl = MainForm.Sound;
                    MainForm.Sound.BringToFront();
                    // A black toolbox button marks the tool that was just used; the cursor tool
                    // button goes back to white.
                    MainForm.m_toolbox.btSou.BackColor = Color.Black;
                    // ProBase.CurCtrl holds the Name of the element now being edited, here the
                    // fixed name given to the control above.
                    ProBase.CurCtrl = "Sound";
                    //赋值
                    MainForm.ProSound.X轴 = e.X;
                    MainForm.ProSound.Y轴 = e.Y;
                    MainForm.ProSound.名称 = "声音";
                    MainForm.ProSound.宽 = 60;
                    MainForm.ProSound.高 = 30;
                    // CtrlProperty receives the control only after its property object is filled,
                    // so it sees the final values.
                    CtrlProperty(MainForm.Sound);
                    this.Cursor = Cursors.Default;
                    // Disarms the tool so the next click on the canvas selects instead of placing
                    // another element.
                    ProBase.intCursor = 0;
                    // Disables the sound tool button in the toolbox after placement, unlike the
                    // multi-instance tools, which stay enabled.
                    MainForm.m_toolbox.btSou.Enabled = false;
                    MainForm.m_toolbox.btCursor.BackColor = Color.White;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    // Flags in ProBase that a sound element now exists on the canvas.
                    ProBase.SoundStatus = 1;
                }
                #endregion
                #region 地图
                else if (ProBase.intCursor == 1)
                {
                    // Code 1 places the single map control held in MainForm.PicMap, sized 222 by
                    // 185 with its image centred over an HTML colour background.
                    MainForm.PicMap.Visible = true;
                    MainForm.PicMap.Location = new Point(e.X, e.Y);
                    MainForm.PicMap.Name = "PicMap";
                    MainForm.PicMap.BackColor = System.Drawing.ColorTranslator.FromHtml("#408080");
                    MainForm.PicMap.Image = global::DockSample.Properties.Resources.dit;
                    MainForm.PicMap.Size = new Size(222, 185);
                    MainForm.PicMap.BorderStyle = BorderStyle.FixedSingle;
                    MainForm.PicMap.SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.PicMap.MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.PicMap.MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.PicMap.MouseMove += new MouseEventHandler(MyMouseMove);
                    // Besides the shared handlers, the map gets a DoubleClick handler,
                    // PicMap_DoubleClick, of its own.
                    MainForm.PicMap.DoubleClick += new EventHandler(PicMap_DoubleClick);
                    MainForm.PicMap.MouseHover += new EventHandler(DummyDoc_MouseHover);
                    this.panel2.Controls.Add(MainForm.PicMap);
                    //把当前对象指向该复制的图片
                    m_seletedCtrl = MainForm.PicMap;
                    MainForm.PicMap.BringToFront();
                    MainForm.m_toolbox.btMap.BackColor = Color.Black;
                    ProBase.CurCtrl = "PicMap";
                    //赋值
                    MainForm.ProMap.X轴 = e.X;
                    MainForm.ProMap.Y轴 = e.Y;
                    MainForm.ProMap.名称 = "地图";
                    MainForm.ProMap.宽 = 222;
                    MainForm.ProMap.高 = 185;
                    // ProMap already holds the click point and the 222 by 185 size when
                    // CtrlProperty runs.
                    CtrlProperty(MainForm.PicMap);
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    // The map tool button is disabled after placement; ProBase.MapStatus is set to
                    // 1 below to record that the map is on the canvas.
                    MainForm.m_toolbox.btMap.Enabled = false;
                    MainForm.m_toolbox.btMap.BackColor = Color.Black;
                    MainForm.m_toolbox.btCursor.BackColor = Color.White;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    ProBase.MapStatus = 1;
                }
                #endregion
                #region 多视角容器
                else if (ProBase.intCursor == 3)
                {
                    // Code 3 places the thumbnail container MainForm.ctrThum. AutoScroll lets the
                    // row of four images below scroll when it is wider than the container.
                    MainForm.ctrThum.Location = new Point(e.X, e.Y);
                    MainForm.ctrThum.Name = "ctrThum";
                    MainForm.ctrThum.AutoScroll = true;
                    MainForm.ctrThum.BorderStyle = BorderStyle.FixedSingle;
                    MainForm.ctrThum.MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.ctrThum.MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.ctrThum.MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.ctrThum.DoubleClick += new EventHandler(ctrThum_DoubleClick);
                    MainForm.ctrThum.MouseHover += new EventHandler(DummyDoc_MouseHover);
                    this.panel2.Controls.Add(MainForm.ctrThum);
                    //把当前对象指向该复制的图片
                    m_seletedCtrl = MainForm.ctrThum;
                    MainForm.ctrThum.BringToFront();
                    // A fresh ProThum is created on each placement, and it must exist before the
                    // loop because the loop reads each image's width and height from it.
                    MainForm.ProThum = new ProThum();
                    MainForm.ProThum.名称 = "微缩图";
                    MainForm.ProThum.X轴 = e.X;
                    MainForm.ProThum.Y轴 = e.Y;
                    // 276 by 109 is the size stored for the container in the property object; the
                    // container control itself gets no explicit Size here.
                    MainForm.ProThum.宽度 = 276;
                    MainForm.ProThum.高度 = 109;
                    // Creates exactly four thumbnail PictureBoxes in MainForm.ctrThumImage[0..3],
                    // each replacing whatever that slot held before.
                    for (int i = 0; i < 4; i++)
                    {
                        MainForm.ctrThumImage[i] = new PictureBox();
                        // Every thumbnail takes the image size stored in the new ProThum, so all
                        // four are the same size.
                        MainForm.ctrThumImage[i].Width = MainForm.ProThum.图片宽度;
                        MainForm.ctrThumImage[i].Height = MainForm.ProThum.图片高度;
                        MainForm.ctrThumImage[i].BorderStyle = BorderStyle.FixedSingle;
                        MainForm.ctrThumImage[i].Name = "ctrThumImage" + i.ToString();
                        MainForm.ctrThumImage[i].SizeMode = PictureBoxSizeMode.StretchImage;
                        MainForm.ctrThumImage[i].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.ctrThumImage[i].MouseLeave += new EventHandler(MyMouseLeave);
                        // Thumbnails use MyThumMouseMove instead of MyMouseMove, so moving the
                        // mouse over an image inside the container is handled separately from
                        // moving top-level canvas elements.
                        MainForm.ctrThumImage[i].MouseMove += new MouseEventHandler(MyThumMouseMove);
                        MainForm.ctrThumImage[i].DoubleClick += new EventHandler(ctrThum_DoubleClick);
                        MainForm.ctrThumImage[i].MouseHover += new EventHandler(DummyDoc_MouseHover);
                        // Lays the images out left to right on one row. The first sits at (1,1),
                        // inside the container's border.
                        if (i == 0)
                        {
                            MainForm.ctrThumImage[i].Location = new Point(1, 1);
                        }
                        else
                        {
                            // Each later image starts at the previous image's Right edge (Left +
                            // Width). With an image width of 60, image 0 spans 1–61, image 1
                            // starts at 61, image 2 at 121 and image 3 at 181.
                            MainForm.ctrThumImage[i].Location = new Point(MainForm.ctrThumImage[i - 1].Right, 1);
                        }
                        // Images are children of ctrThum, not panel2, so their locations are
                        // relative to the container.
                        MainForm.ctrThum.Controls.Add(MainForm.ctrThumImage[i]);
                    }
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    // The thumbnail tool button is disabled and marked black, and
                    // ProBase.ThumStatus records that the container is placed.
                    MainForm.m_toolbox.btThum.Enabled = false;
                    MainForm.m_toolbox.btThum.BackColor = Color.Black;

                    ProBase.CurCtrl = "ctrThum";
                    //赋完值再给属性面板赋值：所以要把该代码放到下面以免值还没有就赋值了
                    CtrlProperty(MainForm.ctrThum);
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    ProBase.ThumStatus = 1;
                    // The container is made visible only at the end, after its four images are
                    // added and the property panel is filled.
                    MainForm.ctrThum.Visible = true;
                }
                #endregion
                #region 图片
                else if (ProBase.intCursor == 4)
                {
                    // Code 4 places a new picture in slot MainForm.PicID. The same counter is the
                    // array index for both Pic and ProPic and the suffix of the control name.
                    MainForm.Pic[MainForm.PicID] = new PictureBox();
                    MainForm.Pic[MainForm.PicID].Location = new Point(e.X, e.Y);
                    MainForm.Pic[MainForm.PicID].Size = new Size(100, 50);
                    // The counter makes each name unique within this tool: with PicID 3 the
                    // control is named PicT3, ProBase.PicImages gets "3" and the property name
                    // ends in 3.
                    MainForm.Pic[MainForm.PicID].Name = "PicT" + MainForm.PicID.ToString();
                    MainForm.Pic[MainForm.PicID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Pic[MainForm.PicID].SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.Pic[MainForm.PicID].Image = global::DockSample.Properties.Resources.tup;
                    MainForm.Pic[MainForm.PicID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Pic[MainForm.PicID].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.Pic[MainForm.PicID].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.Pic[MainForm.PicID].MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.Pic[MainForm.PicID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                    // ProBase.PicImages keeps the picture IDs as strings, one entry per placed
                    // picture.
                    ProBase.PicImages.Add(MainForm.PicID.ToString());
                    this.panel2.Controls.Add(MainForm.Pic[MainForm.PicID]);

                    //把当前对象指向该复制的图片
                    MainForm.Pic[MainForm.PicID].BringToFront();
                    m_seletedCtrl = MainForm.Pic[MainForm.PicID];
                    // A new ProPic is created in the same slot as the control, so Pic[n] and
                    // ProPic[n] describe the same element.
                    MainForm.ProPic[MainForm.PicID] = new ProPic();
                    //赋值
                    MainForm.ProPic[MainForm.PicID].名称 = "图片" + MainForm.PicID.ToString();

                    MainForm.ProPic[MainForm.PicID].X轴 = e.X;
                    MainForm.ProPic[MainForm.PicID].Y轴 = e.Y;
                    MainForm.ProPic[MainForm.PicID].宽 = 100;
                    MainForm.ProPic[MainForm.PicID].高 = 50;
                    this.Cursor = Cursors.Default;
                    // Disarms the tool; unlike the single-instance tools, the picture button stays
                    // enabled so more pictures can be placed later.
                    ProBase.intCursor = 0;
                    MainForm.m_toolbox.btPic.BackColor = Color.Black;
                    ProBase.CurCtrl = "PicT" + MainForm.PicID.ToString();
                    //赋完值再给属性面板赋值：所以要把该代码放到下面以免值还没有就赋值了
                    CtrlProperty(MainForm.Pic[MainForm.PicID]);
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    // The counter is bumped last because every statement above uses the same
                    // index. Incrementing earlier would store the control, its name and its
                    // property object in different slots.
                    MainForm.PicID += 1;
                }
                #endregion
                #region Flash文件
                else if (ProBase.intCursor == 11)
                {
                    // Code 11 places a Flash element in slot MainForm.SwfID, following the same
                    // slot-and-counter pattern as pictures, with its own arrays and a FlashF name
                    // prefix.
                    MainForm.Swf[MainForm.SwfID] = new PictureBox();
                    MainForm.Swf[MainForm.SwfID].Location = new Point(e.X, e.Y);
                    MainForm.Swf[MainForm.SwfID].Size = new Size(100, 50);
                    MainForm.Swf[MainForm.SwfID].Name = "FlashF" + MainForm.SwfID.ToString();
                    MainForm.Swf[MainForm.SwfID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Swf[MainForm.SwfID].SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.Swf[MainForm.SwfID].Image = global::DockSample.Properties.Resources.FullScreen;
                    MainForm.Swf[MainForm.SwfID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Swf[MainForm.SwfID].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.Swf[MainForm.SwfID].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.Swf[MainForm.SwfID].MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.Swf[MainForm.SwfID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                    // ProBase.SwfFiles records the slot number as a string, for example "0" for
                    // the first Flash element.
                    ProBase.SwfFiles.Add(MainForm.SwfID.ToString());
                    this.panel2.Controls.Add(MainForm.Swf[MainForm.SwfID]);
                    //把当前对象指向该复制的图片
                    MainForm.Swf[MainForm.SwfID].BringToFront();
                    m_seletedCtrl = MainForm.Swf[MainForm.SwfID];
                    MainForm.ProSwf[MainForm.SwfID] = new ProSwf();
                    //赋值
                    MainForm.ProSwf[MainForm.SwfID].名称 = "Flash" + MainForm.SwfID.ToString();

                    MainForm.ProSwf[MainForm.SwfID].X轴 = e.X;
                    MainForm.ProSwf[MainForm.SwfID].Y轴 = e.Y;
                    MainForm.ProSwf[MainForm.SwfID].宽 = 100;
                    MainForm.ProSwf[MainForm.SwfID].高 = 50;
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    MainForm.m_toolbox.btSwf.BackColor = Color.Black;
                    ProBase.CurCtrl = "FlashF" + MainForm.SwfID.ToString();
                    //赋完值再给属性面板赋值：所以要把该代码放到下面以免值还没有就赋值了
                    CtrlProperty(MainForm.Swf[MainForm.SwfID]);
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    // SwfID advances only after the control, property object and property panel
                    // are all set for the current slot.
                    MainForm.SwfID += 1;
                }
                #endregion
                #region 视频文件
                else if (ProBase.intCursor == 11)
                {
                    MainForm.Video[MainForm.VideoID] = new PictureBox();
                    MainForm.Video[MainForm.VideoID].Location = new Point(e.X, e.Y);
                    MainForm.Video[MainForm.VideoID].Size = new Size(100, 50);
                    MainForm.Video[MainForm.VideoID].Name = "Video" + MainForm.VideoID.ToString();
                    MainForm.Video[MainForm.VideoID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Video[MainForm.VideoID].SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.Video[MainForm.VideoID].Image = global::DockSample.Properties.Resources._10728;
                    MainForm.Video[MainForm.VideoID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Video[MainForm.VideoID].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.Video[MainForm.VideoID].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.Video[MainForm.VideoID].MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.Video[MainForm.VideoID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                    ProBase.VideoFiles.Add(MainForm.VideoID.ToString());
                    this.panel2.Controls.Add(MainForm.Video[MainForm.VideoID]);
                    //把当前对象指向该复制的图片
                    MainForm.Video[MainForm.VideoID].BringToFront();
                    m_seletedCtrl = MainForm.Video[MainForm.VideoID];
                    MainForm.ProVideo[MainForm.VideoID] = new ProVideo();
                    //赋值
                    MainForm.ProVideo[MainForm.VideoID].名称 = "视频" + MainForm.VideoID.ToString();

                    MainForm.ProVideo[MainForm.VideoID].X轴 = e.X;
                    MainForm.ProVideo[MainForm.VideoID].Y轴 = e.Y;
                    MainForm.ProVideo[MainForm.VideoID].宽 = 100;
                    MainForm.ProVideo[MainForm.VideoID].高 = 50;
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    MainForm.m_toolbox.btVideo.BackColor = Color.Black;
                    ProBase.CurCtrl = "Video" + MainForm.VideoID.ToString();

                    //赋完值再给属性面板赋值：所以要把该代码放到下面以免值还没有就赋值了
                    CtrlProperty(MainForm.Video[MainForm.VideoID]);
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.VideoID += 1;
                }
                #endregion
                #region 文字
                else if (ProBase.intCursor == 5)
                {
                    // Code 5 places an editable RichTextBox in slot MainForm.RTextID with starting
                    // text 文字 and a size of 220 by 150.
                    MainForm.RTextBox[MainForm.RTextID] = new RichTextBox();
                    MainForm.RTextBox[MainForm.RTextID].Location = new Point(e.X, e.Y);
                    MainForm.RTextBox[MainForm.RTextID].Size = new Size(220, 150);
                    MainForm.RTextBox[MainForm.RTextID].Name = "RTextBox" + MainForm.RTextID.ToString();
                    MainForm.RTextBox[MainForm.RTextID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.RTextBox[MainForm.RTextID].Text = "文字";
                    MainForm.RTextBox[MainForm.RTextID].Enabled = true;
                    MainForm.RTextBox[MainForm.RTextID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.RTextBox[MainForm.RTextID].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.RTextBox[MainForm.RTextID].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.RTextBox[MainForm.RTextID].MouseMove += new MouseEventHandler(MyMouseMove);
                    // RTextBox_TextChanged is hooked only on text elements, so typing in the box
                    // raises that handler as well as the shared mouse handlers.
                    MainForm.RTextBox[MainForm.RTextID].TextChanged += new EventHandler(RTextBox_TextChanged);
                    MainForm.RTextBox[MainForm.RTextID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                    // ProBase.RTextBox collects the text element IDs as strings, parallel to the
                    // control array.
                    ProBase.RTextBox.Add(MainForm.RTextID.ToString());
                    this.panel2.Controls.Add(MainForm.RTextBox[MainForm.RTextID]);
                    MainForm.RTextBox[MainForm.RTextID].BringToFront();
                    m_seletedCtrl = MainForm.RTextBox[MainForm.RTextID];
                    MainForm.ProText[MainForm.RTextID] = new ProText();
                    MainForm.ProText[MainForm.RTextID].名称 = "文字" + MainForm.RTextID.ToString();

                    MainForm.ProText[MainForm.RTextID].X轴 = e.X;
                    MainForm.ProText[MainForm.RTextID].Y轴 = e.Y;
                    MainForm.ProText[MainForm.RTextID].宽 = 220;
                    MainForm.ProText[MainForm.RTextID].高 = 150;
                    // The stored text content starts equal to the control's initial Text, so the
                    // property object and the box agree at creation.
                    MainForm.ProText[MainForm.RTextID].文字内容 = "文字";
                    this.Cursor = Cursors.Default;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.m_toolbox.btText.BackColor = Color.Black;
                    ProBase.intCursor = 0;
                    ProBase.CurCtrl = "RTextBox" + MainForm.RTextID.ToString();
                    CtrlProperty(MainForm.RTextBox[MainForm.RTextID]);
                    // RTextID is bumped last for the same reason as the other counters: every step
                    // above uses the current slot.
                    MainForm.RTextID += 1;
                }
                #endregion
                #region 视角
                else if (ProBase.intCursor == 6)
                {
                    // Code 6 places a 24 by 24 marker with a transparent background in slot
                    // MainForm.DirectID, with its own DoubleClick handler.
                    MainForm.PDirect[MainForm.DirectID] = new PictureBox();
                    MainForm.PDirect[MainForm.DirectID].Location = new Point(e.X, e.Y);
                    MainForm.PDirect[MainForm.DirectID].Size = new Size(24, 24);
                    MainForm.PDirect[MainForm.DirectID].Name = "PDirect" + MainForm.DirectID.ToString();
                    MainForm.PDirect[MainForm.DirectID].BackColor = Color.Transparent;
                    MainForm.PDirect[MainForm.DirectID].SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.PDirect[MainForm.DirectID].Image = global::DockSample.Properties.Resources.r3_11;
                    MainForm.PDirect[MainForm.DirectID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.PDirect[MainForm.DirectID].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.PDirect[MainForm.DirectID].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.PDirect[MainForm.DirectID].MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.PDirect[MainForm.DirectID].DoubleClick += new EventHandler(PDirect_DoubleClick);
                    MainForm.PDirect[MainForm.DirectID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                    // ProBase.RDirectImages gets the slot number as a string, one entry per
                    // marker.
                    ProBase.RDirectImages.Add(MainForm.DirectID.ToString());
                    this.panel2.Controls.Add(MainForm.PDirect[MainForm.DirectID]);
                    //把当前对象指向该复制的图片
                    MainForm.PDirect[MainForm.DirectID].BringToFront();
                    m_seletedCtrl = MainForm.PDirect[MainForm.DirectID];

                    //添加树形列表
                    TreeNode node = new TreeNode();
                    // Image index 14 picks this element kind's icon from the tree's image list.
                    node.ImageIndex = 14;
                    node.SelectedImageIndex = 14;
                    node.Name = "PDirect" + MainForm.DirectID.ToString();
                    node.Text = "视角" + MainForm.DirectID.ToString();
                    // Adds the marker to the solution-explorer tree under treeNode5. The node Name
                    // is the same string as the control Name (PDirect plus the ID), and ExpandAll
                    // shows the new entry at once.
                    MainForm.m_solutionExplorer.treeNode5.Nodes.Add(node);
                    MainForm.m_solutionExplorer.treeNode5.ExpandAll();


                    MainForm.ProDirect[MainForm.DirectID] = new Prodirect();
                    //赋值
                    MainForm.ProDirect[MainForm.DirectID].所在地图 = ProBase.CurMap;
                    MainForm.ProDirect[MainForm.DirectID].名称 = "视角" + MainForm.DirectID.ToString();
                    MainForm.ProDirect[MainForm.DirectID].X轴 = e.X;
                    MainForm.ProDirect[MainForm.DirectID].Y轴 = e.Y;
                    ProBase.intCursor = 0;
                    this.Cursor = Cursors.Default;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.m_toolbox.btDirect.BackColor = Color.Black;
                    ProBase.CurCtrl = "PDirect" + MainForm.DirectID.ToString();
                    CtrlProperty(MainForm.PDirect[MainForm.DirectID]);
                    // DirectID advances after the tree node and property object for the current
                    // slot are created.
                    MainForm.DirectID += 1;
                }
                #endregion
                #region 热点
                else if (ProBase.intCursor == 7 && ProBase.CurPanoType == 0)
                {
                    //创建热点
                    MainForm.PHotspot[MainForm.HotID] = new PictureBox();
                    // Code 7 places a hotspot in slot MainForm.HotID. It runs only when
                    // ProBase.CurPanoType is 0; in any other case the click falls through to the
                    // checks below.
                    MainForm.PHotspot[MainForm.HotID].Location = new Point(e.X, e.Y);
                    MainForm.PHotspot[MainForm.HotID].Size = new Size(24, 24);
                    MainForm.PHotspot[MainForm.HotID].BackColor = Color.Transparent;
                    MainForm.PHotspot[MainForm.HotID].Name = "PHotspot" + MainForm.HotID.ToString();
                    MainForm.PHotspot[MainForm.HotID].Image = global::DockSample.Properties.Resources.hotspot4_21;
                    MainForm.PHotspot[MainForm.HotID].SizeMode = PictureBoxSizeMode.StretchImage;
                    MainForm.PHotspot[MainForm.HotID].BorderStyle = BorderStyle.FixedSingle;
                    this.panel2.Controls.Add(MainForm.PHotspot[MainForm.HotID]);
                    //把当前对象指向该复制的图片
                    m_seletedCtrl = MainForm.PHotspot[MainForm.HotID];
                    MainForm.PHotspot[MainForm.HotID].BringToFront();
                    // ProBase.HotspotImages records the hotspot ID as a string.
                    ProBase.HotspotImages.Add(MainForm.HotID.ToString());

                    MainForm.PHotspot[MainForm.HotID].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.PHotspot[MainForm.HotID].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.PHotspot[MainForm.HotID].MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.PHotspot[MainForm.HotID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                    TreeNode node = new TreeNode();
                    node.ImageIndex = 10;
                    node.SelectedImageIndex = 10;
                    node.Name = "PHotspot" + MainForm.HotID.ToString();
                    node.Text = "热点" + MainForm.HotID.ToString();
                    MainForm.m_solutionExplorer.treeNode4.Nodes.Add(node);
                    MainForm.m_solutionExplorer.treeNode4.ExpandAll();

                    // Each hotspot has two property objects in the same slot: ProHotspot for the
                    // property grid and ProHotspot1 holding the pano index and fractional
                    // position.
                    MainForm.ProHotspot[MainForm.HotID] = new ProHotspot();
                    MainForm.ProHotspot1[MainForm.HotID] = new ProHotspot1();
                    //赋值
                    MainForm.ProHotspot[MainForm.HotID].名称 = "热点" + MainForm.HotID.ToString();

                    MainForm.ProHotspot[MainForm.HotID].X轴 = e.X;
                    MainForm.ProHotspot[MainForm.HotID].Y轴 = e.Y;
                    // The stored size is 16 by 16, and the centre calculation below uses this
                    // value.
                    MainForm.ProHotspot[MainForm.HotID].宽 = 16;
                    MainForm.ProHotspot[MainForm.HotID].高 = 16;
                    MainForm.ProHotspot[MainForm.HotID].所在全景图 = ProBase.CurPano;
                    MainForm.ProHotspot1[MainForm.HotID].PanoIndex = ProBase.CurPanoIndex;
                    // X and Y are stored as fractions of the hotspot design panel's size, measured
                    // on MainForm.dummyDoc1.panel2, rather than as pixels.
                    double dbX, dbY;
                    //鼠标中心位置
                    dbX = ((double)e.X + (MainForm.ProHotspot[MainForm.HotID].宽 / 2)) / MainForm.dummyDoc1.panel2.Width;
                    dbY = ((double)e.Y + (MainForm.ProHotspot[MainForm.HotID].高 / 2)) / MainForm.dummyDoc1.panel2.Height;
                    MainForm.ProHotspot1[MainForm.HotID].X = dbX;
                    MainForm.ProHotspot1[MainForm.HotID].Y = dbY;
                    this.Cursor = Cursors.Default;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.m_toolbox.bthot.BackColor = Color.Black;
                    ProBase.intCursor = 0;
                    ProBase.CurCtrl = "PHotspot" + MainForm.HotID.ToString();
                    // Sets the default link target and file type before the visibility calls
                    // below, which show the entries for this default and hide the others.
                    MainForm.ProHotspot[MainForm.HotID].链接目标类型 = "链接全景图";
                    MainForm.ProHotspot[MainForm.HotID].设置文件类型 = "图片";
                    // Shows the three mouse-state image entries in the property grid for this
                    // hotspot.
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "鼠标按下时图片", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "鼠标离开时图片", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "鼠标选中时图片", true);

                    // Hides the Flash, video, web link and open-mode entries. 选择全景图 is the one
                    // link entry left visible, matching the 链接全景图 target type set above.
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "选择Flash文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "选择视频文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "链接网址", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "设置打开方式", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "设置打开名称", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "链接图片文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "链接视频文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "设置链接图片", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "设置链接视频", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "选择全景图", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "设置Flash文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "设置链接Flash", false);

                    //赋完值再给属性面板赋值：所以要把该代码放到下面以免值还没有就赋值了
                    CtrlProperty(MainForm.PHotspot[MainForm.HotID]);
                    // HotID advances only after the tree node, both property objects and the
                    // property panel are set for the current slot.
                    MainForm.HotID += 1;
                }
                #endregion
                #region 标签
                else if (ProBase.intCursor == 8 && ProBase.CurPanoType == 0)
                {
                    // Code 8 places a 28 by 28 label marker in slot MainForm.LabID. Like hotspots,
                    // it requires ProBase.CurPanoType to be 0.
                    MainForm.Ulabel[MainForm.LabID] = new PictureBox();
                    MainForm.Ulabel[MainForm.LabID].Location = new Point(e.X, e.Y);
                    MainForm.Ulabel[MainForm.LabID].Image = global::DockSample.Properties.Resources._37;
                    MainForm.Ulabel[MainForm.LabID].Size = new Size(28, 28);
                    MainForm.Ulabel[MainForm.LabID].BackColor = Color.Transparent;
                    MainForm.Ulabel[MainForm.LabID].Name = "Ulabel" + MainForm.LabID.ToString();

                    // ProBase.Ulabels records the label ID as a string, before the control is
                    // added to the panel.
                    ProBase.Ulabels.Add(MainForm.LabID.ToString());
                    MainForm.Ulabel[MainForm.LabID].BorderStyle = BorderStyle.FixedSingle;
                    this.panel2.Controls.Add(MainForm.Ulabel[MainForm.LabID]);

                    m_seletedCtrl = MainForm.Ulabel[MainForm.LabID];
                    MainForm.Ulabel[MainForm.LabID].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.Ulabel[MainForm.LabID].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.Ulabel[MainForm.LabID].MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.Ulabel[MainForm.LabID].MouseHover += new EventHandler(DummyDoc_MouseHover);

                    MainForm.Ulabel[MainForm.LabID].BringToFront();

                    //添加树形列表
                    TreeNode node = new TreeNode();
                    // Image index 16 is this kind's tree icon. The node goes under treeNode6 with
                    // the same Name as the control.
                    node.ImageIndex = 16;
                    node.SelectedImageIndex = 16;
                    node.Name = "Ulabel" + MainForm.LabID.ToString();
                    node.Text = "标签" + MainForm.LabID.ToString();
                    MainForm.m_solutionExplorer.treeNode6.Nodes.Add(node);
                    MainForm.m_solutionExplorer.treeNode6.ExpandAll();

                    //初始化属性
                    MainForm.ProLabel[MainForm.LabID] = new ProLabel();
                    //赋值
                    MainForm.ProLabel[MainForm.LabID].名称 = "标签 " + MainForm.LabID.ToString();
                    MainForm.ProLabel[MainForm.LabID].X轴 = e.X;
                    MainForm.ProLabel[MainForm.LabID].Y轴 = e.Y;
                    // The label stores the current pano and its index so it stays tied to the
                    // panorama it was placed on.
                    MainForm.ProLabel[MainForm.LabID].所在全景图 = ProBase.CurPano;
                    MainForm.ProLabel[MainForm.LabID].全景图顺序 = ProBase.CurPanoIndex;
                    double dbX, dbY;
                    //鼠标中心位置
                    dbX = ((double)e.X + 14D) / MainForm.dummyDoc1.panel2.Width;
                    dbY = ((double)e.Y + 14D) / MainForm.dummyDoc1.panel2.Height;
                    MainForm.ProLabel[MainForm.LabID].X = dbX;
                    MainForm.ProLabel[MainForm.LabID].Y = dbY;
                    this.Cursor = Cursors.Default;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.m_toolbox.btLabel.BackColor = Color.Black;
                    ProBase.intCursor = 0;
                    ProBase.CurCtrl = "Ulabel" + MainForm.LabID.ToString();

                    //赋完值再给属性面板赋值：所以要把该代码放到下面以免值还没有就赋值了
                    CtrlProperty(MainForm.Ulabel[MainForm.LabID]);
                    // LabID advances last so every array access above shares the same slot.
                    MainForm.LabID += 1;
                }
                #endregion
                #region 按钮
                else if (ProBase.intCursor == 9)
                {
                    // Code 9 places a 60 by 30 command button in slot MainForm.ButID, drawn as a
                    // PictureBox with a stretched image.
                    MainForm.BButton[MainForm.ButID] = new PictureBox();
                    MainForm.BButton[MainForm.ButID].Location = new Point(e.X, e.Y);
                    MainForm.BButton[MainForm.ButID].Size = new Size(60, 30);
                    MainForm.BButton[MainForm.ButID].SizeMode = PictureBoxSizeMode.StretchImage;
                    MainForm.BButton[MainForm.ButID].Image = global::DockSample.Properties.Resources._3209531_49;
                    MainForm.BButton[MainForm.ButID].Name = "BButton" + MainForm.ButID.ToString();
                    // Only buttons get the DummyDoc_KeyDown handler, so key presses while a button
                    // has focus reach that handler.
                    MainForm.BButton[MainForm.ButID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
                    ProBase.BButton.Add(MainForm.ButID.ToString());
                    MainForm.BButton[MainForm.ButID].BorderStyle = BorderStyle.FixedSingle;
                    this.panel2.Controls.Add(MainForm.BButton[MainForm.ButID]);

                    MainForm.BButton[MainForm.ButID].BringToFront();
                    m_seletedCtrl = MainForm.BButton[MainForm.ButID];

                    MainForm.BButton[MainForm.ButID].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.BButton[MainForm.ButID].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.BButton[MainForm.ButID].MouseMove += new MouseEventHandler(MyMouseMove);
                    MainForm.BButton[MainForm.ButID].MouseHover += new EventHandler(DummyDoc_MouseHover);

                    // As with hotspots, each button has two property objects in the same slot:
                    // ProButton for the grid and ProButton1.
                    MainForm.ProButton[MainForm.ButID] = new ProButton();
                    MainForm.ProButton1[MainForm.ButID] = new ProButton1();
                    //赋值
                    MainForm.ProButton[MainForm.ButID].设置文件类型 = "图片";
                    MainForm.ProButton[MainForm.ButID].命令方式 = "无";

                    MainForm.ProButton[MainForm.ButID].名称 = "命令按钮 " + MainForm.ButID.ToString();
                    MainForm.ProButton[MainForm.ButID].X轴 = e.X;
                    MainForm.ProButton[MainForm.ButID].Y轴 = e.Y;
                    this.Cursor = Cursors.Default;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.m_toolbox.btButton.BackColor = Color.Black;
                    ProBase.intCursor = 0;
                    ProBase.CurCtrl = "BButton" + MainForm.ButID.ToString();

                    // Hides every link and file entry that does not apply to the default command
                    // mode.
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接网址", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开方式", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开名称", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择图片文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择视频文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接图片", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接视频", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择全景图", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置Flash文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接Flash", false);
                    // Leaves only the three mouse-state image entries visible among the image
                    // settings, and hides the show and hide images.
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "视频文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);

                    // CtrlProperty runs after all visibility flags are set, so the grid opens with
                    // the reduced set of entries.
                    CtrlProperty(MainForm.BButton[MainForm.ButID]);
                    // ButID advances last, after the control, both property objects and the grid
                    // refer to the current slot.
                    MainForm.ButID += 1;
                }
                #endregion
                else
                {
                    //判断是否为背景大图
                    if (this.Text == "主界面设计")
                    {
                        // With no tool armed on the main design window, the whole canvas is
                        // selected. ProMovie takes the current size of MainForm.dummyDoc's panel2,
                        // so a resized window is reflected in the grid.
                        MainForm.ProMovie.宽 = MainForm.dummyDoc.panel2.Width;
                        MainForm.ProMovie.高 = MainForm.dummyDoc.panel2.Height;
                        MainForm.ProMovie.名称 = "主界面设计";
                        ProBase.CurCtrl = "主界面设计";
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMovie);
                        // Only the main design window also forwards the click to MyMouseDown, the
                        // handler hooked on every placed element, so the canvas click gets the
                        // same mouse-down processing.
                        MyMouseDown(sender, e);
                    }
                    else if (this.Text == "设计热点")
                    {
                        // On the hotspot design window, ProPano takes the size of dummyDoc1's
                        // panel2, the same panel used above for the fractional hotspot positions.
                        MainForm.ProPano.宽 = MainForm.dummyDoc1.panel2.Width;
                        MainForm.ProPano.高 = MainForm.dummyDoc1.panel2.Height;
                        MainForm.ProPano.名称 = "设计热点";
                        ProBase.CurCtrl = "设计热点";
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPano);
                    }
                    else if (this.Text == "设计地图视角")
                    {
                        // On the map design window, ProMap is selected in the grid without
                        // changing its size or position; only its name and CurCtrl are set.
                        MainForm.ProMap.名称 = "地图";
                        ProBase.CurCtrl = "设计地图视角";
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
                    }
                }
            }
        }
    }
}
