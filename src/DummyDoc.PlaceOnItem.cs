/*
 * Places a new item on the design panel (panel2) at a left-click point, using the pending tool
 * code in ProBase.intCursor to choose the kind. Sound, map and thumbnail strip reuse a single
 * shared control held on MainForm. Flash, video, picture, text, viewpoint, hotspot, label and
 * button each create a new control in a MainForm array, at the slot given by that kind's counter.
 * Every branch follows the same sequence: configure the control, attach this document's mouse
 * handlers, add it to panel2 and select it, fill a matching property object, point ProBase.CurCtrl
 * at it, and call CtrlProperty. It then resets intCursor to 0 and restores the cursors, and kinds
 * stored in arrays advance their counter as the last step.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using System.Drawing.Design;
using System.Management;

namespace DockSample
{
    public partial class DummyDoc : DockContent
    {
        // 绘制新的热区空间
        private void NewCtrl(object sender, MouseEventArgs e)
        {
            // Activation comes first and does not depend on the button or tool code, so any press
            // on the surface activates this document even when nothing is placed.
            this.Activate();
            // Only the left button places an item. Other buttons leave every shared value
            // unchanged, including the pending tool code.
            if (e.Button == MouseButtons.Left)
            {
                // Tool code 10 places the sound item. Unlike the array-based kinds, it reuses the
                // single MainForm.Sound control, so it is re-shown and moved rather than created.
                if (ProBase.intCursor == 10)
                {
                    MainForm.Sound.Visible = true;
                    // The click point becomes the control's top-left corner, in the coordinates of
                    // the control that raised the MouseDown event.
                    MainForm.Sound.Location = new Point(e.X, e.Y);
                    MainForm.Sound.Name = "Sound";
                    MainForm.Sound.Size = new System.Drawing.Size(60, 30);
                    MainForm.Sound.SizeMode = PictureBoxSizeMode.StretchImage;
                    MainForm.Sound.Image = Properties.Resources._3209531_49;
                    // The same MouseDown, MouseLeave, MouseMove and MouseHover handlers are
                    // attached in every branch, so each placed item responds to the mouse through
                    // this document's shared handlers.
                    MainForm.Sound.MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.Sound.MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.Sound.MouseMove += new MouseEventHandler(this.MyMouseMove);
                    MainForm.Sound.MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    // Adding to panel2 parents the control on the design surface, and BringToFront
                    // then puts it above items placed earlier.
                    panel2.Controls.Add(MainForm.Sound);
                    // m_seletedCtrl is set to the new item, so this document's selection refers to
                    // what was just placed.
                    m_seletedCtrl = MainForm.Sound;
                    MainForm.Sound.BringToFront();
                    // The sound button is painted black, and its Enabled is set to false further
                    // down, so the toolbox shows that the sound item is now on the page.
                    MainForm.m_toolbox.btSou.BackColor = Color.Black;
                    ProBase.CurCtrl = "Sound";
                    // The property object mirrors the control: its position is the click point and
                    // its 60 by 30 size matches the Size given to the control above.
                    MainForm.ProSound.X轴 = e.X;
                    MainForm.ProSound.Y轴 = e.Y;
                    MainForm.ProSound.名称 = "声音";
                    MainForm.ProSound.宽 = 60;
                    MainForm.ProSound.高 = 30;
                    // CtrlProperty runs only after ProBase.CurCtrl and ProSound are filled, so it
                    // sees the new values for this item.
                    CtrlProperty(MainForm.Sound);
                    this.Cursor = Cursors.Default;
                    // Resetting the tool code to 0 ends placement mode. No branch matches 0, so a
                    // later left click only activates the document.
                    ProBase.intCursor = 0;
                    MainForm.m_toolbox.btSou.Enabled = false;
                    MainForm.m_toolbox.btCursor.BackColor = Color.White;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    // SoundStatus is set to 1 once the sound item is placed.
                    ProBase.SoundStatus = 1;
                }
                else if (ProBase.intCursor == 1)
                {
                    // Tool code 1 places the map. Like the sound item, it reuses the single
                    // MainForm.PicMap control, shown with a fixed 222 by 185 size.
                    MainForm.PicMap.Visible = true;
                    MainForm.PicMap.Location = new Point(e.X, e.Y);
                    MainForm.PicMap.Name = "PicMap";
                    // The background colour is parsed from an HTML hex string through
                    // ColorTranslator.
                    MainForm.PicMap.BackColor = ColorTranslator.FromHtml("#408080");
                    MainForm.PicMap.Image = Properties.Resources.dit;
                    MainForm.PicMap.Size = new System.Drawing.Size(222, 185);
                    MainForm.PicMap.SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.PicMap.MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.PicMap.MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.PicMap.MouseMove += new MouseEventHandler(this.MyMouseMove);
                    // Besides the shared mouse handlers, the map also gets a DoubleClick handler,
                    // PicMap_DoubleClick.
                    MainForm.PicMap.DoubleClick += new EventHandler(PicMap_DoubleClick);
                    MainForm.PicMap.MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    panel2.Controls.Add(MainForm.PicMap);
                    m_seletedCtrl = MainForm.PicMap;
                    MainForm.PicMap.BringToFront();
                    MainForm.m_toolbox.btMap.BackColor = Color.Black;
                    ProBase.CurCtrl = "PicMap";
                    // ProMap records the same position and the same 222 by 185 size given to the
                    // control.
                    MainForm.ProMap.X轴 = e.X;
                    MainForm.ProMap.Y轴 = e.Y;
                    MainForm.ProMap.名称 = "地图";
                    MainForm.ProMap.宽 = 222;
                    MainForm.ProMap.高 = 185;
                    CtrlProperty(MainForm.PicMap);
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    // The map button is disabled and SoundStatus's counterpart, MapStatus, is set
                    // to 1 a few lines below.
                    MainForm.m_toolbox.btMap.Enabled = false;
                    MainForm.m_toolbox.btMap.BackColor = Color.Black;
                    MainForm.m_toolbox.btCursor.BackColor = Color.White;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    ProBase.MapStatus = 1;
                }
                else if (ProBase.intCursor == 3)
                {
                    // Tool code 3 places the thumbnail strip: a shared container with a single
                    // border and AutoScroll on, so child images that extend past its edges can be
                    // scrolled to.
                    MainForm.ctrThum.Location = new Point(e.X, e.Y);
                    MainForm.ctrThum.Name = "ctrThum";
                    MainForm.ctrThum.AutoScroll = true;
                    MainForm.ctrThum.BorderStyle = BorderStyle.FixedSingle;
                    MainForm.ctrThum.MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.ctrThum.MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.ctrThum.MouseMove += new MouseEventHandler(this.MyMouseMove);
                    // Double-clicking either the strip or any of its images goes to
                    // ctrThum_DoubleClick.
                    MainForm.ctrThum.DoubleClick += new EventHandler(ctrThum_DoubleClick);
                    MainForm.ctrThum.MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    panel2.Controls.Add(MainForm.ctrThum);
                    m_seletedCtrl = MainForm.ctrThum;
                    MainForm.ctrThum.BringToFront();
                    // A new ProThum replaces any earlier property object for the strip. Its 图片宽度
                    // and 图片高度 are read straight away for the child image sizes, so they hold
                    // whatever the new object starts with.
                    MainForm.ProThum = new ProThum();
                    MainForm.ProThum.名称 = "微缩图";
                    MainForm.ProThum.X轴 = e.X;
                    MainForm.ProThum.Y轴 = e.Y;
                    MainForm.ProThum.宽度 = 276;
                    MainForm.ProThum.高度 = 109;
                    // Four images are laid out left to right in one row. The first sits at (1, 1)
                    // and each later one starts at the previous one's Right, which is Left plus
                    // Width; with a width of 60 they start at x = 1, 61, 121 and 181.
                    for (int i = 0; i < 4; i++)
                    {
                        // Each pass puts a new PictureBox into slot i of MainForm.ctrThumImage,
                        // replacing what that slot held before.
                        MainForm.ctrThumImage[i] = new PictureBox();
                        MainForm.ctrThumImage[i].Name = "ctrThumImage" + i.ToString();
                        MainForm.ctrThumImage[i].Width = MainForm.ProThum.图片宽度;
                        MainForm.ctrThumImage[i].Height = MainForm.ProThum.图片高度;
                        MainForm.ctrThumImage[i].BorderStyle = BorderStyle.FixedSingle;
                        MainForm.ctrThumImage[i].SizeMode = PictureBoxSizeMode.StretchImage;
                        MainForm.ctrThumImage[i].MouseDown += new MouseEventHandler(this.MyMouseDown);
                        MainForm.ctrThumImage[i].MouseLeave += new EventHandler(this.MyMouseLeave);
                        // The thumbnail images use MyThumMouseMove for mouse moves, not the
                        // MyMouseMove handler that other items use.
                        MainForm.ctrThumImage[i].MouseMove += new MouseEventHandler(this.MyThumMouseMove);
                        MainForm.ctrThumImage[i].DoubleClick += new EventHandler(ctrThum_DoubleClick);
                        MainForm.ctrThumImage[i].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                        if (i == 0)
                        {
                            MainForm.ctrThumImage[i].Location = new Point(1, 1);
                        }
                        else
                        {
                            MainForm.ctrThumImage[i].Location = new Point(MainForm.ctrThumImage[i - 1].Right, 1);
                        }
                        // The images are children of ctrThum, not panel2, so their locations are
                        // relative to the strip.
                        MainForm.ctrThum.Controls.Add(MainForm.ctrThumImage[i]);
                    }
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    // CurCtrl names the strip, not one of its images, before CtrlProperty is
                    // called on the strip.
                    ProBase.CurCtrl = "ctrThum";
                    CtrlProperty(MainForm.ctrThum);
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    ProBase.ThumStatus = 1;
                    // The strip is made visible only after its four images have been added.
                    MainForm.ctrThum.Visible = true;
                }
                else if (ProBase.intCursor == 11)
                {
                    // Tool code 11 places a Flash item in slot SwfID of MainForm.Swf. Every line
                    // in this branch uses that same index, and SwfID only increases at the very
                    // end. If SwfID is past the end of the array, this first assignment throws
                    // IndexOutOfRangeException before anything else in the branch changes.
                    MainForm.Swf[MainForm.SwfID] = new PictureBox();
                    MainForm.Swf[MainForm.SwfID].Location = new Point(e.X, e.Y);
                    MainForm.Swf[MainForm.SwfID].Size = new System.Drawing.Size(100, 50);
                    // Names come from the counter. With SwfID = 2, the control is "FlashF2", the
                    // property 名称 is "Flash2", ProBase.SwfFiles gets "2", CurCtrl becomes
                    // "FlashF2", and SwfID then becomes 3.
                    MainForm.Swf[MainForm.SwfID].Name = "FlashF" + MainForm.SwfID.ToString();
                    MainForm.Swf[MainForm.SwfID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Swf[MainForm.SwfID].SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.Swf[MainForm.SwfID].Image = Properties.Resources.FullScreen;
                    MainForm.Swf[MainForm.SwfID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.Swf[MainForm.SwfID].MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.Swf[MainForm.SwfID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                    MainForm.Swf[MainForm.SwfID].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    // The counter value is recorded as a string in ProBase.SwfFiles, alongside the
                    // control and property objects stored at that same index.
                    ProBase.SwfFiles.Add(MainForm.SwfID.ToString());
                    panel2.Controls.Add(MainForm.Swf[MainForm.SwfID]);
                    MainForm.Swf[MainForm.SwfID].BringToFront();
                    m_seletedCtrl = MainForm.Swf[MainForm.SwfID];
                    // A fresh ProSwf is created at the same slot and given the click point and the
                    // 100 by 50 size used for the control.
                    MainForm.ProSwf[MainForm.SwfID] = new ProSwf();
                    MainForm.ProSwf[MainForm.SwfID].名称 = "Flash" + MainForm.SwfID.ToString();
                    MainForm.ProSwf[MainForm.SwfID].X轴 = e.X;
                    MainForm.ProSwf[MainForm.SwfID].Y轴 = e.Y;
                    MainForm.ProSwf[MainForm.SwfID].宽 = 100;
                    MainForm.ProSwf[MainForm.SwfID].高 = 50;
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    MainForm.m_toolbox.btSwf.BackColor = Color.Black;
                    ProBase.CurCtrl = "FlashF" + MainForm.SwfID.ToString();
                    CtrlProperty(MainForm.Swf[MainForm.SwfID]);
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    // The counter is incremented last, so the next Flash item takes the next slot
                    // and name.
                    MainForm.SwfID++;
                }
                // 绘制视频
                else if (ProBase.intCursor == 12)
                {
                    // Tool code 12 places a video item. It follows the Flash pattern with the
                    // Video and ProVideo arrays, the VideoID counter, the "Video" control-name
                    // prefix and the ProBase.VideoFiles list.
                    MainForm.Video[MainForm.VideoID] = new PictureBox();
                    MainForm.Video[MainForm.VideoID].Location = new Point(e.X, e.Y);
                    MainForm.Video[MainForm.VideoID].Size = new System.Drawing.Size(100, 50);
                    MainForm.Video[MainForm.VideoID].Name = "Video" + MainForm.VideoID.ToString();
                    MainForm.Video[MainForm.VideoID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Video[MainForm.VideoID].SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.Video[MainForm.VideoID].Image = Properties.Resources._10728;
                    MainForm.Video[MainForm.VideoID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.Video[MainForm.VideoID].MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.Video[MainForm.VideoID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                    MainForm.Video[MainForm.VideoID].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    // The list entry, control name and property name all come from the same
                    // VideoID value, which is incremented only at the end of this branch.
                    ProBase.VideoFiles.Add(MainForm.VideoID.ToString());
                    panel2.Controls.Add(MainForm.Video[MainForm.VideoID]);
                    MainForm.Video[MainForm.VideoID].BringToFront();
                    m_seletedCtrl = MainForm.Video[MainForm.VideoID];
                    MainForm.ProVideo[MainForm.VideoID] = new ProVideo();
                    MainForm.ProVideo[MainForm.VideoID].名称 = "视频" + MainForm.VideoID.ToString();
                    MainForm.ProVideo[MainForm.VideoID].X轴 = e.X;
                    MainForm.ProVideo[MainForm.VideoID].Y轴 = e.Y;
                    MainForm.ProVideo[MainForm.VideoID].宽 = 100;
                    MainForm.ProVideo[MainForm.VideoID].高 = 50;
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    MainForm.m_toolbox.btVideo.BackColor = Color.Black;
                    ProBase.CurCtrl = "Video" + MainForm.VideoID.ToString();
                    CtrlProperty(MainForm.Video[MainForm.VideoID]);
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.VideoID++;
                }
                else if (ProBase.intCursor == 4)
                {
                    // Tool code 4 places a picture item. It follows the same pattern with the Pic
                    // and ProPic arrays, the PicID counter, the "PicT" name prefix and
                    // ProBase.PicImages.
                    MainForm.Pic[MainForm.PicID] = new PictureBox();
                    MainForm.Pic[MainForm.PicID].Location = new Point(e.X, e.Y);
                    MainForm.Pic[MainForm.PicID].Size = new System.Drawing.Size(100, 50);
                    MainForm.Pic[MainForm.PicID].Name = "PicT" + MainForm.PicID.ToString();
                    MainForm.Pic[MainForm.PicID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.Pic[MainForm.PicID].SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.Pic[MainForm.PicID].Image = Properties.Resources.tup;
                    MainForm.Pic[MainForm.PicID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.Pic[MainForm.PicID].MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.Pic[MainForm.PicID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                    MainForm.Pic[MainForm.PicID].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    // PicImages receives the counter as text, so it lines up with the "PicT" +
                    // PicID control name.
                    ProBase.PicImages.Add(MainForm.PicID.ToString());
                    panel2.Controls.Add(MainForm.Pic[MainForm.PicID]);
                    MainForm.Pic[MainForm.PicID].BringToFront();
                    m_seletedCtrl = MainForm.Pic[MainForm.PicID];
                    MainForm.ProPic[MainForm.PicID] = new ProPic();
                    MainForm.ProPic[MainForm.PicID].名称 = "图片" + MainForm.PicID.ToString();
                    MainForm.ProPic[MainForm.PicID].X轴 = e.X;
                    MainForm.ProPic[MainForm.PicID].Y轴 = e.Y;
                    MainForm.ProPic[MainForm.PicID].宽 = 100;
                    MainForm.ProPic[MainForm.PicID].高 = 50;
                    this.Cursor = Cursors.Default;
                    ProBase.intCursor = 0;
                    MainForm.m_toolbox.btPic.BackColor = Color.Black;
                    ProBase.CurCtrl = "PicT" + MainForm.PicID.ToString();
                    CtrlProperty(MainForm.Pic[MainForm.PicID]);
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.PicID++;
                }
                else if (ProBase.intCursor == 5)
                {
                    // Tool code 5 places a 220 by 150 rich text box in slot RTextID, with the
                    // placeholder text "文字".
                    MainForm.RTextBox[MainForm.RTextID] = new RichTextBox();
                    MainForm.RTextBox[MainForm.RTextID].Location = new Point(e.X, e.Y);
                    MainForm.RTextBox[MainForm.RTextID].Size = new System.Drawing.Size(220, 150);
                    MainForm.RTextBox[MainForm.RTextID].Name = "RTextBox" + MainForm.RTextID.ToString();
                    MainForm.RTextBox[MainForm.RTextID].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.RTextBox[MainForm.RTextID].Text = "文字";
                    MainForm.RTextBox[MainForm.RTextID].Enabled = true;
                    MainForm.RTextBox[MainForm.RTextID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.RTextBox[MainForm.RTextID].MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.RTextBox[MainForm.RTextID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                    // RTextBox_TextChanged is attached here. It is the only branch that listens
                    // for text edits.
                    MainForm.RTextBox[MainForm.RTextID].TextChanged += new EventHandler(RTextBox_TextChanged);
                    MainForm.RTextBox[MainForm.RTextID].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    // ProBase.RTextBox lists the text items by counter, in the same way the other
                    // array-based kinds use their own lists.
                    ProBase.RTextBox.Add(MainForm.RTextID.ToString());
                    panel2.Controls.Add(MainForm.RTextBox[MainForm.RTextID]);
                    MainForm.RTextBox[MainForm.RTextID].BringToFront();
                    m_seletedCtrl = MainForm.RTextBox[MainForm.RTextID];
                    MainForm.ProText[MainForm.RTextID] = new ProText();
                    MainForm.ProText[MainForm.RTextID].名称 = "文字" + MainForm.RTextID.ToString();
                    MainForm.ProText[MainForm.RTextID].X轴 = e.X;
                    MainForm.ProText[MainForm.RTextID].Y轴 = e.Y;
                    MainForm.ProText[MainForm.RTextID].宽 = 220;
                    MainForm.ProText[MainForm.RTextID].高 = 150;
                    // 文字内容 starts with the same placeholder as the control's Text, so the property
                    // object and the control begin in agreement.
                    MainForm.ProText[MainForm.RTextID].文字内容 = "文字";
                    this.Cursor = Cursors.Default;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.m_toolbox.btText.BackColor = Color.Black;
                    ProBase.intCursor = 0;
                    ProBase.CurCtrl = "RTextBox" + MainForm.RTextID.ToString();
                    CtrlProperty(MainForm.RTextBox[MainForm.RTextID]);
                    // RTextID is incremented after CtrlProperty, so the whole branch refers to one
                    // slot.
                    MainForm.RTextID++;
                }
                else if (ProBase.intCursor == 6)
                {
                    // Tool code 6 places a 24 by 24 viewpoint marker with a transparent background
                    // in slot DirectID.
                    MainForm.PDirect[MainForm.DirectID] = new PictureBox();
                    MainForm.PDirect[MainForm.DirectID].Location = new Point(e.X, e.Y);
                    MainForm.PDirect[MainForm.DirectID].Size = new System.Drawing.Size(24, 24);
                    MainForm.PDirect[MainForm.DirectID].Name = "PDirect" + MainForm.DirectID.ToString();
                    MainForm.PDirect[MainForm.DirectID].BackColor = Color.Transparent;
                    MainForm.PDirect[MainForm.DirectID].SizeMode = PictureBoxSizeMode.CenterImage;
                    MainForm.PDirect[MainForm.DirectID].Image = Properties.Resources.r3_11;
                    MainForm.PDirect[MainForm.DirectID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.PDirect[MainForm.DirectID].MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.PDirect[MainForm.DirectID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                    // Viewpoint markers also get a DoubleClick handler, PDirect_DoubleClick.
                    MainForm.PDirect[MainForm.DirectID].DoubleClick += new EventHandler(PDirect_DoubleClick);
                    MainForm.PDirect[MainForm.DirectID].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    ProBase.RDirectImages.Add(MainForm.DirectID.ToString());
                    panel2.Controls.Add(MainForm.PDirect[MainForm.DirectID]);
                    MainForm.PDirect[MainForm.DirectID].BringToFront();
                    m_seletedCtrl = MainForm.PDirect[MainForm.DirectID];
                    // A tree node is added under treeNode5 in the solution explorer. Its Name
                    // equals the control's Name, so both share the key "PDirect" + DirectID, and
                    // image index 14 is used for both its normal and selected states.
                    TreeNode node = new TreeNode();
                    node.ImageIndex = 14;
                    node.SelectedImageIndex = 14;
                    node.Name = "PDirect" + MainForm.DirectID.ToString();
                    node.Text = "视角" + MainForm.DirectID.ToString();
                    MainForm.m_solutionExplorer.treeNode5.Nodes.Add(node);
                    // ExpandAll opens the parent node, so the new entry is visible right away.
                    MainForm.m_solutionExplorer.treeNode5.ExpandAll();
                    MainForm.ProDirect[MainForm.DirectID] = new Prodirect();
                    // The viewpoint records the current map from ProBase.CurMap and the click
                    // point. Unlike the other array-based kinds, no width or height is set on its
                    // property object.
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
                    MainForm.DirectID++;
                }
                else if (ProBase.intCursor == 7)
                {
                    // Tool code 7 places a hotspot only when ProBase.CurPanoType is 0. For any
                    // other value nothing happens: intCursor stays 7 and the cursors are not
                    // reset, so the next left click tries again.
                    if (ProBase.CurPanoType == 0)
                    {
                        // The hotspot is a 24 by 24 transparent picture box in slot HotID. Here it
                        // is added to panel2 before its handlers are attached, which is still in
                        // place before any later mouse event reaches it.
                        MainForm.PHotspot[MainForm.HotID] = new PictureBox();
                        MainForm.PHotspot[MainForm.HotID].Location = new Point(e.X, e.Y);
                        MainForm.PHotspot[MainForm.HotID].Size = new System.Drawing.Size(24, 24);
                        MainForm.PHotspot[MainForm.HotID].BackColor = Color.Transparent;
                        MainForm.PHotspot[MainForm.HotID].Name = "PHotspot" + MainForm.HotID.ToString();
                        MainForm.PHotspot[MainForm.HotID].Image = Properties.Resources.hotspot4_21;
                        MainForm.PHotspot[MainForm.HotID].SizeMode = PictureBoxSizeMode.StretchImage;
                        panel2.Controls.Add(MainForm.PHotspot[MainForm.HotID]);
                        m_seletedCtrl = MainForm.PHotspot[MainForm.HotID];
                        MainForm.PHotspot[MainForm.HotID].BringToFront();
                        ProBase.HotspotImages.Add(MainForm.HotID.ToString());
                        MainForm.PHotspot[MainForm.HotID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                        MainForm.PHotspot[MainForm.HotID].MouseLeave += new EventHandler(this.MyMouseLeave);
                        MainForm.PHotspot[MainForm.HotID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                        MainForm.PHotspot[MainForm.HotID].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                        // The solution explorer gets a node under treeNode4, keyed "PHotspot" +
                        // HotID, with image index 10.
                        TreeNode node = new TreeNode();
                        node.ImageIndex = 10;
                        node.SelectedImageIndex = 10;
                        node.Name = "PHotspot" + MainForm.HotID.ToString();
                        node.Text = "热点" + MainForm.HotID.ToString();
                        MainForm.m_solutionExplorer.treeNode4.Nodes.Add(node);
                        MainForm.m_solutionExplorer.treeNode4.ExpandAll();
                        // Each hotspot has two property objects at the same index. ProHotspot
                        // carries the named properties set below, and ProHotspot1 carries the
                        // panorama index and the relative X and Y.
                        MainForm.ProHotspot[MainForm.HotID] = new ProHotspot();
                        MainForm.ProHotspot1[MainForm.HotID] = new ProHotspot1();
                        MainForm.ProHotspot[MainForm.HotID].名称 = "热点" + MainForm.HotID.ToString();
                        MainForm.ProHotspot[MainForm.HotID].X轴 = e.X;
                        MainForm.ProHotspot[MainForm.HotID].Y轴 = e.Y;
                        MainForm.ProHotspot[MainForm.HotID].宽 = 16;
                        MainForm.ProHotspot[MainForm.HotID].高 = 16;
                        // The hotspot is tied to the current panorama by name through
                        // ProBase.CurPano, and by position through ProBase.CurPanoIndex.
                        MainForm.ProHotspot[MainForm.HotID].所在全景图 = ProBase.CurPano;
                        MainForm.ProHotspot1[MainForm.HotID].PanoIndex = ProBase.CurPanoIndex;
                        // X and Y are the centre of a 宽 by 高 box, stored as fractions of
                        // MainForm.dummyDoc1.panel2's size. With e.X = 392, 宽 = 16 and a panel
                        // width of 800, the result is (392 + 8) / 800 = 0.5. The cast to double
                        // keeps the division from being integer division.
                        double x = ((double)e.X + MainForm.ProHotspot[MainForm.HotID].宽 / 2) / MainForm.dummyDoc1.panel2.Width;
                        double y = ((double)e.Y + MainForm.ProHotspot[MainForm.HotID].高 / 2) / MainForm.dummyDoc1.panel2.Height;
                        MainForm.ProHotspot1[MainForm.HotID].X = x;
                        MainForm.ProHotspot1[MainForm.HotID].Y = y;
                        this.Cursor = Cursors.Default;
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        MainForm.m_toolbox.bthot.BackColor = Color.Black;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "PHotspot" + MainForm.HotID.ToString();
                        // New hotspots default to linking to a panorama, with image as the file
                        // type.
                        MainForm.ProHotspot[MainForm.HotID].链接目标类型 = "链接全景图";
                        MainForm.ProHotspot[MainForm.HotID].设置文件类型 = "图片";
                        // The visibility calls match those defaults. The three mouse-state image
                        // entries and the panorama chooser are shown, while the Flash, video,
                        // web-address, open-mode and linked-image entries are hidden, each
                        // selected by the name passed.
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "鼠标按下时图片", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "鼠标离开时图片", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[MainForm.HotID], "鼠标选中时图片", true);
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
                        // CtrlProperty is called after the defaults and visibility are set, and
                        // HotID advances only once the whole hotspot is built.
                        CtrlProperty(MainForm.PHotspot[MainForm.HotID]);
                        MainForm.HotID++;
                    }
                }
                    // 绘制标签
                else if (ProBase.intCursor == 8)
                {

                    // Tool code 8 places a 28 by 28 transparent label marker in slot LabID and
                    // lists it in ProBase.Ulabels.
                    MainForm.Ulabel[MainForm.LabID] = new PictureBox();
                    MainForm.Ulabel[MainForm.LabID].Location = new Point(e.X, e.Y);
                    MainForm.Ulabel[MainForm.LabID].Image = Properties.Resources._37;
                    MainForm.Ulabel[MainForm.LabID].Size = new System.Drawing.Size(28, 28);
                    MainForm.Ulabel[MainForm.LabID].BackColor = Color.Transparent;
                    MainForm.Ulabel[MainForm.LabID].Name = "Ulabel" + MainForm.LabID.ToString();
                    ProBase.Ulabels.Add(MainForm.LabID.ToString());
                    panel2.Controls.Add(MainForm.Ulabel[MainForm.LabID]);
                    m_seletedCtrl = MainForm.Ulabel[MainForm.LabID];
                    MainForm.Ulabel[MainForm.LabID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.Ulabel[MainForm.LabID].MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.Ulabel[MainForm.LabID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                    MainForm.Ulabel[MainForm.LabID].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    MainForm.Ulabel[MainForm.LabID].BringToFront();
                    // The tree node goes under treeNode6 with image index 16, keyed by the same
                    // "Ulabel" + LabID name as the control.
                    TreeNode node = new TreeNode();
                    node.ImageIndex = 16;
                    node.SelectedImageIndex = 16;
                    node.Name = "Ulabel" + MainForm.LabID.ToString();
                    node.Text = "标签" + MainForm.LabID.ToString();
                    MainForm.m_solutionExplorer.treeNode6.Nodes.Add(node);
                    MainForm.m_solutionExplorer.treeNode6.ExpandAll();
                    MainForm.ProLabel[MainForm.LabID] = new ProLabel();
                    MainForm.ProLabel[MainForm.LabID].名称 = "标签 " + MainForm.LabID.ToString();
                    MainForm.ProLabel[MainForm.LabID].X轴 = e.X;
                    MainForm.ProLabel[MainForm.LabID].Y轴 = e.Y;
                    // Like a hotspot, a label records the current panorama's name and index, but
                    // both are stored on the single ProLabel object.
                    MainForm.ProLabel[MainForm.LabID].所在全景图 = ProBase.CurPano;
                    MainForm.ProLabel[MainForm.LabID].全景图顺序 = ProBase.CurPanoIndex;
                    // The 14 is half of the marker's 28-pixel size, so X and Y give the marker's
                    // centre as a fraction of the panel. With e.X = 186 and a width of 400, the
                    // result is 200 / 400 = 0.5.
                    double x = ((double)e.X + 14) / MainForm.dummyDoc1.panel2.Width;
                    double y = ((double)e.Y + 14) / MainForm.dummyDoc1.panel2.Height;
                    MainForm.ProLabel[MainForm.LabID].X = x;
                    MainForm.ProLabel[MainForm.LabID].Y = y;
                    this.Cursor = Cursors.Default;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.m_toolbox.btLabel.BackColor = Color.Black;
                    ProBase.intCursor = 0;
                    ProBase.CurCtrl = "Ulabel" + MainForm.LabID.ToString();
                    CtrlProperty(MainForm.Ulabel[MainForm.LabID]);
                    // LabID advances last, after CtrlProperty has run for this label.
                    MainForm.LabID++;
                }
                else if (ProBase.intCursor == 9)
                {
                    // Tool code 9 places a 60 by 30 command button in slot ButID. It uses the same
                    // image as the sound item and is listed in ProBase.BButton. No tree node is
                    // added for buttons.
                    MainForm.BButton[MainForm.ButID] = new PictureBox();
                    MainForm.BButton[MainForm.ButID].Location = new Point(e.X, e.Y);
                    MainForm.BButton[MainForm.ButID].Size = new System.Drawing.Size(60, 30);
                    MainForm.BButton[MainForm.ButID].SizeMode = PictureBoxSizeMode.StretchImage;
                    MainForm.BButton[MainForm.ButID].Image = Properties.Resources._3209531_49;
                    MainForm.BButton[MainForm.ButID].Name = "BButton" + MainForm.ButID.ToString();
                    ProBase.BButton.Add(MainForm.ButID.ToString());
                    panel2.Controls.Add(MainForm.BButton[MainForm.ButID]);
                    MainForm.BButton[MainForm.ButID].BringToFront();
                    m_seletedCtrl = MainForm.BButton[MainForm.ButID];
                    MainForm.BButton[MainForm.ButID].MouseDown += new MouseEventHandler(this.MyMouseDown);
                    MainForm.BButton[MainForm.ButID].MouseLeave += new EventHandler(this.MyMouseLeave);
                    MainForm.BButton[MainForm.ButID].MouseMove += new MouseEventHandler(this.MyMouseMove);
                    MainForm.BButton[MainForm.ButID].MouseHover += new EventHandler(this.DummyDoc_MouseHover);
                    // As with hotspots, two property objects share the index. ProButton gets the
                    // name, position, file type "图片" and command mode "无".
                    MainForm.ProButton[MainForm.ButID] = new ProButton();
                    MainForm.ProButton1[MainForm.ButID] = new ProButton1();
                    MainForm.ProButton[MainForm.ButID].名称 = "命令按钮 " + MainForm.ButID.ToString();
                    MainForm.ProButton[MainForm.ButID].X轴 = e.X;
                    MainForm.ProButton[MainForm.ButID].Y轴 = e.Y;
                    MainForm.ProButton[MainForm.ButID].设置文件类型 = "图片";
                    MainForm.ProButton[MainForm.ButID].命令方式 = "无";
                    this.Cursor = Cursors.Default;
                    MainForm.m_toolbox.Cursor = Cursors.Default;
                    MainForm.m_toolbox.btButton.BackColor = Color.Black;
                    ProBase.intCursor = 0;
                    ProBase.CurCtrl = "BButton" + MainForm.ButID.ToString();
                    // For the default command mode, the link, file, panorama, Flash, video and
                    // show/hide image entries are hidden, and only the three mouse-state image
                    // entries are shown.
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
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", true);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "视频文件", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                    CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                    // CtrlProperty runs after the visibility settings, and ButID then moves on to
                    // the next free slot.
                    CtrlProperty(MainForm.BButton[MainForm.ButID]);
                    MainForm.ButID++;
                }
            }
        }
    }
}
