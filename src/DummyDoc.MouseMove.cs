/*
 * Handles mouse movement over the elements of a design canvas in a docked document, moving or
 * resizing them and mirroring their geometry into the property objects held on MainForm. CtrlLock
 * maps a control's name to its property object and reports its 锁 flag, and a locked element is
 * left alone. With no button, or a button other than the left alone, MyMouseMove hit-tests the
 * pointer to store a resize zone in m_MousePointPosition and set the cursor. With the left button
 * down it applies that zone using the anchor points p and p1, clamps to MinWidth and MinHeight,
 * writes position and size back, derives fractional or angular coordinates for panorama elements,
 * and selects the object in the property window. p and p1 are expected to hold the press position
 * when a drag begins; here only p1 is advanced.
 */
namespace DockSample
{
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using WeifenLuo.WinFormsUI.Docking;
    
    /// <summary>
    /// Dummy document of the sample application.
    /// </summary>
    public partial class DummyDoc : DockContent
    {
        /// <summary>
        /// Whether the element's property object is locked (锁). Locked elements move neither with
        /// the mouse (MyMouseMove) nor with the arrow keys (DummyDoc_PreviewKeyDown).
        /// </summary>
        private bool CtrlLock(Control ctrl)
        {
            // Default result. It is returned unchanged when the name matches no branch, when
            // panel2 belongs to a document whose Text is not 主界面设计, or when any exception escapes
            // a branch into the empty catch.
            bool isLock = false;
            // The try covers the whole name dispatch, so this method never throws to its callers.
            try
            {
                // Exact names are tested before prefix names. Each IndexOf(...) == 0 test matches
                // names that begin with the prefix, so PicMap never reaches the PicT branch, and
                // PicWall, which starts with PicW, never matches PicT either.
                if (ctrl.Name == "panel2")
                {
                    // The same panel2 name is used by the hotspot and map-view designers. Only the
                    // main-interface document consults ProMovie, so panel2 counts as unlocked
                    // everywhere else.
                    if (this.Text == "主界面设计")
                    {
                        if (MainForm.ProMovie.锁)
                            isLock = true;
                        else
                            isLock = false;
                    }
                }
                else if (ctrl.Name == "picView")
                {
                    if (MainForm.ProFrame1.锁)
                        isLock = true;
                    else
                        isLock = false;
                }
                else if (ctrl.Name == "Sound")
                {
                    if (MainForm.ProSound.锁)
                        isLock = true;
                    else
                        isLock = false;
                }
                else if (ctrl.Name == "PicMap")
                {
                    if (MainForm.ProMap.锁)
                        isLock = true;
                    else
                        isLock = false;
                }
                else if (ctrl.Name == "ctrThum")
                {
                    if (MainForm.ProThum.锁)
                        isLock = true;
                    else
                        isLock = false;
                }
                else if (ctrl.Name.IndexOf("PicT") == 0)
                {
                    // The numbered suffix is the index into ProPic, so PicT3 gives 3. Replace
                    // strips every occurrence of the prefix, not just the leading one. A suffix
                    // that is not an integer, or an index the collection rejects, throws and lands
                    // in the empty catch, leaving isLock false.
                    int id = int.Parse(ctrl.Name.Replace("PicT", ""));
                    if (MainForm.ProPic[id].锁)
                        isLock = true;
                    else
                        isLock = false;

                }
                else if (ctrl.Name.IndexOf("FlashF") == 0)
                {
                    int id = int.Parse(ctrl.Name.Replace("FlashF", ""));
                    if (MainForm.ProSwf[id].锁)
                        isLock = true;
                    else
                        isLock = false;

                }
                else if (ctrl.Name.IndexOf("Video") == 0)
                {
                    int id = int.Parse(ctrl.Name.Replace("Video", ""));
                    if (MainForm.ProVideo[id].锁)
                        isLock = true;
                    else
                        isLock = false;

                }
                else if (ctrl.Name.IndexOf("PDirect") == 0)
                {
                    int id = int.Parse(ctrl.Name.Replace("PDirect", ""));
                    if (MainForm.ProDirect[id].锁)
                        isLock = true;
                    else
                        isLock = false;

                }
                else if (ctrl.Name.IndexOf("PHotspot") == 0)
                {
                    int id = int.Parse(ctrl.Name.Replace("PHotspot", ""));
                    if (MainForm.ProHotspot[id].锁)
                        isLock = true;
                    else
                        isLock = false;

                }
                else if (ctrl.Name.IndexOf("RTextBox") == 0)
                {
                    int id = int.Parse(ctrl.Name.Replace("RTextBox", ""));
                    if (MainForm.ProText[id].锁)
                        isLock = true;
                    else
                        isLock = false;

                }
                else if (ctrl.Name.IndexOf("Ulabel") == 0)
                {
                    int id = int.Parse(ctrl.Name.Replace("Ulabel", ""));
                    if (MainForm.ProLabel[id].锁)
                        isLock = true;
                    else
                        isLock = false;

                }
                else if (ctrl.Name.IndexOf("BButton") == 0)
                {
                    int id = int.Parse(ctrl.Name.Replace("BButton", ""));
                    if (MainForm.ProButton[id].锁)
                        isLock = true;
                    else
                        isLock = false;
                }
                else if (ctrl.Name.IndexOf("ShiPingQiang") == 0)
                {
                    int id = int.Parse(ctrl.Name.Replace("ShiPingQiang", ""));
                    if (MainForm.ProShiPingQiang[id].锁)
                        isLock = true;
                    else
                        isLock = false;
                }
                else if (ctrl.Name.IndexOf("PicWall") == 0)
                {
                    // Like every prefixed branch, the text after PicWall is parsed as the index
                    // into ProPicWall.
                    int id = int.Parse(ctrl.Name.Replace("PicWall", ""));
                    if (MainForm.ProPicWall[id].锁)
                        isLock = true;
                    else
                        isLock = false;
                }

            }
            catch { }
            // A failing parse or lookup never reaches an assignment, so every error path reports
            // the element as unlocked.
            return isLock;
        }

        //鼠标拖动画布事件
        public void MyMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Activate runs on every move event before the lock test. Merely hovering over an
            // element, locked or not, asks for this document to be activated.
            this.Activate();
            // sender is the element whose MouseMove is wired to this handler. e.X and e.Y are in
            // that control's own client coordinates, and the drag arithmetic below relies on this.
            // A sender that is not a Control gives null here, which CtrlLock reports as unlocked.
            Control ctrl = sender as Control;
            bool isLock = CtrlLock(ctrl);

            // A locked element gets neither moves nor cursor updates. The whole body is skipped,
            // so the cursor keeps whatever shape it last had.
            if (!isLock)
            {
                // Equals(MouseButtons.Left) is true only when the left button is the sole button
                // down. Any other combination, or no button, falls to the hover branch that picks
                // the resize zone.
                if (e.Button.Equals(MouseButtons.Left))
                {
                    // m_MousePointPosition is not recomputed while dragging; it was last set by
                    // the hover branch. The zone under the pointer just before the press therefore
                    // decides what the whole drag does, even if the pointer leaves that edge.
                    switch (m_MousePointPosition)
                    {
                        // For a move, e is relative to the control, so after the control shifts by
                        // the pointer's offset from p, the pointer sits at p again in the
                        // control's coordinates. p therefore stays fixed for the whole drag.
                        // Example: p = (10, 10) and e = (15, 12) move the control right 5 and down
                        // 2.
                        case EnumMousePointPosition.MouseDrag:
                            ctrl.Left = ctrl.Left + e.X - p.X;
                            ctrl.Top = ctrl.Top + e.Y - p.Y;
                            break;
                        // Edges that do not move the control's origin use p1 as a running anchor.
                        // The pointer keeps moving away inside the control, so each event applies
                        // only the step since the last one and then stores e in p1. Example: p1.Y
                        // = 50 and e.Y = 53 add 3 to Height and set p1 to e.
                        case EnumMousePointPosition.MouseSizeBottom:
                            ctrl.Height = ctrl.Height + e.Y - p1.Y;
                            p1.X = e.X; p1.Y = e.Y;
                            break;
                        // Bottom-right grows both dimensions by the step since p1. p1 = (100, 50)
                        // and e = (104, 53) give +4 width and +3 height, then p1 = (104, 53).
                        case EnumMousePointPosition.MouseSizeBottomRight:
                            ctrl.Width = ctrl.Width + e.X - p1.X;
                            ctrl.Height = ctrl.Height + e.Y - p1.Y;
                            p1.X = e.X; p1.Y = e.Y;
                            break;
                        case EnumMousePointPosition.MouseSizeRight:
                            ctrl.Width = ctrl.Width + e.X - p1.X;
                            p1.X = e.X; p1.Y = e.Y;
                            break;
                        // The top edge moves the origin, so the pointer stays at the same offset
                        // from the top and p, not p1, is the anchor. Top and Height change by
                        // opposite amounts so the bottom edge stays put: e.Y - p.Y = -6 moves Top
                        // up 6 and adds 6 to Height.
                        case EnumMousePointPosition.MouseSizeTop:
                            ctrl.Top = ctrl.Top + (e.Y - p.Y);
                            ctrl.Height = ctrl.Height - (e.Y - p.Y);
                            break;
                        // The left edge mirrors the top case on the horizontal axis, holding the
                        // right edge in place.
                        case EnumMousePointPosition.MouseSizeLeft:
                            ctrl.Left = ctrl.Left + e.X - p.X;
                            ctrl.Width = ctrl.Width - (e.X - p.X);
                            break;
                        // Corner cases combine the two rules per axis. The moving left edge uses p
                        // while the bottom edge uses p1, and p1 is refreshed for the next step.
                        case EnumMousePointPosition.MouseSizeBottomLeft:
                            ctrl.Left = ctrl.Left + e.X - p.X;
                            ctrl.Width = ctrl.Width - (e.X - p.X);
                            ctrl.Height = ctrl.Height + e.Y - p1.Y;
                            p1.X = e.X; p1.Y = e.Y;
                            break;
                        // The vertical change is anchored on p because the top edge moves the
                        // origin. The horizontal change is anchored on p1 because the right edge
                        // does not.
                        case EnumMousePointPosition.MouseSizeTopRight:
                            ctrl.Top = ctrl.Top + (e.Y - p.Y);
                            ctrl.Width = ctrl.Width + (e.X - p1.X);
                            ctrl.Height = ctrl.Height - (e.Y - p.Y);
                            p1.X = e.X; p1.Y = e.Y;
                            break;
                        // Both edges here move the origin, so only p is used and p1 is left alone.
                        case EnumMousePointPosition.MouseSizeTopLeft:
                            ctrl.Left = ctrl.Left + e.X - p.X;
                            ctrl.Top = ctrl.Top + (e.Y - p.Y);
                            ctrl.Width = ctrl.Width - (e.X - p.X);
                            ctrl.Height = ctrl.Height - (e.Y - p.Y);
                            break;
                    }
                    // The minimum size is enforced after every case, including pure moves.
                    // Clamping touches only Width and Height, never Left or Top.
                    if (ctrl.Width < MinWidth) ctrl.Width = MinWidth;
                    if (ctrl.Height < MinHeight) ctrl.Height = MinHeight;
                    // From here the new geometry is written back into the element's property
                    // object, and that object is shown in the property window so the grid tracks
                    // the drag live. The property object is chosen by control name, and for panel2
                    // also by this document's Text.
                    if (ctrl.Name == "panel2")//主界面
                    {
                        if (this.Text == "主界面设计")
                        {
                            // For the main interface the size is read from
                            // MainForm.dummyDoc.panel2 rather than from ctrl. CurCtrl records the
                            // designer by its title instead of a control name.
                            MainForm.ProMovie.宽 = MainForm.dummyDoc.panel2.Width;
                            MainForm.ProMovie.高 = MainForm.dummyDoc.panel2.Height;
                            MainForm.ProMovie.名称 = "主界面设计";
                            ProBase.CurCtrl = "主界面设计";
                            MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMovie);
                        }
                        //热点
                        else if (this.Text == "设计热点")
                        {
                            // The hotspot designer reads its size from MainForm.dummyDoc1.panel2.
                            // The flat-mode hotspot and label code below divides by this same
                            // panel.
                            MainForm.ProPano.宽 = MainForm.dummyDoc1.panel2.Width;
                            MainForm.ProPano.高 = MainForm.dummyDoc1.panel2.Height;
                            MainForm.ProPano.名称 = "设计热点";
                            ProBase.CurCtrl = "设计热点";
                            MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPano);
                        }
                        //设计地图视角
                        else if (this.Text == "设计地图视角")
                        {
                            // In the map-view designer only the name, CurCtrl and the selection
                            // are updated, and no panel size is stored. Any other Text leaves all
                            // property objects untouched.
                            MainForm.ProMap.名称 = "地图";
                            ProBase.CurCtrl = "设计地图视角";
                            MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
                        }

                    }
                    else if (ctrl.Name == "picView")//主界面
                    {
                        // Singletons such as picView, Sound, PicMap and ctrThum store pixel
                        // position and size directly in a fixed MainForm property object. For
                        // these, CurCtrl gets a fixed string equal to the control name.
                        MainForm.ProFrame1.X轴 = ctrl.Left;
                        MainForm.ProFrame1.Y轴 = ctrl.Top;
                        MainForm.ProFrame1.宽 = ctrl.Width;
                        MainForm.ProFrame1.高 = ctrl.Height;
                        // After picView changes, picView1 is recentred inside picView by halving
                        // the spare space with integer division. An outer 800 x 600 with an inner
                        // 640 x 480 places it at (80, 60), and a larger inner control gives
                        // negative coordinates.
                        MainForm.picView1.Location = new Point((MainForm.picView.Width - MainForm.picView1.Width) / 2, (MainForm.picView.Height - MainForm.picView1.Height) / 2);
                        ProBase.CurCtrl = "picView";
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProFrame1);
                    }
                    else if (ctrl.Name == "Sound")//主界面声音
                    {
                        // Sound and PicMap follow the same pattern. PicMap shares ProMap with the
                        // map-view designer branch above, which only renames it.
                        MainForm.ProSound.X轴 = ctrl.Left;
                        MainForm.ProSound.Y轴 = ctrl.Top;
                        MainForm.ProSound.宽 = ctrl.Width;
                        MainForm.ProSound.高 = ctrl.Height;
                        ProBase.CurCtrl = "Sound";
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSound);
                    }
                    else if (ctrl.Name == "PicMap")//主界面地图
                    {
                        MainForm.ProMap.X轴 = ctrl.Left;
                        MainForm.ProMap.Y轴 = ctrl.Top;
                        MainForm.ProMap.宽 = ctrl.Width;
                        MainForm.ProMap.高 = ctrl.Height;
                        ProBase.CurCtrl = "PicMap";
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
                    }
                    else if (ctrl.Name == "ctrThum")//主界面缩略图
                    {
                        // ctrThum's property object uses 宽度 and 高度 rather than 宽 and 高.
                        MainForm.ProThum.X轴 = ctrl.Left;
                        MainForm.ProThum.Y轴 = ctrl.Top;
                        MainForm.ProThum.宽度 = ctrl.Width;
                        MainForm.ProThum.高度 = ctrl.Height;
                        ProBase.CurCtrl = "ctrThum";
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProThum);
                    }
                    else if (ctrl.Name.IndexOf("PicT") == 0)//图片
                    {
                        // Numbered elements take their index from the name as in CtrlLock, but
                        // this parse has no catch around it, so a name that reaches here must end
                        // in a valid index. CurCtrl stores the full control name, such as PicT3,
                        // rather than a fixed string.
                        int id = int.Parse(ctrl.Name.Replace("PicT", ""));
                        MainForm.ProPic[id].X轴 = ctrl.Left;
                        MainForm.ProPic[id].Y轴 = ctrl.Top;
                        MainForm.ProPic[id].宽 = ctrl.Width;
                        MainForm.ProPic[id].高 = ctrl.Height;
                        ProBase.CurCtrl = ctrl.Name;
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPic[id]);
                    }
                    else if (ctrl.Name.IndexOf("FlashF") == 0)//视频流
                    {
                        // Flash and local-video elements follow the PicT scheme with their own
                        // collections, ProSwf and ProVideo.
                        int id = int.Parse(ctrl.Name.Replace("FlashF", ""));
                        MainForm.ProSwf[id].X轴 = ctrl.Left;
                        MainForm.ProSwf[id].Y轴 = ctrl.Top;
                        MainForm.ProSwf[id].宽 = ctrl.Width;
                        MainForm.ProSwf[id].高 = ctrl.Height;
                        ProBase.CurCtrl = ctrl.Name;
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSwf[id]);
                    }
                    else if (ctrl.Name.IndexOf("Video") == 0)//本地缓存视频
                    {
                        int id = int.Parse(ctrl.Name.Replace("Video", ""));
                        MainForm.ProVideo[id].X轴 = ctrl.Left;
                        MainForm.ProVideo[id].Y轴 = ctrl.Top;
                        MainForm.ProVideo[id].宽 = ctrl.Width;
                        MainForm.ProVideo[id].高 = ctrl.Height;
                        ProBase.CurCtrl = ctrl.Name;
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProVideo[id]);
                    }
                    else if (ctrl.Name.IndexOf("PDirect") == 0)//方向
                    {
                        // Direction markers record only their position. Dragging an edge still
                        // resizes the control, but no width or height is stored.
                        int id = int.Parse(ctrl.Name.Replace("PDirect", ""));
                        MainForm.ProDirect[id].X轴 = ctrl.Left;
                        MainForm.ProDirect[id].Y轴 = ctrl.Top;
                        ProBase.CurCtrl = ctrl.Name;
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProDirect[id]);
                    }
                    else if (ctrl.Name.IndexOf("PHotspot") == 0)//热点标注
                    {
                        // Hotspots keep pixel geometry in ProHotspot[id] and write derived
                        // coordinates into ProHotspot1[id] at the same index, so the two
                        // collections have to stay indexed in step.
                        int id = int.Parse(ctrl.Name.Replace("PHotspot", ""));
                        MainForm.ProHotspot[id].X轴 = ctrl.Left;
                        MainForm.ProHotspot[id].Y轴 = ctrl.Top;
                        MainForm.ProHotspot[id].宽 = ctrl.Width;
                        MainForm.ProHotspot[id].高 = ctrl.Height;
                        ProBase.CurCtrl = ctrl.Name;
                        //计算出X
                        if (ProBase.CurPanoType == 0)
                        {
                            // Flat mode (CurPanoType 0): X and Y are the hotspot centre as a
                            // fraction of the hotspot designer's panel2. Example: X轴 100, 宽 40 and
                            // a panel width of 800 give (100 + 20) / 800 = 0.15.
                            double X = ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2)) / MainForm.dummyDoc1.panel2.Width;
                            double Y = ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2)) / MainForm.dummyDoc1.panel2.Height;
                            MainForm.ProHotspot1[id].X = X;
                            MainForm.ProHotspot1[id].Y = Y;
                        }
                        else
                        {
                            // Cube mode: PanoDirect picks the face panel, with Left, Right, UP,
                            // Bootom, Front and Back mapped to PPanel[0] through PPanel[5]. The
                            // six tests are separate ifs over distinct strings, so at most one
                            // runs. Any other PanoDirect leaves ProHotspot1[id].X and Y as they
                            // were.
                            if (MainForm.ProHotspot1[id].PanoDirect == "Left")
                            {
                                double X = 0;
                                double Y = 0;
                                // On a cube face, the hotspot centre is mapped to an angle from
                                // -45 at the face's left edge to +45 at its right edge, with 0 at
                                // the middle. The offset is taken from X轴, the hotspot's left
                                // edge on the face, plus half its width. Width / 2 is integer
                                // division, so a 601 px face uses 300 as its half. Example: face
                                // width 600 and X轴 + 宽/2 = 150 gives 0 - (300 - 150) * 45 / 300 =
                                // -22.5; a value of 450 gives +22.5.
                                if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) < MainForm.PPanel[0].Width / 2)
                                {
                                    X = 0 - (((MainForm.PPanel[0].Width / 2) - ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2))) * 45) / (MainForm.PPanel[0].Width / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) > MainForm.PPanel[0].Width / 2)
                                {
                                    X = (((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) - (MainForm.PPanel[0].Width / 2)) * 45) / (MainForm.PPanel[0].Width / 2);
                                }
                                else
                                {
                                    X = 0d;
                                }
                                // Y uses the same mapping on the vertical axis: -45 at the face's
                                // top edge, 0 at the middle and +45 at the bottom. Both signed
                                // branches reduce to (centre - half) * 45 / half, so the equal
                                // case also yields 0. Example: face height 400 with Y轴 + 高/2 = 100
                                // gives -(200 - 100) * 45 / 200 = -22.5.
                                if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) < MainForm.PPanel[0].Height / 2)
                                {
                                    Y = 0d - (((MainForm.PPanel[0].Height / 2) - ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2))) * 45) / (MainForm.PPanel[0].Height / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) > MainForm.PPanel[0].Height / 2)
                                {
                                    Y = (((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) - (MainForm.PPanel[0].Height / 2)) * 45) / (MainForm.PPanel[0].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProHotspot1[id].X = X;
                                MainForm.ProHotspot1[id].Y = Y;
                            }
                            // The Right face uses identical arithmetic on PPanel[1]. The angles
                            // are relative to that face's own centre, not to the whole cube.
                            if (MainForm.ProHotspot1[id].PanoDirect == "Right")
                            {
                                double X = 0;
                                double Y = 0;
                                if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) < (MainForm.PPanel[1].Width / 2))
                                {
                                    X = 0 - (((MainForm.PPanel[1].Width / 2) - ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2))) * 45) / (MainForm.PPanel[1].Width / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) > (MainForm.PPanel[1].Width / 2))
                                {
                                    X = (((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) - (MainForm.PPanel[1].Width / 2)) * 45) / (MainForm.PPanel[1].Width / 2);
                                }
                                else
                                {
                                    X = 0d;
                                }
                                if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) < (MainForm.PPanel[1].Height / 2))
                                {
                                    Y = 0d - (((MainForm.PPanel[1].Height / 2) - ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2))) * 45) / (MainForm.PPanel[1].Height / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) > (MainForm.PPanel[1].Height / 2))
                                {
                                    Y = (((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) - (MainForm.PPanel[1].Height / 2)) * 45) / (MainForm.PPanel[1].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProHotspot1[id].X = X;
                                MainForm.ProHotspot1[id].Y = Y;
                            }
                            // The UP face uses PPanel[2]. A face whose width or height is 0 or 1
                            // has an integer half of 0, and the double division then yields
                            // infinity or NaN rather than an exception.
                            if (MainForm.ProHotspot1[id].PanoDirect == "UP")
                            {
                                double X = 0;
                                double Y = 0;
                                if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) < (MainForm.PPanel[2].Width / 2))
                                {
                                    X = 0 - (((MainForm.PPanel[2].Width / 2) - ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2))) * 45) / (MainForm.PPanel[2].Width / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) > (MainForm.PPanel[2].Width / 2))
                                {
                                    X = (((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) - (MainForm.PPanel[2].Width / 2)) * 45) / (MainForm.PPanel[2].Width / 2);
                                }
                                else
                                {
                                    X = 0d;
                                }
                                if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) < (MainForm.PPanel[2].Height / 2))
                                {
                                    Y = 0d - (((MainForm.PPanel[2].Height / 2) - ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2))) * 45) / (MainForm.PPanel[2].Height / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) > (MainForm.PPanel[2].Height / 2))
                                {
                                    Y = (((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) - (MainForm.PPanel[2].Height / 2)) * 45) / (MainForm.PPanel[2].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProHotspot1[id].X = X;
                                MainForm.ProHotspot1[id].Y = Y;
                            }
                            // This branch matches the exact string Bootom, and PPanel[3] is the
                            // face used.
                            if (MainForm.ProHotspot1[id].PanoDirect == "Bootom")
                            {
                                double X = 0;
                                double Y = 0;
                                if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) < (MainForm.PPanel[3].Width / 2))
                                {
                                    X = 0 - (((MainForm.PPanel[3].Width / 2) - ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2))) * 45) / (MainForm.PPanel[3].Width / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) > (MainForm.PPanel[3].Width / 2))
                                {
                                    X = (((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) - (MainForm.PPanel[3].Width / 2)) * 45) / (MainForm.PPanel[3].Width / 2);
                                }
                                else
                                {
                                    X = 0d;
                                }
                                if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) < (MainForm.PPanel[3].Height / 2))
                                {
                                    Y = 0d - (((MainForm.PPanel[3].Height / 2) - ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2))) * 45) / (MainForm.PPanel[3].Height / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) > (MainForm.PPanel[3].Height / 2))
                                {
                                    Y = (((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) - (MainForm.PPanel[3].Height / 2)) * 45) / (MainForm.PPanel[3].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProHotspot1[id].X = X;
                                MainForm.ProHotspot1[id].Y = Y;
                            }
                            // The Front face uses PPanel[4].
                            if (MainForm.ProHotspot1[id].PanoDirect == "Front")
                            {
                                double X = 0;
                                double Y = 0;
                                if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) < (MainForm.PPanel[4].Width / 2))
                                {
                                    X = 0 - (((MainForm.PPanel[4].Width / 2) - ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2))) * 45) / (MainForm.PPanel[4].Width / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) > (MainForm.PPanel[4].Width / 2))
                                {
                                    X = (((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) - (MainForm.PPanel[4].Width / 2)) * 45) / (MainForm.PPanel[4].Width / 2);
                                }
                                else
                                {
                                    X = 0d;
                                }
                                if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) < (MainForm.PPanel[4].Height / 2))
                                {
                                    Y = 0d - (((MainForm.PPanel[4].Height / 2) - ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2))) * 45) / (MainForm.PPanel[4].Height / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) > (MainForm.PPanel[4].Height / 2))
                                {
                                    Y = (((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) - (MainForm.PPanel[4].Height / 2)) * 45) / (MainForm.PPanel[4].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProHotspot1[id].X = X;
                                MainForm.ProHotspot1[id].Y = Y;
                            }
                            // The Back face uses PPanel[5].
                            if (MainForm.ProHotspot1[id].PanoDirect == "Back")
                            {
                                double X = 0;
                                double Y = 0;
                                if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) < (MainForm.PPanel[5].Width / 2))
                                {
                                    X = 0 - (((MainForm.PPanel[5].Width / 2) - ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2))) * 45) / (MainForm.PPanel[5].Width / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) > (MainForm.PPanel[5].Width / 2))
                                {
                                    X = (((double)MainForm.ProHotspot[id].X轴 + (MainForm.ProHotspot[id].宽 / 2) - (MainForm.PPanel[5].Width / 2)) * 45) / (MainForm.PPanel[5].Width / 2);
                                }
                                else
                                {
                                    X = 0d;
                                }
                                if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) < (MainForm.PPanel[5].Height / 2))
                                {
                                    Y = 0d - (((MainForm.PPanel[5].Height / 2) - ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2))) * 45) / (MainForm.PPanel[5].Height / 2);
                                }
                                else if ((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) > (MainForm.PPanel[5].Height / 2))
                                {
                                    Y = (((double)MainForm.ProHotspot[id].Y轴 + (MainForm.ProHotspot[id].高 / 2) - (MainForm.PPanel[5].Height / 2)) * 45) / (MainForm.PPanel[5].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProHotspot1[id].X = X;
                                MainForm.ProHotspot1[id].Y = Y;
                            }
                        }
                        // The pixel object ProHotspot[id], not ProHotspot1[id], is the one shown
                        // in the property window.
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[id]);
                    }
                    else if (ctrl.Name.IndexOf("ShiPingQiang") == 0)//视频控件
                    {
                        // Video-wall elements store pixel geometry first. Then, according to
                        // 全景图方向, they store size and position as fractions of the chosen cube
                        // face: X and Y are the width and height fractions, and X1 and Y1 the
                        // fractions for the top-left corner. Unlike the hotspot, this runs
                        // regardless of CurPanoType.
                        int id = int.Parse(ctrl.Name.Replace("ShiPingQiang", ""));
                        MainForm.ProShiPingQiang[id].X轴 = ctrl.Left;
                        MainForm.ProShiPingQiang[id].Y轴 = ctrl.Top;
                        MainForm.ProShiPingQiang[id].宽 = ctrl.Width;
                        MainForm.ProShiPingQiang[id].高 = ctrl.Height;
                        ProBase.CurCtrl = ctrl.Name;
                        if (MainForm.ProShiPingQiang[id].全景图方向 == "Left")
                        {
                            // Example: on a 600 x 600 face, a control at (150, 300) sized 300 x
                            // 150 gives X 0.5, Y 0.25, X1 0.25 and Y1 0.5. The double cast keeps
                            // each division fractional.
                            MainForm.ProShiPingQiang[id].X = (double)MainForm.ProShiPingQiang[id].宽 / MainForm.PPanel[0].Width;
                            MainForm.ProShiPingQiang[id].Y = (double)MainForm.ProShiPingQiang[id].高 / MainForm.PPanel[0].Height;
                            MainForm.ProShiPingQiang[id].X1 = (double)MainForm.ProShiPingQiang[id].X轴 / MainForm.PPanel[0].Width;
                            MainForm.ProShiPingQiang[id].Y1 = (double)MainForm.ProShiPingQiang[id].Y轴 / MainForm.PPanel[0].Height;
                        }
                        else if (MainForm.ProShiPingQiang[id].全景图方向 == "Right")
                        {
                            MainForm.ProShiPingQiang[id].X = (double)MainForm.ProShiPingQiang[id].宽 / MainForm.PPanel[1].Width;
                            MainForm.ProShiPingQiang[id].Y = (double)MainForm.ProShiPingQiang[id].高 / MainForm.PPanel[1].Height;
                            MainForm.ProShiPingQiang[id].X1 = (double)MainForm.ProShiPingQiang[id].X轴 / MainForm.PPanel[1].Width;
                            MainForm.ProShiPingQiang[id].Y1 = (double)MainForm.ProShiPingQiang[id].Y轴 / MainForm.PPanel[1].Height;
                        }
                        else if (MainForm.ProShiPingQiang[id].全景图方向 == "UP")
                        {
                            MainForm.ProShiPingQiang[id].X = (double)MainForm.ProShiPingQiang[id].宽 / MainForm.PPanel[2].Width;
                            MainForm.ProShiPingQiang[id].Y = (double)MainForm.ProShiPingQiang[id].高 / MainForm.PPanel[2].Height;
                            MainForm.ProShiPingQiang[id].X1 = (double)MainForm.ProShiPingQiang[id].X轴 / MainForm.PPanel[2].Width;
                            MainForm.ProShiPingQiang[id].Y1 = (double)MainForm.ProShiPingQiang[id].Y轴 / MainForm.PPanel[2].Height;
                        }
                        else if (MainForm.ProShiPingQiang[id].全景图方向 == "Bootom")
                        {
                            MainForm.ProShiPingQiang[id].X = (double)MainForm.ProShiPingQiang[id].宽 / MainForm.PPanel[3].Width;
                            MainForm.ProShiPingQiang[id].Y = (double)MainForm.ProShiPingQiang[id].高 / MainForm.PPanel[3].Height;
                            MainForm.ProShiPingQiang[id].X1 = (double)MainForm.ProShiPingQiang[id].X轴 / MainForm.PPanel[3].Width;
                            MainForm.ProShiPingQiang[id].Y1 = (double)MainForm.ProShiPingQiang[id].Y轴 / MainForm.PPanel[3].Height;
                        }
                        else if (MainForm.ProShiPingQiang[id].全景图方向 == "Front")
                        {
                            MainForm.ProShiPingQiang[id].X = (double)MainForm.ProShiPingQiang[id].宽 / MainForm.PPanel[4].Width;
                            MainForm.ProShiPingQiang[id].Y = (double)MainForm.ProShiPingQiang[id].高 / MainForm.PPanel[4].Height;
                            MainForm.ProShiPingQiang[id].X1 = (double)MainForm.ProShiPingQiang[id].X轴 / MainForm.PPanel[4].Width;
                            MainForm.ProShiPingQiang[id].Y1 = (double)MainForm.ProShiPingQiang[id].Y轴 / MainForm.PPanel[4].Height;
                        }
                        else if (MainForm.ProShiPingQiang[id].全景图方向 == "Back")
                        {
                            MainForm.ProShiPingQiang[id].X = (double)MainForm.ProShiPingQiang[id].宽 / MainForm.PPanel[5].Width;
                            MainForm.ProShiPingQiang[id].Y = (double)MainForm.ProShiPingQiang[id].高 / MainForm.PPanel[5].Height;
                            MainForm.ProShiPingQiang[id].X1 = (double)MainForm.ProShiPingQiang[id].X轴 / MainForm.PPanel[5].Width;
                            MainForm.ProShiPingQiang[id].Y1 = (double)MainForm.ProShiPingQiang[id].Y轴 / MainForm.PPanel[5].Height;
                        }
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[id]);
                    }
                    else if (ctrl.Name.IndexOf("PicWall") == 0)//照片墙
                    {
                        // Photo walls follow the video-wall scheme exactly, writing into
                        // ProPicWall[id].
                        int id = int.Parse(ctrl.Name.Replace("PicWall", ""));
                        MainForm.ProPicWall[id].X轴 = ctrl.Left;
                        MainForm.ProPicWall[id].Y轴 = ctrl.Top;
                        MainForm.ProPicWall[id].宽 = ctrl.Width;
                        MainForm.ProPicWall[id].高 = ctrl.Height;
                        ProBase.CurCtrl = ctrl.Name;
                        // An unmatched 全景图方向 leaves X, Y, X1 and Y1 as they were, while the pixel
                        // fields above are still updated.
                        if (MainForm.ProPicWall[id].全景图方向 == "Left")
                        {
                            MainForm.ProPicWall[id].X = (double)MainForm.ProPicWall[id].宽 / MainForm.PPanel[0].Width;
                            MainForm.ProPicWall[id].Y = (double)MainForm.ProPicWall[id].高 / MainForm.PPanel[0].Height;
                            MainForm.ProPicWall[id].X1 = (double)MainForm.ProPicWall[id].X轴 / MainForm.PPanel[0].Width;
                            MainForm.ProPicWall[id].Y1 = (double)MainForm.ProPicWall[id].Y轴 / MainForm.PPanel[0].Height;
                        }
                        else if (MainForm.ProPicWall[id].全景图方向 == "Right")
                        {
                            MainForm.ProPicWall[id].X = (double)MainForm.ProPicWall[id].宽 / MainForm.PPanel[1].Width;
                            MainForm.ProPicWall[id].Y = (double)MainForm.ProPicWall[id].高 / MainForm.PPanel[1].Height;
                            MainForm.ProPicWall[id].X1 = (double)MainForm.ProPicWall[id].X轴 / MainForm.PPanel[1].Width;
                            MainForm.ProPicWall[id].Y1 = (double)MainForm.ProPicWall[id].Y轴 / MainForm.PPanel[1].Height;
                        }
                        else if (MainForm.ProPicWall[id].全景图方向 == "UP")
                        {
                            MainForm.ProPicWall[id].X = (double)MainForm.ProPicWall[id].宽 / MainForm.PPanel[2].Width;
                            MainForm.ProPicWall[id].Y = (double)MainForm.ProPicWall[id].高 / MainForm.PPanel[2].Height;
                            MainForm.ProPicWall[id].X1 = (double)MainForm.ProPicWall[id].X轴 / MainForm.PPanel[2].Width;
                            MainForm.ProPicWall[id].Y1 = (double)MainForm.ProPicWall[id].Y轴 / MainForm.PPanel[2].Height;
                        }
                        else if (MainForm.ProPicWall[id].全景图方向 == "Bootom")
                        {
                            MainForm.ProPicWall[id].X = (double)MainForm.ProPicWall[id].宽 / MainForm.PPanel[3].Width;
                            MainForm.ProPicWall[id].Y = (double)MainForm.ProPicWall[id].高 / MainForm.PPanel[3].Height;
                            MainForm.ProPicWall[id].X1 = (double)MainForm.ProPicWall[id].X轴 / MainForm.PPanel[3].Width;
                            MainForm.ProPicWall[id].Y1 = (double)MainForm.ProPicWall[id].Y轴 / MainForm.PPanel[3].Height;
                        }
                        else if (MainForm.ProPicWall[id].全景图方向 == "Front")
                        {
                            MainForm.ProPicWall[id].X = (double)MainForm.ProPicWall[id].宽 / MainForm.PPanel[4].Width;
                            MainForm.ProPicWall[id].Y = (double)MainForm.ProPicWall[id].高 / MainForm.PPanel[4].Height;
                            MainForm.ProPicWall[id].X1 = (double)MainForm.ProPicWall[id].X轴 / MainForm.PPanel[4].Width;
                            MainForm.ProPicWall[id].Y1 = (double)MainForm.ProPicWall[id].Y轴 / MainForm.PPanel[4].Height;
                        }
                        else if (MainForm.ProPicWall[id].全景图方向 == "Back")
                        {
                            MainForm.ProPicWall[id].X = (double)MainForm.ProPicWall[id].宽 / MainForm.PPanel[5].Width;
                            MainForm.ProPicWall[id].Y = (double)MainForm.ProPicWall[id].高 / MainForm.PPanel[5].Height;
                            MainForm.ProPicWall[id].X1 = (double)MainForm.ProPicWall[id].X轴 / MainForm.PPanel[5].Width;
                            MainForm.ProPicWall[id].Y1 = (double)MainForm.ProPicWall[id].Y轴 / MainForm.PPanel[5].Height;
                        }
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPicWall[id]);
                    }
                    else if (ctrl.Name.IndexOf("RTextBox") == 0)//文本框
                    {
                        // Text boxes store pixel geometry only; no fractional or angular
                        // coordinates are derived.
                        int id = int.Parse(ctrl.Name.Replace("RTextBox", ""));
                        MainForm.ProText[id].X轴 = ctrl.Left;
                        MainForm.ProText[id].Y轴 = ctrl.Top;
                        MainForm.ProText[id].宽 = ctrl.Width;
                        MainForm.ProText[id].高 = ctrl.Height;
                        ProBase.CurCtrl = ctrl.Name;
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProText[id]);
                    }
                    else if (ctrl.Name.IndexOf("Ulabel") == 0)//文本标签
                    {
                        // Labels store only their position. X and Y are then derived from the
                        // point 14 pixels right of and below the label's top-left corner.
                        int id = int.Parse(ctrl.Name.Replace("Ulabel", ""));
                        MainForm.ProLabel[id].X轴 = ctrl.Left;
                        MainForm.ProLabel[id].Y轴 = ctrl.Top;
                        ProBase.CurCtrl = ctrl.Name;
                        if (ProBase.CurPanoType == 0)
                        {
                            // Flat mode gives that point as a fraction of the hotspot designer's
                            // panel2, like the hotspot centre above. Example: X轴 386 on an
                            // 800-wide panel gives 400 / 800 = 0.5.
                            double X = ((double)MainForm.ProLabel[id].X轴 + 14) / (MainForm.dummyDoc1.panel2.Width);
                            MainForm.ProLabel[id].X = X;
                            double Y = ((double)MainForm.ProLabel[id].Y轴 + 14) / (MainForm.dummyDoc1.panel2.Height);
                            MainForm.ProLabel[id].Y = Y;
                        }
                        else
                        {
                            // Cube mode: X is 135 + offset * 90 / width, so it runs from 135 at a
                            // face's left edge to 225 at its right edge, and the same 135 base is
                            // used on every face. Y uses the ±45 vertical mapping from the hotspot
                            // code, with Y轴 + 14 as the point.
                            if (MainForm.ProLabel[id].PanoDirect == "Left")
                            {
                                double Y = 0;
                                // Example: face width 600 and X轴 + 14 = 300 give 135 + 300 * 90 /
                                // 600 = 180. Face height 400 and Y轴 + 14 = 300 give (300 - 200) *
                                // 45 / 200 = 22.5.
                                double X = 135 + (((double)MainForm.ProLabel[id].X轴 + 14) * 90) / MainForm.PPanel[0].Width;
                                if ((double)MainForm.ProLabel[id].Y轴 + 14 < MainForm.PPanel[0].Height / 2)
                                {
                                    Y = 0d - (((MainForm.PPanel[0].Height / 2) - ((double)MainForm.ProLabel[id].Y轴 + 14)) * 45) / (MainForm.PPanel[0].Height / 2);
                                }
                                else if ((double)MainForm.ProLabel[id].Y轴 + 14 > MainForm.PPanel[0].Height / 2)
                                {
                                    Y = (((double)MainForm.ProLabel[id].Y轴 + 14 - MainForm.PPanel[0].Height / 2) * 45) / (MainForm.PPanel[0].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProLabel[id].X = X;
                                MainForm.ProLabel[id].Y = Y;
                            }
                            if (MainForm.ProLabel[id].PanoDirect == "Right")
                            {
                                double Y = 0;
                                // This is parenthesised differently from the Left branch, but *
                                // and / bind before +, so the value is the same.
                                double X = (135 + ((double)MainForm.ProLabel[id].X轴 + 14) * 90 / MainForm.PPanel[1].Width);
                                if ((double)MainForm.ProLabel[id].Y轴 + 14 < MainForm.PPanel[1].Height / 2)
                                {
                                    Y = 0d - (((MainForm.PPanel[1].Height / 2) - ((double)MainForm.ProLabel[id].Y轴 + 14)) * 45) / (MainForm.PPanel[1].Height / 2);
                                }
                                else if ((double)MainForm.ProLabel[id].Y轴 + 14 > MainForm.PPanel[1].Height / 2)
                                {
                                    Y = (((double)MainForm.ProLabel[id].Y轴 + 14 - MainForm.PPanel[1].Height / 2) * 45) / (MainForm.PPanel[1].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProLabel[id].X = X;
                                MainForm.ProLabel[id].Y = Y;
                            }
                            // As in the hotspot code, the six face tests are independent ifs over
                            // distinct strings. An unmatched PanoDirect keeps the label's previous
                            // X and Y.
                            if (MainForm.ProLabel[id].PanoDirect == "UP")
                            {
                                double Y = 0;
                                double X = 135 + (((double)MainForm.ProLabel[id].X轴 + 14) * 90 / MainForm.PPanel[2].Width);
                                if ((double)MainForm.ProLabel[id].Y轴 + 14 < MainForm.PPanel[2].Height / 2)
                                {
                                    Y = 0d - (((MainForm.PPanel[2].Height / 2) - ((double)MainForm.ProLabel[id].Y轴 + 14)) * 45) / (MainForm.PPanel[2].Height / 2);
                                }
                                else if ((double)MainForm.ProLabel[id].Y轴 + 14 > MainForm.PPanel[2].Height / 2)
                                {
                                    Y = (((double)MainForm.ProLabel[id].Y轴 + 14 - MainForm.PPanel[2].Height / 2) * 45) / (MainForm.PPanel[2].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProLabel[id].X = X;
                                MainForm.ProLabel[id].Y = Y;
                            }
                            if (MainForm.ProLabel[id].PanoDirect == "Bootom")
                            {
                                double Y = 0;
                                double X = 135 + (((double)MainForm.ProLabel[id].X轴 + 14) * 90 / MainForm.PPanel[3].Width);
                                if ((double)MainForm.ProLabel[id].Y轴 + 14 < MainForm.PPanel[3].Height / 2)
                                {
                                    Y = 0d - (((MainForm.PPanel[3].Height / 2) - ((double)MainForm.ProLabel[id].Y轴 + 14)) * 45) / (MainForm.PPanel[3].Height / 2);
                                }
                                else if ((double)MainForm.ProLabel[id].Y轴 + 14 > MainForm.PPanel[3].Height / 2)
                                {
                                    Y = (((double)MainForm.ProLabel[id].Y轴 + 14 - MainForm.PPanel[3].Height / 2) * 45) / (MainForm.PPanel[3].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProLabel[id].X = X;
                                MainForm.ProLabel[id].Y = Y;
                            }
                            if (MainForm.ProLabel[id].PanoDirect == "Front")
                            {
                                double Y = 0;
                                double X = 135 + (((double)MainForm.ProLabel[id].X轴 + 14) * 90 / MainForm.PPanel[4].Width);
                                if ((double)MainForm.ProLabel[id].Y轴 + 14 < MainForm.PPanel[4].Height / 2)
                                {
                                    Y = 0d - (((MainForm.PPanel[4].Height / 2) - ((double)MainForm.ProLabel[id].Y轴 + 14)) * 45) / (MainForm.PPanel[4].Height / 2);
                                }
                                else if ((double)MainForm.ProLabel[id].Y轴 + 14 > MainForm.PPanel[4].Height / 2)
                                {
                                    Y = (((double)MainForm.ProLabel[id].Y轴 + 14 - MainForm.PPanel[4].Height / 2) * 45) / (MainForm.PPanel[4].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProLabel[id].X = X;
                                MainForm.ProLabel[id].Y = Y;
                            }
                            if (MainForm.ProLabel[id].PanoDirect == "Back")
                            {
                                double Y = 0;
                                double X = 135 + (((double)MainForm.ProLabel[id].X轴 + 14) * 90 / MainForm.PPanel[5].Width);
                                if ((double)MainForm.ProLabel[id].Y轴 + 14 < MainForm.PPanel[5].Height / 2)
                                {
                                    Y = 0d - (((MainForm.PPanel[5].Height / 2) - ((double)MainForm.ProLabel[id].Y轴 + 14)) * 45) / (MainForm.PPanel[5].Height / 2);
                                }
                                else if ((double)MainForm.ProLabel[id].Y轴 + 14 > MainForm.PPanel[5].Height / 2)
                                {
                                    Y = (((double)MainForm.ProLabel[id].Y轴 + 14 - MainForm.PPanel[5].Height / 2) * 45) / (MainForm.PPanel[5].Height / 2);
                                }
                                else
                                {
                                    Y = 0d;
                                }
                                MainForm.ProLabel[id].X = X;
                                MainForm.ProLabel[id].Y = Y;
                            }
                        }
                        // The label's property object is selected after its coordinates are
                        // refreshed.
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[id]);
                    }
                    else if (ctrl.Name.IndexOf("BButton") == 0)//按钮
                    {
                        // Buttons store size in 宽度 and 高度, as ctrThum does.
                        int id = int.Parse(ctrl.Name.Replace("BButton", ""));
                        MainForm.ProButton[id].X轴 = ctrl.Left;
                        MainForm.ProButton[id].Y轴 = ctrl.Top;
                        MainForm.ProButton[id].宽度 = ctrl.Width;
                        MainForm.ProButton[id].高度 = ctrl.Height;
                        ProBase.CurCtrl = ctrl.Name;
                        // When the command mode is 链接全景图, the 选择全景图 property is made visible;
                        // otherwise it is hidden. This runs before SetSelectedObject, so the
                        // object handed to the property window already carries the current
                        // visibility.
                        if (MainForm.ProButton[id].命令方式 == "链接全景图")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[id], "选择全景图", true);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[id], "选择全景图", false);
                        }
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[id]);
                    }
                    // Every left-button drag of an unlocked element records it as the selected
                    // control, whether or not its name matched a branch above. The pixel geometry
                    // of an unmatched control still changes.
                    m_seletedCtrl = ctrl;
                }
                else
                {
                    // intCursor values 1 to 10 show a crosshair and skip hit-testing, so
                    // m_MousePointPosition keeps its previous value. A drag that begins in that
                    // state uses whichever zone was stored last.
                    if ((ProBase.intCursor == 1) || (ProBase.intCursor == 2) || (ProBase.intCursor == 3) || (ProBase.intCursor == 4) || (ProBase.intCursor == 5) || (ProBase.intCursor == 6) || (ProBase.intCursor == 7) || (ProBase.intCursor == 8) || (ProBase.intCursor == 9) || (ProBase.intCursor == 10))
                    {
                        this.Cursor = Cursors.Cross;
                    }
                    else
                    {
                        // Hovering classifies the pointer against the control's size into a drag
                        // or edge zone. The stored result is what the next left-button move uses.
                        m_MousePointPosition = MousePointPosition(ctrl.Size, e);
                        switch (m_MousePointPosition)
                        {
                            // The cursor is set on this document, not on ctrl. Opposite edges
                            // share a shape: top and bottom give SizeNS, left and right give
                            // SizeWE, and the diagonal corners give SizeNWSE or SizeNESW.
                            case EnumMousePointPosition.MouseSizeNone:
                                this.Cursor = Cursors.Arrow;
                                break;
                            case EnumMousePointPosition.MouseDrag:
                                this.Cursor = Cursors.SizeAll;
                                break;
                            case EnumMousePointPosition.MouseSizeBottom:
                                this.Cursor = Cursors.SizeNS;
                                break;
                            case EnumMousePointPosition.MouseSizeTop:
                                this.Cursor = Cursors.SizeNS;
                                break;
                            case EnumMousePointPosition.MouseSizeLeft:
                                this.Cursor = Cursors.SizeWE;
                                break;
                            case EnumMousePointPosition.MouseSizeRight:
                                this.Cursor = Cursors.SizeWE;
                                break;
                            case EnumMousePointPosition.MouseSizeBottomLeft:
                                this.Cursor = Cursors.SizeNESW;
                                break;
                            case EnumMousePointPosition.MouseSizeBottomRight:
                                this.Cursor = Cursors.SizeNWSE;
                                break;
                            case EnumMousePointPosition.MouseSizeTopLeft:
                                this.Cursor = Cursors.SizeNWSE;
                                break;
                            case EnumMousePointPosition.MouseSizeTopRight:
                                this.Cursor = Cursors.SizeNESW;
                                break;
                        }
                    }
                }
            }
        }
    }
}
