/*
 * Shows a dialog that collects six image paths, one per cube face, and either adds a new cube
 * panorama or rewrites an existing one in shared state held by MainForm and ProBase.
 * ProBase.frmCubeStatus picks the mode: it is read on Load to prefill the boxes and again when OK
 * is pressed. Each "open" button writes a chosen file path into its read-only text box. On OK, add
 * mode stores the paths in a new ProCube at NextPanoIndex and appends a panorama node with six
 * face children under the explorer's treeNode1. Edit mode finds the node named after CurPanoIndex
 * and rebuilds its face children, so callers must set the status, and the index when editing,
 * before showing the form.
 */
using System;
using System.Windows.Forms;

namespace DockSample
{
    public partial class frmCube : Form
    {
        /// <summary>
        /// Only builds the controls; the add or edit mode is read later in frmCube_Load, so
        /// ProBase.frmCubeStatus and CurPanoIndex may still be set after construction, as long as
        /// that happens before the form is shown.
        /// </summary>
        public frmCube()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Picks the top-face image. The six face handlers differ only in which text box they fill.
        /// The text boxes are disabled, so these buttons and the edit prefill in Load are the only
        /// ways a path gets into them. The local dialog hides the designer field of the same name,
        /// which these handlers leave unused.
        /// </summary>
        private void cmdUP_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // The filter has one entry, showing only .jpg, .png, .gif and .bmp files; the part
            // before "|" is the label and the part after it is the pattern list.
            openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";

            // Passing this as owner makes the picker modal to this form. On Cancel the box keeps
            // whatever path it already held.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtUP.Text = openFileDialog1.FileName;
            }
            // Disposed only after FileName has been copied out, because the path is read from the
            // dialog object itself.
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Same as the top-face handler, but fills the bottom box.
        /// </summary>
        private void cmdBottom_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtBottom.Text = openFileDialog1.FileName;
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Same pattern, filling the left box.
        /// </summary>
        private void cmdLeft_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtLeft.Text = openFileDialog1.FileName;
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Same pattern, filling the right box.
        /// </summary>
        private void cmdRight_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtRight.Text = openFileDialog1.FileName;
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Same pattern, filling the front box.
        /// </summary>
        private void cmdFront_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtFront.Text = openFileDialog1.FileName;
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Same pattern, filling the back box.
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtBack.Text = openFileDialog1.FileName;
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Closes without writing to ProCube, PanoImages or the tree, so any paths picked in this
        /// session are dropped.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Commits the six paths. Add mode validates first and creates new state; edit mode
        /// rewrites the matching panorama in place. Both end by closing the form.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Status 0 means add. Any other value takes the edit branch, while Load prefills the
            // boxes only when the status is exactly 1.
            if (ProBase.frmCubeStatus == 0)
            {
                // Checks run in the order up, bottom, left, right, front, back. The first empty
                // box shows its message and returns, leaving the dialog open with the paths
                // already picked.
                if (this.txtUP.Text == "")
                {
                    MessageBox.Show("请添加上边的图片！");
                    return;
                }
                else if (this.txtBottom.Text == "")
                {
                    MessageBox.Show("请添加下边的图片！");
                    return;
                }
                else if (this.txtLeft.Text == "")
                {
                    MessageBox.Show("请添加左边的图片！");
                    return;
                }
                else if (this.txtRight.Text == "")
                {
                    MessageBox.Show("请添加右边的图片！");
                    return;
                }
                else if (this.txtFront.Text == "")
                {
                    MessageBox.Show("请添加前面的图片！");
                    return;
                }
                else if (this.txtBack.Text == "")
                {
                    MessageBox.Show("请添加后面的图片！");
                    return;
                }
                else
                {
                    // NextPanoIndex is the index of the new panorama. It keys ProCube, PanoImages and
                    // the node Name, and is only incremented after the node is added, so every use in
                    // this branch sees the same value.
                    MainForm.ProCube[MainForm.m_solutionExplorer.NextPanoIndex] = new ProCube();
                    // The index is stored as a string, the same string later used as the panorama
                    // node's Name.
                    ProBase.PanoImages.Add(MainForm.m_solutionExplorer.NextPanoIndex.ToString());
                    MainForm.ProCube[MainForm.m_solutionExplorer.NextPanoIndex].Left = this.txtLeft.Text;
                    MainForm.ProCube[MainForm.m_solutionExplorer.NextPanoIndex].Right = this.txtRight.Text;
                    MainForm.ProCube[MainForm.m_solutionExplorer.NextPanoIndex].UP = this.txtUP.Text;
                    MainForm.ProCube[MainForm.m_solutionExplorer.NextPanoIndex].Bottom = this.txtBottom.Text;
                    MainForm.ProCube[MainForm.m_solutionExplorer.NextPanoIndex].Front = this.txtFront.Text;
                    MainForm.ProCube[MainForm.m_solutionExplorer.NextPanoIndex].Back = this.txtBack.Text;

                    TreeNode treeNode1 = new TreeNode();
                    // For index 3, the node shows "全景图3" and is named "3"; the edit branch finds
                    // it by comparing that Name with CurPanoIndex.ToString().
                    treeNode1.Text = "全景图" + MainForm.m_solutionExplorer.NextPanoIndex.ToString();
                    treeNode1.Name = MainForm.m_solutionExplorer.NextPanoIndex.ToString();
                    // Every node created here uses image 15 for both its normal and selected
                    // states.
                    treeNode1.ImageIndex = 15;
                    treeNode1.SelectedImageIndex = 15;

                    TreeNode treeNode2 = new TreeNode();
                    int pos = this.txtUP.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    String FileName = this.txtUP.Text.Remove(0, pos + 1);
                    treeNode2.Text = "上-" + FileName;
                    treeNode2.Name = this.txtUP.Text + "|" + MainForm.m_solutionExplorer.NextPanoIndex.ToString();
                    treeNode2.ImageIndex = 15;
                    treeNode2.SelectedImageIndex = 15;
                    // Children are added as up, bottom, left, right, front, back, and the edit
                    // branch rebuilds them in that same order.
                    treeNode1.Nodes.Add(treeNode2);

                    TreeNode treeNode3 = new TreeNode();
                    pos = this.txtBottom.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    FileName = this.txtBottom.Text.Remove(0, pos + 1);
                    treeNode3.Text = "下-" + FileName;
                    treeNode3.Name = this.txtBottom.Text + "|" + MainForm.m_solutionExplorer.NextPanoIndex.ToString();
                    treeNode3.ImageIndex = 15;
                    treeNode3.SelectedImageIndex = 15;
                    treeNode1.Nodes.Add(treeNode3);

                    TreeNode treeNode4 = new TreeNode();
                    pos = this.txtLeft.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    FileName = this.txtLeft.Text.Remove(0, pos + 1);
                    treeNode4.Text = "左-" + FileName;
                    treeNode4.Name = this.txtLeft.Text + "|" + MainForm.m_solutionExplorer.NextPanoIndex.ToString();
                    treeNode4.ImageIndex = 15;
                    treeNode4.SelectedImageIndex = 15;
                    treeNode1.Nodes.Add(treeNode4);

                    TreeNode treeNode5 = new TreeNode();
                    pos = this.txtRight.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    FileName = this.txtRight.Text.Remove(0, pos + 1);
                    treeNode5.Text = "右-" + FileName;
                    treeNode5.Name = this.txtRight.Text + "|" + MainForm.m_solutionExplorer.NextPanoIndex.ToString();
                    treeNode5.ImageIndex = 15;
                    treeNode5.SelectedImageIndex = 15;
                    treeNode1.Nodes.Add(treeNode5);


                    TreeNode treeNode6 = new TreeNode();
                    pos = this.txtFront.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    FileName = this.txtFront.Text.Remove(0, pos + 1);
                    treeNode6.Text = "前-" + FileName;
                    treeNode6.Name = this.txtFront.Text + "|" + MainForm.m_solutionExplorer.NextPanoIndex.ToString();
                    treeNode6.ImageIndex = 15;
                    treeNode6.SelectedImageIndex = 15;
                    treeNode1.Nodes.Add(treeNode6);

                    TreeNode treeNode7 = new TreeNode();
                    pos = this.txtBack.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    FileName = this.txtBack.Text.Remove(0, pos + 1);
                    treeNode7.Text = "后-" + FileName;
                    treeNode7.Name = this.txtBack.Text + "|" + MainForm.m_solutionExplorer.NextPanoIndex.ToString();
                    treeNode7.ImageIndex = 15;
                    treeNode7.SelectedImageIndex = 15;
                    treeNode1.Nodes.Add(treeNode7);

                    // Hides the explorer's MenuAdd item once a panorama has been added.
                    MainForm.m_solutionExplorer.MenuAdd.Visible = false;
                    // The new panorama is attached only after all six children exist, and
                    // ExpandAll then makes its faces visible at once.
                    MainForm.m_solutionExplorer.treeNode1.Nodes.Add(treeNode1);

                    MainForm.m_solutionExplorer.treeNode1.ExpandAll();
                    // NextPanoIndex advances only after a successful add, so a rejected or cancelled
                    // dialog does not use up an index.
                    MainForm.m_solutionExplorer.NextPanoIndex++;
                    // CurPanoType is set to 1 only on this add path; the edit path leaves it as it
                    // was.
                    ProBase.CurPanoType = 1; this.Close();
                }
            }
            else
            {
                // Scans the top-level children of treeNode1 and rewrites each one whose Name
                // equals the current index. If none matches, neither ProCube nor the tree changes,
                // and the form still closes.
                for (int i = 0; i < MainForm.m_solutionExplorer.treeNode1.Nodes.Count; i++)
                {
                    if (ProBase.CurPanoIndex.ToString() == MainForm.m_solutionExplorer.treeNode1.Nodes[i].Name)
                    {
                        // Clears the old face nodes first, so the panorama keeps exactly six
                        // children instead of gaining six more on each edit.
                        MainForm.m_solutionExplorer.treeNode1.Nodes[i].Nodes.Clear();
                        // The values come from boxes that Load prefilled, so faces the user did
                        // not re-pick keep their stored paths. No empty check runs in this branch.
                        MainForm.ProCube[ProBase.CurPanoIndex].Left = this.txtLeft.Text;
                        MainForm.ProCube[ProBase.CurPanoIndex].Right = this.txtRight.Text;
                        MainForm.ProCube[ProBase.CurPanoIndex].UP = this.txtUP.Text;
                        MainForm.ProCube[ProBase.CurPanoIndex].Bottom = this.txtBottom.Text;
                        MainForm.ProCube[ProBase.CurPanoIndex].Front = this.txtFront.Text;
                        MainForm.ProCube[ProBase.CurPanoIndex].Back = this.txtBack.Text;

                        // Like the add path, each face Name is its path plus "|" and the index of
                        // the panorama it belongs to, here the edited one (CurPanoIndex), not
                        // NextPanoIndex.
                        TreeNode treeNode2 = new TreeNode();
                        int pos = this.txtUP.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        String FileName = this.txtUP.Text.Remove(0, pos + 1);
                        treeNode2.Text = "上-" + FileName;
                        treeNode2.Name = this.txtUP.Text + "|" + ProBase.CurPanoIndex.ToString();
                        treeNode2.ImageIndex = 15;
                        treeNode2.SelectedImageIndex = 15;
                        MainForm.m_solutionExplorer.treeNode1.Nodes[i].Nodes.Add(treeNode2);

                        TreeNode treeNode3 = new TreeNode();
                        pos = this.txtBottom.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        FileName = this.txtBottom.Text.Remove(0, pos + 1);
                        treeNode3.Text = "下-" + FileName;
                        treeNode3.Name = this.txtBottom.Text + "|" + ProBase.CurPanoIndex.ToString();
                        treeNode3.ImageIndex = 15;
                        treeNode3.SelectedImageIndex = 15;
                        MainForm.m_solutionExplorer.treeNode1.Nodes[i].Nodes.Add(treeNode3);

                        TreeNode treeNode4 = new TreeNode();
                        pos = this.txtLeft.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        FileName = this.txtLeft.Text.Remove(0, pos + 1);
                        treeNode4.Text = "左-" + FileName;
                        treeNode4.Name = this.txtLeft.Text + "|" + ProBase.CurPanoIndex.ToString();
                        treeNode4.ImageIndex = 15;
                        treeNode4.SelectedImageIndex = 15;
                        MainForm.m_solutionExplorer.treeNode1.Nodes[i].Nodes.Add(treeNode4);

                        TreeNode treeNode5 = new TreeNode();
                        pos = this.txtRight.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        FileName = this.txtRight.Text.Remove(0, pos + 1);
                        treeNode5.Text = "右-" + FileName;
                        treeNode5.Name = this.txtRight.Text + "|" + ProBase.CurPanoIndex.ToString();
                        treeNode5.ImageIndex = 15;
                        treeNode5.SelectedImageIndex = 15;
                        MainForm.m_solutionExplorer.treeNode1.Nodes[i].Nodes.Add(treeNode5);


                        TreeNode treeNode6 = new TreeNode();
                        pos = this.txtFront.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        FileName = this.txtFront.Text.Remove(0, pos + 1);
                        treeNode6.Text = "前-" + FileName;
                        treeNode6.Name = this.txtFront.Text + "|" + ProBase.CurPanoIndex.ToString();
                        treeNode6.ImageIndex = 15;
                        treeNode6.SelectedImageIndex = 15;
                        MainForm.m_solutionExplorer.treeNode1.Nodes[i].Nodes.Add(treeNode6);

                        TreeNode treeNode7 = new TreeNode();
                        pos = this.txtBack.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        FileName = this.txtBack.Text.Remove(0, pos + 1);
                        treeNode7.Text = "后-" + FileName;
                        treeNode7.Name = this.txtBack.Text + "|" + ProBase.CurPanoIndex.ToString();
                        treeNode7.ImageIndex = 15;
                        treeNode7.SelectedImageIndex = 15;
                        MainForm.m_solutionExplorer.treeNode1.Nodes[i].Nodes.Add(treeNode7);

                        MainForm.m_solutionExplorer.MenuAdd.Visible = false;
                        MainForm.m_solutionExplorer.treeNode1.ExpandAll();
                    }
                }
                // Runs whether or not a matching node was found.
                this.Close();
            }
        }

        /// <summary>
        /// When the status is 1, copies the six stored paths of ProCube[CurPanoIndex] into the
        /// boxes, which requires that entry to exist. Any other status leaves the boxes empty for a
        /// fresh add.
        /// </summary>
        private void frmCube_Load(object sender, EventArgs e)
        {
            if (ProBase.frmCubeStatus == 1)
            {
                this.txtLeft.Text = MainForm.ProCube[ProBase.CurPanoIndex].Left;
                this.txtRight.Text = MainForm.ProCube[ProBase.CurPanoIndex].Right;
                this.txtUP.Text = MainForm.ProCube[ProBase.CurPanoIndex].UP;
                this.txtBottom.Text = MainForm.ProCube[ProBase.CurPanoIndex].Bottom;
                this.txtFront.Text = MainForm.ProCube[ProBase.CurPanoIndex].Front;
                this.txtBack.Text = MainForm.ProCube[ProBase.CurPanoIndex].Back;
            }
        }
    }
}
