/*
 * Keeps the designer's scene in step with a docked PropertyGrid. When the user edits a row, the
 * new value is copied from the edited settings object onto the control it describes. The selection
 * is carried in ProBase.CurCtrl, either a fixed name such as "picView" or a prefix plus index such
 * as "PicT3", and the edited row is told apart by its display label. Besides moving and resizing
 * controls, edits reload images from disk, recompute stored fractions and angles, check angle
 * ranges and duplicate panorama choices, and show or hide dependent rows. After a visibility
 * change the object is passed back to SetSelectedObject, which clears the grid and sets it again.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace DockSample
{
    /// <summary>
    /// Dock window whose only content is one PropertyGrid. All editing logic sits in the grid's
    /// PropertyValueChanged handler, which writes straight into controls and settings objects held
    /// in static members of MainForm and ProBase, so this class keeps no per-selection state of its
    /// own.
    /// </summary>
    public class DummyPropertyWindow : ToolWindow
    {
        /// <summary>
        /// The single grid control, created in InitializeComponent. The handler and
        /// SetSelectedObject reach it, and it stays null until the constructor has run
        /// InitializeComponent.
        /// </summary>
        private PropertyGrid propertyGrid;

        /// <summary>
        /// Designer disposal pattern. The components container is released only on an explicit
        /// Dispose (disposing is true), not on the finalizer path. base.Dispose runs last in both
        /// cases, so the base class always gets its own cleanup after this class's.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null, so it is tested before Dispose is called on it.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-built layout. SuspendLayout defers layout while the grid is docked to Fill
        /// inside a Padding of 3 pixels top and bottom, so the grid sits 3 pixels in from those
        /// edges. The Size and Location given for the grid are only starting values, because Fill
        /// overrides them. HideOnClose makes closing the dock window hide it rather than dispose
        /// it, so the same instance and grid remain for later SetSelectedObject calls. ShowHint
        /// gives the dock state used when the window is first shown. The PropertyValueChanged
        /// wiring here connects every grid edit to the handler below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DummyPropertyWindow));
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Location = new System.Drawing.Point(0, 3);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(208, 283);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // DummyPropertyWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(208, 289);
            this.Controls.Add(this.propertyGrid);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DummyPropertyWindow";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.TabText = "属性";
            this.Tag = "属性";
            this.Text = "属性";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer container for non-visual components. Dispose releases it only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DummyPropertyWindow()
        {
            // Builds the grid and its event wiring first. The Mono check below sets PropertySort
            // on propertyGrid, which would still be null if that line ran before this call.
            InitializeComponent();
            // Mono's categorized grid hides every category named like one of the object's properties.
            if (Type.GetType("Mono.Runtime") != null) propertyGrid.PropertySort = PropertySort.Alphabetical;
        }

        /// <summary>
        /// Runs after each edit the grid commits. It first picks the selected item by
        /// ProBase.CurCtrl: exact names for single items, and a prefix tested with IndexOf(...) ==
        /// 0 (starts with) for indexed items, where the rest of the name is parsed as the array
        /// index. It then picks the action by e.ChangedItem.Label, the row's displayed text, so a
        /// row whose display name changes stops matching. Almost every branch reads the value back
        /// from the MainForm settings object rather than from e.ChangedItem.Value. That works only
        /// while the grid is editing that same object. A label with no case here changes nothing.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            //根据选择对象的不同绑定属性，设置其静态属性
            if (ProBase.CurCtrl == "主界面设计")
            {
                // Main design surface. Each label copies one value from ProMovie onto
                // dummyDoc.panel2. For example, typing 800 in the 宽 row sets panel2.Width to 800
                // at once, with no range check at this point.
                if (e.ChangedItem.Label == "宽")
                {
                    MainForm.dummyDoc.panel2.Width = MainForm.ProMovie.宽;
                }
                else if (e.ChangedItem.Label == "高")
                {
                    MainForm.dummyDoc.panel2.Height = MainForm.ProMovie.高;
                }
                else if (e.ChangedItem.Label == "背景颜色")
                {
                    MainForm.dummyDoc.panel2.BackColor = MainForm.ProMovie.背景颜色;
                }
                else if (e.ChangedItem.Label == "背景图片")
                {
                    // An empty path clears the background without trying to load anything, so a
                    // user can remove the picture by blanking the row.
                    if (MainForm.ProMovie.背景图片 != "")
                    {
                        // Any load failure, such as a file that does not exist or an image format
                        // GDI+ cannot read, falls to the catch. The catch clears the background
                        // instead of keeping the previous picture.
                        try
                        {
                            MainForm.dummyDoc.panel2.BackgroundImage = Image.FromFile(MainForm.ProMovie.背景图片);
                        }
                        catch
                        {

                            MainForm.dummyDoc.panel2.BackgroundImage = null;
                        }

                    }
                    else
                    {
                        MainForm.dummyDoc.panel2.BackgroundImage = null;
                    }

                }
                // Runs for every label edited in this branch, including labels that have no case
                // above, so the design document is shown after any main-design edit.
                MainForm.dummyDoc.Show();
            }
            else if (ProBase.CurCtrl == "设计热点")
            {
                // Rescales the current panorama on the hotspot design document and moves every
                // hotspot and label that belongs to it. Stored positions are fractions of the
                // image size, so each control is placed again from its fraction and the new pixel
                // size.
                if (e.ChangedItem.Label == "显示比例")
                {
                    // The full-size file is loaded first, because every scale option needs its
                    // pixel size. An unreadable 图片名称 throws here, before any option runs.
                    Image img = Image.FromFile(MainForm.ProPano.图片名称);
                    // "自动" caps the displayed width at 643 pixels. Wider images are reduced to
                    // that width, and narrower ones are shown at their own size.
                    if (MainForm.ProPano.显示比例 == "自动")
                    {
                        // Example: a 1286 x 500 image is wider than 643, so it is reduced to width
                        // 643. A 600 x 300 image takes the else branch and stays at 600 x 300.
                        if (img.Width > 643)
                        {
                            // Only the size was needed: SmallPicWidth loads the file again.
                            img.Dispose();
                            // The panel is sized from b2's own width and height. Whatever height
                            // SmallPicWidth produces is therefore the height the vertical
                            // placement below uses.
                            Bitmap b2 = CommonFunction.SmallPicWidth(MainForm.ProPano.图片名称, 643);
                            MainForm.dummyDoc1.panel2.BackgroundImage = b2;
                            MainForm.dummyDoc1.panel2.Size = new Size(b2.Width, b2.Height);
                            // HotspotImages holds hotspot indices as strings. Each one is parsed
                            // and used in three parallel arrays: ProHotspot1 for the stored
                            // fraction and panorama index, ProHotspot for the size, and PHotspot
                            // for the control. Only hotspots whose PanoIndex equals CurPanoIndex
                            // are moved and shown, and the rest are left as they are.
                            for (int i = 0; i < ProBase.HotspotImages.Count; i++)
                            {
                                if (MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].PanoIndex == ProBase.CurPanoIndex)
                                {
                                    // X is the hotspot's centre as a fraction of the width, so
                                    // half the width is subtracted to get the left edge. Worked: X
                                    // = 0.5 gives 321.5, which Convert.ToInt32 rounds to even as
                                    // 322. With 宽 = 40 that gives Left = 322 - 20 = 302. The
                                    // horizontal axis uses the constant 643, and the vertical axis
                                    // uses b2.Height.
                                    MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Left = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].X * 643) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].宽 / 2;
                                    MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Top = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].Y * b2.Height) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].高 / 2;
                                    MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Show();
                                }
                            }
                            // Labels are matched on 全景图顺序 rather than PanoIndex, and they are
                            // placed in the same pass so that they stay aligned with the rescaled
                            // background.
                            for (int i = 0; i < ProBase.Ulabels.Count; i++)
                            {
                                if (MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].全景图顺序 == ProBase.CurPanoIndex)
                                {
                                    // The fixed 14 here matches the 14 that the Ulabel X轴 and Y轴
                                    // cases add before they store X and Y. A label moved in the
                                    // grid and then rescaled therefore returns to the same pixel:
                                    // with a 643-wide panel, Left 300 stores 314/643, and that
                                    // places back at 314 - 14 = 300.
                                    MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Left = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].X * 643) - 14;
                                    MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Top = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].Y * b2.Height) - 14;
                                    MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Show();
                                }
                            }
                        }
                        else
                        {
                            // The loaded image itself becomes the background here and is not
                            // disposed, because the panel now draws it.
                            MainForm.dummyDoc1.panel2.BackgroundImage = img;
                            MainForm.dummyDoc1.panel2.Size = new Size(img.Width, img.Height);
                            for (int i = 0; i < ProBase.HotspotImages.Count; i++)
                            {
                                if (MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].PanoIndex == ProBase.CurPanoIndex)
                                {
                                    // The image is shown at full size, so fractions multiply the
                                    // image's own size. Worked: on a 600 x 300 image, X = 0.25 and
                                    // 宽 = 40 give Left = 150 - 20 = 130.
                                    MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Left = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].X * img.Width) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].宽 / 2;
                                    MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Top = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].Y * img.Height) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].高 / 2;
                                    MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Show();
                                }
                            }
                            for (int i = 0; i < ProBase.Ulabels.Count; i++)
                            {
                                if (MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].全景图顺序 == ProBase.CurPanoIndex)
                                {
                                    // Same 14-pixel centre offset as the other scale cases,
                                    // applied to full-size coordinates.
                                    MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Left = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].X * img.Width) - 14;
                                    MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Top = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].Y * img.Height) - 14;
                                    MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Show();
                                }
                            }
                        }
                    }
                    else if (MainForm.ProPano.显示比例 == "25%")
                    {
                        // The quarter size uses integer division, so a 1001 x 750 image gives w =
                        // 250 and h = 187.
                        int w = img.Width / 4;
                        int h = img.Height / 4;
                        // w and h are read before Dispose, because reading the size of a disposed
                        // Image throws.
                        img.Dispose();
                        // Only the width is passed to SmallPicWidth, while h is computed here from
                        // the full-size height. Placement below uses w and h, and the panel uses
                        // b2's size.
                        Bitmap b2 = CommonFunction.SmallPicWidth(MainForm.ProPano.图片名称, w);
                        MainForm.dummyDoc1.panel2.BackgroundImage = b2;
                        MainForm.dummyDoc1.panel2.Size = new Size(b2.Width, b2.Height);
                        for (int i = 0; i < ProBase.HotspotImages.Count; i++)
                        {
                            if (MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].PanoIndex == ProBase.CurPanoIndex)
                            {
                                // Worked at 25% of a 1000 x 800 image: w = 250 and h = 200. X =
                                // 0.4 with 宽 = 30 gives Left = 100 - 15 = 85.
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Left = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].X * w) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].宽 / 2;
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Top = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].Y * h) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].高 / 2;
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Show();
                            }
                        }
                        for (int i = 0; i < ProBase.Ulabels.Count; i++)
                        {
                            if (MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].全景图顺序 == ProBase.CurPanoIndex)
                            {
                                // Labels use the same w and h as the hotspots, so both kinds of
                                // control scale together.
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Left = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].X * w) - 14;
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Top = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].Y * h) - 14;
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Show();
                            }
                        }
                    }
                    else if (MainForm.ProPano.显示比例 == "50%")
                    {
                        // Half size by integer division: a 1001-pixel-wide image gives w = 500.
                        int w = img.Width / 2;
                        int h = img.Height / 2;
                        img.Dispose();
                        // The file is read again from disk at the reduced width. The Image loaded
                        // above was used only for its size and has already been disposed.
                        Bitmap b2 = CommonFunction.SmallPicWidth(MainForm.ProPano.图片名称, w);
                        MainForm.dummyDoc1.panel2.BackgroundImage = b2;
                        MainForm.dummyDoc1.panel2.Size = new Size(b2.Width, b2.Height);
                        for (int i = 0; i < ProBase.HotspotImages.Count; i++)
                        {
                            if (MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].PanoIndex == ProBase.CurPanoIndex)
                            {
                                // Worked at 50% of an 800 x 600 image: w = 400 and h = 300. Y =
                                // 0.5 with 高 = 20 gives Top = 150 - 10 = 140.
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Left = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].X * w) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].宽 / 2;
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Top = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].Y * h) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].高 / 2;
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Show();
                            }
                        }
                        for (int i = 0; i < ProBase.Ulabels.Count; i++)
                        {
                            if (MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].全景图顺序 == ProBase.CurPanoIndex)
                            {
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Left = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].X * w) - 14;
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Top = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].Y * h) - 14;
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Show();
                            }
                        }
                    }
                    else if (MainForm.ProPano.显示比例 == "75%")
                    {
                        // Multiplying before dividing keeps more precision. A 1002-pixel width
                        // gives 3006 / 4 = 751, whereas dividing first would give 250 * 3 = 750.
                        int w = img.Width * 3 / 4;
                        int h = img.Height * 3 / 4;
                        img.Dispose();
                        Bitmap b2 = CommonFunction.SmallPicWidth(MainForm.ProPano.图片名称, w);
                        MainForm.dummyDoc1.panel2.BackgroundImage = b2;
                        MainForm.dummyDoc1.panel2.Size = new Size(b2.Width, b2.Height);
                        for (int i = 0; i < ProBase.HotspotImages.Count; i++)
                        {
                            if (MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].PanoIndex == ProBase.CurPanoIndex)
                            {
                                // Placement uses w and h computed from the full-size image. The
                                // loop body is the same as in the 25% and 50% cases, with only the
                                // scale differing.
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Left = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].X * w) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].宽 / 2;
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Top = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].Y * h) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].高 / 2;
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Show();
                            }
                        }
                        for (int i = 0; i < ProBase.Ulabels.Count; i++)
                        {
                            if (MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].全景图顺序 == ProBase.CurPanoIndex)
                            {
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Left = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].X * w) - 14;
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Top = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].Y * h) - 14;
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Show();
                            }
                        }
                    }
                    else if (MainForm.ProPano.显示比例 == "100%")
                    {
                        // 100% shows the loaded image as is and keeps it alive as the panel
                        // background, like the narrow "自动" case.
                        MainForm.dummyDoc1.panel2.BackgroundImage = img;
                        MainForm.dummyDoc1.panel2.Size = new Size(img.Width, img.Height);
                        for (int i = 0; i < ProBase.HotspotImages.Count; i++)
                        {
                            if (MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].PanoIndex == ProBase.CurPanoIndex)
                            {
                                // Fractions multiply the full image size directly. Worked: a
                                // 2000-pixel width with X = 0.1 and 宽 = 50 gives Left = 200 - 25 =
                                // 175.
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Left = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].X * img.Width) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].宽 / 2;
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Top = Convert.ToInt32(MainForm.ProHotspot1[int.Parse(ProBase.HotspotImages[i])].Y * img.Height) - MainForm.ProHotspot[int.Parse(ProBase.HotspotImages[i])].高 / 2;
                                MainForm.PHotspot[int.Parse(ProBase.HotspotImages[i])].Show();
                            }
                        }
                        for (int i = 0; i < ProBase.Ulabels.Count; i++)
                        {
                            if (MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].全景图顺序 == ProBase.CurPanoIndex)
                            {
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Left = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].X * img.Width) - 14;
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Top = Convert.ToInt32(MainForm.ProLabel[int.Parse(ProBase.Ulabels[i])].Y * img.Height) - 14;
                                MainForm.Ulabel[int.Parse(ProBase.Ulabels[i])].Show();
                            }
                        }
                    }
                }
                // Shown after any edit while the hotspot design surface is selected, whether or
                // not the label was 显示比例.
                MainForm.dummyDoc1.Show();
            }
            else if (ProBase.CurCtrl == "picView")
            {
                // Viewer frame geometry. Each row maps straight onto picView's Left, Top, Width or
                // Height from ProFrame1.
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.picView.Left = MainForm.ProFrame1.X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.picView.Top = MainForm.ProFrame1.Y轴;
                }
                else if (e.ChangedItem.Label == "宽")
                {
                    MainForm.picView.Width = MainForm.ProFrame1.宽;
                }
                else if (e.ChangedItem.Label == "高")
                {
                    MainForm.picView.Height = MainForm.ProFrame1.高;
                }
                else if (e.ChangedItem.Label == "最大俯视角度")
                {
                    // The accepted range is -60 to 0 inclusive. For example, -70 or 5 is reverted,
                    // while -60 and 0 are kept.
                    if (!(MainForm.ProFrame1.最大俯视角度 <= 0 && MainForm.ProFrame1.最大俯视角度 >= -60))
                    {
                        // The rejected value is undone by parsing the grid's previous value back
                        // into the property. e.OldValue must therefore be present and hold integer
                        // text.
                        MainForm.ProFrame1.最大俯视角度 = int.Parse(e.OldValue.ToString());
                        MessageBox.Show("抱歉！最大俯视角度只能在0°到-60°之间");
                    }
                }
                else if (e.ChangedItem.Label == "最大仰视角度")
                {
                    // The accepted range is 0 to 60 inclusive. A value outside it is put back to
                    // the previous one, in the same way as the case above.
                    if (!(MainForm.ProFrame1.最大仰视角度 <= 60 && MainForm.ProFrame1.最大仰视角度 >= 0))
                    {
                        MainForm.ProFrame1.最大仰视角度 = int.Parse(e.OldValue.ToString());
                        MessageBox.Show("抱歉！最大俯视角度只能在0°到60°之间");
                    }
                }
            }
            else if (ProBase.CurCtrl == "PicMap")
            {
                // Map control geometry. Each row maps straight onto PicMap from ProMap.
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.PicMap.Left = MainForm.ProMap.X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.PicMap.Top = MainForm.ProMap.Y轴;
                }
                else if (e.ChangedItem.Label == "宽")
                {
                    MainForm.PicMap.Width = MainForm.ProMap.宽;
                }
                else if (e.ChangedItem.Label == "高")
                {
                    MainForm.PicMap.Height = MainForm.ProMap.高;
                }
                else if (e.ChangedItem.Label == "地图文件")
                {
                    // An empty path also throws in Image.FromFile and lands in the catch. Blanking
                    // the row therefore resets the map to the placeholder state instead of leaving
                    // the old map shown.
                    try
                    {
                        MainForm.PicMap.Image = Image.FromFile(MainForm.ProMap.地图文件);
                        MainForm.PicMap.SizeMode = PictureBoxSizeMode.StretchImage;

                        // flag becomes 1 if the path is already in MapImages. The loop scans the
                        // whole list without stopping early, and a match of any entry is enough to
                        // set it.
                        int flag = 0;
                        for (int i = 0; i < ProBase.MapImages.Count; i++)
                        {
                            if (MainForm.ProMap.地图文件 == ProBase.MapImages[i])
                            {
                                flag = 1;
                            }
                        }
                        // A path already in MapImages only refreshes PicMap's picture. The tree
                        // node, CurMap and the map design document are left as they were.
                        if (flag == 0)
                        {
                            // The path is recorded once in MapImages. The tree node list is then
                            // cleared, so treeNode3 shows only this newest map while MapImages
                            // keeps every path added so far.
                            ProBase.MapImages.Add(MainForm.ProMap.地图文件);
                            MainForm.m_solutionExplorer.treeNode3.Nodes.Clear();

                            TreeNode node = new TreeNode();
                            node.ImageIndex = 13;
                            node.SelectedImageIndex = 13;
                            // The node's Name keeps the full path so it can be found again, and
                            // only the Text below is shortened to the file name.
                            node.Name = MainForm.ProMap.地图文件;
                            // This strips everything up to the last directory separator (a
                            // backslash on Windows) to show just the file name. For example,
                            // "C:\\maps\\a.png" shows as "a.png". A path with no separator gives
                            // -1 + 1 = 0, so the whole string is kept.
                            int startp = MainForm.ProMap.地图文件.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                            string name = MainForm.ProMap.地图文件.Remove(0, startp + 1);
                            node.Text = name;
                            // The newly added file becomes the current map before the design
                            // document is refreshed with it.
                            ProBase.CurMap = MainForm.ProMap.地图文件;

                            // A second, separate Image is loaded for the map design document, and
                            // its pixel size sets that panel's size. A failure here still reaches
                            // the catch, even after the tree has been changed.
                            Image img = Image.FromFile(MainForm.ProMap.地图文件);
                            MainForm.dummyDoc2.panel2.BackgroundImage = img;
                            MainForm.dummyDoc2.panel2.Size = new Size(img.Width, img.Height);
                            MainForm.m_solutionExplorer.treeNode3.Nodes.Add(node);
                            MainForm.m_solutionExplorer.treeNode3.ExpandAll();
                            // A transparent back colour is used once a real map is shown, and the
                            // catch sets a solid colour for the placeholder instead.
                            MainForm.PicMap.BackColor = Color.Transparent;
                        }
                    }
                    catch
                    {
                        // On any failure the map goes back to the built-in dit resource, centred
                        // rather than stretched, and 地图文件 is blanked so the grid no longer shows
                        // the bad path.
                        MainForm.dummyDoc2.panel2.BackgroundImage = DockSample.Properties.Resources.dit;
                        MainForm.PicMap.BackColor = ColorTranslator.FromHtml("#408080");
                        MainForm.PicMap.Image = DockSample.Properties.Resources.dit;
                        MainForm.PicMap.SizeMode = PictureBoxSizeMode.CenterImage;
                        MainForm.ProMap.地图文件 = "";
                    }
                }
            }
            else if (ProBase.CurCtrl == "ctrThum")//设置微缩图控件属性
            {
                // Thumbnail strip container geometry from ProThum.
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.ctrThum.Left = MainForm.ProThum.X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.ctrThum.Top = MainForm.ProThum.Y轴;
                }
                else if (e.ChangedItem.Label == "宽度")
                {
                    MainForm.ctrThum.Width = MainForm.ProThum.宽度;
                }
                else if (e.ChangedItem.Label == "高度")
                {
                    MainForm.ctrThum.Height = MainForm.ProThum.高度;
                }
                else if (e.ChangedItem.Label == "图片宽度")
                {
                    // Every thumbnail takes the new width, then the layout is redone.
                    // ProBase.ThumImages.Count sets the loop bound, so ctrThumImage must hold at
                    // least that many controls.
                    for (int i = 0; i < ProBase.ThumImages.Count; i++)
                    {
                        MainForm.ctrThumImage[i].Width = MainForm.ProThum.图片宽度;
                        // A per-row count of 0 means a single row. Each thumbnail after the first
                        // starts where the previous one ends, and the first keeps its current
                        // location.
                        if (MainForm.ProThum.每行数量 == 0)
                        {
                            if (i > 0)
                            {
                                // Because the width of entry i-1 was set in the previous pass, its
                                // Right already reflects the new width. Setting width and then
                                // location in the same pass is what keeps the row from
                                // overlapping.
                                MainForm.ctrThumImage[i].Location = new Point(MainForm.ctrThumImage[i - 1].Right, 1);
                            }
                        }
                        else
                        {
                            // Grid layout with a 1-pixel margin. Worked: 3 per row, width 80,
                            // height 60, index 4 gives column 1 and row 1, so Location = (81, 61).
                            MainForm.ctrThumImage[i].Location = new Point(i % MainForm.ProThum.每行数量 * MainForm.ProThum.图片宽度 + 1, i / MainForm.ProThum.每行数量 * MainForm.ProThum.图片高度 + 1);
                        }
                    }
                }
                else if (e.ChangedItem.Label == "图片高度")
                {
                    // Same relayout as for width, driven by the new height. In single-row mode
                    // only the X position depends on neighbours, and Y stays 1.
                    for (int i = 0; i < ProBase.ThumImages.Count; i++)
                    {
                        MainForm.ctrThumImage[i].Height = MainForm.ProThum.图片高度;
                        if (MainForm.ProThum.每行数量 == 0)
                        {
                            if (i > 0)
                            {
                                MainForm.ctrThumImage[i].Location = new Point(MainForm.ctrThumImage[i - 1].Right, 1);
                            }
                        }
                        else
                        {
                            // Rows step by 图片高度, so only the Y of rows after the first changes.
                            // Worked: 2 per row, height 50, index 5 sits at row 2 with Y = 101.
                            MainForm.ctrThumImage[i].Location = new Point(i % MainForm.ProThum.每行数量 * MainForm.ProThum.图片宽度 + 1, i / MainForm.ProThum.每行数量 * MainForm.ProThum.图片高度 + 1);
                        }
                    }
                }
                else if (e.ChangedItem.Label == "每行数量")
                {
                    // Only positions are recomputed, because sizes do not depend on the per-row
                    // count. Switching from 4 to 0 collapses everything into one row.
                    for (int i = 0; i < ProBase.ThumImages.Count; i++)
                    {
                        if (MainForm.ProThum.每行数量 == 0)
                        {
                            if (i > 0)
                            {
                                MainForm.ctrThumImage[i].Location = new Point(MainForm.ctrThumImage[i - 1].Right, 1);
                            }
                        }
                        else
                        {
                            MainForm.ctrThumImage[i].Location = new Point(i % MainForm.ProThum.每行数量 * MainForm.ProThum.图片宽度 + 1, i / MainForm.ProThum.每行数量 * MainForm.ProThum.图片高度 + 1);
                        }
                    }
                }
            }
            else if (ProBase.CurCtrl.IndexOf("PicT") == 0)
            {
                // The index is the name after "PicT". "PicT3" gives 3, and a name with no number
                // after the prefix makes int.Parse throw.
                int n = int.Parse(ProBase.CurCtrl.Replace("PicT", ""));
                if (e.ChangedItem.Label == "X轴")
                {
                    // Picture control geometry and colour are copied straight from ProPic[n].
                    MainForm.Pic[n].Left = MainForm.ProPic[n].X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.Pic[n].Top = MainForm.ProPic[n].Y轴;
                }
                else if (e.ChangedItem.Label == "宽")
                {
                    MainForm.Pic[n].Width = MainForm.ProPic[n].宽;
                }
                else if (e.ChangedItem.Label == "高")
                {
                    MainForm.Pic[n].Height = MainForm.ProPic[n].高;
                }
                else if (e.ChangedItem.Label == "背景颜色")
                {
                    MainForm.Pic[n].BackColor = MainForm.ProPic[n].背景颜色;
                }
                else if (e.ChangedItem.Label == "图片文件")
                {
                    try
                    {
                        // A blank path removes the picture, and a path that fails to load also
                        // ends with no picture, so a bad file never leaves the old image in place.
                        if (MainForm.ProPic[n].图片文件 == "")
                        {
                            MainForm.Pic[n].Image = null;
                        }
                        else
                        {
                            MainForm.Pic[n].Image = Image.FromFile(MainForm.ProPic[n].图片文件);
                        }
                    }
                    catch
                    {
                        MainForm.Pic[n].Image = null;
                    }
                }
            }
            else if (ProBase.CurCtrl.IndexOf("FlashF") == 0)
            {
                // Flash controls have only geometry rows. "FlashF2" addresses Swf[2] and
                // ProSwf[2].
                int n = int.Parse(ProBase.CurCtrl.Replace("FlashF", ""));
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.Swf[n].Left = MainForm.ProSwf[n].X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.Swf[n].Top = MainForm.ProSwf[n].Y轴;
                }
                else if (e.ChangedItem.Label == "宽")
                {
                    MainForm.Swf[n].Width = MainForm.ProSwf[n].宽;
                }
                else if (e.ChangedItem.Label == "高")
                {
                    MainForm.Swf[n].Height = MainForm.ProSwf[n].高;
                }
            }
            else if (ProBase.CurCtrl.IndexOf("PDirect") == 0)
            {
                // Direction marker n, taken from the name after "PDirect".
                int n = int.Parse(ProBase.CurCtrl.Replace("PDirect", ""));
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.PDirect[n].Left = MainForm.ProDirect[n].X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.PDirect[n].Top = MainForm.ProDirect[n].Y轴;
                }
                else if (e.ChangedItem.Label == "选择全景图")
                {
                    // A blank choice skips the duplicate check and resets 全景图顺序 to 0 in the else
                    // branch.
                    if (MainForm.ProDirect[n].选择全景图 != "")
                    {
                        int flag = 0;
                        for (int i = 0; i < ProBase.RDirectImages.Count; i++)
                        {
                            // The same panorama may not be chosen by two direction markers. Only
                            // other markers with a non-empty choice count as a clash, and the
                            // marker itself is excluded. RDirectImages holds the indices of the
                            // placed markers, which have gaps after a delete.
                            int d = int.Parse(ProBase.RDirectImages[i]);
                            if (MainForm.ProDirect[n].选择全景图 == MainForm.ProDirect[d].选择全景图)//当前选择的“全景方向标”与之前存在的“全景方向标”是否重复？
                            {
                                // The clash counts only when the matching entry is a different
                                // marker that has a non-blank choice of its own.
                                if (!(n == d || (MainForm.ProDirect[d].选择全景图 == "" || MainForm.ProDirect[d].选择全景图 == null)))
                                {
                                    // The previous choice is restored. With no previous value the
                                    // choice becomes blank, which the grid shows as the
                                    // no-selection entry.
                                    if (e.OldValue != null)
                                        MainForm.ProDirect[n].选择全景图 = e.OldValue.ToString();
                                    else
                                        MainForm.ProDirect[n].选择全景图 = "";//选择“----”
                                    flag = 1;
                                    MessageBox.Show("抱歉!此全景图已经被其他选择了，不能再选择！");
                                }
                            }
                        }
                        // The order number is taken only when no clash was found.
                        if (flag == 0)
                        {
                            int f = MainForm.ProDirect[n].选择全景图.IndexOf("|");
                            // The order number is the text after the first "|". "hall|3" gives 3.
                            // With no "|", IndexOf gives -1, nothing is removed, and the whole
                            // text must parse as a number.
                            MainForm.ProDirect[n].全景图顺序 = int.Parse(MainForm.ProDirect[n].选择全景图.Remove(0, f + 1));
                        }
                    }
                    else
                    {
                        MainForm.ProDirect[n].全景图顺序 = 0;
                    }
                }
                else if (e.ChangedItem.Label == "鼠标离开时图片")
                {
                    try
                    {
                        // SizeMode is set before the load, so it stays StretchImage even if the
                        // load fails and the message is shown.
                        MainForm.PDirect[n].SizeMode = PictureBoxSizeMode.StretchImage;
                        MainForm.PDirect[n].Image = Image.FromFile(MainForm.ProDirect[n].鼠标离开时图片);
                    }
                    catch
                    {
                        // A failed load keeps the marker's previous picture. Only the message
                        // tells the user.
                        MessageBox.Show("图片格式有误！");
                    }
                }
                else if (e.ChangedItem.Label == "运行时图片")
                {
                    // The runtime picture is shared. The value just set on marker n is copied to
                    // every placed marker listed in RDirectImages, n included.
                    for (int i = 0; i < ProBase.RDirectImages.Count; i++)
                    {
                        MainForm.ProDirect[int.Parse(ProBase.RDirectImages[i])].运行时图片 = MainForm.ProDirect[n].运行时图片;
                    }
                }
                else if (e.ChangedItem.Label == "使用预设图片")
                {
                    try
                    {
                        // "不使用" means no preset picture. The marker falls back to its own 鼠标离开时图片,
                        // if it has one, and load errors are ignored.
                        if (MainForm.ProDirect[n].使用预设图片 == "不使用")
                        {
                            try
                            {
                                if (!(MainForm.ProDirect[n].鼠标离开时图片 == "" || MainForm.ProDirect[n].鼠标离开时图片 == null))
                                    MainForm.PDirect[n].Image = Image.FromFile(MainForm.ProDirect[n].鼠标离开时图片);
                            }
                            catch
                            { }
                        }
                        else
                        {
                            DataSet ds = new DataSet();
                            // Radar.xml is read from the program's start-up folder into a DataSet,
                            // where each XML element group becomes a table.
                            ds.ReadXml(Application.StartupPath + "\\Radar.xml");
                            // Row 0 of table MyRadars, column Radars, holds the preset count. A
                            // count of 0 skips the lookup and leaves the picture unchanged.
                            if (int.Parse(ds.Tables["MyRadars"].Rows[0]["Radars"].ToString()) > 0)
                            {
                                int num = int.Parse(ds.Tables["MyRadars"].Rows[0]["Radars"].ToString());
                                for (int i = 0; i < num; i++)
                                {
                                    // Presets sit in tables radar0 to radar{count-1}. The first
                                    // table whose name equals the chosen value supplies the
                                    // picture, and the loop stops there.
                                    if (MainForm.ProDirect[n].使用预设图片 == ds.Tables["radar" + i.ToString()].Rows[0]["name"].ToString())
                                    {
                                        // The stored u value is turned into a disk path relative
                                        // to the start-up folder before loading. Any failure here,
                                        // or a table that does not exist, is swallowed by the
                                        // outer catch.
                                        MainForm.PDirect[n].Image = Image.FromFile(CommonFunction.ToPhysicalPath(ds.Tables["radar" + i.ToString()].Rows[0]["u"].ToString(), Application.StartupPath));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
            }
            else if (ProBase.CurCtrl.IndexOf("PicWall") == 0)
            {
                // Wall picture n, taken from the name after "PicWall". Size and position are also
                // stored as fractions of the face panel it sits on.
                int n = int.Parse(ProBase.CurCtrl.Replace("PicWall", ""));
                if (e.ChangedItem.Label == "选择图片文件")
                {
                    try
                    {
                        // A non-blank path is stretched over the control. A blank path shows the
                        // built-in placeholder resource centred. A load failure is ignored, and
                        // the previous picture stays.
                        if (MainForm.ProPicWall[n].选择图片文件 != "")
                        {
                            MainForm.PicWall[n].Image = Image.FromFile(MainForm.ProPicWall[n].选择图片文件);
                            MainForm.PicWall[n].SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                        else
                        {
                            MainForm.PicWall[n].Image = DockSample.Properties.Resources.mlh750120a_0912186;
                            MainForm.PicWall[n].SizeMode = PictureBoxSizeMode.CenterImage;
                        }
                    }
                    catch
                    { }
                }
                else if (e.ChangedItem.Label == "宽")
                {
                    // X holds the width as a fraction of the face panel's width. The face is
                    // chosen by 全景图方向: Left 0, Right 1, UP 2, Bottom 3, Front 4, Back 5. Any other
                    // direction leaves X unchanged.
                    MainForm.PicWall[n].Width = MainForm.ProPicWall[n].宽;
                    if (MainForm.ProPicWall[n].全景图方向 == "Left")
                    {
                        // Worked: 宽 = 120 on a 480-pixel-wide face gives X = 0.25. The cast to
                        // double avoids integer division, which would give 0.
                        MainForm.ProPicWall[n].X = (double)MainForm.ProPicWall[n].宽 / MainForm.PPanel[0].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Right")
                    {
                        MainForm.ProPicWall[n].X = (double)MainForm.ProPicWall[n].宽 / MainForm.PPanel[1].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "UP")
                    {
                        MainForm.ProPicWall[n].X = (double)MainForm.ProPicWall[n].宽 / MainForm.PPanel[2].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Bottom")
                    {
                        MainForm.ProPicWall[n].X = (double)MainForm.ProPicWall[n].宽 / MainForm.PPanel[3].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Front")
                    {
                        MainForm.ProPicWall[n].X = (double)MainForm.ProPicWall[n].宽 / MainForm.PPanel[4].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Back")
                    {
                        MainForm.ProPicWall[n].X = (double)MainForm.ProPicWall[n].宽 / MainForm.PPanel[5].Width;
                    }
                }
                else if (e.ChangedItem.Label == "高")
                {
                    // Y holds the height as a fraction of the face's height, using the same face
                    // order as for the width.
                    MainForm.PicWall[n].Height = MainForm.ProPicWall[n].高;
                    if (MainForm.ProPicWall[n].全景图方向 == "Left")
                    {
                        // Worked: 高 = 90 on a 360-pixel-high face gives Y = 0.25.
                        MainForm.ProPicWall[n].Y = (double)MainForm.ProPicWall[n].高 / MainForm.PPanel[0].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Right")
                    {
                        MainForm.ProPicWall[n].Y = (double)MainForm.ProPicWall[n].高 / MainForm.PPanel[1].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "UP")
                    {
                        MainForm.ProPicWall[n].Y = (double)MainForm.ProPicWall[n].高 / MainForm.PPanel[2].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Bottom")
                    {
                        MainForm.ProPicWall[n].Y = (double)MainForm.ProPicWall[n].高 / MainForm.PPanel[3].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Front")
                    {
                        MainForm.ProPicWall[n].Y = (double)MainForm.ProPicWall[n].高 / MainForm.PPanel[4].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Back")
                    {
                        MainForm.ProPicWall[n].Y = (double)MainForm.ProPicWall[n].高 / MainForm.PPanel[5].Height;
                    }
                }
                else if (e.ChangedItem.Label == "X轴")
                {
                    // X1 holds the left edge as a fraction of the face width, which is separate
                    // from X, the width fraction.
                    MainForm.PicWall[n].Left = MainForm.ProPicWall[n].X轴;
                    if (MainForm.ProPicWall[n].全景图方向 == "Left")
                    {
                        // Worked: X轴 = 240 on a 480-wide face gives X1 = 0.5.
                        MainForm.ProPicWall[n].X1 = (double)MainForm.ProPicWall[n].X轴 / MainForm.PPanel[0].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Right")
                    {
                        MainForm.ProPicWall[n].X1 = (double)MainForm.ProPicWall[n].X轴 / MainForm.PPanel[1].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "UP")
                    {
                        MainForm.ProPicWall[n].X1 = (double)MainForm.ProPicWall[n].X轴 / MainForm.PPanel[2].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Bottom")
                    {
                        MainForm.ProPicWall[n].X1 = (double)MainForm.ProPicWall[n].X轴 / MainForm.PPanel[3].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Front")
                    {
                        MainForm.ProPicWall[n].X1 = (double)MainForm.ProPicWall[n].X轴 / MainForm.PPanel[4].Width;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Back")
                    {
                        MainForm.ProPicWall[n].X1 = (double)MainForm.ProPicWall[n].X轴 / MainForm.PPanel[5].Width;
                    }
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    // Y1 holds the top edge as a fraction of the face height.
                    MainForm.PicWall[n].Top = MainForm.ProPicWall[n].Y轴;
                    if (MainForm.ProPicWall[n].全景图方向 == "Left")
                    {
                        MainForm.ProPicWall[n].Y1 = (double)MainForm.ProPicWall[n].Y轴 / MainForm.PPanel[0].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Right")
                    {
                        MainForm.ProPicWall[n].Y1 = (double)MainForm.ProPicWall[n].Y轴 / MainForm.PPanel[1].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "UP")
                    {
                        MainForm.ProPicWall[n].Y1 = (double)MainForm.ProPicWall[n].Y轴 / MainForm.PPanel[2].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Bottom")
                    {
                        MainForm.ProPicWall[n].Y1 = (double)MainForm.ProPicWall[n].Y轴 / MainForm.PPanel[3].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Front")
                    {
                        MainForm.ProPicWall[n].Y1 = (double)MainForm.ProPicWall[n].Y轴 / MainForm.PPanel[4].Height;
                    }
                    else if (MainForm.ProPicWall[n].全景图方向 == "Back")
                    {
                        // For the Back face, PPanel[5] is the reference, so Y轴 = 100 on a 400-high
                        // face gives Y1 = 0.25.
                        MainForm.ProPicWall[n].Y1 = (double)MainForm.ProPicWall[n].Y轴 / MainForm.PPanel[5].Height;
                    }
                }
            }
            else if (ProBase.CurCtrl.IndexOf("ShiPingQiang") == 0)
            {
                // Video wall n, from the name after "ShiPingQiang". Its geometry and fractions
                // follow the same rules as the wall pictures, but it has no picture row.
                int n = int.Parse(ProBase.CurCtrl.Replace("ShiPingQiang", ""));
                if (e.ChangedItem.Label == "宽")
                {
                    MainForm.ShiPingQiang[n].Width = MainForm.ProShiPingQiang[n].宽;
                    if (MainForm.ProShiPingQiang[n].全景图方向 == "Left")
                    {
                        // Worked: 宽 = 200 on a 500-wide Left face gives X = 0.4. A direction
                        // matching no face leaves X as it was.
                        MainForm.ProShiPingQiang[n].X = (double)MainForm.ProShiPingQiang[n].宽 / MainForm.PPanel[0].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Right")
                    {
                        MainForm.ProShiPingQiang[n].X = (double)MainForm.ProShiPingQiang[n].宽 / MainForm.PPanel[1].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "UP")
                    {
                        MainForm.ProShiPingQiang[n].X = (double)MainForm.ProShiPingQiang[n].宽 / MainForm.PPanel[2].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Bottom")
                    {
                        MainForm.ProShiPingQiang[n].X = (double)MainForm.ProShiPingQiang[n].宽 / MainForm.PPanel[3].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Front")
                    {
                        MainForm.ProShiPingQiang[n].X = (double)MainForm.ProShiPingQiang[n].宽 / MainForm.PPanel[4].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Back")
                    {
                        MainForm.ProShiPingQiang[n].X = (double)MainForm.ProShiPingQiang[n].宽 / MainForm.PPanel[5].Width;
                    }
                }
                else if (e.ChangedItem.Label == "高")
                {
                    // The height fraction Y is computed against the chosen face's Height.
                    MainForm.ShiPingQiang[n].Height = MainForm.ProShiPingQiang[n].高;
                    if (MainForm.ProShiPingQiang[n].全景图方向 == "Left")
                    {
                        MainForm.ProShiPingQiang[n].Y = (double)MainForm.ProShiPingQiang[n].高 / MainForm.PPanel[0].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Right")
                    {
                        MainForm.ProShiPingQiang[n].Y = (double)MainForm.ProShiPingQiang[n].高 / MainForm.PPanel[1].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "UP")
                    {
                        MainForm.ProShiPingQiang[n].Y = (double)MainForm.ProShiPingQiang[n].高 / MainForm.PPanel[2].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Bottom")
                    {
                        MainForm.ProShiPingQiang[n].Y = (double)MainForm.ProShiPingQiang[n].高 / MainForm.PPanel[3].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Front")
                    {
                        MainForm.ProShiPingQiang[n].Y = (double)MainForm.ProShiPingQiang[n].高 / MainForm.PPanel[4].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Back")
                    {
                        MainForm.ProShiPingQiang[n].Y = (double)MainForm.ProShiPingQiang[n].高 / MainForm.PPanel[5].Height;
                    }
                }
                else if (e.ChangedItem.Label == "X轴")
                {
                    // The left edge fraction X1 is computed against the chosen face's Width.
                    MainForm.ShiPingQiang[n].Left = MainForm.ProShiPingQiang[n].X轴;
                    if (MainForm.ProShiPingQiang[n].全景图方向 == "Left")
                    {
                        MainForm.ProShiPingQiang[n].X1 = (double)MainForm.ProShiPingQiang[n].X轴 / MainForm.PPanel[0].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Right")
                    {
                        MainForm.ProShiPingQiang[n].X1 = (double)MainForm.ProShiPingQiang[n].X轴 / MainForm.PPanel[1].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "UP")
                    {
                        MainForm.ProShiPingQiang[n].X1 = (double)MainForm.ProShiPingQiang[n].X轴 / MainForm.PPanel[2].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Bottom")
                    {
                        MainForm.ProShiPingQiang[n].X1 = (double)MainForm.ProShiPingQiang[n].X轴 / MainForm.PPanel[3].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Front")
                    {
                        MainForm.ProShiPingQiang[n].X1 = (double)MainForm.ProShiPingQiang[n].X轴 / MainForm.PPanel[4].Width;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Back")
                    {
                        MainForm.ProShiPingQiang[n].X1 = (double)MainForm.ProShiPingQiang[n].X轴 / MainForm.PPanel[5].Width;
                    }
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    // The top edge fraction Y1 is computed against the chosen face's Height.
                    MainForm.ShiPingQiang[n].Top = MainForm.ProShiPingQiang[n].Y轴;
                    if (MainForm.ProShiPingQiang[n].全景图方向 == "Left")
                    {
                        MainForm.ProShiPingQiang[n].Y1 = (double)MainForm.ProShiPingQiang[n].Y轴 / MainForm.PPanel[0].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Right")
                    {
                        MainForm.ProShiPingQiang[n].Y1 = (double)MainForm.ProShiPingQiang[n].Y轴 / MainForm.PPanel[1].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "UP")
                    {
                        MainForm.ProShiPingQiang[n].Y1 = (double)MainForm.ProShiPingQiang[n].Y轴 / MainForm.PPanel[2].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Bottom")
                    {
                        MainForm.ProShiPingQiang[n].Y1 = (double)MainForm.ProShiPingQiang[n].Y轴 / MainForm.PPanel[3].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Front")
                    {
                        MainForm.ProShiPingQiang[n].Y1 = (double)MainForm.ProShiPingQiang[n].Y轴 / MainForm.PPanel[4].Height;
                    }
                    else if (MainForm.ProShiPingQiang[n].全景图方向 == "Back")
                    {
                        MainForm.ProShiPingQiang[n].Y1 = (double)MainForm.ProShiPingQiang[n].Y轴 / MainForm.PPanel[5].Height;
                    }
                }
            }
            else if (ProBase.CurCtrl.IndexOf("PHotspot") == 0)
            {
                // Hotspot n, from the name after "PHotspot". ProHotspot[n] holds the editable
                // pixel values, and ProHotspot1[n] holds the stored position that the rescale code
                // above turns back into pixels.
                int n = int.Parse(ProBase.CurCtrl.Replace("PHotspot", ""));
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.PHotspot[n].Left = MainForm.ProHotspot[n].X轴;
                    // CurPanoType 0 stores a centre fraction of the flat design panel. Other types
                    // store angles measured on the cube face named by PanoDirect.
                    if (ProBase.CurPanoType == 0)
                    {
                        double x = (double)MainForm.ProHotspot[n].X轴;
                        // The centre is the left edge plus half the width, in doubles. Worked: X轴
                        // = 300, 宽 = 41 on a 643-wide panel gives (300 + 20.5) / 643, about 0.498.
                        double x1 = (x + (double)MainForm.ProHotspot[n].宽 / 2) / MainForm.dummyDoc1.panel2.Width;
                        MainForm.ProHotspot1[n].X = x1;
                    }
                    else
                    {
                        // Each direction string selects one face: PPanel[0] to PPanel[5] in the
                        // order Left, Right, UP, the fourth string, Front, Back. A PanoDirect
                        // matching none of them leaves X and Y unchanged.
                        if (MainForm.ProHotspot1[n].PanoDirect == "Left")
                        {
                            double x = 0;
                            double y = 0;
                            // In this test 宽 / 2 is integer division, because the cast applies to
                            // X轴 only. 宽 = 41 therefore adds 20, and PPanel Width / 2 is also
                            // truncated.
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[0].Width / 2)
                            {
                                // A centre left of the middle maps linearly onto 0 to -45. Worked:
                                // face width 400, X轴 = 50, 宽 = 100 gives centre 100 and half 200,
                                // so x = -(200 - 100) * 45 / 200 = -22.5.
                                x = 0 - (MainForm.PPanel[0].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[0].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[0].Width / 2)
                            {
                                // A centre right of the middle maps onto 0 to +45. This branch and
                                // the one above both come to (centre - half) * 45 / half, so the
                                // face edges map to -45 and +45.
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[0].Width / 2) * 45 / (MainForm.PPanel[0].Width / 2);
                            }
                            else
                            {
                                // An exact centre maps to 0. With an odd face width such as 401,
                                // half is truncated to 200, so a centre at 200 counts as the
                                // middle.
                                x = 0;
                            }
                            // The vertical angle follows the same rule on the face height: above
                            // the middle is negative, below is positive.
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[0].Height / 2)
                            {
                                // Worked: face height 300, Y轴 = 50, 高 = 40 gives centre 70 and
                                // half 150, so y = -(150 - 70) * 45 / 150 = -24.
                                y = 0 - (MainForm.PPanel[0].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[0].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[0].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[0].Height / 2) * 45 / (MainForm.PPanel[0].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            // Both angles are written together, so an X轴 edit also refreshes the
                            // stored vertical angle from the current Y轴 and 高.
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Right")
                        {
                            double x = 0;
                            double y = 0;

                            // Right face, PPanel[1]. Worked: width 400, X轴 = 300, 宽 = 41 gives
                            // centre 300 + 20 = 320, so x = 120 * 45 / 200 = 27.
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[1].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[1].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[1].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[1].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[1].Width / 2) * 45 / (MainForm.PPanel[1].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[1].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[1].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[1].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[1].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[1].Height / 2) * 45 / (MainForm.PPanel[1].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;

                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "UP")
                        {
                            double x = 0;
                            double y = 0;
                            // UP face, PPanel[2]. A hotspot centred exactly at half the face width
                            // gets x = 0 through the else branch.
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[2].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[2].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[2].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[2].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[2].Width / 2) * 45 / (MainForm.PPanel[2].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[2].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[2].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[2].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[2].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[2].Height / 2) * 45 / (MainForm.PPanel[2].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Bootom")
                        {
                            double x = 0;
                            double y = 0;
                            // Fourth face, PPanel[3]. A centre at 0 gives -45 and a centre at the
                            // full width gives +45 when the width is even.
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[3].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[3].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[3].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[3].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[3].Width / 2) * 45 / (MainForm.PPanel[3].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[3].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[3].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[3].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[3].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[3].Height / 2) * 45 / (MainForm.PPanel[3].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Front")
                        {
                            double x = 0;
                            double y = 0;
                            // Front face, PPanel[4]. Worked: width 600, centre 450 gives x = 150 *
                            // 45 / 300 = 22.5.
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[4].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[4].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[4].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[4].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[4].Width / 2) * 45 / (MainForm.PPanel[4].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[4].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[4].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[4].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[4].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[4].Height / 2) * 45 / (MainForm.PPanel[4].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Back")
                        {
                            double x = 0;
                            double y = 0;
                            // Back face, PPanel[5]. The same linear mapping is applied, and only
                            // the reference panel differs.
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[5].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[5].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[5].Width / 2);

                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[5].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[5].Width / 2) * 45 / (MainForm.PPanel[5].Width / 2);

                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[5].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[5].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[5].Height / 2);

                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[5].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[5].Height / 2) * 45 / (MainForm.PPanel[5].Height / 2);

                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                    }
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    // A Y轴 edit moves the control's Top first. The stored position below is then
                    // derived from the new value.
                    MainForm.PHotspot[n].Top = MainForm.ProHotspot[n].Y轴;
                    if (ProBase.CurPanoType == 0)
                    {
                        double y = (double)MainForm.ProHotspot[n].Y轴;
                        // The vertical centre is taken as a fraction of the panel height. Worked:
                        // Y轴 = 100, 高 = 30 on a 320-high panel gives 115 / 320, about 0.359. X is
                        // left unchanged, because Top does not affect the horizontal centre.
                        double y1 = (y + (double)MainForm.ProHotspot[n].高 / 2) / MainForm.dummyDoc1.panel2.Height;
                        MainForm.ProHotspot1[n].Y = y1;
                    }
                    else
                    {
                        // For cube types both angles are rebuilt from the current X轴, Y轴, 宽 and 高,
                        // with the same face choice and mapping as in the X轴 case.
                        if (MainForm.ProHotspot1[n].PanoDirect == "Left")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[0].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[0].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[0].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[0].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[0].Width / 2) * 45 / (MainForm.PPanel[0].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[0].Height / 2)
                            {
                                // Worked for the Left face: height 300, Y轴 = 200, 高 = 60 gives
                                // centre 230, which is below half 150, so this branch is skipped.
                                // The next gives y = 80 * 45 / 150 = 24.
                                y = 0 - (MainForm.PPanel[0].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[0].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[0].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[0].Height / 2) * 45 / (MainForm.PPanel[0].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Right")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[1].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[1].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[1].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[1].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[1].Width / 2) * 45 / (MainForm.PPanel[1].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[1].Height / 2)
                            {
                                // Right face, vertical: a centre 75 pixels above the middle of a
                                // 300-high face gives y = -75 * 45 / 150 = -22.5.
                                y = 0 - (MainForm.PPanel[1].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[1].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[1].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[1].Height / 2) * 45 / (MainForm.PPanel[1].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;

                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "UP")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[2].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[2].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[2].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[2].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[2].Width / 2) * 45 / (MainForm.PPanel[2].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[2].Height / 2)
                            {
                                // UP face, vertical: a centre at the top edge gives -45.
                                y = 0 - (MainForm.PPanel[2].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[2].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[2].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[2].Height / 2) * 45 / (MainForm.PPanel[2].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Bootom")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[3].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[3].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[3].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[3].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[3].Width / 2) * 45 / (MainForm.PPanel[3].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[3].Height / 2)
                            {
                                // Fourth face, vertical: its height half is truncated when the
                                // height is odd, as for the width.
                                y = 0 - (MainForm.PPanel[3].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[3].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[3].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[3].Height / 2) * 45 / (MainForm.PPanel[3].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Front")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[4].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[4].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[4].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[4].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[4].Width / 2) * 45 / (MainForm.PPanel[4].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[4].Height / 2)
                            {
                                // Front face, vertical: a centre exactly at half the height gives
                                // 0 through the else branch.
                                y = 0 - (MainForm.PPanel[4].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[4].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[4].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[4].Height / 2) * 45 / (MainForm.PPanel[4].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Back")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[5].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[5].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[5].Width / 2);

                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[5].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[5].Width / 2) * 45 / (MainForm.PPanel[5].Width / 2);

                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[5].Height / 2)
                            {
                                // Back face, vertical: the same mapping, using PPanel[5].Height.
                                y = 0 - (MainForm.PPanel[5].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[5].Height / 2);

                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[5].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[5].Height / 2) * 45 / (MainForm.PPanel[5].Height / 2);

                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                    }
                }
                else if (e.ChangedItem.Label == "宽")
                {
                    // The width changes the centre even though Left stays put. Worked: X轴 = 100
                    // with 宽 going from 40 to 60 moves the centre from 120 to 130, so the stored
                    // position must be recomputed.
                    MainForm.PHotspot[n].Width = MainForm.ProHotspot[n].宽;
                    if (ProBase.CurPanoType == 0)
                    {
                        double x = (double)MainForm.ProHotspot[n].X轴;
                        // Only X depends on the width in the flat case. On a 643-wide panel,
                        // centre 130 stores 130 / 643, about 0.202.
                        double x1 = (x + (double)MainForm.ProHotspot[n].宽 / 2) / MainForm.dummyDoc1.panel2.Width;
                        MainForm.ProHotspot1[n].X = x1;
                    }
                    else
                    {
                        // Cube types rebuild both angles again. The width enters only the
                        // horizontal centre, so y comes out the same as before unless Y轴 or 高
                        // changed too.
                        if (MainForm.ProHotspot1[n].PanoDirect == "Left")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[0].Width / 2)
                            {
                                // Worked for the Left face: width 400, X轴 = 100, 宽 = 60 gives
                                // centre 130, so x = -(200 - 130) * 45 / 200 = -15.75.
                                x = 0 - (MainForm.PPanel[0].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[0].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[0].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[0].Width / 2) * 45 / (MainForm.PPanel[0].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[0].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[0].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[0].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[0].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[0].Height / 2) * 45 / (MainForm.PPanel[0].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Right")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[1].Width / 2)
                            {
                                // Right face after a width edit: the integer half of the new width
                                // is added, so 宽 = 61 adds 30.
                                x = 0 - (MainForm.PPanel[1].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[1].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[1].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[1].Width / 2) * 45 / (MainForm.PPanel[1].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[1].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[1].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[1].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[1].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[1].Height / 2) * 45 / (MainForm.PPanel[1].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;

                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "UP")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[2].Width / 2)
                            {
                                // UP face after a width edit, measured against PPanel[2].
                                x = 0 - (MainForm.PPanel[2].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[2].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[2].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[2].Width / 2) * 45 / (MainForm.PPanel[2].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[2].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[2].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[2].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[2].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[2].Height / 2) * 45 / (MainForm.PPanel[2].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Bootom")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[3].Width / 2)
                            {
                                // Fourth face after a width edit, measured against PPanel[3].
                                x = 0 - (MainForm.PPanel[3].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[3].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[3].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[3].Width / 2) * 45 / (MainForm.PPanel[3].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[3].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[3].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[3].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[3].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[3].Height / 2) * 45 / (MainForm.PPanel[3].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Front")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[4].Width / 2)
                            {
                                // Front face after a width edit, measured against PPanel[4].
                                x = 0 - (MainForm.PPanel[4].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[4].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[4].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[4].Width / 2) * 45 / (MainForm.PPanel[4].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[4].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[4].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[4].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[4].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[4].Height / 2) * 45 / (MainForm.PPanel[4].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Back")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[5].Width / 2)
                            {
                                // Back face after a width edit, measured against PPanel[5].
                                x = 0 - (MainForm.PPanel[5].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[5].Width / 2);

                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[5].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[5].Width / 2) * 45 / (MainForm.PPanel[5].Width / 2);

                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[5].Height / 2)
                            {
                                y = 0 - (MainForm.PPanel[5].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[5].Height / 2);

                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[5].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[5].Height / 2) * 45 / (MainForm.PPanel[5].Height / 2);

                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                    }
                }
                else if (e.ChangedItem.Label == "高")
                {
                    // The height moves the vertical centre while Top stays put, so only Y needs
                    // recomputing in the flat case.
                    MainForm.PHotspot[n].Height = MainForm.ProHotspot[n].高;
                    if (ProBase.CurPanoType == 0)
                    {
                        double y = (double)MainForm.ProHotspot[n].Y轴;
                        // Worked: Y轴 = 50, 高 = 40 on a 300-high panel gives (50 + 20) / 300, about
                        // 0.233.
                        double y1 = (y + (double)MainForm.ProHotspot[n].高 / 2) / MainForm.dummyDoc1.panel2.Height;
                        MainForm.ProHotspot1[n].Y = y1;
                    }
                    else
                    {
                        // Cube types recompute both angles. A height change alters only the
                        // vertical centre.
                        if (MainForm.ProHotspot1[n].PanoDirect == "Left")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[0].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[0].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[0].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[0].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[0].Width / 2) * 45 / (MainForm.PPanel[0].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[0].Height / 2)
                            {
                                // Worked for the Left face: height 300, Y轴 = 50, 高 = 20 gives
                                // centre 60, so y = -(150 - 60) * 45 / 150 = -27.
                                y = 0 - (MainForm.PPanel[0].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[0].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[0].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[0].Height / 2) * 45 / (MainForm.PPanel[0].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Right")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[1].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[1].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[1].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[1].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[1].Width / 2) * 45 / (MainForm.PPanel[1].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[1].Height / 2)
                            {
                                // Right face after a height edit: the integer half of 高 is used,
                                // so 高 = 21 adds 10.
                                y = 0 - (MainForm.PPanel[1].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[1].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[1].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[1].Height / 2) * 45 / (MainForm.PPanel[1].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;

                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "UP")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[2].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[2].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[2].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[2].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[2].Width / 2) * 45 / (MainForm.PPanel[2].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[2].Height / 2)
                            {
                                // UP face after a height edit, measured against PPanel[2].Height.
                                y = 0 - (MainForm.PPanel[2].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[2].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[2].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[2].Height / 2) * 45 / (MainForm.PPanel[2].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Bootom")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[3].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[3].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[3].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[3].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[3].Width / 2) * 45 / (MainForm.PPanel[3].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[3].Height / 2)
                            {
                                // Fourth face after a height edit, measured against
                                // PPanel[3].Height.
                                y = 0 - (MainForm.PPanel[3].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[3].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[3].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[3].Height / 2) * 45 / (MainForm.PPanel[3].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Front")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[4].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[4].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[4].Width / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[4].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[4].Width / 2) * 45 / (MainForm.PPanel[4].Width / 2);
                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[4].Height / 2)
                            {
                                // Front face after a height edit, measured against
                                // PPanel[4].Height.
                                y = 0 - (MainForm.PPanel[4].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[4].Height / 2);
                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[4].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[4].Height / 2) * 45 / (MainForm.PPanel[4].Height / 2);
                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                        else if (MainForm.ProHotspot1[n].PanoDirect == "Back")
                        {
                            double x = 0;
                            double y = 0;
                            if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 < MainForm.PPanel[5].Width / 2)
                            {
                                x = 0 - (MainForm.PPanel[5].Width / 2 - ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2)) * 45 / (MainForm.PPanel[5].Width / 2);

                            }
                            else if ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 > MainForm.PPanel[5].Width / 2)
                            {
                                x = ((double)MainForm.ProHotspot[n].X轴 + MainForm.ProHotspot[n].宽 / 2 - MainForm.PPanel[5].Width / 2) * 45 / (MainForm.PPanel[5].Width / 2);

                            }
                            else
                            {
                                x = 0;
                            }
                            if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 < MainForm.PPanel[5].Height / 2)
                            {
                                // Back face after a height edit, measured against
                                // PPanel[5].Height.
                                y = 0 - (MainForm.PPanel[5].Height / 2 - ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2)) * 45 / (MainForm.PPanel[5].Height / 2);

                            }
                            else if ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 > MainForm.PPanel[5].Height / 2)
                            {
                                y = ((double)MainForm.ProHotspot[n].Y轴 + MainForm.ProHotspot[n].高 / 2 - MainForm.PPanel[5].Height / 2) * 45 / (MainForm.PPanel[5].Height / 2);

                            }
                            else
                            {
                                y = 0;
                            }
                            MainForm.ProHotspot1[n].X = x;
                            MainForm.ProHotspot1[n].Y = y;
                        }
                    }
                }
                else if (e.ChangedItem.Label == "鼠标离开时图片")
                {
                    try
                    {
                        // The lower-cased path is checked for ".flv" anywhere in it. A match skips
                        // loading, so such a file never replaces the hotspot's picture.
                        int i = MainForm.ProHotspot[n].鼠标离开时图片.ToLower().IndexOf(".flv");
                        if (i < 0)
                        {
                            // The hotspot takes the picture's pixel size. The new size is written
                            // both to the control and to 宽 and 高, so the grid row and the control
                            // agree.
                            Image img = Image.FromFile(MainForm.ProHotspot[n].鼠标离开时图片);
                            MainForm.PHotspot[n].Image = img;
                            MainForm.PHotspot[n].Width = img.Width;
                            MainForm.PHotspot[n].Height = img.Height;
                            // These assignments go straight to the object, not through the grid,
                            // so this handler is not re-entered for 宽 or 高, and the stored
                            // position is not rebuilt here. Load errors are ignored by the catch
                            // below, and the picture stays as it was.
                            MainForm.ProHotspot[n].宽 = img.Width;
                            MainForm.ProHotspot[n].高 = img.Height;
                        }
                    }
                    catch
                    { }

                }
                else if (e.ChangedItem.Label == "链接目标类型")
                {
                    // Shows only the rows for the chosen link type and hides the rest. 链接全景图
                    // leaves just 选择全景图 visible.
                    if (MainForm.ProHotspot[n].链接目标类型 == "链接全景图")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProHotspot[n].链接目标类型 == "链接图片")
                    {
                        // 链接图片 shows the picture file row and its setting row, and hides the
                        // others.
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProHotspot[n].链接目标类型 == "链接视频")
                    {
                        // 链接视频 shows the video file row and its setting row, and hides the others.
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", true);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProHotspot[n].链接目标类型 == "链接网址")
                    {
                        // 链接网址 shows the address and open-mode rows. 设置打开名称 stays hidden until
                        // 设置打开方式 is set to the frame option below.
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProHotspot[n].链接目标类型 == "链接Flash")
                    {
                        // 链接Flash shows the two Flash rows. A link type matching none of the five
                        // leaves the visibility as it was, and the object is still selected again.
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", true);
                    }
                    // The object is passed back to m_propertyWindow's SetSelectedObject. In this
                    // class that method clears and re-sets the grid, which redraws the rows with
                    // their new visibility.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[n]);
                }
                else if (e.ChangedItem.Label == "设置文件类型")
                {
                    // 图片 shows the three mouse-state picture rows. Flash and 视频 show only their
                    // own file row. Any other value leaves the rows unchanged.
                    if (MainForm.ProHotspot[n].设置文件类型 == "图片")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标按下时图片", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标离开时图片", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标选中时图片", true);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择视频文件", false);
                    }
                    else if (MainForm.ProHotspot[n].设置文件类型 == "Flash")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标按下时图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标离开时图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标选中时图片", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择Flash文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择视频文件", false);
                    }
                    else if (MainForm.ProHotspot[n].设置文件类型 == "视频")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标按下时图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标离开时图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标选中时图片", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择视频文件", true);
                    }
                    // Selected again so the grid redraws with the rows just changed.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[n]);
                }
                else if (e.ChangedItem.Label == "设置打开方式")
                {
                    // Only the frame option, exactly "_frame/iframe name", reveals the frame-name
                    // row. Every other open mode hides it.
                    if (MainForm.ProHotspot[n].设置打开方式 == "_frame/iframe name")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", true);
                    }
                    else
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);
                    }
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[n]);
                }
                else if (e.ChangedItem.Label == "链接图片文件")
                {
                    //打开链接图片设置窗口
                    ProBase.CurHotspotButton = 0;
                    // These static fields are set before the dialog is created. They are in place
                    // for both its constructor and ShowDialog, and they stay set after it closes.
                    // CurHotspotButton 0 goes with a hotspot index, and 1 with a button index.
                    ProBase.CurHotspot = n;
                    ProBase.frmLinkImageType = 0;
                    frmLinkImage frmLinkImage = new frmLinkImage();
                    frmLinkImage.ShowDialog();
                    // ShowDialog blocks until the dialog closes, so Dispose runs only after the
                    // user has finished with it.
                    frmLinkImage.Dispose();
                }
                else if (e.ChangedItem.Label == "链接视频文件")
                {
                    //打开链接视频设置窗口
                    ProBase.CurHotspotButton = 0;
                    // Same order as the picture dialog: the globals naming hotspot n are set
                    // first, then the video dialog is run modally and disposed.
                    ProBase.CurHotspot = n;
                    ProBase.frmLinkVideoType = 0;
                    frmVideo frm = new frmVideo();
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else if (e.ChangedItem.Label == "设置Flash文件")
                {
                    //打开链接Flash的设置窗口
                    ProBase.CurHotspotButton = 0;
                    // Same order for the Flash dialog, with CurHotspot = n and the Flash type
                    // field set to 0.
                    ProBase.CurHotspot = n;
                    ProBase.frmLinkFlashType = 0;
                    frmFlash frm = new frmFlash();
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else if (e.ChangedItem.Label == "使用预设图片")
                {
                    // "不使用" goes back to the hotspot's own picture. That happens only when one is
                    // set and the file type is 图片, and load errors are ignored.
                    if (MainForm.ProHotspot[n].使用预设图片 == "不使用")
                    {
                        try
                        {
                            if (!(MainForm.ProHotspot[n].鼠标离开时图片 == "" || MainForm.ProHotspot[n].鼠标离开时图片 == null) && MainForm.ProHotspot[n].设置文件类型 == "图片")
                            {
                                MainForm.PHotspot[n].Image = Image.FromFile(MainForm.ProHotspot[n].鼠标离开时图片);
                                // Each of these lines loads the file again just to read its width
                                // or height, so 宽, 高 and the control all end up with the picture's
                                // pixel size.
                                MainForm.ProHotspot[n].宽 = Image.FromFile(MainForm.ProHotspot[n].鼠标离开时图片).Width;
                                MainForm.ProHotspot[n].高 = Image.FromFile(MainForm.ProHotspot[n].鼠标离开时图片).Height;
                                MainForm.PHotspot[n].Width = Image.FromFile(MainForm.ProHotspot[n].鼠标离开时图片).Width;
                                MainForm.PHotspot[n].Height = Image.FromFile(MainForm.ProHotspot[n].鼠标离开时图片).Height;
                            }
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        DataSet ds = new DataSet();
                        // Hotspot presets are read from Hotspot.xml in the start-up folder. Row 0
                        // of table MyHotpots, column Hotpots, holds how many preset tables follow.
                        ds.ReadXml(Application.StartupPath + "\\Hotspot.xml");
                        if (int.Parse(ds.Tables["MyHotpots"].Rows[0]["Hotpots"].ToString()) > 0)
                        {
                            int num = int.Parse(ds.Tables["MyHotpots"].Rows[0]["Hotpots"].ToString());
                            for (int i = 0; i < num; i++)
                            {
                                // Presets are tables Hotpot0 to Hotpot{count-1}. The first whose
                                // name matches the chosen value is applied, and the loop then
                                // stops.
                                if (MainForm.ProHotspot[n].使用预设图片 == ds.Tables["Hotpot" + i.ToString()].Rows[0]["name"].ToString())
                                {
                                    // Only type "1" presets carry a picture to load. Other types
                                    // keep the current picture but still apply the size below.
                                    if (ds.Tables["Hotpot" + i.ToString()].Rows[0]["type"].ToString() == "1")//如果是图片型的
                                    {
                                        MainForm.PHotspot[n].Image = Image.FromFile(CommonFunction.ToPhysicalPath(ds.Tables["Hotpot" + i.ToString()].Rows[0]["u"].ToString(), Application.StartupPath));
                                    }
                                    // The preset's Width and Height go to both the grid values and
                                    // the control, so a non-picture preset still resizes the
                                    // hotspot.
                                    MainForm.ProHotspot[n].宽 = int.Parse(ds.Tables["Hotpot" + i.ToString()].Rows[0]["Width"].ToString());
                                    MainForm.ProHotspot[n].高 = int.Parse(ds.Tables["Hotpot" + i.ToString()].Rows[0]["Height"].ToString());
                                    MainForm.PHotspot[n].Width = int.Parse(ds.Tables["Hotpot" + i.ToString()].Rows[0]["Width"].ToString());
                                    MainForm.PHotspot[n].Height = int.Parse(ds.Tables["Hotpot" + i.ToString()].Rows[0]["Height"].ToString());
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (ProBase.CurCtrl.IndexOf("RTextBox") == 0)
            {
                // Text box n, from the name after "RTextBox". Each row maps straight onto
                // RichTextBox-like properties of RTextBox[n].
                int n = int.Parse(ProBase.CurCtrl.Replace("RTextBox", ""));
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.RTextBox[n].Left = MainForm.ProText[n].X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.RTextBox[n].Top = MainForm.ProText[n].Y轴;
                }
                else if (e.ChangedItem.Label == "宽")
                {
                    MainForm.RTextBox[n].Width = MainForm.ProText[n].宽;
                }
                else if (e.ChangedItem.Label == "高")
                {
                    MainForm.RTextBox[n].Height = MainForm.ProText[n].高;
                }
                else if (e.ChangedItem.Label == "背景颜色")
                {
                    MainForm.RTextBox[n].BackColor = MainForm.ProText[n].背景颜色;
                }
                else if (e.ChangedItem.Label == "文字内容")
                {
                    MainForm.RTextBox[n].Text = MainForm.ProText[n].文字内容;
                }
                else if (e.ChangedItem.Label == "文字颜色")
                {
                    MainForm.RTextBox[n].ForeColor = MainForm.ProText[n].文字颜色;
                }
                else if (e.ChangedItem.Label == "字体")
                {
                    // The Font object from the settings is assigned directly to the control.
                    MainForm.RTextBox[n].Font = MainForm.ProText[n].字体;
                }
            }
            else if (ProBase.CurCtrl.IndexOf("Ulabel") == 0)
            {
                // Label n, from the name after "Ulabel". Besides moving the control, its position
                // is stored as a fraction of the hotspot design panel.
                int n = int.Parse(ProBase.CurCtrl.Replace("Ulabel", ""));
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.Ulabel[n].Left = MainForm.ProLabel[n].X轴;
                    double x = (double)MainForm.ProLabel[n].X轴;
                    // The fixed 14 is added to get the label's centre before dividing. Worked: X轴
                    // = 300 on a 643-wide panel stores 314 / 643, about 0.488. The rescale code
                    // subtracts the same 14.
                    double x1 = (x + 14) / MainForm.dummyDoc1.panel2.Width;
                    MainForm.ProLabel[n].X = x1;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.Ulabel[n].Top = MainForm.ProLabel[n].Y轴;
                    double y = (double)MainForm.ProLabel[n].Y轴;
                    // Same for the vertical axis. Y轴 = 100 on a 400-high panel stores 114 / 400 =
                    // 0.285.
                    double y1 = (y + 14) / MainForm.dummyDoc1.panel2.Height;
                    MainForm.ProLabel[n].Y = y1;
                }
            }
            else if (ProBase.CurCtrl.IndexOf("BButton") == 0)//设置按钮属性
            {
                // Button n, from the name after "BButton". Its rows include geometry, pictures, a
                // command mode and file-type rows whose visibility depends on each other.
                int n = int.Parse(ProBase.CurCtrl.Replace("BButton", ""));
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.BButton[n].Left = MainForm.ProButton[n].X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.BButton[n].Top = MainForm.ProButton[n].Y轴;
                }
                else if (e.ChangedItem.Label == "宽度")
                {
                    MainForm.BButton[n].Width = MainForm.ProButton[n].宽度;
                }
                else if (e.ChangedItem.Label == "高度")
                {
                    MainForm.BButton[n].Height = MainForm.ProButton[n].高度;
                }
                else if (e.ChangedItem.Label == "鼠标离开时图片")
                {
                    // The control and the 宽度 and 高度 values take the picture's size. There is no
                    // try here, so an unreadable path throws out of the handler.
                    Image img = Image.FromFile(MainForm.ProButton[n].鼠标离开时图片);
                    MainForm.BButton[n].Image = img;
                    MainForm.BButton[n].Width = img.Width;
                    MainForm.BButton[n].Height = img.Height;
                    MainForm.ProButton[n].宽度 = img.Width;
                    MainForm.ProButton[n].高度 = img.Height;
                }
                else if (e.ChangedItem.Label == "显示时图片")
                {
                    try
                    {
                        // Same resize rule as above. Load errors are swallowed, and the button
                        // keeps its picture.
                        Image img = Image.FromFile(MainForm.ProButton[n].显示时图片);
                        MainForm.BButton[n].Image = img;
                        MainForm.BButton[n].Width = img.Width;
                        MainForm.BButton[n].Height = img.Height;
                        MainForm.ProButton[n].宽度 = img.Width;
                        MainForm.ProButton[n].高度 = img.Height;
                    }
                    catch
                    { }
                }

                else if (e.ChangedItem.Label == "命令方式")
                {
                    // First pass: show the link rows for the chosen command. Each link type
                    // reveals its own pair, as in the hotspot case, but the address row is named
                    // 设置链接网址 here.
                    if (MainForm.ProButton[n].命令方式 == "链接全景图")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProButton[n].命令方式 == "链接图片")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProButton[n].命令方式 == "链接视频")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", true);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProButton[n].命令方式 == "链接网址")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProButton[n].命令方式 == "链接Flash")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", true);
                    }
                    //map
                    else if (MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                    {
                        // The two show/hide commands force the file type to 图片 and hide every link
                        // row. The second pass below then shows the hidden-state and shown-state
                        // picture rows for them.
                        MainForm.ProButton[n].设置文件类型 = "图片";

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                    }
                    else if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏")
                    {
                        MainForm.ProButton[n].设置文件类型 = "图片";

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                    }
                    else
                    {
                        // Any other command hides every link row. The file-type rows are still set
                        // by the second pass.
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                    }

                    // Second pass: the file-type rows depend on both the file type and the
                    // command. The show/hide commands use 隐藏时图片 and 显示时图片 in place of the three
                    // mouse-state rows.
                    if (MainForm.ProButton[n].设置文件类型 == "图片")
                    {
                        // Worked: with 命令方式 "地图显示/隐藏" and type 图片, the grid ends with only the
                        // hidden-state and shown-state picture rows visible among the picture and
                        // media rows.
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", true);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);


                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                        }
                    }
                    else if (MainForm.ProButton[n].设置文件类型 == "Flash")
                    {
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                        {
                            // A show/hide command with a Flash type is switched back to 图片 and
                            // given the hidden-state and shown-state rows, as the 图片 case does.
                            MainForm.ProButton[n].设置文件类型 = "图片";

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                        }
                    }
                    else if (MainForm.ProButton[n].设置文件类型 == "视频")
                    {
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                        {
                            MainForm.ProButton[n].设置文件类型 = "图片";

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", true);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                        }
                    }
                    // Selected again so the grid shows the rows changed by both passes.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[n]);
                }
                else if (e.ChangedItem.Label == "设置文件类型")
                {
                    // Same visibility rules as the second pass of the 命令方式 case, applied when the
                    // file type itself is edited.
                    if (MainForm.ProButton[n].设置文件类型 == "图片")
                    {
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", true);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);


                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                        }
                    }
                    else if (MainForm.ProButton[n].设置文件类型 == "Flash")
                    {
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                        {
                            // The show/hide commands accept only pictures. The user is told why,
                            // and the type is put back to 图片 below.
                            if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏")
                            {
                                MessageBox.Show("命令方式等于“微缩图显示/隐藏”的情况下，只能选择图片!");
                            }
                            else if (MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                            {
                                MessageBox.Show("命令方式等于“地图显示/隐藏”的情况下，只能选择图片!");
                            }

                            // The type is reset on the object directly, so the handler does not
                            // run again. The following SetSelectedObject makes the grid show 图片.
                            MainForm.ProButton[n].设置文件类型 = "图片";

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                        }
                    }
                    else if (MainForm.ProButton[n].设置文件类型 == "视频")
                    {
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                        {
                            if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏")
                            {
                                MessageBox.Show("命令方式等于“微缩图显示/隐藏”的情况下，只能选择图片!");
                            }
                            else if (MainForm.ProButton[n].命令方式 == "地图显示/隐藏")
                            {
                                MessageBox.Show("命令方式等于“地图显示/隐藏”的情况下，只能选择图片!");
                            }

                            MainForm.ProButton[n].设置文件类型 = "图片";

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", true);

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                        }
                    }
                    // Selected again so both the reset type and the new row visibility appear.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[n]);
                }
                else if (e.ChangedItem.Label == "设置打开方式")
                {
                    // As for hotspots, only the frame option reveals the frame-name row.
                    if (MainForm.ProButton[n].设置打开方式 == "_frame/iframe name")
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", true);
                    }
                    else
                    {
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);
                    }
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[n]);
                }
                else if (e.ChangedItem.Label == "选择图片文件")
                {
                    //打开链接图片设置窗口
                    ProBase.CurHotspotButton = 1;
                    // CurHotspotButton = 1 with CurButton = n identifies the button rather than a
                    // hotspot. The dialog is then run modally and disposed.
                    ProBase.CurButton = n;
                    ProBase.frmLinkImageType = 0;
                    frmLinkImage frmLinkImage = new frmLinkImage();
                    frmLinkImage.ShowDialog();
                    frmLinkImage.Dispose();
                }
                else if (e.ChangedItem.Label == "选择视频文件")
                {
                    //打开链接视频设置窗口
                    ProBase.CurHotspotButton = 1;
                    // Same setup for the video dialog, naming button n.
                    ProBase.CurButton = n;
                    ProBase.frmLinkVideoType = 0;
                    frmVideo frm = new frmVideo();
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else if (e.ChangedItem.Label == "设置Flash文件")
                {
                    //打开链接Flash的设置窗口
                    ProBase.CurHotspotButton = 1;
                    // Same setup for the Flash dialog, naming button n.
                    ProBase.CurButton = n;
                    ProBase.frmLinkFlashType = 0;
                    frmFlash frm = new frmFlash();
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            else if (ProBase.CurCtrl == "Sound")
            {
                // Sound control geometry from ProSound.
                if (e.ChangedItem.Label == "X轴")
                {
                    MainForm.Sound.Left = MainForm.ProSound.X轴;
                }
                else if (e.ChangedItem.Label == "Y轴")
                {
                    MainForm.Sound.Top = MainForm.ProSound.Y轴;
                }
                else if (e.ChangedItem.Label == "宽")
                {
                    MainForm.Sound.Width = MainForm.ProSound.宽;
                }
                else if (e.ChangedItem.Label == "高")
                {
                    MainForm.Sound.Height = MainForm.ProSound.高;
                }
                else if (e.ChangedItem.Label == "播放图片文件")
                {
                    // The control and the 宽 and 高 values take the play picture's pixel size. There
                    // is no try, so an unreadable path throws out of the handler.
                    Image img = Image.FromFile(MainForm.ProSound.播放图片文件);
                    MainForm.Sound.Image = img;
                    MainForm.Sound.Width = img.Width;
                    MainForm.Sound.Height = img.Height;
                    // Written straight to the object, so the handler is not re-entered for these
                    // rows.
                    MainForm.ProSound.宽 = img.Width;
                    MainForm.ProSound.高 = img.Height;
                }
            }
        }
        /// <summary>
        /// Puts obj into the grid. It clears first, so passing the object that is already shown
        /// still makes the grid read it again. That is why the handler calls it after changing row
        /// visibility.
        /// </summary>
        public void SetSelectedObject(Object obj)
        {
            // Mono 对同一个对象不重读：先清空，属性栏才显示新的值和可见性
            propertyGrid.SelectedObject = null;
            // With null set first, this assignment is always a change of object, even when obj is
            // the one that was shown before.
            propertyGrid.SelectedObject = obj;
        }
    }
}
