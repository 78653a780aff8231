/*
 * Keeps a design document window's editing tools in step with which design view it shows, and lets
 * the user resize one panel and drag one thumbnail control with the mouse. Hover and move handlers
 * first activate the window, then branch on its title text, so any other title changes neither the
 * toolbox nor the layout. The resize and drag handlers share the point p1 with code outside this
 * file. After each change they write the new size or position back into MainForm.ProMovie or
 * MainForm.ProThum, unless that object's 锁 flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockSample {
    public partial class DummyDoc : DockContent {
        public void DummyDoc_MouseHover(object sender, EventArgs e) {
            this.Activate();
            // A nonzero ProBase.intCursor shows the cross cursor. Zero shows the default cursor.
            if (ProBase.intCursor == 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Cross;
            }
            // Each title turns on a different set of buttons on the shared toolbox. A title that
            // matches none of the three leaves every button as the last view set it.
            if (this.Text == "主界面设计")
            {
                MainForm.m_toolbox.btDirect.Enabled = false;
                MainForm.m_toolbox.bthot.Enabled = false;
                MainForm.m_toolbox.btLabel.Enabled = false;
                // In this view, btSou, btMap and btThum are switched on or off by ProBase flags.
                // For example, SoundStatus 1 disables btSou, while MapStatus 0 enables btMap.
                if (ProBase.SoundStatus == 1)
                {
                    MainForm.m_toolbox.btSou.Enabled = false;
                }
                else
                {
                    MainForm.m_toolbox.btSou.Enabled = true;
                }
                if (ProBase.MapStatus == 0)
                {
                    MainForm.m_toolbox.btMap.Enabled = true;
                }
                else
                {
                    MainForm.m_toolbox.btMap.Enabled = false;
                }
                MainForm.m_toolbox.btPic.Enabled = true;
                MainForm.m_toolbox.btText.Enabled = true;
                if (ProBase.ThumStatus == 0)
                {
                    MainForm.m_toolbox.btThum.Enabled = true;
                }
                else
                {
                    MainForm.m_toolbox.btThum.Enabled = false;
                }
                MainForm.m_toolbox.btButton.Enabled = true;
                MainForm.m_toolbox.btSwf.Enabled = true;
                MainForm.m_toolbox.btVideo.Enabled = true;
                MainForm.m_toolbox.btShiPingQiang.Enabled=false;
                MainForm.m_toolbox.btPicWall.Enabled = false;
            }
            else if (this.Text == "设计热点")
            {
                MainForm.m_toolbox.btMap.Enabled = false;
                MainForm.m_toolbox.btPic.Enabled = false;
                MainForm.m_toolbox.btText.Enabled = false;
                MainForm.m_toolbox.btThum.Enabled = false;
                MainForm.m_toolbox.btButton.Enabled = false;
                MainForm.m_toolbox.btDirect.Enabled = false;
                MainForm.m_toolbox.bthot.Enabled = true;
                MainForm.m_toolbox.btLabel.Enabled = true;
                MainForm.m_toolbox.btSou.Enabled = false;
                MainForm.m_toolbox.btSwf.Enabled = false;
                MainForm.m_toolbox.btVideo.Enabled = false;
                if (ProBase.CurPanoType == 1)
                {
                    MainForm.m_toolbox.btShiPingQiang.Enabled = true;
                    MainForm.m_toolbox.btPicWall.Enabled = true;
                }
                else
                {
                    MainForm.m_toolbox.btShiPingQiang.Enabled = false;
                    MainForm.m_toolbox.btPicWall.Enabled = false;
                }
            }
            else if (this.Text == "设计地图视角")
            {
                MainForm.m_toolbox.btMap.Enabled = false;
                MainForm.m_toolbox.btPic.Enabled = false;
                MainForm.m_toolbox.btText.Enabled = false;
                MainForm.m_toolbox.btThum.Enabled = false;
                MainForm.m_toolbox.btLabel.Enabled = false;
                MainForm.m_toolbox.btButton.Enabled = false;
                MainForm.m_toolbox.btDirect.Enabled = true;
                MainForm.m_toolbox.bthot.Enabled = false;
                MainForm.m_toolbox.btSou.Enabled = false;
                MainForm.m_toolbox.btSwf.Enabled = false;
                MainForm.m_toolbox.btVideo.Enabled = false;
                MainForm.m_toolbox.btShiPingQiang.Enabled = false;
                MainForm.m_toolbox.btPicWall.Enabled = false;
            }
        }
        private void panel2_MouseMove(object sender, MouseEventArgs e) {
            this.Activate();
            if (this.Text == "主界面设计") {
                if (!MainForm.ProMovie.锁) {
                    // The cursor's place on panel2 picks the resize edge, and that edge sets both
                    // the cursor shape and the drag below.
                    this.m_MousePointPosition = this.MousePointPosition(this.panel2.Size, e);
                    switch (this.m_MousePointPosition) {
                        case EnumMousePointPosition.MouseSizeNone:
                            this.Cursor = Cursors.Arrow;
                            break;

                        case EnumMousePointPosition.MouseSizeBottom:
                            this.Cursor = Cursors.SizeNS;
                            break;

                        case EnumMousePointPosition.MouseSizeRight:
                            this.Cursor = Cursors.SizeWE;
                            break;

                        case EnumMousePointPosition.MouseSizeBottomRight:
                            this.Cursor = Cursors.SizeNWSE;
                            break;

                        // The left edge gets no cursor change here and no resize below.
                        case EnumMousePointPosition.MouseSizeLeft:
                            break;
                    }
                    if (e.Button == MouseButtons.Left) {
                        switch (this.m_MousePointPosition) {
                            case EnumMousePointPosition.MouseSizeBottom:
                                // The panel grows by how far the mouse moved since p1. For
                                // example, Height 300 with p1.Y 295 and e.Y 305 gives 310. p1 is
                                // then moved to the current point, so the next event adds only the
                                // new movement.
                                this.panel2.Height = (this.panel2.Height + e.Y) - this.p1.Y;
                                this.p1.X = e.X;
                                this.p1.Y = e.Y;
                                break;

                            case EnumMousePointPosition.MouseSizeBottomRight:
                                this.panel2.Width = (this.panel2.Width + e.X) - this.p1.X;
                                this.panel2.Height = (this.panel2.Height + e.Y) - this.p1.Y;
                                this.p1.X = e.X;
                                this.p1.Y = e.Y;
                                break;

                            case EnumMousePointPosition.MouseSizeRight:
                                this.panel2.Width = (this.panel2.Width + e.X) - this.p1.X;
                                this.p1.X = e.X;
                                this.p1.Y = e.Y;
                                break;

                            case EnumMousePointPosition.MouseSizeLeft:
                                break;
                        }
                        // The minimum size is enforced on every left-button move, even when no
                        // edge was hit.
                        if (this.panel2.Width < MinWidth) {
                            this.panel2.Width = MinWidth;
                        }
                        if (this.panel2.Height < MinHeight) {
                            this.panel2.Height = MinHeight;
                        }
                        // The clamped size is copied into ProMovie, so it holds the size the panel
                        // actually has.
                        MainForm.ProMovie.宽 = this.panel2.Width;
                        MainForm.ProMovie.高 = this.panel2.Height;
                    }
                }
            }
        }
        public void MyThumMouseMove(object sender, MouseEventArgs e) {
            this.Activate();
            if (this.Text == "主界面设计") {
                if (!MainForm.ProThum.锁) {
                    if (e.Button == MouseButtons.Left) {
                        // p1 is not updated here, so each move shifts the control by the cursor's
                        // offset from that same stored point. This keeps the grab point under the
                        // cursor only if e is measured relative to the control being moved.
                        MainForm.ctrThum.Top += e.Y - this.p1.Y;
                        MainForm.ctrThum.Left += e.X - this.p1.X;
                        // The new Left and Top are written back into ProThum, so it holds where
                        // the control actually sits.
                        MainForm.ProThum.X轴 = MainForm.ctrThum.Left;
                        MainForm.ProThum.Y轴 = MainForm.ctrThum.Top;
                    }
                }
            }
        }
    }
}
