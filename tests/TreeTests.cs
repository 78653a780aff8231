/*
 * Exercises the project tree on the running MainForm: adding spherical and cube panoramas, editing
 * a cube, opening panoramas for hotspot design, selecting map and hotspot nodes, replacing a
 * panorama's image and starting a new project. Helpers write solid-colour JPEG files to the temp
 * folder. Other helpers reach private fields and handlers by reflection, so frmCube can be filled
 * in and confirmed without ever being shown. All steps run on the UI thread through Ui.Run,
 * because the program keeps its state in statics that every test shares.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DockSample.Tests
{
    /// <summary>
    /// The project tree's jobs, driven through the tree's own methods on the running
    /// MainForm. Each test starts from File > New (ProBase.ResetProject).
    /// </summary>
    public class TreeTests
    {
        /// <summary>
        /// Writes a w by h JPEG filled with one colour to the temp folder as tree_ plus the name,
        /// and returns its path; the size lets tests check scaling, as with the 2000-wide picture.
        /// </summary>
        static string Picture(string name, int w, int h)
        {
            string path = Path.Combine(Path.GetTempPath(), "tree_" + name + ".jpg");
            using (var b = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(b)) g.Clear(Color.SteelBlue);
                b.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// Sets the Text of a private instance field that holds a Control; a wrong name makes
        /// GetField return null, so the call fails with a NullReferenceException.
        /// </summary>
        static void Field(object o, string name, string text)
        {
            ((Control)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o)).Text = text;
        }

        /// <summary>
        /// Calls a private instance method by name; callers pass null and EventArgs.Empty as the
        /// two arguments an event handler takes.
        /// </summary>
        static void Invoke(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Adds a cube panorama the way the tree's cube item does: frmCube with frmCubeStatus 0.</summary>
        static void AddCube(string face)
        {
            // Status 0 means adding a cube; the edit test uses status 1.
            ProBase.frmCubeStatus = 0;
            var f = new frmCube();
            foreach (string box in new[] { "txtUP", "txtBottom", "txtLeft", "txtRight", "txtFront", "txtBack" })
                Field(f, box, face);
            // OK's handler runs even though the form was never shown.
            Invoke(f, "cmdOK_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void AddSphericalPanorama()
        {
            var ex = MainForm.m_solutionExplorer;
            string a = Picture("add", 400, 200);
            Ui.Run(() =>
            {
                ProBase.ResetProject();
                // The new panorama takes the current NextPanoIndex, which then moves up by one.
                int p = ex.NextPanoIndex;
                ex.AddPano(a);
                // The picture list and the tree node both key the panorama as path|index, while
                // the ProPanoImage record keeps the bare path.
                Assert.Equal(a + "|" + p, ProBase.PanoImages[0]);
                Assert.Equal(a, MainForm.ProPanoImage[p].图片);
                Assert.Equal(a + "|" + p, ex.treeNode1.Nodes[0].Name);
                Assert.Equal(15, ex.treeNode1.Nodes[0].ImageIndex);
                Assert.Equal(p + 1, ex.NextPanoIndex);
                // Adding a spherical panorama sets the project type to 0 and hides the add-cube
                // item; the cube test checks the reverse through MenuAdd.
                Assert.Equal(0, ProBase.CurPanoType);
                Assert.False(ex.MenuAddCube.Visible);
            });
        }

        [Fact]
        public void EditCubeNamesFacesWithTheEditedPanorama()
        {
            var ex = MainForm.m_solutionExplorer;
            string face = Picture("face", 64, 64);
            Ui.Run(() =>
            {
                ProBase.ResetProject();
                AddCube(face);
                // A cube's PanoImages entry is its bare index, unlike the path|index of a
                // spherical panorama.
                int first = int.Parse(ProBase.PanoImages[0]);
                AddCube(face);
                Assert.False(ex.MenuAdd.Visible);
                // Status 1 with CurPanoIndex set edits the first of the two cubes; Load runs
                // before OK, as it would when the form is shown.
                ProBase.CurPanoIndex = first;
                ProBase.frmCubeStatus = 1;
                var f = new frmCube();
                Invoke(f, "frmCube_Load", null, EventArgs.Empty);
                Invoke(f, "cmdOK_Click", null, EventArgs.Empty);
                // Every face node under the first cube must end with its own index, even though
                // the second cube was added last.
                foreach (TreeNode n in ex.treeNode1.Nodes[0].Nodes)
                    Assert.EndsWith("|" + first, n.Name);
            });
        }

        [Fact]
        public void OpenSphericalPanoramaForHotspotDesign()
        {
            var ex = MainForm.m_solutionExplorer;
            string a = Picture("wide", 2000, 1000);
            Ui.Run(() =>
            {
                ProBase.ResetProject();
                ex.AddPano(a);
                // The 自动 scale setting is what the width check below depends on.
                MainForm.ProPano.显示比例 = "自动";
                ex.SelectNode(ex.treeNode1.Nodes[0]);
                // Selecting the node makes its panorama current, switches to the 设计热点 view and
                // loads the picture as panel2's background.
                Assert.Equal(ex.NextPanoIndex - 1, ProBase.CurPanoIndex);
                Assert.Equal("设计热点", ProBase.CurCtrl);
                Assert.Equal(a, MainForm.ProPano.图片名称);
                Assert.NotNull(MainForm.dummyDoc1.panel2.BackgroundImage);
                // 自动 shrinks a picture wider than 643 to 643.
                Assert.Equal(643, MainForm.dummyDoc1.panel2.Width);
            });
        }

        [Fact]
        public void OpenCubePanoramaBuildsFacesAndShowsOnlyItsOwnHotspots()
        {
            var ex = MainForm.m_solutionExplorer;
            string face = Picture("cubeface", 64, 64);
            Ui.Run(() =>
            {
                ProBase.ResetProject();
                AddCube(face);
                AddCube(face);
                // Each cube is a top-level node whose Name parses as its index, as the PanoIndex
                // check below relies on.
                TreeNode first = ex.treeNode1.Nodes[0], second = ex.treeNode1.Nodes[1];
                ex.SelectNode(first);
                ex.SelectNode(first);
                // Opening a cube places all six face panels inside panel2.
                for (int i = 0; i < 6; i++)
                    Assert.Same(MainForm.dummyDoc1.panel2, MainForm.PPanel[i].Parent);
                // A click with the hotspot tool on the left face places one hotspot, even after
                // opening twice: the face's MouseDown is hooked once.
                int count = ProBase.HotspotImages.Count;
                ProBase.intCursor = 7;
                // OnMouseDown is protected on Control, so reflection raises a left click at 40,40
                // on the first face.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(MainForm.PPanel[0], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0) });
                Assert.Equal(count + 1, ProBase.HotspotImages.Count);
                // The new list entry is the hotspot's id as text, and the hotspot records the cube
                // it was placed on.
                int id = int.Parse(ProBase.HotspotImages[count]);
                Assert.Equal(int.Parse(first.Name), MainForm.ProHotspot1[id].PanoIndex);
                // Opening the other cube hides the hotspot; reopening its own cube shows it again
                // and returns to hotspot design.
                ex.SelectNode(second);
                Assert.False(MainForm.PHotspot[id].Visible);
                ex.SelectNode(first);
                Assert.True(MainForm.PHotspot[id].Visible);
                Assert.Equal("设计热点", ProBase.CurCtrl);
            });
        }

        [Fact]
        public void SelectMapAndHotspotNodes()
        {
            var ex = MainForm.m_solutionExplorer;
            Ui.Run(() =>
            {
                ProBase.ResetProject();
                // A node under treeNode3 is selected as a map: the current control becomes PicMap
                // and dummyDoc2 becomes the active content of its pane.
                TreeNode map = ex.treeNode3.Nodes.Add("map.png", "map.png");
                ex.SelectNode(map);
                Assert.Equal("PicMap", ProBase.CurCtrl);
                Assert.Same(MainForm.dummyDoc2, MainForm.dummyDoc2.Pane.ActiveContent);
                // The hotspot record at 998 is created before its node, whose key carries the same
                // number; selecting the node makes that key the current control.
                MainForm.ProHotspot[998] = new ProHotspot();
                TreeNode hot = ex.treeNode4.Nodes.Add("PHotspot998", "热点998");
                ex.SelectNode(hot);
                Assert.Equal("PHotspot998", ProBase.CurCtrl);
            });
        }

        [Fact]
        public void UpdatePanoramaReplacesItsImage()
        {
            var ex = MainForm.m_solutionExplorer;
            string a = Picture("old", 400, 200), b = Picture("new", 400, 200);
            Ui.Run(() =>
            {
                ProBase.ResetProject();
                ex.AddPano(a);
                int p = ex.NextPanoIndex - 1;
                // UpdatePano takes the old path|index key and the new path; the index stays the
                // same while the list, the record and the node all switch to the new path.
                frmUpdatePano.UpdatePano(a + "|" + p, b);
                Assert.Equal(b + "|" + p, ProBase.PanoImages[0]);
                Assert.Equal(b, MainForm.ProPanoImage[p].图片);
                Assert.Equal(b + "|" + p, ex.treeNode1.Nodes[0].Name);
            });
        }

        [Fact]
        public void NewProjectEmptiesTreeListsAndCanvas()
        {
            var ex = MainForm.m_solutionExplorer;
            string a = Picture("new_project", 400, 200);
            Ui.Run(() =>
            {
                ProBase.ResetProject();
                ex.AddPano(a);
                ex.SelectNode(ex.treeNode1.Nodes[0]);
                // The File > New handler is called directly after a panorama was added and opened.
                // It must clear the tree, the list, the index counter and the canvas, and show the
                // add-cube item again.
                Invoke(Ui.Form, "newToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(ex.treeNode1.Nodes);
                Assert.Empty(ProBase.PanoImages);
                Assert.Equal(0, ex.NextPanoIndex);
                Assert.Null(MainForm.dummyDoc1.panel2.BackgroundImage);
                Assert.True(ex.MenuAddCube.Visible);
            });
        }
    }
}
