/*
 * Duplicates the control currently selected on this document's canvas. The single handler reads
 * the selected control's Name: the text prefix gives the control's kind, and the numeric suffix
 * gives its slot in MainForm's per-kind arrays. It builds a new control in the next free slot of
 * that array, 10 pixels right of and below the source, plus a matching entry in the parallel
 * MainForm property array. Every branch then adds the copy to panel2, makes it the selection,
 * records its ID in a ProBase list, sets ProBase.CurCtrl, passes the copy to CtrlProperty and
 * finally advances that kind's ID counter. Some kinds also get a solution-explorer tree node and
 * position ratios measured against a panel's size.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Management;

namespace DockSample
{
    public partial class DummyDoc : DockContent
    {
        #region 向全景图中加入内容
        /// <summary>
        /// Click handler for paste. It uses nothing from sender or e and works only from
        /// m_seletedCtrl and MainForm's arrays and counters. For a source named "Video2" with
        /// MainForm.VideoID at 5, the copy goes into MainForm.Video[5] as "Video5", ProVideo[5] is
        /// filled and VideoID becomes 6. Names matching none of the prefixes below, and the two
        /// excluded names, fall through with no change.
        /// </summary>
        public void menuItemPaste_Click(object sender, EventArgs e)
        {
            // Activates this document window first. Every pasted control is added to this.panel2,
            // so the window receiving the paste is the one brought forward. The hotspot and label
            // branches below measure their ratios against MainForm.dummyDoc1.panel2, not
            // this.panel2.
            this.Activate();
            // All branches run inside one try whose catch is empty. A null m_seletedCtrl, a name
            // suffix that int.Parse rejects, an ID beyond an array's length or a null entry at the
            // source index each throws and ends the handler quietly. Steps already done stay done.
            // A control may already sit on panel2 while its property entry and ID counter were
            // never set, because each counter is advanced only as the last step of its branch.
            try
            {
                // Controls named exactly "ctrThum" or "Sound" are never duplicated; the empty
                // block leaves the selection, counters and canvas untouched. These are
                // whole-string comparisons, so a name such as "Sound1" is not excluded here and
                // goes on to the prefix tests.
                if (m_seletedCtrl.Name == "ctrThum" || m_seletedCtrl.Name == "Sound") { }
                else
                {
                    // Each branch tests for its prefix at position 0 of the name, so "PicT7"
                    // matches here but "MyPicT7" does not. The prefixes do not overlap, so the
                    // order of the tests does not change the outcome. For example, "PicWall3"
                    // fails this test because its fourth character is W, not T.
                    if (m_seletedCtrl.Name.IndexOf("PicT") == 0)
                    {
                        // The source's slot number is the name with "PicT" removed and the rest
                        // parsed, so "PicT12" gives 12. Replace removes every occurrence, not only
                        // the prefix. A non-numeric remainder such as "PicTa" makes int.Parse
                        // throw into the empty catch. The index addresses MainForm.Pic and is read
                        // again below for size, mode and image.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("PicT", ""));

                        // The copy takes slot MainForm.PicID, the next unused picture ID. That
                        // number is reused for the control's Name, the ProBase list entry, the
                        // ProPic entry and CurCtrl, which keeps all of them in step. PicID is
                        // advanced only at the very end of this branch.
                        MainForm.Pic[MainForm.PicID] = new System.Windows.Forms.PictureBox();
                        // The copy is placed 10 pixels right of and 10 below the source, so a
                        // source at (100, 50) gives (110, 60). The selection moves to the copy at
                        // the end, so the next paste copies the copy. Three pastes in a row
                        // therefore land at +10, +20 and +30 from the original.
                        MainForm.Pic[MainForm.PicID].Location = new System.Drawing.Point(MainForm.Pic[index].Left + 10, MainForm.Pic[index].Top + 10);
                        // Width and height match the source exactly. The ProPic entry below takes
                        // its 宽 and 高 from the same source values, so the box and its property
                        // entry agree on size.
                        MainForm.Pic[MainForm.PicID].Size = new System.Drawing.Size(MainForm.Pic[index].Width, MainForm.Pic[index].Height);
                        MainForm.Pic[MainForm.PicID].Name = "PicT" + MainForm.PicID.ToString();
                        MainForm.Pic[MainForm.PicID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        // SizeMode is copied from the source. The direction, hotspot, video-wall
                        // and wall-picture branches instead force CenterImage, and the button
                        // branch forces StretchImage.
                        MainForm.Pic[MainForm.PicID].SizeMode = MainForm.Pic[index].SizeMode;
                        MainForm.Pic[MainForm.PicID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        // Image is a reference type, so after this assignment the copy and the
                        // source point at the same Image object rather than two separate bitmaps.
                        // A change made to that object through either box shows in both.
                        MainForm.Pic[MainForm.PicID].Image = MainForm.Pic[index].Image;
                        // The copy is subscribed to this document's MouseDown, MouseLeave,
                        // MouseMove and MouseHover handlers. A new PictureBox starts with no
                        // subscriptions, and copying properties does not carry the source's
                        // handlers over. Without these lines the pasted box would get none of this
                        // handling.
                        MainForm.Pic[MainForm.PicID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.Pic[MainForm.PicID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.Pic[MainForm.PicID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.Pic[MainForm.PicID].MouseHover+=new EventHandler(DummyDoc_MouseHover);
                        // The new ID goes into ProBase.PicImages as a bare number string, for
                        // example "5", not as the control name "PicT5".
                        ProBase.PicImages.Add(MainForm.PicID.ToString());

                        // Adding the copy to panel2 puts it on this document's canvas.
                        // BringToFront then raises it above its siblings, the source included, so
                        // the offset copy is drawn on top where the two overlap.
                        this.panel2.Controls.Add(MainForm.Pic[MainForm.PicID]);
                        MainForm.Pic[MainForm.PicID].BringToFront();
                        // The selection now refers to the copy. This is what makes a repeated
                        // paste cascade from the newest box rather than from the original.
                        m_seletedCtrl = MainForm.Pic[MainForm.PicID];

                       
                            // A fresh ProPic is built for the copy. It gets a numbered 名称, the
                            // copy's own offset position in X轴 and Y轴, and the source's size in 宽
                            // and 高. Any other field keeps whatever a new ProPic holds. With PicID
                            // 5 and the copy at (110, 60), 名称 is "图片5", X轴 is 110 and Y轴 is 60.
                            MainForm.ProPic[MainForm.PicID] = new ProPic();
                            MainForm.ProPic[MainForm.PicID].名称 = "图片"+MainForm.PicID.ToString();
                            MainForm.ProPic[MainForm.PicID].X轴 = MainForm.Pic[MainForm.PicID].Left;
                            MainForm.ProPic[MainForm.PicID].Y轴 = MainForm.Pic[MainForm.PicID].Top;
                            MainForm.ProPic[MainForm.PicID].宽 = MainForm.Pic[index].Width;
                            MainForm.ProPic[MainForm.PicID].高 = MainForm.Pic[index].Height;
                        
                        // The cursor reset on this document and on the toolbox, and
                        // ProBase.intCursor = 0, run on every completed paste. CurCtrl is then set
                        // to the same string as the copy's Name, for example "PicT5".
                        this.Cursor = Cursors.Default;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "PicT" + MainForm.PicID.ToString();
                        // CtrlProperty receives the copy only after its ProPic entry and CurCtrl
                        // have been filled in, so both already hold the new ID's values when it
                        // runs.
                        CtrlProperty(MainForm.Pic[MainForm.PicID]);
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        // Advancing PicID last reserves the slot just used, so the next picture
                        // paste goes one slot higher. If an exception is raised earlier in the
                        // branch, PicID keeps its value and the next paste writes that same slot
                        // again.
                        MainForm.PicID++;

                    }
                    else if (m_seletedCtrl.Name.IndexOf("FlashF") == 0)
                    {
                        // The Flash branch repeats the picture branch step by step on the Swf
                        // arrays. It uses the "FlashF" prefix, the 10-pixel offset, a shared
                        // Image, the SwfFiles list, a ProSwf entry and SwfID, so a source named
                        // "FlashF3" gives index 3.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("FlashF", ""));

                        MainForm.Swf[MainForm.SwfID] = new System.Windows.Forms.PictureBox();
                        MainForm.Swf[MainForm.SwfID].Location = new System.Drawing.Point(MainForm.Swf[index].Left + 10, MainForm.Swf[index].Top + 10);
                        MainForm.Swf[MainForm.SwfID].Size = new System.Drawing.Size(MainForm.Swf[index].Width, MainForm.Swf[index].Height);
                        MainForm.Swf[MainForm.SwfID].Name = "FlashF" + MainForm.SwfID.ToString();
                        MainForm.Swf[MainForm.SwfID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        MainForm.Swf[MainForm.SwfID].SizeMode = MainForm.Swf[index].SizeMode;
                        MainForm.Swf[MainForm.SwfID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        MainForm.Swf[MainForm.SwfID].Image = MainForm.Swf[index].Image;
                        MainForm.Swf[MainForm.SwfID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.Swf[MainForm.SwfID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.Swf[MainForm.SwfID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.Swf[MainForm.SwfID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                        // SwfFiles receives the bare SwfID string, in the same form as PicImages
                        // in the picture branch.
                        ProBase.SwfFiles.Add(MainForm.SwfID.ToString());

                        this.panel2.Controls.Add(MainForm.Swf[MainForm.SwfID]);
                        MainForm.Swf[MainForm.SwfID].BringToFront();
                        m_seletedCtrl = MainForm.Swf[MainForm.SwfID];

                       
                            // ProSwf follows the ProPic pattern: a new object named "Flash" plus
                            // the ID, the copy's offset position and the source's size.
                            MainForm.ProSwf[MainForm.SwfID] = new ProSwf();
                            MainForm.ProSwf[MainForm.SwfID].名称 = "Flash"+MainForm.SwfID.ToString();
                            MainForm.ProSwf[MainForm.SwfID].X轴 = MainForm.Swf[MainForm.SwfID].Left;
                            MainForm.ProSwf[MainForm.SwfID].Y轴 = MainForm.Swf[MainForm.SwfID].Top;
                            MainForm.ProSwf[MainForm.SwfID].宽 = MainForm.Swf[index].Width;
                            MainForm.ProSwf[MainForm.SwfID].高 = MainForm.Swf[index].Height;
                        
                        this.Cursor = Cursors.Default;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "FlashF"+MainForm.SwfID.ToString();
                        CtrlProperty(MainForm.Swf[MainForm.SwfID]);
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        // SwfID advances only here, after CtrlProperty, so an exception earlier in
                        // the branch leaves it unchanged.
                        MainForm.SwfID++;

                    }
                    else if (m_seletedCtrl.Name.IndexOf("Video") == 0)
                    {
                        // The video branch is the same pattern again over MainForm.Video,
                        // VideoFiles, ProVideo and VideoID. The copy is a PictureBox showing the
                        // source's Image.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("Video", ""));

                        MainForm.Video[MainForm.VideoID] = new System.Windows.Forms.PictureBox();
                        MainForm.Video[MainForm.VideoID].Location = new System.Drawing.Point(MainForm.Video[index].Left + 10, MainForm.Video[index].Top + 10);
                        MainForm.Video[MainForm.VideoID].Size = new System.Drawing.Size(MainForm.Video[index].Width, MainForm.Video[index].Height);
                        MainForm.Video[MainForm.VideoID].Name = "Video" + MainForm.VideoID.ToString();
                        MainForm.Video[MainForm.VideoID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        MainForm.Video[MainForm.VideoID].SizeMode = MainForm.Video[index].SizeMode;
                        MainForm.Video[MainForm.VideoID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        MainForm.Video[MainForm.VideoID].Image = MainForm.Video[index].Image;
                        MainForm.Video[MainForm.VideoID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.Video[MainForm.VideoID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.Video[MainForm.VideoID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.Video[MainForm.VideoID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                        // VideoFiles holds the bare VideoID string, matching the other ProBase
                        // lists.
                        ProBase.VideoFiles.Add(MainForm.VideoID.ToString());

                        this.panel2.Controls.Add(MainForm.Video[MainForm.VideoID]);
                        MainForm.Video[MainForm.VideoID].BringToFront();
                        m_seletedCtrl = MainForm.Video[MainForm.VideoID];
                       

                        // The ProVideo entry is built fresh, named "视频" plus the ID, with the
                        // copy's position and the source's size. No other field is taken from the
                        // source's ProVideo.
                        MainForm.ProVideo[MainForm.VideoID] = new ProVideo();
                        MainForm.ProVideo[MainForm.VideoID].名称 = "视频" + MainForm.VideoID.ToString();
                        MainForm.ProVideo[MainForm.VideoID].X轴 = MainForm.Video[MainForm.VideoID].Left;
                        MainForm.ProVideo[MainForm.VideoID].Y轴 = MainForm.Video[MainForm.VideoID].Top;
                        MainForm.ProVideo[MainForm.VideoID].宽 = MainForm.Video[index].Width;
                        MainForm.ProVideo[MainForm.VideoID].高 = MainForm.Video[index].Height;

                        this.Cursor = Cursors.Default;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "Video" + MainForm.VideoID.ToString();
                        CtrlProperty(MainForm.Video[MainForm.VideoID]);
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        MainForm.VideoID++;

                    }
                    else if (m_seletedCtrl.Name.IndexOf("RTextBox") == 0)
                    {
                        // Rich text boxes use the "RTextBox" prefix and the RTextID counter. The
                        // copy is a new RichTextBox that carries over the source's Text property
                        // only. Text is the plain-text content, not Rtf, so the source's
                        // formatting is not part of the copy.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("RTextBox", ""));

                        MainForm.RTextBox[MainForm.RTextID] = new RichTextBox();
                        MainForm.RTextBox[MainForm.RTextID].Location = new System.Drawing.Point(MainForm.RTextBox[index].Left + 10, MainForm.RTextBox[index].Top + 10);
                        MainForm.RTextBox[MainForm.RTextID].Size = new System.Drawing.Size(MainForm.RTextBox[index].Width, MainForm.RTextBox[index].Height);
                        MainForm.RTextBox[MainForm.RTextID].Name = "RTextBox" + MainForm.RTextID.ToString();
                        MainForm.RTextBox[MainForm.RTextID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        MainForm.RTextBox[MainForm.RTextID].Text = MainForm.RTextBox[index].Text;
                        // Enabled is set to true explicitly, so the copy accepts input whatever
                        // the source's Enabled state is.
                        MainForm.RTextBox[MainForm.RTextID].Enabled = true;
                        MainForm.RTextBox[MainForm.RTextID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        MainForm.RTextBox[MainForm.RTextID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.RTextBox[MainForm.RTextID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.RTextBox[MainForm.RTextID].MouseMove += new MouseEventHandler(MyMouseMove);
                        // Unlike the picture-like branches, the copy also gets
                        // RTextBox_TextChanged. It is hooked up after Text was assigned above, so
                        // that initial assignment does not raise the handler for this copy.
                        MainForm.RTextBox[MainForm.RTextID].TextChanged+=new EventHandler(RTextBox_TextChanged);
                        MainForm.RTextBox[MainForm.RTextID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                        // ProBase.RTextBox is a list of bare ID strings, separate from
                        // MainForm.RTextBox, which holds the controls themselves.
                        ProBase.RTextBox.Add(MainForm.RTextID.ToString());
                        m_seletedCtrl = MainForm.RTextBox[MainForm.RTextID];

                        this.panel2.Controls.Add(MainForm.RTextBox[MainForm.RTextID]);
                        MainForm.RTextBox[MainForm.RTextID].BringToFront();

                            // ProText also stores 文字内容 taken from the source box's Text, so the
                            // property entry and the copy start with the same text. 名称 is "文字"
                            // plus the ID, and the position comes from the offset copy.
                            MainForm.ProText[MainForm.RTextID] = new ProText();
                            MainForm.ProText[MainForm.RTextID].名称 = "文字" + MainForm.RTextID.ToString();
                            MainForm.ProText[MainForm.RTextID].X轴 = MainForm.RTextBox[MainForm.RTextID].Left;
                            MainForm.ProText[MainForm.RTextID].Y轴 = MainForm.RTextBox[MainForm.RTextID].Top;
                            MainForm.ProText[MainForm.RTextID].宽 = MainForm.RTextBox[index].Width;
                            MainForm.ProText[MainForm.RTextID].高 = MainForm.RTextBox[index].Height;
                            MainForm.ProText[MainForm.RTextID].文字内容 = MainForm.RTextBox[index].Text;
                       
                        this.Cursor = Cursors.Default;
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "RTextBox" + MainForm.RTextID.ToString();
                        CtrlProperty(MainForm.RTextBox[MainForm.RTextID]);
                        MainForm.RTextID++;
                    }
                    else if (m_seletedCtrl.Name.IndexOf("PDirect") == 0)
                    {
                        // Direction markers use the "PDirect" prefix and DirectID. BackColor is
                        // Transparent and SizeMode is fixed to CenterImage regardless of the
                        // source's settings. Only location, size and Image come from the source.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("PDirect", ""));

                        MainForm.PDirect[MainForm.DirectID] = new System.Windows.Forms.PictureBox();
                        MainForm.PDirect[MainForm.DirectID].Location = new System.Drawing.Point(MainForm.PDirect[index].Left + 10, MainForm.PDirect[index].Top + 10);
                        MainForm.PDirect[MainForm.DirectID].Size = new System.Drawing.Size(MainForm.PDirect[index].Width, MainForm.PDirect[index].Height);
                        MainForm.PDirect[MainForm.DirectID].Name = "PDirect" + MainForm.DirectID.ToString();
                        MainForm.PDirect[MainForm.DirectID].BackColor = System.Drawing.Color.Transparent;
                        MainForm.PDirect[MainForm.DirectID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                        MainForm.PDirect[MainForm.DirectID].Image = MainForm.PDirect[index].Image;
                        MainForm.PDirect[MainForm.DirectID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        m_seletedCtrl = MainForm.PDirect[MainForm.DirectID];
                        MainForm.PDirect[MainForm.DirectID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.PDirect[MainForm.DirectID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.PDirect[MainForm.DirectID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.PDirect[MainForm.DirectID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                        // The ID goes into ProBase.RDirectImages, a list whose name differs from
                        // the PDirect prefix. It holds the bare DirectID string.
                        ProBase.RDirectImages.Add(MainForm.DirectID.ToString());

                        this.panel2.Controls.Add(MainForm.PDirect[MainForm.DirectID]);
                        MainForm.PDirect[MainForm.DirectID].BringToFront();

                        // A node for the copy is added under the solution explorer's treeNode5.
                        // Its Name is the same string as the control's Name, for example
                        // "PDirect4", and its Text is "视角" plus the ID. Image index 14 is used for
                        // both the normal and the selected state.
                        TreeNode node = new TreeNode();
                        node.ImageIndex = 14;
                        node.SelectedImageIndex = 14;
                        node.Name = "PDirect" + MainForm.DirectID.ToString();
                        node.Text = "视角" + MainForm.DirectID.ToString();
                        MainForm.m_solutionExplorer.treeNode5.Nodes.Add(node);
                        // ExpandAll opens the group after the add, so the new node shows without
                        // the user expanding treeNode5.
                        MainForm.m_solutionExplorer.treeNode5.ExpandAll();


                        // The Prodirect entry records the current map from ProBase.CurMap and the
                        // copy's position. Unlike most other kinds, it stores no width or height.
                        MainForm.ProDirect[MainForm.DirectID] = new Prodirect();
                        MainForm.ProDirect[MainForm.DirectID].所在地图 = ProBase.CurMap;
                        MainForm.ProDirect[MainForm.DirectID].名称 = "视角" + MainForm.DirectID.ToString();
                        MainForm.ProDirect[MainForm.DirectID].X轴 = MainForm.PDirect[MainForm.DirectID].Left;
                        MainForm.ProDirect[MainForm.DirectID].Y轴 = MainForm.PDirect[MainForm.DirectID].Top;
                         
                        this.Cursor = Cursors.Default;
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "PDirect" + MainForm.DirectID.ToString();
                        CtrlProperty(MainForm.PDirect[MainForm.DirectID]);
                        MainForm.DirectID++;

                    }
                    else if (m_seletedCtrl.Name.IndexOf("PHotspot") == 0)
                    {
                        // Hotspots use the "PHotspot" prefix and HotID. Their property data is
                        // kept in two parallel arrays, ProHotspot and ProHotspot1, both indexed by
                        // the same ID. As for direction markers, a tree node is added, here under
                        // treeNode4 with image index 10.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("PHotspot", ""));

                        MainForm.PHotspot[MainForm.HotID] = new System.Windows.Forms.PictureBox();
                        MainForm.PHotspot[MainForm.HotID].Location = new System.Drawing.Point(MainForm.PHotspot[index].Left + 10, MainForm.PHotspot[index].Top + 10);
                        MainForm.PHotspot[MainForm.HotID].Size = new System.Drawing.Size(MainForm.PHotspot[index].Width, MainForm.PHotspot[index].Height);
                        MainForm.PHotspot[MainForm.HotID].BackColor = System.Drawing.Color.Transparent;
                        MainForm.PHotspot[MainForm.HotID].Name = "PHotspot" + MainForm.HotID.ToString();
                        MainForm.PHotspot[MainForm.HotID].Image = MainForm.PHotspot[index].Image;
                        MainForm.PHotspot[MainForm.HotID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                        MainForm.PHotspot[MainForm.HotID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        // HotspotImages receives the bare HotID string, in the same form as the
                        // other ProBase lists.
                        ProBase.HotspotImages.Add(MainForm.HotID.ToString());
                        MainForm.PHotspot[MainForm.HotID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.PHotspot[MainForm.HotID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.PHotspot[MainForm.HotID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.PHotspot[MainForm.HotID].MouseHover += new EventHandler(DummyDoc_MouseHover);

                        this.panel2.Controls.Add(MainForm.PHotspot[MainForm.HotID]);
                        MainForm.PHotspot[MainForm.HotID].BringToFront();
                        m_seletedCtrl = MainForm.PHotspot[MainForm.HotID];

                        TreeNode node = new TreeNode();
                        node.ImageIndex = 10;
                        node.SelectedImageIndex = 10;
                        node.Name = "PHotspot" + MainForm.HotID.ToString();
                        node.Text = "热点" + MainForm.HotID.ToString();
                        MainForm.m_solutionExplorer.treeNode4.Nodes.Add(node);
                        MainForm.m_solutionExplorer.treeNode4.ExpandAll();


                        MainForm.ProHotspot[MainForm.HotID] = new ProHotspot();
                        MainForm.ProHotspot1[MainForm.HotID] = new ProHotspot1();
                        // The copy's two property entries start as ControlFactory.CopyPro results
                        // taken from the source's two entries. The assignments after these calls
                        // replace specific fields with values for the copy.
                        MainForm.ProHotspot[MainForm.HotID] = ControlFactory.CopyPro(MainForm.ProHotspot[index]);
                        MainForm.ProHotspot1[MainForm.HotID] = ControlFactory.CopyPro(MainForm.ProHotspot1[index]);
                        // The copy's 名称, position and 所在全景图 are set here. The position comes from
                        // the offset box, the size from the source box, and the panorama from
                        // ProBase.CurPano, whichever panorama is current at paste time.
                        MainForm.ProHotspot[MainForm.HotID].名称 = "热点" + MainForm.HotID.ToString();
                        MainForm.ProHotspot[MainForm.HotID].X轴 = MainForm.PHotspot[MainForm.HotID].Left;
                        MainForm.ProHotspot[MainForm.HotID].Y轴 = MainForm.PHotspot[MainForm.HotID].Top;
                        MainForm.ProHotspot[MainForm.HotID].宽 = MainForm.PHotspot[index].Width;
                        MainForm.ProHotspot[MainForm.HotID].高 = MainForm.PHotspot[index].Height;
                        MainForm.ProHotspot[MainForm.HotID].所在全景图 = ProBase.CurPano;

                        // These six ProHotspot1 fields are assigned from the source entry one by
                        // one after the CopyPro call. They therefore hold the source's values for
                        // PanoIndex, Image, LinkPanoImages, LinkType, BackHeight and Backwidth.
                        MainForm.ProHotspot1[MainForm.HotID].PanoIndex = MainForm.ProHotspot1[index].PanoIndex;
                        MainForm.ProHotspot1[MainForm.HotID].Image = MainForm.ProHotspot1[index].Image;
                        MainForm.ProHotspot1[MainForm.HotID].LinkPanoImages = MainForm.ProHotspot1[index].LinkPanoImages;
                        MainForm.ProHotspot1[MainForm.HotID].LinkType = MainForm.ProHotspot1[index].LinkType;
                        MainForm.ProHotspot1[MainForm.HotID].BackHeight = MainForm.ProHotspot1[index].BackHeight;
                        MainForm.ProHotspot1[MainForm.HotID].Backwidth = MainForm.ProHotspot1[index].Backwidth;
                        // The hotspot's X is the horizontal centre of its box as a fraction of the
                        // canvas width, measured on MainForm.dummyDoc1's panel2. X轴 goes through
                        // a double cast, so the division is done in floating point. Example: X轴
                        // 110, 宽 40 and a panel 1000 wide give (110 + 20) / 1000 = 0.13. A zero
                        // panel width yields Infinity or NaN rather than an exception.
                        double x = ((double)MainForm.ProHotspot[MainForm.HotID].X轴 + MainForm.ProHotspot[MainForm.HotID].宽 / 2) / MainForm.dummyDoc1.panel2.Width;
                        // Y is the vertical centre as a fraction of the same panel's height. For
                        // example, Y轴 60 with 高 40 on a panel 500 high gives (60 + 20) / 500 =
                        // 0.16. Both ratios are written to the ProHotspot1 entry, not to
                        // ProHotspot.
                        double y = ((double)MainForm.ProHotspot[MainForm.HotID].Y轴 + MainForm.ProHotspot[MainForm.HotID].高 / 2) / MainForm.dummyDoc1.panel2.Height;
                        MainForm.ProHotspot1[MainForm.HotID].X = x;
                        MainForm.ProHotspot1[MainForm.HotID].Y = y;

                        this.Cursor = Cursors.Default;
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "PHotspot" + MainForm.HotID.ToString();
                        // This chain and the next decide which named property entries are marked
                        // visible, keyed on the source entry's 设置文件类型. "图片" shows the three
                        // mouse-state picture entries and hides the Flash and video pickers.
                        // "Flash" and "视频" each show only their own picker. Any other value
                        // matches no branch and leaves visibility as it was.
                        if (MainForm.ProHotspot[index].设置文件类型 == "图片")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标按下时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标离开时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标选中时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择视频文件", false);
                        }
                        else if (MainForm.ProHotspot[index].设置文件类型 == "Flash")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择Flash文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择视频文件", false);
                        }
                        else if (MainForm.ProHotspot[index].设置文件类型 == "视频")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择视频文件", true);
                        }
                        // The link-type chain is keyed on the source's 链接目标类型. "链接全景图" shows
                        // 选择全景图. "链接图片" and "链接视频" each show their file entry and link entry.
                        // "Flash" shows the two Flash entries, and "链接网址" shows the address and
                        // open-mode entries. Every branch hides 设置打开名称, and only the address case
                        // can show it again.
                        if (MainForm.ProHotspot[index].链接目标类型 == "链接全景图")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接网址", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开方式", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接图片文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接视频", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择全景图", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接Flash", false);
                        }
                        else if (MainForm.ProHotspot[index].链接目标类型 == "链接图片")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接网址", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开方式", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接图片文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接视频", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择全景图", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接Flash", false);
                        }
                        else if (MainForm.ProHotspot[index].链接目标类型 == "链接视频")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接网址", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开方式", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接图片文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接视频文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接视频", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择全景图", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接Flash", false);
                        }
                        else if (MainForm.ProHotspot[index].链接目标类型 == "Flash")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接网址", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开方式", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接图片文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接视频", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择全景图", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置Flash文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接Flash", true);
                        }
                        else if (MainForm.ProHotspot[index].链接目标类型 == "链接网址")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接网址", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开方式", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接图片文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "链接视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接视频", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "选择全景图", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置链接Flash", false);
                            // 设置打开名称 is shown only when 设置打开方式 is exactly "_frame/iframe name".
                            // String == is an ordinal, case-sensitive comparison, so any other
                            // value, including a different capitalisation, leaves the entry
                            // hidden.
                            if (MainForm.ProHotspot[index].设置打开方式 == "_frame/iframe name")
                            {
                                CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开名称", true);
                            }
                            else
                            {
                                CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[index], "设置打开名称", false);
                            }
                        }


                        // CtrlProperty runs only after the ratios and visibility are settled, and
                        // HotID is advanced as the last step.
                        CtrlProperty(MainForm.PHotspot[MainForm.HotID]);
                        MainForm.HotID++;
                    }
                    else if (m_seletedCtrl.Name.IndexOf("ShiPingQiang") == 0)
                    {
                        // Video walls use the "ShiPingQiang" prefix and QiangID. Like hotspots
                        // they have a transparent background and CenterImage, but they get no tree
                        // node.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("ShiPingQiang", ""));

                        MainForm.ShiPingQiang[MainForm.QiangID] = new System.Windows.Forms.PictureBox();
                        MainForm.ShiPingQiang[MainForm.QiangID].Location = new System.Drawing.Point(MainForm.ShiPingQiang[index].Left + 10, MainForm.ShiPingQiang[index].Top + 10);
                        MainForm.ShiPingQiang[MainForm.QiangID].Size = new System.Drawing.Size(MainForm.ShiPingQiang[index].Width, MainForm.ShiPingQiang[index].Height);
                        MainForm.ShiPingQiang[MainForm.QiangID].BackColor = System.Drawing.Color.Transparent;
                        MainForm.ShiPingQiang[MainForm.QiangID].Name = "ShiPingQiang" + MainForm.QiangID.ToString();
                        MainForm.ShiPingQiang[MainForm.QiangID].Image = MainForm.ShiPingQiang[index].Image;
                        MainForm.ShiPingQiang[MainForm.QiangID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                        MainForm.ShiPingQiang[MainForm.QiangID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        ProBase.ShiPingQiangImages.Add(MainForm.QiangID.ToString());
                        MainForm.ShiPingQiang[MainForm.QiangID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.ShiPingQiang[MainForm.QiangID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.ShiPingQiang[MainForm.QiangID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.ShiPingQiang[MainForm.QiangID].MouseHover += new EventHandler(DummyDoc_MouseHover);

                        this.panel2.Controls.Add(MainForm.ShiPingQiang[MainForm.QiangID]);
                        MainForm.ShiPingQiang[MainForm.QiangID].BringToFront();
                        m_seletedCtrl = MainForm.ShiPingQiang[MainForm.QiangID];


                        MainForm.ProShiPingQiang[MainForm.QiangID] = new ProShiPingQiang();
                        // The property entry is a CopyPro of the source's. The lines after it set
                        // the copy's own name, position, size and current panorama, while 所属全景图 is
                        // carried over from the source entry.
                        MainForm.ProShiPingQiang[MainForm.QiangID] = ControlFactory.CopyPro(MainForm.ProShiPingQiang[index]);
                        MainForm.ProShiPingQiang[MainForm.QiangID].名称 = "视频墙" + MainForm.QiangID.ToString();
                        MainForm.ProShiPingQiang[MainForm.QiangID].X轴 = MainForm.ShiPingQiang[MainForm.QiangID].Left;
                        MainForm.ProShiPingQiang[MainForm.QiangID].Y轴 = MainForm.ShiPingQiang[MainForm.QiangID].Top;
                        MainForm.ProShiPingQiang[MainForm.QiangID].宽 = MainForm.ShiPingQiang[index].Width;
                        MainForm.ProShiPingQiang[MainForm.QiangID].高 = MainForm.ShiPingQiang[index].Height;
                        MainForm.ProShiPingQiang[MainForm.QiangID].所在全景图 = ProBase.CurPano;
                        MainForm.ProShiPingQiang[MainForm.QiangID].所属全景图 = MainForm.ProShiPingQiang[index].所属全景图;
                        // X and Y are the size, and X1 and Y1 the top-left position, each as a
                        // fraction of MainForm.PPanel[5]; the double cast makes each division
                        // floating-point. For example, 宽 200 and X轴 110 on a panel 1000 wide give
                        // X = 0.2 and X1 = 0.11. Unlike the hotspot ratios, these are not centre
                        // points and use PPanel[5], not dummyDoc1.panel2.
                        MainForm.ProShiPingQiang[MainForm.QiangID].X = (double)MainForm.ProShiPingQiang[MainForm.QiangID].宽 / (MainForm.PPanel[5].Width);
                        MainForm.ProShiPingQiang[MainForm.QiangID].Y = (double)MainForm.ProShiPingQiang[MainForm.QiangID].高 / (MainForm.PPanel[5].Height);
                        MainForm.ProShiPingQiang[MainForm.QiangID].X1 = (double)MainForm.ProShiPingQiang[MainForm.QiangID].X轴 / (MainForm.PPanel[5].Width);
                        MainForm.ProShiPingQiang[MainForm.QiangID].Y1 = (double)MainForm.ProShiPingQiang[MainForm.QiangID].Y轴 / (MainForm.PPanel[5].Height);

                        this.Cursor = Cursors.Default;
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "ShiPingQiang" + MainForm.QiangID.ToString();
                        CtrlProperty(MainForm.ShiPingQiang[MainForm.QiangID]);
                        MainForm.QiangID++;
                    }
                    else if (m_seletedCtrl.Name.IndexOf("PicWall") == 0)
                    {
                        // Wall pictures repeat the video-wall branch with PicWall, PicWallImages,
                        // ProPicWall and PicWallID. That includes the CopyPro start, the
                        // carried-over 所属全景图 and the four PPanel[5] ratios.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("PicWall", ""));

                        MainForm.PicWall[MainForm.PicWallID] = new System.Windows.Forms.PictureBox();
                        MainForm.PicWall[MainForm.PicWallID].Location = new System.Drawing.Point(MainForm.PicWall[index].Left + 10, MainForm.PicWall[index].Top + 10);
                        MainForm.PicWall[MainForm.PicWallID].Size = new System.Drawing.Size(MainForm.PicWall[index].Width, MainForm.PicWall[index].Height);
                        MainForm.PicWall[MainForm.PicWallID].BackColor = System.Drawing.Color.Transparent;
                        MainForm.PicWall[MainForm.PicWallID].Name = "PicWall" + MainForm.PicWallID.ToString();
                        MainForm.PicWall[MainForm.PicWallID].Image = MainForm.PicWall[index].Image;
                        MainForm.PicWall[MainForm.PicWallID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                        MainForm.PicWall[MainForm.PicWallID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        ProBase.PicWallImages.Add(MainForm.PicWallID.ToString());
                        MainForm.PicWall[MainForm.PicWallID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.PicWall[MainForm.PicWallID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.PicWall[MainForm.PicWallID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.PicWall[MainForm.PicWallID].MouseHover += new EventHandler(DummyDoc_MouseHover);

                        this.panel2.Controls.Add(MainForm.PicWall[MainForm.PicWallID]);
                        MainForm.PicWall[MainForm.PicWallID].BringToFront();
                        m_seletedCtrl = MainForm.PicWall[MainForm.PicWallID];


                        MainForm.ProPicWall[MainForm.PicWallID] = new ProPicWall();
                        MainForm.ProPicWall[MainForm.PicWallID] = ControlFactory.CopyPro(MainForm.ProPicWall[index]);
                        MainForm.ProPicWall[MainForm.PicWallID].名称 = "墙壁画" + MainForm.PicWallID.ToString();
                        MainForm.ProPicWall[MainForm.PicWallID].X轴 = MainForm.PicWall[MainForm.PicWallID].Left;
                        MainForm.ProPicWall[MainForm.PicWallID].Y轴 = MainForm.PicWall[MainForm.PicWallID].Top;
                        MainForm.ProPicWall[MainForm.PicWallID].宽 = MainForm.PicWall[index].Width;
                        MainForm.ProPicWall[MainForm.PicWallID].高 = MainForm.PicWall[index].Height;
                        MainForm.ProPicWall[MainForm.PicWallID].所在全景图 = ProBase.CurPano;
                        MainForm.ProPicWall[MainForm.PicWallID].所属全景图 = MainForm.ProPicWall[index].所属全景图;
                        // The ratio scheme is the same as for the video wall: 高 150 and Y轴 60 on a
                        // panel 600 high give Y = 0.25 and Y1 = 0.1. A zero panel dimension gives
                        // Infinity or NaN instead of throwing, because the division is done on
                        // doubles.
                        MainForm.ProPicWall[MainForm.PicWallID].X = (double)MainForm.ProPicWall[MainForm.PicWallID].宽 / (MainForm.PPanel[5].Width);
                        MainForm.ProPicWall[MainForm.PicWallID].Y = (double)MainForm.ProPicWall[MainForm.PicWallID].高 / (MainForm.PPanel[5].Height);
                        MainForm.ProPicWall[MainForm.PicWallID].X1 = (double)MainForm.ProPicWall[MainForm.PicWallID].X轴 / (MainForm.PPanel[5].Width);
                        MainForm.ProPicWall[MainForm.PicWallID].Y1 = (double)MainForm.ProPicWall[MainForm.PicWallID].Y轴 / (MainForm.PPanel[5].Height);

                        this.Cursor = Cursors.Default;
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "PicWall" + MainForm.PicWallID.ToString();
                        CtrlProperty(MainForm.PicWall[MainForm.PicWallID]);
                        MainForm.PicWallID++;
                    }

                    else if (m_seletedCtrl.Name.IndexOf("Ulabel") == 0)
                    {
                        // Labels ignore the source's look. In this branch the copy shows the _37
                        // resource image at a fixed 28 by 28 size with a transparent background.
                        // Only the location comes from the source, offset by 10, and no
                        // BorderStyle is set.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("Ulabel", ""));
                        MainForm.Ulabel[MainForm.LabID] = new System.Windows.Forms.PictureBox();
                        MainForm.Ulabel[MainForm.LabID].Image = global::DockSample.Properties.Resources._37;
                        MainForm.Ulabel[MainForm.LabID].Location = new System.Drawing.Point(MainForm.Ulabel[index].Left + 10, MainForm.Ulabel[index].Top + 10);
                        MainForm.Ulabel[MainForm.LabID].Size = new System.Drawing.Size(28, 28);
                        MainForm.Ulabel[MainForm.LabID].BackColor = System.Drawing.Color.Transparent;
                        MainForm.Ulabel[MainForm.LabID].Name = "Ulabel" + MainForm.LabID.ToString();
                        // Ulabels receives the bare LabID string, in the same form as the other
                        // ProBase lists.
                        ProBase.Ulabels.Add(MainForm.LabID.ToString());
                        MainForm.Ulabel[MainForm.LabID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.Ulabel[MainForm.LabID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.Ulabel[MainForm.LabID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.Ulabel[MainForm.LabID].MouseHover += new EventHandler(DummyDoc_MouseHover);


                        this.panel2.Controls.Add(MainForm.Ulabel[MainForm.LabID]);
                        m_seletedCtrl = MainForm.Ulabel[MainForm.LabID];
                        MainForm.Ulabel[MainForm.LabID].BringToFront();

                        // ProLabel is built fresh with the copy's position, the current panorama
                        // and its order index from ProBase, and 内容 taken from the source label's
                        // entry.
                        MainForm.ProLabel[MainForm.LabID] = new ProLabel();
                        MainForm.ProLabel[MainForm.LabID].名称 = "标签 " + MainForm.LabID.ToString();
                        MainForm.ProLabel[MainForm.LabID].X轴 = MainForm.Ulabel[MainForm.LabID].Left;
                        MainForm.ProLabel[MainForm.LabID].Y轴 = MainForm.Ulabel[MainForm.LabID].Top;
                        MainForm.ProLabel[MainForm.LabID].所在全景图 = ProBase.CurPano;
                        MainForm.ProLabel[MainForm.LabID].全景图顺序 = ProBase.CurPanoIndex;
                        MainForm.ProLabel[MainForm.LabID].内容 = MainForm.ProLabel[index].内容;
                        MainForm.ProLabel[MainForm.LabID].名称 = MainForm.ProLabel[index].名称;

                        // The label's tree node goes under treeNode6 with image index 16. Its Name
                        // matches the control's Name, as in the other branches that add nodes.
                        TreeNode node = new TreeNode();
                        node.ImageIndex = 16;
                        node.SelectedImageIndex = 16;
                        node.Name = "Ulabel" + MainForm.LabID.ToString();
                        node.Text = "标签" + MainForm.LabID.ToString();
                        MainForm.m_solutionExplorer.treeNode6.Nodes.Add(node);
                        MainForm.m_solutionExplorer.treeNode6.ExpandAll();

                        // The label's centre ratio uses the constant 14, half of the fixed
                        // 28-pixel size, instead of reading the size. A label at X轴 110 on a panel
                        // 1000 wide gives (110 + 14) / 1000 = 0.124. Like the hotspot ratios,
                        // these are measured on MainForm.dummyDoc1.panel2.
                        double x = ((double)MainForm.ProLabel[MainForm.LabID].X轴 + 14) / MainForm.dummyDoc1.panel2.Width;
                        double y = ((double)MainForm.ProLabel[MainForm.LabID].Y轴 + 14) / MainForm.dummyDoc1.panel2.Height;
                        MainForm.ProLabel[MainForm.LabID].X = x;
                        MainForm.ProLabel[MainForm.LabID].Y = y;

                        this.Cursor = Cursors.Default;
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        // The toolbox label button's background is reset to black.
                        MainForm.m_toolbox.btLabel.BackColor = System.Drawing.Color.Black;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "Ulabel" + MainForm.LabID.ToString();
                        CtrlProperty(MainForm.Ulabel[MainForm.LabID]);
                        MainForm.LabID++;


                    }
                    else if (m_seletedCtrl.Name.IndexOf("BButton") == 0)
                    {
                        // Buttons use the "BButton" prefix and ButID. The copy takes the source's
                        // location plus 10, its size and its Image. SizeMode is forced to
                        // StretchImage, so the image fills the copied size.
                        int index = int.Parse(m_seletedCtrl.Name.Replace("BButton", ""));

                        MainForm.BButton[MainForm.ButID] = new System.Windows.Forms.PictureBox();
                        MainForm.BButton[MainForm.ButID].Location = new System.Drawing.Point(MainForm.BButton[index].Left + 10, MainForm.BButton[index].Top + 10);
                        MainForm.BButton[MainForm.ButID].Size = new System.Drawing.Size(MainForm.BButton[index].Width, MainForm.BButton[index].Height);
                        MainForm.BButton[MainForm.ButID].Image = MainForm.BButton[index].Image;
                        MainForm.BButton[MainForm.ButID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                        MainForm.BButton[MainForm.ButID].Name = "BButton" + MainForm.ButID.ToString();
                        MainForm.BButton[MainForm.ButID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        // ProBase.BButton is a list of bare ID strings, separate from
                        // MainForm.BButton, which holds the controls.
                        ProBase.BButton.Add(MainForm.ButID.ToString());
                        MainForm.BButton[MainForm.ButID].MouseDown += new MouseEventHandler(MyMouseDown);
                        MainForm.BButton[MainForm.ButID].MouseLeave += new EventHandler(MyMouseLeave);
                        MainForm.BButton[MainForm.ButID].MouseMove += new MouseEventHandler(MyMouseMove);
                        MainForm.BButton[MainForm.ButID].MouseHover += new EventHandler(DummyDoc_MouseHover);
                        this.panel2.Controls.Add(MainForm.BButton[MainForm.ButID]);
                        MainForm.BButton[MainForm.ButID].BringToFront();
                        m_seletedCtrl = MainForm.BButton[MainForm.ButID];


                        MainForm.ProButton[MainForm.ButID] = new ProButton();
                        MainForm.ProButton1[MainForm.ButID] = new ProButton1();
                        // The button's property entry starts as a CopyPro of the source's. Its 高度
                        // and 宽度 are read from the new box, which already has the source's size.
                        // 命令方式, 鼠标离开时图片, 不透明度 and 表述 are then assigned again from the source
                        // entry.
                        MainForm.ProButton[MainForm.ButID] = ControlFactory.CopyPro(MainForm.ProButton[index]);
                        MainForm.ProButton[MainForm.ButID].名称 = "命令按钮 " + MainForm.ButID.ToString();
                        MainForm.ProButton[MainForm.ButID].X轴 = MainForm.BButton[MainForm.ButID].Left;
                        MainForm.ProButton[MainForm.ButID].Y轴 = MainForm.BButton[MainForm.ButID].Top;
                        MainForm.ProButton[MainForm.ButID].高度 = MainForm.BButton[MainForm.ButID].Height;
                        MainForm.ProButton[MainForm.ButID].宽度 = MainForm.BButton[MainForm.ButID].Width;
                        MainForm.ProButton[MainForm.ButID].命令方式 = MainForm.ProButton[index].命令方式;
                        MainForm.ProButton[MainForm.ButID].鼠标离开时图片 = MainForm.ProButton[index].鼠标离开时图片;
                        MainForm.ProButton[MainForm.ButID].不透明度 = MainForm.ProButton[index].不透明度;
                        MainForm.ProButton[MainForm.ButID].表述 = MainForm.ProButton[index].表述;

                        this.Cursor = Cursors.Default;
                        MainForm.m_toolbox.Cursor = Cursors.Default;
                        // As with labels, the toolbox's button tool gets a black background after
                        // a paste.
                        MainForm.m_toolbox.btButton.BackColor = System.Drawing.Color.Black;
                        ProBase.intCursor = 0;
                        ProBase.CurCtrl = "BButton" + MainForm.ButID.ToString();
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[index], "选择全景图", false);
                        // The command chain, keyed on the copy's 命令方式, sets which named entries
                        // are visible, and each link kind shows its own entries. "地图显示/隐藏" and
                        // "微缩图显示/隐藏" show 隐藏时图片 and 显示时图片 and hide the mouse-state pictures and
                        // the Flash picker. An unlisted command hides every link entry and both
                        // toggle pictures.
                        if (MainForm.ProButton[MainForm.ButID].命令方式 == "链接全景图")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接网址", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开方式", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择图片文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接视频", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择全景图", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接Flash", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                        }
                        else if (MainForm.ProButton[MainForm.ButID].命令方式 == "链接图片")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接网址", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开方式", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择图片文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接视频", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择全景图", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接Flash", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                        }
                        else if (MainForm.ProButton[MainForm.ButID].命令方式 == "链接视频")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接网址", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开方式", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择图片文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择视频文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接视频", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择全景图", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接Flash", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                        }
                        else if (MainForm.ProButton[MainForm.ButID].命令方式 == "链接网址")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接网址", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开方式", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择图片文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接视频", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择全景图", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接Flash", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                            // The open mode tested here is the source entry's 设置打开方式. Exactly
                            // "_frame/iframe name" shows 设置打开名称 on the copy; any other value hides
                            // it.
                            if (MainForm.ProButton[index].设置打开方式 == "_frame/iframe name")
                            {
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开名称", true);
                            }
                            else
                            {
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开名称", false);
                            }
                        }
                        else if (MainForm.ProButton[MainForm.ButID].命令方式 == "链接Flash")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接网址", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开方式", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置打开名称", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择图片文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接视频", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择全景图", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置Flash文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "设置链接Flash", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                        }
                        else if (MainForm.ProButton[MainForm.ButID].命令方式 == "地图显示/隐藏")
                        {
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
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                        }
                        else if (MainForm.ProButton[MainForm.ButID].命令方式 == "微缩图显示/隐藏")
                        {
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
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                        }
                        else
                        {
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
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                        }

                        // A second pass, keyed on 设置文件类型, runs after the command chain and can
                        // override it for shared entries such as 隐藏时图片 and 显示时图片. For "图片", the
                        // two toggle commands keep the hide/show pictures visible. Every other
                        // command shows the three mouse-state pictures and hides the toggle
                        // pictures. This pass works on the entry "视频文件", which is a different name
                        // from "选择视频文件" in the command chain.
                        if (MainForm.ProButton[MainForm.ButID].设置文件类型 == "图片")
                        {
                            if (MainForm.ProButton[MainForm.ButID].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[MainForm.ButID].命令方式 == "地图显示/隐藏")
                            {
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "视频文件", false);
                            }
                            else
                            {
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "视频文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                            }
                        }
                        else if (MainForm.ProButton[MainForm.ButID].设置文件类型 == "Flash")
                        {
                            // For Flash with a toggle command, the visibility outcome is the same
                            // as for "图片": only the hide/show pictures are shown. For any other
                            // command, 选择Flash文件 is the only picture or media entry shown.
                            if (MainForm.ProButton[MainForm.ButID].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[MainForm.ButID].命令方式 == "地图显示/隐藏")
                            {
                                MainForm.ProButton[index].设置文件类型 = "图片";
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "视频文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", true);
                            }
                            else
                            {
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "视频文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                            }
                        }
                        else if (MainForm.ProButton[MainForm.ButID].设置文件类型 == "视频")
                        {
                            // The video case mirrors the Flash case: toggle commands show only the
                            // hide/show pictures, and any other command shows only "视频文件". A
                            // 设置文件类型 outside the three tested values skips this pass entirely, so
                            // the command chain's settings stand.
                            if (MainForm.ProButton[MainForm.ButID].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[MainForm.ButID].命令方式 == "地图显示/隐藏")
                            {
                                MainForm.ProButton[index].设置文件类型 = "图片";
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "视频文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", true);
                            }
                            else
                            {
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标按下时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标离开时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "鼠标选中时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "选择Flash文件", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "视频文件", true);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "隐藏时图片", false);
                                CommonFunction.SetPropertyVisibility(MainForm.ProButton[MainForm.ButID], "显示时图片", false);
                            }
                        }

                        // CtrlProperty is called after both visibility passes. ButID is then
                        // advanced, so the next button paste takes the following slot.
                        CtrlProperty(MainForm.BButton[MainForm.ButID]);
                        MainForm.ButID++;
                    }
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
