/*
 * Drives the design canvas by calling its event handlers directly instead of sending real input.
 * Each test runs inside Ui.Run and places items with Place, which hovers the document, arms a tool
 * and presses the mouse on a panel. It then checks the placed control, the property grid's
 * selected object, and ProBase's shared lists and counters. Private handlers are reached by
 * reflection through Call, and grid edits go through Edit, which sets the value and then raises
 * the grid's change handler. MainForm and ProBase hold their state in static members that persist
 * from test to test, so some tests reset counters or call ResetProject first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DockSample;
using Xunit;

namespace DockSample.Tests
{
    /// <summary>
    /// The design canvas: placing with the toolbox, mouse and arrow keys, grid edits, the Edit menu,
    /// the Delete key and the context menu, each driven through the handler the event calls.
    /// </summary>
    public class CanvasTests
    {
        /// <summary>
        /// Includes non-public instance members, so private handlers such as panel2_MouseDown and
        /// the property window's propertyGrid field can be found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Finds an instance method by name and invokes it. The inner exception of a
        /// TargetInvocationException is rethrown, so an assertion or error inside the handler
        /// surfaces as itself instead of wrapped. A name that matches no method makes GetMethod
        /// return null, and the call then fails with NullReferenceException.
        /// </summary>
        static object Call(object target, string name, params object[] args)
        {
            try { return target.GetType().GetMethod(name, Any).Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Builds a single click with no wheel delta; tests pass MouseButtons.None to stand for a
        /// move with no button held.
        /// </summary>
        static MouseEventArgs At(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        /// <summary>The user hovers the document (it enables its tools), clicks a tool, then clicks the canvas.</summary>
        static Control Place(DummyDoc doc, Button tool, int x, int y)
        {
            doc.DummyDoc_MouseHover(doc, EventArgs.Empty);
            tool.PerformClick();
            // A white tool is an armed one; after placing, the toolbox test expects it back to
            // black.
            Assert.Equal(Color.White, tool.BackColor);
            // The press on the empty panel places the armed item with its top-left corner at (x,
            // y).
            Call(doc, "panel2_MouseDown", doc.panel2, At(x, y));
            // The document selects the item it has just placed, so this is the new control.
            return doc.m_seletedCtrl;
        }

        static PropertyGrid Grid()
        {
            // The grid is a private field of the property window held in
            // MainForm.m_propertyWindow.
            return (PropertyGrid)typeof(DummyPropertyWindow).GetField("propertyGrid", Any).GetValue(MainForm.m_propertyWindow);
        }

        /// <summary>
        /// Searches depth-first through nested rows and categories, returning the first row with
        /// the label, or null when none has it.
        /// </summary>
        static GridItem Find(GridItem item, string label)
        {
            foreach (GridItem g in item.GridItems)
            {
                if (g.Label == label) return g;
                GridItem found = Find(g, label);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The row the grid shows for a setting of the selected item.</summary>
        static GridItem Row(string label)
        {
            // The selected row may be nested anywhere, so the walk climbs to the root and lets
            // Find search every row of the selected object.
            GridItem root = Grid().SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            return Find(root, label);
        }

        /// <summary>Changes a row of the grid as the user does: the value is set, then the grid's change event runs.</summary>
        internal static void Edit(string label, object value)
        {
            PropertyGrid grid = Grid();
            GridItem item = Row(label);
            // The old value is read before SetValue because PropertyValueChangedEventArgs carries
            // the value that was replaced.
            object old = item.Value;
            item.PropertyDescriptor.SetValue(grid.SelectedObject, value);
            Call(MainForm.m_propertyWindow, "propertyGrid_PropertyValueChanged", grid, new PropertyValueChangedEventArgs(item, old));
        }

        static string Picture(int w, int h)
        {
            // The path depends only on the size, so the same size always yields the same file; the
            // thumbnail test relies on this when it compares Picture(44, 20) with the path added
            // earlier.
            string file = Path.Combine(Path.GetTempPath(), "canvas" + w + "x" + h + ".png");
            // Disposing the bitmap after saving releases the file before the program opens it.
            using (Bitmap b = new Bitmap(w, h)) b.Save(file, ImageFormat.Png);
            return file;
        }

        /// <summary>Adds a spherical panorama to the tree and clicks its node, which opens it in the hotspot designer.</summary>
        static void OpenSphere()
        {
            // The 600 by 300 size is what the sphere tests divide by, as in 150.0 / 600 for a
            // label centre.
            MainForm.m_solutionExplorer.AddPano(Picture(600, 300));
            // The panorama just added is taken to be the last child of treeNode1.
            TreeNode node = MainForm.m_solutionExplorer.treeNode1.LastNode;
            MainForm.m_solutionExplorer.SelectNode(node);
        }

        /// <summary>A cube panorama as frmCube leaves it (faces may be empty), opened from its node.</summary>
        static void OpenCube()
        {
            // The post-increment hands out the current index and moves NextPanoIndex past it, so a
            // later AddPano gets a different number.
            int p = MainForm.m_solutionExplorer.NextPanoIndex++;
            MainForm.ProCube[p] = new ProCube();
            ProBase.PanoImages.Add(p.ToString());
            TreeNode node = new TreeNode("全景图" + p);
            // The node's name is the panorama index as text, matching the entry added to
            // PanoImages.
            node.Name = p.ToString();
            MainForm.m_solutionExplorer.treeNode1.Nodes.Add(node);
            // The type is set before SelectNode, since selecting the node is what opens the
            // panorama in dummyDoc1.
            ProBase.CurPanoType = 1;
            MainForm.m_solutionExplorer.SelectNode(node);
        }

        [Fact]
        public void ToolboxPlacesEachMainScreenItemWhereClicked()
        {
            Ui.Run(() =>
            {
                DummyDoc doc = MainForm.dummyDoc;
                DummyToolbox tb = MainForm.m_toolbox;
                // Each row gives the tool, the prefix of its control names, the property class the
                // grid should show, and the ProBase list that must record the number after the
                // prefix; the sound, map and thumbnail rows have no list.
                var tools = new[]
                {
                    new { Tool = tb.btSou, Name = "Sound", Pro = typeof(ProSound), List = (List<string>)null },
                    new { Tool = tb.btMap, Name = "PicMap", Pro = typeof(ProMap), List = (List<string>)null },
                    new { Tool = tb.btThum, Name = "ctrThum", Pro = typeof(ProThum), List = (List<string>)null },
                    new { Tool = tb.btPic, Name = "PicT", Pro = typeof(ProPic), List = ProBase.PicImages },
                    new { Tool = tb.btText, Name = "RTextBox", Pro = typeof(ProText), List = ProBase.RTextBox },
                    new { Tool = tb.btSwf, Name = "FlashF", Pro = typeof(ProSwf), List = ProBase.SwfFiles },
                    new { Tool = tb.btVideo, Name = "Video", Pro = typeof(ProVideo), List = ProBase.VideoFiles },
                    new { Tool = tb.btButton, Name = "BButton", Pro = typeof(ProButton), List = ProBase.BButton },
                };
                // Sound, map and thumbnail may each be placed only once; clearing their status
                // lets them be placed even if an earlier test already placed one.
                ProBase.SoundStatus = ProBase.MapStatus = ProBase.ThumStatus = 0;
                foreach (var t in tools)
                {
                    // Every item goes to the same point; each placement is checked alone before
                    // the next tool is used.
                    Control c = Place(doc, t.Tool, 300, 260);
                    // Names are the prefix followed by a number, so only the start is compared.
                    Assert.StartsWith(t.Name, c.Name);
                    Assert.Same(doc.panel2, c.Parent);
                    Assert.Equal(new Point(300, 260), c.Location);
                    Assert.IsType(t.Pro, Grid().SelectedObject);
                    Assert.Equal(c.Name, ProBase.CurCtrl);
                    Assert.Equal(0, ProBase.intCursor);
                    Assert.Equal(Color.Black, t.Tool.BackColor);
                    // The export walks these lists; single items record that they are placed.
                    if (t.List != null) Assert.Contains(c.Name.Substring(t.Name.Length), t.List);
                }
                // Placing each single item set its status from 0 to 1.
                Assert.Equal(new[] { 1, 1, 1 }, new[] { ProBase.SoundStatus, ProBase.MapStatus, ProBase.ThumStatus });
                doc.DummyDoc_MouseHover(doc, EventArgs.Empty);
                // With all three single items placed, hovering again leaves their tools disabled,
                // and the hotspot tool stays disabled on this document.
                Assert.False(tb.btSou.Enabled || tb.btMap.Enabled || tb.btThum.Enabled || tb.bthot.Enabled);
            });
        }

        [Fact]
        public void HotspotDesignerPlacesHotspotAndLabelOnTheOpenPanorama()
        {
            Ui.Run(() =>
            {
                OpenSphere();
                DummyDoc doc = MainForm.dummyDoc1;
                // On the 600 by 300 panorama the hotspot's centre lies 8 pixels in from its
                // corner, as the arrow-key test's 141 to 149 / 300 shows; so (292 + 8) / 600 and
                // (142 + 8) / 300 both give 0.5.
                Control hot = Place(doc, MainForm.m_toolbox.bthot, 292, 142);
                Assert.Same(doc.panel2, hot.Parent);
                // The number after the PHotspot prefix is recorded in HotspotImages, and a node
                // named after the control is added under treeNode4.
                Assert.Contains(hot.Name.Replace("PHotspot", ""), ProBase.HotspotImages);
                Assert.True(MainForm.m_solutionExplorer.treeNode4.Nodes.ContainsKey(hot.Name));
                int n = int.Parse(hot.Name.Replace("PHotspot", ""));
                Assert.Same(MainForm.ProHotspot[n], Grid().SelectedObject);
                // The hotspot's position record belongs to the panorama that is open.
                Assert.Equal(ProBase.CurPanoIndex, MainForm.ProHotspot1[n].PanoIndex);
                Assert.Equal(0.5, MainForm.ProHotspot1[n].X, 3);
                Assert.Equal(0.5, MainForm.ProHotspot1[n].Y, 3);

                Control label = Place(doc, MainForm.m_toolbox.btLabel, 136, 61);
                Assert.Contains(label.Name.Replace("Ulabel", ""), ProBase.Ulabels);
                Assert.True(MainForm.m_solutionExplorer.treeNode6.Nodes.ContainsKey(label.Name));
                int l = int.Parse(label.Name.Replace("Ulabel", ""));
                Assert.Same(MainForm.ProLabel[l], Grid().SelectedObject);
                // The label's centre lies 14 pixels in from its corner: (136 + 14) / 600 = 0.25.
                Assert.Equal(0.25, MainForm.ProLabel[l].X, 3);
            });
        }

        [Fact]
        public void CubeFacesTakeVideoAndPictureWalls()
        {
            Ui.Run(() =>
            {
                OpenCube();
                DummyDoc doc = MainForm.dummyDoc1;
                doc.DummyDoc_MouseHover(doc, EventArgs.Empty);
                // On a cube panorama, hovering enables the video wall and picture wall tools.
                Assert.True(MainForm.m_toolbox.btShiPingQiang.Enabled && MainForm.m_toolbox.btPicWall.Enabled);

                MainForm.m_toolbox.btShiPingQiang.PerformClick();
                // Cube faces are separate panels, each with its own press handler; PPanel[0] is
                // pressed through MouseDownLeft.
                doc.MouseDownLeft(MainForm.PPanel[0], At(30, 60));
                Control wall = doc.m_seletedCtrl;
                Assert.Same(MainForm.PPanel[0], wall.Parent);
                Assert.Contains(wall.Name.Replace("ShiPingQiang", ""), ProBase.ShiPingQiangImages);
                Assert.IsType<ProShiPingQiang>(Grid().SelectedObject);
                // The wall records the face it was placed on, here the one pressed through
                // MouseDownLeft.
                Assert.Equal("Left", ((ProShiPingQiang)Grid().SelectedObject).全景图方向);

                MainForm.m_toolbox.btPicWall.PerformClick();
                // PPanel[5] is pressed through MouseDownBack; the picture wall becomes a child of
                // that face panel.
                doc.MouseDownBack(MainForm.PPanel[5], At(30, 60));
                Control pic = doc.m_seletedCtrl;
                Assert.Same(MainForm.PPanel[5], pic.Parent);
                Assert.Contains(pic.Name.Replace("PicWall", ""), ProBase.PicWallImages);
                Assert.IsType<ProPicWall>(Grid().SelectedObject);
            });
        }

        [Fact]
        public void LabelOnCubeFaceMovesWithTheMouse()
        {
            Ui.Run(() =>
            {
                OpenCube();
                DummyDoc doc = MainForm.dummyDoc1;
                doc.DummyDoc_MouseHover(doc, EventArgs.Empty);
                MainForm.m_toolbox.btLabel.PerformClick();
                doc.MouseDownFront(MainForm.PPanel[4], At(100, 100));
                Control label = doc.m_seletedCtrl;
                ProLabel pro = MainForm.ProLabel[int.Parse(label.Name.Replace("Ulabel", ""))];
                // A press at the grab point, then a buttonless move at the same point, then a move
                // with the button held: the drag is 10 pixels to the right.
                doc.MyMouseDown(label, At(14, 14));
                doc.MyMouseMove(label, At(14, 14, MouseButtons.None));
                doc.MyMouseMove(label, At(24, 14));
                // The label placed at 100 moves 10 to the right, to 110.
                Assert.Equal(110, label.Left);
                Assert.Equal(110, pro.X轴);
                // The centre, 110 + 14 = 124, maps across the face's 90 degrees starting from 135.
                Assert.Equal(135 + 124 * 90.0 / MainForm.PPanel[4].Width, pro.X, 3);
            });
        }

        /// <summary>Angle of a centre on a cube face: -45 at the top (left) edge, 0 at the middle.</summary>
        static double FaceAngle(double centre, int size)
        {
            // The integer halving of size only matters for odd sizes; for example, centre 34 on a
            // face 200 high gives (34 - 100) * 45 / 100 = -29.7.
            return (centre - size / 2) * 45 / (size / 2);
        }

        [Fact]
        public void ItemsAboveTheMiddleOfACubeFaceTakeTheAngleOfTheirPlace()
        {
            Ui.Run(() =>
            {
                OpenCube();
                DummyDoc doc = MainForm.dummyDoc1;
                Panel front = MainForm.PPanel[4];
                doc.DummyDoc_MouseHover(doc, EventArgs.Empty);
                MainForm.m_toolbox.btLabel.PerformClick();
                doc.MouseDownFront(front, At(60, 20));
                Control label = doc.m_seletedCtrl;
                ProLabel pro = MainForm.ProLabel[int.Parse(label.Name.Replace("Ulabel", ""))];
                // The label's top is 20 and its centre 14 below that.
                Assert.Equal(FaceAngle(20 + 14, front.Height), pro.Y, 3);
                doc.MyMouseDown(label, At(14, 14));
                doc.MyMouseMove(label, At(14, 14, MouseButtons.None));
                // A 10-pixel drag down moves the top to 30, so the centre is at 44.
                doc.MyMouseMove(label, At(14, 24));
                Assert.Equal(FaceAngle(30 + 14, front.Height), pro.Y, 3);

                MainForm.m_toolbox.bthot.PerformClick();
                doc.MouseDownFront(front, At(100, 100));
                Control hot = doc.m_seletedCtrl;
                ProHotspot1 pos = MainForm.ProHotspot1[int.Parse(hot.Name.Replace("PHotspot", ""))];
                doc.MyMouseDown(hot, At(12, 12));
                doc.MyMouseMove(hot, At(12, 12, MouseButtons.None));
                // Dragging from the grab point (12, 12) to (-48, -48) moves the hotspot by -60 in
                // each direction, from (100, 100) to (40, 40); its centre, 52, gives both angles.
                doc.MyMouseMove(hot, At(-48, -48));
                Assert.Equal(new Point(40, 40), hot.Location);
                Assert.Equal(FaceAngle(40 + 12, front.Width), pos.X, 3);
                Assert.Equal(FaceAngle(40 + 12, front.Height), pos.Y, 3);
            });
        }

        [Fact]
        public void PastedWallsAndButtonsLeaveTheirSourceAsItWas()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                OpenCube();
                DummyDoc doc = MainForm.dummyDoc1;
                doc.DummyDoc_MouseHover(doc, EventArgs.Empty);
                MainForm.m_toolbox.btShiPingQiang.PerformClick();
                doc.MouseDownBack(MainForm.PPanel[5], At(20, 20));
                int v = int.Parse(doc.m_seletedCtrl.Name.Replace("ShiPingQiang", ""));
                // Pasting right after placing must not rename or move the wall that was just
                // placed.
                Call(form, "MenuPaste_Click", form, EventArgs.Empty);
                MainForm.m_toolbox.btPicWall.PerformClick();
                doc.MouseDownBack(MainForm.PPanel[5], At(20, 20));
                int w = int.Parse(doc.m_seletedCtrl.Name.Replace("PicWall", ""));
                Call(form, "MenuPaste_Click", form, EventArgs.Empty);
                // After the pastes, each source still has its numbered default name and its X of
                // 20.
                Assert.Equal(new object[] { "视频墙" + v, 20, "墙壁画" + w, 20 },
                    new object[] { MainForm.ProShiPingQiang[v].名称, MainForm.ProShiPingQiang[v].X轴, MainForm.ProPicWall[w].名称, MainForm.ProPicWall[w].X轴 });

                // A button on the main screen is checked the same way: pasting leaves its name and
                // its X of 50 as they were.
                Control button = Place(MainForm.dummyDoc, MainForm.m_toolbox.btButton, 50, 400);
                int b = int.Parse(button.Name.Replace("BButton", ""));
                string name = MainForm.ProButton[b].名称;
                Call(form, "MenuPaste_Click", form, EventArgs.Empty);
                Assert.Equal(name, MainForm.ProButton[b].名称);
                Assert.Equal(50, MainForm.ProButton[b].X轴);
            });
        }

        [Fact]
        public void MapFileEditShowsTheMapAndNewViewpointsRecordIt()
        {
            Ui.Run(() =>
            {
                // The map is a single item, so its status is cleared to let it be placed again.
                ProBase.MapStatus = 0;
                Place(MainForm.dummyDoc, MainForm.m_toolbox.btMap, 20, 300);
                string map = Picture(320, 200);
                // Setting the map file shows the image stretched on the map document, whose panel
                // takes the image's 320 by 200 size, and adds a tree node named with the file
                // path.
                Edit("地图文件", map);
                Assert.Equal(PictureBoxSizeMode.StretchImage, MainForm.PicMap.SizeMode);
                Assert.Equal(new Size(320, 200), MainForm.dummyDoc2.panel2.Size);
                Assert.Equal(map, MainForm.m_solutionExplorer.treeNode3.Nodes[0].Name);

                // Viewpoints are placed on the map document; each records the map file, its number
                // in RDirectImages, and a node under treeNode5.
                Control v = Place(MainForm.dummyDoc2, MainForm.m_toolbox.btDirect, 40, 50);
                int n = int.Parse(v.Name.Replace("PDirect", ""));
                Assert.Same(MainForm.ProDirect[n], Grid().SelectedObject);
                Assert.Equal(map, MainForm.ProDirect[n].所在地图);
                Assert.Contains(n.ToString(), ProBase.RDirectImages);
                Assert.True(MainForm.m_solutionExplorer.treeNode5.Nodes.ContainsKey(v.Name));
            });
        }

        [Fact]
        public void PlacedVideoOffersItsVideoFileRow()
        {
            Ui.Run(() =>
            {
                Place(MainForm.dummyDoc, MainForm.m_toolbox.btVideo, 200, 20);
                // The row is found by its label among all rows of the selected video's settings.
                Assert.NotNull(Row("视频文件"));
            });
        }

        [Fact]
        public void MouseSelectsMovesAndResizesAnItemUnlessLocked()
        {
            Ui.Run(() =>
            {
                DummyDoc doc = MainForm.dummyDoc;
                Control pic = Place(doc, MainForm.m_toolbox.btPic, 400, 300);
                ProPic pro = MainForm.ProPic[int.Parse(pic.Name.Replace("PicT", ""))];
                // A press on empty panel space selects the screen itself, whose settings are a
                // ProMovie.
                Call(doc, "panel2_MouseDown", doc.panel2, At(5, 500));
                Assert.IsType<ProMovie>(Grid().SelectedObject);

                doc.MyMouseDown(pic, At(50, 25));
                Assert.Same(pro, Grid().SelectedObject);
                doc.MyMouseMove(pic, At(50, 25, MouseButtons.None));
                // The drag from (50, 25) to (60, 30) moves the picture by (10, 5), and the
                // position record follows.
                doc.MyMouseMove(pic, At(60, 30));
                Assert.Equal(new Point(410, 305), pic.Location);
                Assert.Equal(new[] { 410, 305 }, new[] { pro.X轴, pro.Y轴 });

                // Hovering at (98, 48) before pressing makes the drag a resize. Dragging by (10,
                // 10) gives 110 by 60, so the picture started at 100 by 50.
                doc.MyMouseMove(pic, At(98, 48, MouseButtons.None));
                doc.MyMouseDown(pic, At(98, 48));
                doc.MyMouseMove(pic, At(108, 58));
                Assert.Equal(new Size(110, 60), pic.Size);
                Assert.Equal(new[] { 110, 60 }, new[] { pro.宽, pro.高 });

                // With the lock set, a 20-pixel drag from the middle leaves the position as it
                // was.
                pro.锁 = true;
                doc.MyMouseMove(pic, At(50, 25, MouseButtons.None));
                doc.MyMouseDown(pic, At(50, 25));
                doc.MyMouseMove(pic, At(70, 45));
                Assert.Equal(new Point(410, 305), pic.Location);
            });
        }

        /// <summary>The control under c that has the focus.</summary>
        static Control Focused(Control c)
        {
            // Follows the child that contains the focus down to the deepest one; a control with no
            // focused child is returned itself.
            foreach (Control k in c.Controls)
                if (k.ContainsFocus) return Focused(k);
            return c;
        }

        /// <summary>A key press as the message loop hands it on: the control that has the focus pre-processes it.</summary>
        static void Press(Keys key)
        {
            Control c = Focused(Ui.Form);
            Message m = Message.Create(c.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            // Pre-processing lets the focused control see the key the way the message loop would,
            // including PreviewKeyDown, without a running message loop.
            c.PreProcessControlMessage(ref m);
        }

        [Fact]
        public void ArrowKeysMoveTheSelectedItemUnlessLocked()
        {
            Ui.Run(() =>
            {
                DummyDoc doc = MainForm.dummyDoc;
                Control pic = Place(doc, MainForm.m_toolbox.btPic, 200, 400);
                ProPic pro = MainForm.ProPic[int.Parse(pic.Name.Replace("PicT", ""))];
                // The preview handler moves the selected item 1 pixel per arrow key, so Right then
                // Down gives (201, 401).
                Call(doc, "DummyDoc_PreviewKeyDown", doc, new PreviewKeyDownEventArgs(Keys.Right));
                Call(doc, "DummyDoc_PreviewKeyDown", doc, new PreviewKeyDownEventArgs(Keys.Down));
                Assert.Equal(new Point(201, 401), pic.Location);
                Assert.Equal(new[] { 201, 401 }, new[] { pro.X轴, pro.Y轴 });
                // As the program receives them, the presses stay with the document and its selection.
                Press(Keys.Left);
                // Two presses of Left through the focused control bring X from 201 to 199.
                Press(Keys.Left);
                Assert.Equal(new Point(199, 401), pic.Location);
                Assert.True(doc.ContainsFocus);
                pro.锁 = true;
                // With the lock set, the arrow key changes neither the control nor its recorded X.
                Call(doc, "DummyDoc_PreviewKeyDown", doc, new PreviewKeyDownEventArgs(Keys.Left));
                Assert.Equal(new Point(199, 401), pic.Location);
                Assert.Equal(199, pro.X轴);
            });
        }

        [Fact]
        public void ArrowKeysKeepTheCentreOfAHotspotAndALabelOnTheSphere()
        {
            Ui.Run(() =>
            {
                OpenSphere();
                DummyDoc doc = MainForm.dummyDoc1;
                Control hot = Place(doc, MainForm.m_toolbox.bthot, 292, 142);
                ProHotspot1 pos = MainForm.ProHotspot1[int.Parse(hot.Name.Replace("PHotspot", ""))];
                Call(doc, "DummyDoc_PreviewKeyDown", doc, new PreviewKeyDownEventArgs(Keys.Up));
                // Up, Up, Down is a net move of one pixel up, so the top goes from 142 to 141.
                Call(doc, "DummyDoc_PreviewKeyDown", doc, new PreviewKeyDownEventArgs(Keys.Up));
                Call(doc, "DummyDoc_PreviewKeyDown", doc, new PreviewKeyDownEventArgs(Keys.Down));
                Assert.Equal(141, hot.Top);
                Assert.Equal(0.5, pos.X, 3);
                // The centre is 8 below the top: (141 + 8) / 300. X stays (292 + 8) / 600 = 0.5.
                Assert.Equal(149.0 / 300, pos.Y, 3);

                Control label = Place(doc, MainForm.m_toolbox.btLabel, 136, 61);
                ProLabel pro = MainForm.ProLabel[int.Parse(label.Name.Replace("Ulabel", ""))];
                Call(doc, "DummyDoc_PreviewKeyDown", doc, new PreviewKeyDownEventArgs(Keys.Right));
                Call(doc, "DummyDoc_PreviewKeyDown", doc, new PreviewKeyDownEventArgs(Keys.Down));
                // Right and Down each move the label by one pixel: (136 + 1 + 14) / 600 and (61 +
                // 1 + 14) / 300.
                Assert.Equal(151.0 / 600, pro.X, 3);
                Assert.Equal(76.0 / 300, pro.Y, 3);
            });
        }

        [Fact]
        public void PressingAnItemWhileItsToolIsArmedSelectsThePressedItem()
        {
            Ui.Run(() =>
            {
                Control pic = Place(MainForm.dummyDoc, MainForm.m_toolbox.btPic, 300, 100);
                // With the tool armed again, pressing an existing item must select it rather than
                // place another.
                MainForm.m_toolbox.btPic.PerformClick();
                MainForm.dummyDoc.MyMouseDown(pic, At(5, 5));
                Assert.Equal(pic.Name, ProBase.CurCtrl);
                Assert.Same(MainForm.ProPic[int.Parse(pic.Name.Replace("PicT", ""))], Grid().SelectedObject);

                OpenSphere();
                DummyDoc doc = MainForm.dummyDoc1;
                Control hot = Place(doc, MainForm.m_toolbox.bthot, 100, 100);
                MainForm.m_toolbox.bthot.PerformClick();
                doc.MyMouseDown(hot, At(5, 5));
                Assert.Equal(hot.Name, ProBase.CurCtrl);
                Assert.Same(MainForm.ProHotspot[int.Parse(hot.Name.Replace("PHotspot", ""))], Grid().SelectedObject);
            });
        }

        [Fact]
        public void GridEditsChangeTheMainScreen()
        {
            Ui.Run(() =>
            {
                DummyDoc doc = MainForm.dummyDoc;
                // intCursor is 0 after every placement, as the toolbox test asserts; it is set
                // here so the click at (5, 500) selects the screen's settings.
                ProBase.intCursor = 0;
                Call(doc, "panel2_MouseDown", doc.panel2, At(5, 500));
                Edit("宽", 700);
                Edit("高", 550);
                Edit("背景颜色", Color.Red);
                Assert.Equal(new Size(700, 550), doc.panel2.Size);
                // Colors are compared by ARGB, because Color equality also compares the name, and
                // Color.Red differs from an unnamed red.
                Assert.Equal(Color.Red.ToArgb(), doc.panel2.BackColor.ToArgb());
                Edit("背景图片", Picture(64, 32));
                Assert.Equal(new Size(64, 32), doc.panel2.BackgroundImage.Size);
                // An empty path clears the background image.
                Edit("背景图片", "");
                Assert.Null(doc.panel2.BackgroundImage);
            });
        }

        [Fact]
        public void ThumbnailStripLoadsThePanoramasAndGridEditsLayThemOut()
        {
            Ui.Run(() =>
            {
                // Resetting first makes the five panoramas take indices 0 to 4, so thumbnail 4 is
                // the 44 by 20 picture.
                ProBase.ResetProject();
                for (int i = 0; i < 5; i++) MainForm.m_solutionExplorer.AddPano(Picture(40 + i, 20));
                Place(MainForm.dummyDoc, MainForm.m_toolbox.btThum, 10, 10);
                // Double-clicking the strip loads one thumbnail per panorama; each entry is the
                // image path, a bar and the index.
                Call(MainForm.dummyDoc, "ctrThum_DoubleClick", MainForm.ctrThum, EventArgs.Empty);
                Assert.Equal(Picture(44, 20) + "|4", ProBase.ThumImages[4]);
                Assert.NotNull(MainForm.ctrThumImage[4].Image);
                Edit("每行数量", 2);
                // With two per row, item 3 is the second in the second row, so both its x and its
                // y are offset by one step.
                Assert.Equal(new Point(69, 52), MainForm.ctrThumImage[3].Location);
                Edit("图片宽度", 40);
                // Narrowing the images moves item 3 left but leaves its row at 52.
                Assert.Equal(new Point(41, 52), MainForm.ctrThumImage[3].Location);
                Assert.Equal(40, MainForm.ctrThumImage[0].Width);
                // The project is reset again so the added panoramas do not remain for other tests.
                ProBase.ResetProject();
            });
        }

        [Fact]
        public void EditMenuCopiesPastesAndCutsOnTheMainScreen()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                DummyDoc doc = MainForm.dummyDoc;
                Control pic = Place(doc, MainForm.m_toolbox.btPic, 100, 420);
                Call(form, "MenuCopy_Click", form, EventArgs.Empty);
                // Copy puts the selected control's name on the clipboard as text.
                Assert.Equal(pic.Name, Clipboard.GetDataObject().GetData(typeof(string)));
                Call(form, "MenuPaste_Click", form, EventArgs.Empty);
                Control copy = doc.m_seletedCtrl;
                Assert.NotSame(pic, copy);
                // The paste lands 10 pixels right of and below the source, at (110, 430), and gets
                // a new number in PicImages.
                Assert.Equal(new Point(110, 430), copy.Location);
                Assert.Contains(copy.Name.Replace("PicT", ""), ProBase.PicImages);
                Assert.IsType<ProPic>(Grid().SelectedObject);

                Call(form, "MenuCut_Click", form, EventArgs.Empty);
                // Cut takes the pasted picture off the panel and out of PicImages.
                Assert.Null(copy.Parent);
                Assert.DoesNotContain(copy.Name.Replace("PicT", ""), ProBase.PicImages);
                Call(form, "MenuPaste_Click", form, EventArgs.Empty);
                // Pasting after the cut gives (120, 440), another 10 pixels in each direction.
                Assert.Equal(new Point(120, 440), doc.m_seletedCtrl.Location);
                Assert.Same(doc.panel2, doc.m_seletedCtrl.Parent);
            });
        }

        [Fact]
        public void EditMenuActsOnTheHotspotDesignerWhenItIsActive()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                // The main-screen picture placed first lets the test confirm that the menu acts
                // only on the designer that is open.
                Control mainPic = Place(MainForm.dummyDoc, MainForm.m_toolbox.btPic, 500, 20);
                OpenSphere();
                DummyDoc doc = MainForm.dummyDoc1;
                Control hot = Place(doc, MainForm.m_toolbox.bthot, 100, 100);
                int n = int.Parse(hot.Name.Replace("PHotspot", ""));
                Call(form, "MenuCopy_Click", form, EventArgs.Empty);
                Call(form, "MenuPaste_Click", form, EventArgs.Empty);
                Control copy = doc.m_seletedCtrl;
                int c = int.Parse(copy.Name.Replace("PHotspot", ""));
                // The copied hotspot gets its own settings object, and the source keeps its name
                // and its X of 100.
                Assert.NotSame(MainForm.ProHotspot[n], MainForm.ProHotspot[c]);
                Assert.Equal("热点" + n, MainForm.ProHotspot[n].名称);
                Assert.Equal(100, MainForm.ProHotspot[n].X轴);
                Assert.Equal(110, MainForm.ProHotspot[c].X轴);
                Assert.True(MainForm.m_solutionExplorer.treeNode4.Nodes.ContainsKey(copy.Name));

                // Delete removes the pasted hotspot, its number and its tree node, and leaves the
                // main screen's picture in place.
                Call(form, "menuDelete_Click", form, EventArgs.Empty);
                Assert.Null(copy.Parent);
                Assert.DoesNotContain(c.ToString(), ProBase.HotspotImages);
                Assert.False(MainForm.m_solutionExplorer.treeNode4.Nodes.ContainsKey(copy.Name));
                Assert.Same(MainForm.dummyDoc.panel2, mainPic.Parent);

                Control label = Place(doc, MainForm.m_toolbox.btLabel, 136, 61);
                Call(form, "MenuPaste_Click", form, EventArgs.Empty);
                ProLabel pasted = MainForm.ProLabel[int.Parse(doc.m_seletedCtrl.Name.Replace("Ulabel", ""))];
                // The pasted label is 10 pixels right of and below the label at (136, 61), so its
                // centre gives (146 + 14) / 600 and (71 + 14) / 300.
                Assert.Equal(new Point(146, 71), doc.m_seletedCtrl.Location);
                Assert.Equal(160.0 / 600, pasted.X, 3);
                Assert.Equal(85.0 / 300, pasted.Y, 3);
            });
        }

        [Fact]
        public void DeleteKeyHidesSingleItemsAndFreesTheirTool()
        {
            Ui.Run(() =>
            {
                DummyDoc doc = MainForm.dummyDoc;
                DummyToolbox tb = MainForm.m_toolbox;
                ProBase.SoundStatus = ProBase.MapStatus = ProBase.ThumStatus = 0;
                // The three single items sit at different heights so each can be pressed on its
                // own.
                Control[] single = { Place(doc, tb.btSou, 10, 400), Place(doc, tb.btMap, 10, 300), Place(doc, tb.btThum, 10, 200) };
                // Pressing a picture leaves the focus in a text item that was typed in before.
                doc.ActiveControl = Place(doc, tb.btText, 300, 100);
                foreach (Control c in single)
                {
                    doc.MyMouseDown(c, At(1, 1));
                    // Delete hides a single item rather than removing it, sets its status back to
                    // 0 and makes its tool usable again.
                    Call(doc, "DummyDoc_KeyDown", doc, new KeyEventArgs(Keys.Delete));
                    Assert.False(c.Visible);
                }
                Assert.Equal(new[] { 0, 0, 0 }, new[] { ProBase.SoundStatus, ProBase.MapStatus, ProBase.ThumStatus });
                doc.DummyDoc_MouseHover(doc, EventArgs.Empty);
                Assert.True(tb.btSou.Enabled && tb.btMap.Enabled && tb.btThum.Enabled);

                Control pic = Place(doc, tb.btPic, 300, 300);
                // A picture, unlike the single items, is removed from the panel and from
                // PicImages.
                Call(doc, "DummyDoc_KeyDown", doc, new KeyEventArgs(Keys.Delete));
                Assert.Null(pic.Parent);
                Assert.DoesNotContain(pic.Name.Replace("PicT", ""), ProBase.PicImages);

                // Typing in a text item: Delete removes a character, not the item.
                Control text = Place(doc, tb.btText, 300, 300);
                doc.ActiveControl = text;
                // With the text item active, Delete goes to the text, and the item stays on the
                // panel.
                Call(doc, "DummyDoc_KeyDown", doc, new KeyEventArgs(Keys.Delete));
                Assert.Same(doc.panel2, text.Parent);
            });
        }

        [Fact]
        public void ContextMenuOffersTheEditCommandsAndDeletes()
        {
            Ui.Run(() =>
            {
                DummyDoc doc = MainForm.dummyDoc;
                Control pic = Place(doc, MainForm.m_toolbox.btPic, 250, 250);
                Call(doc, "contextMenu_Popup", doc.ContextMenu, EventArgs.Empty);
                // The second popup checks that opening the menu again does not add its commands
                // twice; exactly seven items must remain.
                Call(doc, "contextMenu_Popup", doc.ContextMenu, EventArgs.Empty);
                MenuItem[] items = new MenuItem[doc.ContextMenu.MenuItems.Count];
                doc.ContextMenu.MenuItems.CopyTo(items, 0);
                Assert.Equal(new[] { "&Undo", "&Redo", "-", "Cu&t", "&Copy", "&Paste", "&Delete" }, Array.ConvertAll(items, m => m.Text));
                // The menu's Delete removes the selected picture from the panel.
                doc.menuItemDelete1.PerformClick();
                Assert.Null(pic.Parent);
            });
        }

        [Fact]
        public void ViewpointMayNotTakeThePanoramaOfAnotherAfterOneIsDeleted()
        {
            Ui.Run(() =>
            {
                ProBase.ResetProject();
                MainForm.m_solutionExplorer.AddPano(Picture(60, 30));
                DummyDoc doc = MainForm.dummyDoc2;
                // Three viewpoints on the map document; the first is deleted before the others
                // choose panoramas.
                Control first = Place(doc, MainForm.m_toolbox.btDirect, 40, 50);
                Control second = Place(doc, MainForm.m_toolbox.btDirect, 80, 50);
                Control third = Place(doc, MainForm.m_toolbox.btDirect, 120, 50);
                doc.MyMouseDown(first, At(1, 1));
                Call(doc, "DummyDoc_KeyDown", doc, new KeyEventArgs(Keys.Delete));
                doc.MyMouseDown(third, At(1, 1));
                // The third viewpoint takes the only panorama.
                Edit("选择全景图", ProBase.PanoImages[0]);
                doc.MyMouseDown(second, At(1, 1));
                string said = null;
                // The handler is registered before the edit, because the refusal appears as a
                // modal dialog that would otherwise block.
                Ui.CloseNextModal(f => { said = Ui.Said(f); f.Close(); return true; });
                Edit("选择全景图", ProBase.PanoImages[0]);
                Assert.Equal("抱歉!此全景图已经被其他选择了，不能再选择！", said);
                // The refused choice is not stored, so the second viewpoint's panorama stays
                // empty.
                Assert.Equal("", MainForm.ProDirect[int.Parse(second.Name.Replace("PDirect", ""))].选择全景图);
            });
        }
    }
}
